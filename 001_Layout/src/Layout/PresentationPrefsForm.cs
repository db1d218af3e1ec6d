/*
 * Holds a label and three presentation-mode radio buttons in one panel that GetContentPanel
 * returns to callers; Dispose calls DisposeComponents to free the designer container.
 */
using System.Windows.Forms;

using static global::Module1;

namespace layout {
    public partial class PresentationPrefsForm : Form {
        private System.Windows.Forms.Panel presentationPrefsContentPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton modePrimaryRadio;
        private System.Windows.Forms.RadioButton modeSecondaryRadio;
        private System.Windows.Forms.RadioButton modeCurrentWindowRadio;

        public Panel GetContentPanel() {
            return presentationPrefsContentPanel;
        }

        private void DisposeComponents() {
            if (components != null) {
                components.Dispose();
            }
        }
    }
}
