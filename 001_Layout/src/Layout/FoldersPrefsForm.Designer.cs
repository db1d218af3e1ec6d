namespace layout
{
    partial class FoldersPrefsForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoldersPrefsForm));
      this.contentPanel = new System.Windows.Forms.Panel();
      this.patternFillFoldersPanel = new System.Windows.Forms.Panel();
      this.restorePatternFillBtn = new System.Windows.Forms.Button();
      this.removePatternFillFolderBtn = new System.Windows.Forms.Button();
      this.addPatternFillFolderBtn = new System.Windows.Forms.Button();
      this.patternFillFoldersLB = new System.Windows.Forms.ListBox();
      this.patternFillLbl = new System.Windows.Forms.Label();
      this.scrapbooksFoldersPanel = new System.Windows.Forms.Panel();
      this.restoreScrapbookBtn = new System.Windows.Forms.Button();
      this.removeScrapbookFolderBtn = new System.Windows.Forms.Button();
      this.addScrapbookFolderBtn = new System.Windows.Forms.Button();
      this.scrapbooksFoldersLB = new System.Windows.Forms.ListBox();
      this.scrapbooksLbl = new System.Windows.Forms.Label();
      this.templateFolderPanel = new System.Windows.Forms.Panel();
      this.restoreTemplatesBtn = new System.Windows.Forms.Button();
      this.removeTemplateFolderBtn = new System.Windows.Forms.Button();
      this.addTemplateFolderBtn = new System.Windows.Forms.Button();
      this.templateFoldersLB = new System.Windows.Forms.ListBox();
      this.templatesLbl = new System.Windows.Forms.Label();
      this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.contentPanel.SuspendLayout();
      this.patternFillFoldersPanel.SuspendLayout();
      this.scrapbooksFoldersPanel.SuspendLayout();
      this.templateFolderPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // contentPanel
      // 
      this.contentPanel.Controls.Add(this.patternFillFoldersPanel);
      this.contentPanel.Controls.Add(this.scrapbooksFoldersPanel);
      this.contentPanel.Controls.Add(this.templateFolderPanel);
      resources.ApplyResources(this.contentPanel, "contentPanel");
      this.contentPanel.Name = "contentPanel";
      this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
      // 
      // patternFillFoldersPanel
      // 
      this.patternFillFoldersPanel.Controls.Add(this.restorePatternFillBtn);
      this.patternFillFoldersPanel.Controls.Add(this.removePatternFillFolderBtn);
      this.patternFillFoldersPanel.Controls.Add(this.addPatternFillFolderBtn);
      this.patternFillFoldersPanel.Controls.Add(this.patternFillFoldersLB);
      this.patternFillFoldersPanel.Controls.Add(this.patternFillLbl);
      resources.ApplyResources(this.patternFillFoldersPanel, "patternFillFoldersPanel");
      this.patternFillFoldersPanel.Name = "patternFillFoldersPanel";
      // 
      // restorePatternFillBtn
      // 
      resources.ApplyResources(this.restorePatternFillBtn, "restorePatternFillBtn");
      this.restorePatternFillBtn.Name = "restorePatternFillBtn";
      this.restorePatternFillBtn.Click += new System.EventHandler(this.restorePatternFillBtn_Click);
      // 
      // removePatternFillFolderBtn
      // 
      this.removePatternFillFolderBtn.ForeColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.removePatternFillFolderBtn, "removePatternFillFolderBtn");
      this.removePatternFillFolderBtn.Name = "removePatternFillFolderBtn";
      this.removePatternFillFolderBtn.Click += new System.EventHandler(this.removePatternFillFolderBtn_Click);
      // 
      // addPatternFillFolderBtn
      // 
      this.addPatternFillFolderBtn.ForeColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.addPatternFillFolderBtn, "addPatternFillFolderBtn");
      this.addPatternFillFolderBtn.Name = "addPatternFillFolderBtn";
      this.addPatternFillFolderBtn.Click += new System.EventHandler(this.addPatternFillFolderBtn_Click);
      // 
      // patternFillFoldersLB
      // 
      resources.ApplyResources(this.patternFillFoldersLB, "patternFillFoldersLB");
      this.patternFillFoldersLB.Name = "patternFillFoldersLB";
      this.patternFillFoldersLB.SelectedIndexChanged += new System.EventHandler(this.patternFillFoldersLB_SelectedIndexChanged);
      // 
      // patternFillLbl
      // 
      resources.ApplyResources(this.patternFillLbl, "patternFillLbl");
      this.patternFillLbl.Name = "patternFillLbl";
      // 
      // scrapbooksFoldersPanel
      // 
      resources.ApplyResources(this.scrapbooksFoldersPanel, "scrapbooksFoldersPanel");
      this.scrapbooksFoldersPanel.Controls.Add(this.restoreScrapbookBtn);
      this.scrapbooksFoldersPanel.Controls.Add(this.removeScrapbookFolderBtn);
      this.scrapbooksFoldersPanel.Controls.Add(this.addScrapbookFolderBtn);
      this.scrapbooksFoldersPanel.Controls.Add(this.scrapbooksFoldersLB);
      this.scrapbooksFoldersPanel.Controls.Add(this.scrapbooksLbl);
      this.scrapbooksFoldersPanel.Name = "scrapbooksFoldersPanel";
      // 
      // restoreScrapbookBtn
      // 
      resources.ApplyResources(this.restoreScrapbookBtn, "restoreScrapbookBtn");
      this.restoreScrapbookBtn.Name = "restoreScrapbookBtn";
      this.restoreScrapbookBtn.Click += new System.EventHandler(this.restoreScrapbookBtn_Click);
      // 
      // removeScrapbookFolderBtn
      // 
      this.removeScrapbookFolderBtn.ForeColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.removeScrapbookFolderBtn, "removeScrapbookFolderBtn");
      this.removeScrapbookFolderBtn.Name = "removeScrapbookFolderBtn";
      this.removeScrapbookFolderBtn.Click += new System.EventHandler(this.removeScrapbookFolderBtn_Click);
      // 
      // addScrapbookFolderBtn
      // 
      this.addScrapbookFolderBtn.ForeColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.addScrapbookFolderBtn, "addScrapbookFolderBtn");
      this.addScrapbookFolderBtn.Name = "addScrapbookFolderBtn";
      this.addScrapbookFolderBtn.Click += new System.EventHandler(this.addScrapbookFolderBtn_Click);
      // 
      // scrapbooksFoldersLB
      // 
      resources.ApplyResources(this.scrapbooksFoldersLB, "scrapbooksFoldersLB");
      this.scrapbooksFoldersLB.Name = "scrapbooksFoldersLB";
      this.scrapbooksFoldersLB.SelectedIndexChanged += new System.EventHandler(this.scrapbooksFoldersLB_SelectedIndexChanged);
      // 
      // scrapbooksLbl
      // 
      resources.ApplyResources(this.scrapbooksLbl, "scrapbooksLbl");
      this.scrapbooksLbl.Name = "scrapbooksLbl";
      // 
      // templateFolderPanel
      // 
      resources.ApplyResources(this.templateFolderPanel, "templateFolderPanel");
      this.templateFolderPanel.Controls.Add(this.restoreTemplatesBtn);
      this.templateFolderPanel.Controls.Add(this.removeTemplateFolderBtn);
      this.templateFolderPanel.Controls.Add(this.addTemplateFolderBtn);
      this.templateFolderPanel.Controls.Add(this.templateFoldersLB);
      this.templateFolderPanel.Controls.Add(this.templatesLbl);
      this.templateFolderPanel.Name = "templateFolderPanel";
      // 
      // restoreTemplatesBtn
      // 
      resources.ApplyResources(this.restoreTemplatesBtn, "restoreTemplatesBtn");
      this.restoreTemplatesBtn.Name = "restoreTemplatesBtn";
      this.restoreTemplatesBtn.Click += new System.EventHandler(this.restoreTemplatesBtn_Click);
      // 
      // removeTemplateFolderBtn
      // 
      this.removeTemplateFolderBtn.ForeColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.removeTemplateFolderBtn, "removeTemplateFolderBtn");
      this.removeTemplateFolderBtn.Name = "removeTemplateFolderBtn";
      this.removeTemplateFolderBtn.Click += new System.EventHandler(this.removeTemplateFolderBtn_Click);
      // 
      // addTemplateFolderBtn
      // 
      this.addTemplateFolderBtn.ForeColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.addTemplateFolderBtn, "addTemplateFolderBtn");
      this.addTemplateFolderBtn.Name = "addTemplateFolderBtn";
      this.addTemplateFolderBtn.Click += new System.EventHandler(this.addTemplateFolderBtn_Click);
      // 
      // templateFoldersLB
      // 
      resources.ApplyResources(this.templateFoldersLB, "templateFoldersLB");
      this.templateFoldersLB.Name = "templateFoldersLB";
      this.templateFoldersLB.SelectedIndexChanged += new System.EventHandler(this.templateFoldersLB_SelectedIndexChanged);
      // 
      // templatesLbl
      // 
      resources.ApplyResources(this.templatesLbl, "templatesLbl");
      this.templatesLbl.Name = "templatesLbl";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.ControlBox = false;
      this.Controls.Add(this.contentPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FoldersPrefsForm";
      this.contentPanel.ResumeLayout(false);
      this.patternFillFoldersPanel.ResumeLayout(false);
      this.scrapbooksFoldersPanel.ResumeLayout(false);
      this.templateFolderPanel.ResumeLayout(false);
      this.ResumeLayout(false);
        }
        #endregion
    }
}
