/*
 * Four Windows Forms dialogs live here. A length-formatter tester turns its unit and format radio
 * buttons into two integer codes. A locked-file prompt returns OK or Cancel from its two buttons.
 * A welcome dialog hosts a native web view: ShowWelcomeDialog stores the start settings, clears
 * the pending file, shows the form modally and returns whatever SetPendingFile recorded meanwhile.
 * A PDF export status form is fed by the export loop through its setters, which also polls
 * ContinueExport and finally calls End.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// Summary description for LengthFormatterForm.
	/// </summary>
	public partial class LengthFormatterForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kept in step with the checked unit button by RB_Units_Clicked; the constructor starts it
		/// at 0 and checks Inches so the field and the UI agree from the start.
		/// </summary>
		protected int m_Unit; // 0=inch, 1=feet, 2=mm, 3=cm, 4=meters, 5=points
		/// <summary>
		/// Kept in step with the checked format button by RB_Format_Clicked; it starts at 1 with
		/// Architectural checked.
		/// </summary>
		protected int m_Format; // 0=decimal, 1=architectural, 2=engineering, 3=fractional
		private System.Windows.Forms.TextBox InputNum;
		private System.Windows.Forms.RadioButton RBInches;
		private System.Windows.Forms.RadioButton RBFeet;
		private System.Windows.Forms.RadioButton RMMillimeter;
		private System.Windows.Forms.RadioButton RBCentimeter;
		private System.Windows.Forms.RadioButton RBMeter;
		private System.Windows.Forms.RadioButton RBPoints;
		private System.Windows.Forms.Button BFormat;
		private System.Windows.Forms.Button BParse;
		private System.Windows.Forms.TextBox LengthString;
		private System.Windows.Forms.RadioButton RBDecimal;
		private System.Windows.Forms.RadioButton RBArchitectural;
		private System.Windows.Forms.RadioButton RBEngineering;
		private System.Windows.Forms.RadioButton RBFractional;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox m_Precision;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LengthFormatterForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Setting Checked from code raises no Click event, so the handlers do not run here and
			// each matching field is assigned by hand right after.
			if ( RBInches != null ) RBInches.Checked = true; 
			m_Unit = 0;
			if ( RBArchitectural != null ) RBArchitectural.Checked = true; 
			m_Format = 1;
			if ( m_Precision != null ) m_Precision.Text = "2";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose still runs if disposing the designer
			// components throws.
			if ( disposing )
			{
        try
        {
				if (components != null) 
				{
					components.Dispose();
				}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.RBInches = new System.Windows.Forms.RadioButton();
			this.InputNum = new System.Windows.Forms.TextBox();
			this.RBFeet = new System.Windows.Forms.RadioButton();
			this.BFormat = new System.Windows.Forms.Button();
			this.RMMillimeter = new System.Windows.Forms.RadioButton();
			this.RBCentimeter = new System.Windows.Forms.RadioButton();
			this.RBMeter = new System.Windows.Forms.RadioButton();
			this.RBPoints = new System.Windows.Forms.RadioButton();
			this.BParse = new System.Windows.Forms.Button();
			this.LengthString = new System.Windows.Forms.TextBox();
			this.RBDecimal = new System.Windows.Forms.RadioButton();
			this.RBArchitectural = new System.Windows.Forms.RadioButton();
			this.RBEngineering = new System.Windows.Forms.RadioButton();
			this.RBFractional = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_Precision = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// RBInches
			// 
			this.RBInches.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBInches.Location = new System.Drawing.Point(8, 32);
			this.RBInches.Name = "RBInches";
			this.RBInches.TabIndex = 0;
			this.RBInches.Text = "Inches";
			this.RBInches.Click += new System.EventHandler(this.RB_Units_Clicked);
			// 
			// InputNum
			// 
			this.InputNum.Location = new System.Drawing.Point(288, 16);
			this.InputNum.Name = "InputNum";
			this.InputNum.TabIndex = 1;
			this.InputNum.Text = "";
			// 
			// RBFeet
			// 
			this.RBFeet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBFeet.Location = new System.Drawing.Point(8, 56);
			this.RBFeet.Name = "RBFeet";
			this.RBFeet.TabIndex = 2;
			this.RBFeet.Text = "Feet";
			this.RBFeet.Click += new System.EventHandler(this.RB_Units_Clicked);
			// 
			// BFormat
			// 
			this.BFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.BFormat.Location = new System.Drawing.Point(288, 48);
			this.BFormat.Name = "BFormat";
			this.BFormat.TabIndex = 3;
			this.BFormat.Text = "Format";
			this.BFormat.Click += new System.EventHandler(this.Calculate_Click);
			// 
			// RMMillimeter
			// 
			this.RMMillimeter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RMMillimeter.Location = new System.Drawing.Point(8, 80);
			this.RMMillimeter.Name = "RMMillimeter";
			this.RMMillimeter.TabIndex = 2;
			this.RMMillimeter.Text = "Millimeter";
			this.RMMillimeter.Click += new System.EventHandler(this.RB_Units_Clicked);
			// 
			// RBCentimeter
			// 
			this.RBCentimeter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBCentimeter.Location = new System.Drawing.Point(8, 104);
			this.RBCentimeter.Name = "RBCentimeter";
			this.RBCentimeter.TabIndex = 2;
			this.RBCentimeter.Text = "Centimeter";
			this.RBCentimeter.Click += new System.EventHandler(this.RB_Units_Clicked);
			// 
			// RBMeter
			// 
			this.RBMeter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBMeter.Location = new System.Drawing.Point(8, 128);
			this.RBMeter.Name = "RBMeter";
			this.RBMeter.TabIndex = 2;
			this.RBMeter.Text = "Meter";
			this.RBMeter.Click += new System.EventHandler(this.RB_Units_Clicked);
			// 
			// RBPoints
			// 
			this.RBPoints.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBPoints.Location = new System.Drawing.Point(8, 152);
			this.RBPoints.Name = "RBPoints";
			this.RBPoints.TabIndex = 2;
			this.RBPoints.Text = "Points";
			this.RBPoints.Click += new System.EventHandler(this.RB_Units_Clicked);
			// 
			// BParse
			// 
			this.BParse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.BParse.Location = new System.Drawing.Point(288, 120);
			this.BParse.Name = "BParse";
			this.BParse.TabIndex = 5;
			this.BParse.Text = "Parse";
			this.BParse.Click += new System.EventHandler(this.BParse_Click);
			// 
			// LengthString
			// 
			this.LengthString.Location = new System.Drawing.Point(288, 88);
			this.LengthString.Name = "LengthString";
			this.LengthString.TabIndex = 4;
			this.LengthString.Text = "";
			// 
			// RBDecimal
			// 
			this.RBDecimal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBDecimal.Location = new System.Drawing.Point(8, 24);
			this.RBDecimal.Name = "RBDecimal";
			this.RBDecimal.TabIndex = 6;
			this.RBDecimal.Text = "Decimal";
			this.RBDecimal.Click += new System.EventHandler(this.RB_Format_Clicked);
			// 
			// RBArchitectural
			// 
			this.RBArchitectural.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBArchitectural.Location = new System.Drawing.Point(8, 48);
			this.RBArchitectural.Name = "RBArchitectural";
			this.RBArchitectural.TabIndex = 6;
			this.RBArchitectural.Text = "Architectural";
			this.RBArchitectural.Click += new System.EventHandler(this.RB_Format_Clicked);
			// 
			// RBEngineering
			// 
			this.RBEngineering.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBEngineering.Location = new System.Drawing.Point(8, 72);
			this.RBEngineering.Name = "RBEngineering";
			this.RBEngineering.TabIndex = 6;
			this.RBEngineering.Text = "Engineering";
			this.RBEngineering.Click += new System.EventHandler(this.RB_Format_Clicked);
			// 
			// RBFractional
			// 
			this.RBFractional.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.RBFractional.Location = new System.Drawing.Point(8, 96);
			this.RBFractional.Name = "RBFractional";
			this.RBFractional.TabIndex = 6;
			this.RBFractional.Text = "Fractional";
			this.RBFractional.Click += new System.EventHandler(this.RB_Format_Clicked);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RBPoints);
			this.groupBox1.Controls.Add(this.RMMillimeter);
			this.groupBox1.Controls.Add(this.RBCentimeter);
			this.groupBox1.Controls.Add(this.RBMeter);
			this.groupBox1.Controls.Add(this.RBFeet);
			this.groupBox1.Controls.Add(this.RBInches);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(120, 192);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Units";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.RBDecimal);
			this.groupBox2.Controls.Add(this.RBArchitectural);
			this.groupBox2.Controls.Add(this.RBEngineering);
			this.groupBox2.Controls.Add(this.RBFractional);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(152, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(120, 192);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Format";
			// 
			// m_Precision
			// 
			this.m_Precision.Location = new System.Drawing.Point(288, 176);
			this.m_Precision.Name = "m_Precision";
			this.m_Precision.Size = new System.Drawing.Size(72, 20);
			this.m_Precision.TabIndex = 9;
			this.m_Precision.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(288, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Precision";
			// 
			// LengthFormatterForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(406, 263);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_Precision);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.BParse);
			this.Controls.Add(this.LengthString);
			this.Controls.Add(this.BFormat);
			this.Controls.Add(this.InputNum);
			this.Name = "LengthFormatterForm";
			this.Text = "Length Formatter Tester";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region **************** Event Handlers *****************
		/// <summary>
		/// Every unit button shares this handler, and it reads which button is checked rather than
		/// using sender; if none is checked, m_Unit keeps its last value.
		/// </summary>
		private void RB_Units_Clicked(object sender, EventArgs e)
		{
			if ( RBInches.Checked )
					m_Unit = 0;
			else if ( RBFeet.Checked )
					m_Unit = 1;
			else if ( RMMillimeter.Checked )
					m_Unit = 2;
			else if ( RBCentimeter.Checked )
					m_Unit = 3;
			else if ( RBMeter.Checked )
					m_Unit = 4;
			else if ( RBPoints.Checked )
					m_Unit = 5;
		}

		/// <summary>
		/// Works like RB_Units_Clicked for the four format buttons; if none is checked, m_Format is
		/// left unchanged.
		/// </summary>
		private void RB_Format_Clicked(object sender, EventArgs e)
		{
			if ( RBDecimal.Checked )
					m_Format = 0;
			else if ( RBArchitectural.Checked )
					m_Format = 1;
			else if ( RBEngineering.Checked )
					m_Format = 2;
			else if ( RBFractional.Checked )
					m_Format = 3;
    }
		#endregion
	}
	/// <summary>
	/// Summary description for LockedFileForm.
	/// </summary>
	public partial class LockedFileForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The controls are public so callers can fill in the text and image before showing the
		/// form. Yes and No carry OK and Cancel as their DialogResult and are the Accept and Cancel
		/// buttons, so Enter gives OK and Escape gives Cancel.
		/// </summary>
		public System.Windows.Forms.Button yes_button_;
		public System.Windows.Forms.RichTextBox infoTB;
		public System.Windows.Forms.Button no_button_;
		public System.Windows.Forms.PictureBox picture_box_;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LockedFileForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
        try
        {
				if (components != null) 
				{
					components.Dispose();
				}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockedFileForm));
			this.yes_button_ = new System.Windows.Forms.Button();
			this.infoTB = new System.Windows.Forms.RichTextBox();
			this.no_button_ = new System.Windows.Forms.Button();
			this.picture_box_ = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picture_box_)).BeginInit();
			this.SuspendLayout();
			// 
			// yes_button_
			// 
			resources.ApplyResources(this.yes_button_, "yes_button_");
			this.yes_button_.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.yes_button_.Name = "yes_button_";
			this.yes_button_.UseVisualStyleBackColor = true;
			// 
			// infoTB
			// 
			resources.ApplyResources(this.infoTB, "infoTB");
			this.infoTB.BackColor = System.Drawing.SystemColors.Control;
			this.infoTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.infoTB.Name = "infoTB";
			// 
			// no_button_
			// 
			resources.ApplyResources(this.no_button_, "no_button_");
			this.no_button_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.no_button_.Name = "no_button_";
			this.no_button_.UseVisualStyleBackColor = true;
			// 
			// picture_box_
			// 
			resources.ApplyResources(this.picture_box_, "picture_box_");
			this.picture_box_.Name = "picture_box_";
			this.picture_box_.TabStop = false;
			// 
			// LockedFileForm
			// 
			this.AcceptButton = this.yes_button_;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.no_button_;
			this.ControlBox = false;
			this.Controls.Add(this.picture_box_);
			this.Controls.Add(this.no_button_);
			this.Controls.Add(this.infoTB);
			this.Controls.Add(this.yes_button_);
			this.Name = "LockedFileForm";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.picture_box_)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
	/// <summary>
	/// Summary description for PUWelcomeDialog.
	/// </summary>
	public partial class PUWelcomeDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel contentPanel;
		/// <summary>
		/// Written through SetResultingAction and read back through GetResultingAction, so a caller
		/// can ask for the chosen action after the dialog closes.
		/// </summary>
		Rensario.eWelcomeResult result_;
		bool is_first_launch_;
		bool is_startup_;
		Rensario.eWelcomeInitPage start_page_;
		unsafe Rensario.SchemeHandler* scheme_handler_;
		bool window_size_checked_;
		/// <summary>
		/// All four start at -1 in the constructor, with window_size_checked_ set to false.
		/// </summary>
		int min_width_, min_height_, preferred_width_, preferred_height_;
		unsafe dorviza.webengine.WebView* m_webview;

		/// <summary>
		/// Null means no file was chosen; ShowWelcomeDialog returns this value once the modal loop
		/// ends.
		/// </summary>
		string pending_file_;
		uint pending_open_type_;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

	
		/// <summary>
		/// The fields are set before InitializeComponent and InitHTMLControl run, so those calls
		/// see m_webview as null and the pending-file state as empty. The start page defaults to
		/// the system welcome page until SetStartPage or ShowWelcomeDialog changes it.
		/// </summary>
		public unsafe PUWelcomeDialog(Rensario.SchemeHandler* scheme_handler)
		{
			is_startup_ = false;
			scheme_handler_ = scheme_handler;
			window_size_checked_ = false;
			min_width_ = -1;
			min_height_ = -1;
			preferred_width_ = -1;
			preferred_height_ = -1;
			m_webview = null;

			pending_file_ = null;
			pending_open_type_ = 0;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent, so contentPanel already exists by then.
			InitHTMLControl();

			FormClosing += new FormClosingEventHandler(OnFormClosing);
			Activated += new System.EventHandler(OnActivated);
			start_page_ = Rensario.eWelcomeInitPage.eWITP_SYSTEM_WELCOME;
		}
		public void SetStartup(bool is_startup)
		{
			is_startup_=is_startup;
		}
		public void SetStartPage(Rensario.eWelcomeInitPage start_page)
		{
			start_page_=start_page;
		}

		/// <summary>
		/// Returns "" for a disposed form. Otherwise it returns null, or the path last given to
		/// SetPendingFile while the dialog was open; for example, if SetPendingFile("a.lay", 1)
		/// runs during the dialog, "a.lay" is returned and GetPendingOpenType gives 1.
		/// </summary>
		public string ShowWelcomeDialog(System.Windows.Forms.Form parent, bool application_started,
			Rensario.eWelcomeInitPage init_page)
		{
			if (IsDisposed)
				return "";

			SetStartup(application_started);
			SetStartPage(init_page);

			PrepareShow();

			// The reset comes after PrepareShow, so neither an earlier showing nor PrepareShow can
			// leave a stale path behind to be returned.
			pending_file_ = null;
			pending_open_type_ = 0;

			// ShowDialog blocks until the form closes, so the return below reads the value as it
			// stood at close.
			ShowDialog(parent);
			return pending_file_;
		}

		public void SetPendingFile(string path, uint open_type)
		{
			pending_file_ = path;
			pending_open_type_ = open_type;
		}
		public uint GetPendingOpenType()
		{
			return pending_open_type_;
		}

		public void SetResultingAction(Rensario.eWelcomeResult result)
		{
			result_ = result;
		}

		public Rensario.eWelcomeResult GetResultingAction()
		{
			return result_;
		}

		/// <summary>
		/// The pointer is null until it is assigned, so callers must check it before use.
		/// </summary>
		public unsafe dorviza.webengine.WebView* WebView()
		{
			return m_webview;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PUWelcomeDialog));
			this.contentPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// contentPanel
			// 
			resources.ApplyResources(this.contentPanel, "contentPanel");
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
			// 
			// PUWelcomeDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.contentPanel);
			this.Name = "PUWelcomeDialog";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Keeps the web view filling the panel's client area whenever the panel resizes; nothing
		/// happens while the view pointer is still null.
		/// </summary>
		unsafe private void contentPanel_Resize(object sender, System.EventArgs e)
		{
			if (m_webview != null)
			{
				Rectangle client_rect = contentPanel.ClientRectangle;
				dorviza.webengine.WebView.WebViewSetLocation(m_webview,0,0,client_rect.Width,client_rect.Height);
			}
		}
	}
	/// <summary>
	/// Summary description for PDFExportStatusForm.
	/// </summary>
	public class PDFExportStatusForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label exportingLbl;
		private System.Windows.Forms.Label layoutFileLbl;
		private System.Windows.Forms.Label pdfFileLbl;
		private System.Windows.Forms.Label toLbl;
		private System.Windows.Forms.GroupBox dividerGrpBox;
		private System.Windows.Forms.Label phaseDisplayLbl;
		private System.Windows.Forms.Label phaseLbl;
		private System.Windows.Forms.Label curPageLbl;
		private System.Windows.Forms.Label pageNumLbl;
		private System.Windows.Forms.Label numPagesLbl;
		private System.Windows.Forms.Label ofLbl;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button cancelBtn;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays true until the cancel button is clicked; the export loop reads it through
		/// ContinueExport. Cancel is both the Accept and the Cancel button, so Enter and Escape
		/// also go through it.
		/// </summary>
		bool m_continue;
		/// <summary>
		/// Holds the cursor that SetCursor returned when cancel was clicked, so End can put it
		/// back.
		/// </summary>
		unsafe HICON__ *m_prevCursor;

		public unsafe PDFExportStatusForm()
		{
			//
			// Required for Windows Form Designer support
			//
			m_continue = true;
			m_prevCursor = null;
			InitializeComponent();
		}
		/// <summary>
		/// DoEvents pumps pending messages, so the label repaints and a cancel click is handled
		/// even while the export keeps the UI thread busy.
		/// </summary>
		public void SetSrcFileName(string fileName)
		{
			layoutFileLbl.Text = fileName;
			Application.DoEvents();
		}
		public void SetDstFileName(string fileName)
		{
			pdfFileLbl.Text = fileName;
			Application.DoEvents();
		}
		public void SetPhaseText(string phase)
		{
			phaseDisplayLbl.Text = phase;
			Application.DoEvents();
		}
		/// <summary>
		/// The bar ranges from 0 to numPages, so SetExportPage must be given a page in that range
		/// or ProgressBar throws ArgumentOutOfRangeException; with 10 pages, page 3 fills 30% of
		/// the bar.
		/// </summary>
		public void SetNumPages(int numPages)
		{
			numPagesLbl.Text = Convert.ToString(numPages);
			progressBar.Maximum = numPages;
			progressBar.Value = 0;
		}
		/// <summary>
		/// Unlike the text setters this calls no DoEvents, so the new value appears on screen only
		/// when messages are next pumped.
		/// </summary>
		public void SetExportPage(int page)
		{
			progressBar.Value = page;
			curPageLbl.Text = Convert.ToString(page);
		}
		/// <summary>
		/// The cursor is restored only if cancel replaced it; otherwise m_prevCursor stays null and
		/// is skipped.
		/// </summary>
		unsafe public void End()
		{
			if (m_prevCursor!=null)
				User32.SetCursor(m_prevCursor);
			Close();
		}
		public bool ContinueExport()
		{
			return m_continue;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
        try
        {
				if (components != null) 
				{
					components.Dispose();
				}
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


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFExportStatusForm));
			this.exportingLbl = new System.Windows.Forms.Label();
			this.layoutFileLbl = new System.Windows.Forms.Label();
			this.pdfFileLbl = new System.Windows.Forms.Label();
			this.toLbl = new System.Windows.Forms.Label();
			this.phaseDisplayLbl = new System.Windows.Forms.Label();
			this.phaseLbl = new System.Windows.Forms.Label();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.dividerGrpBox = new System.Windows.Forms.GroupBox();
			this.curPageLbl = new System.Windows.Forms.Label();
			this.pageNumLbl = new System.Windows.Forms.Label();
			this.numPagesLbl = new System.Windows.Forms.Label();
			this.ofLbl = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// exportingLbl
			// 
			resources.ApplyResources(this.exportingLbl, "exportingLbl");
			this.exportingLbl.Name = "exportingLbl";
			// 
			// layoutFileLbl
			// 
			resources.ApplyResources(this.layoutFileLbl, "layoutFileLbl");
			this.layoutFileLbl.Name = "layoutFileLbl";
			// 
			// pdfFileLbl
			// 
			resources.ApplyResources(this.pdfFileLbl, "pdfFileLbl");
			this.pdfFileLbl.Name = "pdfFileLbl";
			// 
			// toLbl
			// 
			resources.ApplyResources(this.toLbl, "toLbl");
			this.toLbl.Name = "toLbl";
			// 
			// phaseDisplayLbl
			// 
			resources.ApplyResources(this.phaseDisplayLbl, "phaseDisplayLbl");
			this.phaseDisplayLbl.Name = "phaseDisplayLbl";
			// 
			// phaseLbl
			// 
			resources.ApplyResources(this.phaseLbl, "phaseLbl");
			this.phaseLbl.Name = "phaseLbl";
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// dividerGrpBox
			// 
			resources.ApplyResources(this.dividerGrpBox, "dividerGrpBox");
			this.dividerGrpBox.Name = "dividerGrpBox";
			this.dividerGrpBox.TabStop = false;
			// 
			// curPageLbl
			// 
			resources.ApplyResources(this.curPageLbl, "curPageLbl");
			this.curPageLbl.Name = "curPageLbl";
			// 
			// pageNumLbl
			// 
			resources.ApplyResources(this.pageNumLbl, "pageNumLbl");
			this.pageNumLbl.Name = "pageNumLbl";
			// 
			// numPagesLbl
			// 
			resources.ApplyResources(this.numPagesLbl, "numPagesLbl");
			this.numPagesLbl.Name = "numPagesLbl";
			// 
			// ofLbl
			// 
			resources.ApplyResources(this.ofLbl, "ofLbl");
			this.ofLbl.Name = "ofLbl";
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			// 
			// PDFExportStatusForm
			// 
			this.AcceptButton = this.cancelBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.numPagesLbl);
			this.Controls.Add(this.ofLbl);
			this.Controls.Add(this.curPageLbl);
			this.Controls.Add(this.pageNumLbl);
			this.Controls.Add(this.dividerGrpBox);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.phaseDisplayLbl);
			this.Controls.Add(this.phaseLbl);
			this.Controls.Add(this.pdfFileLbl);
			this.Controls.Add(this.toLbl);
			this.Controls.Add(this.layoutFileLbl);
			this.Controls.Add(this.exportingLbl);
			this.Name = "PDFExportStatusForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads a system cursor by resource id, shows it and keeps the old one for End. Disabling
		/// the button stops a second click, which would overwrite m_prevCursor with the cursor
		/// loaded here.
		/// </summary>
		unsafe private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			m_prevCursor = User32.SetCursor(User32.LoadCursorW(null,(IntPtr)32514)); 
			m_continue = false;
			cancelBtn.Enabled = false;
		}
	}
}
