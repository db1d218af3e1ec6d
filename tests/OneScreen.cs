// Start-up shared by the four test projects. `dotnet test Layout.sln` runs their test hosts side by
// side on one Xvfb screen: each host takes the screen in turn (a lock on a file, held until the host
// exits), and keeps a connection to the X server from then on. Xvfb resets when its last client leaves
// and refuses connections while it does, which made a host's first window fail now and then.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

internal static class OneScreen
{
	private static FileStream s_lock;

	[DllImport("libc")]
	private static extern int flock(int fd, int operation);

	[DllImport("libX11.so.6")]
	private static extern IntPtr XOpenDisplay(IntPtr name);

	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void Take()
	{
		s_lock = new FileStream(Path.Combine(Path.GetTempPath(), "layout-tests.screen"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
		flock((int)s_lock.SafeFileHandle.DangerousGetHandle(), 2);
		for (int i = 0; i < 100 && XOpenDisplay(IntPtr.Zero) == IntPtr.Zero; i++)
			Thread.Sleep(100);
	}
}
