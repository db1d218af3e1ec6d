/*
 * Keeps the shared scale list (Module1.Scales) and its editor. A scale string is built from the
 * paper and model values and units. It is added only if new, and selected scales can be deleted.
 * After either change, ScalesChanged refills the list box and posts ScalesChangedNotification. The
 * show-all-scales check box mirrors its preference and posts the same notification when the check
 * really changes.
 */
using System;
using System.Globalization;
using System.Linq;

namespace layout {
    partial class AppScalesForm {
        /// <summary>How a length in each model unit is written; paper takes three of the units.</summary>
        static readonly string[] s_unitSuffixes = { "\"", "'", " mm", " cm", " m" };
        /// <summary>
        /// Maps each paper combo index to a model unit index, so paper offers units 0, 2 and 3
        /// (suffixes ", mm and cm).
        /// </summary>
        static readonly int[] s_paperUnits = { 0, 2, 3 };

        private void AddScale() {
            string scale = CreateScaleString();
            // An empty string means a value is not a positive number; a scale already listed is
            // skipped without notifying.
            if (scale.Length == 0 || Module1.Scales.Contains(scale))
                return;
            Module1.Scales.Add(scale);
            ScalesChanged();
        }

        /// <summary>Shows the new list and tells the inspectors that show scales.</summary>
        private unsafe void ScalesChanged() {
            PopulateScaleValues();
            Module1.PostNotification(Module1.GetNotificationCenter(), Module1.ScalesChangedNotification, null);
        }

        private void InitializeComboBoxes() {
            m_bInitializing = true;
            foreach (int unit in s_paperUnits)
                paperUnitComboBox.Items.Add(Module1.LengthUnitNames[unit]);
            // The model combo gets one entry per suffix, so its selected index is the unit index
            // used directly in CreateScaleString.
            for (int unit = 0; unit < s_unitSuffixes.Length; unit++)
                modelUnitComboBox.Items.Add(Module1.LengthUnitNames[unit]);
            paperUnitComboBox.SelectedIndex = 0;
            // Paper starts at unit 0 and model at unit 1, so with both values 1 the scale reads 1"
            // = 1'.
            modelUnitComboBox.SelectedIndex = 1;
            paperValueTextBox.Text = "1";
            modelValueTextBox.Text = "1";
            m_bInitializing = false;
            UpdateScaleText();
        }

        private void PopulateScaleValues() {
            scalesListBox.Items.Clear();
            scalesListBox.Items.AddRange(Module1.Scales.ToArray());
        }

        private void SetShowAllScalesCheckbox() {
            showAllScalesCheckBox.Checked = Preferences.getPreferenceBoolean(PreferenceConstants.ShowAllScalesBool);
        }

        /// <summary>
        /// "paper = model", each a positive number and its unit (1" = 10'); with the same unit on
        /// both sides, the ratio (1:100). Empty while a value is not a positive number.
        /// </summary>
        private string CreateScaleString() {
            double paper, model;
            if (!double.TryParse(paperValueTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out paper) || paper <= 0
                || !double.TryParse(modelValueTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out model) || model <= 0)
                return "";
            int paperUnit = s_paperUnits[paperUnitComboBox.SelectedIndex];
            int modelUnit = modelUnitComboBox.SelectedIndex;
            // Example: paper index 1 gives unit 2, and model index 2 is also unit 2, so 1 and 100
            // give "1:100".
            if (paperUnit == modelUnit)
                return paper.ToString(CultureInfo.CurrentCulture) + ":" + model.ToString(CultureInfo.CurrentCulture);
            return paper.ToString(CultureInfo.CurrentCulture) + s_unitSuffixes[paperUnit] + " = " + model.ToString(CultureInfo.CurrentCulture) + s_unitSuffixes[modelUnit];
        }

        private void deleteBtn_Click(object sender, EventArgs e) {
            foreach (string scale in scalesListBox.SelectedItems.Cast<string>().ToArray())
                Module1.Scales.Remove(scale);
            // Runs even when nothing was selected, so the list is refilled and the notification
            // still goes out.
            ScalesChanged();
        }

        /// <summary>Also wired to TextChanged: only a change of the check is kept.</summary>
        private unsafe void showAllScalesCheckBox_CheckedChanged(object sender, EventArgs e) {
            // Returns when the check already matches the stored preference, so a TextChanged call
            // or a repeat neither stores nor notifies.
            if (showAllScalesCheckBox.Checked == Preferences.getPreferenceBoolean(PreferenceConstants.ShowAllScalesBool))
                return;
            Preferences.setPreference(PreferenceConstants.ShowAllScalesBool, showAllScalesCheckBox.Checked);
            Module1.PostNotification(Module1.GetNotificationCenter(), Module1.ScalesChangedNotification, null);
        }
    }
}
