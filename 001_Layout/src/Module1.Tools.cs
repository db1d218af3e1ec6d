/*
 * Builds drawing-style tool objects for a page view controller and hands each one, with a numeric
 * identifier, to the object apyp returns for that controller. Each tool creator fetches that
 * object first, then allocates a fixed-size raw block and runs a constructor on it inside
 * try/finally, so the block is freed if construction throws, and finally passes the result to
 * aqdp. The file also keeps a one-time CopyPasteManager slot in mjx and a set of Editor methods
 * that do nothing or return a constant. The remaining helpers read, write, compare or move the
 * first pointer-sized word of the structure they receive, or reinterpret its address as another
 * type. Two of them allocate arrays of 8-byte elements, with a count limit and a 4096-byte split
 * between acgn and @new.
 */
using static ao;
using static Dorviza_Vld;
using static CanvasMFC;
using static Diag;
using static exc;
using static InlineUtils;
using static LayoutMFC;
using static math;
using static MFC;
using static mp;
using static std;
using static stdext;
using static SupportingFiles;
using static vld;
using static vld_patch;
using System.Runtime.InteropServices;

unsafe internal partial class Module1
{
    /// <summary>
    /// Creates a BezierTool and registers it under 20001. Every creator below has the same shape.
    /// The manager is looked up before the 408-byte allocation, so if apyp throws, nothing has been
    /// allocated yet.
    /// </summary>
    internal static unsafe void ahlk(WindowControllerWin* controller)
    {
        // The controller is viewed as a PageViewController both here and in the constructor call,
        // so both calls see the same object.
        var pToolManager = apyp((PageViewController*)controller);
        // This byte count must equal the one in the delete below. If the tool's size changes, both
        // numbers must change together.
        BezierTool* pAlloc = (BezierTool*)@new(408UL);
        BezierTool* pTool;
        bool constructed = false;
        try
        {
            // If @new returned null, the constructor is skipped and pTool is null, and that null
            // is still passed on to aqdp. constructed is set only after aqdm returns, so an
            // exception thrown inside the constructor leaves it false.
            pTool = pAlloc != null ? aqdm(pAlloc, (PageViewController*)controller) : default(BezierTool*);
            constructed = true;
        }
        finally
        {
            // This runs only on the exceptional path. The raw block is released with its
            // allocation size, the exception keeps propagating, and aqdp is never reached. On
            // success the block is not freed here; it leaves this method through aqdp.
            if (!constructed)
            {
                delete(pAlloc, 408UL);
            }
        }

        // The tool is upcast to Tool* and handed over with the identifier 20001. This method keeps
        // no reference to it afterwards.
        aqdp(pToolManager, (Tool*)pTool, 20001U);
    }
    
    /// <summary>
    /// Same pattern for an InkTool of 248 bytes, registered under 20005.
    /// </summary>
    internal static unsafe void ahll(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        InkTool* pAlloc = (InkTool*)@new(248UL);
        InkTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdl(pAlloc, (PageViewController*)controller) : default(InkTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 248UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20005U);
    }
    
    /// <summary>
    /// Picks the identifier from rType before allocating: STANDARD gives 20002, ANGLED 20021,
    /// DOGEAR 20023 and ROUNDED 20022. Any other value, such as an out-of-range cast, falls back to
    /// 20002. rType itself is passed unchanged to the constructor, so a fallback case registers
    /// under 20002 while keeping its original rType.
    /// </summary>
    internal static unsafe void ahlm(WindowControllerWin* controller, RectangleType rType)
    {
        int eToolID = rType switch
        {
            RectangleType.STANDARD => 20002, 
            RectangleType.ANGLED => 20021, 
            RectangleType.DOGEAR => 20023, 
            RectangleType.ROUNDED => 20022, 
            _ => 20002, 
        };
        var pToolManager = apyp((PageViewController*)controller);
        RectTool* pAlloc = (RectTool*)@new(296UL);
        RectTool* pTool;
        bool constructed = false;
        try
        {
            // aqdj receives the caller's rType, not a value derived from eToolID. The constructor
            // and the identifier therefore stay in step only through the switch above.
            pTool = pAlloc != null ? aqdj(pAlloc, (PageViewController*)controller, rType) : default(RectTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 296UL);
            }
        }

        // eToolID is always one of the positive values from the switch, so the uint cast leaves it
        // unchanged.
        aqdp(pToolManager, (Tool*)pTool, (uint)(eToolID));
    }
    
    /// <summary>
    /// Same pattern for a 312-byte CircleTool, registered under 20004.
    /// </summary>
    internal static unsafe void ahln(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        CircleTool* pAlloc = (CircleTool*)@new(312UL);
        CircleTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdk(pAlloc, (PageViewController*)controller) : default(CircleTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 312UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20004U);
    }
    
    /// <summary>
    /// Builds the same RectTool as ahlm does for RectangleType.ANGLED, but registers it under
    /// 20003. For ANGLED, ahlm would use 20021, so the two methods produce separate registrations
    /// of one tool type.
    /// </summary>
    internal static unsafe void ahlo(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        RectTool* pAlloc = (RectTool*)@new(296UL);
        RectTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdj(pAlloc, (PageViewController*)controller, RectangleType.ANGLED) : default(RectTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 296UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20003U);
    }
    
    /// <summary>
    /// isBBoxType drives both the constructor argument and the identifier: true gives 20011 and
    /// false gives 20018. The parameter is marshalled as one byte.
    /// </summary>
    internal static unsafe void ahlp(WindowControllerWin* controller, [MarshalAs(UnmanagedType.U1)] bool isBBoxType)
    {
        var pToolManager = apyp((PageViewController*)controller);
        int eToolID = !isBBoxType ? 20018 : 20011;
        NGonTool* pAlloc = (NGonTool*)@new(328UL);
        NGonTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdi(pAlloc, (PageViewController*)controller, isBBoxType) : default(NGonTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 328UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, (uint)(eToolID));
    }
    
    /// <summary>
    /// Same pattern for a 288-byte TextTool, registered under 20006.
    /// </summary>
    internal static unsafe void ahlq(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        TextTool* pAlloc = (TextTool*)@new(288UL);
        TextTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdh(pAlloc, (PageViewController*)controller) : default(TextTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 288UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20006U);
    }
    
    /// <summary>
    /// Same pattern for a 320-byte TableTool, registered under 20031.
    /// </summary>
    internal static unsafe void ahlr(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        TableTool* pAlloc = (TableTool*)@new(320UL);
        TableTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdg(pAlloc, (PageViewController*)controller) : default(TableTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 320UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20031U);
    }
    
    /// <summary>
    /// Same pattern for a 248-byte LabelTool, registered under 20015.
    /// </summary>
    internal static unsafe void ahls(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        LabelTool* pAlloc = (LabelTool*)@new(248UL);
        LabelTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdf(pAlloc, (PageViewController*)controller) : default(LabelTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 248UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20015U);
    }
    
    /// <summary>
    /// Same pattern for a 288-byte LinearDimensionTool, registered under 20029.
    /// </summary>
    internal static unsafe void ahlt(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        LinearDimensionTool* pAlloc = (LinearDimensionTool*)@new(288UL);
        LinearDimensionTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqde(pAlloc, (PageViewController*)controller) : default(LinearDimensionTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 288UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20029U);
    }
    
    /// <summary>
    /// Same pattern for a 456-byte AngularDimensionTool, registered under 20028.
    /// </summary>
    internal static unsafe void ahlu(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        AngularDimensionTool* pAlloc = (AngularDimensionTool*)@new(456UL);
        AngularDimensionTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdd(pAlloc, (PageViewController*)controller) : default(AngularDimensionTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 456UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20028U);
    }
    
    /// <summary>
    /// Builds a 200-byte SelectStyleTool, registered under 20012. The constructor's third argument
    /// is fixed at false here rather than taken from the caller.
    /// </summary>
    internal static unsafe void ahlv(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        SelectStyleTool* pAlloc = (SelectStyleTool*)@new(200UL);
        SelectStyleTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdc(pAlloc, (PageViewController*)controller, false) : default(SelectStyleTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 200UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20012U);
    }
    
    /// <summary>
    /// Maps aType to an identifier: STANDARD gives 20013, CHORD 20024, PIE 20019 and ROUNDED 20020,
    /// and any other value falls back to 20013. aType is still passed unchanged to the ArcTool
    /// constructor.
    /// </summary>
    internal static unsafe void ahlw(WindowControllerWin* controller, ArcToolType aType)
    {
        int eToolID = aType switch
        {
            ArcToolType.STANDARD => 20013, 
            ArcToolType.CHORD => 20024, 
            ArcToolType.PIE => 20019, 
            ArcToolType.ROUNDED => 20020, 
            _ => 20013, 
        };
        var pToolManager = apyp((PageViewController*)controller);
        ArcTool* pAlloc = (ArcTool*)@new(248UL);
        ArcTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdb(pAlloc, (PageViewController*)controller, aType) : default(ArcTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 248UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, (uint)(eToolID));
    }
    
    /// <summary>
    /// Identical to ahlk except for the identifier. It builds the same BezierTool through aqdm but
    /// registers it under 20014 instead of 20001.
    /// </summary>
    internal static unsafe void ahlx(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        BezierTool* pAlloc = (BezierTool*)@new(408UL);
        BezierTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqdm(pAlloc, (PageViewController*)controller) : default(BezierTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 408UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20014U);
    }
    
    /// <summary>
    /// Same pattern for a 392-byte OffsetTool, registered under 20030.
    /// </summary>
    internal static unsafe void ahly(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        OffsetTool* pAlloc = (OffsetTool*)@new(392UL);
        OffsetTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqda(pAlloc, (PageViewController*)controller) : default(OffsetTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 392UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20030U);
    }
    
    /// <summary>
    /// Same pattern for a 200-byte SplitTool, registered under 20016.
    /// </summary>
    internal static unsafe void ahlz(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        SplitTool* pAlloc = (SplitTool*)@new(200UL);
        SplitTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqcz(pAlloc, (PageViewController*)controller) : default(SplitTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 200UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20016U);
    }
    
    /// <summary>
    /// Same pattern for a 192-byte JoinTool, registered under 20017.
    /// </summary>
    internal static unsafe void ahma(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        JoinTool* pAlloc = (JoinTool*)@new(192UL);
        JoinTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqcy(pAlloc, (PageViewController*)controller) : default(JoinTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 192UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20017U);
    }
    
    /// <summary>
    /// Same pattern for a 168-byte ScrollTool, registered under 20008.
    /// </summary>
    internal static unsafe void ahmb(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        ScrollTool* pAlloc = (ScrollTool*)@new(168UL);
        ScrollTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqcx(pAlloc, (PageViewController*)controller) : default(ScrollTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 168UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20008U);
    }
    
    /// <summary>
    /// Same pattern for a 176-byte ZoomTool, registered under 20026.
    /// </summary>
    internal static unsafe void ahmc(WindowControllerWin* controller)
    {
        var pToolManager = apyp((PageViewController*)controller);
        ZoomTool* pAlloc = (ZoomTool*)@new(176UL);
        ZoomTool* pTool;
        bool constructed = false;
        try
        {
            pTool = pAlloc != null ? aqcw(pAlloc, (PageViewController*)controller) : default(ZoomTool*);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pAlloc, 176UL);
            }
        }

        aqdp(pToolManager, (Tool*)pTool, 20026U);
    }
    
    internal static unsafe void delete(void* ptr, void* where, __clr_placement_new_t tag)
    {
    }
    
    internal static unsafe void* @new(ulong size, void* _Where, __clr_placement_new_t tag)
    {
        return _Where;
    }
    
    /// <summary>
    /// Stores singleton in mjx only when singleton is non-null and mjx is still null, and returns
    /// true in that case. Any later call, and any call with null, returns false and leaves the
    /// stored pointer as it was. Example: a first call with A returns true; a second call with B
    /// returns false and mjx stays A.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahml(CopyPasteManager* singleton)
    {
        if (singleton != null && mjx == null)
        {
            mjx = singleton;
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Returns the pointer ahml stored. No check or creation happens here.
    /// </summary>
    internal static unsafe CopyPasteManager* ahmm()
    {
        return mjx;
    }
    
    /// <summary>
    /// Reads the first eight bytes of self as a pointer-sized value and returns true when they are
    /// nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahmq(bwj* self)
    {
        return *(long*)self != 0L;
    }
    
    /// <summary>
    /// Reads the same word that ahmq tests, typed as akr*. No null check is done here.
    /// </summary>
    internal static unsafe akr* ahmr(bwj* self)
    {
        return *(akr**)self;
    }
    
    /// <summary>
    /// Calls ahmw only when the stored word is nonzero. It passes self viewed as bwl* together with
    /// the raw word as a ulong, so a zero word makes the call a no-op.
    /// </summary>
    internal static unsafe void ahms(bwj* self)
    {
        var p = *(ulong*)self;
        if (p != 0UL)
        {
            ahmw((bwl*)self, p);
        }
    }
    
    /// <summary>
    /// Reinterprets the same address as bwl*; no offset is applied.
    /// </summary>
    internal static unsafe bwl* ahmv(bwk* self)
    {
        return (bwl*)self;
    }
    
    /// <summary>
    /// From ahmy through ahpg, every Editor method ignores its arguments and either does nothing or
    /// returns a constant. ahmy returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahmy(Editor* editor)
    {
        return false;
    }
    
    /// <summary>
    /// Returns false for any coordinates.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahmz(Editor* editor, int x, int y)
    {
        return false;
    }
    
    internal static unsafe void ahna(Editor* editor, View* pView, CRect2f* frame)
    {
    }
    
    internal static unsafe void ahnb(Editor* editor)
    {
    }
    
    /// <summary>
    /// ahni, ahnj and ahnk are the only methods in this group that return true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahni(Editor* editor)
    {
        return true;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahnj(Editor* editor)
    {
        return true;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahnk(Editor* editor, aly* point, View* view)
    {
        return true;
    }
    
    internal static unsafe void ahnl(Editor* editor)
    {
    }
    
    /// <summary>
    /// Returns false for any style attributes, which are not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahnm(Editor* editor, StyleAttributes* pStyleAttributes)
    {
        return false;
    }
    
    /// <summary>
    /// ahnr through ahnz share the flags, point and view parameters, and each has an empty body.
    /// </summary>
    internal static unsafe void ahnr(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahns(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahnt(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahnu(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahnv(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahnw(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahnx(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahny(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    internal static unsafe void ahnz(Editor* editor, uint nFlags, aly* point, View* pView)
    {
    }
    
    /// <summary>
    /// Same as the methods above, with an extra float delta that is also ignored.
    /// </summary>
    internal static unsafe void ahoa(Editor* editor, uint nFlags, aly* point, float delta, View* pView)
    {
    }
    
    internal static unsafe void ahob(Editor* editor, View* pView)
    {
    }
    
    internal static unsafe void ahoc(Editor* editor, View* pView)
    {
    }
    
    /// <summary>
    /// ahod and ahoe return false for any character, repeat count, flags and view.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahod(Editor* editor, uint nChar, uint nRepCnt, uint nFlags, View* pView)
    {
        return false;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahoe(Editor* editor, uint nChar, uint nRepCtn, uint nFlags, View* pView)
    {
        return false;
    }
    
    internal static unsafe void ahof(Editor* editor, uint nFlags, View* pView)
    {
    }
    
    /// <summary>
    /// Returns false for every contextID and itemID pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahog(Editor* editor, int contextID, int itemID, View* pView)
    {
        return false;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahok(Editor* editor)
    {
        return false;
    }
    
    internal static unsafe void ahol(Editor* editor)
    {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahom(Editor* editor)
    {
        return false;
    }
    
    internal static unsafe void ahon(Editor* editor)
    {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahoo(Editor* editor)
    {
        return false;
    }
    
    /// <summary>
    /// ahop and ahoq accept a text pointer and leave it untouched.
    /// </summary>
    internal static unsafe void ahop(Editor* editor, dorviza_ustring* text)
    {
    }
    
    internal static unsafe void ahoq(Editor* editor, dorviza_ustring* text)
    {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahor(Editor* editor)
    {
        return false;
    }
    
    internal static unsafe void ahos(Editor* editor)
    {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahot(Editor* editor)
    {
        return false;
    }
    
    internal static unsafe void ahou(Editor* editor)
    {
    }
    
    internal static unsafe void ahov(Editor* editor)
    {
    }
    
    internal static unsafe void ahow(Editor* editor)
    {
    }
    
    internal static unsafe void ahoz(Editor* editor)
    {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahpa(Editor* editor)
    {
        return false;
    }
    
    internal static unsafe void ahpb(Editor* editor)
    {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahpc(Editor* editor)
    {
        return false;
    }
    
    internal static unsafe void ahpd(Editor* editor)
    {
    }
    
    /// <summary>
    /// Returns null, so a caller gets no Entity from this default.
    /// </summary>
    internal static unsafe Entity* ahpg(Editor* editor)
    {
        return null;
    }
    
    /// <summary>
    /// Forwards self and value to ahqx and returns its result.
    /// </summary>
    internal static unsafe aqf* ahpp(bwt* self, aqf* value)
    {
        return ahqx(self, value);
    }
    
    /// <summary>
    /// Writes __type into the first pointer slot of self and returns self, so the call can be
    /// chained.
    /// </summary>
    internal static unsafe it.__l2.bwq* ahpr(it.__l2.bwq* self, mm* __type)
    {
        *(mm**)self = __type;
        return self;
    }
    
    /// <summary>
    /// Returns true for any manager and extension, including null ones.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahps(ExtensionManagerExperimental* manager, Extension* extension)
    {
        return true;
    }
    
    /// <summary>
    /// Forwards self and value to ahrc and returns its result.
    /// </summary>
    internal static unsafe aqe* ahpu(aqg* self, aqe* value)
    {
        return ahrc(self, value);
    }
    
    /// <summary>
    /// Reads the first word of self as an Extension pointer.
    /// </summary>
    internal static unsafe Extension* ahpw(aqe* self)
    {
        return *(Extension**)self;
    }
    
    /// <summary>
    /// Returns true when both first words hold the same value. Only the stored addresses are
    /// compared, not the objects they point to.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahpx(bwr* self, bwr* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    
    internal static unsafe aqf* ahpy(bwr* self)
    {
        return *(aqf**)self;
    }
    
    /// <summary>
    /// Reads the first word of self as an ExtensionHandler pointer, the same read that ahse
    /// performs.
    /// </summary>
    internal static unsafe ExtensionHandler* ahpz(aqf* self)
    {
        return *(ExtensionHandler**)self;
    }
    
    internal static unsafe ExtensionManagerExperimental* ahqa(bwu* self)
    {
        return *(ExtensionManagerExperimental**)self;
    }
    
    /// <summary>
    /// Follows the same shape as ahms: ahqh runs only when the stored word is nonzero, and receives
    /// self viewed as bww*.
    /// </summary>
    internal static unsafe void ahqb(bwu* self)
    {
        var p = *(ulong*)self;
        if (p != 0UL)
        {
            ahqh((bww*)self, p);
        }
    }
    
    /// <summary>
    /// Copies self's first word into result and returns result. The caller provides the storage.
    /// </summary>
    internal static unsafe bwr* ahqd(bwt* self, bwr* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    
    internal static unsafe void ahqe(bwr* self, bwr* _Right)
    {
    }
    
    /// <summary>
    /// Stores _Parg as the first word of self and returns self.
    /// </summary>
    internal static unsafe bwr* ahqf(bwr* self, aqf* _Parg, _Container_base0* _Pvector)
    {
        *(aqf**)self = _Parg;
        return self;
    }
    
    internal static unsafe bww* ahqg(bwv* self)
    {
        return (bww*)self;
    }
    
    /// <summary>
    /// Forwards to ahqm.
    /// </summary>
    internal static unsafe void ahqk(aqg* self)
    {
        ahqm(self);
    }
    
    /// <summary>
    /// Forwards to ahqn.
    /// </summary>
    internal static unsafe void ahql(bwt* self)
    {
        ahqn(self);
    }
    
    /// <summary>
    /// This method and the three after it reinterpret the same address as another type, with no
    /// conversion or offset.
    /// </summary>
    internal static unsafe bwx* ahqo(aqg* self)
    {
        return (bwx*)self;
    }
    
    internal static unsafe bwy* ahqq(bwt* self)
    {
        return (bwy*)self;
    }
    
    internal static unsafe bwx* ahqs(bwz* self)
    {
        return (bwx*)self;
    }
    
    internal static unsafe bwy* ahqt(bxa* self)
    {
        return (bwy*)self;
    }
    
    internal static unsafe aqf* ahqw(aqf* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// ahqz, ahra and ahrg each read the aqf* stored in the first word of a bwr.
    /// </summary>
    internal static unsafe aqf* ahqz(bwr* _It)
    {
        return *(aqf**)_It;
    }
    
    internal static unsafe aqf* ahra(bwr* _It)
    {
        return *(aqf**)_It;
    }
    
    internal static unsafe aqe* ahrb(aqe* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe bxb* ahrd(bxb* _Val)
    {
        return _Val;
    }
    
    internal static unsafe aqf* ahrg(bwr* self)
    {
        return *(aqf**)self;
    }
    
    /// <summary>
    /// Stores _Ptr as the first word of self and returns self for chaining.
    /// </summary>
    internal static unsafe bwu* ahrj(bwu* self, ExtensionManagerExperimental* _Ptr)
    {
        *(ExtensionManagerExperimental**)self = _Ptr;
        return self;
    }
    
    internal static unsafe void ahrm(bwr* _First, bwr* _Last)
    {
    }
    
    /// <summary>
    /// Copies eight bytes from the location _UIt points to into _It. Since _UIt is aqf**, this is
    /// the aqf* stored there.
    /// </summary>
    internal static unsafe void ahro(bwr* _It, aqf** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }
    
    internal static unsafe aqe* ahrr(aqe* _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Calls adkj on the element but does not free its storage, unlike ahrx with bit 0 of flags
    /// set.
    /// </summary>
    internal static unsafe void ahrs(bwx* allocator, aqe* _Ptr)
    {
        adkj(_Ptr);
    }
    
    internal static unsafe aqf* ahrt(aqf* _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Calls adki on the element and frees nothing. The freeing counterpart is ahry.
    /// </summary>
    internal static unsafe void ahru(bwy* allocator, aqf* _Ptr)
    {
        adki(_Ptr);
    }
    
    /// <summary>
    /// Runs adkj on self, then frees its 8-byte block only when bit 0 of flags is set. Example:
    /// flags 1 or 3 free the block; flags 0 or 2 do not. self is returned in both cases, so after a
    /// free the returned pointer must not be dereferenced.
    /// </summary>
    internal static unsafe void* ahrx(aqe* self, uint flags)
    {
        adkj(self);
        if ((flags & 1U) != 0U)
        {
            delete(self, 8UL);
        }

        return self;
    }
    
    /// <summary>
    /// Same as ahrx, but runs adki on an aqf before the optional 8-byte free.
    /// </summary>
    internal static unsafe void* ahry(aqf* self, uint flags)
    {
        adki(self);
        if ((flags & 1U) != 0U)
        {
            delete(self, 8UL);
        }

        return self;
    }
    
    /// <summary>
    /// Returns true when the two first words differ; this is the negation of the equality test in
    /// ahsv.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahrz(bws* self, bws* _Right)
    {
        return (*(long*)self == *(long*)_Right) == false;
    }
    
    /// <summary>
    /// Copies the first word of the asg into result and returns result.
    /// </summary>
    internal static unsafe bws* ahsb(asg* self, bws* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    
    /// <summary>
    /// Forwards to ahsx.
    /// </summary>
    internal static unsafe void ahsc(asg* self)
    {
        ahsx(self);
    }
    
    /// <summary>
    /// Overwrites the first word of self with _It.
    /// </summary>
    internal static unsafe void ahsd(bwr* self, aqf* _It)
    {
        *(aqf**)self = _It;
    }
    
    internal static unsafe ExtensionHandler* ahse(aqf* self)
    {
        return *(ExtensionHandler**)self;
    }
    
    internal static unsafe void ahsg(aqg* self, aqe* first, aqe* last)
    {
    }
    
    /// <summary>
    /// Returns the largest element count whose byte size, at 8 bytes per element, still fits a
    /// ulong: 0x1FFFFFFFFFFFFFFF times 8 is 0xFFFFFFFFFFFFFFF8. ahss, ahsz and ahtb return the same
    /// constant.
    /// </summary>
    internal static unsafe ulong ahsk(aqg* self)
    {
        return 0x1FFFFFFFFFFFFFFFUL;
    }
    
    /// <summary>
    /// Allocates room for _Count 8-byte elements. The bound check runs before the multiplication so
    /// that the multiplication cannot wrap.
    /// </summary>
    internal static unsafe aqe* ahsl(bwx* self, ulong _Count)
    {
        if (_Count > 0x1FFFFFFFFFFFFFFFUL)
        {
            abuo();
        }

        var _Bytes = _Count * 8UL;
        void* pMemory;
        // Blocks of 4096 bytes or more go through acgn; smaller non-empty ones go through @new; a
        // zero count returns null without allocating. Example: a count of 3 gives 24 bytes from
        // @new, 512 gives 4096 bytes from acgn, and 0 gives null.
        if (_Bytes >= 4096UL)
        {
            pMemory = acgn(_Bytes);
        }
        else
        {
            pMemory = _Bytes != 0UL ? @new(_Bytes) : default(void*);
        }

        return (aqe*)pMemory;
    }
    
    internal static unsafe bwx* ahsm(bwx* self)
    {
        return self;
    }
    
    internal static unsafe void ahso(bwt* self, aqf* first, aqf* last)
    {
    }
    
    internal static unsafe ulong ahss(bwt* self)
    {
        return 0x1FFFFFFFFFFFFFFFUL;
    }
    
    internal static unsafe aqf* ahst(bwy* self, ulong _Count)
    {
        if (_Count > 0x1FFFFFFFFFFFFFFFUL)
        {
            abuo();
        }

        var _Bytes = _Count * 8UL;
        void* pMemory;
        if (_Bytes >= 4096UL)
        {
            pMemory = acgn(_Bytes);
        }
        else
        {
            pMemory = _Bytes != 0UL ? @new(_Bytes) : default(void*);
        }

        return (aqf*)pMemory;
    }
    
    internal static unsafe bwy* ahsu(bwy* self)
    {
        return self;
    }
    
    /// <summary>
    /// Returns true when the first words of the two bws values hold the same value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahsv(bws* self, bws* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    
    /// <summary>
    /// Stores _Parg as the first word of self and returns self.
    /// </summary>
    internal static unsafe bws* ahsw(bws* self, mm* _Parg, _Container_base0* _Pvector)
    {
        *(mm**)self = _Parg;
        return self;
    }
    
    internal static unsafe bwx* axly(aqg* self)
    {
        return (bwx*)self;
    }
    
    internal static unsafe ulong ahsz(bwx* allocator)
    {
        return 0x1FFFFFFFFFFFFFFFUL;
    }
    
    internal static unsafe bwy* axlz(bwt* self)
    {
        return (bwy*)self;
    }
    
    internal static unsafe ulong ahtb(bwy* allocator)
    {
        return 0x1FFFFFFFFFFFFFFFUL;
    }
    
    internal static unsafe void ahtc(bws* self, bws* _Right)
    {
    }
    
    internal static unsafe aup* ahtd(asg* self)
    {
        return (aup*)self;
    }
    
    internal static unsafe bwx* axma(bwz* self)
    {
        return (bwx*)self;
    }
    
    internal static unsafe bwy* axmb(bxa* self)
    {
        return (bwy*)self;
    }
    
    internal static unsafe aup* ahtf(auz* self)
    {
        return (aup*)self;
    }
    
    /// <summary>
    /// Copies the pointer held at ptr into self's first word and returns self.
    /// </summary>
    internal static unsafe bwv* ahtg(bwv* self, _Zero_then_variadic_args_t _Pvd_del, ExtensionManagerExperimental** ptr)
    {
        *(long*)self = *(long*)ptr;
        return self;
    }
    
    /// <summary>
    /// Moves a pointer-sized value: it reads source, sets source to zero, then writes the value to
    /// _Obj. Because the read comes before the zeroing, the value survives even when _Obj and
    /// source are the same address.
    /// </summary>
    internal static unsafe void ahth(aqf* _Obj, aqf* source)
    {
        var p = *(long*)source;
        *(long*)source = 0L;
        *(long*)_Obj = p;
    }
    
    /// <summary>
    /// Same move as ahth, into _Ptr: the source is left zero and the destination receives its
    /// former value.
    /// </summary>
    internal static unsafe void ahti(bwy* allocator, aqf* _Ptr, aqf* source)
    {
        var p = *(long*)source;
        *(long*)source = 0L;
        *(long*)_Ptr = p;
    }
    
    internal static unsafe aqf* ahtk(aqf** _It)
    {
        return *(aqf**)_It;
    }
    
    internal static unsafe mm* ahtm(bws* _It)
    {
        return *(mm**)_It;
    }
    
    internal static unsafe mm* ahtn(bws* _It)
    {
        return *(mm**)_It;
    }
    
    internal static unsafe aqf** ahto(aqf** _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Same move for aqe values: read the source, zero it, then write the destination.
    /// </summary>
    internal static unsafe void ahtp(aqe* _Obj, aqe* source)
    {
        var p = *(long*)source;
        *(long*)source = 0L;
        *(long*)_Obj = p;
    }
    
    /// <summary>
    /// Same move as ahtp, into _Ptr.
    /// </summary>
    internal static unsafe void ahtq(bwx* allocator, aqe* _Ptr, aqe* source)
    {
        var p = *(long*)source;
        *(long*)source = 0L;
        *(long*)_Ptr = p;
    }
    
    internal static unsafe aqe* ahts(aqe** _It)
    {
        return *(aqe**)_It;
    }
    
    internal static unsafe awb* ahtt(awb* _Val)
    {
        return _Val;
    }
    
    internal static unsafe aqf* ahtu(aqf* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe mm* ahuc(bws* self)
    {
        return *(mm**)self;
    }
    
    internal static unsafe ExtensionManagerExperimental** ahud(ExtensionManagerExperimental** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe aqf* ahue(aqf* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void* ahuf(aqf* _It)
    {
        return _It;
    }
    
    internal static unsafe void ahuh(bws* _First, bws* _Last)
    {
    }
    
    /// <summary>
    /// Copies eight bytes from the location _UIt points to into _It, the same operation as ahro for
    /// mm pointers.
    /// </summary>
    internal static unsafe void ahuj(bws* _It, mm** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }
    
    internal static unsafe aqe* ahuk(aqe* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void* ahul(aqe* _It)
    {
        return _It;
    }
    
    internal static unsafe mm* ahun(mm* _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Overwrites the first word of self with _It.
    /// </summary>
    internal static unsafe void ahuq(bws* self, mm* _It)
    {
        *(mm**)self = _It;
    }
    
    /// <summary>
    /// Forwards both pointers to ahuu and returns its result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahur(mm* _Left, mm* _Right)
    {
        return ahuu(_Left, _Right);
    }
    
    internal static unsafe mm** ahus(mm** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe mm* ahut(mm* _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Passes self to ahxg twice, once viewed as bxv* and once as bya*, so both parameters refer to
    /// the same address.
    /// </summary>
    internal static unsafe void ahva(bxn* self)
    {
        ahxg((bxv*)self, (bya*)self);
    }
}
