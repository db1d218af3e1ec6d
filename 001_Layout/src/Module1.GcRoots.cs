/*
 * Keeps managed objects (strings, event handlers, command invokers, Graphics, Bitmap, MenuItem and
 * ContextMenu) reachable from native memory by storing GCHandle values in 8-byte slots. It also
 * supplies the helpers that native-style vectors and trees of those slots and of MenuForms
 * pointers call. Each slot goes through CreateRoot, then optional GetTarget or AssignTarget reads
 * and writes through the stored handle, and finally FreeRoot, which releases the handle and zeroes
 * the slot. Vector iterators are one 64-bit address stepped 8 bytes at a time, while tree
 * iterators hold a node address whose payload begins 32 bytes in. Allocation helpers reject counts
 * whose byte size would pass 64 bits, then use acgn for 4096 bytes or more and @new for smaller
 * non-zero sizes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using dorviza.ui;
using dorviza.utils;

internal partial class Module1
{
    /// <summary>
    /// Native release of a ustring value; DestroyElement, DeletingDestructor and Destroy call it on
    /// the 40-byte values kept at offset 32 of 72-byte tree nodes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyUstring(dorviza_ustring* p0);

    /// <summary>
    /// Sized release; callers pass the exact byte size of what they free: 72 or 48 for tree nodes,
    /// and 8, 16 or 40 for single values.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Treats the view pointer as a window handle, finds the WinForms control that owns it, and
    /// detaches its ContextMenu by setting it to null.
    /// </summary>
    internal static unsafe void ClearViewContextMenu(MenuForms* menuForms, void* view)
    {
        Control.FromHandle((IntPtr)view).ContextMenu = null;
    }

    /// <summary>
    /// Reads the handle pointer from the slot's first 8 bytes, rebuilds the GCHandle and casts its
    /// target to string; the cast throws InvalidCastException if the handle refers to another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetTarget(djm* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (string)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Frees the handle so the string can be collected, then writes zero over the 8-byte slot; call
    /// it exactly once per CreateRoot, because the handle value is gone afterwards.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRoot(djm* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// GCHandle.Alloc(object) makes a Normal handle, which keeps the string reachable while native
    /// memory holds only the handle pointer; the object itself can still move. Returns the slot so
    /// calls can be chained.
    /// </summary>
    internal static unsafe djm* CreateRoot(djm* root, string value)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Same lookup as the string slot, but the target is returned as an EventHandler.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe EventHandler GetTarget(djl* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (EventHandler)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Releases the EventHandler handle and zeroes the slot, so the delegate and whatever it
    /// references become collectable.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeRoot(djl* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Steps to the next pointer-sized element by adding 8 to the stored address, so an iterator at
    /// address 1000 moves to 1008.
    /// </summary>
    internal static unsafe std.djn* Increment(std.djn* iterator)
    {
        *(long*)iterator = *(long*)iterator + 8L;
        return iterator;
    }

    /// <summary>
    /// Returns the stored address itself as the element pointer; nothing is read through it here.
    /// </summary>
    internal static unsafe MenuForms** Dereference(std.djn* iterator)
    {
        return (MenuForms**)*(long*)iterator;
    }

    /// <summary>
    /// Iterators compare by raw address only, so two iterators are unequal unless they sit on the
    /// same element slot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqual(std.djo* iterator, std.djo* right)
    {
        return *(long*)iterator != *(long*)right;
    }

    /// <summary>
    /// Recovers the MenuFormsCommandInvoker kept alive by the handle in this slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MenuFormsCommandInvoker GetTarget(djp* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (MenuFormsCommandInvoker)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Releases the invoker's handle and zeroes the 8-byte slot; DestroyElement and
    /// DeletingDestructor both go through this.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRoot(djp* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle for the invoker and stores it in the slot; ConstructElement
    /// reaches this through the copying overload.
    /// </summary>
    internal static unsafe djp* CreateRoot(djp* root, MenuFormsCommandInvoker value)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Each djp element is one 8-byte handle slot, so stepping by 8 moves exactly one element.
    /// </summary>
    internal static unsafe std.djq* Increment(std.djq* iterator)
    {
        *(long*)iterator = *(long*)iterator + 8L;
        return iterator;
    }

    /// <summary>
    /// Yields the current slot's address, which GetTarget or FreeRoot can then use.
    /// </summary>
    internal static unsafe djp* Dereference(std.djq* iterator)
    {
        return (djp*)*(long*)iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqual(std.djr* iterator, std.djr* right)
    {
        return *(long*)iterator != *(long*)right;
    }

    /// <summary>
    /// The value inside a tree node starts 32 bytes past the node address; in these 48-byte nodes a
    /// 16-byte djs value fills offsets 32 to 47.
    /// </summary>
    internal static unsafe std.djs* Dereference(std.djc* iterator)
    {
        return (std.djs*)(*(long*)iterator + 32L);
    }

    /// <summary>
    /// Same 32-byte offset in the 72-byte nodes, where the 40-byte dju value fills offsets 32 to
    /// 71.
    /// </summary>
    internal static unsafe std.dju* Dereference(std.djt* iterator)
    {
        return (std.dju*)(*(long*)iterator + 32L);
    }

    /// <summary>
    /// Equality is plain address comparison of the stored node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(std.djv* iterator, std.djv* right)
    {
        return *(long*)iterator == *(long*)right;
    }

    /// <summary>
    /// Moving through the tree is delegated to ance; the iterator is passed reinterpreted as djx,
    /// because both hold just a node address.
    /// </summary>
    internal static unsafe std.djw* Increment(std.djw* iterator)
    {
        ance((std.djx*)iterator);
        return iterator;
    }

    internal static unsafe std.dju* Dereference(std.djw* iterator)
    {
        return (std.dju*)(*(long*)iterator + 32L);
    }

    /// <summary>
    /// The end iterator is the head node, which AllocateHead stored in the container's first 8
    /// bytes, so iteration stops when it reaches the head again.
    /// </summary>
    internal static unsafe std.djt* GetEnd(std.djy* container, std.djt* result)
    {
        *(long*)result = *(long*)container;
        return result;
    }

    /// <summary>
    /// The same address is passed as both the tree data (dkh) and its node allocator (dkl), because
    /// both start at the container's first byte, as GetScaryValue and GetNodeAllocator show.
    /// </summary>
    internal static unsafe void Destroy(std.djy* container)
    {
        andq((std.dkh*)container, (std.dkl*)container);
    }

    /// <summary>
    /// Same teardown pattern for the djz tree, handed to andr with the container used as both tree
    /// data and node allocator.
    /// </summary>
    internal static unsafe void Destroy(std.djz* container)
    {
        andr((std.dkk*)container, (std.dkm*)container);
    }

    /// <summary>
    /// Returns the Graphics object referenced by the slot's handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Graphics GetTarget(dkb* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (Graphics)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Retargets the existing handle in place instead of freeing and reallocating it, so the slot
    /// keeps the same handle value; the slot must hold a live handle from CreateRoot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe dkb* AssignTarget(dkb* root, Graphics value)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Target = value;
        return root;
    }

    /// <summary>
    /// Releases the Graphics handle and zeroes the slot; disposing the Graphics object itself is
    /// not done here.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeRoot(dkb* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle to the Graphics object and records it in the slot.
    /// </summary>
    internal static unsafe dkb* CreateRoot(dkb* root, Graphics value)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Returns the Bitmap referenced by the slot's handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Bitmap GetTarget(dkc* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (Bitmap)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Body identical to GetTarget; both give the current Bitmap target.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Bitmap GetTargetForAccess(dkc* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (Bitmap)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Frees the Bitmap handle and clears the slot; the Bitmap is not disposed by this call.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRoot(dkc* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle to the Bitmap and stores its pointer in the slot.
    /// </summary>
    internal static unsafe dkc* CreateRoot(dkc* root, Bitmap value)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// The vector's first 8 bytes hold its start pointer, which becomes the begin iterator.
    /// </summary>
    internal static unsafe std.djn* GetBegin(std.dkd* container, std.djn* result)
    {
        *(long*)result = *(long*)container;
        return result;
    }

    /// <summary>
    /// Appending is delegated to andu; value is the address of the MenuForms pointer to add.
    /// </summary>
    internal static unsafe void PushBack(std.dkd* container, MenuForms** value)
    {
        andu(container, value);
    }

    /// <summary>
    /// Vector teardown of MenuForms pointers is handled entirely by ancn.
    /// </summary>
    internal static unsafe void Destroy(std.dkd* container)
    {
        ancn(container);
    }

    /// <summary>
    /// Begin of the handle-slot vector is read from its first 8 bytes.
    /// </summary>
    internal static unsafe std.djq* GetBegin(std.dke* container, std.djq* result)
    {
        *(long*)result = *(long*)container;
        return result;
    }

    /// <summary>
    /// Appends through andy, whose element copies are built by ConstructElement, so each gets its
    /// own handle.
    /// </summary>
    internal static unsafe void PushBack(std.dke* container, djp* value)
    {
        andy(container, value);
    }

    /// <summary>
    /// Teardown of the handle-slot vector is delegated to anco.
    /// </summary>
    internal static unsafe void Destroy(std.dke* container)
    {
        anco(container);
    }

    /// <summary>
    /// Returns the MenuItem referenced by the slot's handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MenuItem GetTarget(djh* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (MenuItem)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Same result as GetTarget; AssignTarget uses it to read the source slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MenuItem GetTargetForAccess(djh* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (MenuItem)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Reads other's MenuItem first and then stores it in root's existing handle, so assigning a
    /// slot to itself leaves it unchanged. Afterward both slots refer to the same item through
    /// separate handles, each needing its own FreeRoot.
    /// </summary>
    internal static unsafe djh* AssignTarget(djh* root, djh* other)
    {
        MenuItem item = GetTargetForAccess(other);
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Target = item;
        return root;
    }

    /// <summary>
    /// Points the slot's existing handle at a new MenuItem without allocating; root must already
    /// hold a live handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe djh* AssignTarget(djh* root, MenuItem value)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Target = value;
        return root;
    }

    /// <summary>
    /// Frees the MenuItem handle and zeroes the 8-byte slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRoot(djh* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle for the MenuItem and stores its pointer in the slot.
    /// </summary>
    internal static unsafe djh* CreateRoot(djh* root, MenuItem value)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Creates a handle whose target is null, so the slot holds a valid handle that AssignTarget
    /// can fill later; FreeRoot is still needed even if it is never assigned.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe djh* CreateRoot(djh* root)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Returns the ContextMenu referenced by the slot's handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ContextMenu GetTarget(dkf* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (ContextMenu)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Same body as GetTarget; the copying AssignTarget reads its source through this.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ContextMenu GetTargetForAccess(dkf* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        return (ContextMenu)((GCHandle)ptr).Target;
    }

    /// <summary>
    /// Reads the source menu before writing root's handle, so self-assignment is harmless; both
    /// slots then share the target through separate handles.
    /// </summary>
    internal static unsafe dkf* AssignTarget(dkf* root, dkf* other)
    {
        ContextMenu menu = GetTargetForAccess(other);
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Target = menu;
        return root;
    }

    /// <summary>
    /// Retargets the slot's existing handle to the given ContextMenu.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe dkf* AssignTarget(dkf* root, ContextMenu value)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Target = value;
        return root;
    }

    /// <summary>
    /// Releases the ContextMenu handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRoot(dkf* root)
    {
        IntPtr ptr = new IntPtr(*(void**)root);
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle for the ContextMenu and records it in the slot.
    /// </summary>
    internal static unsafe dkf* CreateRoot(dkf* root, ContextMenu value)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Creates a handle with a null target, ready for a later AssignTarget.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe dkf* CreateRoot(dkf* root)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *(void**)root = ptr.ToPointer();
        return root;
    }

    /// <summary>
    /// Only the node address is stored; the tree argument is accepted but not kept in the iterator.
    /// </summary>
    internal static unsafe std.djt* InitIterator(std.djt* iterator, std.dkg* node, std.dkh* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    internal static unsafe std.djw* InitIterator(std.djw* iterator, std.dkg* node, std.dkh* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    /// <summary>
    /// A vector iterator is just the element's address; the container argument is not recorded.
    /// </summary>
    internal static unsafe std.djn* InitIterator(std.djn* iterator, MenuForms** element, std._Container_base0* container)
    {
        *(long*)iterator = (long)element;
        return iterator;
    }

    internal static unsafe std.djq* InitIterator(std.djq* iterator, djp* element, std._Container_base0* container)
    {
        *(long*)iterator = (long)element;
        return iterator;
    }

    internal static unsafe std.djv* InitIterator(std.djv* iterator, std.dkg* node, std.dkh* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    /// <summary>
    /// Identity: the value's address is already the pointer wanted.
    /// </summary>
    internal static unsafe std.dju* AddressOf(std.dju* value)
    {
        return value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(std.djo* iterator, std.djo* right)
    {
        return *(long*)iterator == *(long*)right;
    }

    /// <summary>
    /// Advances by one 8-byte MenuForms pointer.
    /// </summary>
    internal static unsafe std.djo* Increment(std.djo* iterator)
    {
        *(long*)iterator = *(long*)iterator + 8L;
        return iterator;
    }

    internal static unsafe MenuForms** Dereference(std.djo* iterator)
    {
        return (MenuForms**)*(long*)iterator;
    }

    /// <summary>
    /// Stores the element address as the whole iterator state.
    /// </summary>
    internal static unsafe std.djo* InitIterator(std.djo* iterator, MenuForms** element, std._Container_base0* container)
    {
        *(long*)iterator = (long)element;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(std.djr* iterator, std.djr* right)
    {
        return *(long*)iterator == *(long*)right;
    }

    /// <summary>
    /// Advances by one 8-byte handle slot.
    /// </summary>
    internal static unsafe std.djr* Increment(std.djr* iterator)
    {
        *(long*)iterator = *(long*)iterator + 8L;
        return iterator;
    }

    internal static unsafe djp* Dereference(std.djr* iterator)
    {
        return (djp*)*(long*)iterator;
    }

    /// <summary>
    /// Stores the slot address as the whole iterator state.
    /// </summary>
    internal static unsafe std.djr* InitIterator(std.djr* iterator, djp* element, std._Container_base0* container)
    {
        *(long*)iterator = (long)element;
        return iterator;
    }

    internal static unsafe std.djc* InitIterator(std.djc* iterator, std.dkj* node, std.dkk* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    /// <summary>
    /// Same 32-byte offset as Dereference, for member access on the node's value.
    /// </summary>
    internal static unsafe std.dju* MemberAccess(std.djt* iterator)
    {
        return (std.dju*)(*(long*)iterator + 32L);
    }

    internal static unsafe std.dju* Dereference(std.djx* iterator)
    {
        return (std.dju*)(*(long*)iterator + 32L);
    }

    internal static unsafe std.djx* InitIterator(std.djx* iterator, std.dkg* node, std.dkh* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    /// <summary>
    /// The tree data lives at the container's start, so a cast of the same address is enough.
    /// </summary>
    internal static unsafe std.dkh* GetScaryValue(std.djy* container)
    {
        return (std.dkh*)container;
    }

    internal static unsafe std.dkl* GetNodeAllocator(std.djy* container)
    {
        return (std.dkl*)container;
    }

    internal static unsafe std.dkk* GetScaryValue(std.djz* container)
    {
        return (std.dkk*)container;
    }

    internal static unsafe std.dkk* GetScaryValueConst(std.djz* container)
    {
        return (std.dkk*)container;
    }

    internal static unsafe std.dkm* GetNodeAllocator(std.djz* container)
    {
        return (std.dkm*)container;
    }

    /// <summary>
    /// Has no body, so iterator pairs are never checked against each other here.
    /// </summary>
    internal static unsafe void VerifyCompatible(std.djo* iterator, std.djo* right)
    {
    }

    internal static unsafe void VerifyCompatible(std.djr* iterator, std.djr* right)
    {
    }

    internal static unsafe std.dju* Dereference(std.djv* iterator)
    {
        return (std.dju*)(*(long*)iterator + 32L);
    }

    /// <summary>
    /// The node allocator is at the pair's start, so the pair's address is returned as-is.
    /// </summary>
    internal static unsafe std.dkl* GetNodeAllocator(std.dkn* pair)
    {
        return (std.dkl*)pair;
    }

    internal static unsafe std.dkm* GetNodeAllocator(std.dko* pair)
    {
        return (std.dkm*)pair;
    }

    /// <summary>
    /// The allocator sits at offset 0 of the vector, so the container's address is reused.
    /// </summary>
    internal static unsafe std.dkp* GetAllocator(std.dkd* container)
    {
        return (std.dkp*)container;
    }

    internal static unsafe std.dkq* GetAllocator(std.dke* container)
    {
        return (std.dkq*)container;
    }

    /// <summary>
    /// Raw address inequality of the two stored node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqual(std.djc* iterator, std.djc* right)
    {
        return *(long*)iterator != *(long*)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(std.djc* iterator, std.djc* right)
    {
        return *(long*)iterator == *(long*)right;
    }

    internal static unsafe std.dkp* GetAllocator(std.dks* pair)
    {
        return (std.dkp*)pair;
    }

    internal static unsafe std.dkq* GetAllocator(std.dkt* pair)
    {
        return (std.dkq*)pair;
    }

    /// <summary>
    /// Records the node address as the iterator's only state.
    /// </summary>
    internal static unsafe std.dkr* InitIterator(std.dkr* iterator, std.dkj* node, std.dkk* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    /// <summary>
    /// Empty, so removing a node leaves existing iterators untouched.
    /// </summary>
    internal static unsafe void OrphanIterators(std.dkk* tree, std.dkj* node)
    {
    }

    /// <summary>
    /// Moving a pointer carries no work here; the same address is returned.
    /// </summary>
    internal static unsafe std.dle* Move(std.dle* value)
    {
        return value;
    }

    internal static unsafe MenuForms** Forward(MenuForms** argument)
    {
        return argument;
    }

    internal static unsafe std.dlf* Move(std.dlf* value)
    {
        return value;
    }

    internal static unsafe djp* Forward(djp* argument)
    {
        return argument;
    }

    internal static unsafe std.dju* Move(std.dju* value)
    {
        return value;
    }

    internal static unsafe std.dkh* Move(std.dkh* value)
    {
        return value;
    }

    internal static unsafe std.dkk* Move(std.dkk* value)
    {
        return value;
    }

    internal static unsafe std.dkk* AddressOf(std.dkk* value)
    {
        return value;
    }

    /// <summary>
    /// Iterators are already raw, so unwrapping returns the input.
    /// </summary>
    internal static unsafe std.djc* Unwrap(std.djc* iterator)
    {
        return iterator;
    }

    /// <summary>
    /// Empty because the elements are raw MenuForms pointers; the MenuForms objects they point to
    /// are not released by the vector.
    /// </summary>
    internal static unsafe void DestroyRange(MenuForms** first, MenuForms** last, std.dkp* allocator)
    {
    }

    internal static unsafe std.dkh* GetScaryValueConst(std.djy* container)
    {
        return (std.dkh*)container;
    }

    /// <summary>
    /// The comparer occupies the container's first bytes, so the container address serves as the
    /// comparer.
    /// </summary>
    internal static unsafe MenuItemPredicate* GetComparer(std.djz* container)
    {
        return (MenuItemPredicate*)container;
    }

    internal static unsafe std.dkp* SelectAllocator(std.dkp* allocator)
    {
        return allocator;
    }

    internal static unsafe std.dkq* SelectAllocator(std.dkq* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Releasing this value is delegated to aney after a cast to dlh.
    /// </summary>
    internal static unsafe void Destroy(std.dli* value)
    {
        aney((std.dlh*)value);
    }

    /// <summary>
    /// Largest node count whose size in bytes at 72 per node still fits in 64 bits:
    /// 256204778801521550 times 72 is 18446744073709551600, while one more node would pass
    /// 18446744073709551615.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.djy* container)
    {
        return 256204778801521550ul;
    }

    internal static unsafe MenuItemPredicate* GetComparer(std.dlj* pair)
    {
        return (MenuItemPredicate*)pair;
    }

    internal static unsafe std.dkl* GetNodeAllocatorConst(std.djy* container)
    {
        return (std.dkl*)container;
    }

    /// <summary>
    /// Stores the head node returned by angr in the container's first 8 bytes; GetEnd reads this
    /// same field.
    /// </summary>
    internal static unsafe void AllocateHead(std.djy* container)
    {
        *(long*)container = (long)angr((std.dkl*)container);
    }

    internal static unsafe ulong GetMaxSize(std.dkl* allocator)
    {
        return 256204778801521550ul;
    }

    /// <summary>
    /// Head node for the djz tree comes from angs and is stored at offset 0.
    /// </summary>
    internal static unsafe void AllocateHead(std.djz* container)
    {
        *(long*)container = (long)angs((std.dkm*)container);
    }

    internal static unsafe std.dkl* GetNodeAllocatorConst(std.dkn* pair)
    {
        return (std.dkl*)pair;
    }

    internal static unsafe djh* Forward(djh* argument)
    {
        return argument;
    }

    internal static unsafe BitmapInfo** Forward(BitmapInfo** argument)
    {
        return argument;
    }

    internal static unsafe std.djk* Forward(std.djk* argument)
    {
        return argument;
    }

    /// <summary>
    /// A djs value begins with its handle slot, so its address doubles as a djh root;
    /// DeletingDestructor gives the whole value 16 bytes.
    /// </summary>
    internal static unsafe djh* GetRoot(std.djs* value)
    {
        return (djh*)value;
    }

    /// <summary>
    /// Releases one tree node with its fixed 72-byte size, matching the per-node size Allocate
    /// multiplies by.
    /// </summary>
    internal static unsafe void Deallocate(std.dkl* allocator, std.dkg* node)
    {
        delete((void*)node, 72ul);
    }

    /// <summary>
    /// Releases one 48-byte node of the djz tree, matching its Allocate.
    /// </summary>
    internal static unsafe void Deallocate(std.dkm* allocator, std.dkj* node)
    {
        delete((void*)node, 48ul);
    }

    internal static unsafe MenuForms** ForwardForConstruct(MenuForms** argument)
    {
        return argument;
    }

    internal static unsafe djp* ForwardForConstruct(djp* argument)
    {
        return argument;
    }

    /// <summary>
    /// Empty, so ranges are not validated.
    /// </summary>
    internal static unsafe void VerifyRange(std.djc* first, std.djc* last)
    {
    }

    internal static unsafe djp* Unfancy(djp* pointer)
    {
        return pointer;
    }

    /// <summary>
    /// Frees only the handle inside the slot; the slot's memory stays with the vector's buffer.
    /// </summary>
    internal static unsafe void DestroyElement(std.dkq* allocator, djp* pointer)
    {
        FreeRoot(pointer);
    }

    /// <summary>
    /// Stores the new pointer and returns the old one; if value held A and newValue held B, value
    /// ends with B and A is returned. newValue itself is not changed.
    /// </summary>
    internal static unsafe std.dkj* Exchange(std.dkj** value, std.dkj** newValue)
    {
        long old = *(long*)value;
        *(long*)value = *(long*)newValue;
        return (std.dkj*)old;
    }

    internal static unsafe std.djs* AddressOf(std.djs* value)
    {
        return value;
    }

    /// <summary>
    /// Frees the handle at the start of the 16-byte value; no other part of the value is released.
    /// </summary>
    internal static unsafe void DestroyElement(std.dkm* allocator, std.djs* pointer)
    {
        FreeRoot((djh*)pointer);
    }

    /// <summary>
    /// Raw node pointers need no destruction, so nothing happens.
    /// </summary>
    internal static unsafe void DestroyPointer(std.dkg** pointer)
    {
    }

    /// <summary>
    /// Releases the ustring held in a tree node's value area.
    /// </summary>
    internal static unsafe void DestroyElement(std.dkl* allocator, std.dju* pointer)
    {
        DestroyUstring((dorviza_ustring*)pointer);
    }

    /// <summary>
    /// Same swap as the other Exchange overloads, but the new pointer is read from an untyped slot.
    /// </summary>
    internal static unsafe std.dkg* Exchange(std.dkg** value, void** newValue)
    {
        long old = *(long*)value;
        *(long*)value = *(long*)newValue;
        return (std.dkg*)old;
    }

    internal static unsafe std.dkh* AddressOf(std.dkh* value)
    {
        return value;
    }

    /// <summary>
    /// Stores the node address as the iterator.
    /// </summary>
    internal static unsafe std.dlq* InitIterator(std.dlq* iterator, std.dkj* node, std.dkk* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    /// <summary>
    /// Always frees the handle; only when bit 0 of flags is set does it also release the 8-byte
    /// slot. With flags 1 both happen; with 0 or 2 only the handle is freed. It returns the address
    /// in either case.
    /// </summary>
    internal static unsafe void* DeletingDestructor(djp* root, uint flags)
    {
        FreeRoot(root);
        if ((flags & 1u) != 0u)
        {
            delete((void*)root, 8ul);
        }
        return (void*)root;
    }

    /// <summary>
    /// Frees the handle at the start of the 16-byte value, then releases the 16 bytes only when bit
    /// 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeletingDestructor(std.djs* value, uint flags)
    {
        FreeRoot((djh*)value);
        if ((flags & 1u) != 0u)
        {
            delete((void*)value, 16ul);
        }
        return (void*)value;
    }

    /// <summary>
    /// Destroys the ustring, then releases its 40 bytes only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeletingDestructor(std.dju* value, uint flags)
    {
        DestroyUstring((dorviza_ustring*)value);
        if ((flags & 1u) != 0u)
        {
            delete((void*)value, 40ul);
        }
        return (void*)value;
    }

    /// <summary>
    /// Stores the node address as the iterator.
    /// </summary>
    internal static unsafe std.dlr* InitIterator(std.dlr* iterator, std.dkj* node, std.dkk* tree)
    {
        *(long*)iterator = (long)node;
        return iterator;
    }

    /// <summary>
    /// Frees the embedded handle but leaves the value's storage in place.
    /// </summary>
    internal static unsafe void Destroy(std.djs* value)
    {
        FreeRoot((djh*)value);
    }

    /// <summary>
    /// Releases the ustring's contents without freeing the 40 bytes that hold it.
    /// </summary>
    internal static unsafe void Destroy(std.dju* value)
    {
        DestroyUstring((dorviza_ustring*)value);
    }

    /// <summary>
    /// The container base sits at offset 0, so the container address is returned.
    /// </summary>
    internal static unsafe std.aig* GetContainerBase(std.djy* container)
    {
        return (std.aig*)container;
    }

    internal static unsafe std.dkg* Allocate(std.dkl* allocator, ulong count)
    {
        if (count > 256204778801521550ul)
        {
            abuo();
        }
        ulong size = count * 72ul;
        void* memory;
        // Sizes of 4096 bytes and up go to acgn and smaller non-zero sizes go to @new.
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
        return (std.dkg*)memory;
    }

    internal static unsafe std.dkj* Allocate(std.dkm* allocator, ulong count)
    {
        if (count > 384307168202282325ul)
        {
            abuo();
        }
        ulong size = count * 48ul;
        void* memory;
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
        return (std.dkj*)memory;
    }

    /// <summary>
    /// Empty, so erasing a range does not invalidate iterators here.
    /// </summary>
    internal static unsafe void OrphanRange(std.dkd* container, MenuForms** first, MenuForms** last)
    {
    }

    /// <summary>
    /// Largest pointer count whose size at 8 bytes each fits in 64 bits, since 2305843009213693951
    /// times 8 is 2^64 minus 8.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.dkd* container)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe MenuForms** Allocate(std.dkp* allocator, ulong count)
    {
        if (count > 2305843009213693951ul)
        {
            abuo();
        }
        ulong size = count * 8ul;
        void* memory;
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
        return (MenuForms**)memory;
    }

    internal static unsafe void OrphanRange(std.dke* container, djp* first, djp* last)
    {
    }

    internal static unsafe ulong GetMaxSize(std.dke* container)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Same sizing for 8-byte handle slots; the limit check keeps count times 8 from wrapping.
    /// </summary>
    internal static unsafe djp* Allocate(std.dkq* allocator, ulong count)
    {
        if (count > 2305843009213693951ul)
        {
            abuo();
        }
        ulong size = count * 8ul;
        void* memory;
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
        return (djp*)memory;
    }

    /// <summary>
    /// Allocates a new, separate handle to other's MenuItem rather than copying the handle value,
    /// so freeing either slot leaves the other valid. Whatever root held before is overwritten, so
    /// root must be empty or already freed.
    /// </summary>
    internal static unsafe djh* CreateRoot(djh* root, djh* other)
    {
        IntPtr ptr = new IntPtr(*(void**)other);
        GCHandle handle = (GCHandle)ptr;
        IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
        *(void**)root = copy.ToPointer();
        return root;
    }

    internal static unsafe std.aig* GetContainerBase(std.dlp* pair)
    {
        return (std.aig*)pair;
    }

    internal static unsafe std.dkp* GetAllocatorConst(std.dkd* container)
    {
        return (std.dkp*)container;
    }

    /// <summary>
    /// Same 8-byte element limit as the container overload.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.dkp* allocator)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe std.dkq* GetAllocatorConst(std.dke* container)
    {
        return (std.dkq*)container;
    }

    internal static unsafe ulong GetMaxSize(std.dkq* allocator)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe std.dkp* GetAllocatorConst(std.dks* pair)
    {
        return (std.dkp*)pair;
    }

    internal static unsafe std.dkq* GetAllocatorConst(std.dkt* pair)
    {
        return (std.dkq*)pair;
    }

    internal static unsafe std.dkj** Forward(std.dkj** argument)
    {
        return argument;
    }

    /// <summary>
    /// The dju value is used directly as a ustring with no conversion.
    /// </summary>
    internal static unsafe dorviza_ustring* AsUstring(std.dju* value)
    {
        return (dorviza_ustring*)value;
    }

    internal static unsafe std.dkg** Forward(std.dkg** argument)
    {
        return argument;
    }

    /// <summary>
    /// Copies the 8-byte node pointer from source into target.
    /// </summary>
    internal static unsafe void ConstructPointer(std.dkg** target, std.dkg** source)
    {
        *(long*)target = *(long*)source;
    }

    internal static unsafe std.dkg** ForwardForConstruct(std.dkg** argument)
    {
        return argument;
    }

    internal static unsafe std.dkg* Exchange(std.dkg** value, std.dkg** newValue)
    {
        long old = *(long*)value;
        *(long*)value = *(long*)newValue;
        return (std.dkg*)old;
    }

    internal static unsafe void DestroyPointer(std.dkj** pointer)
    {
    }

    internal static unsafe void ConstructPointer(MenuForms** target, MenuForms** source)
    {
        *(long*)target = *(long*)source;
    }

    internal static unsafe MenuForms** Unfancy(MenuForms** pointer)
    {
        return pointer;
    }

    /// <summary>
    /// Copies only the pointer value; both elements then refer to the same MenuForms object.
    /// </summary>
    internal static unsafe void ConstructElement(std.dkp* allocator, MenuForms** target, MenuForms** source)
    {
        *(long*)target = *(long*)source;
    }

    /// <summary>
    /// Reads the element pointer out of the iterator's storage.
    /// </summary>
    internal static unsafe MenuForms** GetUnwrapped(MenuForms*** iterator)
    {
        return (MenuForms**)*(long*)iterator;
    }

    /// <summary>
    /// Builds the copy with its own new handle through CreateRoot, so source and target each own a
    /// handle and each must later pass through DestroyElement.
    /// </summary>
    internal static unsafe void ConstructElement(std.dkq* allocator, djp* target, djp* source)
    {
        CreateRoot(target, source);
    }

    internal static unsafe djp* GetUnwrapped(djp** iterator)
    {
        return (djp*)*(long*)iterator;
    }

    /// <summary>
    /// Reads the stored slot address.
    /// </summary>
    internal static unsafe djp* ReadPointer(djp** iterator)
    {
        return (djp*)*(long*)iterator;
    }

    internal static unsafe MenuItemPredicate* Forward(MenuItemPredicate* argument)
    {
        return argument;
    }

    /// <summary>
    /// Overwrites target with source's 8-byte node pointer.
    /// </summary>
    internal static unsafe void AssignPointer(std.dkg** target, std.dkg** source)
    {
        *(long*)target = *(long*)source;
    }

    internal static unsafe void ConstructPointer(std.dkj** target, std.dkj** source)
    {
        *(long*)target = *(long*)source;
    }

    /// <summary>
    /// Nothing needs releasing for this type, so the body is empty.
    /// </summary>
    internal static unsafe void Destroy(std.dlw* value)
    {
    }

    /// <summary>
    /// The djk value starts with a djh handle slot, so its address is reused as the root.
    /// </summary>
    internal static unsafe djh* GetRoot(std.djk* value)
    {
        return (djh*)value;
    }

    /// <summary>
    /// Gives root a fresh handle to the same invoker as other; the two handles are freed
    /// independently, and any earlier handle in root is overwritten, not freed.
    /// </summary>
    internal static unsafe djp* CreateRoot(djp* root, djp* other)
    {
        IntPtr ptr = new IntPtr(*(void**)other);
        GCHandle handle = (GCHandle)ptr;
        IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
        *(void**)root = copy.ToPointer();
        return root;
    }

    internal static unsafe std.dkl* SelectAllocator(std.dkl* allocator)
    {
        return allocator;
    }

    internal static unsafe std.dkm* SelectAllocator(std.dkm* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Releasing this value is delegated to anjp after a cast to dly.
    /// </summary>
    internal static unsafe void Destroy(std.dma* value)
    {
        anjp((std.dly*)value);
    }

    /// <summary>
    /// Largest count of 48-byte nodes whose byte size fits in 64 bits: 384307168202282325 times 48
    /// is 18446744073709551600.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.djz* container)
    {
        return 384307168202282325ul;
    }

    internal static unsafe std.dkm* GetNodeAllocatorConst(std.djz* container)
    {
        return (std.dkm*)container;
    }

    internal static unsafe ulong GetMaxSize(std.dkm* allocator)
    {
        return 384307168202282325ul;
    }

    internal static unsafe std.dkm* GetNodeAllocatorConst(std.dko* pair)
    {
        return (std.dkm*)pair;
    }

    internal static unsafe std.dlq* Forward(std.dlq* argument)
    {
        return argument;
    }

    /// <summary>
    /// Casts to void pointer for placement construction; the address is unchanged.
    /// </summary>
    internal static unsafe void* Voidify(std.dju* iterator)
    {
        return (void*)iterator;
    }

    internal static unsafe std.dkg** AddressOf(std.dkg** value)
    {
        return value;
    }

    internal static unsafe void* Voidify(std.dkg** iterator)
    {
        return (void*)iterator;
    }

    internal static unsafe std.dkg** ForwardForAssign(std.dkg** argument)
    {
        return argument;
    }

    internal static unsafe MenuForms** AddressOf(MenuForms** value)
    {
        return value;
    }

    internal static unsafe void* Voidify(MenuForms** iterator)
    {
        return (void*)iterator;
    }

    /// <summary>
    /// Reads the pointer stored at value.
    /// </summary>
    internal static unsafe MenuForms** ReadPointer(MenuForms*** value)
    {
        return (MenuForms**)*(long*)value;
    }

    internal static unsafe void* Voidify(djp* iterator)
    {
        return (void*)iterator;
    }

    /// <summary>
    /// Identity forwarding of the slot-pointer address.
    /// </summary>
    internal static unsafe djp** Forward(djp** argument)
    {
        return argument;
    }
}
