/*
 * A fixed-size dialog that lists feature switches in a checked list with Select All, OK and Cancel
 * buttons. It also holds three natively allocated switch collections: supported, hardcoded and
 * enabled. The getters hand out these raw pointers, while Dispose frees them, so the form owns
 * them for its whole life.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;

namespace layout
{
    public unsafe partial class FeatureSwitchesForm : Form
    {
        private Label instructions;
        private CheckedListBox checklist;
        private Button cancelButton;
        private Button okButton;
        private Button selectAllButton;

        private Container components = null;

        /// <summary>
        /// All three start null, and Dispose skips a null pointer, so a form whose collections were
        /// never set disposes without touching native memory.
        /// </summary>
        private std.apw* supported_feature_switches_ = null;
        private std.apw* hardcoded_feature_switches_ = null;
        private std.apw* enabled_feature_switches_ = null;

        /// <summary>
        /// Like the two getters below, this returns the stored pointer itself; the form still owns
        /// it, so callers must not use it once the form is disposed.
        /// </summary>
        public std.apw* GetSupportedFeatures()
        {
            return supported_feature_switches_;
        }

        public std.apw* GetHardcodedFeatures()
        {
            return hardcoded_feature_switches_;
        }

        public std.apw* GetEnabledFeatures()
        {
            return enabled_feature_switches_;
        }

        public new DialogResult ShowDialog()
        {
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Components are disposed first, then the three native collections; the finally block
        /// makes sure base.Dispose still runs if one of the teardown calls throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null) components.Dispose();
                    // Each pointer is torn down the same way: DestroyAtuRange is called on the object first,
                    // and then delete frees it with size 16.
                    std.apw* temp_p0 = supported_feature_switches_;
                    if (temp_p0 != null)
                    {
                        std.atu* temp_p1 = (std.atu*)temp_p0;
                        Module1.DestroyAtuRange(temp_p1, (std.atv*)temp_p1);
                        Module1.delete(temp_p0, 16ul);
                    }
                    temp_p0 = hardcoded_feature_switches_;
                    if (temp_p0 != null)
                    {
                        std.atu* temp_p1 = (std.atu*)temp_p0;
                        Module1.DestroyAtuRange(temp_p1, (std.atv*)temp_p1);
                        Module1.delete(temp_p0, 16ul);
                    }
                    temp_p0 = enabled_feature_switches_;
                    if (temp_p0 != null)
                    {
                        std.atu* temp_p1 = (std.atu*)temp_p0;
                        Module1.DestroyAtuRange(temp_p1, (std.atv*)temp_p1);
                        Module1.delete(temp_p0, 16ul);
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Tab order is OK (0), Cancel (1), Select All (2). The checklist is kept out of the tab
        /// order, and CheckOnClick lets a single click toggle an item.
        /// </summary>
        private void InitializeComponent()
        {
            this.instructions = new Label();
            this.checklist = new CheckedListBox();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.selectAllButton = new Button();
            this.SuspendLayout();
            // 
            // instructions
            // 
            this.instructions.AutoSize = true;
            this.instructions.Location = new Point(9, 13);
            this.instructions.Name = "instructions";
            this.instructions.Size = new Size(237, 13);
            this.instructions.Text = "Enable/Disable Feature Switches for this launch.";
            // 
            // checklist
            // 
            this.checklist.TabStop = false;
            this.checklist.CheckOnClick = true;
            this.checklist.FormattingEnabled = true;
            this.checklist.Location = new Point(12, 70);
            this.checklist.Name = "checklist";
            this.checklist.Size = new Size(273, 274);
            this.checklist.TabStop = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(210, 355);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new Point(120, 355);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // selectAllButton
            // 
            this.selectAllButton.Location = new Point(12, 36);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new Size(75, 23);
            this.selectAllButton.TabIndex = 2;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new EventHandler(this.selectAllButton_Click);
            // 
            // FeatureSwitchesForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(317, 391);
            this.Controls.Add(this.selectAllButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.checklist);
            this.Controls.Add(this.instructions);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FeatureSwitchesForm";
            this.Text = "Feature Switches";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only checks items and never unchecks them; with an empty list the loop does nothing.
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checklist.Items.Count; ++i)
            {
                checklist.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Hides rather than closes, so the form is not disposed and its controls keep their
        /// checked state for the next showing.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
