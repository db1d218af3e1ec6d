using System;

/// <summary>
/// The program's shutdown (moved from Module1.11.cs).
/// </summary>
internal partial class Module1
{
	internal static void ShutdownApplication(SingleInstance singleInstance)
	{
		alyy();
		layout.MainForm.DestroyWelcomeWindow();
		singleInstance.Release();
		adgx();
		aqwk();
		// A zero token means GDI+ was never started, so shutdown is skipped.
		if (s_gdiplus_token != 0ul)
		{
			GdiplusShutdown(s_gdiplus_token);
		}
	}
}
