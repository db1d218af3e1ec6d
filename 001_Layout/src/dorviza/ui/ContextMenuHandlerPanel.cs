using System;
using System.Windows.Forms;

namespace dorviza.ui
{
	/// ===================================================================================
	/// <summary>
	/// A control for hooking context menu handling.
	/// </summary>
	/// <remarks>
	/// This class is used to get the context-menu messages since the Windows.Forms implmentation
	/// is so gawdawful obtuse for anything apart from really basic cases.
	/// </remarks>
	/// ===================================================================================
	public class ContextMenuHandlerPanel : System.Windows.Forms.Panel
	{
        private void Destroy()
        {
        }
        
        protected override unsafe void WndProc(ref System.Windows.Forms.Message m)
        {
            uint   WM_KEYDOWN   = 0x0100;
            uint   WM_SETCURSOR = 0x0020;
			// Key-down messages go to the parent window with wParam and lParam passed through
			// unchanged, so the parent handles keys typed while this panel has focus.
			if (m.Msg == WM_KEYDOWN)
			{
				UnsafeNativeMethods.SendMessageW (Parent.Handle.ToPointer(), WM_KEYDOWN,
						m.WParam.ToPointer(), m.LParam.ToPointer());

				GC.KeepAlive(this);
			}
			else if(m.Msg == WM_SETCURSOR)
            {
			   GC.KeepAlive(this);

			}
			else
			{
				// All other messages get normal panel handling.
				base.WndProc (ref m);
			}
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose (bool bDisposing)
        {
            // Managed cleanup runs only on an explicit Dispose. Both paths reach the base Dispose
            // with the matching flag.
            if (bDisposing == true)
            {
                   Destroy();
                   base.Dispose (true);
                   return;
            }
            base.Dispose (false);
        }

        #region Variables
 
        private unsafe ContextMenuHandler * m_ContextMenuHandler;
      
        #endregion
        
    }
}
