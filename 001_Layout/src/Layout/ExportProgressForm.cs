/*
 * A borderless progress window for an export: the caller shows the source file and current page,
 * sets the number of steps, advances the bar and polls ContinueExport between steps. The Cancel
 * button only clears a flag and shows a wait cursor. End puts back the cursor saved at cancel and
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace layout
{
	/// <summary>
	/// Summary description for ExportProgressForm.
	/// </summary>
	public class ExportProgressForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resource id of the stock wait cursor, passed to LoadCursor when Cancel is clicked.
		/// </summary>
		private const int IDC_WAIT = 32514;

		private System.Windows.Forms.Label exportingLbl;
		private System.Windows.Forms.Label layoutFileLbl;
		private System.Windows.Forms.Label phaseDisplayLbl;
		private System.Windows.Forms.Label phaseLbl;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button cancelBtn;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts true and only the Cancel click clears it, so the exporter stops at its next
		/// ContinueExport check.
		/// </summary>
		private bool m_continue;
		/// <summary>
		/// Holds the cursor that was current before the wait cursor was set; stays zero unless
		/// Cancel was clicked.
		/// </summary>
		private IntPtr m_prevCursor;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// The finally block lets the base form release its handle even if disposing the
				// components throws.
				try
				{
					DestroyComponents();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager @componentResourceManager = new ComponentResourceManager(typeof(ExportProgressForm));
			exportingLbl = new System.Windows.Forms.Label();
			layoutFileLbl = new System.Windows.Forms.Label();
			phaseDisplayLbl = new System.Windows.Forms.Label();
			phaseLbl = new System.Windows.Forms.Label();
			cancelBtn = new System.Windows.Forms.Button();
			progressBar = new System.Windows.Forms.ProgressBar();
			base.SuspendLayout();
			@componentResourceManager.ApplyResources(exportingLbl, "exportingLbl");
			exportingLbl.Name = "exportingLbl";
			@componentResourceManager.ApplyResources(layoutFileLbl, "layoutFileLbl");
			layoutFileLbl.Name = "layoutFileLbl";
			@componentResourceManager.ApplyResources(phaseDisplayLbl, "phaseDisplayLbl");
			phaseDisplayLbl.Name = "phaseDisplayLbl";
			@componentResourceManager.ApplyResources(phaseLbl, "phaseLbl");
			phaseLbl.Name = "phaseLbl";
			@componentResourceManager.ApplyResources(cancelBtn, "cancelBtn");
			cancelBtn.Name = "cancelBtn";
			cancelBtn.Click += new System.EventHandler(cancelBtn_Click);
			@componentResourceManager.ApplyResources(progressBar, "progressBar");
			progressBar.Name = "progressBar";
			@componentResourceManager.ApplyResources(this, "$this");
			ControlBox = false;
			Controls.Add(progressBar);
			Controls.Add(cancelBtn);
			Controls.Add(phaseDisplayLbl);
			Controls.Add(phaseLbl);
			Controls.Add(layoutFileLbl);
			Controls.Add(exportingLbl);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Name = "ExportProgressForm";
			ShowInTaskbar = false;
			base.ResumeLayout(false);
		}

		private static IntPtr LoadCursor(IntPtr hInstance, IntPtr lpCursorName)
		{
			// The instance argument is ignored and zero is passed, so the id is looked up among
			// system cursors.
			return Module1.LoadCursorW(0, (int)lpCursorName);
		}

		private static IntPtr SetCursor(IntPtr hCursor)
		{
			return Module1.SetCursor(hCursor);
		}

		public ExportProgressForm()
		{
			m_continue = true;
			m_prevCursor = IntPtr.Zero;
			// If InitializeComponent throws, the finally block disposes the half-built form and
			// the exception still propagates.
			bool initialized = false;
			try
			{
				InitializeComponent();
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

		public void SetSrcFileName(string fileName)
		{
			layoutFileLbl.Text = fileName;
			// Pumps pending messages so the new text repaints and a Cancel click is handled while
			// the export runs on this thread.
			Application.DoEvents();
			GC.KeepAlive(this);
		}

		public void SetPageName(string page_name)
		{
			phaseDisplayLbl.Text = page_name;
			Application.DoEvents();
			GC.KeepAlive(this);
		}

		public void SetNumSteps(int count)
		{
			// With count 40 the bar runs from 0 to 40 and Cancel is enabled; with 0 or less it
			// becomes a marquee with phase labels hidden and Cancel disabled.
			if (count > 0)
			{
				progressBar.Maximum = count;
				progressBar.Value = 0;
				SetSupportedMode();
			}
			else
			{
				SetUnsupportedMode();
			}
		}

		public void SetExportStep(int step)
		{
			// The step must lie between 0 and the Maximum set by SetNumSteps, or the ProgressBar
			// throws.
			progressBar.Value = step;
			GC.KeepAlive(this);
		}

		public void End()
		{
			// A zero handle means Cancel was never clicked, so no cursor needs restoring.
			IntPtr prevCursor = m_prevCursor;
			if (prevCursor != IntPtr.Zero)
			{
				SetCursor(prevCursor);
			}
			Close();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContinueExport()
		{
			return m_continue;
		}

		private void DestroyComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void SetSupportedMode()
		{
			progressBar.Style = ProgressBarStyle.Blocks;
			phaseDisplayLbl.Visible = true;
			phaseLbl.Visible = true;
			cancelBtn.Enabled = true;
			GC.KeepAlive(this);
		}

		private void SetUnsupportedMode()
		{
			progressBar.Style = ProgressBarStyle.Marquee;
			phaseDisplayLbl.Visible = false;
			phaseLbl.Visible = false;
			cancelBtn.Enabled = false;
			GC.KeepAlive(this);
		}

		private void cancelBtn_Click(object sender, EventArgs e)
		{
			// SetCursor returns the previous cursor, which is kept for End to restore.
			m_prevCursor = SetCursor(LoadCursor(IntPtr.Zero, new IntPtr(IDC_WAIT)));
			m_continue = false;
			cancelBtn.Enabled = false;
			GC.KeepAlive(this);
		}
	}
}
