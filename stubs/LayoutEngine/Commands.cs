// Stand-in for the native engine's menu commands (dorviza::ui::Command): a command runs its action
// and tells whether it is enabled and checked now; the last reference given back frees it.
using System;
using System.Runtime.InteropServices;

namespace dorviza.ui
{
	public unsafe partial struct Command
	{
		private IntPtr impl_;

		private sealed class Impl
		{
			public Action Execute;
			public Func<bool> Enabled, Checked;
		}

		public static Command* New(Action execute, Func<bool> enabled, Func<bool> isChecked)
		{
			Command* cmd = (Command*)Marshal.AllocHGlobal(sizeof(Command));
			*cmd = default(Command);
			cmd->impl_ = GCHandle.ToIntPtr(GCHandle.Alloc(new Impl { Execute = execute, Enabled = enabled, Checked = isChecked }));
			return cmd;
		}

		private Impl Target
		{
			get { return (Impl)GCHandle.FromIntPtr(impl_).Target; }
		}

		public void Release()
		{
			if (--refs > 0)
				return;
			GCHandle.FromIntPtr(impl_).Free();
			fixed (Command* self = &this)
				Marshal.FreeHGlobal((IntPtr)self);
		}

		public void Execute() { Target.Execute(); }
		public bool IsEnabled() { return Target.Enabled(); }
		public bool IsChecked() { return Target.Checked(); }
	}
}
