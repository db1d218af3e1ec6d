namespace layout
{
    partial class PresentationPrefsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresentationPrefsForm));
      this.presentationPrefsContentPanel = new System.Windows.Forms.Panel();
      this.modeSecondaryRadio = new System.Windows.Forms.RadioButton();
      this.modePrimaryRadio = new System.Windows.Forms.RadioButton();
      this.modeCurrentWindowRadio = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.presentationPrefsContentPanel.SuspendLayout();
      this.SuspendLayout();

      // 
      // presentationPrefsContentPanel
      // 
      this.presentationPrefsContentPanel.Controls.Add(this.modeSecondaryRadio);
      this.presentationPrefsContentPanel.Controls.Add(this.modePrimaryRadio);
      this.presentationPrefsContentPanel.Controls.Add(this.modeCurrentWindowRadio);
      this.presentationPrefsContentPanel.Controls.Add(this.label1);
      resources.ApplyResources(this.presentationPrefsContentPanel, "presentationPrefsContentPanel");
      this.presentationPrefsContentPanel.Name = "presentationPrefsContentPanel";
      // 
      // modeSecondaryRadio
      // 
      resources.ApplyResources(this.modeSecondaryRadio, "modeSecondaryRadio");
      this.modeSecondaryRadio.Name = "modeSecondaryRadio";
      this.modeSecondaryRadio.TabStop = true;
      this.modeSecondaryRadio.UseVisualStyleBackColor = true;
      // 
      // modePrimaryRadio
      // 
      resources.ApplyResources(this.modePrimaryRadio, "modePrimaryRadio");
      this.modePrimaryRadio.Name = "modePrimaryRadio";
      this.modePrimaryRadio.TabStop = true;
      this.modePrimaryRadio.UseVisualStyleBackColor = true;
      // 
      // modeCurrentWindowRadio
      // 
      resources.ApplyResources(this.modeCurrentWindowRadio, "modeCurrentWindowRadio");
      this.modeCurrentWindowRadio.Name = "modeCurrentWindowRadio";
      this.modeCurrentWindowRadio.TabStop = true;
      this.modeCurrentWindowRadio.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.presentationPrefsContentPanel);
      this.Name = "PresentationPrefsForm";
      this.presentationPrefsContentPanel.ResumeLayout(false);
      this.presentationPrefsContentPanel.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
