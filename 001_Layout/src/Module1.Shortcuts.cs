/*
 * Low-level helpers for shortcut, time, client-info, color and content-insert data held in
 * unmanaged memory. Many methods treat the first 8 bytes of a handle as a pointer: iterators are
 * read, compared, advanced or overwritten through that one word, and element accessors add fixed
 * offsets or strides (16 bytes into a list node, 72 bytes per command, 4 bytes per uint). The
 * allocation helpers share one pattern: check the count against a per-size limit, compute the byte
 * size, then pick an allocator by size. Matching release helpers destroy in place and free the
 * same fixed byte sizes. Two static fields, hji and hyo, hold a lazily created manager and a
 * client-info object that is torn down on request.
 */
using bo;
using layout;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Frees a single 48-byte block at _Ptr; the allocator argument is unused, and 48 is the same
	/// element size adyr multiplies by.
	/// </summary>
	internal unsafe static void adyq(std.azm* _Al, std.azk* _Ptr)
	{
		void* _Where;
		ulong _Bytes = 48ul;
		_Where = (void*)_Ptr;
		delete(_Where, _Bytes);
	}

	/// <summary>
	/// Returns the byte size of _Count 48-byte elements. The limit is the largest count whose
	/// product fits in ulong: 384307168202282325 × 48 = 18446744073709551600, just under 2^64 − 1,
	/// so larger counts call abuo before the multiplication.
	/// </summary>
	internal static ulong adyr(ulong _Count)
	{
		if (_Count > 384307168202282325ul)
		{
			abuo();
		}
		return _Count * 48ul;
	}

	/// <summary>
	/// Reads the iterator's first 8 bytes as the string pointer it holds.
	/// </summary>
	internal unsafe static dorviza.utils.dorviza_ustring* adys(std.aom* _This)
	{
		return (dorviza.utils.dorviza_ustring*)(*(long*)_This);
	}

	internal unsafe static std.azm* adyv(std.azm* _This)
	{
		return _This;
	}

	/// <summary>
	/// Empty body: given a range it does nothing, like the other empty range and teardown helpers
	/// here.
	/// </summary>
	internal unsafe static void adyx(std.aom* _First, std.aom* _Last)
	{
	}

	/// <summary>
	/// Overwrites the iterator's pointer word with the value stored at _UIt, one dereference deep,
	/// not with the address _UIt itself.
	/// </summary>
	internal unsafe static void adyz(std.aom* _It, dorviza.utils.dorviza_ustring** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	/// <summary>
	/// Identity and cast helpers like this one return their argument unchanged or view the same
	/// address as another type; no memory is read or written.
	/// </summary>
	internal unsafe static std.azk** adzc(std.azk** _Val)
	{
		return _Val;
	}

	internal unsafe static void* adzd(std.azk** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.azk** adze(std.azk** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void adzg(std.azk** _Obj)
	{
	}

	/// <summary>
	/// Stores the string pointer directly into the iterator's first word.
	/// </summary>
	internal unsafe static void adzh(std.aof* _This, dorviza.utils.dorviza_ustring* _It)
	{
		*(long*)_This = (long)_It;
	}

	internal unsafe static dorviza.utils.dorviza_ustring** adzi(dorviza.utils.dorviza_ustring** _Arg)
	{
		return _Arg;
	}

	internal unsafe static dorviza.utils.dorviza_ustring* adzj(dorviza.utils.dorviza_ustring* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs apmz on the string in place; the allocator is unused and no memory is freed here.
	/// </summary>
	internal unsafe static void adzk(std.azm* _Al, dorviza.utils.dorviza_ustring* _Ptr)
	{
		apmz(_Ptr);
	}

	internal unsafe static dorviza.utils.dorviza_ustring* adzl(dorviza.utils.dorviza_ustring* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Returns _Time1 − _Time2 in seconds as a double through the CRT difftime function.
	/// </summary>
	internal static double adzm(long _Time1, long _Time2)
	{
		return _difftime64(_Time1, _Time2);
	}

	/// <summary>
	/// True when the time in _This is not later than time; both are read as 64-bit values from
	/// their first 8 bytes. Example: 100 and 150 give −50, so true; equal times give 0, also true;
	/// 200 and 150 give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool adzn(dorviza.utils.Time* _This, dorviza.utils.Time* time)
	{
		long _Time2 = *(long*)time;
		int num;
		if (_difftime64(*(long*)_This, _Time2) <= 0.0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// True exactly when apoo returns zero for the two strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool adzo(dorviza.utils.dorviza_ustring* _This, dorviza.utils.dorviza_ustring* s)
	{
		return (byte)((apoo(_This, s) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Writes the raw 64-bit time into the object's first 8 bytes and returns the same pointer so
	/// calls can chain.
	/// </summary>
	internal unsafe static dorviza.utils.Time* abwe(dorviza.utils.Time* _This, long time)
	{
		*(long*)_This = time;
		return _This;
	}

	/// <summary>
	/// Treats the shortcut as beginning with a string and passes that string and action to axqf.
	/// </summary>
	internal unsafe static void adzt(CShortcut* _This, dorviza.utils.dorviza_ustring* action)
	{
		axqf((dorviza.utils.dorviza_ustring*)_This, action);
	}

	/// <summary>
	/// The command is reinterpreted as the string at its start, with no offset added.
	/// </summary>
	internal unsafe static dorviza.utils.dorviza_ustring* adzw(ShortcutCommand* _This)
	{
		return (dorviza.utils.dorviza_ustring*)_This;
	}

	/// <summary>
	/// Returns the shared manager held in hji, creating it on the first call.
	/// </summary>
	internal unsafe static CBaseShortcutManager* aeaf()
	{
		if (hji == null)
		{
			// 104 bytes are requested for the manager; a null result skips aeag and leaves hji
			// null, so a later call tries again.
			CBaseShortcutManager* ptr = (CBaseShortcutManager*)@new(104ul);
			bool flag = false;
			CBaseShortcutManager* result;
			try
			{
				if (ptr != null)
				{
					result = aeag(ptr);
				}
				else
				{
					result = null;
				}
				// flag becomes true only after aeag returns; if aeag throws, the finally block
				// frees the 104 bytes and the exception leaves hji unset.
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					delete((void*)ptr, 104ul);
				}
			}
			hji = result;
		}
		return hji;
	}

	/// <summary>
	/// Runs apmz on the string at the start of the shortcut; the shortcut's memory is not freed.
	/// </summary>
	internal unsafe static void aeai(CShortcut* _This)
	{
		apmz((dorviza.utils.dorviza_ustring*)_This);
	}

	internal unsafe static void aeaw(CBaseShortcutManager* _This)
	{
	}

	/// <summary>
	/// Stores the shortcut pointer in the holder's first word and returns the holder.
	/// </summary>
	internal unsafe static std.jt.__l2.azq* aebj(std.jt.__l2.azq* _This, CShortcut* ___Val)
	{
		*(long*)_This = (long)___Val;
		return _This;
	}

	/// <summary>
	/// Decides from a key code and modifier bits: codes below 32 and code 46 give false, then any
	/// set bit of 0x28 gives true, then codes 37 through 40 give false, and any other code gives
	/// the negation of aptq. Example: wKey 65 with Modifiers 0 returns !aptq('A'); wKey 38 with
	/// Modifiers 0x08 returns true because the modifier test runs before the 37–40 test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aebn(CBaseShortcutManager* _This, uint Modifiers, ushort wKey)
	{
		if (wKey >= 32u && 46 != (int)wKey)
		{
			if ((Modifiers & 0x28u) != 0)
			{
				return true;
			}
			if (37 != (int)wKey && 39 != (int)wKey && 38 != (int)wKey && 40 != (int)wKey)
			{
				return (byte)((!aptq((char)wKey)) ? 1 : 0) != 0;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// The shortcut sits 16 bytes after the node address held in the iterator; 16 plus the 40-byte
	/// shortcut freed by aegk gives the 56-byte node size used by aefa and aegh.
	/// </summary>
	internal unsafe static CShortcut* aecb(std.azs* _This)
	{
		return (CShortcut*)(*(long*)_This + 16L);
	}

	/// <summary>
	/// Same 16-byte node offset as aecb.
	/// </summary>
	internal unsafe static CShortcut* aecc(std.azs* _This)
	{
		return (CShortcut*)(*(long*)_This + 16L);
	}

	/// <summary>
	/// Two iterators differ when their stored pointer words differ; nothing else is compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aecd(std.azr* _This, std.azr* _Right)
	{
		return (byte)((((*(long*)_This == *(long*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Passes the container's first word to aefo as the insert position.
	/// </summary>
	internal unsafe static void aech(std.azh* _This, dorviza.utils.dorviza_ustring* _Val)
	{
		aefo(_This, *(long*)_This, _Val);
	}

	/// <summary>
	/// This holder's first word points straight at a shortcut, so no node offset is added.
	/// </summary>
	internal unsafe static CShortcut* aeck(std.azz* _This)
	{
		return (CShortcut*)(*(long*)_This);
	}

	/// <summary>
	/// Forwards to aeeb; aecl and aegn reach the same helper.
	/// </summary>
	internal unsafe static void aecl(std.azz* _This)
	{
		aeeb(_This);
	}

	internal unsafe static CShortcut* aeco(std.azt* _This)
	{
		return (CShortcut*)(*(long*)_This + 16L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aecp(std.azu* _This, std.azu* _Right)
	{
		return (byte)((((*(long*)_This == *(long*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Moves the iterator forward by one 72-byte command, the same stride aedj uses for indexing.
	/// </summary>
	internal unsafe static std.bab* aecq(std.bab* _This)
	{
		*(long*)_This = *(long*)_This + 72L;
		return _This;
	}

	internal unsafe static ShortcutCommand* aecr(std.bab* _This)
	{
		return (ShortcutCommand*)(*(long*)_This);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aecs(std.bac* _This, std.bac* _Right)
	{
		return (byte)((((*(long*)_This == *(long*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Address of element _Pos in a uint array whose base pointer is the first word; e.g. base
	/// 0x1000 and _Pos 3 give 0x100C. No range check is done, so _Pos must be below the element
	/// count.
	/// </summary>
	internal unsafe static uint* aect(std.ary* _This, ulong _Pos)
	{
		return (uint*)((long)(_Pos * 4ul) + *(long*)_This);
	}

	internal unsafe static void aecw(std.ary* _This, uint* _Val)
	{
		aefs(_This, _Val);
	}

	internal unsafe static void aecx(std.ary* _This)
	{
		aeel(_This);
	}

	/// <summary>
	/// Forwards to aefw with the container's first word as position, as aech and axjt do with their
	/// own helpers.
	/// </summary>
	internal unsafe static void aedb(std.azx* _This, CShortcut* _Val)
	{
		aefw(_This, *(long*)_This, _Val);
	}

	/// <summary>
	/// Copies the container's first word into the result iterator and returns the result.
	/// </summary>
	internal unsafe static std.azt* aedc(std.azx* _This, std.azt* _Result)
	{
		*(long*)_Result = *(long*)_This;
		return _Result;
	}

	internal unsafe static std.azs* aede(std.azx* _This, std.azs* _Result)
	{
		*(long*)_Result = *(long*)_This;
		return _Result;
	}

	internal unsafe static void aedg(std.azx* _This)
	{
		aeer(_This);
	}

	internal unsafe static void axjt(std.azx* _This, CShortcut* _Val)
	{
		aefz(_This, *(long*)_This, _Val);
	}

	internal unsafe static std.baa* aedi(std.baa* _This)
	{
		return _This;
	}

	/// <summary>
	/// Indexes commands at 72 bytes each: _Pos 2 returns base + 144. axju computes the same
	/// address.
	/// </summary>
	internal unsafe static ShortcutCommand* aedj(std.bad* _This, ulong _Pos)
	{
		return (ShortcutCommand*)((long)(_Pos * 72ul) + *(long*)_This);
	}

	internal unsafe static ShortcutCommand* axju(std.bad* _This, ulong _Pos)
	{
		return (ShortcutCommand*)((long)(_Pos * 72ul) + *(long*)_This);
	}

	internal unsafe static std.bab* aedm(std.bad* _This, std.bab* _Result)
	{
		*(long*)_Result = *(long*)_This;
		return _Result;
	}

	internal unsafe static void aedn(std.bad* _This, ShortcutCommand* _Val)
	{
		aegd(_This, _Val);
	}

	internal unsafe static void aedo(std.bad* _This)
	{
		aeeu(_This);
	}

	/// <summary>
	/// Iterator constructors in this group store only the node pointer; the list argument is not
	/// recorded.
	/// </summary>
	internal unsafe static std.azt* aedq(std.azt* _This, std.azy* _Pnode, std.bae* _Plist)
	{
		*(long*)_This = (long)_Pnode;
		return _This;
	}

	internal unsafe static std.azs* aedr(std.azs* _This, std.azy* _Pnode, std.bae* _Plist)
	{
		*(long*)_This = (long)_Pnode;
		return _This;
	}

	/// <summary>
	/// Stores the element pointer; the container argument is ignored.
	/// </summary>
	internal unsafe static std.bab* aeds(std.bab* _This, ShortcutCommand* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)_This = (long)_Parg;
		return _This;
	}

	internal unsafe static std.azr* aedt(std.azr* _This, std.azy* _Pnode, std.bae* _Plist)
	{
		*(long*)_This = (long)_Pnode;
		return _This;
	}

	internal unsafe static CShortcut* aedu(CShortcut* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Equality of two iterators by their stored pointer words alone.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aedv(std.azr* _This, std.azr* _Right)
	{
		return (byte)((*(long*)_This == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static CShortcut* aedx(std.azr* _This)
	{
		return (CShortcut*)(*(long*)_This + 16L);
	}

	/// <summary>
	/// The first word is the shortcut pointer itself, with no node offset.
	/// </summary>
	internal unsafe static CShortcut* aeea(std.azp* _This)
	{
		return (CShortcut*)(*(long*)_This);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aeec(std.azu* _This, std.azu* _Right)
	{
		return (byte)((*(long*)_This == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static CShortcut* aeee(std.azu* _This)
	{
		return (CShortcut*)(*(long*)_This + 16L);
	}

	internal unsafe static std.azu* aeef(std.azu* _This, std.azy* _Pnode, std.bae* _Plist)
	{
		*(long*)_This = (long)_Pnode;
		return _This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aeeg(std.bac* _This, std.bac* _Right)
	{
		return (byte)((*(long*)_This == *(long*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Same 72-byte step as aecq, on the other command iterator type.
	/// </summary>
	internal unsafe static std.bac* aeeh(std.bac* _This)
	{
		*(long*)_This = *(long*)_This + 72L;
		return _This;
	}

	internal unsafe static ShortcutCommand* aeei(std.bac* _This)
	{
		return (ShortcutCommand*)(*(long*)_This);
	}

	internal unsafe static std.bac* aeej(std.bac* _This, ShortcutCommand* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)_This = (long)_Parg;
		return _This;
	}

	internal unsafe static std.atn* aeek(std.ary* _This)
	{
		return (std.atn*)_This;
	}

	internal unsafe static void aeen(std.bae* _This)
	{
	}

	internal unsafe static void aeeo(std.bae* _This, std.azy* _Ptr)
	{
	}

	internal unsafe static std.bag* aeep(std.azx* _This)
	{
		return (std.bag*)_This;
	}

	internal unsafe static std.azs* aees(std.azx* _This, std.azs* _Result, std.azy* _Where)
	{
		*(long*)_Result = (long)_Where;
		return _Result;
	}

	internal unsafe static std.baa* aeev(std.azz* _This)
	{
		return (std.baa*)_This;
	}

	internal unsafe static void aeew(std.bac* _This, std.bac* _Right)
	{
	}

	internal unsafe static std.atn* aeex(std.aun* _This)
	{
		return (std.atn*)_This;
	}

	internal unsafe static std.bag* aeez(std.bah* _This)
	{
		return (std.bag*)_This;
	}

	/// <summary>
	/// Allocates room for _Count 56-byte nodes. The limit keeps the product in range:
	/// 329406144173384850 × 56 = 18446744073709551600.
	/// </summary>
	internal unsafe static std.azy* aefa(std.bag* _This, ulong _Count)
	{
		if (_Count > 329406144173384850ul)
		{
			abuo();
		}
		ulong _Bytes = _Count * 56ul;
		void* _Ptr;
		// Sizes of 4096 bytes and up go through acgn, smaller nonzero sizes through @new, and zero
		// returns null without allocating; e.g. 100 nodes need 5600 bytes and take acgn, 10 nodes
		// need 560 and use @new.
		if (_Bytes >= 4096ul)
		{
			_Ptr = acgn(_Bytes);
		}
		else if (_Bytes != 0ul)
		{
			_Ptr = @new(_Bytes);
		}
		else
		{
			_Ptr = null;
		}
		return (std.azy*)_Ptr;
	}

	internal unsafe static std.bai* aefc(std.bad* _This)
	{
		return (std.bai*)_This;
	}

	internal unsafe static std.baa* aefe(std.baj* _This)
	{
		return (std.baa*)_This;
	}

	internal unsafe static std.bai* aeff(std.bak* _This)
	{
		return (std.bai*)_This;
	}

	internal unsafe static std.azt* aefh(std.azt* _This, std.azs* _It)
	{
		*(long*)_This = *(long*)_It;
		return _This;
	}

	internal unsafe static std.azt* aefi(std.azt* _This, std.azs* _It)
	{
		*(long*)_This = *(long*)_It;
		return _This;
	}

	internal unsafe static std.azy** aefj(std.azy** _Val)
	{
		return _Val;
	}

	internal unsafe static void aefk(std.bag* _Al, std.azy** _Ptr)
	{
	}

	internal unsafe static CShortcut* aefl(CShortcut* _Val)
	{
		return _Val;
	}

	internal unsafe static void aefm(std.bag* _Al, CShortcut* _Ptr)
	{
		apmz((dorviza.utils.dorviza_ustring*)_Ptr);
	}

	/// <summary>
	/// Exchange: writes the new pointer into *_Val and returns the pointer it replaced.
	/// </summary>
	internal unsafe static std.azy* aefn(std.azy** _Val, void** _New_val)
	{
		long _Oldval = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.azy*)_Oldval;
	}

	internal unsafe static void aefr(uint* _First, uint* _Last, std.atn* _Al)
	{
	}

	internal unsafe static std.bae* aefx(std.bae* _Val)
	{
		return _Val;
	}

	internal unsafe static CShortcut* aefy(CShortcut* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bam* aegb(std.bam* _Val)
	{
		return _Val;
	}

	internal unsafe static ShortcutCommand* aegc(ShortcutCommand* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aegg(std.azy** _Obj, std.azy** _Src)
	{
		*_Obj = *_Src;
	}

	/// <summary>
	/// Frees one 56-byte node, the per-node size aefa allocates with.
	/// </summary>
	internal unsafe static void aegh(std.bag* _Al, std.azy* _Ptr)
	{
		void* _Where;
		ulong _Bytes = 56ul;
		_Where = (void*)_Ptr;
		delete(_Where, _Bytes);
	}

	internal unsafe static std.bae* aegi(std.bae* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Destroys the shortcut's leading string through apmz, then frees the 40-byte block only when
	/// bit 0 of _Flags is set; the pointer is returned in both cases.
	/// </summary>
	internal unsafe static void* aegk(CShortcut* _This, uint _Flags)
	{
		apmz((dorviza.utils.dorviza_ustring*)_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This, 40ul);
		}
		return (void*)_This;
	}

	/// <summary>
	/// Copies nothing from _Right and returns _This unchanged.
	/// </summary>
	[SpecialName]
	internal unsafe static std.baa* aedi(std.baa* _This, std.baa* _Right)
	{
		return _This;
	}

	/// <summary>
	/// Calls aeeb only when the first word is nonzero, so an empty holder is left alone.
	/// </summary>
	internal unsafe static void aegn(std.bao* _This)
	{
		ulong _Off = (ulong)(*(long*)_This);
		if (_Off != 0)
		{
			aeeb(_Off);
		}
	}

	internal unsafe static std.azt* aegq(std.azs* _This, std.azt* _Result)
	{
		*(long*)_Result = *(long*)_This;
		return _Result;
	}

	/// <summary>
	/// Fixed maximum count for 48-byte elements, the same value adyr checks against.
	/// </summary>
	internal unsafe static ulong aegr(std.azh* _This)
	{
		return 384307168202282325ul;
	}

	/// <summary>
	/// Requests above 461168601842738790, the 40-byte limit aehh returns, call aehf before aehg
	/// runs.
	/// </summary>
	internal unsafe static void aegt(std.azz* _This, ulong _Newcapacity)
	{
		if (_Newcapacity > 461168601842738790ul)
		{
			aehf();
		}
		aehg(_This, _Newcapacity);
	}

	internal unsafe static std.atn* aegv(std.atn* _This)
	{
		return _This;
	}

	/// <summary>
	/// Fixed limit for 56-byte nodes, the same value aefa and aehi use.
	/// </summary>
	internal unsafe static ulong aegx(std.azx* _This)
	{
		return 329406144173384850ul;
	}

	internal unsafe static std.bag* aegz(std.bag* _This)
	{
		return _This;
	}

	internal unsafe static std.bai* aehb(std.bai* _This)
	{
		return _This;
	}

	internal unsafe static std.azm* axjn(std.azh* _This)
	{
		return (std.azm*)_This;
	}

	internal unsafe static ulong aehe(std.azm* _Al)
	{
		return 384307168202282325ul;
	}

	internal unsafe static ulong aehh(std.azz* _This)
	{
		return 461168601842738790ul;
	}

	internal unsafe static std.bag* axjw(std.azx* _This)
	{
		return (std.bag*)_This;
	}

	internal unsafe static ulong aehi(std.bag* _Al)
	{
		return 329406144173384850ul;
	}

	internal unsafe static std.azm* axjo(std.azn* _This)
	{
		return (std.azm*)_This;
	}

	internal unsafe static std.baa* axjx(std.azz* _This)
	{
		return (std.baa*)_This;
	}

	internal unsafe static std.bag* axjz(std.bah* _This)
	{
		return (std.bag*)_This;
	}

	internal unsafe static ulong aehk(std.baa* _Al)
	{
		return 461168601842738790ul;
	}

	internal unsafe static CShortcut* aehl(std.baa* _This, ulong _Count)
	{
		if (_Count > 461168601842738790ul)
		{
			abuo();
		}
		ulong _Bytes = _Count * 40ul;
		void* _Ptr;
		if (_Bytes >= 4096ul)
		{
			_Ptr = acgn(_Bytes);
		}
		else if (_Bytes != 0ul)
		{
			_Ptr = @new(_Bytes);
		}
		else
		{
			_Ptr = null;
		}
		return (CShortcut*)_Ptr;
	}

	internal unsafe static std.baa* axkb(std.baj* _This)
	{
		return (std.baa*)_This;
	}

	internal unsafe static void aehm(std.azs* _First, std.azs* _Last)
	{
	}

	internal unsafe static std.baa* aehq(std.baa* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CShortcut** aehr(CShortcut** _Arg)
	{
		return _Arg;
	}

	internal unsafe static CShortcut* aeht(CShortcut** _It)
	{
		return *_It;
	}

	internal unsafe static uint* aehu(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CShortcut* aehx(CShortcut* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CShortcut* aehz(CShortcut* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ShortcutCommand* aeib(ShortcutCommand* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CShortcut* aeie(CShortcut* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Destroys the shortcut's string in place; nothing is freed.
	/// </summary>
	internal unsafe static void aeif(std.baa* _Al, CShortcut* _Ptr)
	{
		apmz((dorviza.utils.dorviza_ustring*)_Ptr);
	}

	internal unsafe static void* aeig(std.azy** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.azy** aeih(std.azy** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aeii(std.azy** _Obj)
	{
	}

	internal unsafe static ShortcutCommand* aeij(ShortcutCommand* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void aeil(std.azy** _Obj, std.azy** _Src)
	{
		*_Obj = *_Src;
	}

	internal unsafe static void aeim(std.azk** _Obj, std.azk** _Src)
	{
		*_Obj = *_Src;
	}

	/// <summary>
	/// Byte size for _Count 40-byte shortcuts, with the same limit and abuo call as aehl.
	/// </summary>
	internal static ulong aein(ulong _Count)
	{
		if (_Count > 461168601842738790ul)
		{
			abuo();
		}
		return _Count * 40ul;
	}

	internal unsafe static void aeix(std.ary* _This, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// Limit for 4-byte elements: 4611686018427387903 × 4 = 18446744073709551612, the last multiple
	/// of 4 below 2^64.
	/// </summary>
	internal unsafe static ulong aejb(std.ary* _This)
	{
		return 4611686018427387903ul;
	}

	internal unsafe static uint* aejc(std.atn* _This, ulong _Count)
	{
		if (_Count > 4611686018427387903ul)
		{
			abuo();
		}
		ulong _Bytes = _Count * 4ul;
		void* _Ptr;
		if (_Bytes >= 4096ul)
		{
			_Ptr = acgn(_Bytes);
		}
		else if (_Bytes != 0ul)
		{
			_Ptr = @new(_Bytes);
		}
		else
		{
			_Ptr = null;
		}
		return (uint*)_Ptr;
	}

	internal unsafe static void aejd(std.bad* _This, ShortcutCommand* _First, ShortcutCommand* _Last)
	{
	}

	/// <summary>
	/// Limit for 72-byte commands: 256204778801521550 × 72 = 18446744073709551600.
	/// </summary>
	internal unsafe static ulong aejh(std.bad* _This)
	{
		return 256204778801521550ul;
	}

	internal unsafe static ShortcutCommand* aeji(std.bai* _This, ulong _Count)
	{
		if (_Count > 256204778801521550ul)
		{
			abuo();
		}
		ulong _Bytes = _Count * 72ul;
		void* _Ptr;
		if (_Bytes >= 4096ul)
		{
			_Ptr = acgn(_Bytes);
		}
		else if (_Bytes != 0ul)
		{
			_Ptr = @new(_Bytes);
		}
		else
		{
			_Ptr = null;
		}
		return (ShortcutCommand*)_Ptr;
	}

	internal unsafe static std.atn* axjv(std.ary* _This)
	{
		return (std.atn*)_This;
	}

	internal unsafe static ulong aejk(std.atn* _Al)
	{
		return 4611686018427387903ul;
	}

	internal unsafe static std.bai* axka(std.bad* _This)
	{
		return (std.bai*)_This;
	}

	internal unsafe static ulong aejm(std.bai* _Al)
	{
		return 256204778801521550ul;
	}

	internal unsafe static std.atn* axjy(std.aun* _This)
	{
		return (std.atn*)_This;
	}

	internal unsafe static std.bai* axkc(std.bak* _This)
	{
		return (std.bai*)_This;
	}

	internal unsafe static std.azt* aejn(std.azt* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds the string at _Ptr from _Src through axqe; the allocator is unused.
	/// </summary>
	internal unsafe static void aejo(std.azm* _Al, dorviza.utils.dorviza_ustring* _Ptr, dorviza.utils.dorviza_ustring* _Src)
	{
		axqe(_Ptr, _Src);
	}

	internal unsafe static CShortcut** aejp(CShortcut** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aejr(uint* _Obj, uint* _Src)
	{
		*_Obj = *_Src;
	}

	internal unsafe static uint* aejs(uint* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void aejt(std.atn* _Al, uint* _Ptr, uint* _Src)
	{
		*_Ptr = *_Src;
	}

	internal unsafe static uint* aejv(uint** _It)
	{
		return *_It;
	}

	/// <summary>
	/// aejw and aejx both build a shortcut at _Ptr from _Src but through different helpers, adzp
	/// and axjp; the allocator is unused in each.
	/// </summary>
	internal unsafe static void aejw(std.bag* _Al, CShortcut* _Ptr, CShortcut* _Src)
	{
		adzp(_Ptr, _Src);
	}

	internal unsafe static void aejx(std.bag* _Al, CShortcut* _Ptr, CShortcut* _Src)
	{
		axjp(_Ptr, _Src);
	}

	internal unsafe static ShortcutCommand* aeka(ShortcutCommand** _It)
	{
		return *_It;
	}

	internal unsafe static ShortcutCommand* aekc(ShortcutCommand** _It)
	{
		return *_It;
	}

	internal unsafe static std.azy** aekd(std.azy** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.azk** aeke(std.azk** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Byte size for _Count 72-byte commands, guarded by the same limit as aeji.
	/// </summary>
	internal static ulong aekf(ulong _Count)
	{
		if (_Count > 256204778801521550ul)
		{
			abuo();
		}
		return _Count * 72ul;
	}

	internal unsafe static void aekk(std.awo* _This)
	{
	}

	internal unsafe static void aekm(std.baa* _Al, CShortcut* _Ptr, CShortcut* _Src)
	{
		adzp(_Ptr, _Src);
	}

	internal unsafe static uint* aekn(uint* _Val)
	{
		return _Val;
	}

	internal unsafe static void* aeko(uint* _It)
	{
		return (void*)_It;
	}

	internal unsafe static uint* aekp(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static uint* aekr(uint** _Val)
	{
		return *_Val;
	}

	internal unsafe static void* aekt(CShortcut* _It)
	{
		return (void*)_It;
	}

	internal unsafe static void* aeku(ShortcutCommand* _It)
	{
		return (void*)_It;
	}

	internal unsafe static ShortcutCommand** aekv(ShortcutCommand** _Arg)
	{
		return _Arg;
	}

	internal unsafe static uint* aeky(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aekz(std.atn* _Al, uint* _Ptr, uint* _Src)
	{
		*_Ptr = *_Src;
	}

	internal unsafe static ShortcutCommand* aela(ShortcutCommand* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Byte size for _Count uint elements, guarded by the same limit as aejc.
	/// </summary>
	internal static ulong aelc(ulong _Count)
	{
		if (_Count > 4611686018427387903ul)
		{
			abuo();
		}
		return _Count * 4ul;
	}

	/// <summary>
	/// Runs acsx on the client info, passing the one address as both argument types.
	/// </summary>
	internal unsafe static void aelx(ClientInfo* _This)
	{
		acsx((std.aic*)_This, (std.aif*)_This);
	}

	/// <summary>
	/// Tears down the shared client info with acsx and frees its 16 bytes; hyo is set to null on
	/// both paths, so a second call finds null and does nothing.
	/// </summary>
	internal unsafe static void aelz()
	{
		if (hyo != null)
		{
			ClientInfo* ptr = hyo;
			acsx((std.aic*)ptr, (std.aif*)ptr);
			delete((void*)ptr, 16ul);
		}
		hyo = null;
	}

	/// <summary>
	/// Same teardown as aelx, freeing the 16 bytes only when bit 0 of _Flags is set; the pointer is
	/// returned either way.
	/// </summary>
	internal unsafe static void* aema(ClientInfo* _This, uint _Flags)
	{
		acsx((std.aic*)_This, (std.aif*)_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This, 16ul);
		}
		return (void*)_This;
	}

	/// <summary>
	/// Copies the source's first word into the result and returns the result.
	/// </summary>
	internal unsafe static std.aof* adee(std.ahu* _This, std.aof* _Result)
	{
		*(long*)_Result = *(long*)_This;
		return _Result;
	}

	internal unsafe static std.ahv* aemn(std.ahv* _This, std.ahr* _Cont)
	{
		*(long*)_This = *(long*)_Cont;
		return _This;
	}

	internal unsafe static std.air* aemo(std.air* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ahv* acrw(std.aia* _This, std.ahv* _Result)
	{
		*(long*)_Result = *(long*)_This;
		return _Result;
	}

	/// <summary>
	/// Placement form: nothing is allocated; _Where is returned so a constructor can run at a
	/// caller-supplied address.
	/// </summary>
	internal unsafe static void* @new(ulong _Size, void* _Where, __clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// True when |val| is strictly below tol: −0.001 with tol 0.01 gives true, while 0.01 with tol
	/// 0.01 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool aemp(double val, double tol)
	{
		int num;
		if (Math.Abs(val) < tol)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Same strict test as aemp, using the static tolerance ablq.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool aemq(double val)
	{
		int num;
		if (Math.Abs(val) < ablq)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Colors compare equal when their first 4 bytes match as one int.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aemv(dorviza.utils.CColor* _This, dorviza.utils.CColor* color)
	{
		return (byte)((*(int*)_This == *(int*)color) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Forwards to apuh with the controller viewed as its base type.
	/// </summary>
	internal unsafe static void aeno(ContentInsertController* _This)
	{
		apuh((ContentInsertControllerBase*)_This);
	}

	/// <summary>
	/// Reads the first word as the start of an array of file-reference pointers; aeog does the
	/// same.
	/// </summary>
	internal unsafe static PlacedFileReference** aeod(std.bbg* _This)
	{
		return (PlacedFileReference**)(*(long*)_This);
	}

	internal unsafe static PlacedFileReference** aeog(std.bbg* _This)
	{
		return (PlacedFileReference**)(*(long*)_This);
	}

	internal unsafe static FileReference** aeoj(std.bbf* _This)
	{
		return (FileReference**)(*(long*)_This);
	}

	/// <summary>
	/// Forwards to aeqc, the same helper aerd calls.
	/// </summary>
	internal unsafe static void aeok(std.bbf* _This)
	{
		aeqc(_This);
	}

	internal unsafe static std.bbh* aeom(std.bbh* _This)
	{
		return _This;
	}

	internal unsafe static void aeon(std.bbi* _This)
	{
		aeqd(_This);
	}

	/// <summary>
	/// Reads the first word as a pointer to insert parameters.
	/// </summary>
	internal unsafe static ContentInsertControllerBase.InsertContentParams* aeou(std.bbe* _This)
	{
		return (ContentInsertControllerBase.InsertContentParams*)(*(long*)_This);
	}

	internal unsafe static void aeov(std.bbe* _This, ContentInsertControllerBase.InsertContentParams* _Val)
	{
		aeqy(_This, _Val);
	}

	internal unsafe static void aeow(std.bbe* _This)
	{
		aeqe(_This);
	}

	internal unsafe static FileReference** aeqb(std.bbb* _This)
	{
		return (FileReference**)(*(long*)_This);
	}

	internal unsafe static std.bbh* aeqg(std.bbf* _This)
	{
		return (std.bbh*)_This;
	}

	internal unsafe static std.bbo* aeqi(std.bbi* _This)
	{
		return (std.bbo*)_This;
	}

	internal unsafe static std.bbp* aeqk(std.bbe* _This)
	{
		return (std.bbp*)_This;
	}

	internal unsafe static std.bbh* aeqm(std.bbs* _This)
	{
		return (std.bbh*)_This;
	}

	internal unsafe static std.bbo* aeqn(std.bbt* _This)
	{
		return (std.bbo*)_This;
	}

	internal unsafe static std.bbp* aeqo(std.bbu* _This)
	{
		return (std.bbp*)_This;
	}

	internal unsafe static ContentInsertControllerBase.InsertContentParams* aeqx(ContentInsertControllerBase.InsertContentParams* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aera(FileReference** _First, FileReference** _Last, std.bbh* _Al)
	{
	}

	internal unsafe static void aerb(RectangleBase** _First, RectangleBase** _Last, std.bbo* _Al)
	{
	}

	/// <summary>
	/// Copies nothing from _Right and returns _This unchanged.
	/// </summary>
	[SpecialName]
	internal unsafe static std.bbh* aeom(std.bbh* _This, std.bbh* _Right)
	{
		return _This;
	}

	/// <summary>
	/// Calls aeqc only when the first word is nonzero.
	/// </summary>
	internal unsafe static void aerd(std.bby* _This)
	{
		ulong _Off = (ulong)(*(long*)_This);
		if (_Off != 0)
		{
			aeqc(_Off);
		}
	}

	/// <summary>
	/// Requests above 2305843009213693951, the 8-byte limit aero returns, call aerm before aern
	/// runs.
	/// </summary>
	internal unsafe static void aerf(std.bbf* _This, ulong _Newcapacity)
	{
		if (_Newcapacity > 2305843009213693951ul)
		{
			aerm();
		}
		aern(_This, _Newcapacity);
	}

	internal unsafe static std.bbo* aerh(std.bbo* _This)
	{
		return _This;
	}

	internal unsafe static std.bbp* aerj(std.bbp* _This)
	{
		return _This;
	}

	internal unsafe static ulong aero(std.bbf* _This)
	{
		return 2305843009213693951ul;
	}

	internal unsafe static std.bbh* axkd(std.bbf* _This)
	{
		return (std.bbh*)_This;
	}

	internal unsafe static ulong aerp(std.bbh* _Al)
	{
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Allocates an array of 8-byte pointers: 2305843009213693951 × 8 = 18446744073709551608 keeps
	/// the product in range, and 512 pointers make exactly 4096 bytes, taking acgn.
	/// </summary>
	internal unsafe static FileReference** aerq(std.bbh* _This, ulong _Count)
	{
		if (_Count > 2305843009213693951ul)
		{
			abuo();
		}
		ulong _Bytes = _Count * 8ul;
		void* _Ptr;
		if (_Bytes >= 4096ul)
		{
			_Ptr = acgn(_Bytes);
		}
		else if (_Bytes != 0ul)
		{
			_Ptr = @new(_Bytes);
		}
		else
		{
			_Ptr = null;
		}
		return (FileReference**)_Ptr;
	}

	internal unsafe static std.bbh* axkf(std.bbs* _This)
	{
		return (std.bbh*)_This;
	}

	internal unsafe static std.bbh* aerr(std.bbh* _Arg)
	{
		return _Arg;
	}

	internal unsafe static FileReference*** aers(FileReference*** _Arg)
	{
		return _Arg;
	}

	internal unsafe static FileReference** aeru(FileReference*** _It)
	{
		return *_It;
	}

	internal unsafe static FileReference** aerv(FileReference*** _Val)
	{
		return *_Val;
	}

	internal unsafe static ContentInsertControllerBase.InsertContentParams* aerw(ContentInsertControllerBase.InsertContentParams* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ContentInsertControllerBase.InsertContentParams* aerz(ContentInsertControllerBase.InsertContentParams* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Destroys the parameters in place through aenu; nothing is freed.
	/// </summary>
	internal unsafe static void aesa(std.bbp* _Al, ContentInsertControllerBase.InsertContentParams* _Ptr)
	{
		aenu(_Ptr);
	}

	/// <summary>
	/// Runs aenu, then frees the 64-byte block only when bit 0 of _Flags is set; the pointer is
	/// returned in both cases.
	/// </summary>
	internal unsafe static void* aesb(ContentInsertControllerBase.InsertContentParams* _This, uint _Flags)
	{
		aenu(_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This, 64ul);
		}
		return (void*)_This;
	}

	internal unsafe static void aesd(std.bce* _This)
	{
	}

	internal unsafe static void aesf(std.bbe* _This, ContentInsertControllerBase.InsertContentParams* _First, ContentInsertControllerBase.InsertContentParams* _Last)
	{
	}

	/// <summary>
	/// Returns a fixed maximum element count, whatever the container holds.
	/// </summary>
	internal unsafe static ulong aesj(std.bbe* _This)
	{
		return 288230376151711743ul;
	}
}
