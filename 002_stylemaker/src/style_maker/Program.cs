using System;
using System.Runtime.InteropServices;

namespace style_maker
{
	internal static class Program
	{
		/// <summary>
		/// The managed start: wWinMain gets the module's instance handle and the command line.
		/// </summary>
		[STAThread]
		private static unsafe int Main(string[] args)
		{
			HINSTANCE__* hInstance = (HINSTANCE__*)Marshal.GetHINSTANCE(typeof(Program).Module);
			fixed (char* cmdLine = Environment.CommandLine)
			{
				return StyleMakerMain.wWinMain(hInstance, null, (ushort*)cmdLine, 1);
			}
		}
	}
}
