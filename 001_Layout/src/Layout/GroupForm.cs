/*
 * Binds a dim checkbox and a fade slider to the page info of the document shown by the active view
 * controller, reached through native pointers. Update loads both controls from that document and
 * then stores it in m_document. The two change handlers write the control values back, mark the
 * document modified and ask the active view to redraw. Until Update finds a document, m_document
 * stays null and the controls change nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace layout
{
	public class GroupForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Document the handlers write to; null turns write-back off.
		/// </summary>
		unsafe Document *m_document = null;
		
		private System.Windows.Forms.Panel groupContentPanel;
		private System.Windows.Forms.Label fadeLbl;
		private System.Windows.Forms.TrackBar dim_slider;
		private System.Windows.Forms.CheckBox dim_checkbox;
		private System.Windows.Forms.Label darker_label;
		private System.Windows.Forms.Label lighter_label;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public GroupForm()		// constructor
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}					
			}
			base.Dispose( disposing );
		}
		
		#region Additional Code
		//	========================================
			
		public Panel GetContentPanel()
		{
			return groupContentPanel;
		}

		public unsafe void Update()
		{
			PageInfo *pageInfo;

			unsafe 			
			{
				PageViewController *pViewController = NativeGlobals.ActiveViewController;
				Document *doc = (pViewController != null) ? pViewController->GetDocument() : null;
				// Cleared before the controls are set, so the ValueChanged and CheckedChanged
				// events this raises find no document and neither write back nor mark it modified.
				m_document = null;
		
				if (doc != null)
				{
					pageInfo = doc->GetPageInfo();
					// The slider is the inverse of the fade: a fade of 0.25 gives 100 - 25 = 75. A
					// fade outside 0 to 1 puts Value outside the slider's 0 to 100 range, which
					// TrackBar rejects with an exception.
					dim_slider.Value = (int)Math.Round(100.0 - pageInfo->GetFadeAmount() * 100.0);
					dim_checkbox.Checked = pageInfo->IsDimEnabled();
				}
				// Stored even when null, so with no active document the controls stay
				// disconnected.
				m_document = doc;
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Windows Form Designer generated code
		//	Windows Form Designer generated code 
		//	========================================
		///	<summary>
		///	Required method for Designer support - do not modify
		///	the contents of this method with the code editor.
		///	</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupForm));
			this.groupContentPanel = new System.Windows.Forms.Panel();
			this.darker_label = new System.Windows.Forms.Label();
			this.lighter_label = new System.Windows.Forms.Label();
			this.dim_checkbox = new System.Windows.Forms.CheckBox();
			this.dim_slider = new System.Windows.Forms.TrackBar();
			this.fadeLbl = new System.Windows.Forms.Label();
			this.groupContentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dim_slider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupContentPanel
			// 
			this.groupContentPanel.Controls.Add(this.darker_label);
			this.groupContentPanel.Controls.Add(this.lighter_label);
			this.groupContentPanel.Controls.Add(this.dim_checkbox);
			this.groupContentPanel.Controls.Add(this.dim_slider);
			this.groupContentPanel.Controls.Add(this.fadeLbl);
			resources.ApplyResources(this.groupContentPanel, "groupContentPanel");
			this.groupContentPanel.Name = "groupContentPanel";
			// 
			// darker_label
			// 
			resources.ApplyResources(this.darker_label, "darker_label");
			this.darker_label.Name = "darker_label";
			// 
			// lighter_label
			// 
			resources.ApplyResources(this.lighter_label, "lighter_label");
			this.lighter_label.Name = "lighter_label";
			// 
			// dim_checkbox
			// 
			resources.ApplyResources(this.dim_checkbox, "dim_checkbox");
			this.dim_checkbox.Name = "dim_checkbox";
			this.dim_checkbox.UseVisualStyleBackColor = true;
			this.dim_checkbox.CheckedChanged += new System.EventHandler(this.dim_checkbox_CheckedChanged);
			// 
			// dim_slider
			// 
			resources.ApplyResources(this.dim_slider, "dim_slider");
			this.dim_slider.Maximum = 100;
			this.dim_slider.Name = "dim_slider";
			this.dim_slider.TickFrequency = 50;
			this.dim_slider.Value = 33;
			this.dim_slider.ValueChanged += new System.EventHandler(this.dim_slider_ValueChanged);
			// 
			// fadeLbl
			// 
			resources.ApplyResources(this.fadeLbl, "fadeLbl");
			this.fadeLbl.Name = "fadeLbl";
			// 
			// GroupForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupContentPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "GroupForm";
			this.groupContentPanel.ResumeLayout(false);
			this.groupContentPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dim_slider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Non-Designer code

		private void dim_slider_ValueChanged(object sender, System.EventArgs e)
		{
			unsafe
			{

				if (m_document != null)
				{
					// Inverse of the mapping in Update: slider 75 gives (100 - 75) / 100 = 0.25.
					m_document->GetPageInfo()->SetFadeAmount((float)((100.0 - (float)dim_slider.Value) / 100.0));
					m_document->SetModified();
					PageViewController *pViewController = NativeGlobals.ActiveViewController;
					if (pViewController != null)
					{
						pViewController->Redraw(false, false);
					}
				}
			}
			GC.KeepAlive(this);
		}

		private void dim_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			unsafe
			{
				if (m_document != null)
				{
					m_document->GetPageInfo()->SetDimEnabled(dim_checkbox.Checked);
					m_document->SetModified();
					PageViewController *pViewController = NativeGlobals.ActiveViewController;
					if (pViewController != null)
					{
						pViewController->Redraw(false, false);
					}
				}
			}
			GC.KeepAlive(this);

		}

		#endregion
	}
}
