namespace layout
{
    partial class AppScalesForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppScalesForm));
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.modelUnitComboBox = new System.Windows.Forms.ComboBox();
      this.paperUnitComboBox = new System.Windows.Forms.ComboBox();
      this.modelValueTextBox = new System.Windows.Forms.TextBox();
      this.paperValueTextBox = new System.Windows.Forms.TextBox();
      this.scaleTextBox = new System.Windows.Forms.TextBox();
      this.addBtn = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.scalesListBox = new System.Windows.Forms.ListBox();
      this.label5 = new System.Windows.Forms.Label();
      this.showAllScalesCheckBox = new System.Windows.Forms.CheckBox();
      this.deleteBtn = new System.Windows.Forms.Button();
      System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();
      this.appScalesContentPanel = panel1;
      panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // modelUnitComboBox
      // 
      resources.ApplyResources(this.modelUnitComboBox, "modelUnitComboBox");
      this.modelUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.modelUnitComboBox.Name = "modelUnitComboBox";
      this.modelUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.modelUnitComboBox_SelectedIndexChanged);
      // 
      // paperUnitComboBox
      // 
      resources.ApplyResources(this.paperUnitComboBox, "paperUnitComboBox");
      this.paperUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.paperUnitComboBox.Name = "paperUnitComboBox";
      this.paperUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.modelUnitComboBox_SelectedIndexChanged);
      // 
      // modelValueTextBox
      // 
      resources.ApplyResources(this.modelValueTextBox, "modelValueTextBox");
      this.modelValueTextBox.Name = "modelValueTextBox";
      this.modelValueTextBox.TextChanged += new System.EventHandler(this.modelValueTextBox_TextChanged);
      // 
      // paperValueTextBox
      // 
      resources.ApplyResources(this.paperValueTextBox, "paperValueTextBox");
      this.paperValueTextBox.Name = "paperValueTextBox";
      this.paperValueTextBox.TextChanged += new System.EventHandler(this.paperValueTextBox_TextChanged);
      // 
      // scaleTextBox
      // 
      resources.ApplyResources(this.scaleTextBox, "scaleTextBox");
      this.scaleTextBox.Name = "scaleTextBox";
      // 
      // addBtn
      // 
      resources.ApplyResources(this.addBtn, "addBtn");
      this.addBtn.Name = "addBtn";
      this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // scalesListBox
      // 
      resources.ApplyResources(this.scalesListBox, "scalesListBox");
      this.scalesListBox.Name = "scalesListBox";
      this.scalesListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // showAllScalesCheckBox
      // 
      resources.ApplyResources(this.showAllScalesCheckBox, "showAllScalesCheckBox");
      this.showAllScalesCheckBox.Name = "showAllScalesCheckBox";
      this.showAllScalesCheckBox.TextChanged += new System.EventHandler(this.showAllScalesCheckBox_CheckedChanged);
      this.showAllScalesCheckBox.CheckedChanged += new System.EventHandler(this.showAllScalesCheckBox_CheckedChanged);
      // 
      // deleteBtn
      // 
      resources.ApplyResources(this.deleteBtn, "deleteBtn");
      this.deleteBtn.Name = "deleteBtn";
      this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
      // 
      // appScalesContentPanel
      // 
      this.appScalesContentPanel.Controls.Add(this.label5);
      this.appScalesContentPanel.Controls.Add(this.scalesListBox);
      this.appScalesContentPanel.Controls.Add(this.showAllScalesCheckBox);
      this.appScalesContentPanel.Controls.Add(this.deleteBtn);
      this.appScalesContentPanel.Controls.Add(this.label2);
      this.appScalesContentPanel.Controls.Add(this.scaleTextBox);
      this.appScalesContentPanel.Controls.Add(this.label3);
      this.appScalesContentPanel.Controls.Add(this.paperValueTextBox);
      this.appScalesContentPanel.Controls.Add(this.paperUnitComboBox);
      this.appScalesContentPanel.Controls.Add(this.label1);
      this.appScalesContentPanel.Controls.Add(this.modelValueTextBox);
      this.appScalesContentPanel.Controls.Add(this.label4);
      this.appScalesContentPanel.Controls.Add(this.modelUnitComboBox);
      this.appScalesContentPanel.Controls.Add(this.addBtn);
      resources.ApplyResources(this.appScalesContentPanel, "appScalesContentPanel");
      this.appScalesContentPanel.Name = "appScalesContentPanel";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.appScalesContentPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "AppScalesForm";
      this.Load += new System.EventHandler(this.AppScalesForm_Load);
      this.appScalesContentPanel.ResumeLayout(false);
      this.appScalesContentPanel.PerformLayout();
      this.ResumeLayout(false);
        }
        #endregion
    }
}
