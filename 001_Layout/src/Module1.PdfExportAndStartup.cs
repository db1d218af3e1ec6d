/*
 * Supplies helpers for PDF export progress, message boxes, cursors, file searches and scale text,
 * plus the startup and shutdown bookkeeping for the module. Several small structs (drs, cwq, djm,
 * cep) hold a GCHandle in their first eight bytes, which the helpers allocate, read, retarget and
 * free to reach managed objects from native memory. Startup runs through aplp, which counts each
 * initialization in abgu. The unload handler apll or the failure path aplm decrements that count,
 * and the last decrement triggers aplk. A reference-counted lock object and encoded exit-callback
 * tables are set up by apmd and the _initatexit functions.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics;
using System.Configuration.Assemblies;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;
using System.Reflection;
using System.Diagnostics.Tracing;
using System.Security;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dorviza;
using dorviza.draw2d;
using dorviza.geometry;
using dorviza.utils;
using layout;
using layout.QuadTree;
using layout.ip.__l8;

internal unsafe partial class Module1
{
	internal static CRect2f *apdt(CRect2f *_Val)
	{
		return _Val;
	}

	internal static void *apdu(CRect2f *_It)
	{
		return _It;
	}

	internal static CRect2f *apdv(CRect2f *_Arg)
	{
		return _Arg;
	}

	internal static CRect2f *apdx(CRect2f **_Val)
	{
		return *_Val;
	}

	internal static void apdz(drb* _Obj, Node** _Arg1, Quadrant* a)
	{
		aozj(_Obj, *_Arg1, *a);
	}

	internal static drb* apea(drb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void delete(void* A_0, void* A_1, ew.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Placement form: returns the caller's buffer without allocating, and the matching delete
	/// overload does nothing, so the caller keeps ownership of the storage.
	/// </summary>
	internal static void* @new(ulong __unnamed000, void* _Where, ew.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Widens count to ulong and forwards to the ulong overload of the same name.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void *ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_ctor(void *ptr, ulong size, int count, delegate*<void*, void> constructor, delegate*<void*, void> destructor)
	{
		__ehvec_ctor(ptr, size, (ulong)count, constructor, destructor);
	}

	[DebuggerStepThrough]
	internal static ModuleHandle apmm()
	{
		return typeof(i.ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> apmn(delegate*<void*> methodToken)
	{
		// The value passed in holds a metadata token rather than a real address; it is resolved
		// against the module from apmm to get a callable function pointer.
		IntPtr functionPointer = apmm().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal static float ceil(float _Xx)
	{
		return ceilf(_Xx);
	}

	/// <summary>
	/// apez and apfa return fixed constants whatever page view is passed.
	/// </summary>
	internal unsafe static float apez(PageViewWin* a)
	{
		return 0.0001f;
	}

	internal unsafe static float apfa(PageViewWin* a)
	{
		return 100f;
	}

	[SecuritySafeCritical]
	internal unsafe static PagePanel apfq(cep* a)
	{
		// The first eight bytes of the cep hold a GCHandle; the cast throws if that handle's
		// target is not a PagePanel.
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		return (PagePanel)handle.Target;
	}

	/// <summary>
	/// These ProgressObserverPDF callbacks do nothing, apfy always reports true, and the message
	/// callbacks only forward the text to apmz.
	/// </summary>
	internal unsafe static void apfs(ProgressObserverPDF* a)
	{
	}

	internal unsafe static void apft(ProgressObserverPDF* a)
	{
	}

	internal unsafe static void apfu(ProgressObserverPDF* a)
	{
	}

	internal unsafe static void apfv(ProgressObserverPDF* a)
	{
	}

	internal unsafe static void apfw(ProgressObserverPDF* a, int numSteps)
	{
	}

	internal unsafe static void apfx(ProgressObserverPDF* a, int step)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apfy(ProgressObserverPDF* a)
	{
		return true;
	}

	internal unsafe static void apfz(ProgressObserverPDF* a, dorviza_ustring* msg, DrawReportLevel level)
	{
		apmz(msg);
	}

	internal unsafe static void apga(ProgressObserverPDF* a, dorviza_ustring* msg)
	{
		apmz(msg);
	}

	internal unsafe static void apgb(ProgressObserverPDF* a, dorviza_ustring* msg)
	{
		apmz(msg);
	}

	internal unsafe static ProgressObserverPDF* apgd()
	{
		// Allocates 24 bytes and initializes them with apge. The flag is set before either return,
		// so the finally block frees the memory only when apge throws. A null allocation yields
		// null.
		ProgressObserverPDFWin* ptr = (ProgressObserverPDFWin*)@new(24uL);
		bool flag = false;
		ProgressObserverPDFWin* result;
		try
		{
			if (ptr != null)
			{
				result = apge(ptr);
				flag = true;
				return (ProgressObserverPDF*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, 24uL);
			}
		}
		return (ProgressObserverPDF*)result;
	}

	internal unsafe static void apgk(ProgressObserverPDFWin* a)
	{
	}

	internal unsafe static void apgl(ProgressObserverPDFWin* a)
	{
	}

	internal unsafe static void apgs(ProgressObserverPDFWin* a)
	{
		// Pumps pending window messages so the UI stays responsive during a long export step.
		Application.DoEvents();
	}

	[SecuritySafeCritical]
	internal unsafe static PDFExportMessageFilter apgt(drs* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		return (PDFExportMessageFilter)handle.Target;
	}

	/// <summary>
	/// Copies r's target into a's existing handle; afterwards both handles refer to the same filter
	/// object but remain separate handles.
	/// </summary>
	internal unsafe static drs* apgu(drs* a, drs* r)
	{
		PDFExportMessageFilter value = apgt(r);
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		handle.Target = value;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static drs* apgu(drs* a, PDFExportMessageFilter t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		handle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void apgv(drs* a)
	{
		// Frees the handle and zeroes the slot, so a later apgt or apgu on the same drs finds no
		// handle and fails instead of reaching a freed one.
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Must run before apgt or apgu on this drs, because they read the handle stored here.
	/// </summary>
	internal unsafe static drs* apgw(drs* a, PDFExportMessageFilter t)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(t);
		*(long*)a = (long)handle;
		return a;
	}

	internal unsafe static cwq* alfq(cwq* a, cwq* r)
	{
		PDFExportStatusForm form = alfp(r);
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		handle.Target = form;
		return a;
	}

	/// <summary>
	/// Rounds half away from zero by adding or subtracting 0.005 and then truncating. For example,
	/// 1.234 becomes 1.239, giving num 1 and num2 23, so the result is "1", the separator from
	/// arqa, then "23". For 1.5, num2 is 50, formatted "50" by d2. For -0.001, both parts become 0,
	/// so the minus sign is dropped and the result is "0". When num2 is 0, the decimal part is
	/// omitted entirely.
	/// </summary>
	internal static string FormatTwoDecimals(double value)
	{
		if (value >= 0.0)
		{
			value += 0.005;
		}
		else
		{
			value -= 0.005;
		}
		int num = (int)Math.Abs(value);
		int num2 = (int)((Math.Abs(value) - (double)num) * 100.0);
		string sign = (value < 0.0 && (num != 0 || num2 != 0)) ? "-" : "";
		char dec_sep = arqa();
		if (num2 != 0)
		{
			return string.Format("{0}{1}{2}{3:d2}", sign, num, dec_sep, num2);
		}
		return string.Format("{0}{1}", sign, num);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryParseChangedScale(string text, double cached_scale, double* scale, [MarshalAs(UnmanagedType.U1)] bool support_auto)
	{
		// Reports a change only when aphc succeeds and the value it left in *scale differs from
		// cached_scale by at least ablq. A difference below ablq counts as unchanged and returns
		// false.
		bool result = aphc(text, scale, support_auto);
		if (result)
		{
			result = !(Math.Abs(cached_scale - *scale) < ablq);
		}
		return result;
	}

	/// <summary>
	/// Depth-first listing: files matching the pattern in this directory come first, then each
	/// subdirectory's full result in turn. Exceptions from Directory.GetFiles or
	/// Directory.GetDirectories propagate to the caller.
	/// </summary>
	internal static string[] apii(string directory, string searchPattern)
	{
		ArrayList arrayList = new ArrayList();
		string[] files = Directory.GetFiles(directory, searchPattern);
		for (int i = 0; i < files.Length; i++)
		{
			arrayList.Add(files[i]);
		}
		string[] directories = Directory.GetDirectories(directory);
		for (int j = 0; j < directories.Length; j++)
		{
			string[] array = apii(directories[j], searchPattern);
			for (int k = 0; k < array.Length; k++)
			{
				arrayList.Add(array[k]);
			}
		}
		return (string[])arrayList.ToArray(typeof(string));
	}

	internal static string[] apii(string directory)
	{
		return apii(directory, "*.*");
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool apij(string filePath)
	{
		// A null or empty path returns false without touching the file system.
		if (filePath != null && filePath.Length > 0)
		{
			FileInfo fileInfo = new FileInfo(filePath);
			if (fileInfo != null)
			{
				return fileInfo.Exists;
			}
		}
		return false;
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, ca.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void delete(void* A_0, void* A_1, ca.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static std.mn* apin(std.mn* a, std.mn* _Right)
	{
		// The self-assignment check skips the agnp then agmn sequence, so a is not altered before
		// being read as its own source.
		if (a != _Right)
		{
			agnp(a);
			agmn(a, _Right);
		}
		return a;
	}

	internal unsafe static std.mn* apio(std.mn* _Val)
	{
		return _Val;
	}

	internal unsafe static void apip(std.po* _Left, std.po* _Right)
	{
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, go.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void delete(void* A_0, void* A_1, go.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void apiz(CursorManagerWin* a)
	{
		arqq((CursorManager*)a);
	}

	internal unsafe static void* apja(CursorManagerWin* a, uint nCursorId)
	{
		return null;
	}

	internal unsafe static void* apjb(CursorManagerWin* a)
	{
		return null;
	}

	internal unsafe static void* apjc(CursorManagerWin* a, dorviza_ustring* cursorName, dorviza_ustring* resourceType, float hotSpotX, float hotSpotY, uint nID)
	{
		// Hot-spot coordinates are truncated to whole pixels by the casts to uint.
		return (void*)arqn(nID, apnc(resourceType), (uint)hotSpotX, (uint)hotSpotY, null);
	}

	internal unsafe static int apjf(dorviza_ustring* title, dorviza_ustring* msg, uint nType)
	{
		char* caption = apnc(title);
		char* text = apnc(msg);
		return MessageBoxW(null, text, caption, nType);
	}

	internal unsafe static int apjg(dorviza_ustring* title, dorviza_ustring* msg, uint nType)
	{
		char* caption = apnc(title);
		char* text = apnc(msg);
		// 0x2000 is the Win32 MB_TASKMODAL flag, added to whatever type bits the caller passed;
		// the box has no owner window.
		return MessageBoxW(null, text, caption, nType | 0x2000u);
	}

	internal unsafe static std.ahn* apjn(std.ahn* a, std.ahv* _It)
	{
		*(long*)a = *(long*)_It;
		return a;
	}

	internal unsafe static std.ahn* apjp(std.ahv* a, std.ahn* result)
	{
		*(long*)result = *(long*)a;
		return result;
	}

	internal unsafe static void apjq(std.ahv* _First, std.ahv* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apjt(std.ahn* a, std.ahn* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	internal unsafe static std.ahw* apju(std.ahn* a)
	{
		// The element stored in a node begins 32 bytes past the node address held by the iterator.
		return (std.ahw*)(*(long*)a + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apjv(std.ahn* a, std.ahn* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}

	internal unsafe static dorviza_ustring* apjy(std.ahw* _Val)
	{
		return (dorviza_ustring*)_Val;
	}

	internal unsafe static std.ahw* apka(std.ahw* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static void apki(Exception innerException, Exception nestedException)
	{
		throw new i.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void apkj(string errorMessage)
	{
		throw new i.ModuleLoadException(errorMessage);
	}

	internal static void apkj(string errorMessage, Exception innerException)
	{
		throw new i.ModuleLoadException(errorMessage, innerException);
	}

	internal static void apkk(EventHandler handler)
	{
		i.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Under the DllMain convention, reasons 0 and 1 are process detach and attach, during
		// which managed code is reported as not allowed.
		uint reason = __scrt_native_dllmain_reason;
		switch (reason)
		{
		case 0:
		case 1:
			return false;
		}
		return true;
	}

	[SecuritySafeCritical]
	internal unsafe static int apko(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool apkr()
	{
		// True when the first check holds and abgt is still clear, or when the second holds, abgz
		// is clear and native startup has not begun. aplj clears all three conditions, which makes
		// this true again.
		return (apkp() && !abgt) || (apkq() && !abgz && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool apks()
	{
		return abgr;
	}

	/// <summary>
	/// apku through apla reset the flags and progress markers that the startup and shutdown steps
	/// test.
	/// </summary>
	internal static void apku()
	{
		abgv = 0;
	}

	internal static void apkv()
	{
		abgm = 0;
	}

	internal static void apkw()
	{
		abgx = false;
	}

	internal static void apkx()
	{
		abgy = i.Progress.NotStarted;
	}

	internal static void apky()
	{
		abgo = i.Progress.NotStarted;
	}

	internal static void apkz()
	{
		abha = i.Progress.NotStarted;
	}

	internal static void apla()
	{
		abgq = i.Progress.NotStarted;
	}

	[SecuritySafeCritical]
	internal unsafe static void aplc(i.LanguageSupport* a)
	{
		// Stores a stage-specific message in the djm handle before the step, so a failure during
		// apkt is reported with this text.
		aplq((djm*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		apkt();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void aplg(i.LanguageSupport* a)
	{
		aplq((djm*)a, "The C++ module failed to load during registration for the unload events.\n");
		apkk(new EventHandler(apll));
	}

	[SecurityCritical]
	internal static void apli()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int aplj(void* cookie)
	{
		// After the exit callbacks, native runtime teardown with _cexit happens only if abgw was
		// set; the startup state is then set back to uninitialized so a later startup can run
		// native init again.
		_exit_callback();
		abgt = false;
		if (abgw)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			abgw = false;
		}
		abgz = false;
		return 0;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void apll(object A_0, EventArgs A_1)
	{
		// Runs only when abgv is nonzero. The exchange on abgm lets just one caller proceed until
		// apkv resets abgm to 0. The thread whose decrement brings abgu to zero also runs aplk.
		if (abgv != 0 && Interlocked.Exchange(ref abgm, 1) == 0)
		{
			bool lastDomain = Interlocked.Decrement(ref abgu) == 0;
			apli();
			if (lastDomain)
			{
				aplk();
			}
		}
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void aplm(i.LanguageSupport* a, Exception innerException)
	{
		try
		{
			// Same shutdown steps as apll, used when initialization fails; an exception raised
			// here is rethrown by apki wrapped together with the original one.
			bool lastDomain = Interlocked.Decrement(ref abgu) == 0;
			apli();
			if (lastDomain)
			{
				aplk();
			}
		}
		catch (Exception nestedException)
		{
			apki(innerException, nestedException);
		}
	}

	[SecurityCritical]
	internal unsafe static i.LanguageSupport* apln(i.LanguageSupport* a)
	{
		amze((djm*)a);
		return a;
	}

	[SecurityCritical]
	internal unsafe static void aplo(i.LanguageSupport* a)
	{
		amzd((djm*)a);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void aplp(i.LanguageSupport* a)
	{
		bool initialized = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			aplq((djm*)a, "The C++ module failed to load.\n");
			// Placing the increment in the finally of an empty try inside a constrained region
			// keeps it from being interrupted. initialized then records whether abgu was raised,
			// so aplm's decrement stays balanced.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref abgu);
				initialized = true;
			}
			aplh(a);
		}
		catch (Exception exception)
		{
			if (initialized)
			{
				aplm(a, exception);
			}
			// Rethrows as a load exception, using the message most recently stored in the djm
			// handle, with the original exception as its inner exception.
			apkj(amzc((djm*)a), exception);
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static djm* aplq(djm* a, string t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		handle.Target = t;
		return a;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static djm* amze(djm* a)
	{
		// Allocates a handle with no target; aplq later sets a message string into it.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)handle;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType aplr()
	{
		// abiw holds a raw GCHandle value; it is returned boxed, or null when unset.
		if (abiw != null)
		{
			IntPtr handle = new IntPtr(abiw);
			return GCHandle.FromIntPtr(handle);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void apls(object value)
	{
		abiw = null;
		aplt(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool aplw()
	{
		return aplu() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void aplx()
	{
		// Reference counted: the first call creates the lock object and resets abix, and each
		// later call only increments. aply calls aplv when the count returns to zero.
		if (!aplw())
		{
			apls(new object());
			abix = 0;
		}
		abix++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void aply()
	{
		abix--;
		if (abix == 0)
		{
			aplv();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void aplz()
	{
		Monitor.Enter(aplu());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void apma()
	{
		Monitor.Exit(aplu());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool apmb()
	{
		// Locks only when the lock object exists and reports whether it did; callers should call
		// apmc only after apmb returned true.
		bool locked = false;
		if (aplw())
		{
			aplz();
			locked = true;
		}
		return locked;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool apmc()
	{
		bool unlocked = false;
		if (aplw())
		{
			apma();
			unlocked = true;
		}
		return unlocked;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool apmd()
	{
		aplx();
		return aplw();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void apme()
	{
		aply();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (apmd())
		{
			// 256 bytes hold 32 eight-byte entries, matching the capacity of 32 recorded in abiv.
			// Begin and end are equal, so the list starts empty. The begin pointer is stored
			// encoded.
			IntPtr table = Marshal.AllocHGlobal(256);
			abiu = (delegate*<void>*)EncodePointer(table.ToPointer());
			abiy = abiu;
			abiv = 32ul;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (apmd())
		{
			IntPtr table = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(table.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32ul;
		}
		// Unlike _initatexit_m, this returns 1 even when apmd fails and no table is allocated.
		return 1;
	}

	internal unsafe static void apmh(std._Fac_tidy_reg_t* a)
	{
		// The first field of each node is the next pointer. The head moves forward before the
		// current node is cleaned up and its 16 bytes are freed, so abjy never refers to freed
		// memory.
		while (abjy != null)
		{
			std._Fac_node* node = abjy;
			abjy = *(std._Fac_node**)abjy;
			apmg(node);
			delete(node, 16ul);
		}
	}

	internal unsafe static void* apmi(std._Fac_node* a, uint A_0)
	{
		apmg(a);
		// Bit 0 of A_0 decides whether the 16-byte node is freed after apmg; without it, only the
		// cleanup runs.
		if ((A_0 & 1u) != 0u)
		{
			delete(a, 16ul);
		}
		return a;
	}

	internal unsafe static void apmj()
	{
		// Registers apmk to run through the _atexit_m list set up by _initatexit_m.
		_atexit_m(&apmk);
	}
}
