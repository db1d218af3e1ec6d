/*
 * Low-level helpers on Module1 that work on raw pointers and fixed-size memory blocks, plus a few
 * user-interface actions built on them. The allocators take an element count, check it against the
 * largest count whose byte size still fits in a ulong, multiply by the element size, and then
 * allocate. Blocks of 4096 bytes or more go through acgn, smaller ones through @new, and a zero
 * size gives null. Other helpers swap or copy pointer-sized slots, or read a value stored at a
 * fixed offset behind a pointer. GCHandle wrappers keep a DocContainer reachable from an unmanaged
 * slot. The action methods toggle style flags, answer an unlock-group prompt, create tools and
 * register them with the tool manager, and lazily create one shared PromptController kept in
 * Module1.kza.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using dorviza.utils;
using layout;

internal partial class Module1
{
	internal unsafe static char* agmu(std.po* a, ulong _Count)
	{
		// 9223372036854775807 is ulong.MaxValue divided by 2, rounded down, so any count at or
		// below it doubles without wrapping; a larger count calls abuo before the multiplication.
		if (_Count > 9223372036854775807UL)
		{
			Module1.abuo();
		}
		ulong num = _Count * 2UL;
		void* result;
		// The 4096-byte threshold is the same in every sized allocator in this class, so each
		// block must be released by the path that matches its size.
		if (num >= 4096UL)
		{
			result = Module1.acgn(num);
		}
		else if (num != 0UL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (char*)result;
	}

	internal unsafe static void* agmv(char** _It)
	{
		return (void*)_It;
	}

	internal unsafe static char** agmw(char** _Val)
	{
		return _Val;
	}

	internal unsafe static char** agmx(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the pointer value held in a into the slot _Obj; the same 8-byte copy pattern appears
	/// below for bre, bsf, akz, Entity and Group slots.
	/// </summary>
	internal unsafe static void agmy(char** _Obj, char** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal unsafe static void agmz(char* _Ptr, ulong _Size)
	{
	}

	internal unsafe static std._Facet_base** agnd(std._Facet_base** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.qp* agne(std.qp* a, std._Zero_then_variadic_args_t __unnamed000, std._Facet_base** b)
	{
		*(long*)a = *(long*)b;
		return a;
	}

	internal unsafe static std.qm* agnf(std.qm* a, std._Facet_base* _Ptr)
	{
		*(long*)a = (long)((ulong)_Ptr);
		return a;
	}

	internal unsafe static std.qq* agnh(std.qp* a)
	{
		return (std.qq*)a;
	}

	/// <summary>
	/// Exchange: stores the pointer held in _New_val into _Val and returns the pointer that was
	/// there before, so the caller takes over the old value.
	/// </summary>
	internal unsafe static std._Facet_base* agnj(std._Facet_base** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std._Facet_base*)result;
	}

	/// <summary>
	/// Takes the stored pointer out and zeroes the slot, so the holder no longer refers to the
	/// object and the caller alone owns it.
	/// </summary>
	internal unsafe static std._Facet_base* agnk(std.qm* a)
	{
		long result = *(long*)a;
		*(long*)a = 0L;
		return (std._Facet_base*)result;
	}

	internal unsafe static char* agnl(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.po* axlk(std.pa* a)
	{
		return (std.po*)a;
	}

	internal unsafe static std.po* axll(std.mn* a)
	{
		return (std.po*)a;
	}

	internal unsafe static void agnn(char** _Obj)
	{
	}

	internal unsafe static void agnt(std.pe._Bxty* a)
	{
	}

	internal unsafe static void agnu(std.pe* a)
	{
	}

	internal unsafe static void agnv(std.pa* a)
	{
	}

	internal unsafe static void agnw(std.pe* a)
	{
	}

	/// <summary>
	/// Copies exactly one 2-byte char from _Right to _Left.
	/// </summary>
	internal unsafe static void agnx(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	/// <summary>
	/// Keeps only the low 8 bits of the int, for example 0x141 becomes 0x41.
	/// </summary>
	internal unsafe static sbyte agoe(int* _Meta)
	{
		return (sbyte)(*_Meta);
	}

	/// <summary>
	/// Reads the char as an unsigned byte before widening, so 0xFF gives 255 and not -1; the result
	/// therefore never equals the -1 that agog returns.
	/// </summary>
	internal unsafe static int agof(sbyte* _Ch)
	{
		return (int)((byte)(*_Ch));
	}

	internal static int agog()
	{
		return -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool agoh(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	internal unsafe static void delete(void* A_0, void* A_1, aa.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Placement form: allocates nothing and hands back _Where, so construction happens in memory
	/// the caller already owns; the matching delete overloads do nothing.
	/// </summary>
	internal unsafe static void* @new(ulong __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void agok(std.bqz* a)
	{
		Module1.agpk((std.brf*)a, (std.bri*)a);
	}

	/// <summary>
	/// Returns the shared PromptController in Module1.kza and creates it on the first call. Later
	/// calls return the stored pointer unchanged.
	/// </summary>
	internal unsafe static PromptController* agom()
	{
		if (Module1.kza == null)
		{
			// 24 bytes are allocated and then initialised in place by agoi.
			PromptController* ptr = (PromptController*)Module1.@new(24UL);
			bool flag = false;
			PromptController* kza;
			// flag is set only after agoi returns; if agoi throws, flag stays false and the
			// finally block frees the 24 bytes before the exception moves on.
			try
			{
				if (ptr != null)
				{
					kza = Module1.agoi(ptr);
					flag = true;
				}
				else
				{
					kza = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)ptr, 24UL);
				}
			}
			// If @new gave null, kza is stored as null and the next call tries to create it again.
			Module1.kza = kza;
		}
		return Module1.kza;
	}

	/// <summary>
	/// Treats the first 8 bytes of a as a node pointer and returns the address 32 bytes into that
	/// node; agoz and agpf use the same offset.
	/// </summary>
	internal unsafe static std.brb* agop(std.bra* a)
	{
		return (std.brb*)(void*)((byte*)((void*)(*(long*)a)) + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool agoq(std.brc* a, std.brc* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	/// <summary>
	/// Writes the node pointer returned by agpj for _Keyval into b and returns b, so the caller
	/// gets the lookup result in place.
	/// </summary>
	internal unsafe static std.bra* agot(std.brd* a, std.bra* b, PromptID* _Keyval)
	{
		*(long*)b = Module1.agpj(a, _Keyval);
		return b;
	}

	internal unsafe static std.bra* agou(std.brd* a, std.bra* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal unsafe static void agov(std.brd* a)
	{
		Module1.agpk((std.brf*)a, (std.bri*)a);
	}

	internal unsafe static std.bra* agow(std.bra* a, std.bre* A_0, std.brf* A_1)
	{
		*(long*)a = (long)((ulong)A_0);
		return a;
	}

	internal unsafe static std.brc* agox(std.brc* a, std.bre* A_0, std.brf* A_1)
	{
		*(long*)a = (long)((ulong)A_0);
		return a;
	}

	internal unsafe static std.brb* agoy(std.brb* _Val)
	{
		return _Val;
	}

	internal unsafe static std.brb* agoz(std.bra* a)
	{
		return (std.brb*)(void*)((byte*)((void*)(*(long*)a)) + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool agpa(std.brc* a, std.brc* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}

	internal unsafe static std.brh* agpb(std.brh* a, std.bre* _Pnode, std.brf* _Plist)
	{
		*(long*)a = (long)((ulong)_Pnode);
		return a;
	}

	internal unsafe static std.brf* agpc(std.brd* a)
	{
		return (std.brf*)a;
	}

	internal unsafe static std.bri* agpd(std.brd* a)
	{
		return (std.bri*)a;
	}

	internal unsafe static std.brb* agpf(std.brc* a)
	{
		return (std.brb*)(void*)((byte*)((void*)(*(long*)a)) + 32L);
	}

	internal unsafe static std.bri* agpg(std.brk* a)
	{
		return (std.bri*)a;
	}

	internal unsafe static void agph(std.brd* a)
	{
		*(long*)a = Module1.agpo((std.bri*)a);
	}

	internal unsafe static std.brb* agpl(std.brb* _Val)
	{
		return _Val;
	}

	internal unsafe static std.brf* agpm(std.brf* _Val)
	{
		return _Val;
	}

	internal unsafe static std.brf* axlm(std.brd* a)
	{
		return (std.brf*)a;
	}

	/// <summary>
	/// Allocates _Count blocks of 72 bytes each; delete in agqk releases them with the same 72-byte
	/// size.
	/// </summary>
	internal unsafe static std.bre* agpt(std.bri* a, ulong _Count)
	{
		// 256204778801521550 is ulong.MaxValue divided by 72, rounded down, the same limit that
		// agpy and agpz report, so a count at the limit still multiplies without wrapping.
		if (_Count > 256204778801521550UL)
		{
			Module1.abuo();
		}
		ulong num = _Count * 72UL;
		void* result;
		if (num >= 4096UL)
		{
			result = Module1.acgn(num);
		}
		else if (num != 0UL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bre*)result;
	}

	internal unsafe static void agpu(std.brp* a)
	{
		Module1.agpv((std.bro*)a);
	}

	internal unsafe static ulong agpy(std.brd* a)
	{
		return 256204778801521550UL;
	}

	internal unsafe static std.bri* axln(std.brd* a)
	{
		return (std.bri*)a;
	}

	internal unsafe static ulong agpz(std.bri* A_0)
	{
		return 256204778801521550UL;
	}

	internal unsafe static std.bri* axlo(std.brk* a)
	{
		return (std.bri*)a;
	}

	internal unsafe static PromptID* agqf(PromptID* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.brs* agqg(std.brs* a, PromptID* b)
	{
		*(long*)a = (long)b;
		return a;
	}

	/// <summary>
	/// Releases one 72-byte block made by agpt; the size must match the one used to allocate it.
	/// </summary>
	internal unsafe static void agqk(std.bri* _Al, std.bre* _Ptr)
	{
		void* v = _Ptr;
		Module1.delete(v, 72UL);
	}

	internal unsafe static std.brj* agql(std.brj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void agqm(std.bre** _Obj, std.bre** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal unsafe static void agqn(std.bre** _Obj)
	{
	}

	internal unsafe static std.bre* agqp(std.bre** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.bre*)result;
	}

	internal unsafe static std.brf* agqq(std.brf* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool agqv(std.brj* a, PromptID* _Left, PromptID* _Right)
	{
		return *(int*)_Left < *(int*)_Right;
	}

	internal unsafe static std.brj* agqw(std.brd* a)
	{
		return (std.brj*)a;
	}

	internal unsafe static std.bri* agqy(std.bri* a)
	{
		return a;
	}

	internal unsafe static std.brj* agrb(std.brm* a)
	{
		return (std.brj*)a;
	}

	internal unsafe static PromptID* agrc(std.brb* _Val)
	{
		return (PromptID*)_Val;
	}

	internal unsafe static std.bre** agrd(std.bre** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.brs* agre(std.brs* a, PromptID* _This_arg)
	{
		*(long*)a = (long)_This_arg;
		return a;
	}

	internal unsafe static std.brs* agrf(std.brs* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void agrh(std.bre** _Obj, std.bre** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal unsafe static std.bre** agri(std.bre** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bre* agrj(std.bre** _Val, std.bre** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.bre*)result;
	}

	internal unsafe static std.bre** agrl(std.bre** _Val)
	{
		return _Val;
	}

	internal unsafe static void* agrm(std.bre** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.brs* agro(std.brs* a, std._Exact_args_t __unnamed000, PromptID* _This_arg)
	{
		*(long*)a = (long)_This_arg;
		return a;
	}

	internal unsafe static void* agrp(std.brb* _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.bre** agrr(std.bre** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bru* agrs(std.bru* a, PromptID* _Arg)
	{
		*(long*)a = (long)_Arg;
		return a;
	}

	internal unsafe static PromptID* agru(std.brs* _Tuple)
	{
		return (PromptID*)(*(long*)_Tuple);
	}

	internal unsafe static std.brs* agrv(std.brs* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, bc.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool agse(ScaleUIController* a)
	{
		return Module1.agsd(a);
	}

	internal unsafe static void agsy(std.bsb* a)
	{
		Module1.agvi((std.bsg*)a, (std.bsi*)a);
	}

	/// <summary>
	/// Returns the NamedScale stored 32 bytes into the node that a points to.
	/// </summary>
	internal unsafe static NamedScale* agtj(std.bsc* a)
	{
		return (NamedScale*)(void*)((byte*)((void*)(*(long*)a)) + 32L);
	}

	internal unsafe static LengthInfo* agtk(std.bsd* a)
	{
		return (LengthInfo*)(*(long*)a);
	}

	/// <summary>
	/// Indexes an array of 32-byte LengthInfo entries, for example _Pos 3 is 96 bytes past the
	/// first entry. The position is not range-checked here.
	/// </summary>
	internal unsafe static LengthInfo* agtl(std.bsd* a, ulong _Pos)
	{
		return (LengthInfo*)((byte*)((void*)(*(long*)a)) + _Pos * 32UL);
	}

	internal unsafe static void agto(std.bsd* a, LengthInfo* _Val)
	{
		Module1.agvg(a, _Val);
	}

	internal unsafe static void agtp(std.bsd* a)
	{
		Module1.agun(a);
	}

	internal unsafe static void agtv(std.bse* a)
	{
		Module1.agvi((std.bsg*)a, (std.bsi*)a);
	}

	internal unsafe static Entity** agty(std.bsa* a)
	{
		return (Entity**)(*(long*)a);
	}

	internal unsafe static void agtz(std.bsa* a, Entity** _Val)
	{
		Module1.agvj(a, _Val);
	}

	internal unsafe static void agua(std.bsa* a)
	{
		Module1.agur(a);
	}

	internal unsafe static Group** ague(std.brz* a)
	{
		return (Group**)(*(long*)a);
	}

	internal unsafe static void aguf(std.brz* a, Group** _Val)
	{
		Module1.agvl(a, _Val);
	}

	internal unsafe static void agug(std.brz* a)
	{
		Module1.agus(a);
	}

	internal unsafe static std.bsc* agul(std.bsc* a, std.bsf* A_0, std.bsg* A_1)
	{
		*(long*)a = (long)((ulong)A_0);
		return a;
	}

	internal unsafe static std.bsh* agum(std.bsh* a, std.bsf* _Pnode, std.bsg* _Plist)
	{
		*(long*)a = (long)((ulong)_Pnode);
		return a;
	}

	internal unsafe static std.bsg* aguo(std.bse* a)
	{
		return (std.bsg*)a;
	}

	internal unsafe static std.bsg* axlp(std.bse* a)
	{
		return (std.bsg*)a;
	}

	internal unsafe static std.bsi* agup(std.bse* a)
	{
		return (std.bsi*)a;
	}

	[SpecialName]
	internal unsafe static std.ali* agut(std.ali* a, std.ali* A_0)
	{
		return a;
	}

	internal unsafe static std.bsk* aguu(std.bsd* a)
	{
		return (std.bsk*)a;
	}

	internal unsafe static std.bsi* aguw(std.bsl* a)
	{
		return (std.bsi*)a;
	}

	internal unsafe static void agux(std.bse* a)
	{
		*(long*)a = Module1.agvw((std.bsi*)a);
	}

	internal unsafe static std.bir* aguy(std.bsa* a)
	{
		return (std.bir*)a;
	}

	internal unsafe static std.bsm* aguz(std.brz* a)
	{
		return (std.bsm*)a;
	}

	internal unsafe static std.bsk* agvb(std.bsn* a)
	{
		return (std.bsk*)a;
	}

	internal unsafe static std.bir* agvc(std.bso* a)
	{
		return (std.bir*)a;
	}

	internal unsafe static std.bsm* agvd(std.bsp* a)
	{
		return (std.bsm*)a;
	}

	internal unsafe static LengthInfo* agvf(LengthInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bsg* agvq(std.bsg* _Val)
	{
		return _Val;
	}

	internal unsafe static std.bsg* agvr(std.bsg* _Val)
	{
		return _Val;
	}

	internal unsafe static void agvt(Entity** _First, Entity** _Last, std.bir* _Al)
	{
	}

	internal unsafe static void agvu(Group** _First, Group** _Last, std.bsm* _Al)
	{
	}

	internal unsafe static std.ala* agvv(std.ala* _Val)
	{
		return _Val;
	}

	internal unsafe static std.bsk* agwc(std.bsk* a)
	{
		return a;
	}

	/// <summary>
	/// Allocates _Count blocks of 104 bytes each; agwo releases them with the same 104-byte size.
	/// </summary>
	internal unsafe static std.bsf* agwd(std.bsi* a, ulong _Count)
	{
		// 177372539170284150 is ulong.MaxValue divided by 104, rounded down, and matches the limit
		// that agym and agyq return.
		if (_Count > 177372539170284150UL)
		{
			Module1.abuo();
		}
		ulong num = _Count * 104UL;
		void* result;
		if (num >= 4096UL)
		{
			result = Module1.acgn(num);
		}
		else if (num != 0UL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bsf*)result;
	}

	internal unsafe static std.bsm* agwg(std.bsm* a)
	{
		return a;
	}

	internal unsafe static LengthInfo* agwk(LengthInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void agwo(std.bsi* _Al, std.bsf* _Ptr)
	{
		void* v = _Ptr;
		Module1.delete(v, 104UL);
	}

	internal unsafe static std.ali* agwt(std.ali* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Releases one 40-byte block; agzu does the same, and both rely on the pointer having come
	/// from an allocation of exactly 40 bytes.
	/// </summary>
	internal unsafe static void agwx(std.ali* _Al, std.akz* _Ptr)
	{
		void* v = _Ptr;
		Module1.delete(v, 40UL);
	}

	internal unsafe static LengthInfo* agwy(LengthInfo* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.bsj* agxa(std.bsj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void agxb(std.bsf** _Obj, std.bsf** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal unsafe static void agxc(std.akz** _Obj, std.akz** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	/// <summary>
	/// Computes the same byte count as agwd, with the same limit check, but does not allocate.
	/// </summary>
	internal unsafe static ulong agxd(ulong _Count)
	{
		if (_Count > 177372539170284150UL)
		{
			Module1.abuo();
		}
		return _Count * 104UL;
	}

	internal unsafe static NamedScale* agxg(NamedScale* _Val)
	{
		return _Val;
	}

	internal unsafe static void agxh(std.bsd* a, LengthInfo* A_0, LengthInfo* A_1)
	{
	}

	internal unsafe static ulong agxl(std.bsd* a)
	{
		return 576460752303423487UL;
	}

	/// <summary>
	/// Allocates _Count 32-byte LengthInfo entries. 576460752303423487 is ulong.MaxValue divided by
	/// 32, rounded down, and agxl and agyj report the same value as the largest count.
	/// </summary>
	internal unsafe static LengthInfo* agxm(std.bsk* a, ulong _Count)
	{
		if (_Count > 576460752303423487UL)
		{
			Module1.abuo();
		}
		ulong num = _Count * 32UL;
		void* result;
		if (num >= 4096UL)
		{
			result = Module1.acgn(num);
		}
		else if (num != 0UL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (LengthInfo*)result;
	}

	internal unsafe static std.bsi* agxr(std.bsi* a)
	{
		return a;
	}

	internal unsafe static void agxs(std.bsa* a, Entity** A_0, Entity** A_1)
	{
	}

	internal unsafe static ulong agxw(std.bsa* a)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static void agxx(std.brz* a, Group** A_0, Group** A_1)
	{
	}

	internal unsafe static ulong agyb(std.brz* a)
	{
		return 2305843009213693951UL;
	}

	/// <summary>
	/// Allocates _Count 8-byte pointer slots. 2305843009213693951 is ulong.MaxValue divided by 8,
	/// rounded down, and agxw, agyb and agyp report the same value.
	/// </summary>
	internal unsafe static Group** agyc(std.bsm* a, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			Module1.abuo();
		}
		ulong num = _Count * 8UL;
		void* result;
		if (num >= 4096UL)
		{
			result = Module1.acgn(num);
		}
		else if (num != 0UL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Group**)result;
	}

	internal unsafe static void agyg(std.btb* a)
	{
		Module1.agyh((std.bsy*)a);
	}

	internal unsafe static std.bsk* axlr(std.bsd* a)
	{
		return (std.bsk*)a;
	}

	internal unsafe static ulong agyj(std.bsk* A_0)
	{
		return 576460752303423487UL;
	}

	internal unsafe static ulong agym(std.bse* a)
	{
		return 177372539170284150UL;
	}

	internal unsafe static std.bir* axlt(std.bsa* a)
	{
		return (std.bir*)a;
	}

	internal unsafe static std.bsm* axlu(std.brz* a)
	{
		return (std.bsm*)a;
	}

	internal unsafe static ulong agyp(std.bsm* A_0)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static std.bsk* axlv(std.bsn* a)
	{
		return (std.bsk*)a;
	}

	internal unsafe static std.bsi* axlq(std.bse* a)
	{
		return (std.bsi*)a;
	}

	internal unsafe static ulong agyq(std.bsi* A_0)
	{
		return 177372539170284150UL;
	}

	internal unsafe static std.bir* axlw(std.bso* a)
	{
		return (std.bir*)a;
	}

	internal unsafe static std.bsm* axlx(std.bsp* a)
	{
		return (std.bsm*)a;
	}

	internal unsafe static std.bsi* axls(std.bsl* a)
	{
		return (std.bsi*)a;
	}

	internal unsafe static NamedScale* agyw(NamedScale* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bsc* agyz(std.bsc* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Hands the destination and source LengthInfo to appk; the first argument is unused, and ahbm
	/// does the same.
	/// </summary>
	internal unsafe static void agza(std.bsk* __unnamed000, LengthInfo* _Ptr, LengthInfo* a)
	{
		Module1.appk(_Ptr, a);
	}

	internal unsafe static LengthInfo* agzc(LengthInfo** _It)
	{
		return (LengthInfo*)(*(long*)_It);
	}

	internal unsafe static LengthInfo* agze(LengthInfo** _It)
	{
		return (LengthInfo*)(*(long*)_It);
	}

	internal unsafe static std.bsf* agzf(std.bsf** _Val, std.bsf** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.bsf*)result;
	}

	internal unsafe static void agzh(std.bsf** _Obj)
	{
	}

	internal unsafe static void agzi(Entity** _Obj, Entity** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal unsafe static Entity** agzk(Entity*** _It)
	{
		return (Entity**)(*(long*)_It);
	}

	internal unsafe static void agzl(Group** _Obj, Group** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal unsafe static Group** agzm(Group** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void agzn(std.bsm* __unnamed000, Group** _Ptr, Group** a)
	{
		*(long*)_Ptr = *(long*)a;
	}

	internal unsafe static Group** agzp(Group*** _It)
	{
		return (Group**)(*(long*)_It);
	}

	internal unsafe static std.alj* agzq(std.alj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._One_then_variadic_args_t* agzr(std._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.akz* agzt(std.akz** _Val, std.akz** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.akz*)result;
	}

	internal unsafe static void agzu(std.ali* _Al, std.akz* _Ptr)
	{
		void* v = _Ptr;
		Module1.delete(v, 40UL);
	}

	internal unsafe static std.bsf** agzv(std.bsf** _Val)
	{
		return _Val;
	}

	internal unsafe static void* agzw(std.bsf** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.bsf** agzx(std.bsf** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.akz** agzy(std.akz** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NamedScale* agzz(NamedScale* _Val)
	{
		return _Val;
	}

	internal unsafe static std.bsf* ahab(std.bsf** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.bsf*)result;
	}

	internal unsafe static void ahad(std.bte* a)
	{
	}

	internal unsafe static void ahag(std.btf* a)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aham(std.bsj* a, NamedScale* _Left, NamedScale* _Right)
	{
		return Module1.aqar(_Left, _Right);
	}

	internal unsafe static std.bsj* ahan(std.bse* a)
	{
		return (std.bsj*)a;
	}

	internal unsafe static NamedScale* ahao(NamedScale* _Val)
	{
		return _Val;
	}

	internal unsafe static std.bsj* ahar(std.bsr* a)
	{
		return (std.bsj*)a;
	}

	internal unsafe static std.bsf** ahas(std.bsf** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ahau(std.bsf** _Obj, std.bsf** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal unsafe static std.bsf** ahav(std.bsf** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* ahaw(LengthInfo* _It)
	{
		return (void*)_It;
	}

	internal unsafe static LengthInfo** ahax(LengthInfo** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Entity** ahbb(Entity*** _Val)
	{
		return (Entity**)(*(long*)_Val);
	}

	internal unsafe static Group** ahbd(Group** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Group** ahbf(Group*** _Val)
	{
		return (Group**)(*(long*)_Val);
	}

	/// <summary>
	/// Reads the pointer-sized value at the address that axqk returns for a, then passes it with
	/// aqap(a) and _Val to ahbq; ahbp does the same.
	/// </summary>
	internal unsafe static std.akz* ahbh(std.akb* a, Entity** _Val)
	{
		long num = *(long*)Module1.axqk(a);
		return (std.akz*)(void*)Module1.ahbq(Module1.aqap(a), num, _Val);
	}

	internal unsafe static void ahbj(std.ala* a, std.akz* _Ptr)
	{
	}

	internal unsafe static void* ahbk(NamedScale* _It)
	{
		return (void*)_It;
	}

	internal unsafe static LengthInfo* ahbl(LengthInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ahbm(std.bsk* __unnamed000, LengthInfo* _Ptr, LengthInfo* a)
	{
		Module1.appk(_Ptr, a);
	}

	internal unsafe static Group** ahbn(Group** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ahbo(std.bsm* __unnamed000, Group** _Ptr, Group** a)
	{
		*(long*)_Ptr = *(long*)a;
	}

	internal unsafe static std.akz* ahbp(std.akb* a, Entity** b)
	{
		long num = *(long*)Module1.axqk(a);
		return (std.akz*)(void*)Module1.ahbq(Module1.aqap(a), num, b);
	}

	internal unsafe static void ahbr(std.ali* __unnamed000, Entity** _Ptr, Entity** a)
	{
		*(long*)_Ptr = *(long*)a;
	}

	internal unsafe static void delete(void* A_0, void* A_1, cn.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, cn.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static dorviza_ustring* ahbt(ImagePattern* a)
	{
		return (dorviza_ustring*)a;
	}

	internal static int ahdr()
	{
		return 15;
	}

	internal static int ahdt()
	{
		return 8;
	}

	internal static int ahdv()
	{
		return 7;
	}

	internal static int ahdx()
	{
		return 5;
	}

	internal static int ahdz()
	{
		return 10;
	}

	/// <summary>
	/// Toggle: reads the current flag through ahee and writes the opposite value through ahed; aheu
	/// and ahex apply the same pattern to other flag pairs.
	/// </summary>
	internal unsafe static void ahef(ShapeStyleController* a)
	{
		byte b = (byte)(!Module1.ahee(a) ? 1 : 0);
		Module1.ahed(a, b != 0);
	}

	internal unsafe static void aheu(ShapeStyleController* a)
	{
		byte b = (byte)(!Module1.ahet(a) ? 1 : 0);
		Module1.aher(a, b != 0);
	}

	/// <summary>
	/// Ignores the controller argument and works only on whatever ahfh returns.
	/// </summary>
	internal unsafe static void ahev(ShapeStyleController* a)
	{
		Module1.aidj(Module1.ahfh());
	}

	internal unsafe static void ahex(ShapeStyleController* a)
	{
		byte b = (byte)(!Module1.ahew(a) ? 1 : 0);
		Module1.ahes(a, b != 0);
	}

	/// <summary>
	/// Zeroes the single pointer-sized field so the object starts out holding nothing; ahju does
	/// the same for its own type.
	/// </summary>
	internal unsafe static std.aka* ahik(std.aka* a)
	{
		*(long*)a = 0L;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahjb(TextStyleController* a)
	{
		return true;
	}

	internal unsafe static std.alh* ahju(std.alh* a)
	{
		*(long*)a = 0L;
		return a;
	}

	/// <summary>
	/// Returns the address 16 bytes into the node that a points to; ahkc and ahkf use the same
	/// offset.
	/// </summary>
	internal unsafe static std.btw* ahjy(std.ahz* a)
	{
		return (std.btw*)(void*)((byte*)((void*)(*(long*)a)) + 16L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahjz(std.ahy* a, std.ahy* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	internal unsafe static std.btw* ahkb(std.btw* _Val)
	{
		return _Val;
	}

	internal unsafe static std.btw* ahkc(std.ahz* a)
	{
		return (std.btw*)(void*)((byte*)((void*)(*(long*)a)) + 16L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahkd(std.ahy* a, std.ahy* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}

	internal unsafe static std.btw* ahkf(std.ahy* a)
	{
		return (std.btw*)(void*)((byte*)((void*)(*(long*)a)) + 16L);
	}

	internal unsafe static std.btw* ahkg(std.btw* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Returns the lowest byte of the first int in the CColor, for example 0x00AABBCC gives 0xCC.
	/// </summary>
	internal unsafe static byte ahkh(CColor* a)
	{
		return (byte)(*(int*)a);
	}

	/// <summary>
	/// Returns the second-lowest byte, so 0x00AABBCC gives 0xBB.
	/// </summary>
	internal unsafe static byte ahki(CColor* a)
	{
		return (byte)((uint)(*(int*)a) >> 8);
	}

	/// <summary>
	/// Shows the unlock prompt modally and passes the answer to aqcr as its last argument: Yes
	/// gives false, No gives true. Any other result leaves the group untouched.
	/// </summary>
	internal unsafe static void ahkv(PageViewControllerWin* a, Group* group)
	{
		DialogResult dialogResult = new PromptUnlockGroupForm().ShowDialog();
		if (dialogResult == DialogResult.Yes)
		{
			Module1.aqcr((PageViewController*)a, group, false);
			return;
		}
		if (dialogResult == DialogResult.No)
		{
			Module1.aqcr((PageViewController*)a, group, true);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static DocContainer ahkx(bus* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
		return (DocContainer)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ahky(bus* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gchandle = GCHandle.FromIntPtr(value);
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SpecialName]
	internal unsafe static bus* ahkz(bus* a, bus* r)
	{
		IntPtr value = new IntPtr(*(long*)r);
		GCHandle value2 = GCHandle.FromIntPtr(value);
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(value2.Target));
		*(long*)a = handle.ToInt64();
		return a;
	}

	/// <summary>
	/// Creates a 288-byte ArrowTool for this window, initialises it through aqdo, and registers it
	/// with the page's ToolManager under 20000.
	/// </summary>
	internal unsafe static void ahli(WindowControllerWin* a)
	{
		ToolManager* ptr = Module1.apyp((PageViewController*)a);
		ArrowTool* ptr2 = (ArrowTool*)Module1.@new(288UL);
		bool flag = false;
		ArrowTool* arg;
		// As in agom, the finally block frees the raw block only if aqdo threw before flag was
		// set.
		try
		{
			if (ptr2 != null)
			{
				arg = Module1.aqdo(ptr2, (PageViewController*)a);
				flag = true;
			}
			else
			{
				arg = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr2, 288UL);
			}
		}
		// If allocation returned null, the null tool pointer is still passed on to aqdp.
		Module1.aqdp(ptr, (Tool*)arg, 20000U);
	}

	/// <summary>
	/// Same sequence as ahli for a 152-byte EraserTool initialised through aqdn and registered
	/// under 20010; an exception thrown during initialisation frees the 152 bytes.
	/// </summary>
	internal unsafe static void ahlj(WindowControllerWin* a)
	{
		ToolManager* ptr = Module1.apyp((PageViewController*)a);
		EraserTool* ptr2 = (EraserTool*)Module1.@new(152UL);
		bool flag = false;
		EraserTool* arg;
		try
		{
			if (ptr2 != null)
			{
				arg = Module1.aqdn(ptr2, (PageViewController*)a);
				flag = true;
			}
			else
			{
				arg = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr2, 152UL);
			}
		}
		Module1.aqdp(ptr, (Tool*)arg, 20010U);
	}
}
