/*
 * Connects native layout structures to WinForms controls and the Windows clipboard. Most helpers
 * read or write only the first 8 bytes of the struct they get: a GCHandle to a managed object, a
 * list node address or a buffer address. Many others return the same address under another pointer
 * type, so a list's data, allocator and pair views all begin at the list's own address. Node
 * allocators size requests per element (56, 72 or 40 bytes), and each matching deallocator frees
 * with that same size. The clipboard methods query formats through IDataObject, read text, images
 * and file lists, build CF_HTML text and put images into a DataObject the caller supplies.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using std;
using dorviza;
using dorviza.draw2d;
using dorviza.login;
using dorviza.utils;
using layout;
using layout.il.__l2;
using int32_t = System.Int32;

internal partial class Module1
{
	/// <summary>
	/// Reads the GCHandle stored in the first 8 bytes and casts its target to Control. The handle
	/// must come from InitControlHandle and must not have been freed yet.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Control GetControl(cez* self)
	{
		return (Control)((GCHandle)new IntPtr((void*)(*(long*)self))).Target;
	}

	/// <summary>
	/// Changes the target of the existing handle in place, so no new handle is allocated and
	/// nothing has to be freed twice.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static cez* SetControl(cez* self, Control control)
	{
		GCHandle handle = (GCHandle)new IntPtr((void*)(*(long*)self));
		handle.Target = control;
		return self;
	}

	/// <summary>
	/// Frees the handle and zeroes the field. Since GCHandle.Free does not clear the stored copy,
	/// this zero is the only sign that the handle is gone.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeControlHandle(cez* self)
	{
		((GCHandle)new IntPtr((void*)(*(long*)self))).Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle, which keeps the control alive until FreeControlHandle runs.
	/// Each call allocates a new handle, so every Init needs its own Free.
	/// </summary>
	internal unsafe static cez* InitControlHandle(cez* self, Control control)
	{
		long handle = (long)(IntPtr)GCHandle.Alloc(control);
		*(long*)self = handle;
		return self;
	}

	/// <summary>
	/// Iterators hold only the node address; the list argument is ignored.
	/// </summary>
	internal unsafe static ceq* InitNotificationListIterator(ceq* self, cff* node, cfg* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static cet* InitStringListIterator(cet* self, cfh* node, cfi* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static ces* InitNotificationListConstIterator(ces* self, cff* node, cfg* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static cev* InitStringListConstIterator(cev* self, cfh* node, cfi* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static ceu* UnfancyString(ceu* _Val)
	{
		return _Val;
	}

	internal unsafe static cer* UnfancyNotification(cer* _Val)
	{
		return _Val;
	}

	internal unsafe static cfp* GetHandlerPairBase(cfo* self)
	{
		return (cfp*)self;
	}

	internal unsafe static cfr* GetEmptyPairBase(cfq* self)
	{
		return (cfr*)self;
	}

	/// <summary>
	/// An element sits 32 bytes past its node's start, so dereferencing adds 32 to the stored node
	/// address. The string iterators below use the same offset.
	/// </summary>
	internal unsafe static cer* DerefNotificationIterator(ceq* self)
	{
		return (cer*)((long)(*(long*)self) + 32L);
	}

	/// <summary>
	/// Two iterators are equal only when they point at the same node; element contents are not
	/// compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotificationIteratorsEqual(ces* self, ces* _Right)
	{
		return (*(long*)self == *(long*)_Right ? 1 : 0) != 0;
	}

	internal unsafe static cfs* InitNotificationListUncheckedIterator(cfs* self, cff* _Pnode, cfg* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static ceu* DerefStringIterator(cet* self)
	{
		return (ceu*)((long)(*(long*)self) + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringIteratorsEqual(cev* self, cev* _Right)
	{
		return (*(long*)self == *(long*)_Right ? 1 : 0) != 0;
	}

	internal unsafe static cft* InitStringListUncheckedIterator(cft* self, cfh* _Pnode, cfi* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Returns the list's own address under the data type, since the data and the allocator start
	/// at the same address.
	/// </summary>
	internal unsafe static cfg* GetNotificationListData(cex* self)
	{
		return (cfg*)self;
	}

	internal unsafe static cfu* GetNotificationListAllocator(cex* self)
	{
		return (cfu*)self;
	}

	internal unsafe static cfi* GetStringListData(cey* self)
	{
		return (cfi*)self;
	}

	internal unsafe static cfw* GetStringListAllocator(cey* self)
	{
		return (cfw*)self;
	}

	internal unsafe static cer* DerefNotificationConstIterator(ces* self)
	{
		return (cer*)((long)(*(long*)self) + 32L);
	}

	internal unsafe static ceu* DerefStringConstIterator(cev* self)
	{
		return (ceu*)((long)(*(long*)self) + 32L);
	}

	internal unsafe static cfu* GetNotificationAllocatorFromProxy(cgc* self)
	{
		return (cfu*)self;
	}

	/// <summary>
	/// Stores the head node from ajii in the first word. The list must be set up this way before
	/// any iterator is taken from it.
	/// </summary>
	internal unsafe static void InitNotificationListHead(cex* self)
	{
		*(long*)self = (long)ajii((cfu*)self);
	}

	internal unsafe static cfw* GetStringAllocatorFromProxy(cgd* self)
	{
		return (cfw*)self;
	}

	internal unsafe static void InitStringListHead(cey* self)
	{
		*(long*)self = (long)ajij((cfw*)self);
	}

	internal unsafe static cen* InitEmptyHandlerPointer(cen* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static cem* InitHandlerPointer(cem* self, LoginRequestHandler* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static cen* ForwardEmptyHandlerPointer(cen* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cem* ForwardHandlerPointer(cem* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cek* ForwardHandlerOwner(cek* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the new pointer and returns the old one, which the caller then owns. The other
	/// Exchange helpers below follow the same rule.
	/// </summary>
	internal unsafe static LoginDialog* ExchangeLoginDialog(LoginDialog** _Val, LoginDialog** _New_val)
	{
		long old = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (LoginDialog*)old;
	}

	internal unsafe static ceu* AddressOfString(ceu* _Val)
	{
		return _Val;
	}

	internal unsafe static cer* AddressOfNotification(cer* _Val)
	{
		return _Val;
	}

	internal unsafe static cfg* AddressOfNotificationListData(cfg* _Val)
	{
		return _Val;
	}

	internal unsafe static cfi* AddressOfStringListData(cfi* _Val)
	{
		return _Val;
	}

	internal unsafe static cfg* GetNotificationListScary(cex* self)
	{
		return (cfg*)self;
	}

	internal unsafe static cff* AllocateNotificationNodes(cfu* self, ulong _Count)
	{
		if (_Count > 329406144173384850uL)
		{
			abuo();
		}
		ulong byteCount = _Count * 56;
		void* result;
		if (byteCount >= 4096uL)
		{
			result = acgn(byteCount);
		}
		else if (byteCount != 0L)
		{
			result = @new(byteCount);
		}
		else
		{
			result = null;
		}
		return (cff*)result;
	}

	internal unsafe static cfi* GetStringListScary(cey* self)
	{
		return (cfi*)self;
	}

	internal unsafe static cfh* AllocateStringNodes(cfw* self, ulong _Count)
	{
		if (_Count > 256204778801521550uL)
		{
			abuo();
		}
		ulong byteCount = _Count * 72;
		void* result;
		if (byteCount >= 4096uL)
		{
			result = acgn(byteCount);
		}
		else if (byteCount != 0L)
		{
			result = @new(byteCount);
		}
		else
		{
			result = null;
		}
		return (cfh*)result;
	}

	internal unsafe static void ReleaseProxy(cgu* self)
	{
		ajir((cgq*)self);
	}

	/// <summary>
	/// Returns the same cap that AllocateStringNodes checks, so a size check and the allocator
	/// agree.
	/// </summary>
	internal unsafe static ulong GetStringListMaxSize(cey* self)
	{
		return 256204778801521550uL;
	}

	internal unsafe static cfw* GetStringListNodeAllocator(cey* self)
	{
		return (cfw*)self;
	}

	internal unsafe static ulong GetStringAllocatorMaxSize(cfw* allocator)
	{
		return 256204778801521550uL;
	}

	internal unsafe static cfw* GetStringNodeAllocatorFromProxy(cgd* self)
	{
		return (cfw*)self;
	}

	internal unsafe static cfq* InitEmptyPair(cfq* self, _Zero_then_variadic_args_t tag)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static cfo* InitHandlerPair(cfo* self, _Zero_then_variadic_args_t tag, LoginRequestHandler** handler)
	{
		*(long*)self = *(long*)handler;
		return self;
	}

	internal unsafe static cej* ForwardDeleter(cej* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The size passed to delete must equal the 56-byte node size used by
	/// AllocateNotificationNodes.
	/// </summary>
	internal unsafe static void DeallocateNotificationNode(cfu* _Al, cff* _Ptr)
	{
		delete(_Ptr, 56u);
	}

	internal unsafe static chb* InitStringTuple(chb* self, dorviza_ustring* value)
	{
		*(long*)self = (long)value;
		return self;
	}

	/// <summary>
	/// Frees with 72 bytes to match AllocateStringNodes.
	/// </summary>
	internal unsafe static void DeallocateStringNode(cfw* _Al, cfh* _Ptr)
	{
		delete(_Ptr, 72u);
	}

	internal unsafe static cfv* ForwardNotificationListPair(cfv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructNotificationNodePointer(cff** _Obj, cff** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void ConstructStringNodePointer(cfh** _Obj, cfh** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	/// <summary>
	/// Node pointers are plain addresses, so destroying one does nothing. The same holds for the
	/// other Destroy*Pointer helpers.
	/// </summary>
	internal unsafe static void DestroyStringNodePointer(cfh** _Obj)
	{
	}

	internal unsafe static cfh* ExchangeStringNodeWithNull(cfh** _Val, void** _New_val)
	{
		long old = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (cfh*)old;
	}

	internal unsafe static void DestroyNotificationNodePointer(cff** _Obj)
	{
	}

	internal unsafe static cfg* UnfancyNotificationListData(cfg* _Val)
	{
		return _Val;
	}

	internal unsafe static cfi* UnfancyStringListData(cfi* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Frees the 16-byte block only when _Dealloc is set; otherwise the storage stays with the
	/// caller.
	/// </summary>
	internal unsafe static void ReleaseStorage(chc* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(self, 16u);
		}
	}

	internal unsafe static cfv* GetNotificationListPair(cex* self)
	{
		return (cfv*)self;
	}

	internal unsafe static cfu* GetNotificationAllocator(cfu* self)
	{
		return self;
	}

	internal unsafe static aig* GetStringListPair(cey* self)
	{
		return (aig*)self;
	}

	internal unsafe static cfw* GetStringAllocator(cfw* self)
	{
		return self;
	}

	internal unsafe static cfv* GetNotificationListPairFromProxy(cgm* self)
	{
		return (cfv*)self;
	}

	internal unsafe static aig* GetStringListPairFromProxy(cgn* self)
	{
		return (aig*)self;
	}

	internal unsafe static LoginRequestHandler** ForwardHandler(LoginRequestHandler** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Always reports the deleter as usable.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDeleterValid(cej* _Arg)
	{
		return true;
	}

	internal unsafe static NotificationId* AsNotificationId(cer* _Val)
	{
		return (NotificationId*)_Val;
	}

	internal unsafe static cff** ForwardNotificationNode(cff** _Arg)
	{
		return _Arg;
	}

	internal unsafe static cff* ExchangeNotificationNode(cff** _Val, cff** _New_val)
	{
		long old = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (cff*)old;
	}

	internal unsafe static dorviza_ustring* AsString(ceu* _Val)
	{
		return (dorviza_ustring*)_Val;
	}

	internal unsafe static cfh** ForwardStringNode(cfh** _Arg)
	{
		return _Arg;
	}

	internal unsafe static chb* InitStringTupleFromThis(chb* self, dorviza_ustring* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal unsafe static chb* ForwardStringTuple(chb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void CopyStringNodePointer(cfh** _Obj, cfh** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static cfh** MoveStringNode(cfh** _Arg)
	{
		return _Arg;
	}

	internal unsafe static cfh* ExchangeStringNode(cfh** _Val, cfh** _New_val)
	{
		long old = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (cfh*)old;
	}

	internal unsafe static cff** AddressOfNotificationNode(cff** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyNotificationNode(cff** _It)
	{
		return _It;
	}

	internal unsafe static cfh** AddressOfStringNode(cfh** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyStringNode(cfh** _It)
	{
		return _It;
	}

	internal unsafe static cej* AddressOfDeleter(cej* _Val)
	{
		return _Val;
	}

	internal unsafe static cej* MoveDeleter(cej* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cgb* UnwrapProxy(cgb* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self without copying anything from other.
	/// </summary>
	[SpecialName]
	internal unsafe static cej* AssignDeleter(cej* self, cej* other)
	{
		return self;
	}

	internal unsafe static chb* InitStringTupleExact(chb* self, _Exact_args_t tag, dorviza_ustring* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal unsafe static void* VoidifyString(ceu* _It)
	{
		return _It;
	}

	internal unsafe static cfh** ForwardStringNodeArg(cfh** _Arg)
	{
		return _Arg;
	}

	internal unsafe static cej* ForwardDeleterArg(cej* _Arg)
	{
		return _Arg;
	}

	internal unsafe static chn* InitStringArg(chn* self, dorviza_ustring* _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	/// <summary>
	/// Reads back the string pointer that an InitStringTuple variant stored in the first word.
	/// </summary>
	internal unsafe static dorviza_ustring* GetTupleString(chb* _Tuple)
	{
		return (dorviza_ustring*)(*(long*)_Tuple);
	}

	/// <summary>
	/// Allocates a real GCHandle whose target is null. It still has to be freed even though it
	/// refers to nothing.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static cef* InitNullHandle(cef* self)
	{
		*(long*)self = (long)(IntPtr)GCHandle.Alloc(null);
		return self;
	}

	internal unsafe static chb* MoveStringTuple(chb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void delete(void* pointer, void* place, fp.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* @new(ulong size, void* _Where, fp.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void delete(void* pointer, void* place, de.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* @new(ulong size, void* _Where, de.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Maps index 0 to 5 onto millimeters, centimeters, meters, inches, feet and points. Any other
	/// index, including negatives, falls back to millimeters, the same as 0.
	/// </summary>
	internal static UnitsInfo.Units GetLengthUnit(int index)
	{
		if (index == 0)
		{
			return UnitsInfo.Units.MILLIMETERS;
		}
		else if (index == 1)
		{
			return UnitsInfo.Units.CENTIMETERS;
		}
		else if (index == 2)
		{
			return UnitsInfo.Units.METERS;
		}
		else if (index == 3)
		{
			return UnitsInfo.Units.INCHES;
		}
		else if (index == 4)
		{
			return UnitsInfo.Units.FEET;
		}
		else if (index == 5)
		{
			return UnitsInfo.Units.POINTS;
		}
		return UnitsInfo.Units.MILLIMETERS;
	}

	/// <summary>
	/// Both destroy paths hand the same address to ajmw as data and as allocator.
	/// </summary>
	internal unsafe static void DestroyTextListOwner(cih* self)
	{
		ajmw((cij*)self, (cik*)self);
	}

	internal unsafe static void DestroyTextList(cii* self)
	{
		ajmw((cij*)self, (cik*)self);
	}

	internal unsafe static cij* GetTextListData(cii* self)
	{
		return (cij*)self;
	}

	internal unsafe static cij* GetTextListScary(cii* self)
	{
		return (cij*)self;
	}

	internal unsafe static cik* GetTextListAllocator(cii* self)
	{
		return (cik*)self;
	}

	internal unsafe static cik* GetTextAllocatorFromProxy(cim* self)
	{
		return (cik*)self;
	}

	internal unsafe static void InitTextListHead(cii* self)
	{
		*(long*)self = (long)ajna((cik*)self);
	}

	internal unsafe static cij* AddressOfTextListData(cij* _Val)
	{
		return _Val;
	}

	internal unsafe static cij* UnfancyTextListData(cij* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Uses 40-byte nodes. 461168601842738790 is the largest count whose size at 40 bytes fits in
	/// 64 bits, and 102 or more nodes (4080 bytes and up, 4096 at exactly 102.4) cross the
	/// 4096-byte threshold for acgn.
	/// </summary>
	internal unsafe static cio* AllocateTextNodes(cik* self, ulong _Count)
	{
		if (_Count > 461168601842738790uL)
		{
			abuo();
		}
		ulong byteCount = _Count * 40;
		void* result;
		if (byteCount >= 4096uL)
		{
			result = acgn(byteCount);
		}
		else if (byteCount != 0L)
		{
			result = @new(byteCount);
		}
		else
		{
			result = null;
		}
		return (cio*)result;
	}

	internal unsafe static void DeallocateTextNode(cik* _Al, cio* _Ptr)
	{
		delete(_Ptr, 40u);
	}

	internal unsafe static cil* ForwardTextListPair(cil* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructTextNodePointer(cio** _Obj, cio** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static cik* GetTextAllocator(cik* self)
	{
		return self;
	}

	internal unsafe static cio* ExchangeTextNode(cio** _Val, cio** _New_val)
	{
		long old = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (cio*)old;
	}

	/// <summary>
	/// Frees with the same 40-byte size as DeallocateTextNode; the two helpers do the same thing.
	/// </summary>
	internal unsafe static void FreeTextNode(cik* _Al, cio* _Ptr)
	{
		delete(_Ptr, 40u);
	}

	internal unsafe static void DestroyTextNodePointer(cio** _Obj)
	{
	}

	internal unsafe static cio** AddressOfTextNode(cio** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyTextNode(cio** _It)
	{
		return _It;
	}

	internal unsafe static cio** ForwardTextNode(cio** _Arg)
	{
		return _Arg;
	}

	internal unsafe static RTFText** AddressOfTextItem(RTFText** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Takes no action, so any cleanup of the RTFText item is left to its owner.
	/// </summary>
	internal unsafe static void DestroyTextItem(cik* allocator, RTFText** _Ptr)
	{
	}

	internal unsafe static int32_t ReplaceString(dorviza_ustring* self, dorviza_ustring* old_s, dorviza_ustring* new_s)
	{
		return appz(self, old_s, new_s);
	}

	/// <summary>
	/// Reserves 80 bytes and constructs the manager with ajnu. If ajnu throws, the finally block
	/// frees the memory because constructed is still false. On success the manager is handed to
	/// ahml, and a null allocation passes null.
	/// </summary>
	internal unsafe static void InitCopyPasteManager()
	{
		CopyPasteManagerWin* memory = (CopyPasteManagerWin*)@new(80uL);
		bool constructed = false;
		CopyPasteManagerWin* manager;
		try
		{
			manager = (memory != null) ? ajnu(memory) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 80uL);
			}
		}
		ahml((CopyPasteManager*)manager);
	}

	/// <summary>
	/// Returns the Windows clipboard sequence number, which changes each time the clipboard content
	/// changes, cast to a signed int.
	/// </summary>
	internal unsafe static int32_t GetClipboardSequence(CopyPasteManagerWin* self)
	{
		return (int)GetClipboardSequenceNumber();
	}

	/// <summary>
	/// Reports true if either of two named formats is present. An empty clipboard, where
	/// GetDataObject returns null, reports false; the other Has* checks below behave the same way.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ClipboardHasPrimaryContent(CopyPasteManagerWin* self)
	{
		IDataObject dataObject = Clipboard.GetDataObject();
		if (dataObject != null)
		{
			return dataObject.GetDataPresent(new string(plc)) || dataObject.GetDataPresent(new string(plb));
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ClipboardHasSecondaryContent(CopyPasteManagerWin* self)
	{
		IDataObject dataObject = Clipboard.GetDataObject();
		if (dataObject != null)
		{
			return dataObject.GetDataPresent(new string(pla)) || dataObject.GetDataPresent(new string(pkz));
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ClipboardHasCustomContent(CopyPasteManagerWin* self)
	{
		IDataObject dataObject = Clipboard.GetDataObject();
		if (dataObject != null)
		{
			return dataObject.GetDataPresent(new string(pld));
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ClipboardHasFiles(CopyPasteManagerWin* self)
	{
		IDataObject dataObject = Clipboard.GetDataObject();
		if (dataObject != null)
		{
			return dataObject.GetDataPresent(new string(pky));
		}
		return false;
	}

	/// <summary>
	/// Text is read entirely by aqmi, and the manager argument is not used.
	/// </summary>
	internal unsafe static RTFTextRep* GetClipboardText(CopyPasteManagerWin* self)
	{
		return aqmi();
	}

	/// <summary>
	/// GetHbitmap creates a GDI bitmap that the caller must release with DeleteObject. That release
	/// happens after the ImageRepGdiplus constructor returns, so the handle is valid only during
	/// construction. If the constructor throws, the finally block frees the 96-byte block.
	/// </summary>
	internal unsafe static ImageRep* GetClipboardImage(CopyPasteManagerWin* self)
	{
		IDataObject dataObject = Clipboard.GetDataObject();
		IntPtr hbitmap = ((Bitmap)dataObject.GetData(DataFormats.Bitmap)).GetHbitmap();
		ImageRepGdiplus* memory = (ImageRepGdiplus*)@new(96uL);
		bool constructed = false;
		ImageRepGdiplus* imageRepGdiplus;
		try
		{
			imageRepGdiplus = (memory != null) ? aqmh(memory, (HBITMAP__*)(void*)hbitmap) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 96uL);
			}
		}
		DeleteObject((void*)hbitmap);
		return (ImageRep*)imageRepGdiplus;
	}

	/// <summary>
	/// Returns false when the file-list format is absent and leaves out_paths unchanged. Otherwise
	/// aphh copies the array into out_paths.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetClipboardFiles(CopyPasteManagerWin* self, ahu* out_paths)
	{
		IDataObject dataObject = Clipboard.GetDataObject();
		if (!dataObject.GetDataPresent(new string(pky)))
		{
			return false;
		}
		aphh((Array)dataObject.GetData(new string(pky)), out_paths);
		return true;
	}

	/// <summary>
	/// Builds CF_HTML text: a header of byte offsets followed by the HTML. Each offset is first
	/// written as an 8-character placeholder and later replaced by an 8-digit D8 value, so the
	/// header keeps its length and offsets measured before replacement stay correct. With
	/// two-character line ends the header is 145 characters, so StartHTML becomes 00000145.
	/// </summary>
	internal unsafe static string BuildHtmlClipboardText(dorviza_ustring* table_string)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine("Version:0.9");
		stringBuilder.AppendLine("StartHTML:XXXXXXX1");
		stringBuilder.AppendLine("EndHTML:XXXXXXX2");
		stringBuilder.AppendLine("StartFragment:XXXXXXX3");
		stringBuilder.AppendLine("EndFragment:XXXXXXX4");
		// The selection reuses placeholders 3 and 4, so it gets the same offsets as the fragment.
		stringBuilder.AppendLine("StartSelection:XXXXXXX3");
		stringBuilder.AppendLine("EndSelection:XXXXXXX4");
		int headerLength = stringBuilder.Length;
		stringBuilder.AppendLine("<!DOCTYPE HTML  PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
		stringBuilder.Append("<html><body>");
		stringBuilder.Append("<!--StartFragment-->");
		// The fragment offsets enclose only the table text, not the comment markers around it.
		int fragmentStart = stringBuilder.Length;
		stringBuilder.Append(new string(apnc(table_string)));
		int fragmentEnd = stringBuilder.Length;
		stringBuilder.Append("<!--EndFragment-->");
		stringBuilder.Append("</body></html>");
		int htmlEnd = stringBuilder.Length;
		// Replacement is limited to the header range, so matching text inside the table HTML is
		// left alone.
		stringBuilder.Replace("XXXXXXX1", headerLength.ToString("D8"), 0, headerLength);
		stringBuilder.Replace("XXXXXXX2", htmlEnd.ToString("D8"), 0, headerLength);
		stringBuilder.Replace("XXXXXXX3", fragmentStart.ToString("D8"), 0, headerLength);
		stringBuilder.Replace("XXXXXXX4", fragmentEnd.ToString("D8"), 0, headerLength);
		return stringBuilder.ToString();
	}

	/// <summary>
	/// A null image_rep leaves data_obj unchanged. Otherwise the bitmap from aqma is loaded through
	/// BitmapUtils and set as the image.
	/// </summary>
	internal unsafe static void SetClipboardImage(CopyPasteManagerWin* self, ImageRep* image_rep, DataObject data_obj)
	{
		if (image_rep != null)
		{
			Bitmap image = BitmapUtils.LoadHbitmapAndFixPixelFormat(aqma((ImageRepGdiplus*)image_rep));
			data_obj.SetImage(image);
		}
	}

	internal unsafe static cis* GetBuffer(ciw* self)
	{
		return (cis*)(*(long*)self);
	}

	/// <summary>
	/// A zero pointer means there is no buffer, so the method returns at once. Otherwise ajpr
	/// receives the deleter view at the same address together with the buffer. The field is not
	/// cleared afterwards.
	/// </summary>
	internal unsafe static void DeleteBuffer(ciw* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer <= 0)
		{
			return;
		}
		ajpr((cja*)self, buffer);
	}

	internal unsafe static sbyte* AddressOfChar(sbyte* _Val)
	{
		return _Val;
	}

	internal unsafe static cja* GetBufferDeleter(ciz* self)
	{
		return (cja*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharsEqual(sbyte* _Left, sbyte* _Right)
	{
		return (*_Left == *_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// Builds the result flags bit by bit. It starts at 4 unless bit 1 is set, adds 2 when bit 2 is
	/// clear, 8 for bit 8 and 0x10 for bit 4. For example, mode 1 gives 0|2 = 2, mode 3 gives 0,
	/// and mode 2 gives 4.
	/// </summary>
	internal static int TranslateOpenMode(int _Mode)
	{
		int flags = 0;
		flags = (((_Mode & 1) != 0) ? flags : 4);
		if ((_Mode & 2) == 0)
		{
			flags |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			flags |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			flags |= 0x10;
		}
		return flags;
	}

	/// <summary>
	/// Reinterprets the byte as sbyte for the other overload, so 200 is passed as -56.
	/// </summary>
	internal unsafe static nz* afkz(nz* _Ostr, byte _Ch)
	{
		return afkz(_Ostr, (sbyte)_Ch);
	}

	internal unsafe static bwj* InitNullBuffer(bwj* self, void* nullPointer)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static ciw* MoveBufferOwner(ciw* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves ownership: the source is zeroed before the target is set, so only one owner holds the
	/// buffer.
	/// </summary>
	internal unsafe static bwj* TakeBuffer(bwj* self, ciw* _Right)
	{
		long buffer = *(long*)_Right;
		*(long*)_Right = 0L;
		*(long*)self = buffer;
		return self;
	}

	/// <summary>
	/// Compares the two addresses as unsigned values and returns the slot holding the higher one.
	/// On a tie it returns _Left.
	/// </summary>
	internal unsafe static sbyte** MaxCharPointer(sbyte** _Left, sbyte** _Right)
	{
		sbyte** result;
		if ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right))
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal unsafe static cix* AddressOfBufferPair(cix* _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte* UnfancyChar(sbyte* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Hands the buffer to the caller and zeroes the field, so a later DeleteBuffer on this owner
	/// does nothing.
	/// </summary>
	internal unsafe static cis* ReleaseBuffer(ciw* self)
	{
		long buffer = *(long*)self;
		*(long*)self = 0L;
		return (cis*)buffer;
	}

	internal unsafe static cja* GetBufferOwnerDeleter(ciw* self)
	{
		return (cja*)self;
	}

	internal unsafe static bwk* InitEmptyBufferPair(bwk* self, _Zero_then_variadic_args_t tag)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static ciw* InitBufferOwner(ciw* self, cis* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static cja* ForwardBufferDeleter(cja* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bwk* InitBufferPair(bwk* self, _One_then_variadic_args_t tag, cja* _Val1, cis** pointer)
	{
		*(long*)self = *(long*)pointer;
		return self;
	}

	internal unsafe static cis* ExchangeBufferWithNull(cis** _Val, void** _New_val)
	{
		long old = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (cis*)old;
	}

	internal unsafe static bwl* InitBufferDeleterWrapper(bwl* self, cja* deleter)
	{
		return self;
	}

	internal unsafe static ciz* InitBufferDeleterPair(ciz* self, _Zero_then_variadic_args_t tag, cis** pointer)
	{
		*(long*)self = *(long*)pointer;
		return self;
	}

	internal unsafe static cis** ForwardBufferPointer(cis** _Arg)
	{
		return _Arg;
	}

	internal unsafe static cis** MoveBufferPointer(cis** _Arg)
	{
		return _Arg;
	}

	internal unsafe static pp* ForwardManipulator(pp* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyAny(any* self)
	{
		ajqv(self);
	}

	/// <summary>
	/// Combines the modifier bits as shift 4, ctrl 8 and alt 32. For example, Shift+Ctrl gives 12
	/// and all three give 44.
	/// </summary>
	internal static uint MakeKeyFlags([MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
	{
		int shiftFlag = (shift ? 4 : 0);
		int ctrlFlag = (ctrl ? 8 : 0);
		int altFlag = (alt ? 32 : 0);
		return (uint)(altFlag | ctrlFlag | shiftFlag);
	}

	internal unsafe static void GdiplusFree(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	internal unsafe static void* GdiplusAlloc(ulong in_size)
	{
		return GdipAlloc(in_size);
	}

	internal unsafe static void DeleteGraphics(Gdiplus.Graphics* self)
	{
		GdipDeleteGraphics((Gdiplus.GpGraphics*)(*(long*)self));
	}

	internal unsafe static void SetNativeGraphics(Gdiplus.Graphics* self, Gdiplus.GpGraphics* graphics)
	{
		*(long*)self = (long)graphics;
	}

	/// <summary>
	/// Always deletes the native graphics first. The object itself is freed only when bit 1 of
	/// flags is set: with delete and 16 bytes when bit 4 is also set, otherwise with GdipFree. For
	/// example, flags 5 calls delete, and flags 0 frees nothing.
	/// </summary>
	internal unsafe static void* DestroyGraphics(Gdiplus.Graphics* self, uint flags)
	{
		GdipDeleteGraphics((Gdiplus.GpGraphics*)(*(long*)self));
		if ((flags & 1) != 0)
		{
			if ((flags & 4) != 0)
			{
				delete(self, 16u);
			}
			else
			{
				GdipFree(self);
			}
		}
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static DocChildForm GetDocChildForm(cjn* self)
	{
		return (DocChildForm)((GCHandle)new IntPtr((void*)(*(long*)self))).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDocChildFormHandle(cjn* self)
	{
		((GCHandle)new IntPtr((void*)(*(long*)self))).Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a second handle to the same form instead of copying the handle value, so each copy
	/// must be freed separately with FreeDocChildFormHandle.
	/// </summary>
	[SpecialName]
	internal unsafe static cjn* CopyDocChildFormHandle(cjn* self, cjn* other)
	{
		long handle = (long)(IntPtr)GCHandle.Alloc(((GCHandle)new IntPtr((void*)(*(long*)other))).Target);
		*(long*)self = handle;
		return self;
	}

	internal unsafe static cjn* InitDocChildFormHandle(cjn* self, DocChildForm form)
	{
		long handle = (long)(IntPtr)GCHandle.Alloc(form);
		*(long*)self = handle;
		return self;
	}

	/// <summary>
	/// Like the other Init helpers, this stores a new normal GCHandle, which keeps the container
	/// alive until the handle is freed.
	/// </summary>
	internal unsafe static bus* InitDocContainerHandle(bus* self, DocContainer container)
	{
		long handle = (long)(IntPtr)GCHandle.Alloc(container);
		*(long*)self = handle;
		return self;
	}
}
