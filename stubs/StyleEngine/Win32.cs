// Stand-in for the Win32 call and the native localizer that the style builder reaches through
// Module1: the process's command line and the message table (English text in, text out).
using System;
using System.Globalization;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	static IntPtr s_commandLine;

	internal static ushort* GetCommandLineW()
	{
		if (s_commandLine == IntPtr.Zero)
			s_commandLine = Marshal.StringToHGlobalUni(Environment.CommandLine);
		return (ushort*)s_commandLine;
	}

	// the English message is its own text; two keys are not messages
	internal static string gm(string key)
	{
		switch (key)
		{
			case "GWS_CULTURE":
				return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			case "Style-file open error format string [Win]":
				return "The style file {0} could not be opened.";
			default:
				return key;
		}
	}
}
