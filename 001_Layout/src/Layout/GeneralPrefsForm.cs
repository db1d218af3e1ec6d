/*
 * A Windows Forms preferences page whose content panel is handed to a host through
 * GetContentPanel. The checkbox and slider handlers write each change to the Module1 preferences
 * as soon as it happens, and SavePrefs writes both checkbox states again. OnAutoUpdateChanged and
 * UpdateScrollSlider read stored values back into the controls. InitializeColorPanelUI reads the
 * placeholder panels that InitializeComponent creates, so it must run after it; it swaps three
 * ColorPanel controls into their bounds, and m_inSync gates handling of their color changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace layout
{
	public partial class GeneralPrefsForm : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// While true, colorPanel_ColorChange drops ColorChange events, so UpdateFromColorPanel is
		/// not called for them.
		/// </summary>
		bool m_inSync;

		#endregion

		#region Member variables

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label slowLabel;
		private System.Windows.Forms.Label fastLabel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label2;
		unsafe DotNetObserver* m_Observer;
		private System.Windows.Forms.Panel generalPrefsPanel;
		private System.Windows.Forms.CheckBox auto_update_;
		private System.Windows.Forms.CheckBox edit_skp_models_;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel backupLinePanel;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label toolColorLabel;
		private System.Windows.Forms.Label scrollSpeedLabel;
		private dorviza.colorui.ColorPanel sharedColorUI;
		private dorviza.colorui.ColorPanel nonsharedColorUI;
		private dorviza.colorui.ColorPanel lockedEntityColorUI;
		private System.Windows.Forms.Panel sharedColorPanel;
		private System.Windows.Forms.Button resetSharedColorButton;
		private System.Windows.Forms.Panel nonsharedColorPanel;
		private System.Windows.Forms.Button resetNonsharedColorButton;
		private System.Windows.Forms.Panel lockedEntityColorPanel;
		private System.Windows.Forms.Button resetLockedEntityColorButton;
		private System.Windows.Forms.TrackBar scroll_slider;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		public Panel GetContentPanel()
		{
			return generalPrefsPanel;
		}
		
		/// <summary>
		/// Repeats the calls the two CheckedChanged handlers already make on each toggle. The pan
		/// speed is not written here because the slider handler stores it on every value change.
		/// </summary>
		public unsafe void SavePrefs()
		{
			Module1.SetAutoCheckForUpdates(auto_update_.Checked);
			
			Preferences* pPreferences = Module1.GetPreferencesPointer();
			
			Module1.SetEditSkpModels(pPreferences, edit_skp_models_.Checked);
			// Keeps the form reachable until the Module1 calls above have returned.
			GC.KeepAlive(this);
		}

		public void OnAutoUpdateChanged(object A_0)
		{
			// Assigning Checked raises CheckedChanged when the value differs, which calls SetAutoCheckForUpdates
			// again with the same value.
			auto_update_.Checked = Module1.GetAutoCheckForUpdates();
			GC.KeepAlive(this);
		}
		
		public void DeactivateColorWells()
		{
			sharedColorUI.Deactivate();
			nonsharedColorUI.Deactivate();
			lockedEntityColorUI.Deactivate();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Maps the slider's 0 to 100 range linearly onto speeds 1.0 to 6.0. For example, the
		/// designer default of 33 gives 33/20.0 + 1.0 = 2.65.
		/// </summary>
		public unsafe void scroll_slider_ValueChanged(object sender, EventArgs e)
		{
			// Convert from slider values (0-100) to scroll speeds
			
			float panSpeed = (float)(scroll_slider.Value/20.0 + 1.0);
			
			Module1.SetPanSpeed(Module1.GetPreferencesPointer(), panSpeed);
			GC.KeepAlive(this);
		}
		
		
		public unsafe void UpdateScrollSlider()
		{
			float panSpeed = Module1.GetPanSpeed(Module1.GetPreferencesPointer());  // Query Preferences to get scroll speed
			
			// Convert from scroll speed to slider values
			int slider;
			// This is the inverse of the slider mapping. The int cast truncates toward zero, so a
			// speed a hair below an exact step lands one value lower.
			slider = (int)((panSpeed - 1.0) * 20.0);
			
			// Assigning a TrackBar value outside Minimum..Maximum throws, so out-of-range speeds
			// are pinned. For example, 7.0 gives 120, which becomes 100, and 0.5 gives -10, which
			// becomes 0.
			if (slider > 100)
				slider = 100;
			if (slider < 0)
				slider = 0;
					
			// When this differs from the current value, ValueChanged fires and writes the pan
			// speed back. A clamped or truncated speed therefore replaces the stored one.
			scroll_slider.Value = slider;
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// This also fires when Checked is set in code, such as by OnAutoUpdateChanged, so any
		/// assignment that changes the state writes through.
		/// </summary>
		private void auto_update__CheckedChanged(object sender, EventArgs e)
		{
			Module1.SetAutoCheckForUpdates(auto_update_.Checked);
			GC.KeepAlive(this);
		}

		unsafe private void edit_skp_models__CheckedChanged(object sender, EventArgs e)
		{
			Preferences* pPreferences = Module1.GetPreferencesPointer();
			
			Module1.SetEditSkpModels(pPreferences, edit_skp_models_.Checked);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// The cast relies on this handler being subscribed only to the three ColorPanel controls
		/// in InitializeColorPanelUI.
		/// </summary>
		private void colorPanel_ColorChange(object sender, System.EventArgs e)
		{
			if (!m_inSync)
				UpdateFromColorPanel((dorviza.colorui.ColorPanel)sender);
		}
	
		#region Methods
		protected void InitializeColorPanelUI()
		{
			nonsharedColorUI = new dorviza.colorui.ColorPanel();
			sharedColorUI = new dorviza.colorui.ColorPanel();
			lockedEntityColorUI = new dorviza.colorui.ColorPanel();
			
			// Each ColorPanel is added and its designer placeholder is removed. The placeholder's
			// Location and Size are still readable after removal and are copied below.
			generalPrefsPanel.Controls.Add(nonsharedColorUI);
			generalPrefsPanel.Controls.Remove(nonsharedColorPanel);
			generalPrefsPanel.Controls.Add(sharedColorUI);
			generalPrefsPanel.Controls.Remove(sharedColorPanel);
			generalPrefsPanel.Controls.Add(lockedEntityColorUI);
			generalPrefsPanel.Controls.Remove(lockedEntityColorPanel);
			
			// The new controls take over the exact bounds the designer laid out for the
			// placeholders.
			nonsharedColorUI.Location = nonsharedColorPanel.Location;
			nonsharedColorUI.Size = nonsharedColorPanel.Size;
			sharedColorUI.Location = sharedColorPanel.Location;
			sharedColorUI.Size = sharedColorPanel.Size;
			lockedEntityColorUI.Location = lockedEntityColorPanel.Location;
			lockedEntityColorUI.Size = lockedEntityColorPanel.Size;
			
			// The three panels get identical settings and share the same handlers, and the sender
			// tells the handlers which panel raised the event.
			nonsharedColorUI.TabStop = false;
			nonsharedColorUI.Label = "";
			nonsharedColorUI.LabelColor = SystemColors.ControlText;
			nonsharedColorUI.ShowAlpha = true;
			nonsharedColorUI.Deactivated += new System.EventHandler(colorPanel_Deactivated);
			nonsharedColorUI.Activated += new System.EventHandler(colorPanel_Activated);
			nonsharedColorUI.ColorChange += new System.EventHandler(colorPanel_ColorChange);
			
			sharedColorUI.TabStop = false;
			sharedColorUI.Label = "";
			sharedColorUI.LabelColor = SystemColors.ControlText;
			sharedColorUI.ShowAlpha = true;
			sharedColorUI.Deactivated += new System.EventHandler(colorPanel_Deactivated);
			sharedColorUI.Activated += new System.EventHandler(colorPanel_Activated);
			sharedColorUI.ColorChange += new System.EventHandler(colorPanel_ColorChange);
			
			lockedEntityColorUI.TabStop = false;
			lockedEntityColorUI.Label = "";
			lockedEntityColorUI.LabelColor = SystemColors.ControlText;
			lockedEntityColorUI.ShowAlpha = true;
			lockedEntityColorUI.Deactivated += new System.EventHandler(colorPanel_Deactivated);
			lockedEntityColorUI.Activated += new System.EventHandler(colorPanel_Activated);
			lockedEntityColorUI.ColorChange += new System.EventHandler(colorPanel_ColorChange);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralPrefsForm));
			this.generalPrefsPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.resetLockedEntityColorButton = new System.Windows.Forms.Button();
			this.lockedEntityColorPanel = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.slowLabel = new System.Windows.Forms.Label();
			this.fastLabel = new System.Windows.Forms.Label();
			this.resetNonsharedColorButton = new System.Windows.Forms.Button();
			this.resetSharedColorButton = new System.Windows.Forms.Button();
			this.nonsharedColorPanel = new System.Windows.Forms.Panel();
			this.sharedColorPanel = new System.Windows.Forms.Panel();
			this.toolColorLabel = new System.Windows.Forms.Label();
			this.scrollSpeedLabel = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.backupLinePanel = new System.Windows.Forms.Panel();
			this.auto_update_ = new System.Windows.Forms.CheckBox();
			this.edit_skp_models_ = new System.Windows.Forms.CheckBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.scroll_slider = new System.Windows.Forms.TrackBar();
			this.generalPrefsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scroll_slider)).BeginInit();
			this.SuspendLayout();
			// 
			// generalPrefsPanel
			// 
			this.generalPrefsPanel.Controls.Add(this.label2);
			this.generalPrefsPanel.Controls.Add(this.resetLockedEntityColorButton);
			this.generalPrefsPanel.Controls.Add(this.lockedEntityColorPanel);
			this.generalPrefsPanel.Controls.Add(this.label4);
			this.generalPrefsPanel.Controls.Add(this.label3);
			this.generalPrefsPanel.Controls.Add(this.slowLabel);
			this.generalPrefsPanel.Controls.Add(this.fastLabel);
			this.generalPrefsPanel.Controls.Add(this.resetNonsharedColorButton);
			this.generalPrefsPanel.Controls.Add(this.resetSharedColorButton);
			this.generalPrefsPanel.Controls.Add(this.nonsharedColorPanel);
			this.generalPrefsPanel.Controls.Add(this.sharedColorPanel);
			this.generalPrefsPanel.Controls.Add(this.toolColorLabel);
			this.generalPrefsPanel.Controls.Add(this.scrollSpeedLabel);
			this.generalPrefsPanel.Controls.Add(this.panel1);
			this.generalPrefsPanel.Controls.Add(this.panel4);
			this.generalPrefsPanel.Controls.Add(this.label1);
			this.generalPrefsPanel.Controls.Add(this.backupLinePanel);
			this.generalPrefsPanel.Controls.Add(this.auto_update_);
			this.generalPrefsPanel.Controls.Add(this.edit_skp_models_);
			this.generalPrefsPanel.Controls.Add(this.richTextBox1);
			this.generalPrefsPanel.Controls.Add(this.scroll_slider);
			resources.ApplyResources(this.generalPrefsPanel, "generalPrefsPanel");
			this.generalPrefsPanel.Name = "generalPrefsPanel";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// resetLockedEntityColorButton
			// 
			resources.ApplyResources(this.resetLockedEntityColorButton, "resetLockedEntityColorButton");
			this.resetLockedEntityColorButton.Name = "resetLockedEntityColorButton";
			this.resetLockedEntityColorButton.UseVisualStyleBackColor = true;
			this.resetLockedEntityColorButton.Click += new System.EventHandler(this.resetColorButton_Click);
			// 
			// lockedEntityColorPanel
			// 
			resources.ApplyResources(this.lockedEntityColorPanel, "lockedEntityColorPanel");
			this.lockedEntityColorPanel.Name = "lockedEntityColorPanel";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// slowLabel
			// 
			resources.ApplyResources(this.slowLabel, "slowLabel");
			this.slowLabel.Name = "slowLabel";
			// 
			// fastLabel
			// 
			resources.ApplyResources(this.fastLabel, "fastLabel");
			this.fastLabel.Name = "fastLabel";
			// 
			// resetNonsharedColorButton
			// 
			resources.ApplyResources(this.resetNonsharedColorButton, "resetNonsharedColorButton");
			this.resetNonsharedColorButton.Name = "resetNonsharedColorButton";
			this.resetNonsharedColorButton.UseVisualStyleBackColor = true;
			this.resetNonsharedColorButton.Click += new System.EventHandler(this.resetColorButton_Click);
			// 
			// resetSharedColorButton
			// 
			resources.ApplyResources(this.resetSharedColorButton, "resetSharedColorButton");
			this.resetSharedColorButton.Name = "resetSharedColorButton";
			this.resetSharedColorButton.UseVisualStyleBackColor = true;
			this.resetSharedColorButton.Click += new System.EventHandler(this.resetColorButton_Click);
			// 
			// nonsharedColorPanel
			// 
			resources.ApplyResources(this.nonsharedColorPanel, "nonsharedColorPanel");
			this.nonsharedColorPanel.Name = "nonsharedColorPanel";
			// 
			// sharedColorPanel
			// 
			resources.ApplyResources(this.sharedColorPanel, "sharedColorPanel");
			this.sharedColorPanel.Name = "sharedColorPanel";
			// 
			// toolColorLabel
			// 
			resources.ApplyResources(this.toolColorLabel, "toolColorLabel");
			this.toolColorLabel.Name = "toolColorLabel";
			// 
			// scrollSpeedLabel
			// 
			resources.ApplyResources(this.scrollSpeedLabel, "scrollSpeedLabel");
			this.scrollSpeedLabel.Name = "scrollSpeedLabel";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
			this.panel1.Name = "panel1";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
			this.panel4.Name = "panel4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// backupLinePanel
			// 
			resources.ApplyResources(this.backupLinePanel, "backupLinePanel");
			this.backupLinePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
			this.backupLinePanel.Name = "backupLinePanel";
			// 
			// auto_update_
			// 
			resources.ApplyResources(this.auto_update_, "auto_update_");
			this.auto_update_.Name = "auto_update_";
			this.auto_update_.UseVisualStyleBackColor = true;
			this.auto_update_.CheckedChanged += new System.EventHandler(this.auto_update__CheckedChanged);
			// 
			// edit_skp_models_
			// 
			resources.ApplyResources(this.edit_skp_models_, "edit_skp_models_");
			this.edit_skp_models_.Name = "edit_skp_models_";
			this.edit_skp_models_.UseVisualStyleBackColor = true;
			this.edit_skp_models_.CheckedChanged += new System.EventHandler(this.edit_skp_models__CheckedChanged);
			// 
			// richTextBox1
			// 
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.TabStop = false;
			// 
			// scroll_slider
			// 
			resources.ApplyResources(this.scroll_slider, "scroll_slider");
			this.scroll_slider.Maximum = 100;
			this.scroll_slider.Name = "scroll_slider";
			this.scroll_slider.TickFrequency = 50;
			this.scroll_slider.Value = 33;
			this.scroll_slider.ValueChanged += new System.EventHandler(this.scroll_slider_ValueChanged);
			// 
			// GeneralPrefsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.generalPrefsPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "GeneralPrefsForm";
			this.ShowInTaskbar = false;
			this.generalPrefsPanel.ResumeLayout(false);
			this.generalPrefsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scroll_slider)).EndInit();
			this.ResumeLayout(false);

		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// When disposing is true, managed resources are released first. On the finalizer path
			// (false), only the base class cleanup runs.
			if (disposing)
			{
				try
				{
					// The finally makes sure base.Dispose runs even if ReleaseObserverAndComponents throws.
					ReleaseObserverAndComponents();
				}
				finally
				{
					// This runs in the finally block, so the base cleanup happens even if
					// ReleaseObserverAndComponents throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion
	}
}
