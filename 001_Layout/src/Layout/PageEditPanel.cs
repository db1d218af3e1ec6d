using System;

namespace layout
{
    	unsafe public class PageEditPanel : PagePanel
	{
		public PageEditPanel(IPageScrollPanel scrollPanel) : base(scrollPanel)
		{
			// A constructor that throws hands no reference back, so the panel disposes itself
			// before rethrowing to release what the base constructor created.
			try
			{
				// Allow drag and drop, but only for this class (not the base class).
				AllowDrop		= true;
			}
			catch
			{
				{
				    Dispose(true);
				};

				throw;
			}
		}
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
		#region Public methods and event handlers

        								
		public void OnFlagsChanged(UInt16 keyFlags)
		{
			// Passes the modifier state straight to the view.
			PageViewWin_OnKeyFlagsChanged((View*)m_pageViewP, keyFlags);
		}							
		
		#endregion	// Public methods and event handlers
	};
}
