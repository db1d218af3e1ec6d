namespace layout
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// This Form provides the UI to set the Scale, Units and Unit Format properties of the Shape.
    /// </summary>
    public partial class ScaleForm : BaseInspectorForm, IInspectorForm
    {
        /// <summary>
        /// Scale Label
        /// </summary>
        private Label scaleLabel;

        /// <summary>
        /// Label for selecting length units
        /// </summary>
        private Label lengthLabel;

        /// <summary>
        /// Make Scaled Drawing Button
        /// </summary>
        private Button makeScaledDrawing;

        /// <summary>
        /// ComboBox for units selection
        /// </summary>
        private ComboBox unitsCombo;

        /// <summary>
        /// Scale ComboBox
        /// </summary>
        private ComboBox scaleCombo;

        /// <summary>
        /// Units Format ComboBox
        /// </summary>
        private ComboBox unitsFormatCombo;

        /// <summary>
        /// The contentPanel.
        /// </summary>
        private Panel contentPanel;

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Get Document Content Panel
        /// </summary>
        /// <returns> content panel</returns>
        public virtual Panel GetContentPanel()
        {
            return this.contentPanel;
        }

        /// <summary>
        /// Function to call when Scale form is docked/undocked.
        /// </summary>
        /// <MetaDataID>{b1678c16-45bc-4bb9-bd3e-fdf31a05ba52}</MetaDataID>
        /// <param name="visible">visibility</param>
        /// <param name="minimized">minimize status</param>
        public virtual void OnVisibilityChanged(bool visible, bool minimized)
        {
        }

        /// <summary>
        /// Delegate function called before actual drawing object collection change.
        /// </summary>
        /// <MetaDataID>{39f58f63-f6d6-4a20-99ac-ba451b24ec1a}</MetaDataID>
        /// <param name="obj">delegate parameter</param>
        private unsafe void OnPVCWillChange(object obj)
        {
            // Every handler reads the controller through Module1.ActiveViewController and leaves quietly when it is
            // null, so the form can raise events before a controller exists without failing.
            if (Module1.ActiveViewController != null)
            {
                ScaleUIController* controllerP = Module1.GetScaleUIController(Module1.ActiveViewController);
                // A zero pointer means no controller is attached; the notification is dropped
                // instead of dereferenced.
                if (controllerP != null)
                {
                    Module1.ScaleUISelectionWillChange(controllerP);
                }
            }
            // Keeps this form reachable until the unmanaged calls above return, so it cannot be
            // collected while its native state is still in use.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Delegate function called after drawing shape list has been changed.
        /// </summary>
        /// <MetaDataID>{8a556ce1-af98-4a79-b056-cce7c6127861}</MetaDataID>
        /// <param name="obj">delegate parameter</param>
        private unsafe void OnPVCChanged(object obj)
        {
            if (Module1.ActiveViewController != null)
            {
                ScaleUIController* controllerP = Module1.GetScaleUIController(Module1.ActiveViewController);
                if (controllerP != null)
                {
                    // The controller is told about the change first, so the UI sync that follows
                    // reads the updated state rather than the old one.
                    Module1.ScaleUISelectionChanged(controllerP);
                    this.SyncUI(null);
                }
            }
        }

        /// <summary>
        /// Synchronize all components
        /// </summary>
        /// <param name="obj">delegate parameter</param>
        private unsafe void SyncUI(object obj)
        {
            // The three combo boxes are synced before the button state, and the button is updated
            // only when a controller is present; without one it keeps its last Enabled value.
            this.SyncLengthUnitsComboBox();
            this.SyncLengthUnitsFormatComboBox();
            this.SyncScaleComboBox();
            if (Module1.ActiveViewController != null)
            {
                ScaleUIController* controllerP = Module1.GetScaleUIController(Module1.ActiveViewController);
                if (controllerP != null)
                {
                    // The same test gates the click handler, so the button stays enabled only
                    // while the conversion is allowed.
                    this.makeScaledDrawing.Enabled = Module1.CanMakeScaledDrawing(controllerP);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposes the designer components.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <MetaDataID>{5bc1c056-5dd5-47d2-b901-7d86d26fee69}</MetaDataID>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                #region Dispose Nested Objects

                try
                {
                    // The finally block makes sure the base form is disposed even when disposing
                    // the designer components throws.
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                #endregion

                return;
            }
            base.Dispose(false);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support 
        /// - Do not modify the contents of
        /// this method with the code editor.
        /// </summary>
        /// <MetaDataID>{61a3b983-754f-4ead-a1c8-f90258c18649}</MetaDataID>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleForm));

            this.scaleLabel = new System.Windows.Forms.Label();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.makeScaledDrawing = new System.Windows.Forms.Button();
            this.unitsCombo = new System.Windows.Forms.ComboBox();
            this.scaleCombo = new System.Windows.Forms.ComboBox();
            this.unitsFormatCombo = new System.Windows.Forms.ComboBox();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.scaleLabel, "scaleLabel");
            this.scaleLabel.Name = "scaleLabel";

            resources.ApplyResources(this.lengthLabel, "lengthLabel");
            this.lengthLabel.Name = "lengthLabel";

            resources.ApplyResources(this.makeScaledDrawing, "makeScaledDrawing");
            this.makeScaledDrawing.Name = "makeScaledDrawing";
            this.makeScaledDrawing.UseVisualStyleBackColor = true;
            this.makeScaledDrawing.Click += new System.EventHandler(this.makeScaledDrawing_Click);

            resources.ApplyResources(this.unitsCombo, "unitsCombo");
            this.unitsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitsCombo.FormattingEnabled = true;
            this.unitsCombo.Name = "unitsCombo";
            this.unitsCombo.SelectedIndexChanged += new System.EventHandler(this.unitsCombo_SelectedIndexChanged);
            this.unitsCombo.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);

            resources.ApplyResources(this.scaleCombo, "scaleCombo");
            this.scaleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scaleCombo.FormattingEnabled = true;
            this.scaleCombo.Name = "scaleCombo";
            this.scaleCombo.SelectedIndexChanged += new System.EventHandler(this.scaleCombo_SelectedIndexChanged);
            this.scaleCombo.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);

            resources.ApplyResources(this.unitsFormatCombo, "unitsFormatCombo");
            this.unitsFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitsFormatCombo.FormattingEnabled = true;
            this.unitsFormatCombo.Name = "unitsFormatCombo";
            this.unitsFormatCombo.SelectedIndexChanged += new System.EventHandler(this.unitsFormatCombo_SelectedIndexChanged);
            this.unitsFormatCombo.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);

            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.makeScaledDrawing);
            this.contentPanel.Controls.Add(this.lengthLabel);
            this.contentPanel.Controls.Add(this.unitsFormatCombo);
            this.contentPanel.Controls.Add(this.scaleLabel);
            this.contentPanel.Controls.Add(this.scaleCombo);
            this.contentPanel.Controls.Add(this.unitsCombo);
            this.contentPanel.Name = "contentPanel";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentPanel);
            this.Name = "ScaleForm";
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Scale Combo Box Selection Changed
        /// </summary>
        /// <MetaDataID>{fd9fcf70-2f13-41a2-95e9-51d3e7a1e0fb}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event args e</param>
        private unsafe void scaleCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Module1.ActiveViewController != null)
            {
                ScaleUIController* controllerP = Module1.GetScaleUIController(Module1.ActiveViewController);
                // Writing back only when the controller's index differs from the combo box stops a
                // loop when SyncUI sets the selection programmatically and this handler fires
                // again.
                if (controllerP != null && Module1.GetSelectedScaleIndex(controllerP) != this.scaleCombo.SelectedIndex)
                {
                    Module1.SetSelectedScaleIndex(controllerP, this.scaleCombo.SelectedIndex);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Units Format ComboBox - Selection Changed
        /// </summary>
        /// <MetaDataID>{b29585b6-1f8c-4a33-9731-5a082baea7e3}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args</param>
        private unsafe void unitsFormatCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Module1.ActiveViewController != null)
            {
                ScaleUIController* controllerP = Module1.GetScaleUIController(Module1.ActiveViewController);
                // Same guard as for the scale combo: a value the controller already holds is not
                // pushed back to it.
                if (controllerP != null && Module1.GetSelectedLengthFormatIndex(controllerP) != this.unitsFormatCombo.SelectedIndex)
                {
                    Module1.SetSelectedLengthFormatIndex(controllerP, this.unitsFormatCombo.SelectedIndex);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Units ComboBox Selection Changed
        /// </summary>
        /// <MetaDataID>{78e864d4-874c-498e-9af8-cf1a8f085198}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event args e</param>
        private unsafe void unitsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Module1.ActiveViewController != null)
            {
                ScaleUIController* controllerP = Module1.GetScaleUIController(Module1.ActiveViewController);
                // Same guard again, so syncing the units list from the controller does not write
                // the units back into the drawing.
                if (controllerP != null && Module1.GetSelectedLengthUnitsIndex(controllerP) != this.unitsCombo.SelectedIndex)
                {
                    Module1.SetSelectedLengthUnitsIndex(controllerP, this.unitsCombo.SelectedIndex);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Make Scaled Drawing Button - Click
        /// </summary>
        /// <MetaDataID>{e28fe347-9b15-41a0-9135-9b8d3a79ec7c}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args e</param>
        private unsafe void makeScaledDrawing_Click(object sender, System.EventArgs e)
        {
            if (Module1.ActiveViewController != null)
            {
                ScaleUIController* controllerP = Module1.GetScaleUIController(Module1.ActiveViewController);
                // The enabled state is checked again at click time, because the button state can
                // lag behind the controller between syncs.
                if (controllerP != null && Module1.CanMakeScaledDrawing(controllerP))
                {
                    Module1.MakeScaledDrawing(controllerP);
                }
            }
            GC.KeepAlive(this);
        }
    }
}
