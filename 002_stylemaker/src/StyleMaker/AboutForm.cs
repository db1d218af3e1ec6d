/*
 * Builds a fixed-size about dialog whose control settings come from the form's resources, with OK
 * as both accept and cancel button, and sends clicks on all three links to one handler. Dispose
 * releases the components container before the base form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using style_maker;

namespace StyleMaker
{
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public partial class AboutForm : Form
	{
		private PictureBox appIcon;
		private Label copyrightLabel;
		private Label licenseLabel;
		private Label helpCenterLabel;
		private LinkLabel eulaLinkLabel;
		private LinkLabel helpCenterLinkLabel;
		private Label infoLabel;
		private LinkLabel infoLinkLabel;
		private Label versionLabel;
		private Label googleSketchUpLayOutLabel;
		private Button okBtn;
		private Container components;
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
			this.okBtn = new Button();
			this.appIcon = new PictureBox();
			this.copyrightLabel = new Label();
			this.licenseLabel = new Label();
			this.helpCenterLabel = new Label();
			this.eulaLinkLabel = new LinkLabel();
			this.helpCenterLinkLabel = new LinkLabel();
			this.infoLabel = new Label();
			this.infoLinkLabel = new LinkLabel();
			this.versionLabel = new Label();
			this.googleSketchUpLayOutLabel = new Label();
			((ISupportInitialize)this.appIcon).BeginInit();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.DialogResult = DialogResult.OK;
			this.okBtn.Name = "okBtn";
			this.okBtn.UseVisualStyleBackColor = true;
			// 
			// appIcon
			// 
			this.appIcon.BackColor = SystemColors.Control;
			resources.ApplyResources(this.appIcon, "appIcon");
			this.appIcon.Name = "appIcon";
			this.appIcon.TabStop = false;
			// 
			// copyrightLabel
			// 
			resources.ApplyResources(this.copyrightLabel, "copyrightLabel");
			this.copyrightLabel.Name = "copyrightLabel";
			// 
			// licenseLabel
			// 
			resources.ApplyResources(this.licenseLabel, "licenseLabel");
			this.licenseLabel.Name = "licenseLabel";
			// 
			// helpCenterLabel
			// 
			resources.ApplyResources(this.helpCenterLabel, "helpCenterLabel");
			this.helpCenterLabel.Name = "helpCenterLabel";
			// 
			// eulaLinkLabel
			// 
			resources.ApplyResources(this.eulaLinkLabel, "eulaLinkLabel");
			this.eulaLinkLabel.Name = "eulaLinkLabel";
			this.eulaLinkLabel.TabStop = true;
			this.eulaLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelClick);
			// 
			// helpCenterLinkLabel
			// 
			resources.ApplyResources(this.helpCenterLinkLabel, "helpCenterLinkLabel");
			this.helpCenterLinkLabel.Name = "helpCenterLinkLabel";
			this.helpCenterLinkLabel.TabStop = true;
			this.helpCenterLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelClick);
			// 
			// infoLabel
			// 
			resources.ApplyResources(this.infoLabel, "infoLabel");
			this.infoLabel.Name = "infoLabel";
			// 
			// infoLinkLabel
			// 
			resources.ApplyResources(this.infoLinkLabel, "infoLinkLabel");
			this.infoLinkLabel.Name = "infoLinkLabel";
			this.infoLinkLabel.TabStop = true;
			this.infoLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelClick);
			// 
			// versionLabel
			// 
			resources.ApplyResources(this.versionLabel, "versionLabel");
			this.versionLabel.Name = "versionLabel";
			// 
			// googleSketchUpLayOutLabel
			// 
			resources.ApplyResources(this.googleSketchUpLayOutLabel, "googleSketchUpLayOutLabel");
			this.googleSketchUpLayOutLabel.Name = "googleSketchUpLayOutLabel";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.okBtn;
			this.ControlBox = false;
			this.Controls.Add(this.googleSketchUpLayOutLabel);
			this.Controls.Add(this.copyrightLabel);
			this.Controls.Add(this.licenseLabel);
			this.Controls.Add(this.helpCenterLabel);
			this.Controls.Add(this.eulaLinkLabel);
			this.Controls.Add(this.helpCenterLinkLabel);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.infoLinkLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.appIcon);
			this.Controls.Add(this.okBtn);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			((ISupportInitialize)this.appIcon).EndInit();
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally makes the base form dispose even if releasing the container throws.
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
	}
}
