/*
 * A borderless form with three drop-down lists for a native document's length format, units and
 * precision, all placed in a content panel that a host can take through GetContentPanel.
 * SetDocument stores the document pointer and refills the lists when it is non-null. When the user
 * picks an entry, the handlers write the choice back to the document; format and units changes
 * also call InitializeComboBoxes again. The m_initializingFromModel flag stops the handlers from
 * writing back selections that are set by code while the lists are filled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace layout
{
	public unsafe partial class DocUnitsInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null until SetDocument is called; while it is null, precision reads return 0 and
		/// precision writes do nothing.
		/// </summary>
		private Document* m_docP;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel docUnitsInfoContentPanel;
		private bool m_initializingFromModel;
		private System.Windows.Forms.Label lengthUnitsLbl;
		private System.Windows.Forms.Label formatLbl;
		private System.Windows.Forms.ComboBox unitsCMB;
		private System.Windows.Forms.Label precisionLbl;
		private System.Windows.Forms.ComboBox precisionCMB;
		private System.Windows.Forms.ComboBox typeCMB;
		private System.ComponentModel.Container components = null;

		public unsafe DocUnitsInfoForm()
		{
			this.m_docP = null;
			this.m_initializingFromModel = false;
			// If InitializeComponent or InitializeComboBoxes throws, the finally block disposes
			// the half-built form before the exception propagates.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				this.InitializeComboBoxes();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		public Panel GetContentPanel()
		{
			return this.docUnitsInfoContentPanel;
		}
		/// <summary>
		/// A null pointer is stored without refilling the lists.
		/// </summary>
		public unsafe void SetDocument(Document* docP)
		{
			this.m_docP = docP;
			if (docP != null)
			{
				this.InitializeComboBoxes();
			}
		}
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			GC.KeepAlive(this);
		}
		private void InitializePrecisionComboBox()
		{
			// Set first, because setting SelectedIndex below raises
			// precisionCMB_SelectedIndexChanged, which must not write the value back.
			this.m_initializingFromModel = true;
			this.precisionCMB.Items.Clear();
			string[] precisionStrings = GetPrecisionStrings();
			int length = precisionStrings.Length;
			for (int i = 0; i < length; i++)
			{
				this.precisionCMB.Items.Add(precisionStrings[i]);
			}
			int lengthPrecision = this.GetLengthPrecision();
			int index;
			// Maps precision to an index and clamps it: a negative value becomes 0, and a value
			// past the end becomes the last entry, so precision 7 with 5 strings selects index 4.
			if (lengthPrecision >= 0)
			{
				index = lengthPrecision;
			}
			else
			{
				index = 0;
			}
			if (index >= length)
			{
				index = length - 1;
			}
			// With no strings, length - 1 is -1, so no selection is made.
			if (index >= 0 && index < length)
			{
				this.precisionCMB.SelectedIndex = index;
			}
			this.m_initializingFromModel = false;
		}
		private unsafe int GetLengthPrecision()
		{
			Document* docP = this.m_docP;
			if (docP == null)
			{
				return 0;
			}
			int result = Module1.GetPrecision((dorviza.utils.UnitsInfo*)Module1.GetLengthInfo(docP));
			// Keeps the form reachable until the native call has returned.
			GC.KeepAlive(this);
			return result;
		}
		private unsafe void SetLengthPrecision(int precision)
		{
			Document* docP = this.m_docP;
			if (docP != null)
			{
				// The precision is stored first, then UnitsChangedNotification is posted with the
				// length info, and then DocumentUnitsChanged is called, so listeners read the new
				// value.
				Module1.SetPrecision((dorviza.utils.UnitsInfo*)Module1.GetLengthInfo(docP), precision);
				CNotificationCenter* notificationCenter = Module1.GetNotificationCenter();
				dorviza.utils.LengthInfo* lengthInfo = Module1.GetLengthInfo(this.m_docP);
				Module1.PostNotification(notificationCenter, Module1.UnitsChangedNotification, (void*)lengthInfo);
				Module1.DocumentUnitsChanged(this.m_docP);
				GC.KeepAlive(this);
			}
		}
		private void typeCMB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.m_initializingFromModel)
			{
				this.SetLengthFormat(this.typeCMB.SelectedIndex);
				this.InitializeComboBoxes();
			}
		}
		private void unitsCMB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.m_initializingFromModel)
			{
				this.SetLengthUnits(this.unitsCMB.SelectedIndex);
				this.InitializeComboBoxes();
			}
		}
		private void precisionCMB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.m_initializingFromModel)
			{
				// The list index is passed as the precision value, matching the
				// index-equals-precision mapping used when the list is filled.
				this.SetLengthPrecision(this.precisionCMB.SelectedIndex);
			}
			GC.KeepAlive(this);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::layout.DocUnitsInfoForm));
			this.lengthUnitsLbl = new System.Windows.Forms.Label();
			this.formatLbl = new System.Windows.Forms.Label();
			this.typeCMB = new System.Windows.Forms.ComboBox();
			this.unitsCMB = new System.Windows.Forms.ComboBox();
			this.precisionLbl = new System.Windows.Forms.Label();
			this.precisionCMB = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			Panel docUnitsInfoContentPanel = new Panel();
			this.docUnitsInfoContentPanel = docUnitsInfoContentPanel;
			docUnitsInfoContentPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// lengthUnitsLbl
			//
			resources.ApplyResources(this.lengthUnitsLbl, "lengthUnitsLbl");
			this.lengthUnitsLbl.Name = "lengthUnitsLbl";
			//
			// formatLbl
			//
			resources.ApplyResources(this.formatLbl, "formatLbl");
			this.formatLbl.Name = "formatLbl";
			//
			// typeCMB
			//
			this.typeCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.typeCMB, "typeCMB");
			this.typeCMB.Name = "typeCMB";
			this.typeCMB.SelectedIndexChanged += new System.EventHandler(this.typeCMB_SelectedIndexChanged);
			//
			// unitsCMB
			//
			this.unitsCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.unitsCMB, "unitsCMB");
			this.unitsCMB.Name = "unitsCMB";
			this.unitsCMB.SelectedIndexChanged += new System.EventHandler(this.unitsCMB_SelectedIndexChanged);
			//
			// precisionLbl
			//
			resources.ApplyResources(this.precisionLbl, "precisionLbl");
			this.precisionLbl.Name = "precisionLbl";
			//
			// precisionCMB
			//
			this.precisionCMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.precisionCMB, "precisionCMB");
			this.precisionCMB.Name = "precisionCMB";
			this.precisionCMB.SelectedIndexChanged += new System.EventHandler(this.precisionCMB_SelectedIndexChanged);
			//
			// panel1
			//
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = global::System.Drawing.Color.FromArgb(136, 136, 136);
			this.panel1.Name = "panel1";
			//
			// docUnitsInfoContentPanel
			//
			docUnitsInfoContentPanel.Controls.Add(this.lengthUnitsLbl);
			docUnitsInfoContentPanel.Controls.Add(this.panel1);
			docUnitsInfoContentPanel.Controls.Add(this.precisionCMB);
			docUnitsInfoContentPanel.Controls.Add(this.formatLbl);
			docUnitsInfoContentPanel.Controls.Add(this.typeCMB);
			docUnitsInfoContentPanel.Controls.Add(this.unitsCMB);
			docUnitsInfoContentPanel.Controls.Add(this.precisionLbl);
			resources.ApplyResources(docUnitsInfoContentPanel, "docUnitsInfoContentPanel");
			docUnitsInfoContentPanel.Name = "docUnitsInfoContentPanel";
			//
			// this
			//
			resources.ApplyResources(this, "$this");
			this.Controls.Add(docUnitsInfoContentPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DocUnitsInfoForm";
			docUnitsInfoContentPanel.ResumeLayout(false);
			docUnitsInfoContentPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Managed components are released only when disposing, and base.Dispose runs even if
		/// releasing them throws.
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
