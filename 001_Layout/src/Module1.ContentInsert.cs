/*
 * Provides small pointer-level helpers that act as container, iterator and allocator operations
 * over raw native memory for content-insert parameters, file references, entities, page views and
 * related records. Every allocation helper follows one pattern: it checks the element count
 * against an overflow limit and multiplies by a fixed element size of 64, 48, 24, 16 or 8 bytes.
 * It then sends blocks of 4096 bytes or more to acgn, smaller nonzero blocks to @new, and a zero
 * size to a null pointer. Each iterator shown keeps one address in its first 8 bytes; step helpers
 * add or subtract the element size, and comparison helpers compare those stored addresses. Most
 * other methods only reinterpret a pointer as another container or allocator type, or forward to
 * another Module1 helper. afau adds UI logic: it folds two entity-type checks on the active page
 * view into a four-valued selection type.
 */
using System;
using bn = global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;

internal unsafe partial class Module1
{
  internal static layout.ContentInsertControllerBase.InsertContentParams* aesk(std.bbp* allocator, ulong _Count)
  {
    layout.ContentInsertControllerBase.InsertContentParams* insertContentParamsPtr;
    // The guard comes before the multiply so that _Count * 64 cannot wrap around ulong. This limit
    // is the same value aesm reports as the maximum count.
    if (_Count > ulong.MaxValue / 64UL)
      abuo();
    ulong size = _Count * 64UL;
    void* block;
    // The 4096-byte split decides which allocator gets the block, so whatever frees it must match
    // the path chosen here.
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    insertContentParamsPtr = (layout.ContentInsertControllerBase.InsertContentParams*) block;
    return insertContentParamsPtr;
  }

  internal static std.bbp* axke(std.bbe* self) => (std.bbp*) self;

  /// <summary>
  /// Reports the largest element count aesk accepts without tripping its overflow guard; the
  /// allocator argument is ignored.
  /// </summary>
  internal static ulong aesm(std.bbp* _) => ulong.MaxValue / 64UL;

  internal static std.bbp* axkg(std.bbu* self) => (std.bbp*) self;

  internal static layout.FileReference*** aesn(layout.FileReference*** _Arg) => _Arg;

  internal static layout.FileReference** aeso(layout.FileReference** _Ptr) => _Ptr;

  internal static layout.FileReference** aesq(layout.FileReference*** _Val) => *_Val;

  /// <summary>
  /// The allocator argument is unused, and the element work is passed to axkh.
  /// </summary>
  internal static void aess(std.bbp* _, layout.ContentInsertControllerBase.InsertContentParams* _Ptr, layout.ContentInsertControllerBase.InsertContentParams* _Val) => axkh(_Ptr, _Val);

  internal static layout.ContentInsertControllerBase.InsertContentParams* aesu(layout.ContentInsertControllerBase.InsertContentParams** _It) => *_It;

  internal static layout.ContentInsertControllerBase.InsertContentParams* aesw(layout.ContentInsertControllerBase.InsertContentParams** _It) => *_It;

  /// <summary>
  /// Converts an element count to a byte size for 64-byte elements with the same overflow guard as
  /// aesk; for example, 3 becomes 192.
  /// </summary>
  internal static ulong aesx(ulong _Count)
  {
    if (_Count > ulong.MaxValue / 64UL)
      abuo();
    return _Count * 64UL;
  }

  internal static layout.FileReference** aetc(layout.FileReference** _Arg) => _Arg;

  /// <summary>
  /// Copies the pointer stored at _Val into the slot at _Ptr; the allocator argument plays no part.
  /// </summary>
  internal static void aetd(std.bbh* _, layout.FileReference** _Ptr, layout.FileReference** _Val) => *_Ptr = *_Val;

  internal static void* aete(layout.ContentInsertControllerBase.InsertContentParams* _It) => (void*) _It;

  internal static layout.ContentInsertControllerBase.InsertContentParams** aetf(layout.ContentInsertControllerBase.InsertContentParams** _Arg) => _Arg;

  internal static void* aeti(layout.FileReference** _It) => (void*) _It;

  internal static layout.ContentInsertControllerBase.InsertContentParams* aetj(layout.ContentInsertControllerBase.InsertContentParams* _Arg) => _Arg;

  /// <summary>
  /// Like aess, but forwards to aemx instead of axkh.
  /// </summary>
  internal static void aetk(std.bbp* _, layout.ContentInsertControllerBase.InsertContentParams* _Ptr, layout.ContentInsertControllerBase.InsertContentParams* _Val) => aemx(_Ptr, _Val);

  /// <summary>
  /// Placement delete frees nothing, because placement new never allocated.
  /// </summary>
  internal static void delete(void* _Ptr, void* _Place, __clr_placement_new_t _Tag)
  {
  }

  /// <summary>
  /// Placement new returns _Where unchanged and ignores the size, so the caller must supply enough
  /// space.
  /// </summary>
  internal static void* @new(ulong _, void* _Where, __clr_placement_new_t __1) => _Where;

  /// <summary>
  /// Clears only the first 4 bytes of the color, then returns the same pointer so calls can be
  /// chained.
  /// </summary>
  internal static dorviza.utils.CColor* aetm(dorviza.utils.CColor* color)
  {
    *(int*) color = 0;
    return color;
  }

  /// <summary>
  /// Passes the same address as both the list and the allocator view to aewe.
  /// </summary>
  internal static void aett(std.bcl* self) => aewe((std.bct*) self, (std.bcu*) self);

  /// <summary>
  /// Stores the controller address in the object's single 8-byte slot, so the object is only a
  /// wrapper around that pointer.
  /// </summary>
  internal static layout.ja.__l2.bcm* aeud(layout.ja.__l2.bcm* self, layout.GroupUIController* _This)
  {
    *(long*) self = (long) _This;
    return self;
  }

  internal static void aeue(std.bcn* self) => aevf((std.bco*) self);

  /// <summary>
  /// The key and data arguments are ignored; only the controller reaches aeua.
  /// </summary>
  internal static void aeuh(layout.GroupUIController* controller, sbyte* key, void* data)
  {
    aeua(controller);
  }

  internal static void aeuj(std.bco* self) => aevf(self);

  /// <summary>
  /// True when both iterators hold the same stored address.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aeuk(std.bcp* self, std.bcp* _Right) => (byte) (*(long*) self == *(long*) _Right ? 1 : 0) != 0;

  /// <summary>
  /// Returns the address 32 bytes past the node address held in the iterator, where this accessor
  /// reads the stored value.
  /// </summary>
  internal static dorviza.utils.are* aeuo(std.bcq* self) => (dorviza.utils.are*) (*(long*) self + 32L);

  /// <summary>
  /// Writes whatever aewc returns for _Keyval into result as a raw address.
  /// </summary>
  internal static std.bcp* aeuq(std.bcr* self, std.bcp* result, dorviza.utils.are* _Keyval)
  {
    *(long*) result = (long) aewc(self, _Keyval);
    return result;
  }

  /// <summary>
  /// Copies the first 8 bytes of the container into result, giving an iterator that starts from
  /// that stored address.
  /// </summary>
  internal static std.bcp* aeuu(std.bcr* self, std.bcp* result)
  {
    *(long*) result = *(long*) self;
    return result;
  }

  internal static void aeuv(std.bcr* self) => aewe((std.bct*) self, (std.bcu*) self);

  /// <summary>
  /// Inverse of aevm: true when the stored addresses differ.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aeuw(std.aka* self, std.aka* _Right) => (byte) ((*(long*) self == *(long*) _Right ? (byte) 1 : (byte) 0) == (byte) 0 ? 1 : 0) != 0;

  /// <summary>
  /// Advances in place through aevn and returns the same iterator for chaining.
  /// </summary>
  internal static std.aka* aeux(std.aka* self)
  {
    aevn((std.alh*) self);
    return self;
  }

  /// <summary>
  /// Uses the same 32-byte offset from the stored node address as aeuo.
  /// </summary>
  internal static layout.Entity** aeuy(std.aka* self) => (layout.Entity**) (*(long*) self + 32L);

  /// <summary>
  /// Steps forward by one 16-byte element.
  /// </summary>
  internal static std.aji* aevb(std.aji* self)
  {
    *(long*) self += 16L;
    return self;
  }

  internal static dorviza.utils.alb* aevc(std.aji* self) => *(dorviza.utils.alb**) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aevd(std.ajh* self, std.ajh* _Right) => (byte) ((*(long*) self == *(long*) _Right ? (byte) 1 : (byte) 0) == (byte) 0 ? 1 : 0) != 0;

  /// <summary>
  /// Stores only the node address; the list argument is ignored, and aevg below does the same.
  /// </summary>
  internal static std.bcp* aeve(std.bcp* self, std.bcs* _Pnode, std.bct* _Plist)
  {
    *(long*) self = (long) _Pnode;
    return self;
  }

  internal static std.bcq* aevg(std.bcq* self, std.bcs* _Pnode, std.bct* _Plist)
  {
    *(long*) self = (long) _Pnode;
    return self;
  }

  /// <summary>
  /// Intentionally has no effect on the node.
  /// </summary>
  internal static void aevh(std.bct* self, std.bcs* _Ptr)
  {
  }

  internal static std.bct* aevj(std.bcr* self) => (std.bct*) self;

  internal static std.bct* axki(std.bcr* self) => (std.bct*) self;

  internal static std.bcu* aevk(std.bcr* self) => (std.bcu*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aevm(std.aka* self, std.aka* _Right) => (byte) (*(long*) self == *(long*) _Right ? 1 : 0) != 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aevo(std.ajh* self, std.ajh* _Right) => (byte) (*(long*) self == *(long*) _Right ? 1 : 0) != 0;

  internal static std.ajh* aevp(std.ajh* self)
  {
    *(long*) self += 16L;
    return self;
  }

  internal static dorviza.utils.alb* aevq(std.ajh* self) => *(dorviza.utils.alb**) self;

  internal static std.bcu* aevv(std.bcx* self) => (std.bcu*) self;

  /// <summary>
  /// Replaces the container's first word with the address aewi returns for its allocator view.
  /// </summary>
  internal static void aevw(std.bcr* self) => *(long*) self = (long) aewi((std.bcu*) self);

  internal static void aevy(std.ajh* self, std.ajh* _Right)
  {
  }

  internal static std.bct* aewf(std.bct* _Val) => _Val;

  internal static std.bct* aewg(std.bct* _Val) => _Val;

  internal static std.bcs* aewk(std.bcu* allocator, ulong _Count)
  {
    std.bcs* bcsPtr;
    if (_Count > ulong.MaxValue / 48UL)
      abuo();
    ulong size = _Count * 48UL;
    void* block;
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    bcsPtr = (std.bcs*) block;
    return bcsPtr;
  }

  internal static dorviza.utils.are* aewm(dorviza.utils.are* _Arg) => _Arg;

  internal static layout.ja.__l2.bcm* aewp(layout.ja.__l2.bcm* _Arg) => _Arg;

  /// <summary>
  /// Exchanges the value: it writes the new pointer and returns the previous one, so the caller can
  /// take over the old node.
  /// </summary>
  internal static std.bcs* aewt(std.bcs** _Val, std.bcs** _New_val)
  {
    long old = (long) *_Val;
    *_Val = *_New_val;
    return (std.bcs*) old;
  }

  /// <summary>
  /// Frees 48 bytes at _Ptr, the size of one element from aewk; the allocator argument is unused.
  /// </summary>
  internal static void aewv(std.bcu* _Al, std.bcs* _Ptr)
  {
    Module1.delete((void*) _Ptr, 48UL);
  }

  internal static std.bcv* aeww(std.bcv* _Arg) => _Arg;

  internal static void aewx(std.bcs** _Obj, std.bcs** _Val) => *_Obj = *_Val;

  /// <summary>
  /// Frees the 16-byte object only when _Dealloc is true; otherwise the call does nothing.
  /// </summary>
  internal static void aewy(std.bdc* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
  {
    if (!_Dealloc)
      return;
    Module1.delete((void*) self, 16UL);
  }

  internal static dorviza.utils.are* aexg(dorviza.utils.are* _Val) => _Val;

  internal static std.bcv* aexk(std.bcr* self) => (std.bcv*) self;

  internal static std.bcu* aexn(std.bcu* self) => self;

  internal static dorviza.utils.are* aexo(dorviza.utils.are* _Val) => _Val;

  internal static void aexp(std.bdi* self) => aexq((std.bde*) self);

  internal static std.bcv* aexs(std.bcz* self) => (std.bcv*) self;

  /// <summary>
  /// Same 48-byte limit as aewk's guard, reached through the container instead of the allocator.
  /// </summary>
  internal static ulong aexv(std.bcr* _) => ulong.MaxValue / 48UL;

  internal static std.bcu* axkj(std.bcr* self) => (std.bcu*) self;

  internal static ulong aexw(std.bcu* _) => ulong.MaxValue / 48UL;

  internal static std.bcu* axkk(std.bcx* self) => (std.bcu*) self;

  internal static dorviza.utils.are* aexz(dorviza.utils.are* _Arg) => _Arg;

  internal static std.bcp* aeyc(std.bcp* _Arg) => _Arg;

  internal static bool* aeyd(bool* _Arg) => _Arg;

  /// <summary>
  /// Returns true whatever the argument is.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aeye(layout.ja.__l2.bcm* _Arg) => true;

  internal static dorviza.utils.are* aeyg(dorviza.utils.are* _Val) => _Val;

  internal static void aeyi(std.bcs** _Obj)
  {
  }

  internal static std.bcs** aeyj(std.bcs** _Val) => _Val;

  internal static void* aeyk(std.bcs** _It) => (void*) _It;

  internal static std.bcs** aeyl(std.bcs** _Arg) => _Arg;

  internal static layout.ja.__l2.bcm* aeym(layout.ja.__l2.bcm* _Val) => _Val;

  internal static layout.Entity** aeyn(layout.Entity** _Arg) => _Arg;

  /// <summary>
  /// Dereferences _Arg once and passes the entity pointer, together with the stored function
  /// object, to aeuc.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aeyo(layout.ja.__l2.bcm* _Func, layout.Entity** _Arg) => aeuc(_Func, *_Arg);

  internal static layout.ja.__l2.bcm* aeyp(layout.ja.__l2.bcm* _Arg) => _Arg;

  /// <summary>
  /// Same exchange as aewt, but the new value arrives as a void pointer and is cast to a node
  /// pointer.
  /// </summary>
  internal static std.bcs* aeys(std.bcs** _Val, void** _New_val)
  {
    long old = (long) *_Val;
    *_Val = (std.bcs*) *_New_val;
    return (std.bcs*) old;
  }

  internal static std.bcw* aeyt(std.bcw* self) => self;

  /// <summary>
  /// Copy overload: it duplicates the single 8-byte controller address held by _Other.
  /// </summary>
  [bn.SpecialName]
  internal static layout.ja.__l2.bcm* aeud(layout.ja.__l2.bcm* self, layout.ja.__l2.bcm* _Other)
  {
    *(long*) self = *(long*) _Other;
    return self;
  }

  internal static std.bcs** aeyx(std.bcs** _Arg) => _Arg;

  internal static void aeyz(std.bcs** _Obj, std.bcs** _Val) => *_Obj = *_Val;

  internal static std.bcs** aeza(std.bcs** _Arg) => _Arg;

  /// <summary>
  /// Same as aeyo with renamed parameters.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aezb(layout.ja.__l2.bcm* _Obj, layout.Entity** _Arg1) => aeuc(_Obj, *_Arg1);

  internal static layout.ja.__l2.bcm* aezc(layout.ja.__l2.bcm* _Arg) => _Arg;

  internal static layout.ja.__l2.bcm* aezd(layout.ja.__l2.bcm* _Arg) => _Arg;

  internal static void* aeze(dorviza.utils.are* _It) => (void*) _It;

  /// <summary>
  /// Passes the controller, viewed as an observer, to apmp together with the value apqf returns.
  /// </summary>
  internal static void afar(layout.LinearDimensionStyleController* controller) => apmp(apqf(), (dorviza.IObserver*) controller);

  /// <summary>
  /// Returns 0 when there is no active page view; otherwise it checks entity types 40 and 39 with
  /// apyr on that view.
  /// </summary>
  internal static layout.LinearDimensionStyleController.SelectionType afau(layout.LinearDimensionStyleController* controller)
  {
    layout.LinearDimensionStyleController.SelectionType selectionType = (layout.LinearDimensionStyleController.SelectionType) 0;
    layout.PageViewController* pageView = Module1.ActiveViewController;
    if (pageView != null)
    {
      bool flag1 = apyr(pageView, (layout.EntityType) 40, true);
      bool flag2 = apyr(pageView, (layout.EntityType) 39, true);
      // Combines the two checks as follows: type 40 alone gives 1, type 39 alone gives 2, both
      // give 3, and neither keeps 0.
      selectionType = !flag1 ? (!flag2 ? selectionType : (layout.LinearDimensionStyleController.SelectionType) 2) : (!flag2 ? (layout.LinearDimensionStyleController.SelectionType) 1 : (layout.LinearDimensionStyleController.SelectionType) 3);
    }
    return selectionType;
  }

  internal static double afdm() => 2.220446049250313E-16;

  /// <summary>
  /// Hands afdp to _atexit_m.
  /// </summary>
  internal static void afdo() => _atexit_m(&afdp);

  internal static void afdy(std.bga* vector, layout.SkpModelRef** _Val) => aflr(vector, _Val);

  internal static void afdz(std.bga* vector) => afhb(vector);

  /// <summary>
  /// True when the two stored addresses differ.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool afeb(std.bgg* self, std.bgg* _Right) => (byte) ((byte) (*(long*) self == *(long*) _Right ? 1 : 0) == 0 ? 1 : 0) != 0;

  internal static layout.FileReference** afed(std.bgg* self) => *(layout.FileReference***) self;

  /// <summary>
  /// Builds an iterator from the vector's first pointer, the start of its elements.
  /// </summary>
  internal static std.bgg* afef(std.bbf* vector, std.bgg* result)
  {
    *(long*) result = *(long*) vector;
    return result;
  }

  internal static void afeg(std.bbf* vector, layout.FileReference** _Val) => aflv(vector, _Val);

  internal static std.bgl* afei(std.bgk* vector) => *(std.bgl**) vector;

  /// <summary>
  /// Indexes 16-byte elements from the vector's base pointer with no bounds check; for example,
  /// _Pos 3 gives base + 48.
  /// </summary>
  internal static std.bgl* afej(std.bgk* vector, ulong _Pos) => (std.bgl*) ((long) (_Pos * 16UL) + *(long*) vector);

  internal static std.bes* afel(std.bgk* vector, std.bes* result)
  {
    apzb(result, *(std.bgl**) vector, (std._Container_base0*) vector);
    return result;
  }

  internal static void afem(std.bgk* vector, std.bgl* _Val) => afmf(vector, _Val);

  internal static void afen(std.bgk* vector) => afhi(vector);

  internal static std.bgq* afeq(std.bgp* vector) => *(std.bgq**) vector;

  internal static void afer(std.bgp* vector) => afhj(vector);

  internal static void afet(std.bgr* vector, dorviza.utils.akc* _Val) => afmj(vector, _Val);

  internal static void afeu(std.bgr* vector) => afhk(vector);

  internal static void afey(std.bbg* vector, layout.PlacedFileReference** _Val) => afmm(vector, _Val);

  internal static void afez(std.bbg* vector) => afhm(vector);

  /// <summary>
  /// Steps forward by one 4-byte element.
  /// </summary>
  internal static std.beu* affb(std.beu* self)
  {
    *(long*) self += 4L;
    return self;
  }

  internal static uint* affc(std.beu* self) => *(uint**) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool affd(std.bgv* self, std.bgv* _Right) => (byte) ((byte) (*(long*) self == *(long*) _Right ? 1 : 0) == 0 ? 1 : 0) != 0;

  /// <summary>
  /// Steps backward by one 8-byte element; afff below does the same.
  /// </summary>
  internal static std.bff* affe(std.bff* self)
  {
    *(long*) self += -8L;
    return self;
  }

  internal static std.bev* afff(std.bev* self)
  {
    *(long*) self += -8L;
    return self;
  }

  internal static layout.QuadTree.NodeItem** affg(std.bev* self) => *(layout.QuadTree.NodeItem***) self;

  internal static void affh(std.bgw* vector) => afhu(vector);

  internal static layout.Document** affj(std.aqh* vector) => *(layout.Document***) vector;

  internal static void affl(std.aqh* vector, layout.Document** _Val) => afmo(vector, _Val);

  internal static layout.PageViewController** affo(std.aqk* vector) => *(layout.PageViewController***) vector;

  internal static void affr(std.aqk* vector, layout.PageViewController** _Val) => afmu(vector, _Val);

  internal static void axkm(std.aqk* vector, layout.PageViewController** _Val) => afmv(vector, _Val);

  internal static void affs(std.aqk* vector) => afhx(vector);

  internal static layout.RenderNode* affu(std.bhs* vector) => *(layout.RenderNode**) vector;

  /// <summary>
  /// Same 16-byte indexing as afej without a bounds check, so _Pos must be below the element count.
  /// </summary>
  internal static layout.FindTextData* GetFindTextDataAt(std.bii* vector, ulong _Pos) => (layout.FindTextData*) ((long) (_Pos * 16UL) + *(long*) vector);

  internal static layout.QuadTree* affy(std.ari* self) => *(layout.QuadTree**) self;

  internal static uint* afga(std.ary* vector) => *(uint**) vector;

  internal static uint* axko(std.ary* vector) => *(uint**) vector;

  /// <summary>
  /// Uses amje to build the iterator from the vector's first pointer.
  /// </summary>
  internal static std.beu* afgc(std.ary* vector, std.beu* result)
  {
    amje(result, *(uint**) vector, (std._Container_base0*) vector);
    return result;
  }

  /// <summary>
  /// Steps backward by one 16-byte element.
  /// </summary>
  internal static std.akh* afge(std.akh* self)
  {
    *(long*) self += -16L;
    return self;
  }

  internal static std.akl* afgg(std.akl* self)
  {
    *(long*) self += -16L;
    return self;
  }

  internal static dorviza.utils.alb* afgi(std.akj* vector) => *(dorviza.utils.alb**) vector;

  /// <summary>
  /// Returns base + _Pos * 16; for example, _Pos 2 gives base + 32.
  /// </summary>
  internal static dorviza.utils.alb* afgj(std.akj* vector, ulong _Pos) => (dorviza.utils.alb*) ((long) (_Pos * 16UL) + *(long*) vector);

  internal static dorviza.utils.alb* afgn(std.akj* vector) => *(dorviza.utils.alb**) vector;

  /// <summary>
  /// Plain begin iterator: it copies the first pointer directly.
  /// </summary>
  internal static std.ajh* afgr(std.akj* vector, std.ajh* result)
  {
    *(dorviza.utils.alb**) result = *(dorviza.utils.alb**) vector;
    return result;
  }

  /// <summary>
  /// Overload that builds the iterator through ajxw instead of a direct copy.
  /// </summary>
  internal static std.aji* afgr(std.akj* vector, std.aji* result)
  {
    ajxw(result, *(dorviza.utils.alb**) vector, (std._Container_base0*) vector);
    return result;
  }

  /// <summary>
  /// Insertion goes through afni, and this wrapper only returns the result buffer.
  /// </summary>
  internal static std.aji* afgt(std.akj* vector, std.aji* result, std.ajh _Where, dorviza.utils.alb* _Val)
  {
    afni(vector, result, _Where, _Val);
    return result;
  }

  internal static void afgu(std.akj* vector, dorviza.utils.alb* _Val) => afnj(vector, _Val);

  internal static void afgv(std.akj* vector) => afig(vector);

  /// <summary>
  /// Limit for 8-byte elements, so multiplying by 8 stays within ulong.
  /// </summary>
  internal static ulong afhd(std.bga* _) => ulong.MaxValue / 8UL;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool afhf(std.bgg* self, std.bgg* _Right) => (byte) (*(long*) self == *(long*) _Right ? 1 : 0) != 0;

  /// <summary>
  /// Steps forward by one 8-byte element.
  /// </summary>
  internal static std.bgg* afec(std.bgg* self)
  {
    *(long*) self += 8L;
    return self;
  }

  /// <summary>
  /// Stores _Parg as the iterator position; the container argument is ignored.
  /// </summary>
  internal static std.bgg* afhg(std.bgg* self, layout.FileReference** _Parg, std._Container_base0* _Pvector)
  {
    *(layout.FileReference***) self = _Parg;
    return self;
  }

  internal static std.bix* afhh(std.bix* self, std.bgl* _Parg, std._Container_base0* _Pvector)
  {
    *(std.bgl**) self = _Parg;
    return self;
  }

  internal static ulong afho(std.bbg* _) => ulong.MaxValue / 8UL;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool afhq(std.bgv* self, std.bgv* _Right) => (byte) (*(long*) self == *(long*) _Right ? 1 : 0) != 0;

  /// <summary>
  /// Steps forward by one 4-byte element.
  /// </summary>
  internal static std.bgv* afhr(std.bgv* self)
  {
    *(long*) self += 4L;
    return self;
  }

  internal static uint* afhs(std.bgv* self) => *(uint**) self;

  internal static std.bgv* afht(std.bgv* self, uint* _Parg, std._Container_base0* _Pvector)
  {
    *(uint**) self = _Parg;
    return self;
  }

  internal static std.bjj* afhv(std.aqk* vector) => (std.bjj*) vector;

  /// <summary>
  /// Intentionally a no-op for these page-view pointer ranges.
  /// </summary>
  internal static void afhw(std.aqk* _, layout.PageViewController** __1, layout.PageViewController** __2)
  {
  }

  internal static std.ali* afhy(std.ali* self, std.ali* _Al) => self;

  internal static std.bir* afhz(std.bir* self) => self;

  internal static std.ajg* afia(std.ajg* self)
  {
    *(long*) self += -16L;
    return self;
  }

  internal static dorviza.utils.aoe* afib(std.ajg* self) => *(dorviza.utils.aoe**) self;

  /// <summary>
  /// Steps backward by one 16-byte element.
  /// </summary>
  internal static std.aji* afid(std.aji* self)
  {
    *(long*) self += -16L;
    return self;
  }

  internal static std.ajh* afie(std.ajh* self, dorviza.utils.alb* _Parg, std._Container_base0* _Pvector)
  {
    *(dorviza.utils.alb**) self = _Parg;
    return self;
  }

  /// <summary>
  /// Limit for 16-byte elements.
  /// </summary>
  internal static ulong afii(std.akj* _) => ulong.MaxValue / 16UL;

  /// <summary>
  /// Maps -1 to 0 and returns any other value unchanged; for example, -1 becomes 0, and 5 stays 5.
  /// </summary>
  internal static int afiq(int* _Meta)
  {
    int value = *_Meta;
    int result;
    if (value == -1)
      result = 0;
    else
      result = value;
    return result;
  }

  internal static std.bkd* afit(std.bga* vector) => (std.bkd*) vector;

  internal static std.bkd* axkr(std.bga* vector) => (std.bkd*) vector;

  internal static ulong afiv(std.bkd* _) => ulong.MaxValue / 8UL;

  internal static layout.SkpModelRef** afiw(std.bkd* allocator, ulong _Count)
  {
    layout.SkpModelRef** numPtr;
    if (_Count > ulong.MaxValue / 8UL)
      abuo();
    ulong size = _Count * 8UL;
    void* block;
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    numPtr = (layout.SkpModelRef**) block;
    return numPtr;
  }

  internal static std.bkg* afiy(std.bkf* self) => (std.bkg*) self;

  /// <summary>
  /// Intentionally has no effect on either iterator; afju below is likewise empty.
  /// </summary>
  internal static void afja(std.bgg* self, std.bgg* _Right)
  {
  }

  internal static std.biu* afjb(std.bkj* self) => (std.biu*) self;

  internal static std.bir* afjc(std.bkk* self) => (std.bir*) self;

  internal static std.bkm* afje(std.bgk* vector) => (std.bkm*) vector;

  internal static std.bjb* afjg(std.bkn* self) => (std.bjb*) self;

  internal static std.bjd* afjh(std.bko* self) => (std.bjd*) self;

  internal static std.bkp* afji(std.bgp* vector) => (std.bkp*) vector;

  internal static std.bkq* afjk(std.bgr* vector) => (std.bkq*) vector;

  internal static std.bks* afjm(std.bkr* self) => (std.bks*) self;

  internal static std.bku* afjo(std.bbg* vector) => (std.bku*) vector;

  internal static std.bku* axky(std.bbg* vector) => (std.bku*) vector;

  internal static ulong afjq(std.bku* _) => ulong.MaxValue / 8UL;

  /// <summary>
  /// Same 8-byte pattern as afiw; for example, 600 elements need 4800 bytes and go to acgn.
  /// </summary>
  internal static layout.PlacedFileReference** afjr(std.bku* allocator, ulong _Count)
  {
    layout.PlacedFileReference** placedFileReferencePtr;
    if (_Count > ulong.MaxValue / 8UL)
      abuo();
    ulong size = _Count * 8UL;
    void* block;
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    placedFileReferencePtr = (layout.PlacedFileReference**) block;
    return placedFileReferencePtr;
  }

  internal static std.bjh* afjt(std.bkw* self) => (std.bjh*) self;

  internal static void afju(std.bgv* self, std.bgv* _Right)
  {
  }

  internal static std.bkx* afjv(std.bgw* vector) => (std.bkx*) vector;

  internal static std.bjj* afjx(std.bky* self) => (std.bjj*) self;

  internal static std.bju* afka(std.blk* self) => (std.bju*) self;

  /// <summary>
  /// Steps backward by one 16-byte element; afkd below does the same for its iterator type.
  /// </summary>
  internal static std.ajf* afkb(std.ajf* self)
  {
    *(long*) self += -16L;
    return self;
  }

  internal static dorviza.utils.aoe* afkc(std.ajf* self) => *(dorviza.utils.aoe**) self;

  internal static std.ajh* afkd(std.ajh* self)
  {
    *(long*) self += -16L;
    return self;
  }

  internal static std.axc* afke(std.akj* vector) => (std.axc*) vector;

  internal static std.axc* axlc(std.akj* vector) => (std.axc*) vector;

  internal static ulong afkg(std.axc* _) => ulong.MaxValue / 16UL;

  /// <summary>
  /// Allocates room for 16-byte elements; for example, 300 need 4800 bytes and go to acgn, and 0
  /// gives null.
  /// </summary>
  internal static dorviza.utils.alb* afkh(std.axc* allocator, ulong _Count)
  {
    dorviza.utils.alb* albPtr;
    // The count is checked as a literal limit before the 16-byte multiply.
    if (_Count > 1152921504606846975UL)
      abuo();
    ulong size = _Count * 16UL;
    void* block;
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    albPtr = (dorviza.utils.alb*) block;
    return albPtr;
  }

  internal static std.po* afkj(std.po* self, std.po* _Al) => self;

  internal static std.bkd* afkl(std.blm* self) => (std.bkd*) self;

  internal static std.bkd* axld(std.blm* self) => (std.bkd*) self;

  /// <summary>
  /// Same 8-byte allocation pattern, here for std.bgb elements.
  /// </summary>
  internal static std.bgb* afkn(std.bkg* allocator, ulong _Count)
  {
    std.bgb* bgbPtr;
    if (_Count > ulong.MaxValue / 8UL)
      abuo();
    ulong size = _Count * 8UL;
    void* block;
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    bgbPtr = (std.bgb*) block;
    return bgbPtr;
  }

  internal static std.bkh* afko(std.blo* self) => (std.bkh*) self;

  internal static std.bkm* afkp(std.blp* self) => (std.bkm*) self;

  internal static std.bkp* afkq(std.blq* self) => (std.bkp*) self;

  internal static std.bkq* afkr(std.blr* self) => (std.bkq*) self;

  /// <summary>
  /// Same 8-byte allocation pattern for std.azg elements.
  /// </summary>
  internal static std.azg* afks(std.bks* allocator, ulong _Count)
  {
    std.azg* azgPtr;
    if (_Count > ulong.MaxValue / 8UL)
      abuo();
    ulong size = _Count * 8UL;
    void* block;
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    azgPtr = (std.azg*) block;
    return azgPtr;
  }

  internal static std.bku* afkt(std.bls* self) => (std.bku*) self;

  internal static std.bku* axlg(std.bls* self) => (std.bku*) self;

  internal static std.bkx* afku(std.blt* self) => (std.bkx*) self;

  internal static std.axc* afkv(std.axh* self) => (std.axc*) self;

  internal static std.axc* axli(std.axh* self) => (std.axc*) self;

  internal static std.bjw* afkx(std.bkh* allocator, ulong _Count)
  {
    std.bjw* bjwPtr;
    if (_Count > ulong.MaxValue / 24UL)
      abuo();
    ulong size = _Count * 24UL;
    void* block;
    if (size >= 4096UL)
      block = acgn(size);
    else if (size != 0UL)
      block = @new(size);
    else
      block = (void*) 0;
    bjwPtr = (std.bjw*) block;
    return bjwPtr;
  }

  internal static layout.PageViewController** aflb(std.aqi* _It) => *(layout.PageViewController***) _It;

  internal static layout.PageViewController** aflc(std.aqi* _It) => *(layout.PageViewController***) _It;

  /// <summary>
  /// True when the two iterator addresses differ; aflg and aflm apply the same test to their own
  /// iterator types.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aflf(std.bff* _Left, std.bff* _Right) => (byte) ((byte) (*(long*) _Left == *(long*) _Right ? 1 : 0) == 0 ? 1 : 0) != 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aflg(std.akl* _Left, std.akl* _Right) => (byte) ((byte) (*(long*) _Left == *(long*) _Right ? 1 : 0) == 0 ? 1 : 0) != 0;

  internal static dorviza.utils.alb* afli(std.aji* _It) => *(dorviza.utils.alb**) _It;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aflm(std.akh* _Left, std.akh* _Right) => (byte) ((byte) (*(long*) _Left == *(long*) _Right ? 1 : 0) == 0 ? 1 : 0) != 0;

  /// <summary>
  /// Reads the stored element address; aflp below is identical.
  /// </summary>
  internal static layout.Document** aflo(std.azi* _It) => *(layout.Document***) _It;

  internal static layout.Document** aflp(std.azi* _It) => *(layout.Document***) _It;
}
