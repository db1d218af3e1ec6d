/*
 * Asks in a fixed dialog how to treat tags after AutoText is deleted. Yes returns DialogResult.OK
 * and No returns Cancel, while two radio buttons choose whether to convert, with convert checked
 * by default. Callers put the tag into the radio text with SetTag and read the choice with
 * ShouldConvert.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace layout
{
	/// <summary>
    /// This form prompts the user for action after deleting AutoText, 
    /// since it may affect TextNote tags. 
	/// </summary>
	public partial class PromptAutoTextDeleteForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button yesBtn;
		private System.Windows.Forms.Button noBtn;
		private System.Windows.Forms.Label messageLbl;
		private System.Windows.Forms.PictureBox appIconPictBox;
		private System.Windows.Forms.RadioButton convertRadioButton;
		private System.Windows.Forms.RadioButton dontConvertRadioButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public void SetTag(String tag)
		{
			// The radio text loaded from resources is the format template, so a {0} placeholder in
			// it is replaced by the tag.
			dontConvertRadioButton.Text = String.Format(dontConvertRadioButton.Text,tag);
		}

		/// <summary>
		/// U1 marshals the result as a one-byte boolean for native callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public Boolean ShouldConvert()
		{
			// Because convertRadioButton starts checked, this is true unless the user picked the
			// other option.
			return convertRadioButton.Checked;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeManaged()
		{
			if(components != null)
			{
				components.Dispose();
			}
			
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptAutoTextDeleteForm));
			this.yesBtn = new System.Windows.Forms.Button();
			this.noBtn = new System.Windows.Forms.Button();
			this.messageLbl = new System.Windows.Forms.Label();
			this.appIconPictBox = new System.Windows.Forms.PictureBox();
            this.convertRadioButton = new System.Windows.Forms.RadioButton();
            this.dontConvertRadioButton = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.appIconPictBox)).BeginInit();
			this.SuspendLayout();
			// 
			// yesBtn
			// 
			resources.ApplyResources(this.yesBtn, "yesBtn");
			this.yesBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.yesBtn.Name = "yesBtn";
			this.yesBtn.UseVisualStyleBackColor = true;
			// 
			// noBtn
			// 
			resources.ApplyResources(this.noBtn, "noBtn");
			this.noBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.noBtn.Name = "noBtn";
    		this.noBtn.UseVisualStyleBackColor = true;
			// 
			// messageLbl
			// 
			resources.ApplyResources(this.messageLbl, "messageLbl");
			this.messageLbl.Name = "messageLbl";
			// 
			// appIconPictBox
			// 
			resources.ApplyResources(this.appIconPictBox, "appIconPictBox");
			this.appIconPictBox.Name = "appIconPictBox";
			this.appIconPictBox.TabStop = false;
            // 
            // convertRadioButton
            // 
            resources.ApplyResources(this.convertRadioButton, "convertRadioButton");
            this.convertRadioButton.Checked = true;
            this.convertRadioButton.Name = "convertRadioButton";
            this.convertRadioButton.TabStop = true;
            this.convertRadioButton.UseVisualStyleBackColor = true;
            // 
            // dontConvertRadioButton
            // 
            resources.ApplyResources(this.dontConvertRadioButton, "dontConvertRadioButton");
            this.dontConvertRadioButton.Name = "dontConvertRadioButton";
            this.dontConvertRadioButton.UseVisualStyleBackColor = true;
			// 
			// PromptAutoTextDeleteForm
			// 
			resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dontConvertRadioButton);
            this.Controls.Add(this.convertRadioButton);
			this.Controls.Add(this.yesBtn);
			this.Controls.Add(this.noBtn);
			this.Controls.Add(this.messageLbl);
			this.Controls.Add(this.appIconPictBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "PromptAutoTextDeleteForm";
			((System.ComponentModel.ISupportInitialize)(this.appIconPictBox)).EndInit();
			this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
        #region Embedded Exception Handlers
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Disposes the designer container, if one exists, before the base form.
                    DisposeManaged();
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
        #endregion
    };
}
