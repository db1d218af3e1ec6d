/*
 * Modal prompt asking how to share a layer: on the current page only, or merged. Radio clicks
 * track the choice, and Apply re-reads which radio is checked and closes. Cancel resets the code
 * to ResultCode_Cancel and closes. GetResultCode then gives -1, 1 or 2.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace layout
{
	public partial class ShareLayerForm : System.Windows.Forms.Form
	{
		public const int ResultCode_Cancel =	-1;
		public const int ResultCode_Current =	1;
		public const int ResultCode_Merge =	2;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton currentPageRadioBtn;
		private System.Windows.Forms.RadioButton mergeRadioBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button applyBtn;
		private System.Windows.Forms.PictureBox appIconPictBox;

		// -1 - cancel, 1 - current page, 2 - merge
		private int m_resultCode = ResultCode_Cancel;
		private System.ComponentModel.Container components = null;

		public int GetResultCode()
		{
			return m_resultCode;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			GC.KeepAlive(this);
			base.Dispose(disposing);
		}


		/// <summary>
		/// Updates the code as the user clicks but does not close the form. The code becomes final
		/// only once Apply or Cancel closes the form.
		/// </summary>
		private void radioBtn_Click(object sender, System.EventArgs e)
		{
			if (sender == currentPageRadioBtn)
				m_resultCode = ResultCode_Current;
			else if (sender == mergeRadioBtn)
				m_resultCode = ResultCode_Merge;
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			m_resultCode = ResultCode_Cancel;
			Close();
		}

		/// <summary>
		/// Stores the code of the checked radio button.
		/// </summary>
		private void applyBtn_Click(object sender, System.EventArgs e)
		{
			// Because currentPageRadioBtn starts checked, Apply with no radio click still returns
			// ResultCode_Current. If neither radio were checked, the earlier code would stand.
			if (currentPageRadioBtn.Checked)
				m_resultCode = ResultCode_Current;
			else if (mergeRadioBtn.Checked)
				m_resultCode = ResultCode_Merge;
			Close();
		}

		/// <summary>
		/// Apply has no DialogResult, so it closes through its click handler. Escape triggers
		/// cancelBtn, whose handler resets the code to -1.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShareLayerForm));
			this.label1 = new System.Windows.Forms.Label();
			this.currentPageRadioBtn = new System.Windows.Forms.RadioButton();
			this.mergeRadioBtn = new System.Windows.Forms.RadioButton();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.applyBtn = new System.Windows.Forms.Button();
			this.appIconPictBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.appIconPictBox)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// currentPageRadioBtn
			// 
			this.currentPageRadioBtn.Checked = true;
			resources.ApplyResources(this.currentPageRadioBtn, "currentPageRadioBtn");
			this.currentPageRadioBtn.Name = "currentPageRadioBtn";
			this.currentPageRadioBtn.TabStop = true;
			this.currentPageRadioBtn.Click += new System.EventHandler(this.radioBtn_Click);
			// 
			// mergeRadioBtn
			// 
			resources.ApplyResources(this.mergeRadioBtn, "mergeRadioBtn");
			this.mergeRadioBtn.Name = "mergeRadioBtn";
			this.mergeRadioBtn.UseVisualStyleBackColor = true;
			this.mergeRadioBtn.Click += new System.EventHandler(this.radioBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// applyBtn
			// 
			resources.ApplyResources(this.applyBtn, "applyBtn");
			this.applyBtn.Name = "applyBtn";
			this.applyBtn.UseVisualStyleBackColor = true;
			this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
			// 
			// appIconPictBox
			// 
			resources.ApplyResources(this.appIconPictBox, "appIconPictBox");
			this.appIconPictBox.Name = "appIconPictBox";
			this.appIconPictBox.TabStop = false;
			// 
			// ShareLayerForm
			// 
			this.AcceptButton = this.applyBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.appIconPictBox);
			this.Controls.Add(this.applyBtn);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.mergeRadioBtn);
			this.Controls.Add(this.currentPageRadioBtn);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ShareLayerForm";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.appIconPictBox)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
