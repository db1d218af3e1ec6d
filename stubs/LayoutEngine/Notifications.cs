// Stand-in for the native layout engine's notification centre: observers registered for a
// notification id get every notification posted with that id, as NotificationArgs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using layout;

namespace dorviza
{
	public unsafe struct NotificationId
	{
		public sbyte* name;

		public static NotificationId* New(string name)
		{
			NotificationId* id = (NotificationId*)Marshal.AllocHGlobal(sizeof(NotificationId));
			id->name = (sbyte*)Marshal.StringToHGlobalAnsi(name);
			return id;
		}
	}
}

namespace layout
{
	public struct CNotificationCenter { }

	/// <summary>A managed handler registered for one notification id.</summary>
	public unsafe struct DotNetObserver
	{
		public dorviza.NotificationId* id;
		public IntPtr handler;
	}
}

internal static unsafe partial class Module1
{
	static CNotificationCenter* s_center = (CNotificationCenter*)Marshal.AllocHGlobal(sizeof(CNotificationCenter));
	static readonly List<IntPtr> s_observers = new List<IntPtr>();

	internal static readonly dorviza.NotificationId* UnitsChangedNotification = dorviza.NotificationId.New("UnitsChanged");

	internal static CNotificationCenter* GetNotificationCenter() { return s_center; }

	internal static DotNetObserver* AddObserver(CNotificationCenter* center, dorviza.NotificationId* id, Action<object> handler)
	{
		DotNetObserver* o = (DotNetObserver*)Marshal.AllocHGlobal(sizeof(DotNetObserver));
		o->id = id;
		o->handler = GCHandle.ToIntPtr(GCHandle.Alloc(handler));
		s_observers.Add((IntPtr)o);
		return o;
	}

	internal static void RemoveObserver(CNotificationCenter* center, DotNetObserver* o)
	{
		if (s_observers.Remove((IntPtr)o))
		{
			GCHandle.FromIntPtr(o->handler).Free();
			Marshal.FreeHGlobal((IntPtr)o);
		}
	}

	/// <summary>Calls each observer of the id with the data.</summary>
	internal static void PostNotification(CNotificationCenter* center, dorviza.NotificationId* id, void* data)
	{
		foreach (IntPtr p in s_observers.ToArray())
		{
			DotNetObserver* o = (DotNetObserver*)p;
			if (s_observers.Contains(p) && o->id == id)
				using (NotificationArgs args = new NotificationArgs(id->name, data))
					((Action<object>)GCHandle.FromIntPtr(o->handler).Target)(args);
		}
	}
}
