/*
 * Shows a page in a borderless window with no caption buttons and no taskbar entry, filled by a
 * black display panel, while a FullScreenPagePanel supplies the native view and controller.
 * Activation and key presses are passed to native view functions through that panel. Closing tells
 * the panel first, then gives focus back to the owner window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace layout
{
    unsafe public partial class FullScreenForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel displayPanel;
        // Required designer variable.
        private System.ComponentModel.Container components = null;
        private DotNetObserver* m_observer;
        private FullScreenPagePanel m_pagePanelP;

        /// <summary>
        /// Hides Form.Close rather than overriding it, so this version runs only when called
        /// through a FullScreenForm reference. The panel is notified before the form closes.
        /// </summary>
        public new virtual void Close()
        {
            if (m_pagePanelP != null) m_pagePanelP.Closing();
            if (Owner != null) Owner.Activate();
            base.Close();
        }

        private void FullScreenForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_pagePanelP.Closing();
        }

        private void FullScreenForm_Activated(object sender, System.EventArgs e)
        {
            // Activation is reported to the native side through the panel's controller; nothing is
            // sent before a panel is attached.
            if (m_pagePanelP != null) PageViewController_OnWindowActiveChange(m_pagePanelP.GetPageViewController());
        }

        private void FullScreenForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            PageViewWin *viewP = m_pagePanelP.GetView();

            UInt32 keyFlags = 0;
            // Modifiers are packed into one bit mask, e.g. Ctrl+Shift gives ControlKeyDown |
            // ShiftKeyDown.
            if (e.Control) keyFlags |= (UInt32 )KeyFlags.ControlKeyDown;
            if (e.Alt) keyFlags |= (UInt32)KeyFlags.AltKeyDown;
            if (e.Shift) keyFlags |= (UInt32)KeyFlags.ShiftKeyDown;

            // The native handler's result sets Handled, so keys it does not handle continue
            // through normal WinForms processing.
            e.Handled = VMAN_OnKeyDown((View*)viewP, (UInt32)e.KeyValue, 1 /*repeat count*/, keyFlags);
        }
        
        #region Embedded Exception Handlers
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal, managed resources are released first, and the finally block
            // still disposes the base form if that throws.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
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
        #endregion
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullScreenForm));
			this.displayPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// displayPanel
			// 
			resources.ApplyResources(this.displayPanel, "displayPanel");
			this.displayPanel.BackColor = System.Drawing.Color.Black;
			this.displayPanel.Name = "displayPanel";
			// 
			// FullScreenForm
			// 
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.displayPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FullScreenForm";
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.FullScreenForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FullScreenForm_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FullScreenForm_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
