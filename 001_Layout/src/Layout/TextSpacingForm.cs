/*
 * A fixed dialog for choosing line spacing (single, 1.5, double or a fixed amount) and the space
 * before and after paragraphs, built from resources, with OK and Cancel buttons that return the
 * matching DialogResult. Any interaction with the fixed-amount spinner selects the fixed-spacing
 * option unless m_inSetText is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using dorviza.utils;

namespace layout
{
	public unsafe partial class TextSpacingForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton singleSpaceRB;
		private System.Windows.Forms.RadioButton doubleSpaceRB;
		private System.Windows.Forms.RadioButton fixedSpacingRB;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.RadioButton onePoint5SpacingRB;
		private System.Windows.Forms.NumericUpDown fixedLineSpaceAmntUpdown;
		private System.Windows.Forms.Label lineSpacePointLbl;
		private System.Windows.Forms.Label lineSpacingLbl;
		private System.Windows.Forms.Label paragraphSpacingLbl;
		private System.Windows.Forms.Label beforeLbl;
		private System.Windows.Forms.Label beforeSpaceLbl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label afterSpaceLbl;
		private System.Windows.Forms.NumericUpDown beforeSpaceUpdown;
		private System.Windows.Forms.NumericUpDown afterSpaceUpdown;
		private System.Windows.Forms.Panel lineSpaceingLinePanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cancelBtn;

		private PageViewController* m_pageViewController;
		/// <summary>
		/// While this is true, spinner events leave the radio buttons unchanged.
		/// </summary>
		private bool m_inSetText;
		private System.ComponentModel.Container components = null; 

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Wired to ValueChanged, Click and DoubleClick, so a value change, a click or a
		/// double-click all select fixed spacing, and the other radio buttons in the form uncheck.
		/// </summary>
		private void fixedLineSpaceAmntUpdown_Click(object sender, System.EventArgs e)
		{
			if (!this.m_inSetText)
			{
				fixedSpacingRB.Checked = true;
			}
			GC.KeepAlive(this);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::layout.TextSpacingForm));
			this.singleSpaceRB = new System.Windows.Forms.RadioButton();
			this.doubleSpaceRB = new System.Windows.Forms.RadioButton();
			this.fixedSpacingRB = new System.Windows.Forms.RadioButton();
			this.lineSpacePointLbl = new System.Windows.Forms.Label();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.onePoint5SpacingRB = new System.Windows.Forms.RadioButton();
			this.fixedLineSpaceAmntUpdown = new System.Windows.Forms.NumericUpDown();
			this.lineSpacingLbl = new System.Windows.Forms.Label();
			this.paragraphSpacingLbl = new System.Windows.Forms.Label();
			this.beforeLbl = new System.Windows.Forms.Label();
			this.beforeSpaceUpdown = new System.Windows.Forms.NumericUpDown();
			this.beforeSpaceLbl = new System.Windows.Forms.Label();
			this.afterSpaceUpdown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.afterSpaceLbl = new System.Windows.Forms.Label();
			this.lineSpaceingLinePanel = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fixedLineSpaceAmntUpdown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beforeSpaceUpdown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.afterSpaceUpdown)).BeginInit();
			this.SuspendLayout();
			// 
			// singleSpaceRB
			// 
			resources.ApplyResources(this.singleSpaceRB, "singleSpaceRB");
			this.singleSpaceRB.Name = "singleSpaceRB";
			// 
			// doubleSpaceRB
			// 
			resources.ApplyResources(this.doubleSpaceRB, "doubleSpaceRB");
			this.doubleSpaceRB.Name = "doubleSpaceRB";
			// 
			// fixedSpacingRB
			// 
			resources.ApplyResources(this.fixedSpacingRB, "fixedSpacingRB");
			this.fixedSpacingRB.Name = "fixedSpacingRB";
			// 
			// lineSpacePointLbl
			// 
			resources.ApplyResources(this.lineSpacePointLbl, "lineSpacePointLbl");
			this.lineSpacePointLbl.Name = "lineSpacePointLbl";
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.Name = "okBtn";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// onePoint5SpacingRB
			// 
			resources.ApplyResources(this.onePoint5SpacingRB, "onePoint5SpacingRB");
			this.onePoint5SpacingRB.Name = "onePoint5SpacingRB";
			// 
			// fixedLineSpaceAmntUpdown
			// 
			resources.ApplyResources(this.fixedLineSpaceAmntUpdown, "fixedLineSpaceAmntUpdown");
			this.fixedLineSpaceAmntUpdown.Name = "fixedLineSpaceAmntUpdown";
			this.fixedLineSpaceAmntUpdown.ValueChanged += new System.EventHandler(this.fixedLineSpaceAmntUpdown_Click);
			this.fixedLineSpaceAmntUpdown.Click += new System.EventHandler(this.fixedLineSpaceAmntUpdown_Click);
			this.fixedLineSpaceAmntUpdown.DoubleClick += new System.EventHandler(this.fixedLineSpaceAmntUpdown_Click);

			// 
			// lineSpacingLbl
			// 
			resources.ApplyResources(this.lineSpacingLbl, "lineSpacingLbl");
			this.lineSpacingLbl.Name = "lineSpacingLbl";
			// 
			// paragraphSpacingLbl
			// 
			resources.ApplyResources(this.paragraphSpacingLbl, "paragraphSpacingLbl");
			this.paragraphSpacingLbl.Name = "paragraphSpacingLbl";
			// 
			// beforeLbl
			// 
			resources.ApplyResources(this.beforeLbl, "beforeLbl");
			this.beforeLbl.Name = "beforeLbl";
			// 
			// beforeSpaceUpdown
			// 
			resources.ApplyResources(this.beforeSpaceUpdown, "beforeSpaceUpdown");
			this.beforeSpaceUpdown.Name = "beforeSpaceUpdown";
			// 
			// beforeSpaceLbl
			// 
			resources.ApplyResources(this.beforeSpaceLbl, "beforeSpaceLbl");
			this.beforeSpaceLbl.Name = "beforeSpaceLbl";
			// 
			// afterSpaceUpdown
			// 
			resources.ApplyResources(this.afterSpaceUpdown, "afterSpaceUpdown");
			this.afterSpaceUpdown.Name = "afterSpaceUpdown";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// afterSpaceLbl
			// 
			resources.ApplyResources(this.afterSpaceLbl, "afterSpaceLbl");
			this.afterSpaceLbl.Name = "afterSpaceLbl";
			// 
			// lineSpaceingLinePanel
			// 
			this.lineSpaceingLinePanel.BackColor = global::System.Drawing.SystemColors.ControlDarkDark;
				resources.ApplyResources(this.lineSpaceingLinePanel, "lineSpaceingLinePanel");
			this.lineSpaceingLinePanel.Name = "lineSpaceingLinePanel";
			// 
			// panel1
			// 
			this.panel1.BackColor = global::System.Drawing.SystemColors.ControlDarkDark;
				resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
						// 
						// this
						// 
						resources.ApplyResources(this, "$this");
						this.ControlBox = false;
						this.Controls.Add(this.paragraphSpacingLbl);
						this.Controls.Add(this.panel1);
						this.Controls.Add(this.afterSpaceUpdown);
						this.Controls.Add(this.label1);
						this.Controls.Add(this.afterSpaceLbl);
						this.Controls.Add(this.beforeSpaceUpdown);
						this.Controls.Add(this.beforeSpaceLbl);
						this.Controls.Add(this.beforeLbl);
						this.Controls.Add(this.lineSpacingLbl);
						this.Controls.Add(this.fixedLineSpaceAmntUpdown);
						this.Controls.Add(this.onePoint5SpacingRB);
						this.Controls.Add(this.cancelBtn);
						this.Controls.Add(this.okBtn);
						this.Controls.Add(this.lineSpacePointLbl);
						this.Controls.Add(this.fixedSpacingRB);
						this.Controls.Add(this.doubleSpaceRB);
						this.Controls.Add(this.singleSpaceRB);
						this.Controls.Add(this.lineSpaceingLinePanel);
						this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
						this.MaximizeBox = false;
						this.MinimizeBox = false;
						this.Name = "TextSpacingForm";
						((System.ComponentModel.ISupportInitialize)(this.fixedLineSpaceAmntUpdown)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.beforeSpaceUpdown)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.afterSpaceUpdown)).EndInit();
						this.ResumeLayout(false);
						this.PerformLayout();

					}

		/// <summary>
		/// Components are released only when disposing, and base.Dispose still runs if that throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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
