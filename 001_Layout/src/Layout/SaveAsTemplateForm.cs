/*
 * Modal dialog that takes a template name and a folder picked from a tree view filled by
 * Utilities.InitFoldersTreeView, and hands both back through its getters after OK. The tree starts
 * with the node at the top of its client area selected, and Cancel skips name validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace layout
{
	public partial class SaveAsTemplateForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.TextBox templateNameEdt;
        private System.Windows.Forms.Label templateFolderLbl;
        private System.Windows.Forms.TreeView foldersTreeView;
        private System.Windows.Forms.Label templateNameLbl;

        private System.ComponentModel.Container components;

		string m_templateName;
		string m_templateFolder;

		public SaveAsTemplateForm()
		{
			bool constructorSucceeded = false;
			try
			{
				m_templateName = null;
				m_templateFolder = null;

                InitializeComponent();

                Utilities.InitFoldersTreeView(this.foldersTreeView, this.foldersTreeView.Nodes, false);

				// GetNodeAt takes client coordinates, so (0, 1) picks the first visible node, or
				// null when the tree is empty.
				this.foldersTreeView.SelectedNode = this.foldersTreeView.GetNodeAt(0, 1);

                GC.KeepAlive(this);

				constructorSucceeded = true;
			}
			finally
			{
				if (!constructorSucceeded)
				{
					// Releases controls built before a failure; the exception still reaches the
					// caller.
					this.Dispose(true);
				}
			}
		}
		public string GetTemplateName() { return m_templateName; }
		public string GetTemplateFolder() { return m_templateFolder; }

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			GC.KeepAlive(this);
		}
		private void okBtn_Click(object sender, System.EventArgs e)
		{
            // Copies the values at click time; the getters read these fields once ShowDialog
            // returns.
            this.m_templateName = this.templateNameEdt.Text;
            this.m_templateFolder = Utilities.GetSelectedFolderPath(this.foldersTreeView);

            GC.KeepAlive(this);
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsTemplateForm));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.templateNameEdt = new System.Windows.Forms.TextBox();
            this.templateNameLbl = new System.Windows.Forms.Label();
            this.templateFolderLbl = new System.Windows.Forms.Label();
            this.foldersTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.CausesValidation = false;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // templateNameEdt
            // 
            resources.ApplyResources(this.templateNameEdt, "templateNameEdt");
            this.templateNameEdt.Name = "templateNameEdt";
            this.templateNameEdt.Validating += new System.ComponentModel.CancelEventHandler(this.templateNameEdt_Validating);
            // 
            // templateNameLbl
            // 
            resources.ApplyResources(this.templateNameLbl, "templateNameLbl");
            this.templateNameLbl.Name = "templateNameLbl";
            // 
            // templateFolderLbl
            // 
            resources.ApplyResources(this.templateFolderLbl, "templateFolderLbl");
            this.templateFolderLbl.Name = "templateFolderLbl";
            // 
            // foldersTreeView
            // 
            resources.ApplyResources(this.foldersTreeView, "foldersTreeView");
            this.foldersTreeView.HideSelection = false;
            this.foldersTreeView.ItemHeight = 16;
            this.foldersTreeView.Name = "foldersTreeView";
            // 
            // SaveAsTemplateForm
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelBtn;
            this.ControlBox = false;
            this.Controls.Add(this.foldersTreeView);
            this.Controls.Add(this.templateFolderLbl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.templateNameEdt);
            this.Controls.Add(this.templateNameLbl);
            this.Name = "SaveAsTemplateForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
	}
}
