using System;
using System.Windows.Forms;

namespace layout
{
	public partial class OSVersionWarnForm
	{
		/// <summary>The oldest Windows the program supports: Windows 7.</summary>
		internal static readonly Version kMinWindowsVersion = new Version(6, 1);

		public OSVersionWarnForm()
		{
			InitializeComponent();
		}

		/// <summary>Windows older than Windows 7 is not supported; the check is about Windows only.</summary>
		internal static bool IsSupported(OperatingSystem os)
		{
			switch (os.Platform)
			{
				case PlatformID.Win32NT: return os.Version >= kMinWindowsVersion;
				case PlatformID.Win32S:
				case PlatformID.Win32Windows:
				case PlatformID.WinCE: return false;
				default: return true;
			}
		}

		/// <summary>At start: on an unsupported system the warning is shown before the program goes on.</summary>
		internal static void CheckOSVersion()
		{
			if (!IsSupported(Environment.OSVersion))
				using (OSVersionWarnForm form = new OSVersionWarnForm())
					form.ShowDialog();
		}

		/// <summary>The system requirements.</summary>
		private void RequirementsLabelClicked(object sender, EventArgs e)
		{
			MessageBox.Show(this, "This program needs Windows 7 (version " + kMinWindowsVersion + ") or later.", Text);
		}
	}
}
