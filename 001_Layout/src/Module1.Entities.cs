/*
 * Low-level helpers that work on raw native memory. They allocate arrays of 8-byte pointers,
 * report fixed count limits, cast between pointer types, order pointers by address, find an
 * address in a range, swap values, exchange a pointer and return the old one, and put three values
 * in order. Allocation sends requests below 4096 bytes to @new, which records each block in its
 * set so that delete can free it later. Requests of 4096 bytes or more go to acgn. Apart from that
 * block set, the members share no state and need no call order; most are a single cast or an
 * 8-byte copy through long*, and several have empty bodies that leave their arguments untouched.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;
using static System.Runtime.InteropServices.DllImportSearchPath;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using Description = System.ComponentModel.DescriptionAttribute;
using Browsable = System.ComponentModel.BrowsableAttribute;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Layout;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Dorviza.Atlui;
using dorviza.utils;
using DorvizaTableUI;
using LayOut.Properties;
using System.Runtime.Serialization.Formatters.Binary;
using ags;
using ags.utility;
using BugSplatDotNet;
using Dorviza;
using layout;
using layout.iz.__l2;
using layout.im.__l8;
using std;
using layout.io.__l5;
using layout.iy.__l2;
using layout.iq.__l2;

internal partial class Module1
{
    internal unsafe static Document** afzh(asp* a, ulong _Count)
    {
        // 2305843009213693951 times 8 is 18446744073709551608, the largest multiple of 8 a ulong
        // holds. Any larger count would wrap the multiplication below, so such counts are handed
        // to abuo first.
        if (_Count > 2305843009213693951ul)
        {
            abuo();
        }

        ulong n;
        // The byte count is computed once, then used both for the size test and as the amount
        // passed to the allocator.
        if ((n = _Count * 8ul) < 4096ul)
        {
            // A zero count yields null rather than a zero-byte block. Blocks from @new are
            // recorded in its set, which is what later lets delete free them.
            return ((Document**)(n != 0ul ? ((void*)@new(n)) : default));
        }
        else
        {
            // Requests of 4096 bytes or more are sized and served by acgn instead of @new.
            return ((Document**)acgn(n));
        }
    }
    /// <summary>
    /// Stores the iterator's address in the first 8 bytes of a, so a afterwards holds _It as a raw
    /// 64-bit value.
    /// </summary>
    internal unsafe static void afzi(aqj* a, PageViewController** _It)
    {
        *(long*)a = ((long)_It);
    }
    /// <summary>
    /// Returns the same count limit that afzh and afzn check before multiplying by 8; a is not
    /// read.
    /// </summary>
    internal unsafe static ulong afzm(aqk* a)
    {
        return 2305843009213693951ul;
    }
    internal unsafe static PageViewController** afzn(bjj* a, ulong _Count)
    {
        // Keeps the multiplication by 8 from wrapping past the ulong range, exactly as in afzh.
        if (_Count > 2305843009213693951ul)
        {
            abuo();
        }

        ulong n;
        if ((n = _Count * 8ul) < 4096ul)
        {
            return ((PageViewController**)(n != 0ul ? ((void*)@new(n)) : default));
        }
        else
        {
            return ((PageViewController**)acgn(n));
        }
    }
    /// <summary>
    /// Orders two Entity pointers by address, reading both as unsigned 64-bit values. Equal
    /// addresses give false, so this is a strict ordering. Example: 0x1000 against 0x2000 gives
    /// true, and the reverse gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool afzo(alj* a, Entity** _Left, Entity** _Right)
    {
        return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right));
    }
    /// <summary>
    /// Reinterprets the same address as another struct type; no data is read, converted or checked.
    /// </summary>
    internal unsafe static sk* afzp(bmo* a)
    {
        return ((sk*)a);
    }
    internal unsafe static bph* afzq(bns* a)
    {
        return ((bph*)a);
    }
    /// <summary>
    /// Equality test for two strings: true exactly when apoo returns 0 for the pair; a is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool afzr(bph* a, dorviza_ustring* _Left, dorviza_ustring* _Right)
    {
        return ((apoo(_Left, _Right) == 0));
    }
    internal unsafe static bju* afzt(bju* a)
    {
        return (a);
    }
    internal unsafe static biv* afzz(bmh* a)
    {
        return ((biv*)a);
    }
    internal unsafe static bkm* axkt(bgk* a)
    {
        return ((bkm*)a);
    }
    /// <summary>
    /// Returns a fixed count limit; A_0 is never read, so any pointer, including null, gives the
    /// same answer.
    /// </summary>
    internal unsafe static ulong agac(bkm* A_0)
    {
        return 1152921504606846975ul;
    }
    internal unsafe static bkq* axkw(bgr* a)
    {
        return ((bkq*)a);
    }
    /// <summary>
    /// Returns the same limit as agac, for the other struct type.
    /// </summary>
    internal unsafe static ulong agae(bkq* A_0)
    {
        return 1152921504606846975ul;
    }
    internal unsafe static asp* axjf(aqh* a)
    {
        return ((asp*)a);
    }
    /// <summary>
    /// agag and agai return the same limit that afzh and afzn check against.
    /// </summary>
    internal unsafe static ulong agag(asp* A_0)
    {
        return 2305843009213693951ul;
    }
    internal unsafe static bjj* axkp(aqk* a)
    {
        return ((bjj*)a);
    }
    internal unsafe static ulong agai(bjj* A_0)
    {
        return 2305843009213693951ul;
    }
    internal unsafe static bkm* axle(blp* a)
    {
        return ((bkm*)a);
    }
    /// <summary>
    /// agaj, agal and agan all return one fixed limit, which differs from the one agac and agae
    /// return; each ignores its argument.
    /// </summary>
    internal unsafe static ulong agaj(bjb* A_0)
    {
        return 461168601842738790ul;
    }
    internal unsafe static ulong agal(bjd* A_0)
    {
        return 461168601842738790ul;
    }
    internal unsafe static bkq* axlf(blr* a)
    {
        return ((bkq*)a);
    }
    internal unsafe static ulong agan(bjh* A_0)
    {
        return 461168601842738790ul;
    }
    internal unsafe static asp* axjg(atz* a)
    {
        return ((asp*)a);
    }
    internal unsafe static bjj* axlb(bky* a)
    {
        return ((bjj*)a);
    }
    internal unsafe static bjb* axku(bkn* a)
    {
        return ((bjb*)a);
    }
    internal unsafe static bjd* axkv(bko* a)
    {
        return ((bjd*)a);
    }
    internal unsafe static bjh* axkz(bkw* a)
    {
        return ((bjh*)a);
    }
    /// <summary>
    /// Returns a itself, because &amp;*(a) dereferences and takes the address again without reading
    /// or copying memory; A_0 is ignored.
    /// </summary>
    internal unsafe static bkg* agaq(bkg* a, bir* A_0)
    {
        return (&*(a));
    }
    internal unsafe static bks* agar(bks* a, aij* A_0)
    {
        return (&*(a));
    }
    /// <summary>
    /// Returns the pointer it was given, unchanged.
    /// </summary>
    internal unsafe static bgb** agas(bgb** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bjw** agat(bjw** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Reports true for every pointer it is given, null included.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool agau(PageViewController** _Val)
    {
        return (true);
    }
    /// <summary>
    /// Searches from _First up to _Last with __std_find_trivial_8, comparing each 8-byte slot with
    /// the bit pattern of _Val cast to ulong, and returns that call's result cast back to a slot
    /// pointer. Matching is by address only, so two distinct objects with equal contents do not
    /// match.
    /// </summary>
    internal unsafe static PageViewController** agav(PageViewController** _First, PageViewController** _Last, PageViewController* _Val)
    {
        return ((PageViewController**)(__std_find_trivial_8(((void*)_First), ((void*)_Last), ((ulong)_Val))));
    }
    internal unsafe static PageViewController*** agaw(PageViewController*** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static aka* agaz(aka* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static LayerInstance** agbc(LayerInstance** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static ber* agbe(ber* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static Group** agbg(Group** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bmr* agbi(bmr* _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Has no body, so the range from _First to _Last, empty or not, is left untouched.
    /// </summary>
    internal unsafe static void agbj(ber* _First, ber* _Last)
    {
    }
    /// <summary>
    /// Same unsigned address ordering as afzo, for LayerInstance pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool agbk(apk* a, LayerInstance** _Left, LayerInstance** _Right)
    {
        return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right));
    }
    internal unsafe static void agbl(bes* _First, bes* _Last)
    {
    }
    /// <summary>
    /// Copies the 8-byte pointer stored at a into _Obj; only the pointer moves, never the object it
    /// points to.
    /// </summary>
    internal unsafe static void agbn(void** _Obj, void** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    /// <summary>
    /// Reports true for every Document pointer, null included.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool agbo(Document** _Val)
    {
        return (true);
    }
    /// <summary>
    /// Same address search as agav, over Document pointer slots.
    /// </summary>
    internal unsafe static Document** agbp(Document** _First, Document** _Last, Document* _Val)
    {
        return ((Document**)(__std_find_trivial_8(((void*)_First), ((void*)_Last), ((ulong)_Val))));
    }
    internal unsafe static LayerDefinition** agbr(LayerDefinition** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bms* agbt(bms* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agbu(beu* _First, beu* _Last)
    {
    }
    /// <summary>
    /// Copies the SkpModelRef pointer held at a into the slot at _Obj.
    /// </summary>
    internal unsafe static void agbw(SkpModelRef** _Obj, SkpModelRef** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    /// <summary>
    /// Constructs the slot at _Ptr from the pointer at a; the first argument is not read.
    /// </summary>
    internal unsafe static void agbx(bkd* __unnamed000, SkpModelRef** _Ptr, SkpModelRef** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    /// <summary>
    /// Exchange: reads the old pointer at _Val, overwrites it with the pointer at _New_val and
    /// returns the old one. Example: if *_Val is P and *_New_val is Q, then afterwards *_Val is Q
    /// and P is returned. The old value is saved first; writing before reading would return Q
    /// instead.
    /// </summary>
    internal unsafe static bik* agby(bik** _Val, bik** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((bik*)_Result);
    }
    /// <summary>
    /// Empty body: the slot and whatever it points to stay as they are.
    /// </summary>
    internal unsafe static void agbz(bik** _Obj)
    {
    }
    internal unsafe static void agca(FileReference** _Obj, FileReference** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    /// <summary>
    /// Reads the pointer stored at _It, going down one level of indirection.
    /// </summary>
    internal unsafe static FileReference** agcc(FileReference*** _It)
    {
        return ((FileReference**)(*(long*)_It));
    }
    internal unsafe static _Container_proxy* agcd(_Container_proxy* _Val)
    {
        return (_Val);
    }
    /// <summary>
    /// Returns the same address typed as void*, with no dereference.
    /// </summary>
    internal unsafe static void* agce(_Container_proxy* _It)
    {
        return ((void*)_It);
    }
    internal unsafe static _Container_base12** agcf(_Container_base12** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bgl* agch(bgl* _Ptr)
    {
        return (_Ptr);
    }
    /// <summary>
    /// Reads the bgl pointer held in the slot at _It.
    /// </summary>
    internal unsafe static bgl* agck(bgl** _It)
    {
        return ((bgl*)(*(long*)_It));
    }
    /// <summary>
    /// Same exchange as agby, for bim pointers: the new value is stored and the old one returned.
    /// </summary>
    internal unsafe static bim* agcl(bim** _Val, bim** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((bim*)_Result);
    }
    internal unsafe static void agcm(bim** _Obj)
    {
    }
    /// <summary>
    /// Same exchange for biy pointers.
    /// </summary>
    internal unsafe static biy* agcn(biy** _Val, biy** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((biy*)_Result);
    }
    internal unsafe static void agco(biy** _Obj)
    {
    }
    /// <summary>
    /// Copy-constructs through apae(_Ptr, a); the first argument takes no part in it.
    /// </summary>
    internal unsafe static void agcp(bkq* __unnamed000, akc* _Ptr, akc* a)
    {
        apae(_Ptr, a);
    }
    /// <summary>
    /// Reads the akc address stored at _It; agct does exactly the same.
    /// </summary>
    internal unsafe static akc* agcr(akc** _It)
    {
        return ((akc*)(*(long*)_It));
    }
    internal unsafe static akc* agct(akc** _It)
    {
        return ((akc*)(*(long*)_It));
    }
    internal unsafe static aze* agcu(aze* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agcv(PlacedFileReference** _Obj, PlacedFileReference** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    /// <summary>
    /// Constructs a PlacedFileReference pointer slot by copying the 8 bytes at a; the first
    /// argument is not read.
    /// </summary>
    internal unsafe static void agcw(bku* __unnamed000, PlacedFileReference** _Ptr, PlacedFileReference** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    /// <summary>
    /// Same exchange for bio pointers.
    /// </summary>
    internal unsafe static bio* agcx(bio** _Val, bio** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((bio*)_Result);
    }
    internal unsafe static void agcy(bio** _Obj)
    {
    }
    /// <summary>
    /// Copies the Document pointer at a into _Obj; agda and agky do the same copy with an extra
    /// first argument they do not read.
    /// </summary>
    internal unsafe static void agcz(Document** _Obj, Document** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    internal unsafe static void agda(asp* __unnamed000, Document** _Ptr, Document** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    /// <summary>
    /// Reads the Document pointer slot stored at _It.
    /// </summary>
    internal unsafe static Document** agdc(Document*** _It)
    {
        return ((Document**)(*(long*)_It));
    }
    /// <summary>
    /// agdd and agdh perform the same 8-byte copy of a PageViewController pointer.
    /// </summary>
    internal unsafe static void agdd(PageViewController** _Obj, PageViewController** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    /// <summary>
    /// agde and agdi construct the slot at _Ptr from a, ignoring their first argument.
    /// </summary>
    internal unsafe static void agde(bjj* __unnamed000, PageViewController** _Ptr, PageViewController** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static PageViewController** agdg(PageViewController*** _It)
    {
        return ((PageViewController**)(*(long*)_It));
    }
    internal unsafe static void agdh(PageViewController** _Obj, PageViewController** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    internal unsafe static void agdi(bjj* __unnamed000, PageViewController** _Ptr, PageViewController** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    /// <summary>
    /// Empty body: the slot at _Ptr is left as it is.
    /// </summary>
    internal unsafe static void agdj(ali* __unnamed000, Entity** _Ptr)
    {
    }
    internal unsafe static void agdk(akz** _Obj)
    {
    }
    /// <summary>
    /// Same exchange for bmq pointers, returning the value the slot held before.
    /// </summary>
    internal unsafe static bmq* agdn(bmq** _Val, bmq** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((bmq*)_Result);
    }
    internal unsafe static void agdo(bmq** _Obj)
    {
    }
    internal unsafe static void* agdp(alb* _It)
    {
        return ((void*)_It);
    }
    /// <summary>
    /// Reads the alb pointer held in the slot at _It.
    /// </summary>
    internal unsafe static alb* agdr(alb** _It)
    {
        return ((alb*)(*(long*)_It));
    }
    internal unsafe static SkpModelRef** agds(SkpModelRef** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agdt(bkd* __unnamed000, SkpModelRef** _Ptr, SkpModelRef** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static void* agdu(Entity** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static alb* agdv(alb* _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Constructs _Ptr from a by calling advb; the first argument takes no part in it.
    /// </summary>
    internal unsafe static void agdw(axc* __unnamed000, alb* _Ptr, alb* a)
    {
        advb(_Ptr, a);
    }
    internal unsafe static bgb* agdx(bgb* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bik** agdz(bik** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agea(bik** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static bik** ageb(bik** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bim** agec(bim** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* aged(bim** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static bim** agee(bim** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static biy** agef(biy** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* ageg(biy** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static biy** ageh(biy** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static azg* agei(azg* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bio** agek(bio** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agel(bio** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static bio** agem(bio** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static akz** agen(akz** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* ageo(akz** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static bmq** agep(bmq** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* ageq(bmq** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static bmq** ager(bmq** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Empty body: the range of Entity iterators is left as it is.
    /// </summary>
    internal unsafe static void ages(Entity**** _First, Entity**** _Last)
    {
    }
    /// <summary>
    /// Copies the iterator stored at _UIt into _It, overwriting what _It held.
    /// </summary>
    internal unsafe static void ageu(Entity**** _It, Entity**** _UIt)
    {
        *(long*)_It = ((long)(*(long*)_UIt));
    }
    /// <summary>
    /// Dereferences once, returning the Entity*** stored at _Val.
    /// </summary>
    internal unsafe static Entity*** agew(Entity**** _Val)
    {
        return ((Entity***)(*(long*)_Val));
    }
    internal unsafe static bfy* agey(bfy* _Val)
    {
        return (_Val);
    }
    internal unsafe static bfy* agez(bfy* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static LayerDefinition** agfa(LayerDefinition** _Val)
    {
        return (_Val);
    }
    internal unsafe static void agfb(bjh* __unnamed000, LayerDefinition** _Ptr)
    {
    }
    /// <summary>
    /// Exchange whose new value arrives as an untyped void* slot: the 8 bytes at _New_val are
    /// stored into _Val, and the old bio pointer is returned.
    /// </summary>
    internal unsafe static bio* agfc(bio** _Val, void** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((bio*)_Result);
    }
    internal unsafe static bft* agfd(bft* _Val)
    {
        return (_Val);
    }
    internal unsafe static bft* agfe(bft* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bfq* agff(bfq* _Val)
    {
        return (_Val);
    }
    internal unsafe static bfq* agfg(bfq* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bfp* agfh(bfp* _Val)
    {
        return (_Val);
    }
    internal unsafe static bfp* agfi(bfp* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static Group** agfj(Group** _Val)
    {
        return (_Val);
    }
    internal unsafe static void agfk(bjd* __unnamed000, Group** _Ptr)
    {
    }
    /// <summary>
    /// Same untyped exchange, returning the old biy pointer; agfo and agfp do the same for bim and
    /// akz.
    /// </summary>
    internal unsafe static biy* agfl(biy** _Val, void** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((biy*)_Result);
    }
    internal unsafe static LayerInstance** agfm(LayerInstance** _Val)
    {
        return (_Val);
    }
    internal unsafe static void agfn(bjb* __unnamed000, LayerInstance** _Ptr)
    {
    }
    internal unsafe static bim* agfo(bim** _Val, void** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((bim*)_Result);
    }
    internal unsafe static akz* agfp(akz** _Val, void** _New_val)
    {
        long _Result = ((long)(*(long*)_Val));
        *(long*)_Val = ((long)(*(long*)_New_val));
        return ((akz*)_Result);
    }
    internal unsafe static bfg* agfq(bfg* _Val)
    {
        return (_Val);
    }
    internal unsafe static bfg* agfr(bfg* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static Document** agfs(Document** _Ptr)
    {
        return (_Ptr);
    }
    internal unsafe static PageViewController** agft(PageViewController** _Ptr)
    {
        return (_Ptr);
    }
    /// <summary>
    /// Empty body; the argument is not read.
    /// </summary>
    internal unsafe static void agfv(bpu* a)
    {
    }
    internal unsafe static void agfy(bpv* a)
    {
    }
    internal unsafe static void aggb(bpw* a)
    {
    }
    internal unsafe static void aggh(bpy* a)
    {
    }
    /// <summary>
    /// aggj, aggk and aggl apply afzo's unsigned address ordering to LayerInstance, Group and
    /// LayerDefinition pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aggj(bjc* a, LayerInstance** _Left, LayerInstance** _Right)
    {
        return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aggk(bje* a, Group** _Left, Group** _Right)
    {
        return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aggl(bji* a, LayerDefinition** _Left, LayerDefinition** _Right)
    {
        return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right));
    }
    /// <summary>
    /// Address-preserving cast; aggv and aggw do the same for their types.
    /// </summary>
    internal unsafe static bjc* aggu(bmj* a)
    {
        return ((bjc*)a);
    }
    internal unsafe static bje* aggv(bmk* a)
    {
        return ((bje*)a);
    }
    internal unsafe static bji* aggw(bml* a)
    {
        return ((bji*)a);
    }
    /// <summary>
    /// Like agav, but the value to search for is passed already as a ulong rather than as a typed
    /// pointer.
    /// </summary>
    internal unsafe static PageViewController** aggx(PageViewController** _First, PageViewController** _Last, ulong _Val)
    {
        return ((PageViewController**)(__std_find_trivial_8(((void*)_First), ((void*)_Last), ((ulong)_Val))));
    }
    internal unsafe static akz** aggy(akz** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Copies the Entity pointer at a into _Ptr; aghc is identical.
    /// </summary>
    internal unsafe static void aggz(ali* __unnamed000, Entity** _Ptr, Entity** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static void agha(akz** _Obj, akz** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    internal unsafe static akz** aghb(akz** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void aghc(ali* __unnamed000, Entity** _Ptr, Entity** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static bim** aghd(bim** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Constructs the LayerInstance pointer slot at _Ptr from a; the first argument is not read.
    /// </summary>
    internal unsafe static void aghe(bjb* __unnamed000, LayerInstance** _Ptr, LayerInstance** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static void aghf(bim** _Obj, bim** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    internal unsafe static bim** aghg(bim** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static biy** aghh(biy** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void aghi(bjd* __unnamed000, Group** _Ptr, Group** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static void aghj(biy** _Obj, biy** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    internal unsafe static biy** aghk(biy** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void** aghp(void** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* aghq(void** _It)
    {
        return ((void*)_It);
    }
    /// <summary>
    /// Document version of aggx: the address sought arrives as a ulong.
    /// </summary>
    internal unsafe static Document** aghr(Document** _First, Document** _Last, ulong _Val)
    {
        return ((Document**)(__std_find_trivial_8(((void*)_First), ((void*)_Last), ((ulong)_Val))));
    }
    internal unsafe static bio** aghs(bio** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Constructs the LayerDefinition pointer slot at _Ptr from a, ignoring the first argument.
    /// </summary>
    internal unsafe static void aght(bjh* __unnamed000, LayerDefinition** _Ptr, LayerDefinition** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static void aghu(bio** _Obj, bio** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    internal unsafe static bio** aghv(bio** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static SkpModelRef** agia(SkpModelRef** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agib(SkpModelRef** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static FileReference** agic(FileReference** _Val)
    {
        return (_Val);
    }
    internal unsafe static void agid(biu* __unnamed000, FileReference** _Ptr)
    {
    }
    internal unsafe static FileReference** agie(FileReference** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bgl* agih(bgl* _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agii(bgl* _It)
    {
        return ((void*)_It);
    }
    internal unsafe static bgl* agik(bgl** _Val)
    {
        return ((bgl*)(*(long*)_Val));
    }
    internal unsafe static void* agim(akc* _It)
    {
        return ((void*)_It);
    }
    internal unsafe static akc** agin(akc** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static PlacedFileReference** agiq(PlacedFileReference** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agir(PlacedFileReference** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static Document** agis(Document** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agit(Document** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static Document** agiu(Document** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static PageViewController** agix(PageViewController** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agiy(PageViewController** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static Connection** agjb(Connection** _Val)
    {
        return (_Val);
    }
    internal unsafe static void agjc(bju* __unnamed000, Connection** _Ptr)
    {
    }
    internal unsafe static bgb* agje(bgb* _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agjf(bgb* _It)
    {
        return ((void*)_It);
    }
    internal unsafe static azg* agjg(azg* _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agjh(azg* _It)
    {
        return ((void*)_It);
    }
    internal unsafe static Entity**** agjk(Entity**** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Dereferences _Arg1 to get the Entity pointer it holds, then returns apza's answer for _Obj
    /// and that entity.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool agjl(bfy* _Obj, Entity** _Arg1)
    {
        return (apza(_Obj, ((Entity*)(*(long*)_Arg1))));
    }
    internal unsafe static bfy* agjm(bfy* _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Forwards to apyz and adds no step of its own; agjp, agjr and agjt likewise forward to apyy,
    /// apyx and apyw.
    /// </summary>
    internal unsafe static void agjn(bft* _Obj)
    {
        apyz(_Obj);
    }
    internal unsafe static bft* agjo(bft* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agjp(bfq* _Obj)
    {
        apyy(_Obj);
    }
    internal unsafe static bfq* agjq(bfq* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agjr(bfp* _Obj)
    {
        apyx(_Obj);
    }
    internal unsafe static bfp* agjs(bfp* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agjt(bfg* _Obj)
    {
        apyw(_Obj);
    }
    internal unsafe static bfg* agju(bfg* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static bin* agjv(bin* _Val)
    {
        return (_Val);
    }
    internal unsafe static biz* agjw(biz* _Val)
    {
        return (_Val);
    }
    internal unsafe static void* agjy(LayerInstance** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static void* agjz(Group** _It)
    {
        return ((void*)_It);
    }
    internal unsafe static void* agkj(LayerDefinition** _It)
    {
        return ((void*)_It);
    }
    /// <summary>
    /// Compares two 32-bit values as unsigned integers; equal values give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool agkk(apk* a, uint* _Left, uint* _Right)
    {
        return ((uint)(*(int*)_Left) < (uint)(*(int*)_Right));
    }
    /// <summary>
    /// Swaps two 32-bit values through a temporary. The int casts keep the exact bits, so no value
    /// changes on the way. Example: 7 and 2 become 2 and 7.
    /// </summary>
    internal unsafe static void agkr(uint* _Left, uint* _Right)
    {
        uint _Tmp = ((uint)(*(int*)_Left));
        *(int*)_Left = (*(int*)_Right);
        *(int*)_Right = ((int)_Tmp);
    }
    internal unsafe static FileReference** agkt(FileReference** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agku(bbh* __unnamed000, FileReference** _Ptr, FileReference** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static akc* agkv(akc* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agkw(bkq* __unnamed000, akc* _Ptr, akc* a)
    {
        apae(_Ptr, a);
    }
    internal unsafe static Document** agkx(Document** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agky(asp* __unnamed000, Document** _Ptr, Document** a)
    {
        *(long*)_Ptr = ((long)(*(long*)a));
    }
    internal unsafe static Entity*** agkz(Entity*** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static void agla(Entity*** _Obj, Entity*** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    internal unsafe static bgl** aglg(bgl** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Puts the three values at _First, _Mid and _Last into ascending unsigned order in place,
    /// comparing with &lt; directly. Example with 5, 9, 1: the first test leaves 5 and 9 as they
    /// are. The second finds 1 &lt; 9 and swaps, giving 5, 1, 9. The inner test then finds 1 &lt;
    /// 5, ending with 1, 5, 9.
    /// </summary>
    internal unsafe static void aglk(uint* _First, uint* _Mid, uint* _Last, apk _Pred)
    {
        uint _Hold;
        uint _Val2, _Val3;
        uint _Val1 = ((uint)(*(int*)_Mid));
        // Step one orders _First and _Mid, swapping them if the middle value is smaller.
        if ((_Val1 < (_Val2 = ((uint)(*(int*)_First)))))
        {
            uint _Mid_result;
            _Mid_result = ((uint)_Val2);
            *(int*)_Mid = ((int)_Mid_result);
            *(int*)_First = ((int)_Val1);
        }

        // Step two moves a smaller last value into the middle; the old middle, already no smaller
        // than the first, ends up last.
        if (((_Val3 = ((uint)(*(int*)_Last))) < (uint)(*(int*)_Mid)))
        {
            _Hold = ((uint)_Val3);
            *(int*)_Last = (*(int*)_Mid);
            *(int*)_Mid = ((int)_Hold);
            // The first value is read again because step one may have rewritten it, and the new
            // middle must still be checked against it.
            _Val2 = ((uint)(*(int*)_First));
            if ((_Val3 < _Val2))
            {
                uint _Mid_result_1;
                _Hold = ((uint)_Val3);
                _Mid_result_1 = ((uint)_Val2);
                *(int*)_Mid = ((int)_Mid_result_1);
                *(int*)_First = ((int)_Hold);
            }
        }
    }
    /// <summary>
    /// Same 32-bit swap as agkr.
    /// </summary>
    internal unsafe static void agll(uint* _Left, uint* _Right)
    {
        uint _Tmp = ((uint)(*(int*)_Left));
        *(int*)_Left = (*(int*)_Right);
        *(int*)_Right = ((int)_Tmp);
    }
    internal unsafe static uint** aglm(uint** _Arg)
    {
        return (_Arg);
    }
    internal unsafe static Entity*** agln(Entity*** _Val)
    {
        return (_Val);
    }
    internal unsafe static void* aglo(Entity*** _It)
    {
        return ((void*)_It);
    }
    /// <summary>
    /// Swaps two floats through a temporary; values such as NaN move unchanged because no
    /// arithmetic is done. agls is identical.
    /// </summary>
    internal unsafe static void aglq(float* _Left, float* _Right)
    {
        float _Tmp = (*_Left);
        *_Left = *_Right;
        *_Right = _Tmp;
    }
    /// <summary>
    /// Swaps two Entity pointers as 64-bit values; the entities themselves are not touched. aglt is
    /// identical.
    /// </summary>
    internal unsafe static void aglr(Entity** _Left, Entity** _Right)
    {
        Entity* _Tmp = ((Entity*)(*(long*)_Left));
        *(long*)_Left = ((long)(*(long*)_Right));
        *(long*)_Right = ((long)_Tmp);
    }
    internal unsafe static void agls(float* _Left, float* _Right)
    {
        float _Tmp = (*_Left);
        *_Left = *_Right;
        *_Right = _Tmp;
    }
    internal unsafe static void aglt(Entity** _Left, Entity** _Right)
    {
        Entity* _Tmp = ((Entity*)(*(long*)_Left));
        *(long*)_Left = ((long)(*(long*)_Right));
        *(long*)_Right = ((long)_Tmp);
    }
    internal unsafe static float* aglu(float* _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Returns apzv's result for the string; a is not read.
    /// </summary>
    internal unsafe static ulong aglv(sk* a, dorviza_ustring* value)
    {
        return apzv(value);
    }
    /// <summary>
    /// Empty body; the container base passed in is left unchanged.
    /// </summary>
    internal unsafe static void aglz(_Container_base12* a)
    {

    }
    internal unsafe static po* agme(po* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static po* agmg(po* _Arg)
    {
        return (_Arg);
    }
    internal unsafe static pe* agmh(pe* _Val)
    {
        return (_Val);
    }
    internal unsafe static pe* agmi(pe* _Val)
    {
        return (_Val);
    }
    internal unsafe static char** agmk(char** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Copies the char pointer at a into _Obj.
    /// </summary>
    internal unsafe static void agml(char** _Obj, char** a)
    {
        *(long*)_Obj = ((long)(*(long*)a));
    }
    /// <summary>
    /// Empty body; neither argument is read or changed.
    /// </summary>
    internal unsafe static void agmm(mn* a, mn* _Right)
    {
    }
    /// <summary>
    /// Returns the largest long value as a ulong; A_0 is not read.
    /// </summary>
    internal unsafe static ulong agmp(po* A_0)
    {
        return 9223372036854775807ul;
    }
    internal unsafe static po* agmq(pa* a)
    {
        return ((po*)a);
    }
    internal unsafe static po* agmr(mn* a)
    {
        return ((po*)a);
    }
    /// <summary>
    /// Returns one less than agmp's limit; a is not read.
    /// </summary>
    internal unsafe static ulong agms(mn* a)
    {
        return 9223372036854775806ul;
    }
    /// <summary>
    /// Doubles a count. Counts above the largest long go to abuo first, because doubling them would
    /// overflow a ulong. The largest allowed count, 9223372036854775807, doubles to
    /// 18446744073709551614, which still fits. Example: 10 returns 20, and 0 returns 0.
    /// </summary>
    internal static ulong agmt(ulong _Count)
    {
        if (_Count > 9223372036854775807ul)
        {
            abuo();
        }

        return _Count * 2ul;
    }
}
