/*
 * Modal dialog that asks for a scrapbook name and a target folder from a list box, and after OK
 * exposes both through its getters, which return null until an OK click with a selected folder.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace layout
{
	public partial class SaveAsScrapbookForm : System.Windows.Forms.Form
	{
		System.Windows.Forms.TextBox paletteNameEdt;
		System.Windows.Forms.Button okBtn;
		System.Windows.Forms.Label scrapbookNameLbl;
		System.Windows.Forms.Label scrapbooksFolderLbl;
		System.Windows.Forms.ListBox foldersLB;
		System.Windows.Forms.Button cancelBtn;

		string m_scrapbookName;
		string m_scrapbookFolder;

		public SaveAsScrapbookForm()
		{
			bool constructorSucceeded = false;
			try
			{
				m_scrapbookName = null;
				m_scrapbookFolder = null;

				InitializeComponent();
				InitFoldersList();

				constructorSucceeded = true;
			}
			finally
			{
				// If any step threw, the partly built form is disposed here; the exception still
				// propagates to the caller.
				if (!constructorSucceeded)
				{
					Dispose(true);
				}
			}
		}
		public string GetScrapbookName() { return m_scrapbookName; }
		public string GetScrapbookFolder() { return m_scrapbookFolder; }

		private System.ComponentModel.Container components = null;
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}
		private void okBtn_Click(object sender, System.EventArgs e)
		{
			if (this.foldersLB.SelectedItem == null)
			{
				// OK carries DialogResult.OK, so resetting it to None keeps the dialog open when
				// no folder is selected.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}
			m_scrapbookName = paletteNameEdt.Text;
			// The cast throws unless the list holds ScrapbookCategoryListItem entries.
			ScrapbookCategoryListItem item = (ScrapbookCategoryListItem)this.foldersLB.SelectedItem;
			m_scrapbookFolder = item.m_folderPath;
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsScrapbookForm));
			this.scrapbookNameLbl = new System.Windows.Forms.Label();
			this.paletteNameEdt = new System.Windows.Forms.TextBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.scrapbooksFolderLbl = new System.Windows.Forms.Label();
			this.foldersLB = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// scrapbookNameLbl
			// 
			resources.ApplyResources(this.scrapbookNameLbl, "scrapbookNameLbl");
			this.scrapbookNameLbl.Name = "scrapbookNameLbl";
			// 
			// paletteNameEdt
			// 
			resources.ApplyResources(this.paletteNameEdt, "paletteNameEdt");
			this.paletteNameEdt.Name = "paletteNameEdt";
			this.paletteNameEdt.Validating += new System.ComponentModel.CancelEventHandler(this.paletteNameEdt_Validating);
			// 
			// okBtn
			// 
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Name = "okBtn";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.CausesValidation = false;
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// scrapbooksFolderLbl
			// 
			resources.ApplyResources(this.scrapbooksFolderLbl, "scrapbooksFolderLbl");
			this.scrapbooksFolderLbl.Name = "scrapbooksFolderLbl";
			// 
			// foldersLB
			// 
			resources.ApplyResources(this.foldersLB, "foldersLB");
			this.foldersLB.Name = "foldersLB";
			// 
			// SaveAsScrapbookForm
			// 
			this.AcceptButton = this.okBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.foldersLB);
			this.Controls.Add(this.scrapbooksFolderLbl);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.paletteNameEdt);
			this.Controls.Add(this.scrapbookNameLbl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveAsScrapbookForm";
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
