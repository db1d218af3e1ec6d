/*
 * Provides low-level helpers for native layout objects: modifier-key queries built on Win32
 * GetAsyncKeyState, single-pointer slots that hand pointers over or swap them, GCHandle slots that
 * let native structs reach managed controls, element allocators that bound a count before
 * multiplying it by the element size, and factories that build editor windows and free the memory
 * if construction throws. Most slot helpers treat the first 8 bytes of the struct they receive as
 * a raw pointer or a handle value. GCHandle slots have to be filled by an allocating helper before
 * their target is read or changed. The free helpers zero the slot after freeing the handle. Many
 * members are fixed-result stubs that ignore their arguments.
 */
using System;
using System.Runtime.InteropServices;
using std;
using layout;
using dorviza.utils;
using dorviza.webengine;
using dorviza.geometry;
using Rensario;
using Infragistics.Win.UltraWinToolbars;

internal partial class Module1
{
	internal static unsafe Variant* alhl(Variant* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Hands the stored pointer over: it reads the first 8 bytes of a, zeroes them, and returns the
	/// old value, so a no longer refers to the handler. alhr does the same for the other handler
	/// type.
	/// </summary>
	internal static unsafe CustomSchemeHandler* alhp(cwx* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		*(long*)a = 0L;
		return (CustomSchemeHandler*)intPtr.ToPointer();
	}

	internal static unsafe cxa* alhq(cwx* a)
	{
		return (cxa*)a;
	}

	internal static unsafe SchemeHandler* alhr(cwy* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		*(long*)a = 0L;
		return (SchemeHandler*)intPtr.ToPointer();
	}

	internal static unsafe cxc* alhs(cwy* a)
	{
		return (cxc*)a;
	}

	internal static unsafe cxd* alhu(cxd* a)
	{
		return a;
	}

	/// <summary>
	/// Copies the pointer held in b into a's first 8 bytes and returns a. The tag argument only
	/// selects this overload. alhx, alhz and alma follow the same pattern.
	/// </summary>
	internal static unsafe cxb* alhv(cxb* a, _Zero_then_variadic_args_t _, SchemeHandler** b)
	{
		*(long*)a = *(long*)b;
		return a;
	}

	internal static unsafe cxc* alhw(cxc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe cwz* alhx(cwz* a, _One_then_variadic_args_t _, cxc* _Val1, SchemeHandler** b)
	{
		*(long*)a = *(long*)b;
		return a;
	}

	internal static unsafe cxa* alhy(cxa* _Arg)
	{
		return _Arg;
	}

	internal static unsafe cwz* alhz(cwz* a, _One_then_variadic_args_t _, cxa* _Val1, CustomSchemeHandler** b)
	{
		*(long*)a = *(long*)b;
		return a;
	}

	internal static unsafe Variant* alia(Variant* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Variant* alid(Variant* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Exchanges a slot's value: it writes *_New_val into *_Val and returns what was there before.
	/// The caller then owns the returned pointer. alig, allu, allz and alua do the same for their
	/// pointer types.
	/// </summary>
	internal static unsafe CustomSchemeHandler* alif(CustomSchemeHandler** _Val, void** _New_val)
	{
		IntPtr mem = ((IntPtr)(*(long*)_Val));
		*(long*)_Val = *(long*)_New_val;
		return (CustomSchemeHandler*)mem.ToPointer();
	}

	internal static unsafe SchemeHandler* alig(SchemeHandler** _Val, void** _New_val)
	{
		IntPtr mem = ((IntPtr)(*(long*)_Val));
		*(long*)_Val = *(long*)_New_val;
		return (SchemeHandler*)mem.ToPointer();
	}

	internal static unsafe void alih(na* a, Variant* _0, Variant* _1)
	{
	}

	/// <summary>
	/// Returns the largest element count that alim accepts. 768614336404564650 times the 24-byte
	/// element size is 18446744073709551600, which still fits in an unsigned 64-bit value.
	/// </summary>
	internal static unsafe ulong alil(na* a)
	{
		return 768614336404564650uL;
	}

	internal static unsafe Variant* alim(cxd* a, ulong _Count)
	{
		if (_Count > 768614336404564650uL)
		{
			abuo();
		}

		ulong num = _Count * 24;
		void* ptr = ((num >= 4096) ? acgn(num) : ((num == 0L) ? null : @new(num)));
		return (Variant*)ptr;
	}

	internal static unsafe cxd* axof(na* a)
	{
		return (cxd*)a;
	}

	internal static unsafe ulong alio(cxd* _0)
	{
		return 768614336404564650uL;
	}

	internal static unsafe cxd* axog(cxe* a)
	{
		return (cxd*)a;
	}

	internal static unsafe cxa* alip(cxa* a, cxc* _0)
	{
		return a;
	}

	internal static unsafe SchemeHandler** aliq(SchemeHandler** _Arg)
	{
		return _Arg;
	}

	internal static unsafe SchemeHandler** alir(SchemeHandler** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CustomSchemeHandler** alis(CustomSchemeHandler** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void alit(cxd* _0, Variant* _Ptr, Variant* a)
	{
		appf(_Ptr, a);
	}

	internal static unsafe Variant* aliv(Variant** _It)
	{
		return (Variant*)(*(long*)_It);
	}

	internal static unsafe Variant* alix(Variant** _It)
	{
		return (Variant*)(*(long*)_It);
	}

	internal static unsafe void* aljb(Variant* _It)
	{
		return _It;
	}

	internal static unsafe Variant** aljc(Variant** _Arg)
	{
		return _Arg;
	}

	internal static unsafe Variant* aljf(Variant* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void aljg(cxd* _0, Variant* _Ptr, Variant* a)
	{
		appf(_Ptr, a);
	}

	internal static int abs(int _X)
	{
		return Math.Abs(_X);
	}

	/// <summary>
	/// Placement overload: nothing is allocated, and the caller's address _Where comes back
	/// unchanged so an object can be built in memory that is already in place.
	/// </summary>
	internal static unsafe void* @new(ulong _0, void* _Where, df.__clr_placement_new_t _2)
	{
		return _Where;
	}

	/// <summary>
	/// Maps index 1 to 1 and every other value, 0 included, to 2. The index == 0 test is covered by
	/// index != 1.
	/// </summary>
	internal static int alji(int index)
	{
		if (index == 0 || index != 1)
		{
			return 2;
		}

		return 1;
	}

	/// <summary>
	/// Returns 1 only when render_mode is 1, and 0 for any other mode.
	/// </summary>
	internal static int aljj(int render_mode)
	{
		int result;
		if (render_mode == 1)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}

		return result;
	}

	internal static unsafe void delete(void* _0, void* _1, ab.__clr_placement_new_t _2)
	{
	}

	internal static unsafe void* @new(ulong _0, void* _Where, ab.__clr_placement_new_t _2)
	{
		return _Where;
	}

	internal static unsafe void aljl(layout.EventHandler* a, DrawingInfo* drawing_info)
	{
	}

	/// <summary>
	/// Empty handler. It ignores its window, flags, point and view arguments. The handlers that
	/// follow, up to aljy, are also empty.
	/// </summary>
	internal static unsafe void aljn(ScrapbookPaletteWin* a, uint _0, aly* _1, View* _2)
	{
	}

	internal static unsafe void aljo(ScrapbookPaletteWin* a, uint _0, aly* _1, View* _2)
	{
	}

	internal static unsafe void aljp(ScrapbookPaletteWin* a, uint _0, aly* _1, View* _2)
	{
	}

	internal static unsafe void aljq(ScrapbookPaletteWin* a, uint _0, aly* _1, View* _2)
	{
	}

	internal static unsafe void aljr(ScrapbookPaletteWin* a, uint _0, aly* _1, View* _2)
	{
	}

	internal static unsafe void aljs(ScrapbookPaletteWin* a, uint _0, aly* _1, View* _2)
	{
	}

	internal static unsafe void aljt(ScrapbookPaletteWin* a, uint _0, aly* _1, View* _2)
	{
	}

	internal static unsafe void alju(ScrapbookPaletteWin* a, uint _0, aly* point, float _2, View* _3)
	{
	}

	internal static unsafe void aljv(ScrapbookPaletteWin* a, View* pView)
	{
	}

	internal static unsafe void aljw(ScrapbookPaletteWin* a, View* pView)
	{
	}

	internal static unsafe void aljx(ScrapbookPaletteWin* a, View* pView)
	{
	}

	internal static unsafe void aljy(ScrapbookPaletteWin* a, View* pView)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool aljz(ScrapbookPaletteWin* a, uint _0, uint _1, uint _2, View* pView)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alka(ScrapbookPaletteWin* a, [MarshalAs(UnmanagedType.U2)] char _0, View* pView)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alkb(ScrapbookPaletteWin* a, uint _0, uint _1, uint _2, View* _3)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alkc(ScrapbookPaletteWin* a, int contextID, int itemID, View* pView)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasAltModifier(uint nFlags)
	{
		return ((nFlags >> 5) & 1) != 0;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe ScrapbookPageDisplayPanel alks(cxo* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ScrapbookPageDisplayPanel)gCHandle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe ScrapbookPageDisplayPanel alkt(cxo* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ScrapbookPageDisplayPanel)gCHandle.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void alku(cxo* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe cxo* alkv(cxo* a, cxo* r)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)r));
		GCHandle gCHandle = (GCHandle)intPtr;
		IntPtr intPtr2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)a = (long)intPtr2.ToPointer();
		return a;
	}

	internal static unsafe void* @new(ulong _0, void* _Where, ef.__clr_placement_new_t _2)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alla(SkpModelEditorWin* a, HWND__* hWnd, uint msg, ulong wParam, long lParam)
	{
		return false;
	}

	internal static unsafe SkpModelEditor* allc(PageViewController* pvc, SkpModelRef* pModelRef)
	{
		SkpModelEditorWin* ptr = (SkpModelEditorWin*)@new(136uL);
		bool flag = false;
		SkpModelEditorWin* result;
		try
		{
			if (ptr != null)
			{
				result = alld(ptr, pvc, pModelRef);
			}
			else
			{
				result = null;
			}

			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, 136uL);
			}
		}

		return (SkpModelEditor*)result;
	}

	/// <summary>
	/// Calls ReleaseCapture, so the thread's mouse capture ends for whichever window holds it.
	/// </summary>
	internal static unsafe void allm(SkpModelEditorWin* a)
	{
		ReleaseCapture();
	}

	/// <summary>
	/// Points the existing handle in a at the control that r's handle refers to. No handle is
	/// allocated or freed, so a must already hold one.
	/// </summary>
	internal static unsafe cez* ajge(cez* a, cez* r)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		System.Windows.Forms.Control control = allp(r);
		GCHandle intPtr2 = (GCHandle)intPtr;
		intPtr2.Target = control;
		return a;
	}

	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe cez* ajgg(cez* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Replaces the owned counter: the new pointer is stored first, then the old counter, if there
	/// was one, is passed to adge and its 1-byte block is deleted. Passing the pointer already held
	/// would destroy the object the slot still refers to.
	/// </summary>
	internal static unsafe void allo(ccw* a, SkpNewRenderersCounter* _Ptr)
	{
		SkpNewRenderersCounter* up = (SkpNewRenderersCounter*)(*(long*)a);
		*(long*)a = (long)_Ptr;
		if (up != null)
		{
			adge(up);
			delete(up, 1uL);
		}
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Windows.Forms.Control allp(cez* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		return (System.Windows.Forms.Control)gCHandle.Target;
	}

	/// <summary>
	/// Calls adge on the counter. It frees the counter's 1-byte block only when bit 0 of _0 is set,
	/// and returns the original pointer either way.
	/// </summary>
	internal static unsafe void* allq(SkpNewRenderersCounter* a, uint _0)
	{
		adge(a);
		if ((_0 & 1u) != 0)
		{
			delete(a, 1uL);
		}

		return a;
	}

	/// <summary>
	/// Moves ownership: unless both slots are the same, it takes _Right's pointer, zeroes _Right,
	/// and lets allo store the pointer and dispose of what a held. The self check stops allo from
	/// destroying a counter that is still in use.
	/// </summary>
	internal static unsafe ccw* alls(ccw* a, ccw* _Right)
	{
		if (a != _Right)
		{
			SkpNewRenderersCounter* up = (SkpNewRenderersCounter*)(*(long*)_Right);
			*(long*)_Right = 0L;
			allo(a, up);
		}

		return a;
	}

	internal static unsafe SkpNewRenderersCounter* allu(SkpNewRenderersCounter** _Val, SkpNewRenderersCounter** _New_val)
	{
		IntPtr mem = ((IntPtr)(*(long*)_Val));
		*(long*)_Val = *(long*)_New_val;
		return (SkpNewRenderersCounter*)mem.ToPointer();
	}

	/// <summary>
	/// Gives up ownership: it returns the stored counter and zeroes the slot, so allo will not
	/// later destroy it.
	/// </summary>
	internal static unsafe SkpNewRenderersCounter* allv(ccw* a)
	{
		IntPtr value = ((IntPtr)(*(long*)a));
		*(long*)a = 0L;
		return (SkpNewRenderersCounter*)value.ToPointer();
	}

	internal static unsafe ccw* aiyc(ccw* a, SkpNewRenderersCounter* _Ptr)
	{
		*(long*)a = (long)_Ptr;
		return a;
	}

	internal static unsafe ccw* allw(ccw* _Val)
	{
		return _Val;
	}

	internal static unsafe ccy* allx(ccy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SkpNewRenderersCounter* allz(SkpNewRenderersCounter** _Val, void** _New_val)
	{
		IntPtr mem = ((IntPtr)(*(long*)_Val));
		*(long*)_Val = *(long*)_New_val;
		return (SkpNewRenderersCounter*)mem.ToPointer();
	}

	internal static unsafe ccx* alma(ccx* a, _Zero_then_variadic_args_t _, SkpNewRenderersCounter** b)
	{
		*(long*)a = *(long*)b;
		return a;
	}

	internal static unsafe void almb(SkpModelRef** _Obj, SkpModelRef** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal static unsafe SkpNewRenderersCounter** almc(SkpNewRenderersCounter** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* alme(ulong nSize)
	{
		return @new(nSize);
	}

	/// <summary>
	/// Passes the rectangle to Win32 InflateRect. Left and right move out by x, top and bottom move
	/// out by y. Example: left 10 and right 20 with x = 2 become 8 and 22. Negative values shrink
	/// the rectangle.
	/// </summary>
	internal static unsafe void almf(CRect* a, int x, int y)
	{
		InflateRect((tagRECT*)a, x, y);
	}

	/// <summary>
	/// Builds a modifier mask from the current key states: 1 for Ctrl (virtual key 17), 2 for Shift
	/// (16) and 4 for Alt (18). Bit 0x8000 of GetAsyncKeyState means the key is down now. This
	/// layout differs from MakeKeyFlags: Ctrl plus Alt gives 5 here and 40 there.
	/// </summary>
	internal static unsafe ushort almk(TextCmdProcessorWin* a)
	{
		ushort num = 0;
		ushort num2 = ((ushort)(GetAsyncKeyState(17) & 0x8000) == 0) ? ((ushort)0) : ((ushort)1);
		num = num2;
		if ((ushort)(GetAsyncKeyState(16) & 0x8000) != 0)
		{
			num = (ushort)(num | (uint)2);
		}

		if ((ushort)(GetAsyncKeyState(18) & 0x8000) != 0)
		{
			num = (ushort)(num | (uint)4);
		}

		return num;
	}

	internal static unsafe TextCmdMapEntry* alms(cxs* a)
	{
		return (TextCmdMapEntry*)(*(long*)a);
	}

	internal static unsafe TextCmdMapEntry* almt(cxs* a)
	{
		return (TextCmdMapEntry*)(*(long*)a);
	}

	/// <summary>
	/// Compares two entry positions by their stored addresses. It returns true when they differ,
	/// which can end an iteration loop. alnb is the equality test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool almu(cxt* a, cxt* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	internal static unsafe cxs* almw(cxu* a, cxs* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe void almx(cxu* a, TextCmdMapEntry* _Val)
	{
		alnm(a, _Val);
	}

	internal static unsafe void almy(cxu* a)
	{
		alnf(a);
	}

	internal static unsafe cxs* alna(cxs* a, TextCmdMapEntry* _0, _Container_base0* _1)
	{
		*(long*)a = (long)_0;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alnb(cxt* a, cxt* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}

	/// <summary>
	/// Advances a position by 12 bytes, one TextCmdMapEntry, matching the 12-byte element size used
	/// by alnz and aloh.
	/// </summary>
	internal static unsafe cxt* alnc(cxt* a)
	{
		*(long*)a = *(long*)a + 12;
		return a;
	}

	internal static unsafe TextCmdMapEntry* alnd(cxt* a)
	{
		return (TextCmdMapEntry*)(*(long*)a);
	}

	internal static unsafe cxt* alne(cxt* a, TextCmdMapEntry* _Parg, _Container_base0* _Pvector)
	{
		*(long*)a = (long)_Parg;
		return a;
	}

	internal static unsafe void alng(cxt* a, cxt* _Right)
	{
	}

	internal static unsafe cxv* alnh(cxu* a)
	{
		return (cxv*)a;
	}

	internal static unsafe cxv* alnj(cxw* a)
	{
		return (cxv*)a;
	}

	internal static unsafe cxx* alnk(cxx* _Val)
	{
		return _Val;
	}

	internal static unsafe TextCmdMapEntry* alnl(TextCmdMapEntry* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void alno(TextCmdMapEntry* _First, TextCmdMapEntry* _Last, cxv* _Al)
	{
	}

	internal static unsafe cxv* alnq(cxv* a)
	{
		return a;
	}

	internal static unsafe TextCmdMapEntry* alnr(TextCmdMapEntry* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void alnu(cxu* a, TextCmdMapEntry* _0, TextCmdMapEntry* _1)
	{
	}

	/// <summary>
	/// Returns the largest entry count that alnz and aloh accept. 1537228672809129301 times 12 is
	/// 18446744073709551612, which still fits in an unsigned 64-bit value.
	/// </summary>
	internal static unsafe ulong alny(cxu* a)
	{
		return 1537228672809129301uL;
	}

	internal static unsafe TextCmdMapEntry* alnz(cxv* a, ulong _Count)
	{
		if (_Count > 1537228672809129301uL)
		{
			abuo();
		}

		ulong num = _Count * 12;
		void* ptr = ((num >= 4096) ? acgn(num) : ((num == 0L) ? null : @new(num)));
		return (TextCmdMapEntry*)ptr;
	}

	internal static unsafe cxv* axoh(cxu* a)
	{
		return (cxv*)a;
	}

	internal static unsafe ulong alob(cxv* _0)
	{
		return 1537228672809129301uL;
	}

	internal static unsafe cxv* axoi(cxw* a)
	{
		return (cxv*)a;
	}

	internal static unsafe TextCmdMapEntry* alod(TextCmdMapEntry* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe TextCmdMapEntry* alog(TextCmdMapEntry** _It)
	{
		return (TextCmdMapEntry*)(*(long*)_It);
	}

	/// <summary>
	/// Returns the byte size of _Count entries, with the count checked against the same bound as
	/// alnz before the multiplication.
	/// </summary>
	internal static ulong aloh(ulong _Count)
	{
		if (_Count > 1537228672809129301uL)
		{
			abuo();
		}

		return _Count * 12;
	}

	internal static unsafe void aloj(cxz* a)
	{
	}

	internal static unsafe TextCmdMapEntry* alol(TextCmdMapEntry* _Val)
	{
		return _Val;
	}

	internal static unsafe void* alom(TextCmdMapEntry* _It)
	{
		return _It;
	}

	internal static unsafe TextCmdMapEntry* aloo(TextCmdMapEntry** _Val)
	{
		return (TextCmdMapEntry*)(*(long*)_Val);
	}

	internal static unsafe void aloy(TextEditorLabelFlyoutWin* a, dorviza_ustring* preview_text)
	{
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe LabelFlyoutPickerWrapper alpb(cyd* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		return (LabelFlyoutPickerWrapper)gCHandle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe LabelFlyoutPickerWrapper alpc(cyd* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		return (LabelFlyoutPickerWrapper)gCHandle.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe cyd* alpd(cyd* a, LabelFlyoutPickerWrapper t)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle intPtr2 = (GCHandle)intPtr;
		intPtr2.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void alpe(cyd* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a new GCHandle for t and stores its value in a's first 8 bytes. alpd only
	/// retargets that handle, and alpe frees it and zeroes the slot.
	/// </summary>
	internal static unsafe cyd* alpf(cyd* a, LabelFlyoutPickerWrapper t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	internal static unsafe void delete(void* _0, void* _1, ac.__clr_placement_new_t _2)
	{
	}

	internal static unsafe void* @new(ulong _0, void* _Where, ac.__clr_placement_new_t _2)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isAltKeyDown()
	{
		ushort num = (ushort)GetAsyncKeyState(18);
		return (num >> 15) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isShiftKeyDown()
	{
		ushort num = (ushort)GetAsyncKeyState(16);
		return (num >> 15) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isCtrlKeyDown()
	{
		ushort num = (ushort)GetAsyncKeyState(17);
		return (num >> 15) != 0;
	}

	/// <summary>
	/// Combines the three current modifier states into one mask: Shift 4, Ctrl 8, Alt 32. Example:
	/// Shift and Alt down give 36. HasAltModifier reads the Alt bit back.
	/// </summary>
	internal static uint MakeKeyFlags()
	{
		bool altDown = (((ushort)GetAsyncKeyState(18)) >> 15) != 0;
		bool ctrlDown = (((ushort)GetAsyncKeyState(17)) >> 15) != 0;
		uint shiftFlag = ((((ushort)GetAsyncKeyState(16)) >> 15) != 0) ? 4u : 0u;
		uint ctrlFlag = ctrlDown ? 8u : 0u;
		uint altFlag = altDown ? 32u : 0u;
		return altFlag | ctrlFlag | shiftFlag;
	}

	/// <summary>
	/// Sets the cursor to hcur. The editor and fText are not used.
	/// </summary>
	internal static unsafe void alpo(TextEditorWin* a, HICON__* hcur, int fText)
	{
		SetCursor(hcur);
	}

	internal static unsafe int alpr(TextEditorWin* a, int x, int y)
	{
		return SetCaretPos(x, y);
	}

	/// <summary>
	/// Same pattern as allc: it allocates 176 bytes, constructs the text editor window through
	/// alqp, and deletes the 176 bytes if construction throws. A null allocation returns null.
	/// </summary>
	internal static unsafe TextEditor* alqm(PageViewController* pvc, RTFText* pText)
	{
		TextEditorWin* ptr = (TextEditorWin*)@new(176uL);
		bool flag = false;
		TextEditorWin* result;
		try
		{
			if (ptr != null)
			{
				result = alqp(ptr, pvc, pText);
			}
			else
			{
				result = null;
			}

			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, 176uL);
			}
		}

		return (TextEditor*)result;
	}

	/// <summary>
	/// Converts an alignment code: 2 becomes abom, 3 becomes abon, and any other code becomes abpl.
	/// alqo maps the other way.
	/// </summary>
	internal static int alqn(int msrtfAlign)
	{
		switch (msrtfAlign)
		{
			case 2:
				return abom;
			case 3:
				return abon;
			default:
				return abpl;
		}
	}

	/// <summary>
	/// Reverse of alqn: abom gives 2, abon gives 3, and any other value, abpl included, gives 1.
	/// abom is checked first, so if abom and abon were equal the result would be 2.
	/// </summary>
	internal static int alqo(int layoutAlign)
	{
		if (layoutAlign == abom)
		{
			return 2;
		}

		int result;
		if (layoutAlign == abon)
		{
			result = 3;
		}
		else
		{
			result = 1;
		}

		return result;
	}

	/// <summary>
	/// Calls almi on the processor, then deletes its 40-byte block only when bit 0 of _0 is set.
	/// The pointer is returned either way.
	/// </summary>
	internal static unsafe void* alqs(TextCmdProcessorWin* a, uint _0)
	{
		almi(a);
		if ((_0 & 1u) != 0)
		{
			delete(a, 40uL);
		}

		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alre(TextEditorWin* a, int contextID, int itemID, View* pView)
	{
		return true;
	}

	/// <summary>
	/// Sets the input-method open state for hWnd. Both the status change and the context release
	/// happen only when ImmGetContext returned a context.
	/// </summary>
	internal static unsafe void alrq(TextEditorWin* a, HWND__* hWnd, int openFlag)
	{
		HIMC__* hIMC = ImmGetContext(hWnd);
		if (hIMC != null)
		{
			ImmSetOpenStatus(hIMC, openFlag);
			ImmReleaseContext(hWnd, hIMC);
		}
	}

	/// <summary>
	/// Calls ImmNotifyIME only when a context was obtained. ImmReleaseContext runs in both cases,
	/// including when hIMC is null.
	/// </summary>
	internal static unsafe void alrr(TextEditorWin* a, HWND__* hWnd)
	{
		HIMC__* hIMC = ImmGetContext(hWnd);
		if (hIMC != null)
		{
			ImmNotifyIME(hIMC, 21u, 1u, 0u);
		}

		ImmReleaseContext(hWnd, hIMC);
	}

	internal static unsafe void alsb(TextEditorWin* a, int width, int height)
	{
		alrx(a);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alss(TextEditorWin* a)
	{
		return true;
	}

	/// <summary>
	/// Replaces the owned RTF window: the new pointer is stored first, then the old window, if any,
	/// goes to altv with flag 1.
	/// </summary>
	internal static unsafe void altm(cyp* a, RTFWindow* _Ptr)
	{
		RTFWindow* num = (RTFWindow*)(*(long*)a);
		*(long*)a = (long)_Ptr;
		if (num != null)
		{
			altv(num, 1u);
		}
	}

	internal static unsafe RTFWindow* altn(cyp* a)
	{
		return (RTFWindow*)(*(long*)a);
	}

	/// <summary>
	/// Passes the held window to altv with flag 1 but leaves the slot unchanged, so the slot still
	/// holds the old address afterward.
	/// </summary>
	internal static unsafe void alto(cyp* a)
	{
		RTFWindow* num = (RTFWindow*)(*(long*)a);
		if (num != null)
		{
			altv(num, 1u);
		}
	}

	internal static unsafe void alts(cyo* a)
	{
	}

	internal static unsafe cyr* altt(cyq* a)
	{
		return (cyr*)a;
	}

	internal static unsafe void altu(cyr* a, RTFWindow* _Ptr)
	{
		if (_Ptr != null)
		{
			altv(_Ptr, 1u);
		}
	}

	internal static unsafe pp* altx(mm* a, pp* b)
	{
		return b;
	}

	internal static unsafe cyp* alty(cyp* a)
	{
		*(long*)a = 0L;
		return a;
	}

	/// <summary>
	/// True when the slot holds a non-null window. The second argument is not read. aluc is the
	/// opposite test, and alud gives the same answer as this method through a byte flag.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool altz(cyp* _Left, void* _Right)
	{
		return *(long*)_Left != 0L;
	}

	internal static unsafe RTFWindow* alua(RTFWindow** _Val, RTFWindow** _New_val)
	{
		IntPtr mem = ((IntPtr)(*(long*)_Val));
		*(long*)_Val = *(long*)_New_val;
		return (RTFWindow*)mem.ToPointer();
	}

	internal static unsafe cyq* alub(cyq* a, _Zero_then_variadic_args_t _)
	{
		*(long*)a = 0L;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool aluc(cyp* _Left, void* _)
	{
		return *(long*)_Left == 0L;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alud(cyp* a)
	{
		int num;
		if (*(long*)a == 0L)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}

		int num2 = (byte)num;
		return (1 & (uint)num2) != 0;
	}

	internal static unsafe void* @new(ulong _0, void* _Where, fs.__clr_placement_new_t _2)
	{
		return _Where;
	}

	internal static unsafe dorviza.ui.Toolbar.ToolbarItem* alug(dorviza.ui.Toolbar.ToolbarItem* a, dorviza.ui.Command* pCmd)
	{
		*(long*)a = (long)pCmd;
		return a;
	}

	internal static unsafe void alup(czh* a)
	{
		apmz((dorviza_ustring*)a);
	}

	/// <summary>
	/// Returns the address 32 bytes past the pointer stored in a. alvb computes the same address.
	/// </summary>
	internal static unsafe czi* alur(cze* a)
	{
		return (czi*)(*(long*)a + 32);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alus(czj* a, czj* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe czk* alut(czk* a, PopupMenuTool t)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle intPtr2 = (GCHandle)intPtr;
		intPtr2.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void aluu(czk* a)
	{
		IntPtr intPtr = ((IntPtr)(*(long*)a));
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a GCHandle for t and stores it in a. The overload with no t allocates a handle
	/// whose target is null, so alut can fill it later.
	/// </summary>
	internal static unsafe czk* aluv(czk* a, PopupMenuTool t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe czk* aluv(czk* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	internal static unsafe cze* alux(czl* a, cze* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe cze* aluy(cze* a, czm* _0, czn* _1)
	{
		*(long*)a = (long)_0;
		return a;
	}

	internal static unsafe czj* aluz(czj* a, czm* _0, czn* _1)
	{
		*(long*)a = (long)_0;
		return a;
	}

	internal static unsafe czi* alva(czi* _Val)
	{
		return _Val;
	}

	internal static unsafe czi* alvb(cze* a)
	{
		return (czi*)(*(long*)a + 32);
	}
}
