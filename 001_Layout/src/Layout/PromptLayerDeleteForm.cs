/*
 * Modal prompt offering to move, delete or cancel when a layer is removed. Each button records a
 * kPromptLayer_ code and closes the form, and the caller reads the choice through GetResultCode.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace layout
{
	public partial class PromptLayerDeleteForm : System.Windows.Forms.Form
	{
		public const int kPromptLayer_Cancel =	0;
		public const int kPromptLayer_Delete =	1;
		public const int kPromptLayer_Move =	2;
		
		private System.Windows.Forms.Label questionLabel;
		private System.Windows.Forms.Button moveButton;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Starts at 0, which equals kPromptLayer_Cancel, so a form closed without a button click
		/// reports cancel.
		/// </summary>
		private int m_resultCode;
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

		private void moveButton_Click(object sender, System.EventArgs e)
		{
			m_resultCode = kPromptLayer_Move;	
			Close();
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			m_resultCode = kPromptLayer_Delete;	
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			m_resultCode = kPromptLayer_Cancel;	
			Close();
		}

		/// <summary>
		/// Move and Delete both set DialogResult.Yes, so the dialog result alone cannot tell them
		/// apart, while GetResultCode can. Enter triggers Delete and Escape triggers Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptLayerDeleteForm));
			this.moveButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.questionLabel = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.deleteButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// moveButton
			// 
			resources.ApplyResources(this.moveButton, "moveButton");
			this.moveButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.moveButton.Name = "moveButton";
			this.moveButton.Click += new System.EventHandler(this.moveButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// questionLabel
			// 
			resources.ApplyResources(this.questionLabel, "questionLabel");
			this.questionLabel.Name = "questionLabel";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// deleteButton
			// 
			resources.ApplyResources(this.deleteButton, "deleteButton");
			this.deleteButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// PromptLayerDeleteForm
			// 
			this.AcceptButton = this.deleteButton;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelButton;
			this.ControlBox = false;
			this.Controls.Add(this.moveButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.questionLabel);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "PromptLayerDeleteForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.PromptLayerDeleteForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		private void PromptLayerDeleteForm_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
