/*
 * Lays out an image export dialog from resources: a page range picker, DPI, width and height
 * boxes, a view-image check box, a marquee progress bar and Export and Cancel buttons. Size edits
 * and their validation go to handlers, and a BackgroundWorker is wired to run its DoWork handler
 * off the UI thread and signal completion. Raw pointers to a native document and option dictionary
 * make those members unsafe.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;
using dorviza.tableui;

namespace layout
{
	public partial class ImageExportForm : System.Windows.Forms.Form
	{
		System.Windows.Forms.Label pageGroupLbl;
		System.Windows.Forms.Label sizeLbl;
		System.Windows.Forms.Button cancelBtn;
		System.Windows.Forms.Button exportBtn;
		System.Windows.Forms.Panel pageRangeCtrlPanel;
		System.Windows.Forms.Panel sizeCtrlPanel;
		System.Windows.Forms.Label sizeDPILbl;
		System.Windows.Forms.TextBox sizeDPIEdit;
		System.Windows.Forms.Label sizeWidthLbl;
		System.Windows.Forms.TextBox sizeWidthEdit;
		System.Windows.Forms.Label widthPixelsLbl;
		System.Windows.Forms.Label sizeHeightLbl;
		System.Windows.Forms.TextBox sizeHeightEdit;
		System.Windows.Forms.Label heightPixelsLbl;
		System.Windows.Forms.Panel pagesGroupLine;
		System.Windows.Forms.Panel FormatGroupLine;
		System.Windows.Forms.Panel sizeGroupLine;
		System.Windows.Forms.Panel finishCtrlPanel;
		System.Windows.Forms.Label finishGroupLbl;
		System.Windows.Forms.ProgressBar progressBar;
		System.ComponentModel.BackgroundWorker backgroundWorker;
		System.Windows.Forms.Label resolutionLabel;
		System.Windows.Forms.CheckBox viewImageCheckBox;

		unsafe Document* m_document;
		unsafe dorviza.Dictionary* m_options;

		bool m_inSizeEditHandler;

        string root_export_folder_;
        string root_export_file_name_;

		ImageExportController.ImageType image_type_;

		private System.Windows.Forms.PictureBox chainPictureBox;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Starts with RangeIsAll set, a maximum end page of one and range text "1".
		/// </summary>
		private PageRangeUI pageRangeUI;

		ImageExportMessageFilter m_msgFilter;

		private System.ComponentModel.Container components = null;
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DisableUI()
		{
			// Both buttons go off together, so neither a second export nor a cancel can start
			// until EnableUI restores them.
			exportBtn.Enabled = false;
			cancelBtn.Enabled = false;
			GC.KeepAlive(this);
		}
		private void EnableUI()
		{
			exportBtn.Enabled = true;
			cancelBtn.Enabled = true;
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Cancel has CausesValidation off, so leaving with invalid text in a size box is not
		/// blocked by the Validating handlers; Export is the accept button and Cancel the cancel
		/// button.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageExportForm));
			this.pagesGroupLine = new System.Windows.Forms.Panel();
			this.pageGroupLbl = new System.Windows.Forms.Label();
			this.FormatGroupLine = new System.Windows.Forms.Panel();
			this.finishGroupLbl = new System.Windows.Forms.Label();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.exportBtn = new System.Windows.Forms.Button();
			this.sizeGroupLine = new System.Windows.Forms.Panel();
			this.sizeLbl = new System.Windows.Forms.Label();
			this.pageRangeCtrlPanel = new System.Windows.Forms.Panel();
			this.pageRangeUI = new dorviza.tableui.PageRangeUI();
			this.sizeCtrlPanel = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chainPictureBox = new System.Windows.Forms.PictureBox();
			this.resolutionLabel = new System.Windows.Forms.Label();
			this.sizeHeightLbl = new System.Windows.Forms.Label();
			this.sizeWidthLbl = new System.Windows.Forms.Label();
			this.sizeDPILbl = new System.Windows.Forms.Label();
			this.sizeHeightEdit = new System.Windows.Forms.TextBox();
			this.sizeWidthEdit = new System.Windows.Forms.TextBox();
			this.sizeDPIEdit = new System.Windows.Forms.TextBox();
			this.heightPixelsLbl = new System.Windows.Forms.Label();
			this.widthPixelsLbl = new System.Windows.Forms.Label();
			this.finishCtrlPanel = new System.Windows.Forms.Panel();
			this.viewImageCheckBox = new System.Windows.Forms.CheckBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.pageRangeCtrlPanel.SuspendLayout();
			this.sizeCtrlPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chainPictureBox)).BeginInit();
			this.finishCtrlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pagesGroupLine
			// 
			resources.ApplyResources(this.pagesGroupLine, "pagesGroupLine");
			this.pagesGroupLine.BackColor = System.Drawing.Color.Black;
			this.pagesGroupLine.Name = "pagesGroupLine";
			// 
			// pageGroupLbl
			// 
			resources.ApplyResources(this.pageGroupLbl, "pageGroupLbl");
			this.pageGroupLbl.Name = "pageGroupLbl";
			// 
			// FormatGroupLine
			// 
			resources.ApplyResources(this.FormatGroupLine, "FormatGroupLine");
			this.FormatGroupLine.BackColor = System.Drawing.Color.Black;
			this.FormatGroupLine.Name = "FormatGroupLine";
			// 
			// finishGroupLbl
			// 
			resources.ApplyResources(this.finishGroupLbl, "finishGroupLbl");
			this.finishGroupLbl.Name = "finishGroupLbl";
			// 
			// cancelBtn
			// 
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.CausesValidation = false;
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Name = "cancelBtn";
			// 
			// exportBtn
			// 
			resources.ApplyResources(this.exportBtn, "exportBtn");
			this.exportBtn.Name = "exportBtn";
			this.exportBtn.Click += new System.EventHandler(this.exportBtn_Click);
			// 
			// sizeGroupLine
			// 
			resources.ApplyResources(this.sizeGroupLine, "sizeGroupLine");
			this.sizeGroupLine.BackColor = System.Drawing.Color.Black;
			this.sizeGroupLine.Name = "sizeGroupLine";
			// 
			// sizeLbl
			// 
			resources.ApplyResources(this.sizeLbl, "sizeLbl");
			this.sizeLbl.Name = "sizeLbl";
			// 
			// pageRangeCtrlPanel
			// 
			this.pageRangeCtrlPanel.Controls.Add(this.pageRangeUI);
			resources.ApplyResources(this.pageRangeCtrlPanel, "pageRangeCtrlPanel");
			this.pageRangeCtrlPanel.Name = "pageRangeCtrlPanel";
			// 
			// pageRangeUI
			// 
			resources.ApplyResources(this.pageRangeUI, "pageRangeUI");
			this.pageRangeUI.MaxEndPage = 1;
			this.pageRangeUI.Name = "pageRangeUI";
			this.pageRangeUI.RangeIsAll = true;
			this.pageRangeUI.PageRangeText = "1";
			// 
			// sizeCtrlPanel
			// 
			this.sizeCtrlPanel.Controls.Add(this.panel4);
			this.sizeCtrlPanel.Controls.Add(this.panel3);
			this.sizeCtrlPanel.Controls.Add(this.panel2);
			this.sizeCtrlPanel.Controls.Add(this.panel1);
			this.sizeCtrlPanel.Controls.Add(this.chainPictureBox);
			this.sizeCtrlPanel.Controls.Add(this.resolutionLabel);
			this.sizeCtrlPanel.Controls.Add(this.sizeHeightLbl);
			this.sizeCtrlPanel.Controls.Add(this.sizeWidthLbl);
			this.sizeCtrlPanel.Controls.Add(this.sizeDPILbl);
			this.sizeCtrlPanel.Controls.Add(this.sizeHeightEdit);
			this.sizeCtrlPanel.Controls.Add(this.sizeWidthEdit);
			this.sizeCtrlPanel.Controls.Add(this.sizeDPIEdit);
			this.sizeCtrlPanel.Controls.Add(this.heightPixelsLbl);
			this.sizeCtrlPanel.Controls.Add(this.widthPixelsLbl);
			resources.ApplyResources(this.sizeCtrlPanel, "sizeCtrlPanel");
			this.sizeCtrlPanel.Name = "sizeCtrlPanel";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// chainPictureBox
			// 
			resources.ApplyResources(this.chainPictureBox, "chainPictureBox");
			this.chainPictureBox.Name = "chainPictureBox";
			this.chainPictureBox.TabStop = false;
			// 
			// resolutionLabel
			// 
			resources.ApplyResources(this.resolutionLabel, "resolutionLabel");
			this.resolutionLabel.Name = "resolutionLabel";
			// 
			// sizeHeightLbl
			// 
			resources.ApplyResources(this.sizeHeightLbl, "sizeHeightLbl");
			this.sizeHeightLbl.Name = "sizeHeightLbl";
			// 
			// sizeWidthLbl
			// 
			resources.ApplyResources(this.sizeWidthLbl, "sizeWidthLbl");
			this.sizeWidthLbl.Name = "sizeWidthLbl";
			// 
			// sizeDPILbl
			// 
			resources.ApplyResources(this.sizeDPILbl, "sizeDPILbl");
			this.sizeDPILbl.Name = "sizeDPILbl";
			// 
			// sizeHeightEdit
			// 
			resources.ApplyResources(this.sizeHeightEdit, "sizeHeightEdit");
			this.sizeHeightEdit.Name = "sizeHeightEdit";
			this.sizeHeightEdit.TextChanged += new System.EventHandler(this.sizeHeightEdit_TextChanged);
			this.sizeHeightEdit.Validating += new System.ComponentModel.CancelEventHandler(this.sizeHeightEdit_Validating);
			// 
			// sizeWidthEdit
			// 
			resources.ApplyResources(this.sizeWidthEdit, "sizeWidthEdit");
			this.sizeWidthEdit.Name = "sizeWidthEdit";
			this.sizeWidthEdit.TextChanged += new System.EventHandler(this.sizeWidthEdit_TextChanged);
			this.sizeWidthEdit.Validating += new System.ComponentModel.CancelEventHandler(this.sizeWidthEdit_Validating);
			// 
			// sizeDPIEdit
			// 
			resources.ApplyResources(this.sizeDPIEdit, "sizeDPIEdit");
			this.sizeDPIEdit.Name = "sizeDPIEdit";
			this.sizeDPIEdit.TextChanged += new System.EventHandler(this.sizeDPIEdit_TextChanged);
			this.sizeDPIEdit.Validating += new System.ComponentModel.CancelEventHandler(this.sizeDPIEdit_Validating);
			// 
			// heightPixelsLbl
			// 
			resources.ApplyResources(this.heightPixelsLbl, "heightPixelsLbl");
			this.heightPixelsLbl.Name = "heightPixelsLbl";
			// 
			// widthPixelsLbl
			// 
			resources.ApplyResources(this.widthPixelsLbl, "widthPixelsLbl");
			this.widthPixelsLbl.Name = "widthPixelsLbl";
			// 
			// finishCtrlPanel
			// 
			this.finishCtrlPanel.Controls.Add(this.viewImageCheckBox);
			resources.ApplyResources(this.finishCtrlPanel, "finishCtrlPanel");
			this.finishCtrlPanel.Name = "finishCtrlPanel";
			// 
			// viewImageCheckBox
			// 
			this.viewImageCheckBox.Checked = true;
			this.viewImageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.viewImageCheckBox, "viewImageCheckBox");
			this.viewImageCheckBox.Name = "viewImageCheckBox";
			this.viewImageCheckBox.UseVisualStyleBackColor = true;
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// ImageExportForm
			// 
			this.AcceptButton = this.exportBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.finishGroupLbl);
			this.Controls.Add(this.sizeLbl);
			this.Controls.Add(this.pageGroupLbl);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.finishCtrlPanel);
			this.Controls.Add(this.sizeCtrlPanel);
			this.Controls.Add(this.pageRangeCtrlPanel);
			this.Controls.Add(this.sizeGroupLine);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.exportBtn);
			this.Controls.Add(this.FormatGroupLine);
			this.Controls.Add(this.pagesGroupLine);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ImageExportForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ImageExportForm_Load);
			this.pageRangeCtrlPanel.ResumeLayout(false);
			this.sizeCtrlPanel.ResumeLayout(false);
			this.sizeCtrlPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chainPictureBox)).EndInit();
			this.finishCtrlPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void ImageExportForm_Load(object sender, System.EventArgs e)
		{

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
