// Stand-in for the engine's web update check. There is no update service and no network: the
// version on offer is whatever OfferedVersion holds (none unless set). The check asks with the
// UpdateNotification dialog; Upgrade notes the version as the one to install (there is nothing to
// download), Snooze stops the automatic check from asking about that version again.
using System;
using System.Windows.Forms;
using dorviza.utils;
using layout;

internal static unsafe partial class Module1
{
	internal static Version OfferedVersion, UpgradeVersion, SnoozedVersion;

	/// <summary>The message about the update on offer, or null when there is none to tell of.</summary>
	internal static string GetUpdateMessage(bool automatic)
	{
		Version current = typeof(Module1).Assembly.GetName().Version;
		if (OfferedVersion == null || OfferedVersion <= current || (automatic && OfferedVersion == SnoozedVersion))
			return null;
		return "Version " + OfferedVersion + " is available. You have version " + current + ".";
	}

	/// <summary>Checks for an update and asks whether to upgrade; a check the user asked for also tells of none.</summary>
	internal static void CheckWebForUpdate(IWin32Window owner, bool automatic)
	{
		string message = GetUpdateMessage(automatic);
		if (message == null)
		{
			if (!automatic)
				MessageBox.Show(owner, "No update is available.", "Check for Update");
			return;
		}
		using (UpdateNotification form = new UpdateNotification())
		{
			fixed (char* chars = message)
			{
				dorviza_ustring text = new dorviza_ustring();
				text.chars = chars;
				form.SetMessage(&text);
			}
			if (form.ShowDialog(owner) == DialogResult.OK)
				UpgradeVersion = OfferedVersion;
			else
				SnoozedVersion = OfferedVersion;
		}
	}
}
