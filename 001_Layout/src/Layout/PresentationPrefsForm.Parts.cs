/*
 * Loads the presentation mode preference into three radio buttons and saves the checked one back
 * as 0, 1 or 2.
 */
namespace layout {
    public partial class PresentationPrefsForm {
        public PresentationPrefsForm() {
            InitializeComponent();
            int mode = Preferences.getPreferenceInt(PreferenceConstants.PresentationModeInt);
            modePrimaryRadio.Checked = mode == 0;
            modeSecondaryRadio.Checked = mode == 1;
            modeCurrentWindowRadio.Checked = mode == 2;
        }

        public void SavePrefs() {
            // With no button checked, as after a stored mode other than 0 to 2, this saves 0.
            Preferences.setPreference(PreferenceConstants.PresentationModeInt,
                modeSecondaryRadio.Checked ? 1 : modeCurrentWindowRadio.Checked ? 2 : 0);
        }
    }
}
