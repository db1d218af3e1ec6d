/*
 * Hosts the grid settings controls in a borderless form kept off the taskbar, with every control
 * placed directly inside contentPanel, which callers reach through GetContentPanel.
 * InitializeComponent builds the controls from resources and wires each checkbox, radio button,
 * color panel, spinner and the spacing textbox to its handler. The major spacing textbox is
 * checked by ValidateMajorSpacing both when it loses focus and when Return is pressed, while
 * Escape restores its text from m_validatedMajorSpacing. EnableControls and DisableControls switch
 * every direct child of contentPanel on or off together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace layout
{
	public partial class GridForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel contentPanel;
		private System.Windows.Forms.TextBox majorSpacingEdt;
		private dorviza.colorui.ColorPanel minorColorPanel;
		private dorviza.colorui.ColorPanel majorColorPanel;
		private System.Windows.Forms.NumericUpDown minorDivisionsSpinner;
		private System.Windows.Forms.CheckBox showMinorCheckBox;
		private System.Windows.Forms.CheckBox printGridCheckBox;
		private System.Windows.Forms.CheckBox showMajorCheckBox;
		private System.Windows.Forms.CheckBox clipGridToMarginsCB;
		private System.Windows.Forms.CheckBox showgridCB;
		private System.Windows.Forms.Label gridTypeLabel;
		private System.Windows.Forms.Label OptionsLbl;
		private System.Windows.Forms.Panel gridTypePanel;
		private System.Windows.Forms.Label minorDivsLbl;
		private System.Windows.Forms.Label minorColorLbl;
		private System.Windows.Forms.Label majorColorLbl;
		private System.Windows.Forms.Label majorSpacingLbl;
		private System.Windows.Forms.RadioButton stylePointsRB;
		private System.Windows.Forms.RadioButton styleLineRB;
		private dorviza.colorui.ColorPanel m_selColorPanelP = null;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Spacing that Escape writes back into the textbox, formatted through FormatLength.
		/// </summary>
		private float m_validatedMajorSpacing;
		private bool m_duringUpdate = false;
		private System.Windows.Forms.CheckBox gridOnTopCB;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GridForm()		// Constructor
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child controls are released only on an explicit Dispose, not on the finalizer path
			// where disposing is false.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
				// Release the colorpanel only after all of the controls in the contentPanel are disposed of so that 
				// no event from an in-flight delayed control is able to reference a closed GridForm.
				if (contentPanel != null)
				{
					contentPanel.Dispose();
					// Clearing the field makes GetContentPanel return null afterwards and lets the
					// null check skip the panel if Dispose runs again.
					contentPanel = null;
				}
			}
			base.Dispose( disposing );
		}
		
		#region Additional Code
		//	========================================

		public Panel GetContentPanel()
		{
			// Returns the same panel whose direct children EnableControls and DisableControls
			// iterate, so controls a caller adds here are switched along with the rest.
			return contentPanel;
		}

		//	========================================

		#endregion
		#region Windows Form Designer generated code
		//	Windows Form Designer generated code 
		//	========================================

		///	<summary>
		///	Validates the majorSpacing textbox when focus is lost.
		///	If the value can't be validated, focus stays in the textbox.
		///	</summary>
		private void majorSpacingEdt_Validating(object sender, CancelEventArgs e)
		{
			// A failed check cancels the focus change, so focus stays in the textbox; on success
			// WinForms goes on to raise Validated, which majorSpacingEdt_Validated handles.
			e.Cancel = !ValidateMajorSpacing();
			// Keeps this form reachable until the handler has finished.
			GC.KeepAlive(this);
		}

		///	<summary>
		///	Responds to KeyPress events in the MajorSpacing textbox.
		///	If the escape key is pressed, reverts to the original text, and
		///	marks the keypress event as handled.
		///	Otherwise, if the return key is pressed, attempts to validate the text
		///	value.  If the text value can't be validated, nothing happens, and it
		///	stays in edit mode.  If the text value can be validated, the keypress 
		///	event is marked as handled so that the default button doesn't push
		///	itself.
		///	</summary>
		///	<param name="sender">The eidt control sending the event</param>
		///	<param name="e">Event parameters</param>
		private void majorSpacingEdt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 27 is Escape and 13 is Return; any other key falls through and is typed normally.
			if ( e.KeyChar == 27 )
			{
				// Revert to original text.
				majorSpacingEdt.Text = FormatLength( m_validatedMajorSpacing );
				e.Handled = true;
			}
			else if ( e.KeyChar == 13 )
			{
				if ( ValidateMajorSpacing() )
				{
					// Return does not move focus, so Validated would not fire by itself; calling
					// the handler directly applies the accepted value at once. An invalid value
					// leaves Handled false and the text as typed.
					majorSpacingEdt_Validated( majorSpacingEdt, EventArgs.Empty );
					e.Handled = true;
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Disable all the in the form.
		/// </summary>
		/// <remarks>All controls added to the window must be children of the content panel for this
		/// function to work correctly.</remarks>
		private void DisableControls()
		{
			// Only direct children are touched; a disabled parent also disables anything nested in
			// it.
			for (int i = 0; i < contentPanel.Controls.Count; ++i)
			{
				contentPanel.Controls[i].Enabled = false;
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Enable all the controls in the form.
		/// </summary>
		/// <remarks>All controls added to the window must be children of the content panel for this
		/// function to work correctly.</remarks>
		private void EnableControls()
		{
			for (int i = 0; i < contentPanel.Controls.Count; ++i)
			{
				contentPanel.Controls[i].Enabled = true;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridForm));
			this.contentPanel = new System.Windows.Forms.Panel();
			this.OptionsLbl = new System.Windows.Forms.Label();
			this.showMinorCheckBox = new System.Windows.Forms.CheckBox();
			this.showMajorCheckBox = new System.Windows.Forms.CheckBox();
			this.gridTypeLabel = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.showgridCB = new System.Windows.Forms.CheckBox();
			this.gridTypePanel = new System.Windows.Forms.Panel();
			this.styleLineRB = new System.Windows.Forms.RadioButton();
			this.stylePointsRB = new System.Windows.Forms.RadioButton();
			this.majorSpacingLbl = new System.Windows.Forms.Label();
			this.majorSpacingEdt = new System.Windows.Forms.TextBox();
			this.majorColorLbl = new System.Windows.Forms.Label();
			this.majorColorPanel = new dorviza.colorui.ColorPanel();
			this.minorDivsLbl = new System.Windows.Forms.Label();
			this.minorDivisionsSpinner = new System.Windows.Forms.NumericUpDown();
			this.minorColorLbl = new System.Windows.Forms.Label();
			this.minorColorPanel = new dorviza.colorui.ColorPanel();
			this.clipGridToMarginsCB = new System.Windows.Forms.CheckBox();
			this.printGridCheckBox = new System.Windows.Forms.CheckBox();
			this.gridOnTopCB = new System.Windows.Forms.CheckBox();
			this.contentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.minorDivisionsSpinner)).BeginInit();
			this.SuspendLayout();
			// 
			// contentPanel
			// 
			this.contentPanel.Controls.Add(this.OptionsLbl);
			this.contentPanel.Controls.Add(this.showMinorCheckBox);
			this.contentPanel.Controls.Add(this.showMajorCheckBox);
			this.contentPanel.Controls.Add(this.gridTypeLabel);
			this.contentPanel.Controls.Add(this.panel3);
			this.contentPanel.Controls.Add(this.panel2);
			this.contentPanel.Controls.Add(this.panel1);
			this.contentPanel.Controls.Add(this.showgridCB);
			this.contentPanel.Controls.Add(this.gridTypePanel);
			this.contentPanel.Controls.Add(this.styleLineRB);
			this.contentPanel.Controls.Add(this.stylePointsRB);
			this.contentPanel.Controls.Add(this.majorSpacingLbl);
			this.contentPanel.Controls.Add(this.majorSpacingEdt);
			this.contentPanel.Controls.Add(this.majorColorLbl);
			this.contentPanel.Controls.Add(this.majorColorPanel);
			this.contentPanel.Controls.Add(this.minorDivsLbl);
			this.contentPanel.Controls.Add(this.minorDivisionsSpinner);
			this.contentPanel.Controls.Add(this.minorColorLbl);
			this.contentPanel.Controls.Add(this.minorColorPanel);
			this.contentPanel.Controls.Add(this.clipGridToMarginsCB);
			this.contentPanel.Controls.Add(this.printGridCheckBox);
			this.contentPanel.Controls.Add(this.gridOnTopCB);
			resources.ApplyResources(this.contentPanel, "contentPanel");
			this.contentPanel.Name = "contentPanel";
			// 
			// OptionsLbl
			// 
			resources.ApplyResources(this.OptionsLbl, "OptionsLbl");
			this.OptionsLbl.Name = "OptionsLbl";
			// 
			// showMinorCheckBox
			// 
			resources.ApplyResources(this.showMinorCheckBox, "showMinorCheckBox");
			this.showMinorCheckBox.Name = "showMinorCheckBox";
			this.showMinorCheckBox.UseVisualStyleBackColor = true;
			this.showMinorCheckBox.CheckedChanged += new System.EventHandler(this.showMinorCheckBox_Click);
			// 
			// showMajorCheckBox
			// 
			resources.ApplyResources(this.showMajorCheckBox, "showMajorCheckBox");
			this.showMajorCheckBox.Name = "showMajorCheckBox";
			this.showMajorCheckBox.UseVisualStyleBackColor = true;
			this.showMajorCheckBox.CheckedChanged += new System.EventHandler(this.showMajorCheckBox_Click);
			// 
			// gridTypeLabel
			// 
			resources.ApplyResources(this.gridTypeLabel, "gridTypeLabel");
			this.gridTypeLabel.Name = "gridTypeLabel";
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(136)), ((System.Byte)(136)));
			this.panel3.Name = "panel3";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(136)), ((System.Byte)(136)));
			this.panel2.Name = "panel2";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(136)), ((System.Byte)(136)));
			this.panel1.Name = "panel1";
			// 
			// showgridCB
			// 
			resources.ApplyResources(this.showgridCB, "showgridCB");
			this.showgridCB.Name = "showgridCB";
			this.showgridCB.UseVisualStyleBackColor = true;
			this.showgridCB.CheckedChanged += new System.EventHandler(this.showgridCB_CheckedChanged);
			// 
			// gridTypePanel
			// 
			resources.ApplyResources(this.gridTypePanel, "gridTypePanel");
			this.gridTypePanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(136)), ((System.Byte)(136)));
			this.gridTypePanel.Name = "gridTypePanel";
			// 
			// styleLineRB
			// 
			resources.ApplyResources(this.styleLineRB, "styleLineRB");
			this.styleLineRB.Name = "styleLineRB";
			this.styleLineRB.TabStop = true;
			this.styleLineRB.UseVisualStyleBackColor = true;
			this.styleLineRB.Click += new System.EventHandler(this.styleRBClick);
			// 
			// stylePointsRB
			// 
			resources.ApplyResources(this.stylePointsRB, "stylePointsRB");
			this.stylePointsRB.Name = "stylePointsRB";
			this.stylePointsRB.UseVisualStyleBackColor = true;
			this.stylePointsRB.Click += new System.EventHandler(this.styleRBClick);
			// 
			// majorSpacingLbl
			// 
			resources.ApplyResources(this.majorSpacingLbl, "majorSpacingLbl");
			this.majorSpacingLbl.Name = "majorSpacingLbl";
			// 
			// majorSpacingEdt
			// 
			resources.ApplyResources(this.majorSpacingEdt, "majorSpacingEdt");
			this.majorSpacingEdt.Name = "majorSpacingEdt";
			this.majorSpacingEdt.TabStop = false;
			this.majorSpacingEdt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.majorSpacingEdt_KeyPress);
			this.majorSpacingEdt.Validating += new System.ComponentModel.CancelEventHandler(this.majorSpacingEdt_Validating);
			this.majorSpacingEdt.Validated += new System.EventHandler(this.majorSpacingEdt_Validated);
			// 
			// majorColorLbl
			// 
			resources.ApplyResources(this.majorColorLbl, "majorColorLbl");
			this.majorColorLbl.Name = "majorColorLbl";
			// 
			// majorColorPanel
			// 
			this.majorColorPanel.AllowDrop = true;
			resources.ApplyResources(this.majorColorPanel, "majorColorPanel");
			this.majorColorPanel.Label = "";
			this.majorColorPanel.LabelColor = System.Drawing.SystemColors.ControlText;
			this.majorColorPanel.Name = "majorColorPanel";
			this.majorColorPanel.ShowAlpha = true;
			this.majorColorPanel.TabStop = false;
			this.majorColorPanel.Deactivated += new System.EventHandler(this.majorColorPanel_Deactivated);
			this.majorColorPanel.Activated += new System.EventHandler(this.majorColorPanel_Activated);
			this.majorColorPanel.ColorChange += new System.EventHandler(this.colorPanel_ColorChange);
			// 
			// minorDivsLbl
			// 
			resources.ApplyResources(this.minorDivsLbl, "minorDivsLbl");
			this.minorDivsLbl.Name = "minorDivsLbl";
			// 
			// minorDivisionsSpinner
			// 
			resources.ApplyResources(this.minorDivisionsSpinner, "minorDivisionsSpinner");
			this.minorDivisionsSpinner.Maximum = new System.Decimal(new int[] {
            32,
            0,
            0,
            0});
			this.minorDivisionsSpinner.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.minorDivisionsSpinner.Name = "minorDivisionsSpinner";
			this.minorDivisionsSpinner.TabStop = false;
			this.minorDivisionsSpinner.Value = new System.Decimal(new int[] {
            2,
            0,
            0,
            0});
			this.minorDivisionsSpinner.ValueChanged += new System.EventHandler(this.minorDivisionsSpinner_ValueChanged);
			// 
			// minorColorLbl
			// 
			resources.ApplyResources(this.minorColorLbl, "minorColorLbl");
			this.minorColorLbl.Name = "minorColorLbl";
			// 
			// minorColorPanel
			// 
			this.minorColorPanel.AllowDrop = true;
			resources.ApplyResources(this.minorColorPanel, "minorColorPanel");
			this.minorColorPanel.Label = "";
			this.minorColorPanel.LabelColor = System.Drawing.SystemColors.ControlText;
			this.minorColorPanel.Name = "minorColorPanel";
			this.minorColorPanel.ShowAlpha = true;
			this.minorColorPanel.TabStop = false;
			this.minorColorPanel.Deactivated += new System.EventHandler(this.minorColorPanel_Deactivated);
			this.minorColorPanel.Activated += new System.EventHandler(this.minorColorPanel_Activated);
			this.minorColorPanel.ColorChange += new System.EventHandler(this.colorPanel_ColorChange);
			// 
			// clipGridToMarginsCB
			// 
			resources.ApplyResources(this.clipGridToMarginsCB, "clipGridToMarginsCB");
			this.clipGridToMarginsCB.Name = "clipGridToMarginsCB";
			this.clipGridToMarginsCB.UseVisualStyleBackColor = true;
			this.clipGridToMarginsCB.CheckedChanged += new System.EventHandler(this.clipGridToMargins_Click);
			// 
			// printGridCheckBox
			// 
			resources.ApplyResources(this.printGridCheckBox, "printGridCheckBox");
			this.printGridCheckBox.Name = "printGridCheckBox";
			this.printGridCheckBox.UseVisualStyleBackColor = true;
			this.printGridCheckBox.CheckedChanged += new System.EventHandler(this.printGridCheckBox_Click);
			// 
			// gridOnTopCB
			// 
			resources.ApplyResources(this.gridOnTopCB, "gridOnTopCB");
			this.gridOnTopCB.Name = "gridOnTopCB";
			this.gridOnTopCB.UseVisualStyleBackColor = true;
			this.gridOnTopCB.CheckedChanged += new System.EventHandler(this.gridOnTopCB_CheckedChanged);
			// 
			// GridForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.contentPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GridForm";
			this.ShowInTaskbar = false;
			this.contentPanel.ResumeLayout(false);
			this.contentPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.minorDivisionsSpinner)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
