/*
 * Shows a scale that CreateScaleString builds from the model and paper values and units in
 * scaleTextBox, and rebuilds it when either text box or either unit combo box changes. The
 * constructor builds the controls, then fills scale values, the combo boxes and the show-all check
 * box, in that order. Each change handler skips the rebuild while m_bInitializing is true.
 */
using System;
using System.Windows.Forms;

using static global::Module1;

namespace layout {
    public partial class AppScalesForm : Form {
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox modelUnitComboBox;
        private System.Windows.Forms.ComboBox paperUnitComboBox;
        private System.Windows.Forms.TextBox modelValueTextBox;
        private System.Windows.Forms.TextBox paperValueTextBox;
        private System.Windows.Forms.TextBox scaleTextBox;
        private System.Windows.Forms.Button addBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox scalesListBox;
        private System.Windows.Forms.Button deleteBtn;
        private System.Windows.Forms.Panel appScalesContentPanel;
        private System.Windows.Forms.CheckBox showAllScalesCheckBox;
        /// <summary>
        /// While true, the text and selection handlers do nothing, so filling controls from code
        /// does not rebuild the scale text.
        /// </summary>
        private bool m_bInitializing;

        public AppScalesForm() {
            m_bInitializing = false;
            // If any setup step throws, the partly built form is disposed before the exception is
            // rethrown.
            try {
                InitializeComponent();
                PopulateScaleValues();
                InitializeComboBoxes();
                SetShowAllScalesCheckbox();
            } catch {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Returns the panel holding every control of this borderless form, so a caller can host
        /// its contents.
        /// </summary>
        public Panel GetContentPanel() {
            return appScalesContentPanel;
        }

        private void DisposeComponents() {
            if (components != null) {
                components.Dispose();
            }
        }

        private void AppScalesForm_Load(object sender, System.EventArgs e) {
        }

        private void UpdateScaleText() {
            string scale = CreateScaleString();
            scaleTextBox.Text = scale;
            // Keeps the form reachable until the new text has been assigned.
            GC.KeepAlive(this);
        }

        private void addBtn_Click(System.Object sender, System.EventArgs e) {
            AddScale();
        }

        private void paperUnitComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
            if (!m_bInitializing) {
                UpdateScaleText();
            }
        }

        private void modelUnitComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
            if (!m_bInitializing) {
                UpdateScaleText();
            }
        }

        private void paperValueTextBox_TextChanged(System.Object sender, System.EventArgs e) {
            if (!m_bInitializing) {
                UpdateScaleText();
            }
        }
        private void modelValueTextBox_TextChanged(System.Object sender, System.EventArgs e) {
            if (!m_bInitializing) {
                UpdateScaleText();
            }
        }
    }
}
