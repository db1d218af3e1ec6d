/*
 * Static helpers that treat native objects as raw 8-byte slots. They allocate and release typed
 * buffers by element count, with a count ceiling for each element type, and they move owning
 * pointers by copying them and zeroing the source. They also keep managed WinForms objects
 * reachable from native memory through GCHandle slots, and test a shared counter through aqts.
 * Most helpers only retype or hand back their argument, so an address passes unchanged from one
 * helper to the next. No state is kept between calls, and every result lives in memory the caller
 * supplies; a GCHandle slot must be filled by an Alloc helper before any Get, Set or Free helper
 * reads it.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns the pair's own address typed as an allocator, so the allocator is read from the
	/// pair's first bytes; no memory is copied or touched.
	/// </summary>
	internal static unsafe std.cge* GetPairAllocator(std.cgh* pair)
	{
		return (std.cge*)pair;
	}

	/// <summary>
	/// Same address as the state, only retyped; GetConstStateAllocator below yields that same
	/// address under the const allocator type.
	/// </summary>
	internal static unsafe std.csr* GetStateAllocator(std.csn* state)
	{
		return (std.csr*)state;
	}

	internal static unsafe std.css* GetConstStateAllocator(std.csn* state)
	{
		return (std.css*)state;
	}

	internal static unsafe std.css* GetWrapAllocator(std.cst* wrap)
	{
		return (std.css*)wrap;
	}

	/// <summary>
	/// Only the first 8 bytes are cleared; any bytes beyond them keep whatever they held.
	/// </summary>
	internal static unsafe std.coz* InitHashPair(std.coz* pair)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal static unsafe std.cou* AddressOfLocationHandle(std.cou* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Ownership moves from _Right to handle: the router pointer is read before _Right is zeroed,
	/// so a move onto the same slot still ends with the pointer in place, and afterwards only
	/// handle refers to the router.
	/// </summary>
	internal static unsafe std.cou* ConstructLocationHandle(std.cou* handle, std.cou* _Right)
	{
		dorviza.internet.MockRequestRouter* router = *(dorviza.internet.MockRequestRouter**)_Right;
		*(long*)_Right = 0L;
		*(dorviza.internet.MockRequestRouter**)handle = router;
		return handle;
	}

	/// <summary>
	/// Overload for a null argument: the handle starts with its 8-byte slot at zero, which
	/// ReleaseLocationHandle later hands back as a null router.
	/// </summary>
	internal static unsafe std.cou* ConstructLocationHandle(std.cou* handle, void* nullPointer)
	{
		*(long*)handle = 0L;
		return handle;
	}

	internal static unsafe dorviza.imageutils.ImageRep** AddressOfImageRep(dorviza.imageutils.ImageRep** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores *_New_val into *_Val and returns the old value; *_New_val is not cleared, so both
	/// slots then hold the new application pointer.
	/// </summary>
	internal static unsafe QApplication* ExchangeApplication(QApplication** _Val, QApplication** _New_val)
	{
		QApplication* previous = *_Val;
		*_Val = *_New_val;
		return previous;
	}

	internal static unsafe std.cos* AddressOfCommandMapIterator(std.cos* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.uu* AddressOfCommandDeque(std.uu* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns false only when aqts, called with -1 and acquire-release ordering, reports 1; any
	/// other result returns true, so a reported 1 gives false and a reported 3 or 0 gives true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool TryAcquireShared(std.cnz* _q_value)
	{
		int acquired;
		if (aqts((std.apu*)_q_value, -1, std.memory_order.memory_order_acq_rel) == 1)
		{
			acquired = 0;
		}
		else
		{
			acquired = 1;
		}
		return (byte)acquired != 0;
	}

	/// <summary>
	/// Mirror of TryAcquireShared using +1: the result is false only when aqts reports -1, so a
	/// reported -1 gives false and a reported 0 gives true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool TryAcquireExclusive(std.cnz* _q_value)
	{
		int acquired;
		if (aqts((std.apu*)_q_value, 1, std.memory_order.memory_order_acq_rel) == -1)
		{
			acquired = 0;
		}
		else
		{
			acquired = 1;
		}
		return (byte)acquired != 0;
	}

	/// <summary>
	/// Reinterprets the source's address as an int pointer, so reads through it see the source's
	/// first 4 bytes.
	/// </summary>
	internal static unsafe int* AddressOfInt(std.avg* _Source)
	{
		return (int*)_Source;
	}

	internal static unsafe std.mm* AddressOfStreamSize(std.mm* _Val)
	{
		return _Val;
	}

	internal static unsafe void SwapLockGuards(std.pp* _Left, std.pp* _Right)
	{
	}

	internal static unsafe std.axs* AddressOfDecrefGuard(std.axs* _Val)
	{
		return _Val;
	}

	internal static unsafe void DestroyImageRepRange(dorviza.imageutils.ImageRep** _First, dorviza.imageutils.ImageRep** _Last, std.csj* _Al)
	{
	}

	internal static unsafe void DestroyCharPointerRange(sbyte** _First, sbyte** _Last, std.coy* _Al)
	{
	}

	internal static unsafe std.atd* AddressOfConstChar(std.atd* _Val)
	{
		return _Val;
	}

	internal static unsafe void DestroyVoidPointerRange(void** _First, void** _Last, std.cge* _Al)
	{
	}

	internal static unsafe std.amw* AddressOfD2DFactory(std.amw* _Val)
	{
		return _Val;
	}

	internal static unsafe std.csr* AddressOfAnyTag(std.csr* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies nothing from other and returns the left operand, so assigning one of these allocators
	/// to another leaves both unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.coy* AssignCharPointerAllocator(std.coy* allocator, std.coy* other)
	{
		return allocator;
	}

	/// <summary>
	/// Like AssignCharPointerAllocator, other is ignored and copier is returned unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.qc* AssignOutputCopier(std.qc* copier, std.qc* other)
	{
		return copier;
	}

	/// <summary>
	/// Reads the owned pointer from the slot's first 8 bytes and passes it to akqi only when it is
	/// non-zero, so an empty slot is skipped; the slot itself keeps its value afterwards.
	/// </summary>
	internal static unsafe void DeleteNotificationObject(std.cts* pointer)
	{
		ulong target = (ulong)(*(long*)pointer);
		if (target != 0ul)
		{
			akqi(target);
		}
	}

	/// <summary>
	/// Hands back the stored router and zeroes the slot, so the caller becomes its only holder and
	/// a second release on the same slot returns null.
	/// </summary>
	internal static unsafe dorviza.internet.MockRequestRouter* ReleaseLocationHandle(std.cou* handle)
	{
		dorviza.internet.MockRequestRouter* router = *(dorviza.internet.MockRequestRouter**)handle;
		*(long*)handle = 0L;
		return router;
	}

	internal static unsafe std.crs* AtomicAddressOfLocationHandle(std.cou* handle)
	{
		return (std.crs*)handle;
	}

	internal static unsafe std.csj* AddressOfImageRepAllocator(std.csj* allocator)
	{
		return allocator;
	}

	internal static unsafe std.csk* AddressOfVoidPointerAllocator(std.csk* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Capacities above 2305843009213693951, the same ceiling GetHashMaxSize reports, go to akvh
	/// before akvi is called, so a reserve request and the reported maximum agree.
	/// </summary>
	internal static unsafe void ReserveHashBuckets(std.cox* table, ulong _Newcapacity)
	{
		if (_Newcapacity > 2305843009213693951ul)
		{
			akvh();
		}
		akvi(table, _Newcapacity);
	}

	/// <summary>
	/// Turns the slot's 8 bytes back into a GCHandle, frees it and zeroes the slot. The slot must
	/// hold a live handle from AllocNullGCHandle, because converting a zero value to GCHandle
	/// throws InvalidOperationException; a second free of the same slot therefore fails.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeGCHandle(ctw* root)
	{
		IntPtr pointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and writes its value into the slot, giving a
	/// non-zero handle that can later be freed by FreeGCHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ctw* AllocNullGCHandle(ctw* root)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)pointer;
		return root;
	}

	internal static unsafe std.cge* AddressOfPairAllocator(std.cge* allocator)
	{
		return allocator;
	}

	internal static unsafe std.anc* AllocateNotificationNodes(std.amx* allocator, ulong _Count)
	{
		if (_Count > 209622091746699450ul)
		{
			abuo();
		}
		ulong bytes = _Count * 88ul;
		void* memory;
		if (bytes >= 4096ul)
		{
			memory = acgn(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.anc*)memory;
	}

	/// <summary>
	/// Stores _Ptr as the iterator's position; text is never read.
	/// </summary>
	internal static unsafe std.aom* MakeUStringIterator(std.ahu* text, std.aom* iterator, dorviza.utils.dorviza_ustring* _Ptr)
	{
		*(dorviza.utils.dorviza_ustring**)iterator = _Ptr;
		return iterator;
	}

	/// <summary>
	/// Passes the negated operand and the caller's ordering to aqts and returns its result; without
	/// a checked context, int.MinValue negates to itself and is passed unchanged.
	/// </summary>
	internal static unsafe int AtomicFetchSubtract(std.apt* atomicValue, int _Operand, std.memory_order _Order)
	{
		return aqts((std.apu*)atomicValue, -_Operand, _Order);
	}

	/// <summary>
	/// akvg receives the holder's address retyped to cgs.
	/// </summary>
	internal static unsafe void DestroyStateHolder(std.cgv* holder)
	{
		akvg((std.cgs*)holder);
	}

	/// <summary>
	/// Fixed ceiling independent of the table, equal to the limit ReserveHashBuckets checks.
	/// </summary>
	internal static unsafe ulong GetHashMaxSize(std.cox* table)
	{
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Fixed ceiling shared with GetNotificationAllocatorMaxSize, whatever the vector holds.
	/// </summary>
	internal static unsafe ulong GetNotificationVectorMaxSize(std.cex* vector)
	{
		return 329406144173384850ul;
	}

	/// <summary>
	/// Negation without overflow checks in a default context: 5 gives -5, while int.MinValue gives
	/// int.MinValue because its positive value does not fit.
	/// </summary>
	internal static int Negate(int _Value)
	{
		return -_Value;
	}

	internal static unsafe std.coy* GetHashAllocator(std.cox* table)
	{
		return (std.coy*)table;
	}

	internal static unsafe ulong GetCharPointerMaxSize(std.coy* allocator)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe sbyte** AllocateCharPointers(std.coy* allocator, ulong _Count)
	{
		if (_Count > 2305843009213693951ul)
		{
			abuo();
		}
		ulong bytes = _Count * 8ul;
		void* memory;
		if (bytes >= 4096ul)
		{
			memory = acgn(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (sbyte**)memory;
	}

	internal static unsafe std.cfu* GetNotificationAllocator(std.cex* vector)
	{
		return (std.cfu*)vector;
	}

	internal static unsafe ulong GetNotificationAllocatorMaxSize(std.cfu* allocator)
	{
		return 329406144173384850ul;
	}

	/// <summary>
	/// akxf is computed from the same address seen as a const state allocator and runs before the
	/// store, so it still sees the old first 8 bytes that its result then replaces.
	/// </summary>
	internal static unsafe void ResetAnyState(std.csn* state)
	{
		*(long*)state = (long)akxf((std.css*)state);
	}

	internal static unsafe std.coy* GetCharPointerVectorAllocator(std.csq* vector)
	{
		return (std.coy*)vector;
	}

	internal static unsafe std.cfu* GetNotificationListAllocator(std.cgc* list)
	{
		return (std.cfu*)list;
	}

	internal static unsafe gw.__l2.cor* AddressOfUiCallback(gw.__l2.cor* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The tag only selects this overload; the pair's first 8 bytes become zero.
	/// </summary>
	internal static unsafe std.crt* InitEmptyStatePair(std.crt* pair, std._Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal static unsafe ha.__l43.cot* AddressOfTask(ha.__l43.cot* _Arg)
	{
		return _Arg;
	}

	internal static unsafe layout.Document** AddressOfDocument(layout.Document** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Takes the raw router pointer as given; the caller's variable is not cleared, unlike the
	/// handle-to-handle overload.
	/// </summary>
	internal static unsafe std.cou* ConstructLocationHandle(std.cou* handle, dorviza.internet.MockRequestRouter* _Ptr)
	{
		*(dorviza.internet.MockRequestRouter**)handle = _Ptr;
		return handle;
	}

	internal static unsafe std.crs* AddressOfAtomicValue(std.crs* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Only the router pointer is copied into the pair's first 8 bytes; _Val1 and the tag are not
	/// read.
	/// </summary>
	internal static unsafe std.crr* ConstructRouterPair(std.crr* pair, std._One_then_variadic_args_t tag, std.crs* _Val1, dorviza.internet.MockRequestRouter** router)
	{
		*(long*)pair = *(long*)router;
		return pair;
	}

	internal static unsafe std.crr* InitEmptyRouterPair(std.crr* pair, std._Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal static unsafe dorviza.imageutils.ImageRep** ForwardImageRep(dorviza.imageutils.ImageRep** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.coy* AddressOfCharPointerAllocator(std.coy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe dorviza.NotificationId* AddressOfNotificationId(dorviza.NotificationId* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The holder keeps the notification's address; the notification itself is not copied.
	/// </summary>
	internal static unsafe std.cgz* ConstructNotificationHolder(std.cgz* holder, dorviza.NotificationId* notification)
	{
		*(dorviza.NotificationId**)holder = notification;
		return holder;
	}

	/// <summary>
	/// delete receives the pointer and 88, one node's size as used in AllocateNotificationNodes.
	/// </summary>
	internal static unsafe void DeallocateNotificationNodes(std.amx* _Al, std.anc* _Ptr)
	{
		delete((void*)_Ptr, 88ul);
	}

	internal static unsafe std.csl* AddressOfStateList(std.csl* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// delete receives the pointer and 168, one block's size as used in AllocateStateBlocks.
	/// </summary>
	internal static unsafe void DeallocateStateBlock(std.css* _Al, std.cua* _Ptr)
	{
		delete((void*)_Ptr, 168ul);
	}

	internal static unsafe void ConstructNotificationNodePointer(std.anc** _Obj, std.anc** source)
	{
		*_Obj = *source;
	}

	/// <summary>
	/// Returns the old node and stores the new one, cast from void*; *_New_val keeps its value.
	/// </summary>
	internal static unsafe std.cff* ExchangeListNode(std.cff** _Val, void** _New_val)
	{
		std.cff* previous = *_Val;
		*_Val = (std.cff*)*_New_val;
		return previous;
	}

	internal static unsafe dorviza.internet.MockRequestRouter* ExchangeRouter(dorviza.internet.MockRequestRouter** _Val, void** _New_val)
	{
		dorviza.internet.MockRequestRouter* previous = *_Val;
		*_Val = (dorviza.internet.MockRequestRouter*)*_New_val;
		return previous;
	}

	/// <summary>
	/// Same ceiling and 88-byte stride as AllocateNotificationNodes, but nothing is allocated: 3
	/// nodes give 264 bytes.
	/// </summary>
	internal static ulong GetNotificationNodeBytes(ulong _Count)
	{
		if (_Count > 209622091746699450ul)
		{
			abuo();
		}
		return _Count * 88ul;
	}

	internal static unsafe void ReleaseTxsLocker(std.cuc* locker)
	{
	}

	/// <summary>
	/// Frees the 16-byte block only when _Dealloc is true; with false the memory stays allocated.
	/// </summary>
	internal static unsafe void DeleteCallbackBlock(std.cud* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)block, 16ul);
		}
	}

	/// <summary>
	/// The argument is ignored; each call asks the WinForms message loops to end and close their
	/// windows.
	/// </summary>
	internal static unsafe void InvokeExitCallback(std.cud* callback)
	{
		System.Windows.Forms.Application.Exit();
	}

	internal static unsafe void DeleteCallbackBlock(std.cue* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)block, 16ul);
		}
	}

	internal static unsafe void DeallocateImageRepVector(std.chz* vector, dorviza.imageutils.ImageRep** first, dorviza.imageutils.ImageRep** last)
	{
	}

	internal static unsafe ulong GetImageRepVectorMaxSize(std.chz* vector)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe dorviza.imageutils.ImageRep** AllocateImageReps(std.csj* allocator, ulong _Count)
	{
		if (_Count > 2305843009213693951ul)
		{
			abuo();
		}
		ulong bytes = _Count * 8ul;
		void* memory;
		if (bytes >= 4096ul)
		{
			memory = acgn(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (dorviza.imageutils.ImageRep**)memory;
	}

	internal static unsafe std.cua* AllocateStateBlocks(std.css* allocator, ulong _Count)
	{
		if (_Count > 109802048057794950ul)
		{
			abuo();
		}
		ulong bytes = _Count * 168ul;
		void* memory;
		if (bytes >= 4096ul)
		{
			memory = acgn(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.cua*)memory;
	}

	internal static unsafe std.amx* AddressOfNotificationAllocator(std.amx* allocator)
	{
		return allocator;
	}

	internal static unsafe std.csj* GetImageRepVectorAllocator(std.chz* vector)
	{
		return (std.csj*)vector;
	}

	internal static unsafe ulong GetImageRepAllocatorMaxSize(std.csj* allocator)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe std.csj* GetImageRepListAllocator(std.cso* list)
	{
		return (std.csj*)list;
	}

	/// <summary>
	/// Reports true for every argument, null included.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasUiCallback(gw.__l2.cor* _Arg)
	{
		return true;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasTask(ha.__l43.cot* _Arg)
	{
		return true;
	}

	internal static unsafe void ConstructDocumentPointer(layout.Document** _Obj, layout.Document** source)
	{
		*_Obj = *source;
	}

	/// <summary>
	/// Like ConstructRouterPair without the extra value: the router pointer is copied into the pair
	/// and the source slot is left as it was.
	/// </summary>
	internal static unsafe std.crr* ConstructRouterPairFromPointer(std.crr* pair, std._Zero_then_variadic_args_t tag, dorviza.internet.MockRequestRouter** router)
	{
		*(long*)pair = *(long*)router;
		return pair;
	}

	internal static unsafe dorviza.internet.MockRequestRouter** ForwardRouterPointer(dorviza.internet.MockRequestRouter** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void CopyImageRepPointer(dorviza.imageutils.ImageRep** _Obj, dorviza.imageutils.ImageRep** source)
	{
		*_Obj = *source;
	}

	internal static unsafe dorviza.imageutils.ImageRep** UnfancyImageRep(dorviza.imageutils.ImageRep** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies the pointer value into the slot; the allocator is not used.
	/// </summary>
	internal static unsafe void ConstructImageRepSlot(std.csj* allocator, dorviza.imageutils.ImageRep** _Ptr, dorviza.imageutils.ImageRep** source)
	{
		*_Ptr = *source;
	}

	/// <summary>
	/// Returns the element address the iterator holds.
	/// </summary>
	internal static unsafe dorviza.imageutils.ImageRep** DereferenceImageRepIterator(dorviza.imageutils.ImageRep*** _It)
	{
		return *_It;
	}

	internal static unsafe sbyte** UnfancyCharPointer(sbyte** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Returns the pointer held in *_Val and leaves *_Val unchanged.
	/// </summary>
	internal static unsafe sbyte** MoveCharPointer(sbyte*** _Val)
	{
		return *_Val;
	}

	internal static unsafe std.cgz* InitNotificationHolder(std.cgz* holder, dorviza.NotificationId* _This_arg)
	{
		*(dorviza.NotificationId**)holder = _This_arg;
		return holder;
	}

	internal static unsafe std.cgz* AddressOfNotificationHolder(std.cgz* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructListNodePointer(std.cff** _Obj, std.cff** source)
	{
		*_Obj = *source;
	}

	internal static unsafe std.cff** ForwardListNode(std.cff** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.anc* ExchangeNotificationNode(std.anc** _Val, std.anc** _New_val)
	{
		std.anc* previous = *_Val;
		*_Val = *_New_val;
		return previous;
	}

	internal static unsafe void DestroyNotificationNodePointer(std.anc** _Obj)
	{
	}

	internal static unsafe std.cua* ExchangeStateBlock(std.cua** _Val, std.cua** _New_val)
	{
		std.cua* previous = *_Val;
		*_Val = *_New_val;
		return previous;
	}

	internal static unsafe void DestroyStateBlockPointer(std.cua** _Obj)
	{
	}

	internal static unsafe std.anc** AddressOfNotificationNode(std.anc** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same address returned as void*; nothing is dereferenced.
	/// </summary>
	internal static unsafe void* GetNotificationNodeData(std.anc** _It)
	{
		return (void*)_It;
	}

	internal static unsafe std.anc** ForwardNotificationNode(std.anc** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ctx* AddressOfStateTable(std.ctx* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructStateBlockPointer(std.cua** _Obj, std.cua** source)
	{
		*_Obj = *source;
	}

	internal static unsafe ha.__l43.cot* ForwardTask(ha.__l43.cot* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The task argument is ignored; the call only asks the WinForms message loops to end.
	/// </summary>
	internal static unsafe void InvokeExitTask(ha.__l43.cot* _Func)
	{
		System.Windows.Forms.Application.Exit();
	}

	internal static unsafe ha.__l43.cot* AddressOfTaskCopy(ha.__l43.cot* _Arg)
	{
		return _Arg;
	}

	internal static unsafe gw.__l2.cor* ForwardUiCallback(gw.__l2.cor* _Val)
	{
		return _Val;
	}

	internal static unsafe sketchup.autoupdate.UpdateInfo** AddressOfUpdateInfo(sketchup.autoupdate.UpdateInfo** _Arg)
	{
		return _Arg;
	}

	internal static unsafe gw.__l2.cor* AddressOfConstUiCallback(gw.__l2.cor* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same ceiling and 168-byte stride as AllocateStateBlocks, without allocating: 3 blocks give
	/// 504 bytes.
	/// </summary>
	internal static ulong GetStateBlockBytes(ulong _Count)
	{
		if (_Count > 109802048057794950ul)
		{
			abuo();
		}
		return _Count * 168ul;
	}

	internal static unsafe std.csm* AddressOfAssociatedState(std.csm* state)
	{
		return state;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ha.__l43.cot* AssignTask(ha.__l43.cot* task, ha.__l43.cot* other)
	{
		return task;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe gw.__l2.cor* AssignUiCallback(gw.__l2.cor* callback, gw.__l2.cor* other)
	{
		return callback;
	}

	internal static unsafe void FreeCallbackPair(std.cuh* pair)
	{
	}

	internal static unsafe std.css* AddressOfWrap(std.css* wrap)
	{
		return wrap;
	}

	internal static unsafe dorviza.internet.MockRequestRouter** AddressOfRouterPointer(dorviza.internet.MockRequestRouter** _Arg)
	{
		return _Arg;
	}

	internal static unsafe dorviza.imageutils.ImageRep** AddressOfImageRepValue(dorviza.imageutils.ImageRep** _Val)
	{
		return _Val;
	}

	internal static unsafe void* GetImageRepVectorData(dorviza.imageutils.ImageRep** _It)
	{
		return (void*)_It;
	}

	internal static unsafe dorviza.imageutils.ImageRep** MoveImageRep(dorviza.imageutils.ImageRep*** _Val)
	{
		return *_Val;
	}

	/// <summary>
	/// The exact-args tag only selects the overload; the holder stores _This_arg as given.
	/// </summary>
	internal static unsafe std.cgz* ConstructNotificationHolderExact(std.cgz* holder, std._Exact_args_t tag, dorviza.NotificationId* _This_arg)
	{
		*(dorviza.NotificationId**)holder = _This_arg;
		return holder;
	}

	internal static unsafe void* GetVoidVectorData(std.cer* _It)
	{
		return (void*)_It;
	}

	internal static unsafe std.cff** AddressOfListNode(std.cff** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.anh* AddressOfSnapshotAllocator(std.anh* _Val)
	{
		return _Val;
	}

	internal static unsafe std.cui* AddressOfSnapshotNode(std.cui* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// albl receives the node; the allocator is unused and the node's memory is not freed here,
	/// unlike DeleteLocationSnapshotNode with bit 0 of flags set.
	/// </summary>
	internal static unsafe void DestroyLocationSnapshotNode(std.css* allocator, std.cui* _Ptr)
	{
		albl(_Ptr);
	}

	internal static unsafe std.cua** AddressOfStateBlock(std.cua** _Val)
	{
		return _Val;
	}

	internal static unsafe void* GetStateBlockData(std.cua** _It)
	{
		return (void*)_It;
	}

	internal static unsafe std.cua** ForwardStateBlock(std.cua** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void InvokeQuitTask(ha.__l43.cot* _Obj)
	{
		System.Windows.Forms.Application.Exit();
	}

	internal static unsafe ha.__l43.cot* AddressOfConstTask(ha.__l43.cot* _Arg)
	{
		return _Arg;
	}

	internal static unsafe gw.__l2.cor* AddressOfUiCallbackCopy(gw.__l2.cor* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// albl runs on the node first, and its 136 bytes are freed only when bit 0 of flags is set.
	/// The node address is returned either way, so with flags 1 or 3 the result no longer refers to
	/// live memory, while with 0 or 2 the node stays allocated.
	/// </summary>
	internal static unsafe void* DeleteLocationSnapshotNode(std.cui* node, uint flags)
	{
		albl(node);
		if ((flags & 1u) != 0u)
		{
			delete((void*)node, 136ul);
		}
		return (void*)node;
	}

	internal static unsafe std.chm* ConstructNotificationRef(std.chm* reference, dorviza.NotificationId* _Arg)
	{
		*(dorviza.NotificationId**)reference = _Arg;
		return reference;
	}

	/// <summary>
	/// Reads the pointer from the holder's first 8 bytes, the slot that InitNotificationHolder and
	/// the other holder constructors write.
	/// </summary>
	internal static unsafe dorviza.NotificationId* GetNotificationId(std.cgz* _Tuple)
	{
		return *(dorviza.NotificationId**)_Tuple;
	}

	internal static unsafe std.cgz* ForwardNotificationHolder(std.cgz* _Arg)
	{
		return _Arg;
	}

	internal static void _Check_memory_order(uint _Order)
	{
	}

	/// <summary>
	/// aqcm's result is narrowed to int by the cast.
	/// </summary>
	internal static unsafe int UStringLength(dorviza.utils.dorviza_ustring* text)
	{
		return (int)aqcm(text);
	}

	/// <summary>
	/// Reads one 16-bit code unit at the address aqvk returns for the index; nothing here checks
	/// the index against UStringLength, so callers keep it from 0 to length minus 1.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
	internal static unsafe char UStringCharAt(dorviza.utils.dorviza_ustring* text, int index)
	{
		return (char)(*(ushort*)aqvk(text, (ulong)index));
	}

	/// <summary>
	/// A CTimeSpan's first 8 bytes hold seconds, and dividing by 86400 gives whole days truncated
	/// toward zero: 90000 gives 1, and -90000 gives -1.
	/// </summary>
	internal static unsafe long GetTimeSpanDays(ATL.CTimeSpan* span)
	{
		return *(long*)span / 86400L;
	}

	internal static unsafe ATL.CTimeSpan* InitTimeSpan(ATL.CTimeSpan* span, long time)
	{
		*(long*)span = time;
		return span;
	}

	/// <summary>
	/// _time64 returns the seconds since the Unix epoch and also stores them at _Time when that
	/// pointer is non-null.
	/// </summary>
	internal static unsafe long GetTime64(long* _Time)
	{
		return _time64(_Time);
	}

	/// <summary>
	/// The time value goes straight into the CTime's first 8 bytes without validation.
	/// </summary>
	internal static unsafe ATL.CTime* InitTime(ATL.CTime* moment, long time)
	{
		*(long*)moment = time;
		return moment;
	}

	internal static unsafe dorviza.utils.alp* DereferenceChunkIterator(std.cvl* iterator)
	{
		return *(dorviza.utils.alp**)iterator;
	}

	/// <summary>
	/// Compares only the stored 8-byte positions, so two iterators are equal exactly when they hold
	/// the same address.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ChunkIteratorsDiffer(std.cvm* iterator, std.cvm* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	/// <summary>
	/// Copies the vector's first 8 bytes, its leading pointer, into the iterator as the start
	/// position.
	/// </summary>
	internal static unsafe std.cvl* BeginChunks(std.cvn* vector, std.cvl* iterator)
	{
		*(long*)iterator = *(long*)vector;
		return iterator;
	}

	internal static unsafe void TidyChunkVector(std.cvn* vector)
	{
		alcx(vector);
	}

	internal static unsafe std.cvl* ConstructChunkIterator(std.cvl* iterator, dorviza.utils.alp* chunk, std._Container_base0* container)
	{
		*(dorviza.utils.alp**)iterator = chunk;
		return iterator;
	}

	internal static unsafe std.aka* ConstructListIterator(std.aka* iterator, std.akz* node, std.ala* list)
	{
		*(std.akz**)iterator = node;
		return iterator;
	}

	internal static unsafe dorviza.utils.alb* DereferenceChunkSlot(std.cvj* iterator)
	{
		return *(dorviza.utils.alb**)iterator;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ChunkIteratorsEqual(std.cvm* iterator, std.cvm* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	/// <summary>
	/// Moves the position 16 bytes forward, the stride between entries this iterator walks: a
	/// position of 1000 becomes 1016.
	/// </summary>
	internal static unsafe std.cvm* AdvanceChunkIterator(std.cvm* iterator)
	{
		*(long*)iterator = *(long*)iterator + 16L;
		return iterator;
	}

	internal static unsafe dorviza.utils.alp* GetChunkIteratorPointer(std.cvm* iterator)
	{
		return *(dorviza.utils.alp**)iterator;
	}

	internal static unsafe std.cvm* ConstructChunkConstIterator(std.cvm* iterator, dorviza.utils.alp* _Parg, std._Container_base0* _Pvector)
	{
		*(dorviza.utils.alp**)iterator = _Parg;
		return iterator;
	}

	internal static unsafe std.alh* ConstructListConstIterator(std.alh* iterator, std.akz* _Pnode, std.ala* _Plist)
	{
		*(std.akz**)iterator = _Pnode;
		return iterator;
	}

	internal static unsafe void VerifyChunkRange(std.cvm* iterator, std.cvm* _Right)
	{
	}

	internal static unsafe std.cvo* GetChunkAllocator(std.cvn* vector)
	{
		return (std.cvo*)vector;
	}

	internal static unsafe std.cvo* GetChunkPairAllocator(std.cvp* pair)
	{
		return (std.cvo*)pair;
	}

	internal static unsafe std.cvq* AddressOfChunkAllocator(std.cvq* _Val)
	{
		return _Val;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.axc* AssignGuardAllocator(std.axc* allocator, std.axc* other)
	{
		return allocator;
	}

	/// <summary>
	/// A non-zero pointer in the slot goes to afig; a zero slot is skipped, and the slot is not
	/// cleared either way.
	/// </summary>
	internal static unsafe void DeleteChunkManager(std.cvr* pointer)
	{
		ulong target = (ulong)(*(long*)pointer);
		if (target != 0ul)
		{
			afig(target);
		}
	}

	internal static unsafe std.cvo* ForwardChunkAllocator(std.cvo* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Capacities above 1152921504606846975 go to afif before aldn is called.
	/// </summary>
	internal static unsafe void ReserveSnapshotBuckets(std.akj* table, ulong _Newcapacity)
	{
		if (_Newcapacity > 1152921504606846975ul)
		{
			afif();
		}
		aldn(table, _Newcapacity);
	}

	internal static unsafe std.axc* AddressOfGuardAllocator(std.axc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe dorviza.utils.alb** AddressOfChunk(dorviza.utils.alb** _Arg)
	{
		return _Arg;
	}

	internal static unsafe dorviza.utils.alb* DereferenceChunk(dorviza.utils.alb** _It)
	{
		return *_It;
	}

	internal static unsafe dorviza.utils.alp* ForwardChunkInfo(dorviza.utils.alp* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// The tree's address goes to afzy retyped as bos; DestroyEntityMap makes the same call for a
	/// map.
	/// </summary>
	internal static unsafe void DestroyEntityTree(std.bor* tree)
	{
		afzy((std.bos*)tree);
	}

	internal static unsafe layout.Entity** AddressOfEntity(layout.Entity** _Val)
	{
		return _Val;
	}

	internal static unsafe void DestroyEntityMap(std.bpm* map)
	{
		afzy((std.bos*)map);
	}

	internal static unsafe dorviza.utils.alb** ForwardChunk(dorviza.utils.alb** _Arg)
	{
		return _Arg;
	}

	internal static unsafe dorviza.utils.alb* ForwardChunkPointer(dorviza.utils.alb* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void NotifyPagePanelObserver(layout.PagePanelObserver* observer, sbyte* key, void* data)
	{
	}

	/// <summary>
	/// Returns the handle's target cast to PagePanel: a null target gives null, a target of another
	/// type throws InvalidCastException, and a zero slot throws when it is converted to GCHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe layout.PagePanel GetPagePanel(cep* root)
	{
		IntPtr pointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)pointer;
		return (layout.PagePanel)handle.Target;
	}

	/// <summary>
	/// Frees the panel's handle and zeroes the slot, so a second call on the same slot meets the
	/// zero value and throws.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreePagePanelHandle(cep* root)
	{
		IntPtr pointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Allocates a normal handle, which keeps the panel reachable until FreePagePanelHandle runs,
	/// and stores its value in the slot.
	/// </summary>
	internal static unsafe cep* AllocPagePanelHandle(cep* root, layout.PagePanel t)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(t);
		*(long*)root = (long)pointer;
		return root;
	}

	/// <summary>
	/// Both bounds are strict, so a difference equal to the tolerance counts as unequal, and a
	/// tolerance of 0 or below or any NaN never matches. For 1.0 and 1.05 with tolerance 0.1, the
	/// difference is -0.05, which lies inside, so the result is true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool NearlyEqual(float value1, float value2, float tolerance)
	{
		int equal;
		float difference = value1 - value2;
		if (difference < tolerance && difference > -tolerance)
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		return (byte)equal != 0;
	}

	internal static unsafe layout.PDFExportStatusMgr* CreatePDFExportStatusMgr()
	{
		layout.PDFExportStatusMgrWin* memory = (layout.PDFExportStatusMgrWin*)@new(16ul);
		bool constructed = false;
		layout.PDFExportStatusMgrWin* manager;
		try
		{
			if (memory != null)
			{
				manager = alfg(memory);
			}
			else
			{
				manager = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)memory, 16ul);
			}
		}
		return (layout.PDFExportStatusMgr*)manager;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe layout.PDFExportStatusForm GetPDFExportStatusForm(cwq* root)
	{
		IntPtr pointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)pointer;
		return (layout.PDFExportStatusForm)handle.Target;
	}

	/// <summary>
	/// Same steps as GetPDFExportStatusForm: the slot's handle is read and its target cast to the
	/// form type.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe layout.PDFExportStatusForm PDFExportStatusFormTarget(cwq* root)
	{
		IntPtr pointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)pointer;
		return (layout.PDFExportStatusForm)handle.Target;
	}

	/// <summary>
	/// Retargets the existing handle instead of allocating a new one, so the slot value stays the
	/// same; the slot must already hold a handle from AllocPDFExportStatusFormHandle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe cwq* SetPDFExportStatusForm(cwq* root, layout.PDFExportStatusForm t)
	{
		IntPtr pointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = t;
		return root;
	}

	/// <summary>
	/// Frees the form's handle and zeroes the slot; call it once for each
	/// AllocPDFExportStatusFormHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreePDFExportStatusFormHandle(cwq* root)
	{
		IntPtr pointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)root = 0L;
	}

	internal static unsafe cwq* AllocPDFExportStatusFormHandle(cwq* root, layout.PDFExportStatusForm t)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(t);
		*(long*)root = (long)pointer;
		return root;
	}

	/// <summary>
	/// Reports false for every callback.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsActionCallbackHandled(dorviza.webengine.ActionCallback* callback)
	{
		return false;
	}

	/// <summary>
	/// alha receives the list's address retyped as nx, the same call ClearVariantList makes
	/// directly.
	/// </summary>
	internal static unsafe void DestroyVariantList(std.nb* list)
	{
		alha((std.nx*)list);
	}

	internal static unsafe void PushVariant(std.na* vector, dorviza.utils.Variant* _Val)
	{
		alhm(vector, _Val);
	}

	internal static unsafe void ClearVariantVector(std.na* vector)
	{
		algz(vector);
	}

	internal static unsafe void ClearVariantList(std.nx* list)
	{
		alha(list);
	}

	internal static unsafe std.cxa* GetVariantAllocator(std.cwz* pair)
	{
		return (std.cxa*)pair;
	}

	internal static unsafe std.cxc* GetNotifiedImageRepAllocator(std.cxb* pair)
	{
		return (std.cxc*)pair;
	}

	internal static unsafe std.cxd* GetVariantVectorAllocator(std.na* vector)
	{
		return (std.cxd*)vector;
	}

	internal static unsafe std.cxd* GetImageRepPairAllocator(std.cxe* pair)
	{
		return (std.cxd*)pair;
	}

	/// <summary>
	/// Stores the raw handler pointer; no other slot is cleared.
	/// </summary>
	internal static unsafe std.cwy* ConstructSchemeHandlerPtr(std.cwy* pointer, Rensario.SchemeHandler* _Ptr)
	{
		*(Rensario.SchemeHandler**)pointer = _Ptr;
		return pointer;
	}

	/// <summary>
	/// The handler is read from _Right before _Right is zeroed and then stored, so ownership moves
	/// and a move onto the same slot keeps the pointer.
	/// </summary>
	internal static unsafe std.cwx* MoveSchemeHandlerPtr(std.cwx* pointer, std.cwy* _Right)
	{
		Rensario.SchemeHandler* handler = *(Rensario.SchemeHandler**)_Right;
		*(long*)_Right = 0L;
		*(Rensario.SchemeHandler**)pointer = handler;
		return pointer;
	}

	/// <summary>
	/// Same move as MoveSchemeHandlerPtr, for the custom handler: _Right ends at zero and pointer
	/// holds the handler.
	/// </summary>
	internal static unsafe std.cwx* MoveCustomSchemeHandlerPtr(std.cwx* pointer, std.cwx* _Right)
	{
		dorviza.webengine.CustomSchemeHandler* handler = *(dorviza.webengine.CustomSchemeHandler**)_Right;
		*(long*)_Right = 0L;
		*(dorviza.webengine.CustomSchemeHandler**)pointer = handler;
		return pointer;
	}
}
