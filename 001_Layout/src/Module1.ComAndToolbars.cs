/*
 * Provides the low-level helpers that the rest of Module1 calls on raw pointers: iterator and node
 * routines for several set and vector containers, GCHandle slots that let native memory refer to
 * managed UI objects, COM error and VARIANT helpers, and small numeric utilities for colors,
 * angles, clamping and line widths. Each container is reached only through 8-byte words read or
 * written with long casts. Iterators are therefore single pointers that are compared, offset or
 * advanced by fixed byte counts. Node allocation and freeing pair by size: the string and name
 * sets allocate and free 72-byte nodes, and image-file nodes are freed at 40 bytes. GCHandle slots
 * follow an order: a handle is allocated into a slot, read or retargeted while it is live, then
 * freed, which zeroes the slot.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Two iterators are equal when their first 8-byte words, the node pointers, match; nothing
    /// else in the iterator is compared.
    /// </summary>
    internal static unsafe bool StringSetIteratorEquals(std.czj* a, std.czj* _Right)
    {
        return *((long*)(a)) == *((long*)(_Right));
    }

    /// <summary>
    /// Stores the node pointer as the iterator's only word; _Plist is accepted but not recorded, so
    /// the iterator keeps no link back to its container.
    /// </summary>
    internal static unsafe std.czf* StringSetConstIteratorConstruct(std.czf* a, std.czm* _Pnode, std.czn* _Plist)
    {
        *((long*)(a)) = ((long)(_Pnode));
        return a;
    }

    /// <summary>
    /// Reinterprets the set pointer as its inner value block at the same address; no offset is
    /// applied, so both views share storage.
    /// </summary>
    internal static unsafe std.czn* StringSetGetScary(std.czl* a)
    {
        return ((std.czn*)(a));
    }

    /// <summary>
    /// Yields the element stored 32 bytes past the start of the node the iterator points to, so the
    /// iterator must reference a real node; a zeroed iterator would yield address 32.
    /// </summary>
    internal static unsafe std.czi* StringSetIteratorDeref(std.czj* a)
    {
        return ((std.czi*)(*((long*)(a)) + 32L));
    }

    internal static unsafe std.czi* StringSetForwardValue(std.czi* _Val)
    {
        return _Val;
    }

    internal static unsafe std.czn* StringSetForwardScary(std.czn* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the set's first word into the iterator, so the iterator starts at whatever node that
    /// word addresses.
    /// </summary>
    internal static unsafe std.czr* StringSetMakeIterator(std.cze* a, std.czr* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    internal static unsafe std.czn* StringSetGetScaryAlt(std.czl* a)
    {
        return ((std.czn*)(a));
    }

    internal static unsafe std.czr* StringSetIteratorConstruct(std.czr* a, std.czm* A_0, std.czn* A_1)
    {
        *((long*)(a)) = ((long)(A_0));
        return a;
    }

    /// <summary>
    /// Has no effect; calling it changes no state.
    /// </summary>
    internal static unsafe void StringSetOrphanPointer(std.czn* a, std.czm* _Ptr)
    {
    }

    /// <summary>
    /// The allocator view shares the set's address, so no separate allocator object exists to
    /// locate.
    /// </summary>
    internal static unsafe std.czs* StringSetGetAllocator(std.czl* a)
    {
        return ((std.czs*)(a));
    }

    internal static unsafe std.czs* StringSetGetPairAllocator(std.czt* a)
    {
        return ((std.czs*)(a));
    }

    internal static unsafe dorviza.ui.Toolbar.ToolbarItem** ForwardToolbarItem(dorviza.ui.Toolbar.ToolbarItem** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.czh* StringSetForwardKey(std.czh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.czn* StringSetForwardScaryAlt(std.czn* _Val)
    {
        return _Val;
    }

    internal static unsafe std.aig* StringSetGetContainerBase(std.czl* a)
    {
        return ((std.aig*)(a));
    }

    internal static unsafe std.aig* StringSetGetContainerBaseFromValue(std.czv* a)
    {
        return ((std.aig*)(a));
    }

    /// <summary>
    /// The string occupies the start of the stored value, so the cast needs no offset.
    /// </summary>
    internal static unsafe dorviza.utils.dorviza_ustring* StringSetValueAsUstring(std.czi* _Val)
    {
        return ((dorviza.utils.dorviza_ustring*)(_Val));
    }

    /// <summary>
    /// Destroys the string in the node through apmz; the allocator argument is ignored, and the
    /// node's memory is left for StringSetDeallocateNode.
    /// </summary>
    internal static unsafe void StringSetDestroyValue(std.czs* __unnamed000, std.czi* _Ptr)
    {
        apmz(((dorviza.utils.dorviza_ustring*)(_Ptr)));
    }

    /// <summary>
    /// Frees exactly 72 bytes, the same per-node size that StringSetAllocateNodes multiplies by, so
    /// the two values must change together.
    /// </summary>
    internal static unsafe void StringSetDeallocateNode(std.czs* _Al, std.czm* _Ptr)
    {
        delete(((void*)(_Ptr)), 72ul);
    }

    /// <summary>
    /// Runs the string destructor first, then frees the 40-byte block only when bit 0 of A_0 is
    /// set; with A_0 = 0 only the contents are destroyed and the memory stays allocated. The same
    /// pointer is returned either way.
    /// </summary>
    internal static unsafe void* StringSetValueDeletingDestructor(std.czi* a, uint A_0)
    {
        apmz(((dorviza.utils.dorviza_ustring*)(a)));
        if ((A_0 & 1) != 0)
        {
            delete(((void*)(a)), 40ul);
        }
        return ((void*)(a));
    }

    internal static unsafe void StringSetValueDestructor(std.czi* a)
    {
        apmz(((dorviza.utils.dorviza_ustring*)(a)));
    }

    internal static unsafe dorviza.utils.dorviza_ustring* StringSetKeyAsUstring(std.czh* _Val)
    {
        return ((dorviza.utils.dorviza_ustring*)(_Val));
    }

    /// <summary>
    /// Clearing is delegated to alwv on the same address, viewed as a different container type.
    /// </summary>
    internal static unsafe void StringSetTidyNodes(std.dac* a)
    {
        alwv(((std.daa*)(a)));
    }

    /// <summary>
    /// Returns a fixed upper bound on element count; StringSetAllocateNodes rejects counts above
    /// this same value.
    /// </summary>
    internal static unsafe ulong StringSetMaxSize(std.czl* a)
    {
        return 256204778801521550UL;
    }

    internal static unsafe std.czs* StringSetGetAllocatorAlt(std.czl* a)
    {
        return ((std.czs*)(a));
    }

    internal static unsafe ulong StringSetAllocatorMaxSize(std.czs* A_0)
    {
        return 256204778801521550UL;
    }

    internal static unsafe std.czs* StringSetGetPairAllocatorAlt(std.czt* a)
    {
        return ((std.czs*)(a));
    }

    internal static unsafe std.cze* StringSetForwardIterator(std.cze* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void StringSetDestroyNodePointer(std.czm** _Obj)
    {
    }

    /// <summary>
    /// Swaps in a new node pointer and returns the previous one: with *_Val = P and *_New_val = Q,
    /// afterwards *_Val is Q and P is returned, while *_New_val is left unchanged.
    /// </summary>
    internal static unsafe std.czm* StringSetExchangeNode(std.czm** _Val, void** _New_val)
    {
        long _Old_val = *((long*)(_Val));
        *((long*)(_Val)) = *((long*)(_New_val));
        return ((std.czm*)(_Old_val));
    }

    /// <summary>
    /// Gets raw storage for _Count nodes of 72 bytes each and chooses the allocation path by the
    /// total size.
    /// </summary>
    internal static unsafe std.czm* StringSetAllocateNodes(std.czs* a, ulong _Count)
    {
        // The bound is checked before the multiply; at the bound itself, 72 times the count still
        // fits in a ulong.
        if (_Count > 256204778801521550UL)
        {
            abuo();
        }
        ulong _Bytes = _Count * 72;
        void* _Result;
        // Example: 2 nodes need 144 bytes and go through @new, while 57 nodes need 4104 bytes,
        // which reaches the 4096 threshold and goes through acgn.
        if (_Bytes >= 4096)
        {
            _Result = acgn(_Bytes);
        }
        else if (_Bytes != 0)
        {
            _Result = @new(_Bytes);
        }
        else
        {
            // A count of zero returns null without calling any allocator, so callers must not
            // dereference the result of an empty request.
            _Result = null;
        }
        return ((std.czm*)(_Result));
    }

    internal static unsafe std.czm** StringSetForwardNodePointer(std.czm** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the node pointer word from a into the slot _Obj; the source is neither cleared nor
    /// otherwise changed.
    /// </summary>
    internal static unsafe void StringSetConstructNodePointer(std.czm** _Obj, std.czm** a)
    {
        *((long*)(_Obj)) = *((long*)(a));
    }

    internal static unsafe std.czm** StringSetForwardNodePointerAlt(std.czm** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* StringSetValueAddress(std.czi* _It)
    {
        return ((void*)(_It));
    }

    internal static unsafe std.czm** StringSetForwardNodePointerValue(std.czm** _Val)
    {
        return _Val;
    }

    internal static unsafe void* StringSetNodePointerAddress(std.czm** _It)
    {
        return ((void*)(_It));
    }

    internal static unsafe dorviza.ui.Toolbar.ToolbarItem** ForwardToolbarItemAlt(dorviza.ui.Toolbar.ToolbarItem** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Record vector iterators are a single element pointer, and inequality compares only that
    /// word.
    /// </summary>
    internal static unsafe bool RecordIteratorNotEquals(std.daj* a, std.daj* _Right)
    {
        return *((long*)(a)) != *((long*)(_Right));
    }

    /// <summary>
    /// The iterator word itself is the element address, unlike the set iterators, which add an
    /// offset into a node.
    /// </summary>
    internal static unsafe dorviza.utils.akc* RecordIteratorDeref(std.daj* a)
    {
        return ((dorviza.utils.akc*)(*((long*)(a))));
    }

    internal static unsafe std.daj* RecordVectorMakeIterator(std.bgr* a, std.daj* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    internal static unsafe bool RecordIteratorEquals(std.daj* a, std.daj* _Right)
    {
        return *((long*)(a)) == *((long*)(_Right));
    }

    /// <summary>
    /// Advances by 16 bytes, one record element: three increments from address B reach B + 48.
    /// </summary>
    internal static unsafe std.daj* RecordIteratorIncrement(std.daj* a)
    {
        *((long*)(a)) = *((long*)(a)) + 16L;
        return a;
    }

    /// <summary>
    /// Stores _Parg as the element pointer; the container pointer is ignored.
    /// </summary>
    internal static unsafe std.daj* RecordIteratorConstruct(std.daj* a, dorviza.utils.akc* _Parg, std._Container_base0* _Pvector)
    {
        *((long*)(a)) = ((long)(_Parg));
        return a;
    }

    /// <summary>
    /// Performs no compatibility check, so any two iterators are accepted.
    /// </summary>
    internal static unsafe void RecordIteratorCompat(std.daj* a, std.daj* _Right)
    {
    }

    internal static unsafe std.bng* ForwardRecordValue(std.bng* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Runs acsc on the object, then frees its 24-byte block only when bit 0 of A_0 is set, and
    /// returns the original pointer either way.
    /// </summary>
    internal static unsafe void* ObjectDeletingDestructor(std.ahu* a, uint A_0)
    {
        acsc(a);
        if ((A_0 & 1) != 0)
        {
            delete(((void*)(a)), 24ul);
        }
        return ((void*)(a));
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe layout.RubyConsole GetRubyConsole(dam* a)
    {
        // The slot's 8-byte word holds a GCHandle converted to an integer. Rebuilding the handle
        // from it and reading Target yields the managed console, so the slot must hold a live
        // handle from AllocRubyConsoleHandle.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        return (layout.RubyConsole)(_Hnd.Target);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeRubyConsoleHandle(dam* a)
    {
        // Freeing the handle lets the console be collected. Zeroing the slot afterwards means the
        // stale handle value no longer sits in native memory, and the slot must be reallocated
        // before any further read.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        _Hnd.Free();
        *((long*)(a)) = 0;
    }

    internal static unsafe dam* AllocRubyConsoleHandle(dam* a, layout.RubyConsole t)
    {
        // GCHandle.Alloc with the default Normal type keeps t reachable until the handle is freed.
        // The handle's integer value overwrites the slot, so a handle already there must be freed
        // first.
        System.IntPtr _Hnd = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(t)));
        *((long*)(a)) = ((long)(_Hnd.ToPointer()));
        return a;
    }

    internal static unsafe void delete(void* A_0, void* A_1, av.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Placement form: returns _Where unchanged and allocates nothing, so the caller supplies the
    /// storage; the matching delete overloads do nothing.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, av.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Tears down the helper window and its GDI object; the null check on vrz makes a second call
    /// skip the window steps.
    /// </summary>
    internal static unsafe void DestroyHelperWindow()
    {
        if (vrz != null)
        {
            // Passing 0 hides the window before it is destroyed.
            ShowWindow(vrz, 0);
            DestroyWindow(vrz);
            // Clearing vrz lets later code and repeated calls see that no window exists.
            vrz = null;
        }
        if (vry != null)
        {
            DeleteObject(((void*)(vry)));
        }
    }

    internal static unsafe void delete(void* A_0, void* A_1, gd.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, gd.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, fc.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void delete(void* A_0, void* A_1, fc.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Registers amam with _atexit_m so that it runs at exit.
    /// </summary>
    internal static unsafe void RegisterStaticCleanup()
    {
        _atexit_m((delegate*<void>)(&amam));
    }

    internal static unsafe void StaticCleanup()
    {
        acns();
    }

    /// <summary>
    /// A negative HRESULT signals failure; zero and positive success codes pass through without
    /// action, so hr = 1 does not raise.
    /// </summary>
    internal static void CheckComError(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    internal static unsafe _variant_t* CopyVariant(_variant_t* a, _variant_t* varSrc)
    {
        // The destination must be initialized before VariantCopy, because VariantCopy clears its
        // destination first and would otherwise try to release uninitialized contents.
        VariantInit(((tagVARIANT*)(a)));
        int _Hr = VariantCopy(((tagVARIANT*)(a)), ((tagVARIANT*)(varSrc)));
        if (_Hr < 0)
        {
            // On failure the error is raised through _com_issue_error instead of being returned to
            // the caller.
            _com_issue_error(_Hr);
        }
        return a;
    }

    internal static unsafe void NameSetKeyDestructor(std.dbz* a)
    {
        apmz(((dorviza.utils.dorviza_ustring*)(a)));
    }

    internal static unsafe bool NameSetIteratorNotEquals(std.dca* a, std.dca* _Right)
    {
        return *((long*)(a)) != *((long*)(_Right));
    }

    /// <summary>
    /// Advancing is delegated to ambx, which updates this same iterator in place; the iterator is
    /// returned for chaining.
    /// </summary>
    internal static unsafe std.dca* NameSetIteratorIncrement(std.dca* a)
    {
        ambx(((std.dch*)(a)));
        return a;
    }

    /// <summary>
    /// As in the string set, the element lives 32 bytes into the node.
    /// </summary>
    internal static unsafe std.dcb* NameSetIteratorDeref(std.dca* a)
    {
        return ((std.dcb*)(*((long*)(a)) + 32L));
    }

    internal static unsafe std.dcd* NameSetMakeIterator(std.dcc* a, std.dcd* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Infragistics.Win.UltraWinToolbars.UltraToolbarsManager GetToolbarsManager(ctw* a)
    {
        // The slot must hold a live handle, because reading Target on a handle that has not been
        // allocated throws InvalidOperationException.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        return (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)(_Hnd.Target);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical]
    internal static unsafe ctw* SetToolbarsManager(ctw* a, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager t)
    {
        // Retargets the existing handle instead of allocating a new one, so the slot must already
        // hold an allocated handle; the old target loses this handle's reference.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        _Hnd.Target = t;
        return a;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Infragistics.Win.UltraWinToolbars.PopupMenuTool GetPopupMenuTool(czk* a)
    {
        // Uses the same GCHandle slot pattern as the toolbars manager, read-only. The cast throws
        // InvalidCastException if the handle targets another type, and a null target returns null.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        return (Infragistics.Win.UltraWinToolbars.PopupMenuTool)(_Hnd.Target);
    }

    internal static unsafe std.dcd* NameSetConstIteratorConstruct(std.dcd* a, std.dce* A_0, std.dcf* A_1)
    {
        *((long*)(a)) = ((long)(A_0));
        return a;
    }

    internal static unsafe std.dca* NameSetIteratorConstruct(std.dca* a, std.dce* A_0, std.dcf* A_1)
    {
        *((long*)(a)) = ((long)(A_0));
        return a;
    }

    internal static unsafe std.dcb* NameSetForwardValue(std.dcb* _Val)
    {
        return _Val;
    }

    internal static unsafe bool NameSetIteratorEquals(std.dca* a, std.dca* _Right)
    {
        return *((long*)(a)) == *((long*)(_Right));
    }

    internal static unsafe std.dcb* NameSetIteratorDerefAlt(std.dca* a)
    {
        return ((std.dcb*)(*((long*)(a)) + 32L));
    }

    internal static unsafe std.dch* NameSetUncheckedIteratorConstruct(std.dch* a, std.dce* _Pnode, std.dcf* _Plist)
    {
        *((long*)(a)) = ((long)(_Pnode));
        return a;
    }

    internal static unsafe void NameSetOrphanPointer(std.dcf* a, std.dce* _Ptr)
    {
    }

    internal static unsafe std.dcf* NameSetGetScary(std.dcc* a)
    {
        return ((std.dcf*)(a));
    }

    internal static unsafe std.dci* NameSetGetAllocator(std.dcc* a)
    {
        return ((std.dci*)(a));
    }

    internal static unsafe std.dci* NameSetGetPairAllocator(std.dcj* a)
    {
        return ((std.dci*)(a));
    }

    internal static unsafe std.dcb* NameSetForwardValueAlt(std.dcb* _Val)
    {
        return _Val;
    }

    internal static unsafe std.dcf* NameSetForwardScary(std.dcf* _Val)
    {
        return _Val;
    }

    internal static unsafe layout.ToolbarWin** ForwardToolbarWin(layout.ToolbarWin** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dbz* NameSetForwardKey(std.dbz* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the old node pointer after writing the new one in its place; the source slot keeps
    /// its value.
    /// </summary>
    internal static unsafe std.dce* NameSetExchangeNode(std.dce** _Val, std.dce** _New_val)
    {
        long _Old_val = *((long*)(_Val));
        *((long*)(_Val)) = *((long*)(_New_val));
        return ((std.dce*)(_Old_val));
    }

    internal static unsafe std.dcb* NameSetPassValue(std.dcb* _Val)
    {
        return _Val;
    }

    internal static unsafe void NameSetDestroyValue(std.dci* __unnamed000, std.dcb* _Ptr)
    {
        apmz(((dorviza.utils.dorviza_ustring*)(_Ptr)));
    }

    /// <summary>
    /// Frees 72 bytes, matching the per-node size that NameSetAllocateNodes uses.
    /// </summary>
    internal static unsafe void NameSetDeallocateNode(std.dci* _Al, std.dce* _Ptr)
    {
        delete(((void*)(_Ptr)), 72ul);
    }

    /// <summary>
    /// Bit 0 of A_0 decides whether the 40-byte block is freed after the string is destroyed.
    /// </summary>
    internal static unsafe void* NameSetValueDeletingDestructor(std.dcb* a, uint A_0)
    {
        apmz(((dorviza.utils.dorviza_ustring*)(a)));
        if ((A_0 & 1) != 0)
        {
            delete(((void*)(a)), 40ul);
        }
        return ((void*)(a));
    }

    internal static unsafe void NameSetValueDestructor(std.dcb* a)
    {
        apmz(((dorviza.utils.dorviza_ustring*)(a)));
    }

    internal static unsafe dorviza.utils.dorviza_ustring* NameSetKeyAsUstring(std.dbz* _Val)
    {
        return ((dorviza.utils.dorviza_ustring*)(_Val));
    }

    internal static unsafe void NameSetTidyNodes(std.dcr* a)
    {
        amdc(((std.dcp*)(a)));
    }

    /// <summary>
    /// This is the same fixed bound that NameSetAllocateNodes checks _Count against.
    /// </summary>
    internal static unsafe ulong NameSetMaxSize(std.dcc* a)
    {
        return 256204778801521550UL;
    }

    internal static unsafe std.dci* NameSetGetAllocatorAlt(std.dcc* a)
    {
        return ((std.dci*)(a));
    }

    internal static unsafe ulong NameSetAllocatorMaxSize(std.dci* A_0)
    {
        return 256204778801521550UL;
    }

    internal static unsafe std.dci* NameSetGetPairAllocatorAlt(std.dcj* a)
    {
        return ((std.dci*)(a));
    }

    internal static unsafe std.dcd* NameSetForwardIterator(std.dcd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NameSetDestroyNodePointer(std.dce** _Obj)
    {
    }

    internal static unsafe std.dce* NameSetExchangeNodeRaw(std.dce** _Val, void** _New_val)
    {
        long _Old_val = *((long*)(_Val));
        *((long*)(_Val)) = *((long*)(_New_val));
        return ((std.dce*)(_Old_val));
    }

    internal static unsafe std.dcf* NameSetGetScaryAlt(std.dcc* a)
    {
        return ((std.dcf*)(a));
    }

    internal static unsafe std.aig* NameSetGetContainerBase(std.dcc* a)
    {
        return ((std.aig*)(a));
    }

    internal static unsafe std.aig* NameSetGetContainerBaseFromValue(std.dct* a)
    {
        return ((std.aig*)(a));
    }

    internal static unsafe std.dce* NameSetAllocateNodes(std.dci* a, ulong _Count)
    {
        if (_Count > 256204778801521550UL)
        {
            abuo();
        }
        ulong _Bytes = _Count * 72;
        void* _Result;
        if (_Bytes >= 4096)
        {
            _Result = acgn(_Bytes);
        }
        else if (_Bytes != 0)
        {
            _Result = @new(_Bytes);
        }
        else
        {
            _Result = null;
        }
        return ((std.dce*)(_Result));
    }

    internal static unsafe dorviza.utils.dorviza_ustring* NameSetValueAsUstring(std.dcb* _Val)
    {
        return ((dorviza.utils.dorviza_ustring*)(_Val));
    }

    internal static unsafe std.dce** NameSetForwardNodePointer(std.dce** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NameSetConstructNodePointer(std.dce** _Obj, std.dce** a)
    {
        *((long*)(_Obj)) = *((long*)(a));
    }

    internal static unsafe std.dce** NameSetForwardNodePointerAlt(std.dce** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dcf* NameSetForwardScaryAlt(std.dcf* _Val)
    {
        return _Val;
    }

    internal static unsafe void* NameSetValueAddress(std.dcb* _It)
    {
        return ((void*)(_It));
    }

    internal static unsafe std.dce** NameSetForwardNodePointerValue(std.dce** _Val)
    {
        return _Val;
    }

    internal static unsafe void* NameSetNodePointerAddress(std.dce** _It)
    {
        return ((void*)(_It));
    }

    internal static unsafe dorviza.ui.Toolbar** ForwardToolbar(dorviza.ui.Toolbar** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies _Count UTF-16 chars at 2 bytes each, so 5 chars move 10 bytes. memmove handles
    /// overlapping ranges correctly, and the destination is returned.
    /// </summary>
    internal static unsafe char* CopyWideChars(char* _First1, char* _First2, ulong _Count)
    {
        memmove(((void*)(_First1)), ((void*)(_First2)), _Count * 2);
        return _First1;
    }

    internal static unsafe std.po* ReturnSelf(std.po* a)
    {
        return a;
    }

    internal static unsafe bool EntryIteratorNotEquals(std.ddk* a, std.ddk* _Right)
    {
        return *((long*)(a)) != *((long*)(_Right));
    }

    internal static unsafe std.csl* EntryIteratorDeref(std.ddk* a)
    {
        return ((std.csl*)(*((long*)(a))));
    }

    internal static unsafe std.ddk* EntryVectorMakeIterator(std.cng* a, std.ddk* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    internal static unsafe bool EntryIteratorEquals(std.ddk* a, std.ddk* _Right)
    {
        return *((long*)(a)) == *((long*)(_Right));
    }

    /// <summary>
    /// Entry elements are 64 bytes apart, so one increment moves the pointer from B to B + 64.
    /// </summary>
    internal static unsafe std.ddk* EntryIteratorIncrement(std.ddk* a)
    {
        *((long*)(a)) = *((long*)(a)) + 64L;
        return a;
    }

    internal static unsafe std.ddk* EntryIteratorConstruct(std.ddk* a, std.csl* _Parg, std._Container_base0* _Pvector)
    {
        *((long*)(a)) = ((long)(_Parg));
        return a;
    }

    internal static unsafe void EntryIteratorCompat(std.ddk* a, std.ddk* _Right)
    {
    }

    internal static unsafe std.ctu* ForwardEntryValue(std.ctu* _Val)
    {
        return _Val;
    }

    internal static unsafe ILayoutApp* ReturnLayoutApp(ILayoutApp* a)
    {
        return a;
    }

    /// <summary>
    /// Passes the container, together with its first word, to amfw, which performs the insert.
    /// </summary>
    internal static unsafe void AppendString(std.azh* a, dorviza.utils.dorviza_ustring* _Val)
    {
        amfw(a, *((long*)(a)), _Val);
    }

    internal static unsafe void StringListNoop(std.azl* a)
    {
    }

    /// <summary>
    /// Copy-constructs the string at _Ptr from a through apmy; the allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructStringCopy(std.azm* __unnamed000, dorviza.utils.dorviza_ustring* _Ptr, dorviza.utils.dorviza_ustring* a)
    {
        apmy(_Ptr, a);
    }

    /// <summary>
    /// IsEqualGUID returns nonzero when all 16 bytes match, and that result is mapped to bool.
    /// </summary>
    internal static unsafe bool GuidEquals(_GUID* guidOne, _GUID* guidOther)
    {
        return IsEqualGUID(guidOne, guidOther) != 0;
    }

    internal static unsafe IUnknown* ReturnUnknown(IUnknown* a)
    {
        return a;
    }

    internal static unsafe void delete(void* A_0, void* A_1, dm.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dm.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe IClassFactory* ReturnClassFactory(IClassFactory* a)
    {
        return a;
    }

    /// <summary>
    /// Returns 0 (S_OK) for both lock and unlock without tracking any count, so fLock has no
    /// effect.
    /// </summary>
    internal static unsafe int ClassFactoryLockServer(dorviza.CClassFactory* a, int fLock)
    {
        return 0;
    }

    internal static unsafe int UnregisterTypeLibrary(dorviza.COutofProcServer* a, _GUID* libID)
    {
        // Removes the registration of type library version 1.0 for the Win32 platform under a
        // fixed locale id. The HRESULT is returned unchanged for the caller to check.
        return UnRegisterTypeLib(libID, 1, 0, 2048u, tagSYSKIND.SYS_WIN32);
    }

    /// <summary>
    /// Returns minimum_value for values below it, otherwise the lesser of value and maximum_value:
    /// Clamp(-3, 0, 10) gives 0, Clamp(7, 0, 10) gives 7, and Clamp(15, 0, 10) gives 10.
    /// </summary>
    internal static int Clamp(int value, int minimum_value, int maximum_value)
    {
        if (value < minimum_value)
        {
            return minimum_value;
        }
        return value <= maximum_value ? value : maximum_value;
    }

    /// <summary>
    /// Only Checked maps to Unchecked; both Unchecked and Indeterminate map to Checked, so the
    /// result is never Indeterminate.
    /// </summary>
    internal static System.Windows.Forms.CheckState ToggledCheckState(System.Windows.Forms.CheckBox check_box)
    {
        return check_box.CheckState != System.Windows.Forms.CheckState.Checked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
    }

    internal static unsafe layout.DashPattern* DashPatternIteratorDeref(std.ddt* a)
    {
        return ((layout.DashPattern*)(*((long*)(a))));
    }

    /// <summary>
    /// Colors are packed as 0xAARRGGBB with alpha in the top byte, so 0x80102030 gives 0x80.
    /// </summary>
    internal static byte GetAlpha(uint color)
    {
        return ((byte)(color >> 24));
    }

    /// <summary>
    /// Shifts right by 16 and truncates to a byte, so 0x80102030 gives 0x10.
    /// </summary>
    internal static byte GetRed(uint color)
    {
        return ((byte)(color >> 16));
    }

    /// <summary>
    /// Shifts right by 8 and truncates, so 0x80102030 gives 0x20.
    /// </summary>
    internal static byte GetGreen(uint color)
    {
        return ((byte)(color >> 8));
    }

    /// <summary>
    /// Masks the low byte, so 0x80102030 gives 0x30.
    /// </summary>
    internal static byte GetBlue(uint color)
    {
        return ((byte)(color & 255));
    }

    /// <summary>
    /// Builds 0xAARRGGBB by shifting in one byte at a time: MakeArgb(0x80, 0x10, 0x20, 0x30) yields
    /// 0x80102030, the inverse of the four getters.
    /// </summary>
    internal static uint MakeArgb(byte a, byte r, byte g, byte b)
    {
        return (((((uint)(a)) << 8) | r) << 8 | g) << 8 | b;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical]
    internal static unsafe cli* SetColorFormHandle(cli* a, layout.ColorForm t)
    {
        // Retargets the handle already in the slot, so the slot must hold an allocated handle,
        // such as one from the single-argument ConstructColorFormHandle.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        _Hnd.Target = t;
        return a;
    }

    internal static unsafe cli* ConstructColorFormHandle(cli* a, cli* r)
    {
        // Allocates a fresh handle to the form that r's handle targets. Each of a and r then owns
        // a separate handle, so freeing one leaves the other valid.
        System.IntPtr _Hnd = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(r))))).Target)));
        *((long*)(a)) = ((long)(_Hnd.ToPointer()));
        return a;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe cli* ConstructColorFormHandle(cli* a)
    {
        // Allocates a handle with no target, so the slot is immediately valid for
        // SetColorFormHandle to fill in later.
        System.IntPtr _Hnd = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        *((long*)(a)) = ((long)(_Hnd.ToPointer()));
        return a;
    }

    /// <summary>
    /// The comparison is strict: a difference equal to tol counts as not equal, and tol 0 never
    /// matches. NearlyEqual(1.0, 1.05, 0.1) is true.
    /// </summary>
    internal static bool NearlyEqual(double val1, double val2, double tol)
    {
        return System.Math.Abs(val1 - val2) < tol;
    }

    /// <summary>
    /// The folder path string sits at the start of the structure, so the cast needs no offset.
    /// </summary>
    internal static unsafe dorviza.utils.dorviza_ustring* ImagePatternFolderPath(layout.ImagePatternFolder* a)
    {
        return ((dorviza.utils.dorviza_ustring*)(a));
    }

    internal static double DegreesToRadians(double degrees)
    {
        // Multiplies by pi/180, so 180 degrees gives about 3.14159 and 90 degrees gives about
        // 1.5708.
        return (double)(degrees * 0.0174532925199433);
    }

    internal static unsafe void ImageFileMapTidy(std.bzi* a)
    {
        // Passes the same address as both the container and its allocator to amik.
        amik(((std.cap*)(a)), ((std.cbe*)(a)));
    }

    /// <summary>
    /// Zeroes the iterator's node pointer so it refers to no node.
    /// </summary>
    internal static unsafe std.can* ImageFileIteratorInit(std.can* a)
    {
        *((long*)(a)) = 0;
        return a;
    }

    internal static unsafe bool ImageFileIteratorNotEquals(std.can* a, std.can* _Right)
    {
        return *((long*)(a)) != *((long*)(_Right));
    }

    internal static unsafe layout.ImageFileReference** ImageFileIteratorDeref(std.can* a)
    {
        // Returns the address of the ImageFileReference pointer stored 32 bytes into the node, not
        // the reference itself.
        return ((layout.ImageFileReference**)(*((long*)(a)) + 32L));
    }

    internal static unsafe std.cat* ImageFileUncheckedIteratorInit(std.cat* a)
    {
        *((long*)(a)) = 0;
        return a;
    }

    internal static unsafe std.can* ImageFileMakeIterator(std.cah* a, std.can* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    internal static unsafe void ImageFileSetTidy(std.cah* a)
    {
        amik(((std.cap*)(a)), ((std.cbe*)(a)));
    }

    internal static unsafe std.bzp* ImageFileOtherIteratorInit(std.bzp* a)
    {
        *((long*)(a)) = 0;
        return a;
    }

    internal static unsafe std.bzn* ImageFileOtherIteratorInitAlt(std.bzn* a)
    {
        *((long*)(a)) = 0;
        return a;
    }

    internal static unsafe std.bzp* ImageFileOtherMakeIterator(std.bzf* a, std.bzp* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    internal static unsafe std.bzn* ImageFileOtherMakeIteratorAlt(std.bze* a, std.bzn* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    internal static unsafe bool ImageFileIteratorEquals(std.can* a, std.can* _Right)
    {
        return *((long*)(a)) == *((long*)(_Right));
    }

    internal static unsafe std.can* ImageFileIteratorIncrement(std.can* a)
    {
        // Advances in place through amih, viewing the iterator as its unchecked form at the same
        // address.
        amih(((std.cat*)(a)));
        return a;
    }

    /// <summary>
    /// Stores the node pointer returned by amio into the set's first word, which
    /// ImageFileMakeIterator later reads.
    /// </summary>
    internal static unsafe void ImageFileSetInitHead(std.cah* a)
    {
        *((long*)(a)) = ((long)(amio(((std.cbe*)(a)))));
    }

    internal static unsafe std.cak* ForwardImageFileValue(std.cak* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cal* ForwardImageFileKey(std.cal* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Frees 40 bytes per image-file node.
    /// </summary>
    internal static unsafe void ImageFileDeallocateNode(std.cbe* _Al, std.cao* _Ptr)
    {
        delete(((void*)(_Ptr)), 40ul);
    }

    internal static unsafe std.cbp* ForwardImageFileArg(std.cbp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ImageFileConstructNodePointer(std.cao** _Obj, std.cao** a)
    {
        *((long*)(_Obj)) = *((long*)(a));
    }

    internal static unsafe std.cbe* ReturnImageFileAllocator(std.cbe* a)
    {
        return a;
    }

    internal static unsafe std.cao* ImageFileExchangeNode(std.cao** _Val, std.cao** _New_val)
    {
        long _Old_val = *((long*)(_Val));
        *((long*)(_Val)) = *((long*)(_New_val));
        return ((std.cao*)(_Old_val));
    }

    internal static unsafe void ImageFileDeallocateNodeAlt(std.cbe* _Al, std.cao* _Ptr)
    {
        delete(((void*)(_Ptr)), 40ul);
    }

    internal static unsafe std.cao** ImageFileForwardNodePointer(std.cao** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, es.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, es.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void delete(void* A_0, void* A_1, ct.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ct.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe uint* UIntVectorAt(std.ary* a, ulong _Pos)
    {
        // There is no bounds check: the element address is the vector's first word plus _Pos * 4,
        // so _Pos 3 reads 12 bytes past the start. _Pos must be below the vector's size.
        return ((uint*)((long)(_Pos * 4) + *((long*)(a))));
    }

    internal static unsafe void UIntVectorPushBack(std.ary* a, uint* _Val)
    {
        // Appending is delegated to amjf, which receives the vector and the address of the value.
        amjf(a, _Val);
    }

    internal static unsafe std.beu* UIntIteratorConstruct(std.beu* a, uint* A_0, std._Container_base0* A_1)
    {
        *((long*)(a)) = ((long)(A_0));
        return a;
    }

    /// <summary>
    /// Copies the 4-byte value through an int view, which preserves the bits exactly.
    /// </summary>
    internal static unsafe void CopyUIntValue(uint* _Obj, uint* a)
    {
        *((int*)(_Obj)) = *((int*)(a));
    }

    internal static unsafe void delete(void* A_0, void* A_1, ei.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ei.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The slot at a holds a pointer to the string, and that pointer is returned.
    /// </summary>
    internal static unsafe dorviza.utils.dorviza_ustring* StringPointerDeref(std.aof* a)
    {
        return ((dorviza.utils.dorviza_ustring*)(*((long*)(a))));
    }

    internal static unsafe void delete(void* A_0, void* A_1, fz.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, fz.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe bool TryParseLineWidth(string width_text, double* line_width)
    {
        // aphg turns the text into a number. Accepted widths run from 0.0099 through 1000.0001
        // inclusive, so "0.5" is stored and returns true, while "0.005" returns false.
        double _flt_width = aphg(width_text);
        if (!(_flt_width < 0.0099) && !(_flt_width > 1000.0001))
        {
            *((double*)(line_width)) = (double)(_flt_width);
            return true;
        }
        // On rejection *line_width is left untouched, so the caller keeps its previous width.
        return false;
    }

    internal static unsafe std.bgv* UIntVectorMakeIterator(std.ary* a, std.bgv* b)
    {
        *((long*)(b)) = *((long*)(a));
        return b;
    }

    internal static unsafe std.atn* UIntAllocatorCopy(std.atn* a, std.atn* _Al)
    {
        return a;
    }

    internal static unsafe std.atn* UIntAllocatorConstruct(std.atn* a, std.atn* A_0)
    {
        return a;
    }

    internal static unsafe std.ayc* ForwardUIntArg(std.ayc* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ary* ForwardUIntVector(std.ary* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// There is no allocator state to exchange, so nothing is swapped.
    /// </summary>
    internal static unsafe void SwapUIntAllocators(std.atn* _Left, std.atn* _Right)
    {
    }

    internal static unsafe uint** ForwardUIntPointerRef(uint** _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* UIntPointerDeref(uint** _It)
    {
        return ((uint*)(*((long*)(_It))));
    }

    internal static unsafe uint* CopyUInts(uint* _First, ulong _Count, uint* _Dest)
    {
        // Copies _Count uints starting at _First to _Dest through amkh and returns amkh's result.
        return amkh(_First, _Count, _Dest);
    }

    internal static unsafe std.atn* ForwardUIntAllocator(std.atn* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** ForwardUIntPointerRefAlt(uint** _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* ForwardUIntPointer(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructUIntValue(std.atn* __unnamed000, uint* _Ptr, uint* a)
    {
        *((int*)(_Ptr)) = *((int*)(a));
    }

    internal static unsafe void delete(void* A_0, void* A_1, dn.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dn.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void delete(void* A_0, void* A_1, aw.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, aw.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe cxo* AllocScrapbookPanelHandle(cxo* a, layout.ScrapbookPageDisplayPanel t)
    {
        // Follows the same pattern as AllocRubyConsoleHandle: the slot is overwritten with a new
        // handle, so any handle already there must be freed first.
        System.IntPtr _Hnd = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(t)));
        *((long*)(a)) = ((long)(_Hnd.ToPointer()));
        return a;
    }

    internal static unsafe void delete(void* A_0, void* A_1, gj.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, gj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe layout.ScrapbooksForm GetScrapbooksForm(dfa* a)
    {
        // Reads the form from the slot's handle, so the slot must not have been freed or zeroed.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        return (layout.ScrapbooksForm)(_Hnd.Target);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeScrapbooksFormHandle(dfa* a)
    {
        // Frees the handle and zeroes the slot, as FreeRubyConsoleHandle does; after this call the
        // slot must be reallocated before GetScrapbooksForm can read it again.
        System.Runtime.InteropServices.GCHandle _Hnd = ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*((long*)(a)))));
        _Hnd.Free();
        *((long*)(a)) = 0;
    }
}
