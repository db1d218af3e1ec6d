/*
 * Wraps native pointers that describe a notification, built in one of three shapes: an id with a
 * std.any, an event name with its own copy of a dictionary, or an event name with a raw data
 * pointer. Only the dictionary constructor allocates memory, and Dispose hands that copy to
 * FreeDictionary.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dorviza;
using std;

namespace layout;

internal partial class NotificationArgs : IDisposable
{
	public unsafe sbyte* event_;

	public unsafe void* data_;

	public unsafe Dictionary* dictionary_;

	public unsafe std.any* any_;

	public unsafe NotificationId* nid_;

	public unsafe NotificationArgs(NotificationId* nid, std.any* any)
	{
		event_ = null;
		data_ = null;
		dictionary_ = null;
		any_ = null;
		nid_ = null;
		nid_ = nid;
		any_ = any;
	}

	public unsafe NotificationArgs(sbyte* @event, Dictionary* dictionary)
	{
		event_ = @event;
		data_ = null;
		dictionary_ = null;
		any_ = null;
		nid_ = null;
		Dictionary* ptr = (Dictionary*)Module1.@new(88uL);
		bool copied = false;
		try
		{
			// If the allocation returned null, dictionary_ stays null and no copy is attempted.
			dictionary_ = ((ptr == null) ? null : Module1.CopyDictionary(ptr, dictionary));
			copied = true;
		}
		finally
		{
			// copied stays false only if the copy threw, so the block is freed here rather than
			// leaked.
			if (!copied)
			{
				Module1.delete(ptr, 88uL);
			}
		}
		GC.KeepAlive(this);
	}

	public unsafe NotificationArgs(sbyte* @event, void* pData)
	{
		event_ = @event;
		// Only the pointer is kept, not a copy of the data it points to.
		data_ = pData;
		dictionary_ = null;
		any_ = null;
		nid_ = null;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// The other pointer fields are supplied by callers and are not allocated in this
			// class.
			FreeDictionary();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
