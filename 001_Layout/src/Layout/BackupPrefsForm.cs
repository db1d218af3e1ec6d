/*
 * Builds a borderless, taskbar-hidden form for backup preferences and exposes its content panel
 * through GetContentPanel. The constructor loads the backup and auto-recover flags and the recover
 * timer interval into the controls. The interval box stays enabled only while the auto-recover box
 * is checked, both at start and after each click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dorviza;

namespace layout
{
	/// <summary>
	/// Summary description for BackupPrefsForm.
	/// </summary>
	public partial class BackupPrefsForm : Form
	{
		private System.Windows.Forms.CheckBox backupCB;
		private System.Windows.Forms.Label backupLbl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox autoSaveCB;
		private System.Windows.Forms.TextBox periodEdt;
		private System.Windows.Forms.Label minutesLbl;
		private System.Windows.Forms.Panel backupLinePanel;
		private System.Windows.Forms.Panel backupPrefsContentPanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components;

		public BackupPrefsForm() 
		{
			
			// Required for Windows Form Designer support
			InitializeComponent();
			
			// Setup controls from preferences
			
			backupCB.Checked = Preferences.getPreferenceBoolean( PreferenceConstants.BackupBeforeSaveBool );
			autoSaveCB.Checked = Preferences.getPreferenceBoolean( PreferenceConstants.AutorecoverOnOpenBool );
			
			// The stored interval is divided by 60.0 so the box shows minutes, e.g. a stored 300
			// shows as "5" and 90 shows as "1.5".
			periodEdt.Text = Convert.ToString( Preferences.getPreferenceInt( 
												PreferenceConstants.AutorecoverOnOpenTimerInterval ) / 60.0 );
			// This must run after autoSaveCB.Checked is set above, or the box would follow the
			// designer default instead of the preference.
			periodEdt.Enabled = autoSaveCB.Checked;
		}
		public System.Windows.Forms.Panel GetContentPanel()
		{
			return backupPrefsContentPanel;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupPrefsForm));
            this.backupCB = new System.Windows.Forms.CheckBox();
            this.backupLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.autoSaveCB = new System.Windows.Forms.CheckBox();
            this.periodEdt = new System.Windows.Forms.TextBox();
            this.minutesLbl = new System.Windows.Forms.Label();
            this.backupLinePanel = new System.Windows.Forms.Panel();
            this.backupPrefsContentPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.backupPrefsContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // backupCB
            // 
            resources.ApplyResources(this.backupCB, "backupCB");
            this.backupCB.Name = "backupCB";
            this.backupCB.UseVisualStyleBackColor = true;
            // 
            // backupLbl
            // 
            resources.ApplyResources(this.backupLbl, "backupLbl");
            this.backupLbl.Name = "backupLbl";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // autoSaveCB
            // 
            resources.ApplyResources(this.autoSaveCB, "autoSaveCB");
            this.autoSaveCB.Name = "autoSaveCB";
            this.autoSaveCB.UseVisualStyleBackColor = true;
            this.autoSaveCB.Click += new System.EventHandler(this.autoSaveCB_Click);
            // 
            // periodEdt
            // 
            resources.ApplyResources(this.periodEdt, "periodEdt");
            this.periodEdt.Name = "periodEdt";
            this.periodEdt.Validating += new System.ComponentModel.CancelEventHandler(this.periodEdt_Validating);
            this.periodEdt.Validated += new System.EventHandler(this.periodEdt_Validated);
            // 
            // minutesLbl
            // 
            resources.ApplyResources(this.minutesLbl, "minutesLbl");
            this.minutesLbl.Name = "minutesLbl";
            // 
            // backupLinePanel
            // 
            resources.ApplyResources(this.backupLinePanel, "backupLinePanel");
            this.backupLinePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.backupLinePanel.Name = "backupLinePanel";
            // 
            // backupPrefsContentPanel
            // 
            this.backupPrefsContentPanel.Controls.Add(this.label1);
            this.backupPrefsContentPanel.Controls.Add(this.panel1);
            this.backupPrefsContentPanel.Controls.Add(this.autoSaveCB);
            this.backupPrefsContentPanel.Controls.Add(this.label2);
            this.backupPrefsContentPanel.Controls.Add(this.minutesLbl);
            this.backupPrefsContentPanel.Controls.Add(this.backupLbl);
            this.backupPrefsContentPanel.Controls.Add(this.periodEdt);
            this.backupPrefsContentPanel.Controls.Add(this.backupCB);
            this.backupPrefsContentPanel.Controls.Add(this.backupLinePanel);
            resources.ApplyResources(this.backupPrefsContentPanel, "backupPrefsContentPanel");
            this.backupPrefsContentPanel.Name = "backupPrefsContentPanel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // BackupPrefsForm
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.backupPrefsContentPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BackupPrefsForm";
            this.ShowInTaskbar = false;
            this.backupPrefsContentPanel.ResumeLayout(false);
            this.backupPrefsContentPanel.PerformLayout();
            this.ResumeLayout(false);
		}
        #endregion

		private void autoSaveCB_Click(object sender, System.EventArgs e)
		{
			// Click is raised after the check box toggles, so Checked already holds the new state.
			periodEdt.Enabled = autoSaveCB.Checked;	
		}
		
		private void periodEdt_Validated(object sender, System.EventArgs e)
		{
		}
    }
}
