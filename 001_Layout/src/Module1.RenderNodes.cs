/*
 * Low-level helpers over raw native memory for render nodes, RTF style data, quad-tree items and
 * GDI+ colors; most of them treat a struct as one 8-byte pointer slot and read, write, swap or
 * clear it. Owning slots follow a move pattern: the pointer is read, the source slot is zeroed,
 * and then the value is stored or handed to a reset routine, so the node does not stay in both
 * slots. The sized allocators check a count cap and multiply by the element size. They send blocks
 * of 4096 bytes or more to acgn, send smaller nonzero blocks to @new, and return null for a zero
 * count. The destructor-style helpers run a cleanup routine and free the storage only when bit 0
 * of their flags is set. One method shows a Windows Forms file dialog and writes the chosen path
 * back into native string storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe std.dkj** ankn(std.dkj** _Val)
    {
        return _Val;
    }

    internal static unsafe void* anko(std.dkj** _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.dkj** ankp(std.dkj** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps in a new pointer. The old 8-byte value at _Val is saved, replaced by the value read
    /// from _New_val, and returned, so the caller gets what the slot held before. For example, if
    /// the slot holds 0x10 and the new value is 0x20, the slot ends at 0x20 and 0x10 is returned.
    /// </summary>
    internal static unsafe std.dkj* ankq(std.dkj** _Val, void** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.dkj*)num;
    }

    /// <summary>
    /// Copies the 8-byte pointer and leaves source unchanged, unlike the move helpers further down
    /// that zero their source.
    /// </summary>
    internal static unsafe void ankv(std.dkj** _Obj, std.dkj** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std.dkj** ankw(std.dkj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe djp* anky(djp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator argument is not used; building the djp at _Ptr from source is left entirely to
    /// amzm.
    /// </summary>
    internal static unsafe void ankz(std.dkq* allocator, djp* _Ptr, djp* source)
    {
        amzm(_Ptr, source);
    }

    internal static unsafe void* anlb(std.djs* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void delete(void* block, void* place, dx.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement allocation: size is ignored and the caller-supplied address is returned, so
    /// construction happens in memory the caller already owns.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* _Where, dx.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Releases memory through GDI+'s GdipFree, so the pointer must come from the GDI+ allocator.
    /// </summary>
    internal static unsafe void anlj(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }

    /// <summary>
    /// Stores the packed ARGB value in the Color's first 4 bytes and returns self so construction
    /// can chain. In GDI+ ordering alpha is the high byte, so 0xFF0000FF is opaque blue.
    /// </summary>
    internal static unsafe Gdiplus.Color* anlk(Gdiplus.Color* self, uint argb)
    {
        *(int*)self = (int)argb;
        return self;
    }

    /// <summary>
    /// Reads the same 4 bytes back as a uint, which reverses anlk exactly.
    /// </summary>
    internal static unsafe uint anll(Gdiplus.Color* self)
    {
        return (uint)(*(int*)self);
    }

    /// <summary>
    /// Forwards to Win32 GetObjectW. c is the size of the buffer at pv, and the result is the
    /// number of bytes written, with 0 meaning failure.
    /// </summary>
    internal static unsafe int GetObject(void* h, int c, void* pv)
    {
        return GetObjectW(h, c, pv);
    }

    /// <summary>
    /// Lets the user pick one existing file. The filter text comes from native storage, and the
    /// chosen full path is written into path only when the dialog is confirmed.
    /// </summary>
    internal static unsafe void anlx(std.asg* file_exts, dorviza.utils.dorviza_ustring* file_filter, dorviza.utils.dorviza_ustring* path)
    {
        var openFileDialog = new global::System.Windows.Forms.OpenFileDialog();

        // apnc's result is turned into a managed string. WinForms requires "Description|pattern"
        // pairs here and throws ArgumentException on a malformed filter.
        openFileDialog.Filter = new string(apnc(file_filter));
        openFileDialog.Multiselect = false;
        // With CheckFileExists the dialog refuses names of files that do not exist, so a confirmed
        // FileName pointed to an existing file when it was chosen.
        openFileDialog.CheckFileExists = true;

        // ShowDialog blocks until the dialog closes. On Cancel or close, path keeps whatever it
        // held before.
        if(openFileDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
        {
            apik(openFileDialog.FileName, path);
        }
    }

    /// <summary>
    /// The linear dimension node is reinterpreted as a DimensionRenderNode pointer and cleaned up
    /// through anme.
    /// </summary>
    internal static unsafe void anmm(layout.LinearDimensionRenderNode* self)
    {
        anme((layout.DimensionRenderNode*)self);
    }

    /// <summary>
    /// Reads the slot's pointer without giving up ownership; the slot still holds the node
    /// afterwards.
    /// </summary>
    internal static unsafe layout.RTFTextRenderNode* anmo(std.dmk* self)
    {
        return (layout.RTFTextRenderNode*)(*(long*)self);
    }

    internal static unsafe layout.PathRenderNode* anmq(std.dml* self)
    {
        return (layout.PathRenderNode*)(*(long*)self);
    }

    internal static unsafe std.dmn* anms(std.dmm* self)
    {
        return (std.dmn*)self;
    }

    internal static unsafe std.dmp* anmu(std.dmo* self)
    {
        return (std.dmp*)self;
    }

    /// <summary>
    /// Initialises the slot as empty (null) and returns self; the overload further down stores a
    /// given pointer instead.
    /// </summary>
    internal static unsafe std.dml* anmx(std.dml* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.dmk* anmy(std.dmk* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Move-assignment for an RTF text node slot: _Right is emptied and its pointer goes to self.
    /// </summary>
    internal static unsafe std.dmk* anna(std.dmk* self, std.dmk* _Right)
    {
        // The guard skips self-assignment. Without it the shared slot would be zeroed first and
        // its pointer then handed back to annf.
        if (self != _Right)
        {
            layout.RTFTextRenderNode* num = (layout.RTFTextRenderNode*)(*(long*)_Right);
            *(long*)_Right = 0L;
            // annf receives self and the taken pointer. Whatever self held before is left for annf
            // to deal with.
            annf(self, num);
        }

        return self;
    }

    /// <summary>
    /// Same guarded move as anna, for PathRenderNode slots, with the reset done by annh.
    /// </summary>
    internal static unsafe std.dml* annc(std.dml* self, std.dml* _Right)
    {
        if (self != _Right)
        {
            layout.PathRenderNode* num = (layout.PathRenderNode*)(*(long*)_Right);
            *(long*)_Right = 0L;
            annh(self, num);
        }

        return self;
    }

    /// <summary>
    /// Returns true when the slot is non-null. _Right is never read, so this acts as a comparison
    /// against null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool annd(std.dml* _Left, void* _Right)
    {
        int result;
        if (*(long*)_Left != 0L)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Release: returns the pointer and empties the slot, which makes the caller responsible for
    /// the node.
    /// </summary>
    internal static unsafe layout.RTFTextRenderNode* anng(std.dmk* self)
    {
        long num = *(long*)self;
        *(long*)self = 0L;
        return (layout.RTFTextRenderNode*)num;
    }

    internal static unsafe layout.PathRenderNode* anni(std.dml* self)
    {
        long num = *(long*)self;
        *(long*)self = 0L;
        return (layout.PathRenderNode*)num;
    }

    /// <summary>
    /// The tag parameter only selects this overload; the pair starts with a null pointer.
    /// </summary>
    internal static unsafe std.dmo* annj(std.dmo* self, std._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.dmm* annk(std.dmm* self, std._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe layout.RTFText** annl(layout.RTFText** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Overload that takes ownership of _Ptr by storing it directly, without touching any earlier
    /// content.
    /// </summary>
    internal static unsafe std.dmk* anmy(std.dmk* self, layout.RTFTextRenderNode* _Ptr)
    {
        *(long*)self = (long)_Ptr;
        return self;
    }

    internal static unsafe std.dmk* annm(std.dmk* _Val)
    {
        return _Val;
    }

    internal static unsafe std.dmn* annn(std.dmn* _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.Path** anno(layout.Path** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dml* anmx(std.dml* self, layout.PathRenderNode* _Ptr)
    {
        *(long*)self = (long)_Ptr;
        return self;
    }

    internal static unsafe std.dml* annp(std.dml* _Val)
    {
        return _Val;
    }

    internal static unsafe std.dmp* annq(std.dmp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The inverse of annd: returns true only when the slot is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool annr(std.dml* _Left, void* nullValue)
    {
        int result;
        if (*(long*)_Left != 0L)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result != 0;
    }

    internal static unsafe layout.Path** anns(layout.Path** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The same exchange as ankq, typed for RTF text node slots. annu below differs only in reading
    /// the new value through a void**.
    /// </summary>
    internal static unsafe layout.RTFTextRenderNode* annt(layout.RTFTextRenderNode** _Val, layout.RTFTextRenderNode** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.RTFTextRenderNode*)num;
    }

    internal static unsafe layout.RTFTextRenderNode* annu(layout.RTFTextRenderNode** _Val, void** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.RTFTextRenderNode*)num;
    }

    /// <summary>
    /// The exchange helpers for PathRenderNode slots: each returns the previous pointer after
    /// overwriting the slot.
    /// </summary>
    internal static unsafe layout.PathRenderNode* annv(layout.PathRenderNode** _Val, layout.PathRenderNode** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.PathRenderNode*)num;
    }

    internal static unsafe layout.PathRenderNode* annw(layout.PathRenderNode** _Val, void** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.PathRenderNode*)num;
    }

    /// <summary>
    /// Returns true when the slot holds a pointer, like annd, but without a comparison operand.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool annx(std.dml* self)
    {
        byte b;
        if (*(long*)self == 0L)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }

        int result = b;
        return result != 0;
    }

    /// <summary>
    /// Copies the pointer from value into the pair's first slot. value is not cleared, so no
    /// ownership is taken from it.
    /// </summary>
    internal static unsafe std.dmm* anny(std.dmm* self, std._Zero_then_variadic_args_t tag, layout.RTFTextRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal static unsafe std.dmo* annz(std.dmo* self, std._Zero_then_variadic_args_t tag, layout.PathRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal static unsafe layout.RTFTextRenderNode** anoa(layout.RTFTextRenderNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.PathRenderNode** anob(layout.PathRenderNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The same do-nothing release and address-returning placement allocation as above, selected by
    /// the ds tag type.
    /// </summary>
    internal static unsafe void delete(void* block, void* place, ds.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(ulong size, void* _Where, ds.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The style list is viewed as a std.dnc and released through anrs.
    /// </summary>
    internal static unsafe void anpc(dorviza.RTF.RTFStyleList* self)
    {
        anrs((std.dnc*)self);
    }

    /// <summary>
    /// Assignment-style copy: anqw gets self as the target and other as the source, and returning
    /// self allows chains like a = b = c.
    /// </summary>
    [SpecialName]
    internal static unsafe dorviza.RTF.RTFStyleList* anpe(dorviza.RTF.RTFStyleList* self, dorviza.RTF.RTFStyleList* other)
    {
        anqw((std.dnc*)self, (std.dnc*)other);
        return self;
    }

    /// <summary>
    /// ansl receives the same address under two types, so the one object serves as both its dne and
    /// its dnf view.
    /// </summary>
    internal static unsafe void anph(std.dmy* self)
    {
        ansl((std.dne*)self, (std.dnf*)self);
    }

    internal static unsafe void anqq(std.dmz* self)
    {
        ansl((std.dne*)self, (std.dnf*)self);
    }

    internal static unsafe void anqr(std.dna* self)
    {
        anro(self);
    }

    internal static unsafe void anqt(std.dnb* self)
    {
        anrq(self);
    }

    internal static unsafe void anqv(std.dnc* self)
    {
        anrs(self);
    }

    internal static unsafe void anqx(std.arr* self)
    {
        anrv(self);
    }

    /// <summary>
    /// Returns the raw pointer stored in the first 8 bytes.
    /// </summary>
    internal static unsafe std.bhs* anra(std.dnd* self)
    {
        return (std.bhs*)(*(long*)self);
    }

    internal static unsafe void anrb(std.dnd* self, std.bhs* _Val)
    {
        ansu(self, _Val);
    }

    internal static unsafe void anrc(std.dnd* self)
    {
        anrw(self);
    }

    internal static unsafe std.bjr* anri(std.bjq* self)
    {
        return (std.bjr*)self;
    }

    internal static unsafe std.dne* anrk(std.dmz* self)
    {
        return (std.dne*)self;
    }

    internal static unsafe std.dnf* anrl(std.dmz* self)
    {
        return (std.dnf*)self;
    }

    internal static unsafe std.dnh* anrn(std.dna* self)
    {
        return (std.dnh*)self;
    }

    internal static unsafe std.dni* anrp(std.dnb* self)
    {
        return (std.dni*)self;
    }

    internal static unsafe std.dnj* anrr(std.dnc* self)
    {
        return (std.dnj*)self;
    }

    /// <summary>
    /// _Al is ignored and self is returned unchanged, so no allocator state is copied.
    /// </summary>
    internal static unsafe std.dnj* anrt(std.dnj* self, std.dnj* _Al)
    {
        return self;
    }

    internal static unsafe std.atk* anru(std.arr* self)
    {
        return (std.atk*)self;
    }

    internal static unsafe std.atk* axpi(std.arr* self)
    {
        return (std.atk*)self;
    }

    [SpecialName]
    internal static unsafe std.dnj* anrx(std.dnj* self, std.dnj* other)
    {
        return self;
    }

    internal static unsafe std.dnf* anry(std.dnl* self)
    {
        return (std.dnf*)self;
    }

    /// <summary>
    /// Stores the result of anta, computed from this object viewed as a dnf, into the object's own
    /// first 8 bytes.
    /// </summary>
    internal static unsafe void anrz(std.dmz* self)
    {
        *(long*)self = (long)anta((std.dnf*)self);
    }

    internal static unsafe std.dnh* ansa(std.dnm* self)
    {
        return (std.dnh*)self;
    }

    internal static unsafe std.dni* ansc(std.dnn* self)
    {
        return (std.dni*)self;
    }

    internal static unsafe std.dnj* anse(std.dno* self)
    {
        return (std.dnj*)self;
    }

    internal static unsafe std.dnj* axph(std.dnc* self)
    {
        return (std.dnj*)self;
    }

    internal static unsafe std.atk* ansg(std.aul* self)
    {
        return (std.atk*)self;
    }

    internal static unsafe std.atk* axpk(std.aul* self)
    {
        return (std.atk*)self;
    }

    internal static unsafe std.dnp* ansi(std.dnd* self)
    {
        return (std.dnp*)self;
    }

    internal static unsafe std.dnj* axpj(std.dno* self)
    {
        return (std.dnj*)self;
    }

    internal static unsafe std.dnp* ansk(std.dns* self)
    {
        return (std.dnp*)self;
    }

    /// <summary>
    /// Destroying this range needs no per-element work here, so the body is empty; ansy and anss
    /// below do the same.
    /// </summary>
    internal static unsafe void ansm(dorviza.RTF.LineSegment* _First, dorviza.RTF.LineSegment* _Last, std.dnh* _Al)
    {
    }

    internal static unsafe void anss(dorviza.RTF.CELL_SPEC* _First, dorviza.RTF.CELL_SPEC* _Last, std.atk* _Al)
    {
    }

    internal static unsafe std.bhs* anst(std.bhs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dne* answ(std.dne* _Val)
    {
        return _Val;
    }

    internal static unsafe void ansy(dorviza.RTF.RTFStyleRun** _First, dorviza.RTF.RTFStyleRun** _Last, std.dnj* _Al)
    {
    }

    /// <summary>
    /// The null check lets an empty slot skip anrs. The slot itself is not cleared afterwards.
    /// </summary>
    internal static unsafe void antc(std.dnu* self)
    {
        ulong num = (ulong)(*(long*)self);
        if (num != 0UL)
        {
            anrs((std.dnc*)num);
        }
    }

    /// <summary>
    /// Allocates storage for _Count 56-byte elements. The cap keeps _Count * 56 within 64 bits:
    /// 329406144173384850 * 56 = 18446744073709551600, which is just under 2^64.
    /// </summary>
    internal static unsafe std.dnr* antd(std.dnf* self, ulong _Count)
    {
        if (_Count > 329406144173384850UL)
        {
            abuo();
        }

        // For example, a _Count of 100 gives 5600 bytes, which is at least 4096 and goes to acgn.
        // A _Count of 10 gives 560 bytes and goes to @new.
        var num = _Count * 56UL;
        void* result;
        if (num >= 4096UL)
        {
            result = acgn(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            // A zero count returns null without allocating.
            result = null;
        }

        return (std.dnr*)result;
    }

    internal static unsafe std.dnh* antf(std.dnh* self)
    {
        return self;
    }

    internal static unsafe std.dni* anth(std.dni* self)
    {
        return self;
    }

    /// <summary>
    /// Capacities above the limit that anto reports go to antm; antn then does the reserve work.
    /// </summary>
    internal static unsafe void antj(std.dnc* self, ulong _Newcapacity)
    {
        if (_Newcapacity > 2305843009213693951UL)
        {
            antm();
        }

        antn(self, _Newcapacity);
    }

    internal static unsafe std.dnp* antl(std.dnp* self)
    {
        return self;
    }

    /// <summary>
    /// This is the maximum element count reported for dnc: 2^61 − 1, which times 8 stays just under
    /// 2^64.
    /// </summary>
    internal static unsafe ulong anto(std.dnc* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// The maximum count for arr. It equals the cap used by antw for 40-byte elements.
    /// </summary>
    internal static unsafe ulong antr(std.arr* self)
    {
        return 461168601842738790UL;
    }

    internal static unsafe ulong antt(std.dnj* allocator)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// The 8-byte pointer-array version of the allocator. Capping at 2^61 − 1 keeps _Count * 8 at
    /// or below 2^64 − 8.
    /// </summary>
    internal static unsafe dorviza.RTF.RTFStyleRun** antu(std.dnj* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            abuo();
        }

        var num = _Count * 8UL;
        void* result;
        if (num >= 4096UL)
        {
            result = acgn(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (dorviza.RTF.RTFStyleRun**)result;
    }

    internal static unsafe ulong antv(std.atk* allocator)
    {
        return 461168601842738790UL;
    }

    /// <summary>
    /// The 40-byte version. For example, 200 elements make 8000 bytes, which goes to acgn;
    /// 461168601842738790 * 40 = 18446744073709551600 stays inside 64 bits.
    /// </summary>
    internal static unsafe dorviza.RTF.CELL_SPEC* antw(std.atk* self, ulong _Count)
    {
        if (_Count > 461168601842738790UL)
        {
            abuo();
        }

        var num = _Count * 40UL;
        void* result;
        if (num >= 4096UL)
        {
            result = acgn(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (dorviza.RTF.CELL_SPEC*)result;
    }

    /// <summary>
    /// Frees a single 56-byte block, which matches antd's element size for a count of one. The
    /// allocator argument is unused.
    /// </summary>
    internal static unsafe void anty(std.dnf* _Al, std.dnr* _Ptr)
    {
        delete((void*)_Ptr, 56UL);
    }

    internal static unsafe dorviza.RTF.LineRenderingInfo* antz(dorviza.RTF.LineRenderingInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// arny cleans up the element in place. The memory is not freed here.
    /// </summary>
    internal static unsafe void anua(std.dni* allocator, dorviza.RTF.LineRenderingInfo* _Ptr)
    {
        arny(_Ptr);
    }

    internal static unsafe std.dnj* anub(std.dnj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.RTF.RTFStyleRun*** anuc(dorviza.RTF.RTFStyleRun*** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Dereferences the iterator slot to get the element pointer it currently holds.
    /// </summary>
    internal static unsafe dorviza.RTF.RTFStyleRun** anue(dorviza.RTF.RTFStyleRun*** _It)
    {
        return (dorviza.RTF.RTFStyleRun**)(*(long*)_It);
    }

    internal static unsafe dorviza.RTF.RTFStyleRun** anuf(dorviza.RTF.RTFStyleRun*** _Val)
    {
        return (dorviza.RTF.RTFStyleRun**)(*(long*)_Val);
    }

    internal static unsafe dorviza.RTF.CELL_SPEC** anug(dorviza.RTF.CELL_SPEC** _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.RTF.CELL_SPEC* anuh(dorviza.RTF.CELL_SPEC** _It)
    {
        return (dorviza.RTF.CELL_SPEC*)(*(long*)_It);
    }

    internal static unsafe int** anui(int** _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* anuj(int** _It)
    {
        return (int*)(*(long*)_It);
    }

    internal static unsafe std.bhs* anuk(std.bhs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dng* anun(std.dng* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bhs* anuo(std.bhs* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// anql cleans up what the slot owns; the slot's own storage stays allocated.
    /// </summary>
    internal static unsafe void anup(std.dnp* allocator, std.bhs* _Ptr)
    {
        anql(_Ptr);
    }

    internal static unsafe void anuq(std.dnr** _Obj, std.dnr** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    /// <summary>
    /// An exchange for dnr pointers: the old value is returned and the new one stored.
    /// </summary>
    internal static unsafe std.dnr* anur(std.dnr** _Val, std.dnr** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.dnr*)num;
    }

    internal static unsafe void anus(std.dnf* _Al, std.dnr* _Ptr)
    {
        delete((void*)_Ptr, 56UL);
    }

    internal static unsafe dorviza.RTF.RTFStyleRun** anut(dorviza.RTF.RTFStyleRun** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Runs arny's cleanup and then frees 440 bytes only if bit 0 of flags is set; without that bit
    /// the memory stays allocated. self is returned in either case.
    /// </summary>
    internal static unsafe void* anuu(dorviza.RTF.LineRenderingInfo* self, uint flags)
    {
        arny(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self, 440UL);
        }

        return (void*)self;
    }

    /// <summary>
    /// The same pattern for a single pointer slot: anql cleans up, and bit 0 decides whether the 8
    /// bytes are freed.
    /// </summary>
    internal static unsafe void* anuv(std.bhs* self, uint flags)
    {
        anql(self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self, 8UL);
        }

        return (void*)self;
    }

    internal static unsafe void anux(std.czb* self)
    {
    }

    internal static unsafe void anva(std.doa* self)
    {
    }

    internal static unsafe std.dnf* anve(std.dnf* self)
    {
        return self;
    }

    /// <summary>
    /// Destroying this range needs no work, so first and last are ignored.
    /// </summary>
    internal static unsafe void anvf(std.dnd* self, std.bhs* first, std.bhs* last)
    {
    }

    internal static unsafe ulong anvj(std.dnd* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// The 8-byte allocator for render node slots, with the same 4096-byte split and the same null
    /// result for zero.
    /// </summary>
    internal static unsafe std.bhs* anvk(std.dnp* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            abuo();
        }

        var num = _Count * 8UL;
        void* result;
        if (num >= 4096UL)
        {
            result = acgn(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (std.bhs*)result;
    }

    internal static unsafe std.dnp* axpl(std.dnd* self)
    {
        return (std.dnp*)self;
    }

    internal static unsafe ulong anvm(std.dnp* allocator)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe std.dnp* axpm(std.dns* self)
    {
        return (std.dnp*)self;
    }

    internal static unsafe void anvn(std.dnr** _Obj)
    {
    }

    internal static unsafe dorviza.RTF.RTFStyleRun*** anvo(dorviza.RTF.RTFStyleRun*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.RTF.CELL_SPEC* anvr(dorviza.RTF.CELL_SPEC* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe dorviza.RTF.CELL_SPEC* anvu(dorviza.RTF.CELL_SPEC** _Val)
    {
        return (dorviza.RTF.CELL_SPEC*)(*(long*)_Val);
    }

    /// <summary>
    /// Move construction: source is zeroed before _Obj is written, so even when both point to the
    /// same slot the pointer survives. _Obj is treated as raw storage, and any earlier content is
    /// overwritten without cleanup.
    /// </summary>
    internal static unsafe void anvw(std.bhs* _Obj, std.bhs* source)
    {
        layout.RenderNode* num = (layout.RenderNode*)(*(long*)source);
        *(long*)source = 0L;
        *(long*)_Obj = (long)num;
    }

    /// <summary>
    /// The same move as anvw, with the allocator argument ignored.
    /// </summary>
    internal static unsafe void anvx(std.dnp* allocator, std.bhs* _Ptr, std.bhs* source)
    {
        layout.RenderNode* num = (layout.RenderNode*)(*(long*)source);
        *(long*)source = 0L;
        *(long*)_Ptr = (long)num;
    }

    internal static unsafe std.bhs* anvz(std.bhs** _It)
    {
        return (std.bhs*)(*(long*)_It);
    }

    internal static unsafe std.dnr** anwa(std.dnr** _Val)
    {
        return _Val;
    }

    internal static unsafe void* anwb(std.dnr** _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.dnr** anwc(std.dnr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.doe* anwd(std.doe* _Val)
    {
        return _Val;
    }

    internal static unsafe void anwe(std.dnf* allocator, std.doe* _Ptr)
    {
    }

    internal static unsafe std.atk* anwm(std.atk* self, std.atk* _Al)
    {
        return self;
    }

    internal static unsafe std.atl* anwn(std.atl* self, std.atl* _Al)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.atk* anwo(std.atk* self, std.atk* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.atl* ampu(std.atl* self, std.atl* other)
    {
        return self;
    }

    /// <summary>
    /// Move-assign without a self check or cleanup of what self held before, unlike aobh at the
    /// end. The write order keeps the value when self and _Right are the same.
    /// </summary>
    internal static unsafe std.bhs* anwp(std.bhs* self, std.bhs* _Right)
    {
        layout.RenderNode* num = (layout.RenderNode*)(*(long*)_Right);
        *(long*)_Right = 0L;
        *(long*)self = (long)num;
        return self;
    }

    internal static unsafe dorviza.RTF.RTFStyleRun** anwq(dorviza.RTF.RTFStyleRun** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Plain pointer copy; source keeps its value.
    /// </summary>
    internal static unsafe void anwr(std.dnj* allocator, dorviza.RTF.RTFStyleRun** _Ptr, dorviza.RTF.RTFStyleRun** source)
    {
        *(long*)_Ptr = *(long*)source;
    }

    internal static unsafe dorviza.RTF.CELL_SPEC* anws(dorviza.RTF.CELL_SPEC* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies a single int.
    /// </summary>
    internal static unsafe void anwu(std.atl* allocator, int* _Ptr, int* source)
    {
        *_Ptr = *source;
    }

    internal static unsafe std.bhs* anwv(std.bhs* _Val)
    {
        return _Val;
    }

    internal static unsafe void* anww(std.bhs* _It)
    {
        return (void*)_It;
    }

    /// <summary>
    /// Calls DestroyArs only when the slot is non-null, and does not reset the slot.
    /// </summary>
    internal static unsafe void anxc(std.doi* self)
    {
        ulong num = (ulong)(*(long*)self);
        if (num != 0UL)
        {
            DestroyArs(num);
        }
    }

    /// <summary>
    /// Like anxc, but releases the held arr through anrv.
    /// </summary>
    internal static unsafe void anxd(std.doj* self)
    {
        ulong num = (ulong)(*(long*)self);
        if (num != 0UL)
        {
            anrv((std.arr*)num);
        }
    }

    /// <summary>
    /// Release: hands back the render node pointer and leaves the slot empty.
    /// </summary>
    internal static unsafe layout.RenderNode* anxe(std.bhs* self)
    {
        long num = *(long*)self;
        *(long*)self = 0L;
        return (layout.RenderNode*)num;
    }

    internal static unsafe std.bjr* anxf(std.bhs* self)
    {
        return (std.bjr*)self;
    }

    /// <summary>
    /// Uses the same cap that antr reports; above it antp is called before antq reserves.
    /// </summary>
    internal static unsafe void anxh(std.arr* self, ulong _Newcapacity)
    {
        if (_Newcapacity > 461168601842738790UL)
        {
            antp();
        }

        antq(self, _Newcapacity);
    }

    /// <summary>
    /// The cap here is 2^62 − 1, and larger requests call amre first.
    /// </summary>
    internal static unsafe void anxi(std.ars* self, ulong _Newcapacity)
    {
        if (_Newcapacity > 4611686018427387903UL)
        {
            amre();
        }

        ants(self, _Newcapacity);
    }

    internal static unsafe std.bjr* anxj(std.bjr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator value _Val1 is not stored; only the render node pointer read from value is
    /// copied in.
    /// </summary>
    internal static unsafe std.bjq* anxk(std.bjq* self, std._One_then_variadic_args_t tag, std.bjr* _Val1, layout.RenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal static unsafe void* anxl(dorviza.RTF.RTFStyleRun** _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* anxm(dorviza.RTF.CELL_SPEC* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.atk* anxn(std.atk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.RTF.CELL_SPEC** anxo(dorviza.RTF.CELL_SPEC** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.atl* anxq(std.atl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int** anxr(int** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// An exchange for a render node pointer: the previous pointer is returned.
    /// </summary>
    internal static unsafe layout.RenderNode* anxt(layout.RenderNode** _Val, void** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.RenderNode*)num;
    }

    internal static unsafe layout.RenderNode** anxu(layout.RenderNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the address of the caller's NodeItem pointer, not the item itself, so later reads go
    /// through that variable.
    /// </summary>
    internal static unsafe layout.ir.__l2.don* anym(layout.ir.__l2.don* self, layout.QuadTree.NodeItem** __node_item)
    {
        *(long*)self = (long)__node_item;
        return self;
    }

    /// <summary>
    /// Returns true when the node's first 8 bytes are zero. The self parameter is never read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anys(layout.QuadTree* self, layout.QuadTree.Node* node)
    {
        int result;
        if (*(long*)node != 0L)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result != 0;
    }

    internal static unsafe void anyx(std.bgw* self, layout.QuadTree.NodeItem** _Val)
    {
        aocc(self, _Val);
    }

    internal static unsafe layout.QuadTree.NodeItem* anyz(std.blj* self)
    {
        return (layout.QuadTree.NodeItem*)(*(long*)self);
    }

    internal static unsafe layout.QuadTree.NodeItem* anza(std.blj* self)
    {
        return (layout.QuadTree.NodeItem*)(*(long*)self);
    }

    /// <summary>
    /// If an item is held, anql first cleans up its leading pointer slot, viewed as a bhs, and then
    /// its 16 bytes are freed. self is not cleared afterwards.
    /// </summary>
    internal static unsafe void anzb(std.blj* self)
    {
        layout.QuadTree.NodeItem* _Ptr;
        ulong num = (ulong)(*(long*)self);
        if (num != 0UL)
        {
            _Ptr = (layout.QuadTree.NodeItem*)num;
            anql((std.bhs*)_Ptr);
            delete((void*)_Ptr, 16UL);
        }
    }

    /// <summary>
    /// Iterator inequality based only on the stored node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anzc(std.dop* self, std.dop* _Right)
    {
        int result;
        if (*(long*)self != *(long*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anze(std.bhn* self, std.bhn* _Right)
    {
        int result;
        if (*(long*)self != *(long*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Returns whatever aobq computes for the given key.
    /// </summary>
    internal static unsafe ulong anzg(std.bfd* self, layout.GraphicEntity** _Keyval)
    {
        return aobq(self, _Keyval);
    }

    internal static unsafe std.blj* anzk(std.bhq* self)
    {
        return (std.blj*)(*(long*)self);
    }

    /// <summary>
    /// Writes the stored pointer into result and returns result, so it can be used directly as a
    /// value.
    /// </summary>
    internal static unsafe std.doo* anzm(std.bhq* self, std.doo* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void anzo(std.bhq* self, std.blj* _Val)
    {
        aoco(self, _Val);
    }

    internal static unsafe void anzp(std.bhq* self)
    {
        aoak(self);
    }

    internal static unsafe layout.QuadTree.Node* anzs(std.bhr* self)
    {
        return (layout.QuadTree.Node*)(*(long*)self);
    }

    internal static unsafe layout.QuadTree.Node* anzt(std.bhr* self)
    {
        return (layout.QuadTree.Node*)(*(long*)self);
    }

    /// <summary>
    /// A non-null node goes to aoap with flag 1. In the destructor helpers shown here, such as
    /// aoan, that bit also frees the memory after cleanup.
    /// </summary>
    internal static unsafe void anzu(std.bhr* self)
    {
        ulong num = (ulong)(*(long*)self);
        if (num != 0UL)
        {
            aoap((layout.QuadTree.Node*)num, 1U);
        }
    }

    /// <summary>
    /// Always returns 4, whatever self holds.
    /// </summary>
    internal static unsafe ulong anzw(std.bfa* self)
    {
        return 4UL;
    }

    internal static unsafe std.bhr* anzy(std.bfa* self)
    {
        return (std.bhr*)self;
    }

    internal static unsafe layout.RenderNode* anzz(std.bhs* self)
    {
        return (layout.RenderNode*)(*(long*)self);
    }

    /// <summary>
    /// The container argument is ignored; the iterator holds only the node pointer.
    /// </summary>
    internal static unsafe std.doo* aoaa(std.doo* self, std.blj* node, std._Container_base0* container)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal static unsafe std.bpo* aoab(std.bpn* self)
    {
        return (std.bpo*)self;
    }

    /// <summary>
    /// A null _Ptr is accepted and does nothing. Otherwise the item's slot is cleaned up and its 16
    /// bytes are freed, as in anzb.
    /// </summary>
    internal static unsafe void aoac(std.bpo* self, layout.QuadTree.NodeItem* _Ptr)
    {
        if (_Ptr != null)
        {
            anql((std.bhs*)_Ptr);
            delete((void*)_Ptr, 16UL);
        }
    }

    /// <summary>
    /// Iterator equality, the inverse of anzc.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aoad(std.dop* self, std.dop* _Right)
    {
        int result;
        if (*(long*)self != *(long*)_Right)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result != 0;
    }

    /// <summary>
    /// Builds an iterator from the node pointer alone; _Pvector is not stored.
    /// </summary>
    internal static unsafe std.dop* aoae(std.dop* self, std.blj* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aoaf(std.bhn* self, std.bhn* _Right)
    {
        int result;
        if (*(long*)self != *(long*)_Right)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result != 0;
    }

    internal static unsafe std.bhn* aoag(std.bhp* self, std.bhn* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe std.bli* aoai(std.bhq* self)
    {
        return (std.bli*)self;
    }

    internal static unsafe void aoaj(std.bhq* self, std.blj* first, std.blj* last)
    {
    }

    internal static unsafe std.bjp* aoal(std.bjo* self)
    {
        return (std.bjp*)self;
    }

    /// <summary>
    /// A null node is skipped. A non-null one goes to aoap with flag 1.
    /// </summary>
    internal static unsafe void aoam(std.bjp* self, layout.QuadTree.Node* _Ptr)
    {
        if (_Ptr != null)
        {
            aoap(_Ptr, 1U);
        }
    }

    /// <summary>
    /// Item destructor: anql cleans up, and bit 0 of flags decides whether the 16 bytes are freed.
    /// </summary>
    internal static unsafe void* aoan(layout.QuadTree.NodeItem* self, uint flags)
    {
        anql((std.bhs*)self);
        if ((flags & 1U) != 0U)
        {
            delete((void*)self, 16UL);
        }

        return (void*)self;
    }

    internal static unsafe std.bhn* aoao(std.bhn* self, std.bjy* node, std.bjz* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Runs cleanup only; the item's memory stays allocated.
    /// </summary>
    internal static unsafe void aoaq(layout.QuadTree.NodeItem* self)
    {
        anql((std.bhs*)self);
    }

    internal static unsafe void aoas(std.dop* self, std.dop* _Right)
    {
    }

    internal static unsafe std.blc* aoat(std.blc* self, std.bjy* _Pnode, std.bjz* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe std.ble* aoau(std.bld* self)
    {
        return (std.ble*)self;
    }

    internal static unsafe std.blg* aoay(std.bhp* self)
    {
        return (std.blg*)self;
    }

    internal static unsafe std.blf* aoaz(std.bhp* self, std.blf* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe std.bli* aoba(std.blv* self)
    {
        return (std.bli*)self;
    }

    internal static unsafe std.blf* aobc(std.blf* self, std.bjy* node, std.bjz* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    /// <summary>
    /// Allocates an 8-byte-element array with the same cap, 4096-byte split and null-on-zero rule
    /// as the others.
    /// </summary>
    internal static unsafe std.blf* aobe(std.ble* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            abuo();
        }

        var num = _Count * 8UL;
        void* result;
        if (num >= 4096UL)
        {
            result = acgn(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (std.blf*)result;
    }

    internal static unsafe std.blg* aobf(std.blu* self)
    {
        return (std.blg*)self;
    }

    /// <summary>
    /// Allocates 32-byte elements. The cap of 2^59 − 1 keeps _Count * 32 at or below 2^64 − 32.
    /// </summary>
    internal static unsafe std.bjy* aobg(std.blg* self, ulong _Count)
    {
        if (_Count > 576460752303423487UL)
        {
            abuo();
        }

        var num = _Count * 32UL;
        void* result;
        if (num >= 4096UL)
        {
            result = acgn(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (std.bjy*)result;
    }

    /// <summary>
    /// A guarded move-assign for render node slots. It skips self-assignment so the slot is not
    /// emptied and then handed its own pointer, and it lets aodv replace what self held.
    /// </summary>
    internal static unsafe std.bhs* aobh(std.bhs* self, std.bhs* _Right)
    {
        if (self != _Right)
        {
            layout.RenderNode* num = (layout.RenderNode*)(*(long*)_Right);
            *(long*)_Right = 0L;
            aodv(self, num);
        }

        return self;
    }
}
