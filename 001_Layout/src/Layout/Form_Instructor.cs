/*
 * Hosts a native web view inside a WinForms panel: the form hands contentPanel to callers, passes
 * each panel resize on to the native view, and destroys the view during disposal. A second form
 * class suppresses mouse-wheel scrolling on controls that lack focus.
 */
using System;
using dorviza.colorui;
using dorviza.webengine;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace layout
{
	public partial class InstructorForm : System.Windows.Forms.Form, IInspectorForm
	{
		public virtual System.Windows.Forms.Panel GetContentPanel()
		{
			return contentPanel;
		}

		public virtual void OnVisibilityChanged(bool visible, bool minimized)
		{
		}
		
		#region private

		private System.Windows.Forms.Panel contentPanel;
		/// <summary>
		/// Pointer to the native view; null means no view exists, which the resize handler checks
		/// before calling native code.
		/// </summary>
		private unsafe WebView* m_webview;

		private System.ComponentModel.Container components;

		private void cleanup()
		{
			if (components != null)
				components.Dispose();

			cleanupWeb();
		}

		private unsafe void cleanupWeb()
		{
			WebEngineModule.webgine_destroy_module(m_webview);
			// Clearing the pointer makes later resize events skip the destroyed view.
			m_webview = null;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstructorForm));
			this.contentPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// contentPanel
			// 
			resources.ApplyResources(this.contentPanel, "contentPanel");
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.contentPanel);
			this.Name = "InstructorForm";
			this.ResumeLayout(false);

		}

		private unsafe void contentPanel_Resize(object sender, System.EventArgs e)
		{
			if (m_webview != null)
			{
				var r = this.contentPanel.ClientRectangle;
				WebEngineModule.webgine_OnWindowSizeChanged(m_webview, 0, 0, r.Width, r.Height);
			}
			// Keeps the form reachable until the native resize call has returned.
			GC.KeepAlive(this);
		}

		#endregion

		#region Dispose

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try {
					cleanup();
				} finally {
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: only the native view is released, because managed components may
				// already be finalized.
				try
				{
					cleanupWeb();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion
		
	}
	
	public class BaseInspectorForm : Form
	{
		public void listControl_OnMouseWheel(object sender, MouseEventArgs e)
		{
			Control control = sender as Control;
			// Marking the event handled keeps the wheel from scrolling an unfocused control.
			if (control == null || !control.Focused)
				((HandledMouseEventArgs)e).Handled = true;
		}
	}
}
