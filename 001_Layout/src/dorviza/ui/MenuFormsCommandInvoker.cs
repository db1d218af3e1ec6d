using System;
using System.Windows.Forms;

namespace dorviza.ui
{
	/// ===================================================================================
	/// <summary>
	/// A utility class for associating commands and (atlasted) menu items.
	/// </summary>
	/// <remarks>
	/// The forms infrastructure is really pretty decent for its purpose -- you won't need
	/// to build an array of commands and map these to a menu item.  If you do, you've likely
	/// ignored the event capabilities of the context menu - which uses param passing to
	/// associate an event with an object.
	/// </remarks>
	/// ===================================================================================
	public partial class MenuFormsCommandInvoker : IDisposable
	{
		/// <summary>
		/// Here the handler is attached directly and no command is held, so Release has nothing to
		/// let go of.
		/// </summary>
		public unsafe MenuFormsCommandInvoker(ContextMenu context_menu, MenuItem item, EventHandler pCmd)
		{
			m_pCmd = null;
			m_Item = item;
			item.Click += pCmd;

			if (context_menu != null)
			{
				context_menu.Popup += new EventHandler(PopupMenu);
			}
			
			GC.KeepAlive(this);
		}

		public unsafe MenuFormsCommandInvoker(ContextMenu context_menu, MenuItem item,
				Command* pCmd
				)
		{
			// This takes a reference on the command for the life of this object. Release gives it
			// back.
			m_pCmd = pCmd;
			pCmd->AddRef();
			m_Item = item;

			// Clicks are routed through Invoke to the held command.
			item.Click += new EventHandler(Invoke);
			
			if (context_menu != null)
			{
				context_menu.Popup += new EventHandler(PopupMenu);
			}

			GC.KeepAlive(this);
		}
		
		private unsafe void Release()
		{
			if (m_pCmd != null)
			{
				m_pCmd->Release();
				m_pCmd = null;
			}
			
			GC.KeepAlive(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The command reference is returned only on an explicit Dispose. The finalizer
				// path does not touch the native pointer.
				Release();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			// The pointer is released here, so finalization is suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe Command* m_pCmd;
		private MenuItem m_Item;
    }
}
