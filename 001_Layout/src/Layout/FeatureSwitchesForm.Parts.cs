using System;
using System.Windows.Forms;

namespace layout
{
    public unsafe partial class FeatureSwitchesForm
    {
        public FeatureSwitchesForm()
        {
            InitializeComponent();
        }

        /// <summary>Confirms the checked switches: the modal form closes with OK.</summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
