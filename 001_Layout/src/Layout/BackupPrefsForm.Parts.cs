using System;
using System.ComponentModel;
using System.Globalization;

namespace layout
{
	public partial class BackupPrefsForm
	{
		public void SavePrefs()
		{
			Preferences.setPreference(PreferenceConstants.BackupBeforeSaveBool, backupCB.Checked);
			Preferences.setPreference(PreferenceConstants.AutorecoverOnOpenBool, autoSaveCB.Checked);
			int seconds;
			if (TryGetInterval(periodEdt.Text, out seconds))
				Preferences.setPreference(PreferenceConstants.AutorecoverOnOpenTimerInterval, seconds);
		}

		/// <summary>
		/// The auto-save period in minutes, in the current culture, as whole seconds: at least one
		/// second and no more than an int holds.
		/// </summary>
		private static bool TryGetInterval(string minutesText, out int seconds)
		{
			double minutes;
			seconds = 0;
			if (!double.TryParse(minutesText, NumberStyles.Float, CultureInfo.CurrentCulture, out minutes))
				return false;
			double rounded = Math.Round(minutes * 60);
			if (rounded < 1 || rounded > int.MaxValue)
				return false;
			seconds = (int)rounded;
			return true;
		}

		/// <summary>A period that is not a valid interval keeps the focus until it is mended.</summary>
		private void periodEdt_Validating(object sender, CancelEventArgs e)
		{
			int seconds;
			if (!TryGetInterval(periodEdt.Text, out seconds))
			{
				e.Cancel = true;
				periodEdt.SelectAll();
			}
		}
	}
}
