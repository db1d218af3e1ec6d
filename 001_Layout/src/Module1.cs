/*
 * Static helpers on Module1 that work on raw native memory. Checked add and multiply routines
 * write a result through a pointer and return 0, or a negative code with the target left
 * unchanged. Allocators bound an element count, scale it by a fixed element size (96, 32 or 56
 * bytes) and get the memory from acgn for large blocks or @new for small ones. Small accessors
 * read, compare or advance the first 8-byte field of a struct in 32-byte steps. Two objects are
 * created lazily and cached in the static fields fhr and s_Application, and many Application-typed
 * members return constants or forward to global services such as apqf, adog and
 * ActiveViewController.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dorviza;
using ATL;
using dorviza.systemcheck;
using dorviza.ui;
using dorviza.utils;
using d;
using gq;
using layout;
using layout.ix.__l2;
using std;

internal unsafe partial class Module1
{
  /// <summary>
  /// Runs acns for its side effect and then hands back the same pointer, so a caller can use the
  /// result in place of its argument.
  /// </summary>
  internal static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* acob(
    ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* A_0)
  {
    acns();
    return A_0;
  }

  internal static unsafe void* acoc(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* A_0) => A_0;

  internal static void acod() => acns();

  /// <summary>
  /// Passes the handle that the Win32 GetFocus call returns to apoj and returns apoj's result
  /// unchanged.
  /// </summary>
  internal static CWnd* acoi() => apoj(GetFocus());

  internal static void acoj(CWnd* A_0, CDataExchange* A_1)
  {
  }

  internal static void acoo(SketchUpModelView* A_0, CDC* A_1)
  {
  }

  internal static AFX_MSGMAP* acop(SketchUpModelView* A_0) => acoq();

  internal static void acot(SketchUpModelView* A_0) => apoh((CView*)A_0);

  internal static int acov(SketchUpModelView* A_0, CDC* A_1) => 1;

  /// <summary>
  /// Sets bit value 32 in the flags at A_0 while the key with code 18 is held. All other bits are
  /// kept, because the flag is ORed in.
  /// </summary>
  internal static void acph(uint* A_0)
  {
    // GetAsyncKeyState sets its most significant bit, which makes the short negative, when the key
    // is down at the moment of the call.
    if (GetAsyncKeyState(18) < 0)
      *(int*)A_0 |= 32;
  }

  /// <summary>
  /// Adds two ulongs with an overflow check. Comparing ulong.MaxValue - A_1 against A_2 finds an
  /// overflow without causing one. For example, A_1 = MaxValue - 5 and A_2 = 6 give 5 &lt; 6, so
  /// the error code is returned and *A_0 is not written.
  /// </summary>
  internal static int acpv(ulong* A_0, ulong A_1, ulong A_2)
  {
    if (ulong.MaxValue - A_1 < A_2)
      return -2147024362;
    *(long*)A_0 = (long)(A_1 + A_2);
    return 0;
  }

  /// <summary>
  /// This method and the ones like it down to acqs return their first pointer unchanged and ignore
  /// the char* argument.
  /// </summary>
  internal static ATL.zh* acpw(ATL.zh* A_0, char* A_1) => A_0;

  internal static ATL.zj* acpx(ATL.zj* A_0, char* A_1) => A_0;

  internal static ATL.zl* acpy(ATL.zl* A_0, char* A_1) => A_0;

  internal static ATL.zn* acpz(ATL.zn* A_0, char* A_1) => A_0;

  internal static ATL.zp* acqa(ATL.zp* A_0, char* A_1) => A_0;

  internal static ATL.zr* acqb(ATL.zr* A_0, char* A_1) => A_0;

  internal static ATL.zt* acqc(ATL.zt* A_0, char* A_1) => A_0;

  internal static ATL.zv* acqd(ATL.zv* A_0, char* A_1) => A_0;

  internal static ATL.zx* acqe(ATL.zx* A_0, char* A_1) => A_0;

  internal static ATL.zz* acqf(ATL.zz* A_0, char* A_1) => A_0;

  internal static ATL.aab* acqg(ATL.aab* A_0, char* A_1) => A_0;

  internal static ATL.aad* acqh(ATL.aad* A_0, char* A_1) => A_0;

  internal static ATL.aaf* acqi(ATL.aaf* A_0, char* A_1) => A_0;

  internal static ATL.aah* acqj(ATL.aah* A_0, char* A_1) => A_0;

  internal static ATL.aaj* acqk(ATL.aaj* A_0, char* A_1) => A_0;

  internal static ATL.aal* acql(ATL.aal* A_0, char* A_1) => A_0;

  internal static ATL.aan* acqm(ATL.aan* A_0, char* A_1) => A_0;

  internal static ATL.aap* acqn(ATL.aap* A_0, char* A_1) => A_0;

  internal static ATL.aar* acqo(ATL.aar* A_0, char* A_1) => A_0;

  internal static ATL.aat* acqp(ATL.aat* A_0, char* A_1) => A_0;

  internal static ATL.aav* acqq(ATL.aav* A_0, char* A_1) => A_0;

  internal static ATL.aax* acqr(ATL.aax* A_0, char* A_1) => A_0;

  internal static ATL.aaz* acqs(ATL.aaz* A_0, char* A_1) => A_0;

  /// <summary>
  /// Multiplies two ulongs with an overflow check and writes the product to *A_0 only when it fits.
  /// </summary>
  internal static int acqt(ulong* A_0, ulong A_1, ulong A_2)
  {
    // A zero factor is handled first, because the division test below would otherwise divide by
    // zero; the product is then simply 0.
    if (A_1 == 0UL)
    {
      *(long*)A_0 = 0L;
      return 0;
    }
    // For example, A_1 = 2 and A_2 = 2^63 give MaxValue / 2 = 2^63 - 1, which is less than A_2, so
    // the product is rejected.
    if (ulong.MaxValue / A_1 < A_2)
      return -2147024362;
    *(long*)A_0 = (long)(A_1 * A_2);
    return 0;
  }

  /// <summary>
  /// Works like acpv for int: the sum is written only when int.MaxValue - A_1 is not below A_2.
  /// </summary>
  internal static int acqu(int* A_0, int A_1, int A_2)
  {
    if (int.MaxValue - A_1 < A_2)
      return -2147024362;
    *A_0 = A_1 + A_2;
    return 0;
  }

  internal static unsafe void acqv(yu* A_0) => acpl(A_0);

  /// <summary>
  /// Rounds A_0 up to the next multiple of A_1 by adding A_1 - 1 and clearing the low bits. This
  /// gives a multiple only when A_1 is a power of two. Example: A_0 = 13, A_1 = 8 gives (13 + 7)
  /// &amp; ~7 = 16; A_0 = 16 stays 16.
  /// </summary>
  internal static int acqw(int A_0, uint A_1) => A_0 + (int)A_1 - 1 & ~((int)A_1 - 1);

  /// <summary>
  /// Unsigned 32-bit form of the checked add, with the same return codes as acpv.
  /// </summary>
  internal static int acqx(uint* A_0, uint A_1, uint A_2)
  {
    if (uint.MaxValue - A_1 < A_2)
      return -2147024362;
    *(int*)A_0 = (int)(A_1 + A_2);
    return 0;
  }

  /// <summary>
  /// Passes one pointer to acsx twice, viewed once as aic* and once as aif*.
  /// </summary>
  internal static unsafe void acrc(ahr* A_0) => acsx((aic*)A_0, (aif*)A_0);

  /// <summary>
  /// Creates the object cached in fhr on first use and returns the cached pointer on later calls.
  /// </summary>
  internal static unsafe ActivationPingService* acrf()
  {
    if (Module1.fhr == null)
    {
      // Raw 40-byte allocation; acra then initializes it in place.
      ActivationPingService* point = (ActivationPingService*)@new(40UL);
      bool invokedConstructor = false;
      ActivationPingService* ret;
      try
      {
        // If @new gave null, ret is null, fhr stays null, and the next call tries to allocate
        // again.
        if ((IntPtr)point != IntPtr.Zero)
          ret = acra(point);
        else
          ret = null;
        invokedConstructor = true;
      }
      finally
      {
        // invokedConstructor becomes true only after acra returns, so the memory is freed only
        // when acra threw. If acra succeeds, the object is kept in fhr.
        if (!invokedConstructor)
        {
          delete((void*)point, 40UL);
        }
      }
      Module1.fhr = ret;
    }
    return Module1.fhr;
  }

  internal static unsafe void acrm(ahu* A_0, dorviza_ustring* A_1) => acss(A_0, A_1);

  internal static unsafe void acrn(ahu* A_0) => acsc(A_0);

  /// <summary>
  /// Returns true when the first pointer-sized fields of the two structs differ; acsd is the
  /// matching equality test.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool acrp(ahv* A_0, ahv* A_1) => (byte)((*(IntPtr*)A_0 == *(IntPtr*)A_1 ? 1 : 0) == 0 ? 1 : 0) != 0;

  internal static unsafe ahv* acrq(ahv* A_0)
  {
    acsf((ahn*)A_0);
    return A_0;
  }

  /// <summary>
  /// Reads the pointer stored in the first field and returns the address 32 bytes past it. Nothing
  /// is dereferenced at that address.
  /// </summary>
  internal static unsafe ahw* acrr(ahv* A_0) => (ahw*)(*(long*)A_0 + 32L);

  /// <summary>
  /// Copies the 8-byte first field of A_0 into A_1 and returns A_1.
  /// </summary>
  internal static unsafe ahm* acrw(aia* A_0, ahm* A_1)
  {
    *(long*)A_1 = *(long*)A_0;
    return A_1;
  }

  internal static unsafe void acry(aia* A_0) => acsx((aic*)A_0, (aif*)A_0);

  /// <summary>
  /// Stores A_1 as the first field; the A_2 argument is ignored.
  /// </summary>
  internal static unsafe ahm* acrz(ahm* A_0, aib* A_1, aic* A_2)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe ahv* acsa(ahv* A_0, aib* A_1, aic* A_2)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe ahw* acsb(ahw* A_0) => A_0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool acsd(ahv* A_0, ahv* A_1) => (byte)(*(IntPtr*)A_0 == *(IntPtr*)A_1 ? 1 : 0) != 0;

  internal static unsafe ahw* acse(ahv* A_0) => (ahw*)(*(long*)A_0 + 32L);

  internal static unsafe ahn* acsg(ahn* A_0, aib* A_1, aic* A_2)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe void acsh(aic* A_0, aib* A_1)
  {
  }

  internal static unsafe aic* acsi(aia* A_0) => (aic*)A_0;

  internal static unsafe aif* acsj(aia* A_0) => (aif*)A_0;

  internal static unsafe aij* acsl(ahu* A_0) => (aij*)A_0;

  internal static unsafe aif* acsn(ail* A_0) => (aif*)A_0;

  internal static unsafe void acsp(aia* A_0) => *(long*)A_0 = (long)actc((aif*)A_0);

  internal static unsafe aij* acsq(aim* A_0) => (aij*)A_0;

  internal static unsafe ahw* acsy(ahw* A_0) => A_0;

  internal static unsafe aic* acta(aic* A_0) => A_0;

  internal static unsafe aij* actg(aij* A_0) => A_0;

  internal static unsafe ais* acth(ahm* A_0, ais* A_1)
  {
    *(long*)A_1 = *(long*)A_0;
    return A_1;
  }

  internal static unsafe aic* axiu(aia* A_0) => (aic*)A_0;

  /// <summary>
  /// Allocates room for A_1 elements of 96 bytes each.
  /// </summary>
  internal static unsafe aib* actl(aif* A_0, ulong A_1)
  {
    // 192153584101141162 is ulong.MaxValue / 96 rounded down, so A_1 * 96 below cannot overflow
    // once this bound holds.
    if (A_1 > 192153584101141162UL)
      abuo();
    ulong num = A_1 * 96UL;
    void* point;
    // Blocks of 4096 bytes or more go to acgn, smaller ones to @new. A zero count returns null
    // without allocating.
    if (num >= 4096UL)
      point = acgn(num);
    else
      point = num == 0UL ? (void*)null : @new(num);
    return (aib*)point;
  }

  internal static unsafe void actm(ait* A_0) => acto((aiq*)A_0);

  internal static unsafe ais* actn(ais* A_0, aib* A_1, aic* A_2)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  /// <summary>
  /// Returns the same element-count limit that actl checks against.
  /// </summary>
  internal static unsafe ulong acts(aia* A_0) => 192153584101141162UL;

  internal static unsafe aif* axiv(aia* A_0) => (aif*)A_0;

  internal static unsafe ulong actu(aif* A_0) => 192153584101141162UL;

  internal static unsafe aif* axix(ail* A_0) => (aif*)A_0;

  internal static unsafe dorviza_ustring* actx(dorviza_ustring* A_0) => A_0;

  internal static unsafe aiw* acud(aiw* A_0, dorviza_ustring* A_1)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe ml* acue(ml* A_0) => A_0;

  /// <summary>
  /// Stores *A_1 into *A_0 and returns the value *A_0 held before, the way an exchange does.
  /// </summary>
  internal static unsafe aib* acuh(aib** A_0, aib** A_1)
  {
    aib* point = *A_0;
    *(long*)A_0 = *(long*)A_1;
    return point;
  }

  /// <summary>
  /// Frees exactly 96 bytes, the element size actl uses; A_0 is not used.
  /// </summary>
  internal static unsafe void acuj(aif* A_0, aib* A_1)
  {
    delete((void*)A_1, 96UL);
  }

  internal static unsafe dorviza_ustring* acuk(dorviza_ustring* A_0) => A_0;

  internal static unsafe void acul(aij* A_0, dorviza_ustring* A_1) => apmz(A_1);

  internal static unsafe aig* acum(aig* A_0) => A_0;

  internal static unsafe _Zero_then_variadic_args_t* acun(_Zero_then_variadic_args_t* A_0) => A_0;

  internal static unsafe void acuo(aib** A_0, aib** A_1) => *(long*)A_0 = *(long*)A_1;

  internal static unsafe void acup(aib** A_0)
  {
  }

  internal static unsafe ahw* acuq(ahw* A_0) => A_0;

  internal static unsafe aib* acus(aib** A_0, void** A_1)
  {
    aib* point = *A_0;
    *(long*)A_0 = *(long*)A_1;
    return point;
  }

  internal static unsafe aic* acut(aic* A_0) => A_0;

  /// <summary>
  /// Returns the byte size of A_0 elements of 96 bytes, with the same limit check as actl.
  /// </summary>
  internal static ulong acuu(ulong A_0)
  {
    if (A_0 > 192153584101141162UL)
      abuo();
    return A_0 * 96UL;
  }

  /// <summary>
  /// Swaps the two bytes through a temporary.
  /// </summary>
  internal static unsafe void acuv(sbyte* A_0, sbyte* A_1)
  {
    sbyte num = *A_0;
    *A_0 = *A_1;
    *A_1 = num;
  }

  /// <summary>
  /// Runs apmz on the 32-byte object and frees it only when bit 0 of A_1 is set. The pointer is
  /// returned either way, even after the memory has been freed.
  /// </summary>
  internal static unsafe void* acuw(dorviza_ustring* A_0, uint A_1)
  {
    apmz(A_0);
    if (((int)A_1 & 1) != 0)
      delete((void*)A_0, 32UL);
    return (void*)A_0;
  }

  internal static unsafe void acva(ahu* A_0, dorviza_ustring* A_1, dorviza_ustring* A_2)
  {
  }

  /// <summary>
  /// 576460752303423487 is ulong.MaxValue / 32 rounded down, the largest count of 32-byte elements
  /// whose byte size fits in a ulong.
  /// </summary>
  internal static unsafe ulong acve(ahu* A_0) => 576460752303423487UL;

  internal static unsafe dorviza_ustring* acvf(aij* A_0, ulong A_1)
  {
    if (A_1 > 576460752303423487UL)
      abuo();
    ulong num = A_1 * 32UL;
    void* point;
    if (num >= 4096UL)
      point = acgn(num);
    else
      point = num == 0UL ? (void*)null : @new(num);
    return (dorviza_ustring*)point;
  }

  /// <summary>
  /// Returns true when apoo(A_1, A_2) is negative; A_0 is ignored. acxf uses the same test without
  /// the extra argument.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool acvh(aig* A_0, dorviza_ustring* A_1, dorviza_ustring* A_2) => (byte)(apoo(A_1, A_2) < 0 ? 1 : 0) != 0;

  internal static unsafe aig* acvi(aia* A_0) => (aig*)A_0;

  internal static unsafe aif* acvk(aif* A_0) => A_0;

  internal static unsafe aij* axiw(ahu* A_0) => (aij*)A_0;

  internal static unsafe ulong acvo(aij* A_0) => 576460752303423487UL;

  internal static unsafe aig* acvp(aio* A_0) => (aig*)A_0;

  internal static unsafe aij* axiy(aim* A_0) => (aij*)A_0;

  /// <summary>
  /// Forwards both element pointers to axqe; the allocator-like A_0 is unused. acwx does the same.
  /// </summary>
  internal static unsafe void acvq(aij* A_0, dorviza_ustring* A_1, dorviza_ustring* A_2) => axqe(A_1, A_2);

  internal static unsafe dorviza_ustring* acvs(dorviza_ustring** A_0) => *A_0;

  internal static unsafe dorviza_ustring* acvu(dorviza_ustring** A_0) => *A_0;

  internal static unsafe dorviza_ustring* acvv(ahw* A_0) => (dorviza_ustring*)A_0;

  internal static unsafe aib** acvw(aib** A_0) => A_0;

  internal static unsafe bool* acvx(bool* A_0) => A_0;

  internal static unsafe aiw* acvy(aiw* A_0, dorviza_ustring* A_1)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe piecewise_construct_t* acvz(piecewise_construct_t* A_0) => A_0;

  internal static unsafe aiw* acwa(aiw* A_0) => A_0;

  internal static unsafe ml* acwb(ml* A_0) => A_0;

  internal static unsafe void acwd(aib** A_0, aib** A_1) => *(long*)A_0 = *(long*)A_1;

  internal static unsafe aib** acwe(aib** A_0) => A_0;

  internal static unsafe aib** acwf(aib** A_0) => A_0;

  internal static unsafe void* acwg(aib** A_0) => (void*)A_0;

  internal static unsafe sbyte* acwh(sbyte* A_0) => A_0;

  /// <summary>
  /// Byte size of A_0 elements of 32 bytes, checked against the same limit as acvf.
  /// </summary>
  internal static ulong acwi(ulong A_0)
  {
    if (A_0 > 576460752303423487UL)
      abuo();
    return A_0 * 32UL;
  }

  internal static unsafe void* acwn(dorviza_ustring* A_0) => (void*)A_0;

  internal static unsafe dorviza_ustring** acwo(dorviza_ustring** A_0) => A_0;

  internal static unsafe dorviza_ustring* acwq(dorviza_ustring* A_0) => A_0;

  internal static unsafe aiw* acws(aiw* A_0, _Exact_args_t A_1, dorviza_ustring* A_2)
  {
    *(long*)A_0 = (long)A_2;
    return A_0;
  }

  internal static unsafe void* acwt(ahw* A_0) => (void*)A_0;

  internal static unsafe aib** acwv(aib** A_0) => A_0;

  internal static unsafe dorviza_ustring* acww(dorviza_ustring* A_0) => A_0;

  internal static unsafe void acwx(aij* A_0, dorviza_ustring* A_1, dorviza_ustring* A_2) => axqe(A_1, A_2);

  internal static unsafe dorviza_ustring* acwy(dorviza_ustring* A_0) => A_0;

  /// <summary>
  /// Forwards the pair to apmy and ignores A_0.
  /// </summary>
  internal static unsafe void acwz(aij* A_0, dorviza_ustring* A_1, dorviza_ustring* A_2) => apmy(A_1, A_2);

  internal static unsafe ml* acxa(ml* A_0, _Exact_args_t A_1) => A_0;

  internal static unsafe aja* acxb(aja* A_0, dorviza_ustring* A_1)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe dorviza_ustring* acxd(aiw* A_0) => *(dorviza_ustring**)A_0;

  internal static unsafe aiw* acxe(aiw* A_0) => A_0;

  /// <summary>
  /// Placement form: ignores the size and returns the buffer it was given, so nothing is allocated.
  /// </summary>
  internal static unsafe void* @new(ulong A_0, void* A_1, __clr_placement_new_t A_2) => A_1;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool acxf(dorviza_ustring* A_0, dorviza_ustring* A_1) => (byte)(apoo(A_0, A_1) < 0 ? 1 : 0) != 0;

  /// <summary>
  /// Always returns null, so no container is linked to the iterator; acxh likewise does nothing.
  /// </summary>
  internal static unsafe _Container_base0* acxg(_Iterator_base0* A_0) => null;

  internal static unsafe void acxh(_Iterator_base0* A_0, void* A_1)
  {
  }

  internal static unsafe void acxx(ajo* A_0) => acyu(A_0);

  internal static unsafe ajp* acxz(ajp* A_0) => A_0;

  internal static unsafe aje* acyt(ajd* A_0) => *(aje**)A_0;

  internal static unsafe ajp* acyy(ajo* A_0) => (ajp*)A_0;

  internal static unsafe ajp* aczb(alw* A_0) => (ajp*)A_0;

  [SpecialName]
  internal static unsafe ajp* acxz(ajp* A_0, ajp* A_1) => A_0;

  /// <summary>
  /// Reads the first field as a number and calls acyu only when it is not zero.
  /// </summary>
  internal static unsafe void aczx(amg* A_0)
  {
    ulong num = (ulong)(*(long*)A_0);
    if (num == 0)
      return;
    acyu(num);
  }

  /// <summary>
  /// Calls adab when A_1 exceeds the 56-byte element limit, then calls adac with the count.
  /// </summary>
  internal static unsafe void aczz(ajo* A_0, ulong A_1)
  {
    if (A_1 > 329406144173384850UL)
      adab();
    adac(A_0, A_1);
  }

  internal static unsafe ulong adad(ajo* A_0) => 329406144173384850UL;

  internal static unsafe ajp* axiz(ajo* A_0) => (ajp*)A_0;

  internal static unsafe ulong adae(ajp* A_0) => 329406144173384850UL;

  /// <summary>
  /// Allocator for 56-byte elements. 329406144173384850 is ulong.MaxValue / 56 rounded down, since
  /// 56 × 329406144173384850 leaves a remainder of 15 below MaxValue.
  /// </summary>
  internal static unsafe aje* adaf(ajp* A_0, ulong A_1)
  {
    if (A_1 > 329406144173384850UL)
      abuo();
    ulong num = A_1 * 56UL;
    void* point;
    if (num >= 4096UL)
      point = acgn(num);
    else
      point = num == 0UL ? (void*)null : @new(num);
    return (aje*)point;
  }

  internal static unsafe ajp* axja(alw* A_0) => (ajp*)A_0;

  internal static unsafe ky* adag(ky* A_0) => A_0;

  internal static unsafe kl* adah(kl* A_0) => A_0;

  internal static unsafe kn* adai(kn* A_0) => A_0;

  internal static unsafe double* adaj(double* A_0) => A_0;

  internal static unsafe lb* adak(lb* A_0) => A_0;

  internal static unsafe kz* adal(kz* A_0) => A_0;

  internal static unsafe ko* adam(ko* A_0) => A_0;

  internal static unsafe ks* adan(ks* A_0) => A_0;

  internal static unsafe kk* adao(kk* A_0) => A_0;

  internal static unsafe kw* adap(kw* A_0) => A_0;

  internal static unsafe float* adaq(float* A_0) => A_0;

  internal static unsafe jx* adar(jx* A_0) => A_0;

  internal static unsafe jw* adas(jw* A_0) => A_0;

  internal static unsafe kc* adat(kc* A_0) => A_0;

  internal static unsafe bool* adau(bool* A_0) => A_0;

  internal static unsafe ajp* adav(ajp* A_0) => A_0;

  internal static unsafe aje** adaw(aje** A_0) => A_0;

  internal static unsafe aje* aday(aje** A_0) => *A_0;

  internal static unsafe aje* adaz(aje* A_0) => A_0;

  /// <summary>
  /// Byte size for A_0 elements of 56 bytes after the same limit check as adaf.
  /// </summary>
  internal static ulong adbb(ulong A_0)
  {
    if (A_0 > 329406144173384850UL)
      abuo();
    return A_0 * 56UL;
  }

  internal static unsafe aje** adbg(aje** A_0) => A_0;

  internal static unsafe aje* adbi(aje* A_0) => A_0;

  internal static unsafe void* adbl(aje* A_0) => (void*)A_0;

  /// <summary>
  /// memmove copies A_2 bytes even when the two ranges overlap, then returns the destination.
  /// </summary>
  internal static unsafe sbyte* adbn(sbyte* A_0, sbyte* A_1, ulong A_2)
  {
    memmove((void*)A_0, (void*)A_1, A_2);
    return A_0;
  }

  internal static unsafe mm* adbo(mm* A_0) => A_0;

  internal static unsafe void adbp(pp* A_0, pp* A_1)
  {
  }

  /// <summary>
  /// When both pointers are the same object it returns at once. Otherwise acaa runs on the target,
  /// then acac receives target and source, in that order.
  /// </summary>
  internal static unsafe mm* acyl(mm* A_0, mm* A_1)
  {
    if ((IntPtr)A_0 == (IntPtr)A_1)
      return A_0;
    acaa(A_0);
    acac(A_0, A_1);
    return A_0;
  }

  /// <summary>
  /// True when the stored first pointer is not null; addn then reads that pointer as
  /// LegacyPreferences*.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool addm(aok* A_0)
  {
    byte num;
    if (*(IntPtr*)A_0 != IntPtr.Zero)
      num = (byte)1;
    else
      num = (byte)0;
    byte num1 = num;
    return (int)num1 != 0;
  }

  internal static unsafe LegacyPreferences* addn(aok* A_0) => *(LegacyPreferences**)A_0;

  /// <summary>
  /// Same non-null test as addm; addq reads the pointer as TempPreferences*.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool addp(aol* A_0)
  {
    byte num;
    if (*(IntPtr*)A_0 != IntPtr.Zero)
      num = (byte)1;
    else
      num = (byte)0;
    byte num1 = num;
    return (int)num1 != 0;
  }

  internal static unsafe TempPreferences* addq(aol* A_0) => *(TempPreferences**)A_0;

  /// <summary>
  /// Moves the stored pointer forward by 32 bytes, one element of the size that acvf allocates and
  /// acuw frees, and returns the same iterator.
  /// </summary>
  internal static unsafe aom* addt(aom* A_0)
  {
    *(long*)A_0 = *(long*)A_0 + 32L;
    return A_0;
  }

  internal static unsafe dorviza_ustring* addu(aom* A_0) => *(dorviza_ustring**)A_0;

  /// <summary>
  /// Inequality of the stored pointers; ader is the equality form.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool addv(aof* A_0, aof* A_1) => (byte)((*(IntPtr*)A_0 == *(IntPtr*)A_1 ? 1 : 0) == 0 ? 1 : 0) != 0;

  internal static unsafe aof* addw(aof* A_0)
  {
    *(long*)A_0 = *(long*)A_0 + 32L;
    return A_0;
  }

  internal static unsafe dorviza_ustring* addx(aof* A_0) => *(dorviza_ustring**)A_0;

  internal static unsafe dorviza_ustring* adec(ahu* A_0) => *(dorviza_ustring**)A_0;

  internal static unsafe aom* adee(ahu* A_0, aom* A_1)
  {
    *(long*)A_1 = *(long*)A_0;
    return A_1;
  }

  internal static unsafe void axis(ahu* A_0, dorviza_ustring* A_1) => adfa(A_0, A_1);

  internal static unsafe aom* adek(aom* A_0, dorviza_ustring* A_1, _Container_base0* A_2)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe aop* adem(aoo* A_0) => (aop*)A_0;

  internal static unsafe aor* adeo(aoq* A_0) => (aor*)A_0;

  /// <summary>
  /// Moves the stored pointer by A_1 elements of 32 bytes. For example, A_1 = -2 moves it back 64
  /// bytes and A_1 = 3 moves it forward 96 bytes.
  /// </summary>
  internal static unsafe aom* adeq(aom* A_0, long A_1)
  {
    *(long*)A_0 = *(long*)A_0 + A_1 * 32L;
    return A_0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ader(aof* A_0, aof* A_1) => (byte)(*(IntPtr*)A_0 == *(IntPtr*)A_1 ? 1 : 0) != 0;

  internal static unsafe aof* ades(aof* A_0, dorviza_ustring* A_1, _Container_base0* A_2)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  internal static unsafe void adeu(aof* A_0, aof* A_1)
  {
  }

  internal static unsafe aof* adev(aof* A_0, long A_1)
  {
    *(long*)A_0 = *(long*)A_0 + A_1 * 32L;
    return A_0;
  }

  internal static unsafe void adew(aof* A_0, long A_1)
  {
  }

  internal static unsafe air* adey(air* A_0) => A_0;

  internal static unsafe int* adfb(int* A_0) => A_0;

  internal static unsafe aol* adfc(aol* A_0, TempPreferences* A_1)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  /// <summary>
  /// Copies the pointer value held at A_2 into the first field; the tag argument is ignored.
  /// </summary>
  internal static unsafe aoq* adff(aoq* A_0, _Zero_then_variadic_args_t A_1, TempPreferences** A_2)
  {
    *(long*)A_0 = *(long*)A_2;
    return A_0;
  }

  internal static unsafe TempPreferences** adfg(TempPreferences** A_0) => A_0;

  /// <summary>
  /// True whenever apoo reports the two strings as not equal, in either order.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool adfh(dorviza_ustring* A_0, dorviza_ustring* A_1) => (byte)(apoo(A_0, A_1) != 0 ? 1 : 0) != 0;

  /// <summary>
  /// Calls apqm on A_0 - 1 and adds 1. For A_0 = 0 the subtraction wraps to ulong.MaxValue before
  /// apqm sees it.
  /// </summary>
  internal static uint adfj(ulong A_0) => apqm(A_0 - 1UL) + 1U;

  /// <summary>
  /// Application-typed stubs from here on: some return null or constants, some do nothing, and
  /// others forward to global objects without using the Application pointer.
  /// </summary>
  internal static unsafe Menu* adfr(Application* A_0, int A_1) => null;

  internal static unsafe void adfs(Application* A_0, dorviza.utils.Dictionary* A_1)
  {
  }

  internal static unsafe void adft(Application* A_0, dorviza.utils.Dictionary* A_1)
  {
  }

  internal static unsafe void adfx(app* A_0) => admq((ash*)A_0);

  internal static unsafe void adfy(apq* A_0) => admu((asi*)A_0);

  /// <summary>
  /// Reports success without writing anything to the output.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool adgg(IXMLSerializableObject* A_0, IXMLOutput* A_1) => true;

  internal static unsafe IXMLSerializableObject* adgh(
    IXMLSerializableObject* A_0,
    IXMLInput* A_1)
  {
    return null;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool adgl(XMLSerializableObjectBase* A_0, dorviza_ustring* A_1) => true;

  /// <summary>
  /// Returns the static ActiveViewController, which may be null.
  /// </summary>
  internal static unsafe PageViewController* adgs() => Module1.ActiveViewController;

  internal static unsafe void adgt(ApplicationObserver* A_0, sbyte* A_1, void* A_2)
  {
  }

  /// <summary>
  /// Calls ajel while s_Application is null and counts each such call in gib. The pointer is
  /// returned as it is afterwards, null included.
  /// </summary>
  internal static unsafe Application* adgy()
  {
    if (Module1.s_Application == null)
    {
      Module1.ajel();
      ++Module1.gib;
    }
    return Module1.s_Application;
  }

  internal static unsafe aqb* adhh(aqb* A_0, aqc* A_1)
  {
    *(long*)A_0 = (long)A_1;
    return A_0;
  }

  /// <summary>
  /// Runs adhl and frees the 240-byte object only when bit 0 of A_1 is set; the pointer is returned
  /// in both cases.
  /// </summary>
  internal static unsafe void* adhj(InformationValidator* A_0, uint A_1)
  {
    adhl(A_0);
    if (((int)A_1 & 1) != 0)
      delete((void*)A_0, 240UL);
    return (void*)A_0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool adhs(Application* A_0) => false;

  internal static unsafe void adht(Application* A_0)
  {
  }

  internal static unsafe void adhv(Application* A_0)
  {
  }

  internal static unsafe void adhw(Application* A_0, IConsole* A_1)
  {
  }

  /// <summary>
  /// Gets a value from ahpm, passes it to ahpv and returns the result; A_0 is unused.
  /// </summary>
  internal static unsafe aqg* adib(Application* A_0) => ahpv(ahpm());

  internal static unsafe Document* adid(
    Application* A_0,
    dorviza_ustring* A_1,
    dorviza_ustring* A_2,
    uint A_3)
  {
    return null;
  }

  internal static unsafe void adid(Application* A_0, Document* A_1, uint A_2)
  {
  }

  /// <summary>
  /// Passes the page to aprh only when an active view controller exists; otherwise the call has no
  /// effect.
  /// </summary>
  internal static unsafe void adif(Application* A_0, Page* A_1)
  {
    PageViewController* jmk = Module1.ActiveViewController;
    if (jmk == null)
      return;
    aprh(jmk, A_1);
  }

  /// <summary>
  /// Three overloads that all send to the notification center from apqf, each with its own name and
  /// payload types.
  /// </summary>
  internal static unsafe void adij(Application* A_0, sbyte* A_1, dorviza.utils.Dictionary* A_2) => apmq(apqf(), A_1, A_2);

  internal static unsafe void adij(Application* A_0, sbyte* A_1, void* A_2) => apmq(apqf(), A_1, A_2);

  internal static unsafe void adij(Application* A_0, dorviza.NotificationId* A_1, any* A_2) => apmq(apqf(), A_1, A_2);

  internal static unsafe CNotificationCenter* adil(Application* A_0) => apqf();

  internal static unsafe void adio(Application* A_0)
  {
  }

  /// <summary>
  /// Returns what apni reports for the object from apnh.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool adip(Application* A_0) => apni(apnh());

  internal static unsafe Preferences* adir(Application* A_0) => GetPreferencesPointer();

  /// <summary>
  /// adja, adjb and adjd each forward to the object that adog returns and ignore the Application
  /// pointer.
  /// </summary>
  internal static unsafe ulong adja(Application* A_0) => adca(adog());

  internal static unsafe void adjb(Application* A_0, ahu* A_1) => adcb(adog(), A_1);

  internal static unsafe void adjd(Application* A_0, dorviza_ustring* A_1) => adce(adog(), A_1);
}
