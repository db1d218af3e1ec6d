/*
 * Builds a fixed error dialog with a picture, two labels and an OK button set as both accept and
 * cancel button, so Enter or Escape closes it with OK.
 */
using System;
using System.Windows.Forms;
using Dorviza;

namespace layout
{
    public partial class ReportErrorForm : Form
    {
    	private PictureBox pinupPictBox;
    	private System.Windows.Forms.Label lblOne;
    	private System.Windows.Forms.Label lblTwo;
    	private System.Windows.Forms.Button okBtn;
        private System.ComponentModel.Container components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block ensures base disposal still runs if releasing components
				// throws.
				try
				{
					ReleaseComponents();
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

		private void ReleaseComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportErrorForm));
            this.pinupPictBox = new System.Windows.Forms.PictureBox();
            this.lblOne = new System.Windows.Forms.Label();
            this.lblTwo = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pinupPictBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pinupPictBox
            // 
            resources.ApplyResources(this.pinupPictBox, "pinupPictBox");
            this.pinupPictBox.Name = "pinupPictBox";
            this.pinupPictBox.TabStop = false;
            // 
            // lblOne
            // 
            resources.ApplyResources(this.lblOne, "lblOne");
            this.lblOne.Name = "lblOne";
            // 
            // lblTwo
            // 
            resources.ApplyResources(this.lblTwo, "lblTwo");
            this.lblTwo.Name = "lblTwo";
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // ReportErrorForm
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.okBtn;
            this.ControlBox = false;
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.lblTwo);
            this.Controls.Add(this.lblOne);
            this.Controls.Add(this.pinupPictBox);
            this.Name = "ReportErrorForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.pinupPictBox)).EndInit();
            this.ResumeLayout(false);
		}

    }
}
