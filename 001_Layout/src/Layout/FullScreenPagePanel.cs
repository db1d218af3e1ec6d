using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
    /// This tiny subclass of PagePanel exists primarily because otherwise it would be
    /// hard to connect up key press events between the outside world and the view.
	/// </summary>
    unsafe public partial class FullScreenPagePanel : PagePanel
    {
        private PageViewController* m_pageController;
        private Document* m_document;

        #region Embedded Exception Handlers
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // PLACEHOLDER BasicApp managed destructor - if overriding, remember to delegate to base class
            if (disposing)
            {
                try
                {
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

        protected override void OnKeyDown(KeyEventArgs e)
        {
            {
                // Report the current modifier state before dispatching the key, so the view sees
                // the right Control, Alt and Shift state while handling it.
                UInt32 key_flags = CalcMKKeyFlags();
                PageViewWin_OnKeyFlagsChanged((View*)m_pageViewP, key_flags);
            }

            UInt32 keyFlags = 0;
            if (e.Control) keyFlags |= (UInt32)KeyFlags.ControlKeyDown;
            if (e.Alt) keyFlags |= (UInt32)KeyFlags.AltKeyDown;
            if (e.Shift) keyFlags |= (UInt32)KeyFlags.ShiftKeyDown;

            // Repeat count is always 1; auto-repeat arrives as separate KeyDown events. Handled
            // takes the view's result, so keys the view ignores keep propagating.
            e.Handled = VMAN_OnKeyDown((View*)m_pageViewP, (UInt32)e.KeyValue, 1 /*repeat count*/, keyFlags);
        }

        public PageViewController* GetPageViewController()
        {
            return m_pageController;
        }
    }
}
