/*
 * Fixed modal notice with a label, a picture and one button that is both accept and cancel button,
 * so Enter, Esc or a click close it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace layout
{
	public partial class BadInsertForm : System.Windows.Forms.Form
	{
		System.Windows.Forms.Button cancelBtn;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.PictureBox pinupPictBox;

		private System.ComponentModel.Container components = null;
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BadInsertForm));
			this.cancelBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pinupPictBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pinupPictBox)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelBtn
			// 
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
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
			// BadInsertForm
			// 
			this.AcceptButton = this.cancelBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pinupPictBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BadInsertForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.BadInsertForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pinupPictBox)).EndInit();
			this.ResumeLayout(false);

		}

		private void BadInsertForm_Load(object sender, System.EventArgs e)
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
					// Runs in finally so the base form is still disposed even if component
					// disposal throws.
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
