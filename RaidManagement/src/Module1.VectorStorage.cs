/*
 * Manages native vectors of fixed-size elements through raw 32-bit pointer arithmetic: each vector
 * keeps its first element pointer at offset 4, one past the last used element at offset 8, and the
 * end of its reserved block at offset 12. The Allocate helpers zero those three words, reserve a
 * block for a requested count and leave the vector empty with first equal to last. The Release
 * helpers tear down elements where needed, free the block and zero the words again, so the two
 * pair up. Begin, end and Construct helpers build checked iterators holding the owning container
 * at offset 0 and an element pointer at offset 4. The Distance and equality helpers require both
 * iterators to name the same container and divide byte differences by the element size.
 */
using std;
using edamglobal;

internal partial class Module1
{
	/// <summary>
	/// Capacity in elements is the reserved byte span from first (offset 4) to end of storage
	/// (offset 12) divided by the 44-byte ld_config size. A null first means nothing is reserved
	/// and yields 0. Example: first at 0x1000 and end at 0x11B8 (440 bytes) gives 10.
	/// </summary>
	internal unsafe static uint LdConfigVectorCapacity(ConfigVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		int result;
		if (num == 0U)
		{
			result = 0;
		}
		else
		{
			result = (*(int*)((byte*)self + 12) - (int)num) / 44;
		}
		
		return (uint)result;
	}

	/// <summary>
	/// Builds the end iterator from the last pointer at offset 8. The result's container word is
	/// cleared before validation so a failed check leaves no stale owner behind.
	/// </summary>
	internal unsafe static ConfigIterator* LdConfigVectorEndIterator(ConfigVector* self, ConfigIterator* result)
	{
		ld_config* ptr = (ld_config*)(*(int*)((byte*)self + 8));
		*(int*)result = 0;
		// A first pointer above last means the vector's words are inconsistent, so the
		// invalid-parameter handler is called before the iterator is filled in.
		if ((uint)(*(int*)((byte*)self + 4)) > (uint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// All three words are zeroed first, so the vector is empty even when the request is refused. A
	/// zero capacity returns false and allocates nothing; otherwise it returns true.
	/// </summary>
	internal unsafe static bool AllocateConfigs(ConfigVector* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		// 97612893 is 4294967295 / 44 rounded down, the largest count whose byte size still fits
		// in 32 bits. It matches LdConfigVectorMaxSize.
		if (97612893U < _Capacity)
		{
			LdConfigVectorTooLong();
		}
		// The vector itself is passed as its allocator. First and last both get the new block, so
		// the vector starts with no elements. Offset 12 lands capacity * 44 bytes on: 3 elements
		// at 0x2000 put it at 0x2084.
		ld_config* ptr = AllocateLdConfigStorage((NativeValue05*)self, _Capacity);
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)ptr;
		*(int*)((byte*)self + 12) = (int)_Capacity * 44 + (int)ptr;
		return true;
	}

	/// <summary>
	/// Must follow a successful AllocateConfigs or run on a zeroed vector, because it trusts
	/// whatever sits at offsets 4 and 8.
	/// </summary>
	internal unsafe static void ReleaseConfigs(ConfigVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
			// Only the used range [first, last) goes through alx, the same call DestroyConfigRange
			// makes; reserved slots past last are not touched.
			alx((ld_config*)num, (ld_config*)(*(int*)((byte*)self + 8)), (NativeValue05*)self, iteratorTag);
			// The block is freed through its first pointer only after its elements are handled.
			// The zeroing below makes a repeat release, or a later capacity query, see an empty
			// vector.
			delete(*(sbyte**)((byte*)self + 4));
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Hands back self unchanged; the allocator argument is not read.
	/// </summary>
	internal unsafe static std.ConfigAllocatorRef* SelectConfigAllocator(std.ConfigAllocatorRef* self, NativeValue05* _Al)
	{
		return self;
	}


	/// <summary>
	/// Returns its argument, so the vector's own address serves as its allocator.
	/// </summary>
	internal unsafe static NativeValue05* ConfigAllocatorRef(NativeValue05* self)
	{
		return self;
	}

	/// <summary>
	/// Assignment leaves self as it is and ignores other.
	/// </summary>
	internal unsafe static NativeValue05* AssignConfigAllocator(NativeValue05* self, NativeValue05* other)
	{
		return self;
	}

	/// <summary>
	/// Same scheme as the config vector, with 40-byte spare_info elements: 400 reserved bytes give
	/// 10.
	/// </summary>
	internal unsafe static uint SpareInfoVectorCapacity(SpareInfoVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		int result;
		if (num == 0U)
		{
			result = 0;
		}
		else
		{
			result = (*(int*)((byte*)self + 12) - (int)num) / 40;
		}
		
		return (uint)result;
	}

	/// <summary>
	/// End iterator built from offset 8, with the same first-above-last check as the config
	/// version.
	/// </summary>
	internal unsafe static SpareIterator* SpareInfoVectorEndIterator(SpareInfoVector* self, SpareIterator* result)
	{
		spare_info* ptr = (spare_info*)(*(int*)((byte*)self + 8));
		*(int*)result = 0;
		if ((uint)(*(int*)((byte*)self + 4)) > (uint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Zeroes the words, refuses a zero count with false, then reserves capacity * 40 bytes with
	/// first equal to last.
	/// </summary>
	internal unsafe static bool AllocateSpares(SpareInfoVector* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		// 107374182 is 4294967295 / 40 rounded down; it matches SpareInfoVectorMaxSize.
		if (107374182U < _Capacity)
		{
			SpareInfoVectorTooLong();
		}
		spare_info* ptr = AllocateSpareInfoStorage((NativeValue06*)self, _Capacity);
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)ptr;
		*(int*)((byte*)self + 12) = (int)_Capacity * 40 + (int)ptr;
		return true;
	}

	/// <summary>
	/// Element teardown over [first, last) runs before the block is freed, then all three words are
	/// zeroed.
	/// </summary>
	internal unsafe static void ReleaseSpares(SpareInfoVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
			// Same call DestroySpareRange makes on an explicit range.
			amc((spare_info*)num, (spare_info*)(*(int*)((byte*)self + 8)), (NativeValue06*)self, iteratorTag);
			delete(*(sbyte**)((byte*)self + 4));
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Identity helper; the allocator argument is unused.
	/// </summary>
	internal unsafe static std.SpareAllocatorRef* SelectSpareAllocator(std.SpareAllocatorRef* self, NativeValue06* _Al)
	{
		return self;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static NativeValue06* SpareAllocatorRef(NativeValue06* self)
	{
		return self;
	}

	/// <summary>
	/// Assignment is a no-op that returns self.
	/// </summary>
	internal unsafe static NativeValue06* AssignSpareAllocator(NativeValue06* self, NativeValue06* other)
	{
		return self;
	}

	/// <summary>
	/// Divides the reserved span by 144, the pd_info size: 288 bytes give 2, and a null first gives
	/// 0.
	/// </summary>
	internal unsafe static uint PdInfoVectorCapacity(PdInfoVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		int result;
		if (num == 0U)
		{
			result = 0;
		}
		else
		{
			result = (*(int*)((byte*)self + 12) - (int)num) / 144;
		}
		
		return (uint)result;
	}

	/// <summary>
	/// End iterator over pd_info, checked like the others.
	/// </summary>
	internal unsafe static PdIterator* PdInfoVectorEndIterator(PdInfoVector* self, PdIterator* result)
	{
		pd_info* ptr = (pd_info*)(*(int*)((byte*)self + 8));
		*(int*)result = 0;
		if ((uint)(*(int*)((byte*)self + 4)) > (uint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Same allocate pattern, reserving capacity * 144 bytes.
	/// </summary>
	internal unsafe static bool AllocatePds(PdInfoVector* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		// 29826161 is 4294967295 / 144 rounded down; it matches PdInfoVectorMaxSize.
		if (29826161U < _Capacity)
		{
			PdInfoVectorTooLong();
		}
		pd_info* ptr = AllocatePdInfoStorage((NativeValue07*)self, _Capacity);
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)ptr;
		*(int*)((byte*)self + 12) = (int)_Capacity * 144 + (int)ptr;
		return true;
	}

	/// <summary>
	/// No per-element step runs here. The block is freed directly, matching the empty ClearPdRange.
	/// </summary>
	internal unsafe static void ReleasePds(PdInfoVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			delete((void*)num);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Returns self; the allocator argument is ignored.
	/// </summary>
	internal unsafe static std.PdAllocatorRef* SelectPdAllocator(std.PdAllocatorRef* self, NativeValue07* _Al)
	{
		return self;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static NativeValue07* PdAllocatorRef(NativeValue07* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self without reading other.
	/// </summary>
	internal unsafe static NativeValue07* AssignPdAllocator(NativeValue07* self, NativeValue07* other)
	{
		return self;
	}

	/// <summary>
	/// The shift by 6 divides by 64, the ld_info size: 640 bytes give 10.
	/// </summary>
	internal unsafe static uint LdInfoVectorCapacity(LdInfoVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		int result;
		if (num == 0U)
		{
			result = 0;
		}
		else
		{
			result = *(int*)((byte*)self + 12) - (int)num >> 6;
		}
		
		return (uint)result;
	}

	/// <summary>
	/// End iterator over ld_info, from offset 8.
	/// </summary>
	internal unsafe static LdInfoIterator* LdInfoVectorEndIterator(LdInfoVector* self, LdInfoIterator* result)
	{
		ld_info* ptr = (ld_info*)(*(int*)((byte*)self + 8));
		*(int*)result = 0;
		if ((uint)(*(int*)((byte*)self + 4)) > (uint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Reserves capacity * 64 bytes and leaves the vector empty.
	/// </summary>
	internal unsafe static bool AllocateLdInfos(LdInfoVector* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		// 67108863 is 4294967295 / 64 rounded down, matching LdInfoVectorMaxSize.
		if (67108863U < _Capacity)
		{
			LdInfoVectorTooLong();
		}
		ld_info* ptr = AllocateLdInfoStorage((NativeValue08*)self, _Capacity);
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)ptr;
		*(int*)((byte*)self + 12) = (int)_Capacity * 64 + (int)ptr;
		return true;
	}

	/// <summary>
	/// Frees the block with no element teardown, then zeroes the three words.
	/// </summary>
	internal unsafe static void ReleaseLdInfos(LdInfoVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			delete((void*)num);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Returns self; _Al is unused.
	/// </summary>
	internal unsafe static std.LdInfoAllocatorRef* SelectLdInfoAllocator(std.LdInfoAllocatorRef* self, NativeValue08* _Al)
	{
		return self;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static NativeValue08* LdInfoAllocatorRef(NativeValue08* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self and ignores other.
	/// </summary>
	internal unsafe static NativeValue08* AssignLdInfoAllocator(NativeValue08* self, NativeValue08* other)
	{
		return self;
	}

	/// <summary>
	/// Same pattern for 4-byte uint elements: the end of storage is capacity * 4 bytes past first.
	/// </summary>
	internal unsafe static bool AllocateUints(UIntVectorProxy* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		// 1073741823 is 4294967295 / 4 rounded down.
		if (1073741823U < _Capacity)
		{
			Uint32VectorTooLong();
		}
		uint* ptr = AllocateUIntStorage((NativeValue09*)self, _Capacity);
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)ptr;
		*(int*)((byte*)self + 12) = (int)_Capacity * 4 + (int)ptr;
		return true;
	}

	/// <summary>
	/// Frees any block and zeroes the words; uints need no teardown.
	/// </summary>
	internal unsafe static void ReleaseUints(UIntVectorProxy* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			delete((void*)num);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static std.UintAllocatorRef* SelectUintAllocator(std.UintAllocatorRef* self, NativeValue09* _Al)
	{
		return self;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static NativeValue09* UintAllocatorRef(NativeValue09* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static NativeValue09* AssignUintAllocator(NativeValue09* self, NativeValue09* other)
	{
		return self;
	}

	/// <summary>
	/// Reserves 16 bytes per ipv6_addr, so 4 addresses put the end of storage 64 bytes past first.
	/// </summary>
	internal unsafe static bool AllocateIpv6Addrs(Ipv6Vector* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		// 268435455 is 4294967295 / 16 rounded down.
		if (268435455U < _Capacity)
		{
			Ipv6VectorTooLong();
		}
		ipv6_addr* ptr = AllocateIpv6AddrStorage((NativeValue10*)self, _Capacity);
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)ptr;
		*(int*)((byte*)self + 12) = (int)_Capacity * 16 + (int)ptr;
		return true;
	}

	/// <summary>
	/// Frees the block without element teardown, then zeroes the words.
	/// </summary>
	internal unsafe static void ReleaseIpv6Addrs(Ipv6Vector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			delete((void*)num);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static std.Ipv6AllocatorRef* SelectIpv6Allocator(std.Ipv6AllocatorRef* self, NativeValue10* _Al)
	{
		return self;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static NativeValue10* Ipv6AllocatorRef(NativeValue10* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self.
	/// </summary>
	internal unsafe static NativeValue10* AssignIpv6Allocator(NativeValue10* self, NativeValue10* other)
	{
		return self;
	}

	/// <summary>
	/// Assignment that leaves self unchanged.
	/// </summary>
	internal unsafe static NativeValue11* AssignAllocatorBinding(NativeValue11* self, NativeValue11* other)
	{
		return self;
	}

	/// <summary>
	/// Same no-op assignment for the second binding type.
	/// </summary>
	internal unsafe static NativeValue12* AssignAllocatorBindingTwo(NativeValue12* self, NativeValue12* other)
	{
		return self;
	}

	/// <summary>
	/// Elements are single bytes, so capacity is the raw byte span with no division.
	/// </summary>
	internal unsafe static uint ByteVectorCapacity(ByteVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		int result;
		if (num == 0U)
		{
			result = 0;
		}
		else
		{
			result = *(int*)((byte*)self + 12) - (int)num;
		}
		
		return (uint)result;
	}

	/// <summary>
	/// End iterator over the byte vector, checked like the typed versions.
	/// </summary>
	internal unsafe static ByteIterator* ByteVectorEndIterator(ByteVector* self, ByteIterator* result)
	{
		sbyte* ptr = (sbyte*)(*(int*)((byte*)self + 8));
		*(int*)result = 0;
		if ((uint)(*(int*)((byte*)self + 4)) > (uint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Like the typed allocators, but both the limit and the storage come through NativeStringView
	/// helpers.
	/// </summary>
	internal unsafe static bool AllocateBytes(ByteVector* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		// The limit comes from bkd, the same value ByteVectorMaxSize reports.
		if (bkd((NativeStringView*)self) < _Capacity)
		{
			ByteVectorTooLong();
		}
		// The end of storage is first plus the byte count, with no scaling.
		sbyte* ptr = AllocateByteStorage((NativeStringView*)self, _Capacity);
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)ptr;
		*(int*)((byte*)self + 12) = (int)ptr + (int)_Capacity;
		return true;
	}

	/// <summary>
	/// Frees storage through bka rather than delete.
	/// </summary>
	internal unsafe static void ReleaseBytes(ByteVector* self)
	{
		uint num = *(uint*)((byte*)self + 4);
		if (num != 0U)
		{
			// The reserved byte count (end of storage minus first) is passed along with the block
			// pointer.
			bka((NativeStringView*)self, (sbyte*)num, (uint)(*(int*)((byte*)self + 12)) - num);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Writes the byte at _Val into _Count consecutive bytes from _Ptr and returns the position
	/// just past them. With _Count 3 it fills _Ptr[0..2] and returns _Ptr + 3; with 0 it writes
	/// nothing and returns _Ptr. self is not read.
	/// </summary>
	internal unsafe static sbyte* FillBytes(ByteVector* self, sbyte* _Ptr, uint _Count, sbyte* _Val)
	{
		sbyte* ptr;
		uint num = _Count;
		ptr = _Ptr;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = ptr + 1;
			}
			while (num > 0U);
		}
		// Computed from _Ptr and _Count, this equals where the walking pointer stopped.
		return (sbyte*)((byte*)_Ptr + (int)_Count);
	}

	/// <summary>
	/// Passes the buffer and _Al to bjz, then returns the buffer.
	/// </summary>
	internal unsafe static ByteBufferHandle* ConstructByteBuffer(ByteBufferHandle* self, NativeStringView* _Al)
	{
		bjz((NativeStringView*)self, _Al);
		return self;
	}

	/// <summary>
	/// Fixed limit of 4294967295 / 4 ints.
	/// </summary>
	internal unsafe static uint IntVectorMaxSize(IntVector* self)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Does nothing with the range; ints get no per-element teardown.
	/// </summary>
	internal unsafe static void ClearIntRange(IntVector* self, int* _First, int* _Last)
	{
	}

	/// <summary>
	/// count is not used; the whole block is freed through its pointer.
	/// </summary>
	internal unsafe static void FreeIntBlock(NativeValue01* self, int* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator from first at offset 4, after checking first does not exceed last at offset
	/// 8.
	/// </summary>
	internal unsafe static BlockVectorIterator* BlockVectorBeginIterator(BlockVector* self, BlockVectorIterator* result)
	{
		blocks_info* ptr = (blocks_info*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// 268435455 is 4294967295 / 16, matching the 16-byte step in BlocksIteratorDistance.
	/// </summary>
	internal unsafe static uint BlockVectorMaxSize(BlockVector* self)
	{
		return 268435455U;
	}

	/// <summary>
	/// No per-element teardown for blocks_info.
	/// </summary>
	internal unsafe static void ClearBlocksRange(BlockVector* self, blocks_info* _First, blocks_info* _Last)
	{
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeBlocksBlock(NativeValue02* self, blocks_info* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator over span_info, validated like the others.
	/// </summary>
	internal unsafe static SpanIterator* SpanVectorBeginIterator(SpanVector* self, SpanIterator* result)
	{
		span_info* ptr = (span_info*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// 178956970 is 4294967295 / 24, the span_info size used in SpanIteratorDistance.
	/// </summary>
	internal unsafe static uint SpanVectorMaxSize(SpanVector* self)
	{
		return 178956970U;
	}

	/// <summary>
	/// No per-element teardown for span_info.
	/// </summary>
	internal unsafe static void ClearSpanRange(SpanVector* self, span_info* _First, span_info* _Last)
	{
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeSpanBlock(NativeValue03* self, span_info* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator over array_config from offset 4.
	/// </summary>
	internal unsafe static ArrayConfigVectorIterator* ArrayConfigVectorBeginIterator(ArrayConfigVector* self, ArrayConfigVectorIterator* result)
	{
		array_config* ptr = (array_config*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// 89478485 is 4294967295 / 48, the array_config stride.
	/// </summary>
	internal unsafe static uint ArrayConfigVectorMaxSize(ArrayConfigVector* self)
	{
		return 89478485U;
	}

	/// <summary>
	/// Calls ze on each 48-byte element from _First up to _Last. An empty range does nothing.
	/// </summary>
	internal unsafe static void DestroyArrayRange(ArrayConfigVector* self, array_config* _First, array_config* _Last)
	{
		array_config* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				ze(ptr);
				// The loop stops only on equality, so _Last must lie a whole number of 48-byte
				// steps after _First.
				ptr = (array_config*)((byte*)ptr + 48);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeArrayBlock(NativeValue04* self, array_config* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator over ld_config, with the same first-versus-last check.
	/// </summary>
	internal unsafe static ConfigIterator* LdConfigVectorBeginIterator(ConfigVector* self, ConfigIterator* result)
	{
		ld_config* ptr = (ld_config*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Equals the limit AllocateConfigs enforces.
	/// </summary>
	internal unsafe static uint LdConfigVectorMaxSize(ConfigVector* self)
	{
		return 97612893U;
	}

	/// <summary>
	/// Element teardown for [_First, _Last), the same call ReleaseConfigs makes on the used range.
	/// </summary>
	internal unsafe static void DestroyConfigRange(ConfigVector* self, ld_config* _First, ld_config* _Last)
	{
		std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
		alx(_First, _Last, (NativeValue05*)self, iteratorTag);
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeConfigBlock(NativeValue05* self, ld_config* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator over spare_info.
	/// </summary>
	internal unsafe static SpareIterator* SpareInfoVectorBeginIterator(SpareInfoVector* self, SpareIterator* result)
	{
		spare_info* ptr = (spare_info*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Equals the limit AllocateSpares enforces.
	/// </summary>
	internal unsafe static uint SpareInfoVectorMaxSize(SpareInfoVector* self)
	{
		return 107374182U;
	}

	/// <summary>
	/// Element teardown, the same call ReleaseSpares makes.
	/// </summary>
	internal unsafe static void DestroySpareRange(SpareInfoVector* self, spare_info* _First, spare_info* _Last)
	{
		std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
		amc(_First, _Last, (NativeValue06*)self, iteratorTag);
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeSpareBlock(NativeValue06* self, spare_info* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator over pd_info.
	/// </summary>
	internal unsafe static PdIterator* PdInfoVectorBeginIterator(PdInfoVector* self, PdIterator* result)
	{
		pd_info* ptr = (pd_info*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Equals the limit AllocatePds enforces.
	/// </summary>
	internal unsafe static uint PdInfoVectorMaxSize(PdInfoVector* self)
	{
		return 29826161U;
	}

	/// <summary>
	/// No teardown, consistent with ReleasePds.
	/// </summary>
	internal unsafe static void ClearPdRange(PdInfoVector* self, pd_info* _First, pd_info* _Last)
	{
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreePdBlock(NativeValue07* self, pd_info* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator over ld_info.
	/// </summary>
	internal unsafe static LdInfoIterator* LdInfoVectorBeginIterator(LdInfoVector* self, LdInfoIterator* result)
	{
		ld_info* ptr = (ld_info*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Equals the limit AllocateLdInfos enforces.
	/// </summary>
	internal unsafe static uint LdInfoVectorMaxSize(LdInfoVector* self)
	{
		return 67108863U;
	}

	/// <summary>
	/// No teardown for ld_info.
	/// </summary>
	internal unsafe static void ClearLdInfoRange(LdInfoVector* self, ld_info* _First, ld_info* _Last)
	{
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeLdInfoBlock(NativeValue08* self, ld_info* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Equals the limit AllocateUints enforces.
	/// </summary>
	internal unsafe static uint Uint32VectorMaxSize(UIntVectorProxy* self)
	{
		return 1073741823U;
	}

	/// <summary>
	/// No teardown for uints.
	/// </summary>
	internal unsafe static void ClearUintRange(UIntVectorProxy* self, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeUintBlock(NativeValue09* self, uint* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Equals the limit AllocateIpv6Addrs enforces.
	/// </summary>
	internal unsafe static uint Ipv6VectorMaxSize(Ipv6Vector* self)
	{
		return 268435455U;
	}

	/// <summary>
	/// No teardown for addresses.
	/// </summary>
	internal unsafe static void ClearIpv6Range(Ipv6Vector* self, ipv6_addr* _First, ipv6_addr* _Last)
	{
	}

	/// <summary>
	/// Frees the block; count is ignored.
	/// </summary>
	internal unsafe static void FreeIpv6Block(NativeValue10* self, ipv6_addr* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator over bytes.
	/// </summary>
	internal unsafe static ByteIterator* ByteVectorBeginIterator(ByteVector* self, ByteIterator* result)
	{
		sbyte* ptr = (sbyte*)(*(int*)((byte*)self + 4));
		*(int*)result = 0;
		if ((uint)ptr > (uint)(*(int*)((byte*)self + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Delegates to bkd, like AllocateBytes.
	/// </summary>
	internal unsafe static uint ByteVectorMaxSize(ByteVector* self)
	{
		return bkd((NativeStringView*)self);
	}

	/// <summary>
	/// No teardown for bytes.
	/// </summary>
	internal unsafe static void ClearByteRange(ByteVector* self, sbyte* _First, sbyte* _Last)
	{
	}

	/// <summary>
	/// Binds _Ptr to _Pvector only if the container exists and _Ptr lies within [first, last]. last
	/// itself is allowed so an end position can be represented. The owner word is cleared first.
	/// </summary>
	internal unsafe static IntIterator* ConstructIntIterator(IntIterator* self, int* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	/// <summary>
	/// Both iterators must belong to the same non-null container. The byte difference shifted by 2
	/// gives ints: 12 bytes apart gives 3, negative when self precedes _Right.
	/// </summary>
	internal unsafe static int IntIteratorDistance(IntIterator* self, IntCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 2;
	}

	/// <summary>
	/// Same ownership check, then compares the element pointers.
	/// </summary>
	internal unsafe static bool IntCursorsEqual(IntCursor* self, IntCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Same bounds check as the int version, for blocks_info.
	/// </summary>
	internal unsafe static BlockVectorIterator* ConstructBlocksIterator(BlockVectorIterator* self, blocks_info* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	/// <summary>
	/// The shift by 4 divides by 16: 48 bytes apart gives 3.
	/// </summary>
	internal unsafe static int BlocksIteratorDistance(BlockVectorIterator* self, BlocksCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 4;
	}

	/// <summary>
	/// Bounds-checked construction for span_info.
	/// </summary>
	internal unsafe static SpanIterator* ConstructSpanIterator(SpanIterator* self, span_info* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	internal unsafe static int SpanIteratorDistance(SpanIterator* self, SpanCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// 72 bytes apart gives 3 span_info elements.
		return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 24;
	}

	/// <summary>
	/// Bounds-checked construction for array_config.
	/// </summary>
	internal unsafe static ArrayConfigVectorIterator* ConstructArrayIterator(ArrayConfigVectorIterator* self, array_config* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	internal unsafe static int ArrayIteratorDistance(ArrayConfigVectorIterator* self, ArrayCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// 96 bytes apart gives 2 elements.
		return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 48;
	}

	/// <summary>
	/// Bounds-checked construction for ld_config.
	/// </summary>
	internal unsafe static ConfigIterator* ConstructConfigIterator(ConfigIterator* self, ld_config* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	internal unsafe static int ConfigIteratorDistance(ConfigIterator* self, LdCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// 88 bytes apart gives 2 ld_config elements.
		return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 44;
	}

	/// <summary>
	/// Bounds-checked construction for spare_info.
	/// </summary>
	internal unsafe static SpareIterator* ConstructSpareIterator(SpareIterator* self, spare_info* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	internal unsafe static int SpareIteratorDistance(SpareIterator* self, SpareCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// 120 bytes apart gives 3.
		return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 40;
	}

	/// <summary>
	/// Bounds-checked construction for pd_info.
	/// </summary>
	internal unsafe static PdIterator* ConstructPdIterator(PdIterator* self, pd_info* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	internal unsafe static int PdIteratorDistance(PdIterator* self, PdCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// 432 bytes apart gives 3.
		return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 144;
	}

	/// <summary>
	/// Bounds-checked construction for ld_info.
	/// </summary>
	internal unsafe static LdInfoIterator* ConstructLdInfoIterator(LdInfoIterator* self, ld_info* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	internal unsafe static int LdInfoIteratorDistance(LdInfoIterator* self, LdInfoCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// The shift by 6 divides by 64: 192 bytes apart gives 3.
		return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4) >> 6;
	}

	/// <summary>
	/// Bounds-checked construction for bytes.
	/// </summary>
	internal unsafe static ByteIterator* ConstructByteIterator(ByteIterator* self, sbyte* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}

	internal unsafe static int ByteIteratorDistance(ByteIterator* self, ByteCursor* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// For bytes the pointer difference is already the count.
		return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Copies the first 28 bytes of source as seven 4-byte words. The remaining 16 bytes of the
	/// 44-byte element, a SpanVector, are handled separately.
	/// </summary>
	internal unsafe static ld_config* CopyLdConfig(ld_config* self, ld_config* source)
	{
		*(int*)self = *(int*)source;
		*(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
		*(int*)((byte*)self + 12) = *(int*)((byte*)source + 12);
		*(int*)((byte*)self + 16) = *(int*)((byte*)source + 16);
		*(int*)((byte*)self + 20) = *(int*)((byte*)source + 20);
		*(int*)((byte*)self + 24) = *(int*)((byte*)source + 24);
		// The span vector at offset 28 goes through zy rather than a word copy.
		zy((SpanVector*)((byte*)self + 28), (SpanVector*)((byte*)source + 28));
		return self;
	}

	/// <summary>
	/// Matches IntVectorMaxSize.
	/// </summary>
	internal unsafe static uint IntAllocatorMaxSize(NativeValue01* self)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Matches BlockVectorMaxSize.
	/// </summary>
	internal unsafe static uint BlockAllocatorMaxSize(NativeValue02* self)
	{
		return 268435455U;
	}

	/// <summary>
	/// Matches SpanVectorMaxSize.
	/// </summary>
	internal unsafe static uint SpanAllocatorMaxSize(NativeValue03* self)
	{
		return 178956970U;
	}

	/// <summary>
	/// Matches ArrayConfigVectorMaxSize.
	/// </summary>
	internal unsafe static uint ArrayConfigAllocatorMaxSize(NativeValue04* self)
	{
		return 89478485U;
	}

	/// <summary>
	/// Matches LdConfigVectorMaxSize and the AllocateConfigs limit.
	/// </summary>
	internal unsafe static uint LdConfigAllocatorMaxSize(NativeValue05* self)
	{
		return 97612893U;
	}

	/// <summary>
	/// Matches the AllocateSpares limit.
	/// </summary>
	internal unsafe static uint SpareAllocatorMaxSize(NativeValue06* self)
	{
		return 107374182U;
	}

	/// <summary>
	/// Matches the AllocatePds limit.
	/// </summary>
	internal unsafe static uint PdAllocatorMaxSize(NativeValue07* self)
	{
		return 29826161U;
	}

	/// <summary>
	/// Matches the AllocateLdInfos limit.
	/// </summary>
	internal unsafe static uint LdInfoAllocatorMaxSize(NativeValue08* self)
	{
		return 67108863U;
	}

	/// <summary>
	/// Matches the AllocateUints limit.
	/// </summary>
	internal unsafe static uint UintAllocatorMaxSize(NativeValue09* self)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Matches the AllocateIpv6Addrs limit.
	/// </summary>
	internal unsafe static uint Ipv6AllocatorMaxSize(NativeValue10* self)
	{
		return 268435455U;
	}

	/// <summary>
	/// Same validation as ConstructIntIterator, producing the cursor that IntIteratorDistance and
	/// IntCursorsEqual take as _Right.
	/// </summary>
	internal unsafe static IntCursor* ConstructIntCursor(IntCursor* self, int* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = (int)_Pvector;
		*(int*)((byte*)self + 4) = (int)_Ptr;
		return self;
	}
}
