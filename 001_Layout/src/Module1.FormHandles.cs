/*
 * Gives unmanaged-style code pointer-level access to managed form objects and to a family of list,
 * tree and vector structures. For the forms, an 8-byte cell holds the IntPtr of a GCHandle: an
 * Assign helper allocates the handle and writes it, a Get helper reads it back and casts the
 * Target, and a Free helper frees it and zeroes the cell, so a cell is only readable between an
 * Assign and a Free. For the containers, most helpers reinterpret the structure's own address as a
 * component view, or read or write its first word. Iterators are one pointer word: they move by
 * the element size and compare by address. Allocation helpers cap the element count, split
 * requests at 4096 bytes and are matched by deallocation helpers that pass the same per-element
 * size, alongside a few calls to Windows and WinForms.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Unlike TryCastUndoOperation, this expects the cast to succeed: a null input or a failed cast
    /// calls adfk before the result is dereferenced.
    /// </summary>
    internal static unsafe layout.UndoOperation* CastUndoOperation(std.any* any)
    {
        // Starting at null means a null input reaches the adfk path without ajrq ever being
        // called.
        layout.UndoOperation** result = null;
        if (any != null)
        {
            result = ajrq(any);
        }
        if (result == null)
        {
            adfk();
        }
        // If adfk returns instead of throwing, this dereferences a null pointer.
        return *result;
    }

    /// <summary>
    /// A null input returns null at once. Otherwise ajrq's result is returned unchecked, so callers
    /// must test it themselves, unlike CastUndoOperation.
    /// </summary>
    internal static unsafe layout.UndoOperation** TryCastUndoOperation(std.any* any)
    {
        if (any == null)
        {
            return null;
        }
        return ajrq(any);
    }

    /// <summary>
    /// Hands back the very pointer it receives. The Forward, Move and Unfancy helpers below work
    /// the same way for their own types, and the int is not touched.
    /// </summary>
    internal static unsafe int* ForwardInt(int* arg)
    {
        return arg;
    }

    /// <summary>
    /// Copies the int value itself, so both pointers must refer to valid, writable storage.
    /// </summary>
    internal static unsafe void ConstructInt(int* target, int* source)
    {
        *target = *source;
    }

    internal static unsafe int* MoveInt(int* value)
    {
        return value;
    }

    internal static unsafe void* IntPointerToVoid(int* it)
    {
        return it;
    }

    internal static unsafe void delete(void* pointer, void* place, ep.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement form: no memory is allocated, and the given address is returned as is.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* where, ep.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// The handle cell holds an IntPtr made by GCHandle.ToIntPtr; reading it after
    /// FreeDocInfoFormHandle has zeroed it is not valid.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe layout.DocInfoForm GetDocInfoForm(cjv* handle)
    {
        // The cell's 8 bytes are read as a long and turned back into the GCHandle. The cast below
        // throws InvalidCastException if the handle's target is some other type.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (layout.DocInfoForm)gcHandle.Target;
    }

    /// <summary>
    /// After Free the zeroed cell marks the handle as gone, and the form stays reachable only
    /// through other references. An Assign helper must run again before the cell can be read.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDocInfoFormHandle(cjv* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Copy-assignment form: it allocates a second, independent handle to the same form, so both
    /// cells must later be freed separately. Whatever handle the target cell held before is
    /// overwritten without being freed.
    /// </summary>
    [SpecialName]
    internal static unsafe cjv* AssignDocInfoFormHandle(cjv* handle, cjv* other)
    {
        // The source handle is only read through its Target, and the source cell keeps its own
        // handle.
        GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)other));
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
        return handle;
    }

    /// <summary>
    /// Overwrites the cell with a new handle to the form; any handle the cell already held is not
    /// freed here.
    /// </summary>
    internal static unsafe cjv* AssignDocInfoFormHandle(cjv* handle, layout.DocInfoForm form)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(form));
        return handle;
    }

    internal static unsafe void delete(void* pointer, void* place, fg.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(ulong size, void* where, fg.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// The same address is passed as both arguments, which means the contents view and the
    /// allocator view both start at the container's first byte.
    /// </summary>
    internal static unsafe void DestroyApw(std.apw* container)
    {
        DestroyAtuRange((std.atu*)container, (std.atv*)container);
    }

    /// <summary>
    /// Bit 0 of the flags selects the deleting form: the contents are always destroyed, and the
    /// 16-byte container itself is released only when that bit is set.
    /// </summary>
    internal static unsafe void* DeleteApw(std.apw* container, uint flags)
    {
        // The contents are destroyed first, while the container memory is still valid, and only
        // then is the container itself optionally released.
        DestroyAtuRange((std.atu*)container, (std.atv*)container);
        if ((flags & 1u) != 0u)
        {
            delete(container, 16ul);
        }
        // When bit 0 was set the returned address no longer refers to live memory, so callers may
        // compare it but must not dereference it.
        return container;
    }

    /// <summary>
    /// The node's value lies 32 bytes past the start of the node the iterator points to.
    /// </summary>
    internal static unsafe std.mm* GetAwaNodeValue(std.awa* iterator)
    {
        // The iterator's first word holds the node address, and 32 is added to that address. The
        // iterator's own address is not used.
        return (std.mm*)(*(byte**)iterator + 32);
    }

    internal static unsafe std.apw* AssignApw(std.apw* container, std.apw* other)
    {
        // The self-assignment check matters because ajsv clears the target first, which would
        // otherwise empty the source before the copy reads it.
        if (container != other)
        {
            ajsv((std.asj*)container);
            ajtl((std.asj*)container, (std.asj*)other);
        }
        return container;
    }

    /// <summary>
    /// Unlike AssignApw there is no self check and no clearing step: the target is treated as fresh
    /// storage that ajtf fills from other.
    /// </summary>
    internal static unsafe std.apw* ConstructApwFrom(std.apw* container, std.apw* other)
    {
        ajtf((std.asj*)container, (std.asj*)other);
        return container;
    }

    /// <summary>
    /// Same order as AssignApw, but the contents are taken over by ajtw rather than copied.
    /// </summary>
    internal static unsafe std.apw* MoveAssignApw(std.apw* container, std.apw* other)
    {
        if (container != other)
        {
            ajsv((std.asj*)container);
            ajtw((std.asj*)container, (std.asj*)other);
        }
        return container;
    }

    /// <summary>
    /// The iterator starts at whatever node address is stored in the list's first word, which
    /// ConstructAsjHead sets.
    /// </summary>
    internal static unsafe std.avp* GetAsjBegin(std.asj* list, std.avp* result)
    {
        *(void**)result = *(void**)list;
        return result;
    }

    internal static unsafe void DestroyAsj(std.asj* list)
    {
        DestroyAtuRange((std.atu*)list, (std.atv*)list);
    }

    internal static unsafe void ReleaseAtu(std.atu* values, std.avo* pointer)
    {
    }

    /// <summary>
    /// No offset is added, so this component view and the allocator views below all begin at the
    /// list's own address.
    /// </summary>
    internal static unsafe std.atu* GetAtu(std.asj* list)
    {
        return (std.atu*)list;
    }

    internal static unsafe std.atv* GetAsjAllocator(std.asj* list)
    {
        return (std.atv*)list;
    }

    /// <summary>
    /// Same steps as MoveAssignApw, but called directly on the list type, with an early return for
    /// self-move in place of a wrapping if.
    /// </summary>
    internal static unsafe std.asj* MoveAssignAsj(std.asj* list, std.asj* other)
    {
        if (list == other)
        {
            return list;
        }
        ajsv(list);
        ajtw(list, other);
        return list;
    }

    /// <summary>
    /// Copy counterpart of MoveAssignAsj. It returns early when both pointers are equal, because
    /// ajsv would otherwise clear the source before ajtl reads it.
    /// </summary>
    internal static unsafe std.asj* AssignAsj(std.asj* list, std.asj* other)
    {
        if (list == other)
        {
            return list;
        }
        ajsv(list);
        ajtl(list, other);
        return list;
    }

    /// <summary>
    /// Returns the pointer stored in the holder's first word, not the holder's address.
    /// </summary>
    internal static unsafe std.mm* GetApbPointer(std.apb* holder)
    {
        return *(std.mm**)holder;
    }

    internal static unsafe std.atv* GetAusAllocator(std.aus* container)
    {
        return (std.atv*)container;
    }

    internal static unsafe std.atv* GetAsjAllocatorValue(std.asj* list)
    {
        return (std.atv*)list;
    }

    internal static unsafe std.ata* GetAsjAta(std.asj* list)
    {
        return (std.ata*)list;
    }

    /// <summary>
    /// The head made by ajuc is stored in the first word that GetAsjBegin and BuyAsjNode read
    /// later, so this must run before either of them.
    /// </summary>
    internal static unsafe void ConstructAsjHead(std.asj* list)
    {
        *(void**)list = ajuc((std.atv*)list);
    }

    internal static unsafe std.ata* PassAta(std.asj* list, std.ata* value)
    {
        return value;
    }

    internal static unsafe std.ata* GetAvaAta(std.ava* container)
    {
        return (std.ata*)container;
    }

    internal static unsafe std.atv* GetAusAllocatorValue(std.aus* container)
    {
        return (std.atv*)container;
    }

    /// <summary>
    /// Copies only the single pointer word, and the node it names is shared, not duplicated.
    /// </summary>
    internal static unsafe std.awa* AssignAwaFromAvp(std.awa* target, std.avp* iterator)
    {
        *(void**)target = *(void**)iterator;
        return target;
    }

    internal static unsafe std.apw* ForwardApw(std.apw* arg)
    {
        return arg;
    }

    internal static unsafe std.atu* ForwardAtu(std.atu* value)
    {
        return value;
    }

    internal static unsafe std.asj* MoveAsj(std.asj* value)
    {
        return value;
    }

    internal static unsafe void SwapAtvIfNeeded(std.atv* left, std.atv* right)
    {
    }

    internal static unsafe std.asj* ForwardAsj(std.asj* value)
    {
        return value;
    }

    internal static unsafe void PropagateAtv(std.atv* left, std.atv* right)
    {
    }

    internal static unsafe std.atv* ForwardAtv(std.atv* arg)
    {
        return arg;
    }

    /// <summary>
    /// Swaps through a temporary, so swapping a cell with itself leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapAvo(std.avo** left, std.avo** right)
    {
        std.avo* temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static unsafe std.awa* ConvertAvpToAwa(std.avp* source, std.awa* result)
    {
        *(void**)result = *(void**)source;
        return result;
    }

    /// <summary>
    /// The cap keeps count * 64 within 64 bits: 288230376151711743 is 2^58 - 1, so the largest
    /// allowed count gives a size just under 2^64.
    /// </summary>
    internal static unsafe std.avo* AllocateAvo(std.atv* allocator, ulong count)
    {
        if (count > 288230376151711743ul)
        {
            abuo();
        }
        // Worked sizes: a count of 64 gives 4096 bytes and goes to acgn, while 63 gives 4032 bytes
        // and goes to @new.
        ulong size = count * 64ul;
        void* memory;
        // Requests of 4096 bytes or more go to a separate allocator, smaller ones go to plain new,
        // and a zero count yields null without allocating.
        if (size >= 4096ul)
        {
            memory = acgn(size);
        }
        else if (size != 0ul)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (std.avo*)memory;
    }

    /// <summary>
    /// Same three-step swap as SwapAvo.
    /// </summary>
    internal static unsafe void SwapAvoNodes(std.avo** left, std.avo** right)
    {
        std.avo* temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static unsafe void DestroyAvpRange(std.avp* first, std.avp* last)
    {
    }

    /// <summary>
    /// For example, if *value is A and *newValue is B, value then holds B and A is returned, while
    /// newValue still holds B.
    /// </summary>
    internal static unsafe std.avo* ExchangeAvo(std.avo** value, std.avo** newValue)
    {
        std.avo* oldValue = *value;
        *value = *newValue;
        return oldValue;
    }

    /// <summary>
    /// The 64-byte size passed to delete must match the per-element size used in AllocateAvo.
    /// </summary>
    internal static unsafe void DeallocateAvo(std.atv* allocator, std.avo* pointer)
    {
        // Only 64 bytes are passed, which matches an AllocateAvo call with a count of 1. That call
        // took the @new path, since 64 is below 4096.
        delete(pointer, 64ul);
    }

    internal static unsafe std.ata* ForwardAta(std.ata* arg)
    {
        return arg;
    }

    internal static unsafe std.atv* MoveAtv(std.atv* arg)
    {
        return arg;
    }

    internal static unsafe std.ata* MoveAta(std.ata* arg)
    {
        return arg;
    }

    internal static unsafe void ConstructAvoPointer(std.avo** target, std.avo** source)
    {
        *target = *source;
    }

    internal static unsafe std.mm* ForwardMm(std.mm* value)
    {
        return value;
    }

    /// <summary>
    /// MarshalAs U1 makes the bool cross to native callers as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AwaNotEqual(std.awa* left, std.awa* right)
    {
        // Two iterators differ exactly when they hold different node addresses, and the node
        // contents are never compared.
        return *(void**)left != *(void**)right;
    }

    internal static unsafe std.atv* SelectAtvOnCopy(std.atv* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Destruction is handed to ajvg through the awr view of the same address.
    /// </summary>
    internal static unsafe void DestroyAxe(std.axe* container)
    {
        ajvg((std.awr*)container);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AwaEqual(std.awa* left, std.awa* right)
    {
        return *(void**)left == *(void**)right;
    }

    /// <summary>
    /// The same 2^58 - 1 limit used by AllocateAvo for 64-byte nodes.
    /// </summary>
    internal static unsafe ulong AsjMaxSize(std.asj* list)
    {
        return 288230376151711743ul;
    }

    internal static unsafe ulong AtvMaxSize(std.atv* allocator)
    {
        return 288230376151711743ul;
    }

    internal static unsafe std.avo** ForwardAvoPointer(std.avo** arg)
    {
        return arg;
    }

    internal static unsafe std.mm* MoveMm(std.mm* arg)
    {
        return arg;
    }

    internal static unsafe std.avp* ForwardAvp(std.avp* arg)
    {
        return arg;
    }

    internal static unsafe void DestroyAvoPointer(std.avo** target)
    {
    }

    /// <summary>
    /// The head word is passed as a long together with the allocator view, so the list's head must
    /// already have been set by ConstructAsjHead.
    /// </summary>
    internal static unsafe std.avo* BuyAsjNode(std.asj* list, std.mm* value)
    {
        long head = *(long*)list;
        return ajwp((std.atv*)list, head, value);
    }

    internal static unsafe std.avo** MoveAvoPointer(std.avo** value)
    {
        return value;
    }

    internal static unsafe void* AvoPointerToVoid(std.avo** it)
    {
        return it;
    }

    internal static unsafe std.avo** ForwardAvoPointerArgument(std.avo** arg)
    {
        return arg;
    }

    /// <summary>
    /// Gives the same result as ExchangeAvo, but the new value is read through a void** view.
    /// </summary>
    internal static unsafe std.avo* ExchangeAvoWithVoid(std.avo** value, void** newValue)
    {
        std.avo* oldValue = *value;
        *(void**)value = *newValue;
        return oldValue;
    }

    internal static unsafe std.avo** ForwardAvoPointerForConstruct(std.avo** arg)
    {
        return arg;
    }

    internal static unsafe void CopyConstructAvoPointer(std.avo** target, std.avo** source)
    {
        *target = *source;
    }

    internal static unsafe std.avo** ForwardAvoPointerForAssign(std.avo** arg)
    {
        return arg;
    }

    /// <summary>
    /// abze receives only the destination and the source, and the allocator argument plays no part
    /// in it. ConstructMmCopy below does the same.
    /// </summary>
    internal static unsafe void ConstructMm(std.atv* allocator, std.mm* pointer, std.mm* value)
    {
        abze(pointer, value);
    }

    /// <summary>
    /// Identical steps to BuyAsjNode.
    /// </summary>
    internal static unsafe std.avo* BuyAsjNodeCopy(std.asj* list, std.mm* value)
    {
        long head = *(long*)list;
        return ajwp((std.atv*)list, head, value);
    }

    internal static unsafe void* MmPointerToVoid(std.mm* it)
    {
        return it;
    }

    internal static unsafe std.mm* ForwardMmArgument(std.mm* arg)
    {
        return arg;
    }

    internal static unsafe void ConstructMmCopy(std.atv* allocator, std.mm* pointer, std.mm* value)
    {
        abze(pointer, value);
    }

    internal static unsafe std.mm* MoveMmArgument(std.mm* arg)
    {
        return arg;
    }

    internal static unsafe void OnFileRefInfoFormEvent(layout.FileRefInfoFormObserver* observer, sbyte* eventName, void* data)
    {
    }

    /// <summary>
    /// The flags work as in DeleteApw; the object freed here is 24 bytes.
    /// </summary>
    internal static unsafe void* DeleteBbf(std.bbf* vector, uint flags)
    {
        // aeqc runs while the vector's own 24 bytes are still valid, before the optional release.
        aeqc(vector);
        if ((flags & 1u) != 0u)
        {
            delete(vector, 24ul);
        }
        return vector;
    }

    internal static unsafe void DestroyBfu(std.bfu* container)
    {
        ajyn((std.bil*)container, (std.biu*)container);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BgfNotEqual(std.bgf* left, std.bgf* right)
    {
        return *(void**)left != *(void**)right;
    }

    /// <summary>
    /// The iterator advances by one 8-byte element, one pointer per FileReference.
    /// </summary>
    internal static unsafe std.ckg* IncrementCkg(std.ckg* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    /// <summary>
    /// Returns the address of the current 8-byte slot, which itself holds a FileReference pointer.
    /// </summary>
    internal static unsafe layout.FileReference** GetCkgCurrent(std.ckg* iterator)
    {
        return *(layout.FileReference***)iterator;
    }

    /// <summary>
    /// ajym's result is stored as the iterator's word, so the iterator can be tested against
    /// another one with BgfEqual or BgfNotEqual.
    /// </summary>
    internal static unsafe std.bgf* FindFileReference(std.bgh* tree, std.bgf* result, layout.FileReference** keyValue)
    {
        *(void**)result = ajym(tree, keyValue);
        return result;
    }

    /// <summary>
    /// The tree's first word, set by ConstructBghHead, becomes the iterator's node address.
    /// </summary>
    internal static unsafe std.bgf* GetBghBegin(std.bgh* tree, std.bgf* result)
    {
        *(void**)result = *(void**)tree;
        return result;
    }

    internal static unsafe void DestroyBgh(std.bgh* tree)
    {
        ajyn((std.bil*)tree, (std.biu*)tree);
    }

    internal static unsafe dorviza.utils.ajs* GetCkhCurrent(std.ckh* iterator)
    {
        return *(dorviza.utils.ajs**)iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CkiNotEqual(std.cki* left, std.cki* right)
    {
        return *(void**)left != *(void**)right;
    }

    /// <summary>
    /// For example, position 3 reads the data pointer from the vector's first word and adds 24
    /// bytes.
    /// </summary>
    internal static unsafe layout.FileReference** GetFileReferenceAt(std.bbf* vector, ulong position)
    {
        // Indexing is unchecked: position times 8 bytes is added to the data pointer with no bound
        // test.
        return (layout.FileReference**)(*(long*)vector + (long)(position * 8ul));
    }

    internal static unsafe std.ckg* GetBbfBegin(std.bbf* vector, std.ckg* result)
    {
        *(void**)result = *(void**)vector;
        return result;
    }

    /// <summary>
    /// The slot's address is passed as is, and whatever ajyp does with it decides whether the
    /// pointer is copied.
    /// </summary>
    internal static unsafe void PushBackFileReference(std.bbf* vector, layout.FileReference** value)
    {
        ajyp(vector, value);
    }

    /// <summary>
    /// Same handle-cell scheme as the DocInfoForm helpers above, here for FileRefInfoForm cells.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe layout.FileRefInfoForm GetFileRefInfoForm(ckf* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (layout.FileRefInfoForm)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeFileRefInfoFormHandle(ckf* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// As with the DocInfoForm overload, the target receives its own new handle and its old one is
    /// not freed.
    /// </summary>
    [SpecialName]
    internal static unsafe ckf* AssignFileRefInfoFormHandle(ckf* handle, ckf* other)
    {
        GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)other));
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
        return handle;
    }

    internal static unsafe ckf* AssignFileRefInfoFormHandle(ckf* handle, layout.FileRefInfoForm form)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(form));
        return handle;
    }

    /// <summary>
    /// The vector's first word becomes the iterator's current pointer.
    /// </summary>
    internal static unsafe std.ckh* GetAjuBegin(std.aju* vector, std.ckh* result)
    {
        *(void**)result = *(void**)vector;
        return result;
    }

    internal static unsafe void DestroyAju(std.aju* vector)
    {
        ajyg(vector);
    }

    /// <summary>
    /// Only the node pointer is stored. The list argument is not kept, so the iterator carries no
    /// link back to its owner, and the construct helpers below follow the same rule.
    /// </summary>
    internal static unsafe std.bgf* ConstructBgf(std.bgf* iterator, std.bik* node, std.bil* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe std.ckg* ConstructCkg(std.ckg* iterator, layout.FileReference** pointer, std._Container_base0* container)
    {
        *(void**)iterator = pointer;
        return iterator;
    }

    internal static unsafe std.ckh* ConstructCkh(std.ckh* iterator, dorviza.utils.ajs* pointer, std._Container_base0* container)
    {
        *(void**)iterator = pointer;
        return iterator;
    }

    internal static unsafe std.aji* ConstructAji(std.aji* iterator, dorviza.utils.alb* pointer, std._Container_base0* container)
    {
        *(void**)iterator = pointer;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BgfEqual(std.bgf* left, std.bgf* right)
    {
        return *(void**)left == *(void**)right;
    }

    /// <summary>
    /// Same one-word layout as ConstructBgf.
    /// </summary>
    internal static unsafe std.bit* ConstructBit(std.bit* iterator, std.bik* node, std.bil* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe std.bil* GetBghList(std.bgh* tree)
    {
        return (std.bil*)tree;
    }

    internal static unsafe std.biu* GetBghAllocator(std.bgh* tree)
    {
        return (std.biu*)tree;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CkiEqual(std.cki* left, std.cki* right)
    {
        return *(void**)left == *(void**)right;
    }

    /// <summary>
    /// Each element is 16 bytes, so one step adds 16 to the raw pointer.
    /// </summary>
    internal static unsafe std.cki* IncrementCki(std.cki* iterator)
    {
        *(long*)iterator += 16L;
        return iterator;
    }

    /// <summary>
    /// Reads the element pointer held in the iterator, which moves in 16-byte steps through
    /// IncrementCki.
    /// </summary>
    internal static unsafe dorviza.utils.ajs* GetCkiCurrent(std.cki* iterator)
    {
        return *(dorviza.utils.ajs**)iterator;
    }

    internal static unsafe std.cki* ConstructCki(std.cki* iterator, dorviza.utils.ajs* pointer, std._Container_base0* vector)
    {
        *(void**)iterator = pointer;
        return iterator;
    }

    /// <summary>
    /// Tree counterpart of ConstructAsjHead: the head from ajyt must be in place before GetBghBegin
    /// reads the first word.
    /// </summary>
    internal static unsafe void ConstructBghHead(std.bgh* tree)
    {
        *(void**)tree = ajyt((std.biu*)tree);
    }

    internal static unsafe void CheckCkiCompatible(std.cki* left, std.cki* right)
    {
    }

    internal static unsafe std.ckj* GetAjuAllocator(std.aju* vector)
    {
        return (std.ckj*)vector;
    }

    internal static unsafe std.ckj* GetCkkAllocator(std.ckk* container)
    {
        return (std.ckj*)container;
    }

    internal static unsafe std.bbz* ForwardBbz(std.bbz* value)
    {
        return value;
    }

    internal static unsafe std.ans* ForwardAns(std.ans* value)
    {
        return value;
    }

    internal static unsafe std.bil* GetBghListValue(std.bgh* tree)
    {
        return (std.bil*)tree;
    }

    internal static unsafe std.ckj* SelectCkjOnCopy(std.ckj* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The 40-byte size must match the size used when these tree nodes were allocated.
    /// </summary>
    internal static unsafe void DeallocateBik(std.biu* allocator, std.bik* pointer)
    {
        delete(pointer, 40ul);
    }

    internal static unsafe dorviza.utils.ajs* UnfancyAjs(dorviza.utils.ajs* pointer)
    {
        return pointer;
    }

    internal static unsafe std.biv* GetBghValue(std.bgh* tree)
    {
        return (std.biv*)tree;
    }

    internal static unsafe layout.FileReference** ForwardFileReference(layout.FileReference** value)
    {
        return value;
    }

    /// <summary>
    /// Same 40-byte release as DeallocateBik.
    /// </summary>
    internal static unsafe void DeallocateBikNode(std.biu* allocator, std.bik* pointer)
    {
        delete(pointer, 40ul);
    }

    internal static unsafe void ConstructFileReference(layout.FileReference** target, layout.FileReference** source)
    {
        *target = *source;
    }

    internal static unsafe void delete(void* pointer, void* place, aq.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(ulong size, void* where, aq.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Bit 0 of the flags decides whether the 24-byte vector object itself is released after its
    /// contents are destroyed.
    /// </summary>
    internal static unsafe void* DeleteBii(std.bii* vector, uint flags)
    {
        // The elements are freed first, while the 24-byte vector object is still valid.
        FreeBiiElements(vector);
        if ((flags & 1u) != 0u)
        {
            delete(vector, 24ul);
        }
        return vector;
    }

    /// <summary>
    /// The notification is read as a bii vector, so its vector lies at its very start.
    /// </summary>
    internal static unsafe void DestroyFindTextDataNotification(layout.FindTextDataNotificationStruct* notification)
    {
        FreeBiiElements((std.bii*)notification);
    }

    /// <summary>
    /// Each call overwrites the shared DoubleClickTime field with a fresh reading from
    /// GetDoubleClickTime.
    /// </summary>
    internal static void ReadDoubleClickTime()
    {
        // Multiplying by 1000 and then dividing by 1000 in 32-bit unsigned arithmetic can wrap:
        // any value above 4294967 milliseconds overflows before the division, so the stored time
        // is then not the system value.
        DoubleClickTime = GetDoubleClickTime() * 1000u / 1000u;
    }

    /// <summary>
    /// Same handle-cell scheme again, here for FindTextForm cells.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe layout.FindTextForm GetFindTextForm(ckq* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (layout.FindTextForm)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeFindTextFormHandle(ckq* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [SpecialName]
    internal static unsafe ckq* AssignFindTextFormHandle(ckq* handle, ckq* other)
    {
        GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)other));
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
        return handle;
    }

    internal static unsafe ckq* AssignFindTextFormHandle(ckq* handle, layout.FindTextForm form)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(form));
        return handle;
    }

    /// <summary>
    /// Returns the vector's first word, the address of its first FindTextData element.
    /// </summary>
    internal static unsafe layout.FindTextData* GetFindTextDataFirst(std.bii* vector)
    {
        return *(layout.FindTextData**)vector;
    }

    internal static unsafe std.ckr* GetBiiBegin(std.bii* vector, std.ckr* result)
    {
        *(void**)result = *(void**)vector;
        return result;
    }

    internal static unsafe void DestroyBii(std.bii* vector)
    {
        FreeBiiElements(vector);
    }

    /// <summary>
    /// Stores only the element pointer, and the container argument is ignored.
    /// </summary>
    internal static unsafe std.ckr* ConstructCkr(std.ckr* iterator, layout.FindTextData* pointer, std._Container_base0* container)
    {
        *(void**)iterator = pointer;
        return iterator;
    }

    /// <summary>
    /// The offset counts 16-byte FindTextData elements; an offset of 2 moves the pointer 32 bytes,
    /// and negative offsets move it backwards.
    /// </summary>
    internal static unsafe std.ckr* AdvanceCkr(std.ckr* iterator, long offset)
    {
        *(long*)iterator += offset * 16L;
        return iterator;
    }

    internal static unsafe std.cko* ConstructCko(std.cko* iterator, layout.FindTextData* pointer, std._Container_base0* vector)
    {
        *(void**)iterator = pointer;
        return iterator;
    }

    internal static unsafe std.cks* GetBiiAllocator(std.bii* vector)
    {
        return (std.cks*)vector;
    }

    internal static unsafe std.cks* GetBiiAllocatorValue(std.bii* vector)
    {
        return (std.cks*)vector;
    }

    internal static unsafe void OrphanBiiRange(std.bii* vector, layout.FindTextData* first, layout.FindTextData* last)
    {
    }

    internal static unsafe std.cks* CopyConstructCks(std.cks* allocator, std.cks* other)
    {
        return allocator;
    }

    [SpecialName]
    internal static unsafe std.cks* AssignCks(std.cks* allocator, std.cks* other)
    {
        return allocator;
    }

    /// <summary>
    /// Same 16-byte stride as AdvanceCkr: an offset of -1 moves the pointer back 16 bytes.
    /// </summary>
    internal static unsafe std.cko* AdvanceCko(std.cko* iterator, long offset)
    {
        *(long*)iterator += offset * 16L;
        return iterator;
    }

    internal static unsafe std.cks* GetCkuAllocator(std.cku* container)
    {
        return (std.cks*)container;
    }

    internal static unsafe std.cks* GetCkuAllocatorValue(std.cku* container)
    {
        return (std.cks*)container;
    }

    internal static unsafe void VerifyCkoOffset(std.cko* iterator, long offset)
    {
    }

    internal static unsafe std.bqu* ForwardBqu(std.bqu* value)
    {
        return value;
    }

    internal static unsafe void DestroyFindTextDataRange(layout.FindTextData* first, layout.FindTextData* last, std.cks* allocator)
    {
    }

    internal static unsafe layout.FindTextData* UnfancyFindTextData(layout.FindTextData* pointer)
    {
        return pointer;
    }

    internal static unsafe void DestroyFindTextData(std.cks* allocator, layout.FindTextData* pointer)
    {
    }

    internal static unsafe std.bii* MoveBii(std.bii* value)
    {
        return value;
    }

    internal static unsafe void SwapCks(std.cks* left, std.cks* right)
    {
    }

    /// <summary>
    /// A zero value means nothing is held, so it is skipped.
    /// </summary>
    internal static unsafe void ReleaseCkv(std.ckv* holder)
    {
        // The holder's word is read as an unsigned 64-bit value and passed on to FreeBiiElements
        // only when it is nonzero.
        ulong value = *(ulong*)holder;
        if (value != 0ul)
        {
            FreeBiiElements(value);
        }
    }

    /// <summary>
    /// A capacity above the same 2^60 - 1 limit used for 16-byte elements is rejected before the
    /// reserve is attempted.
    /// </summary>
    internal static unsafe void ReserveBii(std.bii* vector, ulong newCapacity)
    {
        if (newCapacity > 1152921504606846975ul)
        {
            akbg();
        }
        akbh(vector, newCapacity);
    }

    internal static unsafe std.cks* ConstructCks(std.cks* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// This is 2^60 - 1, the same cap that ReserveBii and AllocateFindTextData check, since 16
    /// times it still fits in 64 bits.
    /// </summary>
    internal static unsafe ulong BiiMaxSize(std.bii* vector)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe ulong CksMaxSize(std.cks* allocator)
    {
        return 1152921504606846975ul;
    }

    /// <summary>
    /// The cap is 2^60 - 1, so count * 16 stays within 64 bits; for example, a count of 3 gives 48
    /// bytes and takes the plain new path.
    /// </summary>
    internal static unsafe layout.FindTextData* AllocateFindTextData(std.cks* allocator, ulong count)
    {
        if (count > 1152921504606846975ul)
        {
            abuo();
        }
        ulong size = count * 16ul;
        void* memory;
        // The 4096-byte split here is reached at a count of 256: 255 elements make 4080 bytes and
        // use @new, while 256 make 4096 and use acgn.
        if (size >= 4096ul)
        {
            memory = acgn(size);
        }
        else if (size != 0ul)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (layout.FindTextData*)memory;
    }

    internal static unsafe layout.FindTextData* GetFindTextDataPointer(layout.FindTextData** value)
    {
        return *value;
    }

    internal static unsafe layout.FindTextData* ForwardFindTextData(layout.FindTextData* arg)
    {
        return arg;
    }

    internal static unsafe layout.FindTextData** ForwardFindTextDataPointer(layout.FindTextData** arg)
    {
        return arg;
    }

    internal static unsafe layout.FindTextData* UnfancyFindTextDataPointer(layout.FindTextData** it)
    {
        return *it;
    }

    /// <summary>
    /// Passes the source start, the element count and the destination to akbt and returns akbt's
    /// pointer unchanged.
    /// </summary>
    internal static unsafe layout.FindTextData* CopyFindTextData(layout.FindTextData* first, ulong count, layout.FindTextData* destination)
    {
        return akbt(first, count, destination);
    }

    internal static unsafe std.cks* ForwardCks(std.cks* arg)
    {
        return arg;
    }

    internal static unsafe layout.FindTextData** MoveFindTextDataPointer(layout.FindTextData** arg)
    {
        return arg;
    }

    internal static unsafe void DestroyCkw(std.ckw* holder)
    {
    }

    internal static unsafe layout.FindTextData* MoveFindTextData(layout.FindTextData* arg)
    {
        return arg;
    }

    internal static unsafe void* FindTextDataToVoid(layout.FindTextData* it)
    {
        return it;
    }

    /// <summary>
    /// Forwards to SendMessageW and returns its result unchanged, so the reply is whatever the
    /// target window's handler produces for this message.
    /// </summary>
    internal static unsafe long SendMessage(HWND__* hWnd, uint msg, ulong wParam, long lParam)
    {
        // SendMessageW is synchronous, so this returns only after the target window has handled
        // the message.
        return SendMessageW(hWnd, msg, wParam, lParam);
    }

    internal static unsafe void delete(void* pointer, void* place, eo.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(ulong size, void* where, eo.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// apoo's int is returned unchanged, and CompareUStringValues below does the same with aqrp.
    /// </summary>
    internal static unsafe int CompareUStrings(dorviza.utils.dorviza_ustring* left, dorviza.utils.dorviza_ustring* right)
    {
        return apoo(left, right);
    }

    internal static unsafe int CompareUStringValues(dorviza.utils.dorviza_ustring* left, dorviza.utils.dorviza_ustring* right)
    {
        return aqrp(left, right);
    }

    /// <summary>
    /// Returns the first screen that is not the primary one, in the order Screen.AllScreens lists
    /// them; with a single display it falls back to the primary screen, so the result is never
    /// null.
    /// </summary>
    internal static Screen GetSecondaryScreen()
    {
        // When several non-primary screens exist, the first one in the AllScreens order wins.
        foreach (Screen nextScreen in Screen.AllScreens)
        {
            if (!nextScreen.Primary)
            {
                return nextScreen;
            }
        }
        return Screen.PrimaryScreen;
    }

    /// <summary>
    /// This and GetFullScreenFormValue below take identical steps.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe layout.FullScreenForm GetFullScreenForm(clc* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (layout.FullScreenForm)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe layout.FullScreenForm GetFullScreenFormValue(clc* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (layout.FullScreenForm)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe clc* SetFullScreenForm(clc* handle, layout.FullScreenForm form)
    {
        // Unlike the Assign helpers, this reuses the existing handle and only retargets it, so no
        // new handle is allocated and the stored value stays the same; the handle must already be
        // allocated.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        // A zeroed cell makes GCHandle.FromIntPtr throw InvalidOperationException, so
        // SetFullScreenForm cannot follow FreeFullScreenFormHandle without a new Assign first.
        gcHandle.Target = form;
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeFullScreenFormHandle(clc* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a fresh handle. SetFullScreenForm can later retarget it without changing the
    /// stored value.
    /// </summary>
    internal static unsafe clc* AssignFullScreenFormHandle(clc* handle, layout.FullScreenForm form)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(form));
        return handle;
    }

    /// <summary>
    /// On a tie the left pointer is returned; the pointer itself is returned, not the value it
    /// points to.
    /// </summary>
    internal static unsafe float* MinFloat(float* left, float* right)
    {
        // Worked cases: left 2.0 and right 1.5 return right, while left 1.5 and right 1.5 return
        // left.
        float* result;
        // If either value is NaN the comparison is false, so the left pointer is returned.
        if (*right < *left)
        {
            result = right;
        }
        else
        {
            result = left;
        }
        return result;
    }

    internal static unsafe void delete(void* pointer, void* place, ce.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(ulong size, void* where, ce.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Steps one 8-byte element forward.
    /// </summary>
    internal static unsafe std.aqi* IncrementAqi(std.aqi* iterator)
    {
        *(long*)iterator += 8L;
        return iterator;
    }

    /// <summary>
    /// Get and Free for ColorForm cells follow the same scheme as the other forms.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe layout.ColorForm GetColorForm(cli* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (layout.ColorForm)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeColorFormHandle(cli* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    internal static unsafe void delete(void* pointer, void* place, az.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(ulong size, void* where, az.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Writes the 32-bit color value into the first four bytes of the target.
    /// </summary>
    internal static unsafe dorviza.utils.CColor* SetColor(dorviza.utils.CColor* target, uint color)
    {
        *(uint*)target = color;
        return target;
    }

    /// <summary>
    /// Same steps as GetColorForm.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe layout.ColorForm GetColorFormValue(cli* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (layout.ColorForm)gcHandle.Target;
    }

    internal static unsafe void delete(void* pointer, void* place, at.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(ulong size, void* where, at.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void DestroyCln(std.cln* container)
    {
        // DestroyPageSet receives both views at the container's own address.
        DestroyPageSet((std.bty*)container, (std.buk*)container);
    }

    /// <summary>
    /// The flags work as in DeleteApw; the container freed here is 16 bytes.
    /// </summary>
    internal static unsafe void* DeleteCln(std.cln* container, uint flags)
    {
        // The page set is destroyed before the 16-byte container is optionally released.
        DestroyPageSet((std.bty*)container, (std.buk*)container);
        if ((flags & 1u) != 0u)
        {
            delete(container, 16ul);
        }
        return container;
    }

    /// <summary>
    /// As in AssignApw, a self-assignment skips both calls and just returns the container.
    /// </summary>
    internal static unsafe std.cln* AssignCln(std.cln* container, std.cln* other)
    {
        // The check matters because akdw clears the target before akdy copies from the other
        // object.
        if (container != other)
        {
            akdw((std.btu*)container);
            akdy((std.btu*)container, (std.btu*)other);
        }
        return container;
    }
}
