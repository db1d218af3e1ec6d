/*
 * Modal prompt asking whether to revert. A shared click handler records kPromptRevert_Revert or
 * kPromptRevert_Cancel and closes the form, and getResultCode returns the choice.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace layout
{
	public partial class PromptRevertForm : System.Windows.Forms.Form
	{
		public const int kPromptRevert_Cancel =	0;
		public const int kPromptRevert_Revert =	1;

		private System.Windows.Forms.Button revertBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pinupPictBox;
		
		/// <summary>
		/// Defaults to 0, the cancel code, until a button is clicked.
		/// </summary>
		private int m_resultCode;
		private System.ComponentModel.Container components = null;

		public int getResultCode()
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
		/// Both buttons use this handler, and the sender picks the code. Any other sender leaves
		/// the code unchanged but still closes the form.
		/// </summary>
		private void btn_Click(object sender, System.EventArgs e)
		{
			if (sender == revertBtn)
				m_resultCode = kPromptRevert_Revert;
			else if (sender == cancelBtn)
				m_resultCode = kPromptRevert_Cancel;
			
			Close();
		}


		/// <summary>
		/// Enter and Escape both map to cancelBtn, so dismissing the dialog with the keyboard never
		/// reverts.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptRevertForm));
			this.revertBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pinupPictBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pinupPictBox)).BeginInit();
			this.SuspendLayout();
			// 
			// revertBtn
			// 
			resources.ApplyResources(this.revertBtn, "revertBtn");
			this.revertBtn.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.revertBtn.Name = "revertBtn";
			this.revertBtn.Click += new System.EventHandler(this.btn_Click);
			// 
			// cancelBtn
			// 
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.btn_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// pinupPictBox
			// 
			resources.ApplyResources(this.pinupPictBox, "pinupPictBox");
			this.pinupPictBox.Name = "pinupPictBox";
			this.pinupPictBox.TabStop = false;
			// 
			// PromptRevertForm
			// 
			this.AcceptButton = this.cancelBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.revertBtn);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pinupPictBox);
			this.Name = "PromptRevertForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.PromptRevertForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pinupPictBox)).EndInit();
			this.ResumeLayout(false);

		}

		private void PromptRevertForm_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
