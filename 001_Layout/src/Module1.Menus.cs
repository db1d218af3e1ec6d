/*
 * Provides raw-memory helpers and ContextMenu utilities for a partial class whose static members
 * work on native objects through pointers. Many helpers treat the first 8 bytes of an object as
 * one address: they read it, store it, compare it, exchange it, or advance it by a fixed element
 * size, such as 16 bytes for one position type and 8 bytes for the font slot types. The sized
 * allocators check a count against a fixed limit and multiply it by the element size. They then
 * send blocks of 4096 bytes or more to acgn and smaller ones to plain new. The destructor wrappers
 * run cleanup first and free the memory only when bit 0 of their flags is set. The managed part
 * searches ContextMenu trees by item text and walks the top-level items for a bitmap manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
    [SpecialName]
    internal static unsafe dfa* amla(dfa* self, dfa* other)
    {
        // The first 8 bytes of other hold a GCHandle value; a new handle to the same target is
        // allocated so self owns its own handle and freeing one leaves the other valid.
        IntPtr source = new IntPtr(*(long*)other);
        // Converting the stored address back to a GCHandle gives access to its target; if the slot
        // holds zero, the conversion throws InvalidOperationException.
        GCHandle handle = (GCHandle)source;
        // A null Target is still allowed here, so copying a handle that refers to nothing produces
        // a second handle that also refers to nothing.
        IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
        *(long*)self = (long)copy.ToPointer();
        // Returning self lets the result be used directly, in the way an assignment expression is
        // used.
        return self;
    }

    /// <summary>
    /// Unlike the copy overload, no existing slot is read here; the new handle is created straight
    /// from the managed form.
    /// </summary>
    internal static unsafe dfa* amla(dfa* self, layout.ScrapbooksForm form)
    {
        // The form is pinned to the native object by a new GCHandle stored in its first 8 bytes;
        // that handle must be freed elsewhere or the form is never collected.
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)form);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    internal static unsafe void delete(void* pointer, void* location, fx.__clr_placement_new_t placement)
    {
    }

    /// <summary>
    /// Placement new returns the caller's storage unchanged; no memory is allocated, and the
    /// matching delete overload does nothing.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* location, fx.__clr_placement_new_t placement)
    {
        // The size argument is ignored, so the caller must already have reserved at least that
        // many bytes at location.
        return location;
    }

    /// <summary>
    /// A difference exactly equal to ablq counts as unequal because the test uses strict less-than,
    /// and a NaN in either argument gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool amlb(double val1, double val2)
    {
        // Two values count as equal when they differ by less than ablq, so comparisons of computed
        // doubles tolerate rounding error.
        return (Math.Abs(val1 - val2) < ablq ? 1 : 0) != 0;
    }

    internal static unsafe void delete(void* pointer, void* location, be.__clr_placement_new_t placement)
    {
    }

    internal static unsafe void* @new(ulong size, void* location, be.__clr_placement_new_t placement)
    {
        return location;
    }

    internal static unsafe void delete(void* pointer, void* location, bt.__clr_placement_new_t placement)
    {
    }

    /// <summary>
    /// Returns location unchanged; the matching delete above releases nothing.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* location, bt.__clr_placement_new_t placement)
    {
        return location;
    }

    /// <summary>
    /// Copies only the first 4 bytes of source into self and returns self, so any later bytes of
    /// self keep their old values.
    /// </summary>
    [SpecialName]
    internal static unsafe AngleFormatterData* amlg(AngleFormatterData* self, AngleFormatterData* source)
    {
        *(int*)self = *(int*)source;
        return self;
    }

    /// <summary>
    /// Passes the error code from _localtime64_s back to the caller; zero means success, so callers
    /// should test it before reading _Tm.
    /// </summary>
    internal static unsafe int amlr(tm* _Tm, long* _Time)
    {
        return _localtime64_s(_Tm, _Time);
    }

    /// <summary>
    /// Uses the 64-bit time value stored at the start of self as the input time; unlike amlr, it
    /// does not pass the returned error code on.
    /// </summary>
    internal static unsafe void amls(dorviza.utils.Time* self, tm* time)
    {
        _localtime64_s(time, (long*)self);
    }

    internal static unsafe void delete(void* pointer, void* location, gr.__clr_placement_new_t placement)
    {
    }

    internal static unsafe void* @new(ulong size, void* location, gr.__clr_placement_new_t placement)
    {
        return location;
    }

    internal static unsafe void* amlv(std.cck* self, uint flags)
    {
        // Cleanup runs before the optional free, so the contents are released while their memory
        // is still valid.
        aixg(self);
        // Bit 0 of flags asks for the memory to be freed after the contents are destroyed; without
        // it only the cleanup runs, as for objects not allocated on the heap.
        if ((flags & 1u) != 0u)
        {
            // The 24 passed here is the object's size and must match the size used when it was
            // allocated.
            delete((void*)self, 24ul);
        }
        return (void*)self;
    }

    /// <summary>
    /// Uses the same pattern as amlv: arkl cleans up first, and the 32-byte free follows only when
    /// bit 0 is set, so flags 0 keeps the memory and flags 1 releases it.
    /// </summary>
    internal static unsafe void* amlw(dorviza.History* self, uint flags)
    {
        arkl(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 32ul);
        }
        // The pointer is returned even after it has been freed, so a caller that passed bit 0 must
        // not dereference the result.
        return (void*)self;
    }

    /// <summary>
    /// Moves the stored address forward by one 16-byte element, so a stored 1000 becomes 1016; the
    /// new address is not compared with any end position.
    /// </summary>
    internal static unsafe std.dgd* amlx(std.dgd* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    /// <summary>
    /// Returns the current element by reinterpreting the stored address as an element pointer.
    /// </summary>
    internal static unsafe dorviza.utils.aqz* amly(std.dgd* self)
    {
        return (dorviza.utils.aqz*)*(long*)self;
    }

    /// <summary>
    /// Two positions count as different when their stored addresses differ; only the first 8 bytes
    /// of each are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amlz(std.dge* self, std.dge* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Copies the first 8 bytes of self into result, so the returned position starts at whatever
    /// address self holds first.
    /// </summary>
    internal static unsafe std.dgd* ammb(std.cck* self, std.dgd* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Sets the position to pointer and returns self so the result can be used directly.
    /// </summary>
    internal static unsafe std.dgd* ammh(std.dgd* self, dorviza.utils.aqz* pointer, std._Container_base0* container)
    {
        *(long*)self = (long)pointer;
        return self;
    }

    /// <summary>
    /// Equality counterpart of amlz; the two give opposite answers for the same pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ammj(std.dge* self, std.dge* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Makes the same 16-byte step as amlx, for the position type that amlz and ammj compare.
    /// </summary>
    internal static unsafe std.dge* ammk(std.dge* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    internal static unsafe dorviza.utils.aqz* amml(std.dge* self)
    {
        return (dorviza.utils.aqz*)*(long*)self;
    }

    /// <summary>
    /// Stores _Parg as the current address and returns self.
    /// </summary>
    internal static unsafe std.dge* ammm(std.dge* self, dorviza.utils.aqz* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe void ammn(std.dge* self, std.dge* _Right)
    {
    }

    internal static unsafe std.ccq* ammo(std.ccq* _Val)
    {
        return _Val;
    }

    internal static unsafe void delete(void* pointer, void* location, fo.__clr_placement_new_t placement)
    {
    }

    internal static unsafe void* @new(ulong size, void* location, fo.__clr_placement_new_t placement)
    {
        return location;
    }

    /// <summary>
    /// Reads the first 8 bytes of the node as a TagOverrides address; a zero there gives a null
    /// pointer that callers must check before use.
    /// </summary>
    internal static unsafe layout.TagOverrides* ammr(layout.TagTreeNode* self)
    {
        return (layout.TagOverrides*)*(long*)self;
    }

    /// <summary>
    /// Passes the same address twice under two types, so ampe receives one object in both roles.
    /// </summary>
    internal static unsafe void ammy(std.dgo* self)
    {
        ampe((std.dgs*)self, (std.dgt*)self);
    }

    /// <summary>
    /// Uses the destroy-then-optionally-free pattern of amlv, with DestroyArs as the cleanup and a
    /// 24-byte free.
    /// </summary>
    internal static unsafe void* ammz(std.ars* self, uint flags)
    {
        DestroyArs(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 24ul);
        }
        return (void*)self;
    }

    internal static unsafe void amnl(std.ccj* self, long* _Val)
    {
        Module1.ampc(self, _Val);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amnm(std.dgp* self, std.dgp* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Writes the address that ampd returns for the key into result and returns result.
    /// </summary>
    internal static unsafe std.dgp* amno(std.dgq* self, std.dgp* result, long* _Keyval)
    {
        *(long*)result = (long)ampd(self, _Keyval);
        return result;
    }

    /// <summary>
    /// Copies the first 8 bytes of self into result as the starting position.
    /// </summary>
    internal static unsafe std.dgp* amnq(std.dgq* self, std.dgp* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void amnr(std.dgq* self)
    {
        ampe((std.dgs*)self, (std.dgt*)self);
    }

    internal static unsafe layout.TagTreeNode** amns(std.ard* self, ulong _Pos)
    {
        // Elements are 8-byte pointers, so position 3 reads the slot 24 bytes past the buffer
        // start; _Pos is not checked against the size.
        return (layout.TagTreeNode**)((long)(_Pos * 8ul) + *(long*)self);
    }

    /// <summary>
    /// Returns the int buffer address kept in the first 8 bytes of self.
    /// </summary>
    internal static unsafe int* amnw(std.ars* self)
    {
        return (int*)*(long*)self;
    }

    internal static unsafe void amny(std.ars* self, int* _Val)
    {
        Module1.ampg(self, _Val);
    }

    internal static unsafe void amnz(std.ars* self)
    {
        DestroyArs(self);
    }

    /// <summary>
    /// Stores node as the current position and returns self.
    /// </summary>
    internal static unsafe std.dgp* amob(std.dgp* self, std.dgr* node, std.dgs* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amoc(std.dgp* self, std.dgp* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe std.dgj* amod(std.dgj* self, std.dgr* _Pnode, std.dgs* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// amoe and amof return the same address under two types, matching the two views that ammy and
    /// amnr pass to ampe.
    /// </summary>
    internal static unsafe std.dgs* amoe(std.dgq* self)
    {
        return (std.dgs*)self;
    }

    internal static unsafe std.dgt* amof(std.dgq* self)
    {
        return (std.dgt*)self;
    }

    internal static unsafe std.atl* amoi(std.ars* self)
    {
        return (std.atl*)self;
    }

    internal static unsafe std.dgt* amok(std.dgv* self)
    {
        return (std.dgt*)self;
    }

    /// <summary>
    /// Overwrites the first 8 bytes of self with the address that ampm returns for the allocator
    /// view of self; the earlier value is not read first.
    /// </summary>
    internal static unsafe void amol(std.dgq* self)
    {
        *(long*)self = (long)Module1.ampm((std.dgt*)self);
    }

    internal static unsafe std.atl* amon(std.aum* self)
    {
        return (std.atl*)self;
    }

    /// <summary>
    /// Inequality of two dgj positions, based on their first 8 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amop(std.dgj* self, std.dgj* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amoq(std.dgj* self, std.dgj* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe void amou(std.dgs* self, std.dgr* _Ptr)
    {
    }

    internal static unsafe void ampf(int* _First, int* _Last, std.atl* _Al)
    {
    }

    internal static unsafe std.dgs* ampi(std.dgs* _Val)
    {
        return _Val;
    }

    internal static unsafe std.dgj* ampk(std.dgj* _It)
    {
        return _It;
    }

    internal static unsafe void ampo(std.dgt* _Al, std.dgr* _Ptr)
    {
        delete((void*)_Ptr, 40ul);
    }

    /// <summary>
    /// Compares the two keys as signed 64-bit values, so -1 sorts before 0; equal keys give false
    /// in either order, which makes them equivalent.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ampp(std.dgu* comparer, long* _Left, long* _Right)
    {
        return *_Left < *_Right;
    }

    internal static unsafe std.dgs* axop(std.dgq* self)
    {
        return (std.dgs*)self;
    }

    internal static unsafe std.dgu* ampq(std.dgq* self)
    {
        return (std.dgu*)self;
    }

    internal static unsafe std.dgr* ampr(std.dgt* allocator, ulong _Count)
    {
        // The limit is the largest count whose 40-byte size still fits in an unsigned 64-bit
        // value; above it the size product would overflow, so abuo is called instead of
        // allocating.
        if (_Count > 461168601842738790UL)
        {
            Module1.abuo();
        }
        // Each element is 40 bytes, matching the 40-byte size that ampo and amqf pass to delete;
        // for example 3 elements need 120 bytes.
        ulong size = _Count * 40UL;
        void* ptr;
        // Requests of 4096 bytes or more go through acgn and smaller ones through plain new, so a
        // buffer must be released by the path that matches its size.
        if (size >= 4096UL)
        {
            ptr = Module1.acgn(size);
        }
        else if (size != 0UL)
        {
            ptr = Module1.@new(size);
        }
        else
        {
            // A zero count allocates nothing and yields a null pointer, which callers must accept
            // as an empty buffer.
            ptr = null;
        }
        return (std.dgr*)ptr;
    }

    internal static unsafe long* amps(long* _Val)
    {
        return _Val;
    }

    internal static unsafe std.atl* ampu(std.atl* self)
    {
        return self;
    }

    internal static unsafe std.dgu* ampv(std.dgx* self)
    {
        return (std.dgu*)self;
    }

    internal static unsafe long* amqa(long* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void amqf(std.dgt* _Al, std.dgr* _Ptr)
    {
        delete((void*)_Ptr, 40ul);
    }

    internal static unsafe void amqi(std.dgj* _First, std.dgj* _Last)
    {
    }

    internal static unsafe std.dgu* amqj(std.dgu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// After the copy, _Obj and source point at the same node, so only one of them may be used to
    /// free it.
    /// </summary>
    internal static unsafe void amqk(std.dgr** _Obj, std.dgr** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std.dgr* amql(std.dgr** _Val, std.dgr** _New_val)
    {
        // Stores the new value and returns the old one, so the caller gets ownership of the
        // previous pointer.
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.dgr*)previous;
    }

    internal static unsafe long* amqm(long* _Val)
    {
        return _Val;
    }

    internal static unsafe void amqn(std.dgt* allocator, long* _Ptr)
    {
    }

    internal static unsafe std.dgs* amqo(std.dgs* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards the object to amrk under the dhd view.
    /// </summary>
    internal static unsafe void amqp(std.dhc* self)
    {
        amrk((std.dhd*)self);
    }

    internal static unsafe long* amqr(long* _Val)
    {
        return _Val;
    }

    internal static unsafe void amqs(std.ccj* self, long* first, long* last)
    {
    }

    /// <summary>
    /// Returns a constant, 2^61 - 1, so the result does not depend on the container's contents or
    /// on free memory.
    /// </summary>
    internal static unsafe ulong amqw(std.ccj* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe std.dgt* amrb(std.dgt* self)
    {
        return self;
    }

    internal static unsafe long* amrc(std.ccl* allocator, ulong _Count)
    {
        // The limit is the largest count of 8-byte elements whose byte size fits in an unsigned
        // 64-bit value, the same figure amqw and amrn report as the maximum size.
        if (_Count > 2305843009213693951UL)
        {
            Module1.abuo();
        }
        // Elements are 8 bytes, so 10 elements need 80 bytes and go through plain new, while 512
        // elements need exactly 4096 bytes and take the acgn path.
        ulong size = _Count * 8UL;
        void* ptr;
        if (size >= 4096UL)
        {
            ptr = Module1.acgn(size);
        }
        else if (size != 0UL)
        {
            ptr = Module1.@new(size);
        }
        else
        {
            ptr = null;
        }
        return (long*)ptr;
    }

    internal static unsafe void amrd(std.ars* self, int* first, int* last)
    {
    }

    /// <summary>
    /// Returns 2^62 - 1, the largest count that amri accepts for 4-byte elements.
    /// </summary>
    internal static unsafe ulong amrh(std.ars* self)
    {
        return 4611686018427387903UL;
    }

    internal static unsafe int* amri(std.atl* allocator, ulong _Count)
    {
        // The limit is the largest count of 4-byte elements whose byte size fits in 64 bits, the
        // same figure amrh and amrp report.
        if (_Count > 4611686018427387903UL)
        {
            Module1.abuo();
        }
        // Elements are 4 bytes, so 1024 elements need exactly 4096 bytes and take the acgn path.
        ulong size = _Count * 4UL;
        void* ptr;
        if (size >= 4096UL)
        {
            ptr = Module1.acgn(size);
        }
        else if (size != 0UL)
        {
            ptr = Module1.@new(size);
        }
        else
        {
            ptr = null;
        }
        return (int*)ptr;
    }

    /// <summary>
    /// Does the same as amqp for the dhf type; both forward to amrk.
    /// </summary>
    internal static unsafe void amrj(std.dhf* self)
    {
        amrk((std.dhd*)self);
    }

    internal static unsafe std.ccl* axnc(std.ccj* self)
    {
        return (std.ccl*)self;
    }

    /// <summary>
    /// Returns the same constant that ampr checks, so a size test against this value agrees with
    /// what ampr accepts.
    /// </summary>
    internal static unsafe ulong amrm(std.dgq* self)
    {
        return 461168601842738790UL;
    }

    internal static unsafe ulong amrn(std.ccl* allocator)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe std.atl* axor(std.ars* self)
    {
        return (std.atl*)self;
    }

    /// <summary>
    /// Returns the same 4-byte element limit as amrh.
    /// </summary>
    internal static unsafe ulong amrp(std.atl* allocator)
    {
        return 4611686018427387903UL;
    }

    internal static unsafe std.ccl* axnd(std.ccn* self)
    {
        return (std.ccl*)self;
    }

    internal static unsafe std.dgt* axoq(std.dgq* self)
    {
        return (std.dgt*)self;
    }

    /// <summary>
    /// Returns the same 40-byte element limit as amrm.
    /// </summary>
    internal static unsafe ulong amrq(std.dgt* allocator)
    {
        return 461168601842738790UL;
    }

    internal static unsafe std.atl* axot(std.aum* self)
    {
        return (std.atl*)self;
    }

    internal static unsafe std.dgt* axos(std.dgv* self)
    {
        return (std.dgt*)self;
    }

    internal static unsafe std.dgr** amrs(std.dgr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dgp* amrw(std.dgp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one 64-bit value from source to _Obj.
    /// </summary>
    internal static unsafe void amrx(long* _Obj, long* source)
    {
        *_Obj = *source;
    }

    internal static unsafe long* amry(long* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Stores a copy of *source at _Ptr as a single 8-byte store with no other setup.
    /// </summary>
    internal static unsafe void amrz(std.ccl* allocator, long* _Ptr, long* source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Reads the address held in the slot that _It points at.
    /// </summary>
    internal static unsafe long* amsb(long** _It)
    {
        return (long*)*(long*)_It;
    }

    internal static unsafe void amsc(std.dgr** _Obj)
    {
    }

    internal static unsafe int* amsd(int* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void amse(std.atl* allocator, int* _Ptr, int* source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Does the same as amsb for int slots; the stored value is still read as 8 bytes.
    /// </summary>
    internal static unsafe int* amsg(int** _It)
    {
        return (int*)*(long*)_It;
    }

    internal static unsafe std.dgr** amsh(std.dgr** _Val)
    {
        return _Val;
    }

    internal static unsafe void* amsi(std.dgr** _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.dgr** amsj(std.dgr** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same exchange as amql, except that the new value comes through a void** slot;
    /// the previous address is returned for the caller to handle.
    /// </summary>
    internal static unsafe std.dgr* amsk(std.dgr** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.dgr*)previous;
    }

    internal static unsafe void amsm(std.chj* self)
    {
    }

    internal static unsafe void amsp(std.dhh* self)
    {
    }

    internal static unsafe void amsu(std.dgt* allocator, long* _Ptr, long* source)
    {
        *_Ptr = *source;
    }

    internal static unsafe void amsv(std.dgr** _Obj, std.dgr** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std.dgr** amsw(std.dgr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* amsx(long* _It)
    {
        return (void*)_It;
    }

    internal static unsafe long* amsz(long** _Val)
    {
        return (long*)*(long*)_Val;
    }

    internal static unsafe int* amtc(int** _Val)
    {
        return (int*)*(long*)_Val;
    }

    internal static unsafe int* amte(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe long* amtf(long* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Treats two colors as different when their first 4 bytes differ; any bytes past those are not
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amtg(dorviza.utils.CColor* self, dorviza.utils.CColor* color)
    {
        return (*(int*)self != *(int*)color ? 1 : 0) != 0;
    }

    /// <summary>
    /// Keeps the string's length and replaces every non-digit character with a NUL instead of
    /// removing it, so "a1b2" becomes a four-character string whose non-digit positions hold NUL.
    /// </summary>
    internal static string amti(string inStr)
    {
        // A null inStr throws NullReferenceException here, before anything is copied.
        int length = inStr.Length;
        char[] characters = new char[length];
        inStr.CopyTo(0, characters, 0, length);
        // The loop walks backward, but each position is handled on its own, so the order does not
        // change the result; an empty string skips the loop and gives back an empty string.
        for (int index = length - 1; index >= 0; index--)
        {
            if (iswdigit(characters[index]) == 0)
            {
                characters[index] = '\0';
            }
        }
        return new string(characters);
    }

    internal static unsafe void* amtj(std.chy* self, uint flags)
    {
        // Passes the same address to amuu under two types, as amtk and amtu also do.
        amuu((std.dhq*)self, (std.dhr*)self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16ul);
        }
        return (void*)self;
    }

    internal static unsafe void amtk(std.chy* self)
    {
        amuu((std.dhq*)self, (std.dhr*)self);
    }

    /// <summary>
    /// Moves forward by one 8-byte pointer slot, so a stored 1000 becomes 1008.
    /// </summary>
    internal static unsafe std.dhm* amtl(std.dhm* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    /// <summary>
    /// Returns the current slot as a pointer to a FontFamilyItemWin pointer.
    /// </summary>
    internal static unsafe dorviza.RTF.FontFamilyItemWin** amtm(std.dhm* self)
    {
        return (dorviza.RTF.FontFamilyItemWin**)*(long*)self;
    }

    /// <summary>
    /// Inequality of two dhn positions; amtz is its equality counterpart.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amtn(std.dhn* self, std.dhn* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    internal static unsafe std.dhm* amtp(std.dho* self, std.dhm* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void amtq(std.dho* self)
    {
        amud(self);
    }

    internal static unsafe void amtu(std.dhp* self)
    {
        amuu((std.dhq*)self, (std.dhr*)self);
    }

    /// <summary>
    /// Reads a FontFaceItemWin slot address from the first 8 bytes of self.
    /// </summary>
    internal static unsafe dorviza.RTF.FontFaceItemWin** amtw(std.btt* self)
    {
        return (dorviza.RTF.FontFaceItemWin**)*(long*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amtx(std.bub* self, std.bub* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    internal static unsafe std.dhm* amty(std.dhm* self, dorviza.RTF.FontFamilyItemWin** pointer, std._Container_base0* container)
    {
        *(long*)self = (long)pointer;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amtz(std.dhn* self, std.dhn* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Makes the same 8-byte step as amtl, for the dhn position type.
    /// </summary>
    internal static unsafe std.dhn* amua(std.dhn* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    internal static unsafe dorviza.RTF.FontFamilyItemWin** amub(std.dhn* self)
    {
        return (dorviza.RTF.FontFamilyItemWin**)*(long*)self;
    }

    internal static unsafe std.dhn* amuc(std.dhn* self, dorviza.RTF.FontFamilyItemWin** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe std.dhq* amue(std.dhp* self)
    {
        return (std.dhq*)self;
    }

    internal static unsafe std.dhr* amuf(std.dhp* self)
    {
        return (std.dhr*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amuh(std.bub* self, std.bub* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Makes the same 8-byte step for the bub position type that amtx and amuh compare.
    /// </summary>
    internal static unsafe std.bub* amui(std.bub* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    internal static unsafe dorviza.RTF.FontFaceItemWin** amuj(std.bub* self)
    {
        return (dorviza.RTF.FontFaceItemWin**)*(long*)self;
    }

    internal static unsafe void amuk(std.dhn* self, std.dhn* _Right)
    {
    }

    internal static unsafe std.dhs* amul(std.dho* self)
    {
        return (std.dhs*)self;
    }

    internal static unsafe std.dhr* amun(std.dht* self)
    {
        return (std.dhr*)self;
    }

    /// <summary>
    /// Overwrites the first 8 bytes of self with the address that amuy returns, as amol does for
    /// dgq.
    /// </summary>
    internal static unsafe void amuo(std.dhp* self)
    {
        *(long*)self = (long)amuy((std.dhr*)self);
    }

    internal static unsafe void amup(std.bub* self, std.bub* _Right)
    {
    }

    internal static unsafe std.dhs* amuq(std.dhu* self)
    {
        return (std.dhs*)self;
    }

    internal static unsafe std.dhv* amur(std.dhv* _Val)
    {
        return _Val;
    }

    internal static unsafe void amuv(dorviza.RTF.FontFamilyItemWin** _First, dorviza.RTF.FontFamilyItemWin** _Last, std.dhs* _Al)
    {
    }

    internal static unsafe std.dhq* amuw(std.dhq* _Val)
    {
        return _Val;
    }

    internal static unsafe std.dhs* amvc(std.dhs* self)
    {
        return self;
    }

    internal static unsafe std.dhy* amvf(std.dhr* allocator, ulong _Count)
    {
        // The limit is the largest count of 72-byte elements whose byte size fits in 64 bits, the
        // same figure amvk and amvl report.
        if (_Count > 256204778801521550UL)
        {
            Module1.abuo();
        }
        // Elements are 72 bytes, matching the size amvu passes to delete; 57 elements need 4104
        // bytes and take the acgn path.
        ulong size = _Count * 72UL;
        void* ptr;
        if (size >= 4096UL)
        {
            ptr = Module1.acgn(size);
        }
        else if (size != 0UL)
        {
            ptr = Module1.@new(size);
        }
        else
        {
            ptr = null;
        }
        return (std.dhy*)ptr;
    }

    /// <summary>
    /// Forwards the object to amvh under the dia view.
    /// </summary>
    internal static unsafe void amvg(std.dib* self)
    {
        amvh((std.dia*)self);
    }

    internal static unsafe ulong amvk(std.dhp* self)
    {
        return 256204778801521550UL;
    }

    internal static unsafe std.dhr* axov(std.dhp* self)
    {
        return (std.dhr*)self;
    }

    internal static unsafe ulong amvl(std.dhr* allocator)
    {
        return 256204778801521550UL;
    }

    internal static unsafe std.dhr* axow(std.dht* self)
    {
        return (std.dhr*)self;
    }

    internal static unsafe void amvu(std.dhr* _Al, std.dhy* _Ptr)
    {
        delete((void*)_Ptr, 72ul);
    }

    internal static unsafe void amvv(std.dhy** _Obj, std.dhy** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe void amvw(std.dhy** _Obj)
    {
    }

    internal static unsafe std.die* amvx(std.die* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Destroys the element in place by running apmz on it as a dorviza_ustring; unlike amwa with
    /// bit 0 set, no memory is freed.
    /// </summary>
    internal static unsafe void amvy(std.dhr* allocator, std.die* _Ptr)
    {
        apmz((dorviza.utils.dorviza_ustring*)_Ptr);
    }

    internal static unsafe std.dhy* amvz(std.dhy** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.dhy*)previous;
    }

    /// <summary>
    /// Uses the destroy-then-optionally-free pattern of amlv, with apmz as the cleanup and a
    /// 40-byte free.
    /// </summary>
    internal static unsafe void* amwa(std.die* self, uint flags)
    {
        apmz((dorviza.utils.dorviza_ustring*)self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 40ul);
        }
        return (void*)self;
    }

    internal static unsafe void amwb(std.die* self)
    {
        apmz((dorviza.utils.dorviza_ustring*)self);
    }

    internal static unsafe std.dhq* axou(std.dhp* self)
    {
        return (std.dhq*)self;
    }

    internal static unsafe std.aig* amwe(std.dhp* self)
    {
        return (std.aig*)self;
    }

    internal static unsafe std.dhr* amwg(std.dhr* self)
    {
        return self;
    }

    internal static unsafe std.aig* amwj(std.dhx* self)
    {
        return (std.aig*)self;
    }

    /// <summary>
    /// Reinterprets the element as a dorviza_ustring, the same view that amvy and amwa pass to
    /// apmz.
    /// </summary>
    internal static unsafe dorviza.utils.dorviza_ustring* amwk(std.die* _Val)
    {
        return (dorviza.utils.dorviza_ustring*)_Val;
    }

    internal static unsafe std.dhy** amwl(std.dhy** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void amwn(std.dhy** _Obj, std.dhy** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std.dhy** amwo(std.dhy** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the new element pointer and returns the old one, so the caller takes charge of the
    /// previous block.
    /// </summary>
    internal static unsafe std.dhy* amwp(std.dhy** _Val, std.dhy** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.dhy*)previous;
    }

    internal static unsafe std.dhy** amwr(std.dhy** _Val)
    {
        return _Val;
    }

    internal static unsafe void* amws(std.dhy** _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.dhq* amwt(std.dhq* _Val)
    {
        return _Val;
    }

    internal static unsafe void* amwu(std.die* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.dhy** amww(std.dhy** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void delete(void* pointer, void* location, dv.__clr_placement_new_t placement)
    {
    }

    internal static unsafe void* @new(ulong size, void* location, dv.__clr_placement_new_t placement)
    {
        return location;
    }

    /// <summary>
    /// Forwards the UI object to arlj under the extension type.
    /// </summary>
    internal static unsafe void amxg(layout.ui.TableImporterUI* self)
    {
        arlj((layout.@extension.dik*)self);
    }

    internal static unsafe sbyte* amxt(msclr.interop.details.diu* self)
    {
        // Hands the buffer to the caller and clears the field, so amxv on this object later frees
        // nothing and the caller must release the returned pointer.
        long buffer = *(long*)self;
        *(long*)self = 0L;
        return (sbyte*)buffer;
    }

    internal static unsafe sbyte* amxu(msclr.interop.details.diu* self)
    {
        // Unlike amxt, this leaves the field set, so the buffer still belongs to this object.
        return (sbyte*)*(long*)self;
    }

    /// <summary>
    /// The field keeps its value after this call, so a second call passes the same address to apny
    /// again.
    /// </summary>
    internal static unsafe void amxv(msclr.interop.details.diu* self)
    {
        Module1.apny((void*)*(long*)self);
    }

    /// <summary>
    /// Stores the address that arev returns for _size and returns self; any earlier buffer address
    /// in the field is not passed to apny first.
    /// </summary>
    internal static unsafe msclr.interop.details.diu* amxw(msclr.interop.details.diu* self, ulong _size)
    {
        *(long*)self = (long)Module1.arev(_size);
        return self;
    }

    /// <summary>
    /// Depth-first search returning the first item, this one before its descendants, whose Text
    /// equals text exactly with ordinal, case-sensitive comparison; returns null when nothing
    /// matches.
    /// </summary>
    internal static MenuItem amya(MenuItem item, string text)
    {
        // A null item throws NullReferenceException here; string equality treats two null texts as
        // equal, so a null text matches an item whose Text is null.
        if (item.Text == text)
        {
            return item;
        }
        IEnumerator enumerator = item.MenuItems.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                MenuItem child = (MenuItem)enumerator.Current;
                // Each nested submenu adds one level of recursion, so the stack depth follows the
                // menu's nesting depth.
                MenuItem match = Module1.amya(child, text);
                if (match != null)
                {
                    return match;
                }
            }
        }
        finally
        {
            // The enumerator is disposed even when a match returns early from inside the loop.
            IDisposable disposable = enumerator as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
            }
        }
        return null;
    }

    /// <summary>
    /// Searches each top-level item and its submenus in order; an empty menu returns null.
    /// </summary>
    internal static MenuItem amya(ContextMenu menu, string text)
    {
        // Unlike the MenuItem overload, there is no text test on the root, because only the items
        // are compared; a null menu throws when MenuItems is read.
        IEnumerator enumerator = menu.MenuItems.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                MenuItem child = (MenuItem)enumerator.Current;
                MenuItem match = Module1.amya(child, text);
                if (match != null)
                {
                    return match;
                }
            }
        }
        finally
        {
            IDisposable disposable = enumerator as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
            }
        }
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amyb(dorviza.ui.MenuItemPredicate* predicate, djh* lhs, djh* rhs)
    {
        // Items are ordered by the numeric value of their native handles, which gives a stable
        // ordering for sorted containers but no visual meaning.
        IntPtr handle = Module1.anbd(lhs).Handle;
        IntPtr value = Module1.anbd(rhs).Handle;
        return (ulong)handle.ToPointer() < (ulong)value.ToPointer();
    }

    /// <summary>
    /// Sets up self from path through amyf, then returns self so the call can be used like a
    /// constructor result.
    /// </summary>
    internal static unsafe dorviza.ui.BitmapInfo* amyc(dorviza.ui.BitmapInfo* self, dorviza.utils.dorviza_ustring* path)
    {
        Module1.amyf(self, path);
        return self;
    }

    /// <summary>
    /// The parameter list matches a WinEventProc hook callback; whatever event arrives, the only
    /// action is a call to amyl, and none of the hook arguments are passed on.
    /// </summary>
    internal static unsafe void amyi(HWINEVENTHOOK__* hWinEventHook, uint eventId, HWND__* hwnd, int idObject, int idChild, uint dwEventThread, uint dwmsEventTime)
    {
        amyl();
    }

    /// <summary>
    /// Calls the MenuItem overload of amyk for every top-level item in menu order.
    /// </summary>
    internal static unsafe void amyk(dorviza.ui.MenuItemBitmapManager* manager, ContextMenu menu)
    {
        // An empty menu makes no calls; the enumerator is disposed in the finally block, as in
        // amya.
        IEnumerator enumerator = menu.MenuItems.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                MenuItem item = (MenuItem)enumerator.Current;
                Module1.amyk(manager, item);
            }
        }
        finally
        {
            IDisposable disposable = enumerator as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
            }
        }
    }

    /// <summary>
    /// Passes the same address to andr under two types.
    /// </summary>
    internal static unsafe void amyn(std.dji* self)
    {
        Module1.andr((std.dkk*)self, (std.dkm*)self);
    }

    /// <summary>
    /// Passes the same address to andq under two types.
    /// </summary>
    internal static unsafe void amyo(std.djj* self)
    {
        Module1.andq((std.dkh*)self, (std.dkl*)self);
    }

    /// <summary>
    /// Forwards the object to anbg under the djh view.
    /// </summary>
    internal static unsafe void amyq(std.djk* self)
    {
        anbg((djh*)self);
    }
}
