using System;
using System.Drawing;
using dorviza.colorui;

namespace layout
{
	public partial class GeneralPrefsForm
	{
		public unsafe GeneralPrefsForm()
		{
			InitializeComponent();
			InitializeColorPanelUI();

			// m_inSync brackets the colour assignments below so they can be told apart from
			// colours the user picks.
			m_inSync = true;
			sharedColorUI.ForeColor = Color.FromArgb(Preferences.getPreferenceInt(PreferenceConstants.SharedColorInt));
			nonsharedColorUI.ForeColor = Color.FromArgb(Preferences.getPreferenceInt(PreferenceConstants.NonsharedColorInt));
			lockedEntityColorUI.ForeColor = Color.FromArgb(Preferences.getPreferenceInt(PreferenceConstants.LockedEntityColorInt));
			m_inSync = false;

			auto_update_.Checked = Module1.GetAutoCheckForUpdates();
			edit_skp_models_.Checked = Preferences.getPreferenceBoolean(PreferenceConstants.EditSkpModelsBool);
			UpdateScrollSlider();

			// ReleaseObserverAndComponents removes this observer again and needs the handle kept
			// here.
			m_Observer = Module1.AddObserver(Module1.GetNotificationCenter(), Module1.AutoUpdateChangedNotification, OnAutoUpdateChanged);
		}

		/// <summary>The preference that holds the well's colour.</summary>
		private int ColorPreference(ColorPanel colorPanel)
		{
			if (colorPanel == sharedColorUI)
				return PreferenceConstants.SharedColorInt;
			if (colorPanel == nonsharedColorUI)
				return PreferenceConstants.NonsharedColorInt;
			// Any panel that is neither the shared nor the nonshared well maps to the
			// locked-entity colour, so a new well needs its own branch.
			return PreferenceConstants.LockedEntityColorInt;
		}

		private void UpdateFromColorPanel(ColorPanel colorPanel)
		{
			Preferences.setPreference(ColorPreference(colorPanel), colorPanel.ForeColor.ToArgb());
		}

		private unsafe void ReleaseObserverAndComponents()
		{
			if (m_Observer != null)
				Module1.RemoveObserver(Module1.GetNotificationCenter(), m_Observer);
			// Cleared so that a second call does not remove the observer twice.
			m_Observer = null;
			if (components != null)
				components.Dispose();
		}

		private void colorPanel_Activated(object sender, EventArgs e)
		{
		}

		private void colorPanel_Deactivated(object sender, EventArgs e)
		{
		}

		/// <summary>Puts the default colour back in the well beside the button.</summary>
		private void resetColorButton_Click(object sender, EventArgs e)
		{
			ColorPanel colorPanel = sender == resetSharedColorButton ? sharedColorUI
				: sender == resetNonsharedColorButton ? nonsharedColorUI : lockedEntityColorUI;
			// The well is reset under m_inSync, then its colour is written to the preference
			// directly.
			m_inSync = true;
			colorPanel.ForeColor = Color.FromArgb((int)Preferences.getDefault(ColorPreference(colorPanel)));
			m_inSync = false;
			UpdateFromColorPanel(colorPanel);
		}
	}
}
