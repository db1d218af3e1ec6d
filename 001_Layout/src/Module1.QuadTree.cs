/*
 * Helpers that move, release, swap and test single-pointer holders for render node objects and for
 * a QuadTree, allocate raw arrays of Path.PathElement and CRect2f, and pass progress messages on
 * to apmz. Each holder is read and written as one 64-bit pointer at offset 0, so moving, releasing
 * and swapping ownership come down to copying or zeroing that slot. Move helpers read the source
 * slot, clear it, then store the value in the destination. Release helpers return the slot and
 * clear it. Exchange helpers store a new value and hand back the old one. QuadTree owners destroy
 * their target with apaw and then delete with a size of 104, and the array allocators check a
 * count limit before choosing acgn, @new or null by byte size.
 */
using dorviza.draw2d;
using dorviza.geometry;
using dorviza.utils;
using layout;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Extern entry point with no managed body; aowh, aowi and aowj forward their message pointer
    /// here unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void apmz(dorviza_ustring* p0);

    /// <summary>
    /// Sized overload of the extern delete; the QuadTree release paths pass 104, apas passes 32 and
    /// apcm passes 16.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void delete(void* p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Moves the LabelRenderNode pointer out of _Right into self. _Right is zeroed before self is
    /// written, so only self owns the node afterwards and releasing _Right later finds nothing to
    /// free.
    /// </summary>
    internal unsafe static bhs* aoqk(bhs* self, dpx* _Right)
    {
        // Read the source slot first; clearing it before the read would lose the pointer.
        LabelRenderNode* ptr = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = ptr;
        return self;
    }

    /// <summary>
    /// Same move as aoqk, with a PathRenderNode holder as the source.
    /// </summary>
    internal unsafe static bhs* aoqm(bhs* self, dml* _Right)
    {
        PathRenderNode* ptr = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = ptr;
        return self;
    }

    /// <summary>
    /// Same move as aoqk, with a RectangleRenderNode holder as the source.
    /// </summary>
    internal unsafe static bhs* aoqo(bhs* self, dpw* _Right)
    {
        RectangleRenderNode* ptr = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = ptr;
        return self;
    }

    /// <summary>
    /// Same move as aoqk, with an RTFTextRenderNode holder as the source.
    /// </summary>
    internal unsafe static bhs* aoqq(bhs* self, dmk* _Right)
    {
        RTFTextRenderNode* ptr = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = ptr;
        return self;
    }

    /// <summary>
    /// Same move as aoqk, with a TableRenderNode holder as the source.
    /// </summary>
    internal unsafe static bhs* aoqs(bhs* self, dpv* _Right)
    {
        TableRenderNode* ptr = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = ptr;
        return self;
    }

    /// <summary>
    /// Same move as aoqk, with a SkpModelRefRenderNode holder as the source.
    /// </summary>
    internal unsafe static bhs* aoqu(bhs* self, dpu* _Right)
    {
        SkpModelRefRenderNode* ptr = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = ptr;
        return self;
    }

    /// <summary>
    /// Same move as aoqk, with a ReferenceEntityRenderNode holder as the source.
    /// </summary>
    internal unsafe static bhs* aoqw(bhs* self, dpt* _Right)
    {
        ReferenceEntityRenderNode* ptr = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = ptr;
        return self;
    }

    /// <summary>
    /// Makes self an empty holder by zeroing its slot. The nullPointer argument is never read, so
    /// whatever is passed has no effect.
    /// </summary>
    internal unsafe static bhs* anwp(bhs* self, void* nullPointer)
    {
        *(long*)self = 0L;
        return self;
    }

    internal unsafe static void aoqz(Path.PathElement* _First, Path.PathElement* _Last, dqu* _Al)
    {
    }

    /// <summary>
    /// Hands the held pointer to aopw only when the slot is non-zero, so an empty holder makes no
    /// call. The slot is not cleared afterwards.
    /// </summary>
    internal unsafe static void aora(dqx* self)
    {
        if ((ulong)(*(long*)self) != 0ul)
        {
            aopw(*(long*)self);
        }
    }

    /// <summary>
    /// Release pattern: returns the held ReferenceEntityRenderNode pointer and zeroes the slot. The
    /// caller takes ownership, and nothing is destroyed here.
    /// </summary>
    internal unsafe static ReferenceEntityRenderNode* aorb(dpt* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    /// <summary>
    /// Reinterprets the holder address as a dqd pointer without changing it. The aor* cast helpers
    /// below work the same way for their own types.
    /// </summary>
    internal unsafe static dqd* aorc(dpt* self) => (dqd*)self;

    /// <summary>
    /// Same release pattern as aorb for a SkpModelRefRenderNode holder.
    /// </summary>
    internal unsafe static SkpModelRefRenderNode* aord(dpu* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dqf* aore(dpu* self) => (dqf*)self;

    /// <summary>
    /// Same release pattern as aorb for a TableRenderNode holder.
    /// </summary>
    internal unsafe static TableRenderNode* aorf(dpv* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dqh* aorg(dpv* self) => (dqh*)self;

    internal unsafe static RectangleRenderNode* aorh(dpw* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dqj* aori(dpw* self) => (dqj*)self;

    internal unsafe static LabelRenderNode* aorj(dpx* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dql* aork(dpx* self) => (dql*)self;

    /// <summary>
    /// Same release pattern as aorb for an ImageRenderNode holder.
    /// </summary>
    internal unsafe static ImageRenderNode* aorl(dpy* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dqn* aorm(dpy* self) => (dqn*)self;

    internal unsafe static EllipseRenderNode* aorn(dpz* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dqp* aoro(dpz* self) => (dqp*)self;

    internal unsafe static LinearDimensionRenderNode* aorp(dqa* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dqr* aorq(dqa* self) => (dqr*)self;

    /// <summary>
    /// Same release pattern as aorb for a DimensionRenderNode holder.
    /// </summary>
    internal unsafe static DimensionRenderNode* aorr(dqb* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    internal unsafe static dqt* aors(dqb* self) => (dqt*)self;

    internal unsafe static dmn* aort(dmk* self) => (dmn*)self;

    /// <summary>
    /// Compares the requested capacity with the limit from aory and calls aorw only when the
    /// request is larger. aorx runs after the check whether or not that branch was taken.
    /// </summary>
    internal unsafe static void aorv(arv* self, ulong _Newcapacity)
    {
        if (_Newcapacity > aory(self))
        {
            aorw();
        }
        aorx(self, _Newcapacity);
    }

    /// <summary>
    /// The limit comes from aorz through a cast of self to dqu*. Because aorz ignores its argument,
    /// the result is the same constant for every arv.
    /// </summary>
    internal unsafe static ulong aory(arv* self) => aorz((dqu*)self);

    /// <summary>
    /// Returns the same constant that aosa checks _Count against, so a capacity accepted by aorv's
    /// comparison also passes aosa's check.
    /// </summary>
    internal unsafe static ulong aorz(dqu* allocator) => 1537228672809129301ul;

    /// <summary>
    /// Allocates uninitialised storage for _Count Path.PathElement values at 12 bytes each. The
    /// element count, not the byte count, is checked against the limit.
    /// </summary>
    internal unsafe static Path.PathElement* aosa(dqu* self, ulong _Count)
    {
        // The limit check happens before the multiplication, and counts above it go to abuo.
        if (_Count > 1537228672809129301ul)
        {
            abuo();
        }
        // Byte size for the request. For example, _Count 3 gives 36 bytes and _Count 400 gives
        // 4800 bytes.
        ulong num = _Count * 12ul;
        void* ptr;
        // Requests of 4096 bytes or more go to acgn. The 4800-byte example takes this path, while
        // 36 bytes goes to @new.
        if (num >= 4096ul)
        {
            ptr = acgn(num);
        }
        else
        {
            if (num != 0ul)
            {
                ptr = @new(num);
            }
            else
            {
                // A zero count allocates nothing and returns null, so callers must accept a null
                // buffer for empty input.
                ptr = null;
            }
        }
        return (Path.PathElement*)ptr;
    }

    internal unsafe static GraphicEntity** aosb(GraphicEntity** _Arg) => _Arg;

    /// <summary>
    /// Stores a raw DimensionRenderNode pointer in the holder without reading or releasing what was
    /// there before. The aos* setters for the other node types below behave the same way.
    /// </summary>
    internal unsafe static dqb* aosc(dqb* self, DimensionRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqt* aosd(dqt* _Arg) => _Arg;

    /// <summary>
    /// Copies the pointer from value into self. The tag and _Val1 arguments are never read, and
    /// value keeps its copy because nothing is cleared.
    /// </summary>
    internal unsafe static bjq* aose(bjq* self, _One_then_variadic_args_t __unnamed000, dqt* _Val1, DimensionRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dqa* aosf(dqa* self, LinearDimensionRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqr* aosg(dqr* _Arg) => _Arg;

    internal unsafe static bjq* aosh(bjq* self, _One_then_variadic_args_t __unnamed000, dqr* _Val1, LinearDimensionRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dpz* aosi(dpz* self, EllipseRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqp* aosj(dqp* _Arg) => _Arg;

    internal unsafe static bjq* aosk(bjq* self, _One_then_variadic_args_t __unnamed000, dqp* _Val1, EllipseRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dpy* aosl(dpy* self, ImageRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqn* aosm(dqn* _Arg) => _Arg;

    internal unsafe static bjq* aosn(bjq* self, _One_then_variadic_args_t __unnamed000, dqn* _Val1, ImageRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dpx* aoso(dpx* self, LabelRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dql* aosp(dql* _Arg) => _Arg;

    internal unsafe static bjq* aosq(bjq* self, _One_then_variadic_args_t __unnamed000, dql* _Val1, LabelRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static bjq* aosr(bjq* self, _One_then_variadic_args_t __unnamed000, dmp* _Val1, PathRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dpw* aoss(dpw* self, RectangleRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqj* aost(dqj* _Arg) => _Arg;

    internal unsafe static bjq* aosu(bjq* self, _One_then_variadic_args_t __unnamed000, dqj* _Val1, RectangleRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static bjq* aosv(bjq* self, _One_then_variadic_args_t __unnamed000, dmn* _Val1, RTFTextRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dpv* aosw(dpv* self, TableRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqh* aosx(dqh* _Arg) => _Arg;

    internal unsafe static bjq* aosy(bjq* self, _One_then_variadic_args_t __unnamed000, dqh* _Val1, TableRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dpu* aosz(dpu* self, SkpModelRefRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqf* aota(dqf* _Arg) => _Arg;

    internal unsafe static bjq* aotb(bjq* self, _One_then_variadic_args_t __unnamed000, dqf* _Val1, SkpModelRefRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dpt* aotc(dpt* self, ReferenceEntityRenderNode* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static dqd* aotd(dqd* _Arg) => _Arg;

    internal unsafe static bjq* aote(bjq* self, _One_then_variadic_args_t __unnamed000, dqd* _Val1, ReferenceEntityRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static dqu* aotf(dqu* _Arg) => _Arg;

    internal unsafe static Path.PathElement** aotg(Path.PathElement** _Arg) => _Arg;

    /// <summary>
    /// Dereferences the iterator slot to get the element pointer it currently refers to.
    /// </summary>
    internal unsafe static Path.PathElement* aoti(Path.PathElement** _It) => *_It;

    internal unsafe static Path.PathElement* aotj(Path.PathElement** _Val) => *_Val;

    /// <summary>
    /// Exchange: writes the pointer from _New_val into _Val and returns the previous pointer.
    /// _New_val is not cleared, and the old object is not destroyed here. aotl through aots repeat
    /// this for the other node types.
    /// </summary>
    internal unsafe static ReferenceEntityRenderNode* aotk(ReferenceEntityRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static SkpModelRefRenderNode* aotl(SkpModelRefRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static TableRenderNode* aotm(TableRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static RectangleRenderNode* aotn(RectangleRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static LabelRenderNode* aoto(LabelRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static ImageRenderNode* aotp(ImageRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static EllipseRenderNode* aotq(EllipseRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static LinearDimensionRenderNode* aotr(LinearDimensionRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static DimensionRenderNode* aots(DimensionRenderNode** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static void aotu(dqy* self)
    {
    }

    internal unsafe static bjr* aotw(bjr* self, dqt* deleter) => self;

    internal unsafe static bjr* aotx(bjr* self, dqr* deleter) => self;

    internal unsafe static bjr* aoty(bjr* self, dqp* deleter) => self;

    internal unsafe static bjr* aotz(bjr* self, dqn* deleter) => self;

    internal unsafe static bjr* aoua(bjr* self, dql* deleter) => self;

    internal unsafe static bjr* aoub(bjr* self, dmp* deleter) => self;

    internal unsafe static bjr* aouc(bjr* self, dqj* deleter) => self;

    internal unsafe static bjr* aoud(bjr* self, dmn* deleter) => self;

    internal unsafe static bjr* aoue(bjr* self, dqh* deleter) => self;

    internal unsafe static bjr* aouf(bjr* self, dqf* deleter) => self;

    internal unsafe static bjr* aoug(bjr* self, dqd* deleter) => self;

    /// <summary>
    /// Initialises a dqs holder by copying the pointer from value. The tag argument is never read,
    /// and the same shape repeats for the other node holders down to aouy.
    /// </summary>
    internal unsafe static dqs* aouh(dqs* self, _Zero_then_variadic_args_t __unnamed000, DimensionRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static DimensionRenderNode** aoui(DimensionRenderNode** _Arg) => _Arg;

    internal unsafe static dqq* aouj(dqq* self, _Zero_then_variadic_args_t __unnamed000, LinearDimensionRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static LinearDimensionRenderNode** aouk(LinearDimensionRenderNode** _Arg) => _Arg;

    internal unsafe static dqo* aoul(dqo* self, _Zero_then_variadic_args_t __unnamed000, EllipseRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static EllipseRenderNode** aoum(EllipseRenderNode** _Arg) => _Arg;

    internal unsafe static dqm* aoun(dqm* self, _Zero_then_variadic_args_t __unnamed000, ImageRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static ImageRenderNode** aouo(ImageRenderNode** _Arg) => _Arg;

    internal unsafe static dqk* aoup(dqk* self, _Zero_then_variadic_args_t __unnamed000, LabelRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static LabelRenderNode** aouq(LabelRenderNode** _Arg) => _Arg;

    internal unsafe static dqi* aour(dqi* self, _Zero_then_variadic_args_t __unnamed000, RectangleRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static RectangleRenderNode** aous(RectangleRenderNode** _Arg) => _Arg;

    internal unsafe static RTFTextRenderNode** aout(RTFTextRenderNode** _Arg) => _Arg;

    internal unsafe static dqg* aouu(dqg* self, _Zero_then_variadic_args_t __unnamed000, TableRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static TableRenderNode** aouv(TableRenderNode** _Arg) => _Arg;

    internal unsafe static dqe* aouw(dqe* self, _Zero_then_variadic_args_t __unnamed000, SkpModelRefRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static SkpModelRefRenderNode** aoux(SkpModelRefRenderNode** _Arg) => _Arg;

    internal unsafe static dqc* aouy(dqc* self, _Zero_then_variadic_args_t __unnamed000, ReferenceEntityRenderNode** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static ReferenceEntityRenderNode** aouz(ReferenceEntityRenderNode** _Arg) => _Arg;

    internal unsafe static Path.PathElement** aova(Path.PathElement** _Arg) => _Arg;

    internal unsafe static Path.PathElement* aovb(Path.PathElement* _Ptr) => _Ptr;

    internal unsafe static DimensionRenderNode** aove(DimensionRenderNode** _Arg) => _Arg;

    internal unsafe static LinearDimensionRenderNode** aovf(LinearDimensionRenderNode** _Arg) => _Arg;

    internal unsafe static EllipseRenderNode** aovg(EllipseRenderNode** _Arg) => _Arg;

    internal unsafe static ImageRenderNode** aovh(ImageRenderNode** _Arg) => _Arg;

    internal unsafe static LabelRenderNode** aovi(LabelRenderNode** _Arg) => _Arg;

    internal unsafe static RectangleRenderNode** aovj(RectangleRenderNode** _Arg) => _Arg;

    internal unsafe static TableRenderNode** aovk(TableRenderNode** _Arg) => _Arg;

    internal unsafe static SkpModelRefRenderNode** aovl(SkpModelRefRenderNode** _Arg) => _Arg;

    internal unsafe static ReferenceEntityRenderNode** aovm(ReferenceEntityRenderNode** _Arg) => _Arg;

    internal unsafe static Path.PathElement* aovn(Path.PathElement* _Arg) => _Arg;

    internal unsafe static void* aovp(Path.PathElement* _It) => _It;

    internal unsafe static void aowd(ProgressObserverTools* self)
    {
    }

    internal unsafe static void aowe(ProgressObserverTools* self)
    {
    }

    internal unsafe static void aowf(ProgressObserverTools* self, int numSteps)
    {
    }

    internal unsafe static void aowg(ProgressObserverTools* self, int step)
    {
    }

    /// <summary>
    /// Passes msg to apmz. The level argument is never read, so every report level is handled the
    /// same way.
    /// </summary>
    internal unsafe static void aowh(ProgressObserverTools* self, dorviza_ustring* msg, DrawReportLevel level)
    {
        Module1.apmz(msg);
    }

    /// <summary>
    /// Sends msg to apmz in the same way as aowh.
    /// </summary>
    internal unsafe static void aowi(ProgressObserverTools* self, dorviza_ustring* msg)
    {
        Module1.apmz(msg);
    }

    internal unsafe static void aowj(ProgressObserverTools* self, dorviza_ustring* msg)
    {
        Module1.apmz(msg);
    }

    internal unsafe static void aowl(View* self)
    {
    }

    /// <summary>
    /// Sets the static aald to three times the float that absp points to; for example, *absp of 2.5
    /// gives 7.5.
    /// </summary>
    internal unsafe static void aown()
    {
        aald = *absp * 3f;
    }

    internal unsafe static void aoyk(View* self, dorviza_ustring* tip)
    {
    }

    /// <summary>
    /// Constant lower value for the view; aoyr's floor of 0.02 is twice this figure.
    /// </summary>
    internal unsafe static float aoym(View* self) => 0.01f;

    /// <summary>
    /// Constant upper value for the view, independent of self.
    /// </summary>
    internal unsafe static float aoyn(View* self) => 100f;

    /// <summary>
    /// Takes aoys and clamps it from below at 0.02. For example, 0.01 becomes 0.02, while 0.5 is
    /// returned unchanged.
    /// </summary>
    internal unsafe static float aoyr(View* self)
    {
        float num = aoys(self);
        if (num < 0.02f)
        {
            num = 0.02f;
        }
        return num;
    }

    /// <summary>
    /// Copies the 64-bit value stored at __canvas into self, so self holds the Canvas pointer
    /// itself, not the address of the variable that held it.
    /// </summary>
    internal unsafe static layout.ip.__l8.drb* aozk(layout.ip.__l8.drb* self, Canvas** __canvas)
    {
        *(long*)self = *(long*)__canvas;
        return self;
    }

    /// <summary>
    /// Inequality of two drc iterators by comparing their stored pointers; apak is its exact
    /// negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aozn(drc* self, drc* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Returns the stored pointer as a CRect2f*, meaning the element the iterator currently refers
    /// to.
    /// </summary>
    internal unsafe static CRect2f* aozp(drc* self) => *(long*)self;

    /// <summary>
    /// Reset: installs _Ptr and destroys the previously held QuadTree, if there was one.
    /// </summary>
    internal unsafe static void aozq(ari* self, QuadTree* _Ptr)
    {
        // The slot is overwritten before the old tree is destroyed, so self already refers to the
        // new tree while apaw runs on the old one.
        QuadTree* ptr = *(long*)self;
        *(long*)self = _Ptr;
        // An empty holder has nothing to destroy, so the release steps are skipped.
        if (ptr != null)
        {
            apaw(ptr);
            // Frees the storage only after apaw has run on it, using the same size as every other
            // QuadTree release in this class.
            delete(ptr, 104ul);
        }
    }

    /// <summary>
    /// Returns the owned QuadTree without giving up ownership; the slot is left unchanged.
    /// </summary>
    internal unsafe static QuadTree* aozr(ari* self) => *(long*)self;

    /// <summary>
    /// Destroys the owned QuadTree when the slot is non-zero. The slot is not cleared afterwards,
    /// so it is left holding a freed pointer.
    /// </summary>
    internal unsafe static void aozs(ari* self)
    {
        if ((ulong)(*(long*)self) != 0ul)
        {
            apaw(*(long*)self);
            delete((void*)(*(long*)self), 104ul);
        }
    }

    /// <summary>
    /// Copies self's stored pointer into result and returns result, so the caller's buffer receives
    /// the value.
    /// </summary>
    internal unsafe static dre* aozu(drd* self, dre* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Forwards to apbn with the same arguments.
    /// </summary>
    internal unsafe static void aozw(drd* self, CRect2f* _Val)
    {
        apbn(self, _Val);
    }

    internal unsafe static void aozx(drd* self)
    {
        apap(self);
    }

    internal unsafe static void apag(bho* self)
    {
        apaq(self);
    }

    internal unsafe static void apah(bhp* self)
    {
        apas(self);
    }

    internal unsafe static blj* axpp(bhq* self) => *(long*)self;

    /// <summary>
    /// Points the iterator at pointer. The container argument is never read.
    /// </summary>
    internal unsafe static dre* apai(dre* self, CRect2f* pointer, _Container_base0* container)
    {
        *(long*)self = pointer;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool apak(drc* self, drc* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Advances the iterator by 16 bytes, which is one CRect2f element, matching the 16 bytes per
    /// element that apcx allocates.
    /// </summary>
    internal unsafe static drc* aozo(drc* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    internal unsafe static drc* apal(drc* self, CRect2f* _Parg, _Container_base0* _Pvector)
    {
        *(long*)self = _Parg;
        return self;
    }

    internal unsafe static drg* apam(drf* self) => (drg*)self;

    /// <summary>
    /// Destroys _Ptr with apaw and then delete when it is non-null. self is never read.
    /// </summary>
    internal unsafe static void apan(drg* self, QuadTree* _Ptr)
    {
        if (_Ptr != null)
        {
            apaw(_Ptr);
            delete(_Ptr, 104ul);
        }
    }

    internal unsafe static drh* apao(drd* self) => (drh*)self;

    /// <summary>
    /// Passes self, as blg*, and its stored pointer to aoct, then frees that pointer with a size of
    /// 32. Both steps use the same stored value.
    /// </summary>
    internal unsafe static void apas(bhp* self)
    {
        aoct((blg*)self, *(long*)self);
        delete((void*)(*(long*)self), 32ul);
    }

    internal unsafe static bjn* apat(bjn* self) => self;

    /// <summary>
    /// Initialises the float stored at self to zero.
    /// </summary>
    internal unsafe static bjm* apau(bjm* self)
    {
        *(float*)self = 0f;
        return self;
    }

    /// <summary>
    /// Always runs apaw. It frees the storage only when bit 0 of flags is set, and it returns self
    /// either way.
    /// </summary>
    internal unsafe static void* apav(QuadTree* self, uint flags)
    {
        apaw(self);
        // With flags 1, the object is cleaned up and freed. With flags 0, it is only cleaned up,
        // and the storage stays with the caller.
        if ((flags & 1u) != 0u)
        {
            delete(self, 104ul);
        }
        return self;
    }

    internal unsafe static void apax(drc* self, drc* _Right)
    {
    }

    internal unsafe static drh* apay(dri* self) => (drh*)self;

    internal unsafe static float* axpw(bfd* self) => (float*)self;

    internal unsafe static float* axpx(bjm* self) => (float*)self;

    /// <summary>
    /// Makes a QuadTree owner empty by zeroing its slot.
    /// </summary>
    internal unsafe static ari* apbe(ari* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// True when the owner holds a tree; _Right is never read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool apbf(ari* _Left, void* _Right)
    {
        return *(long*)_Left != 0L;
    }

    /// <summary>
    /// True when the owner is empty; the reverse of apbf.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool apbg(ari* _Left, void* __unnamed001)
    {
        return *(long*)_Left == 0L;
    }

    /// <summary>
    /// Move-assigns a QuadTree owner. The pointer is taken from _Right, _Right is zeroed, and aozq
    /// then installs the pointer and destroys the tree self held before. Assigning an owner to
    /// itself is skipped.
    /// </summary>
    internal unsafe static ari* apbj(ari* self, ari* _Right)
    {
        if (self != _Right)
        {
            QuadTree* ptr = *(long*)_Right;
            *(long*)_Right = 0L;
            aozq(self, ptr);
        }
        return self;
    }

    /// <summary>
    /// Exchange: stores *_New_val into *_Val and returns the old pointer. _New_val keeps its value.
    /// </summary>
    internal unsafe static QuadTree* apbk(QuadTree** _Val, QuadTree** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    internal unsafe static drj* apbl(drj* _Val) => _Val;

    internal unsafe static void apbm(CRect2f* _First, CRect2f* _Last, drh* _Al)
    {
    }

    internal unsafe static bmm* apbq(bmm* self, _Zero_then_variadic_args_t __unnamed000, _Zero_then_variadic_args_t* tag, float* value)
    {
        *(float*)self = *value;
        return self;
    }

    internal unsafe static void apbs(bjy** _Obj, bjy** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    /// <summary>
    /// Gives up ownership: returns the tree and zeroes the slot without destroying anything, so the
    /// caller must release it.
    /// </summary>
    internal unsafe static QuadTree* apbt(ari* self)
    {
        long ptr = *(long*)self;
        *(long*)self = 0L;
        return ptr;
    }

    /// <summary>
    /// Converts the slot to a bool through a byte, giving true for a non-zero pointer; the result
    /// is the same as apbf.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool apbu(ari* self)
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
        byte b2 = b;
        return b2 != 0;
    }

    internal unsafe static drh* apbw(drh* self) => self;

    internal unsafe static bnq* apby(bnq* self, _Zero_then_variadic_args_t __unnamed000, float* value)
    {
        *(float*)self = *value;
        return self;
    }

    internal unsafe static blg* apbz(blg* self, bjn* allocator) => self;

    internal unsafe static CRect2f* apca(CRect2f* _Arg) => _Arg;

    /// <summary>
    /// Initialises the drf holder to empty; the tag is never read.
    /// </summary>
    internal unsafe static drf* apcb(drf* self, _Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal unsafe static layout.ip.__l8.drb* apcc(layout.ip.__l8.drb* _Arg) => _Arg;

    internal unsafe static float* apce(float* _Arg) => _Arg;

    /// <summary>
    /// Takes ownership of _Ptr by storing it directly, without releasing any previous value.
    /// </summary>
    internal unsafe static ari* apbe(ari* self, QuadTree* _Ptr)
    {
        *(long*)self = _Ptr;
        return self;
    }

    internal unsafe static ari* apcf(ari* _Val) => _Val;

    internal unsafe static drg* apcg(drg* _Arg) => _Arg;

    internal unsafe static bjn* apcj(bjn* _Arg) => _Arg;

    internal unsafe static QuadTree* apcl(QuadTree** _Val, void** _New_val)
    {
        long ptr = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return ptr;
    }

    /// <summary>
    /// Frees the 16-byte object only when _Dealloc is true; otherwise nothing happens.
    /// </summary>
    internal unsafe static void apcm(drk* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 16ul);
        }
    }

    internal unsafe static void apcs(drd* self, CRect2f* first, CRect2f* last)
    {
    }

    /// <summary>
    /// Returns the same maximum element count that apcx enforces before allocating.
    /// </summary>
    internal unsafe static ulong apcw(drd* self) => 1152921504606846975ul;

    /// <summary>
    /// Allocates uninitialised storage for _Count CRect2f values at 16 bytes each, using the same
    /// limit check and size thresholds as aosa.
    /// </summary>
    internal unsafe static CRect2f* apcx(drh* self, ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
        {
            abuo();
        }
        // For example, _Count 5 gives 80 bytes and takes the @new path, while _Count 256 gives
        // exactly 4096 bytes.
        ulong num = _Count * 16ul;
        void* ptr;
        // The comparison is inclusive, so a 4096-byte request, such as 256 rectangles, already
        // goes to acgn.
        if (num >= 4096ul)
        {
            ptr = acgn(num);
        }
        else
        {
            if (num != 0ul)
            {
                ptr = @new(num);
            }
            else
            {
                ptr = null;
            }
        }
        return (CRect2f*)ptr;
    }

    internal unsafe static drh* axqc(drd* self) => (drh*)self;

    /// <summary>
    /// Reports the same maximum count as apcw; the allocator argument is never read.
    /// </summary>
    internal unsafe static ulong apda(drh* allocator) => 1152921504606846975ul;

    internal unsafe static drh* axqd(dri* self) => (drh*)self;

    internal unsafe static ble* apdb(ble* self, bjn* allocator) => self;

    /// <summary>
    /// Always reports true, whatever _Arg is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool apdc(layout.ip.__l8.drb* _Arg) => true;

    internal unsafe static drf* apde(drf* self, _Zero_then_variadic_args_t __unnamed000, QuadTree** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    internal unsafe static CRect2f* apdg(CRect2f* _Ptr) => _Ptr;

    internal unsafe static CRect2f* apdj(CRect2f** _It) => *_It;

    internal unsafe static layout.ip.__l8.drb* apdk(layout.ip.__l8.drb* _Val) => _Val;

    /// <summary>
    /// Dereferences node and quadrant, then calls aozj with _Func, the node pointer and the
    /// quadrant converted back from its int value.
    /// </summary>
    internal unsafe static void apdl(layout.ip.__l8.drb* _Func, QuadTree.Node** node, QuadTree.Quadrant* quadrant)
    {
        aozj(_Func, *(long*)node, (QuadTree.Quadrant)(*(int*)quadrant));
    }

    internal unsafe static layout.ip.__l8.drb* apdm(layout.ip.__l8.drb* _Arg) => _Arg;

    internal unsafe static blb* apdo(blb* self) => self;

    /// <summary>
    /// Copies the 64-bit slot from other into self and returns self, so both wrappers then hold the
    /// same value.
    /// </summary>
    [SpecialName]
    internal unsafe static layout.ip.__l8.drb* aozk(layout.ip.__l8.drb* self, layout.ip.__l8.drb* other)
    {
        *(long*)self = *(long*)other;
        return self;
    }

    internal unsafe static void apdq(drm* self)
    {
    }

    internal unsafe static QuadTree** apds(QuadTree** _Arg) => _Arg;
}
