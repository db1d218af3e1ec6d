/*
 * Tracks whether the Windows Forms thread is currently inside a modal loop. The constructor
 * subscribes to Application's EnterThreadModal and LeaveThreadModal events, and those handlers
 * flip a flag that IsInThreadModal reports. Dispose removes both subscriptions, so the flag stops
 * updating afterwards.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace layout;

internal class ModalWatcher : IDisposable
{
	private EventHandler enter_hander_;

	private EventHandler leave_handler_;

	private bool in_thread_modal_;

	public ModalWatcher()
	{
		in_thread_modal_ = false;
		// The delegates are kept in fields so that the exact same instances can be removed again
		// in UnhookModalEvents.
		enter_hander_ = OnEnterThreadModal;
		leave_handler_ = OnLeaveThreadModal;
		Application.EnterThreadModal += enter_hander_;
		Application.LeaveThreadModal += leave_handler_;
		GC.KeepAlive(this);
	}

	private void UnhookModalEvents()
	{
		Application.EnterThreadModal -= enter_hander_;
		Application.LeaveThreadModal -= leave_handler_;
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsInThreadModal()
	{
		return in_thread_modal_;
	}

	private void OnEnterThreadModal(object sender, EventArgs e)
	{
		in_thread_modal_ = true;
	}

	private void OnLeaveThreadModal(object sender, EventArgs e)
	{
		in_thread_modal_ = false;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Application's modal events are static and keep this instance reachable until they
			// are removed here.
			UnhookModalEvents();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
