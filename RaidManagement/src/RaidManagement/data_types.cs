/*
 * Holds two kinds of code. Module1 gives pointer-level helpers for native node lists and config
 * arrays, using fixed byte offsets: a node's three links (0, 4, 8), its value (12) and two flag
 * bytes (20, 21); a list's head pointer (4) and size (8); and an iterator's owner (0) and node
 * (4). Several iterator helpers check the owner, and the range helpers step through 88-byte config
 * records. The RaidManagement classes are the managed forms the bridge fills, each with a Clone
 * that shares no array or list with its source, plus the exception types that throw_exception
 * raises.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe std.NativeValue14* GetAllocator(std.NativeValue14* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Assignment copies nothing: other is never read and allocator is returned as is.
	/// </summary>
	[SpecialName]
	internal static unsafe std.NativeValue14* AssignAllocator(std.NativeValue14* allocator, std.NativeValue14* other)
	{
		return allocator;
	}

	/// <summary>
	/// A node's value starts 12 bytes in, after the links at offsets 0, 4 and 8.
	/// </summary>
	internal static unsafe int* GetNodeValuePtr(std.NodeAllocator._Node* node)
	{
		return (int*)((IntPtr)node + 12);
	}

	/// <summary>
	/// Builds an empty list. A fresh head node from big is stored at offset 4, and the size at
	/// offset 8 starts at 0. allocArg is copied into a local and not used further.
	/// </summary>
	internal static unsafe std.NodeList* InitListHead(std.NodeList* list, std.AllocArg* allocArg, std.NativeValue15* allocator)
	{
		std.AllocArg arg = *allocArg;
		// The head's links at 0, 4 and 8 all point back at the head, and its byte at 21 is set to
		// 1. FreeTree stops at any node whose byte at 21 is nonzero, so the head marks where a
		// walk ends.
		std.NodeAllocator._Node* head = big(list);
		*(int*)((IntPtr)list + 4) = (int)head;
		*(sbyte*)((IntPtr)head + 21) = 1;
		*(int*)((IntPtr)head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)((IntPtr)head + 8) = (int)head;
		*(int*)((IntPtr)list + 8) = 0;
		return list;
	}

	/// <summary>
	/// Points the iterator's node at the list's head node and records the list as its owner.
	/// </summary>
	internal static unsafe std.NodeList.iterator* SetIteratorToList(std.NodeList* list, std.NodeList.iterator* iterator)
	{
		*(int*)((IntPtr)iterator + 4) = *(int*)((IntPtr)list + 4);
		*(int*)iterator = (int)list;
		return iterator;
	}

	/// <summary>
	/// Wraps the node bho returns for key. The owner is cleared first and set to list only after
	/// the null check, so with a null list the iterator ends with a zero owner after
	/// _invalid_parameter_noinfo is called.
	/// </summary>
	internal static unsafe std.NodeList.iterator* FindIterator(std.NodeList* list, std.NodeList.iterator* iterator, int* key)
	{
		std.NodeAllocator._Node* node = bho(list, key);
		*(int*)iterator = 0;
		*(int*)((IntPtr)iterator + 4) = (int)node;
		if (list == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)list;
		return iterator;
	}

	internal static unsafe std.NativeValue15* GetAllocatorBase(std.NativeValue15* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Compares the two ints by value; compare is not read, so the order is plain ascending int
	/// order.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareLess(std.AllocArg* compare, int* left, int* right)
	{
		return *(int*)left < *(int*)right;
	}

	/// <summary>
	/// Both iterators must have the same nonzero owner, or _invalid_parameter_noinfo is called.
	/// Equality is then decided by the node pointers at offset 4 alone.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorEquals(std.NodeList.const_iterator* left, std.NodeList.const_iterator* right)
	{
		uint owner = (uint)(*(int*)left);
		if (owner == 0 || (int)owner != *(int*)right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((IntPtr)left + 4) == *(int*)((IntPtr)right + 4);
	}

	/// <summary>
	/// Returns the node pointer stored at offset 4 of the iterator.
	/// </summary>
	internal static unsafe std.NodeAllocator._Node* GetConstIteratorNode(std.NodeList.const_iterator* iterator)
	{
		return (std.NodeAllocator._Node*)(*(int*)((IntPtr)iterator + 4));
	}

	/// <summary>
	/// Fills an 8-byte pair: the int from first at 0, and at 4 the pointer held in second, stored
	/// as an int.
	/// </summary>
	internal static unsafe std.Pair* InitPair(std.Pair* pair, int* first, sbyte** second)
	{
		*(int*)pair = *(int*)first;
		*(int*)((IntPtr)pair + 4) = *(int*)second;
		return pair;
	}

	/// <summary>
	/// Returns a fixed bound; the allocator argument is not read.
	/// </summary>
	internal static unsafe uint ConfigListMaxSize(std.ConfigAllocBase* allocator)
	{
		return 48806446u;
	}

	/// <summary>
	/// Calls zk on each 88-byte record from first up to, but not including, last; first == last
	/// does nothing. last must lie a whole number of 88-byte steps after first, or the loop never
	/// meets it.
	/// </summary>
	internal static unsafe void DestroyConfigRange(std.ConfigAllocBase* allocator, edamglobal.config* first, edamglobal.config* last)
	{
		edamglobal.config* current = first;
		if (first != last)
		{
			do
			{
				zk(current);
				// Each record is 88 bytes: ctrl_no and ctrl_id take 8, and the five 16-byte
				// vectors the bridge reads at offsets 8 to 72 take 80.
				current = (edamglobal.config*)((IntPtr)current + 88);
			}
			while (current != last);
		}
	}

	/// <summary>
	/// Frees the whole block with delete; count and allocator are ignored.
	/// </summary>
	internal static unsafe void DeallocateConfig(std.NativeValue14* allocator, edamglobal.config* config, uint count)
	{
		delete(config);
	}

	/// <summary>
	/// The flag byte at offset 21. InitListHead sets it to 1 on the head, and FreeTree stops at any
	/// node where it is nonzero.
	/// </summary>
	internal static unsafe sbyte* GetIsNilFlag(std.NodeAllocator._Node* node)
	{
		return (sbyte*)((IntPtr)node + 21);
	}

	/// <summary>
	/// The link at offset 0 is the node's first field, so the node address is that link's address.
	/// </summary>
	internal static unsafe std.NodeAllocator._Node** GetLeftLinkPtr(std.NodeAllocator._Node* node)
	{
		return (std.NodeAllocator._Node**)node;
	}

	/// <summary>
	/// The link slot at offset 4. InitListHead points it back at the head node.
	/// </summary>
	internal static unsafe std.NodeAllocator._Node** GetParentLinkPtr(std.NodeAllocator._Node* node)
	{
		return (std.NodeAllocator._Node**)((IntPtr)node + 4);
	}

	/// <summary>
	/// The link slot at offset 8, the one FreeTree recurses into.
	/// </summary>
	internal static unsafe std.NodeAllocator._Node** GetRightLinkPtr(std.NodeAllocator._Node* node)
	{
		return (std.NodeAllocator._Node**)((IntPtr)node + 8);
	}

	/// <summary>
	/// Returns the same address as GetNodeValuePtr, typed as a pair.
	/// </summary>
	internal static unsafe std.Pair* GetNodeValue(std.NodeAllocator._Node* node)
	{
		return (std.Pair*)((IntPtr)node + 12);
	}

	/// <summary>
	/// Size is the int at offset 8 of the list, which InitListHead zeroes.
	/// </summary>
	internal static unsafe uint GetSize(std.NodeList* list)
	{
		return (uint)(*(int*)((IntPtr)list + 8));
	}

	/// <summary>
	/// Returns the address of the head node's slot at offset 8.
	/// </summary>
	internal static unsafe std.NodeAllocator._Node** GetHeadNodeLinkPtr(std.NodeList* list)
	{
		return (std.NodeAllocator._Node**)(*(int*)((IntPtr)list + 4) + 8);
	}

	/// <summary>
	/// allocArg is copied into a local and dropped; holder is returned with no field written.
	/// </summary>
	internal static unsafe std.ArgHolder* InitArgHolder(std.ArgHolder* holder, std.AllocArg* allocArg, std.NativeValue15* allocator)
	{
		std.AllocArg arg = *allocArg;
		return holder;
	}

	/// <summary>
	/// The pair's first int sits at offset 0, so the pair pointer also serves as a pointer to that
	/// int.
	/// </summary>
	internal static unsafe int* ToIntPtr(std.Pair* pair)
	{
		return (int*)pair;
	}

	[SpecialName]
	internal static unsafe std.NativeValue15* AssignAllocatorBase(std.NativeValue15* allocator, std.NativeValue15* other)
	{
		return allocator;
	}

	/// <summary>
	/// Frees the node with delete; count and allocator are ignored.
	/// </summary>
	internal static unsafe void DeallocateNode(std.NodeAllocatorRef* allocator, std.NodeAllocator._Node* node, uint count)
	{
		delete(node);
	}

	/// <summary>
	/// Does nothing.
	/// </summary>
	internal static unsafe void DestroyNodePtr(std.NodePtrAllocator* allocator, std.NodeAllocator._Node** node)
	{
	}

	/// <summary>
	/// Sets both owner and node to zero, so the iterator belongs to no list.
	/// </summary>
	internal static unsafe std.NodeList.iterator* InitIterator(std.NodeList.iterator* iterator)
	{
		*(int*)iterator = 0;
		*(int*)((IntPtr)iterator + 4) = 0;
		return iterator;
	}

	/// <summary>
	/// Uses the same write order as FindIterator: clear the owner, store the node, check list for
	/// null, then record list as the owner.
	/// </summary>
	internal static unsafe std.NodeList.iterator* InitIterator(std.NodeList.iterator* iterator, std.NodeAllocator._Node* node, std.NodeList* list)
	{
		*(int*)iterator = 0;
		*(int*)((IntPtr)iterator + 4) = (int)node;
		if (list == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)list;
		return iterator;
	}

	/// <summary>
	/// Steps back through bix via a const_iterator cast, since both iterator types share the
	/// owner-and-node layout. The same iterator is returned so calls can be chained.
	/// </summary>
	internal static unsafe std.NodeList.iterator* PrevIterator(std.NodeList.iterator* iterator)
	{
		bix((std.NodeList.const_iterator*)iterator);
		return iterator;
	}

	/// <summary>
	/// Steps forward through biw using the same cast, and returns the same iterator.
	/// </summary>
	internal static unsafe std.NodeList.iterator* NextIterator(std.NodeList.iterator* iterator)
	{
		biw((std.NodeList.const_iterator*)iterator);
		return iterator;
	}

	/// <summary>
	/// Returns the same constant as ConfigListMaxSize; the allocator argument is not read.
	/// </summary>
	internal static unsafe uint GetMaxAllocSize(std.NativeValue14* allocator)
	{
		return 48806446u;
	}

	/// <summary>
	/// The flag byte at offset 20, right before the one at 21.
	/// </summary>
	internal static unsafe sbyte* GetColorFlag(std.NodeAllocator._Node* node)
	{
		return (sbyte*)((IntPtr)node + 20);
	}

	/// <summary>
	/// Returns a fixed bound that does not depend on the list; GetMaxNodeCount returns the same
	/// value.
	/// </summary>
	internal static unsafe uint GetMaxSize(std.NodeList* list)
	{
		return 536870911u;
	}

	/// <summary>
	/// Returns the head node pointer typed as a link address. The link at offset 0 comes first in
	/// the node, so this also addresses the head's link at 0.
	/// </summary>
	internal static unsafe std.NodeAllocator._Node** GetHeadPtr(std.NodeList* list)
	{
		return (std.NodeAllocator._Node**)(*(int*)((IntPtr)list + 4));
	}

	/// <summary>
	/// Returns the address of the head node's slot at offset 4, the same slot GetParentLinkPtr
	/// gives for any node.
	/// </summary>
	internal static unsafe std.NodeAllocator._Node** GetLeftmostLinkPtr(std.NodeList* list)
	{
		return (std.NodeAllocator._Node**)(*(int*)((IntPtr)list + 4) + 4);
	}

	/// <summary>
	/// allocArg is copied into a local and dropped; set is returned with no field written.
	/// </summary>
	internal static unsafe std.SetBase* InitSetBase(std.SetBase* set, std.AllocArg* allocArg, std.NativeValue15* allocator)
	{
		std.AllocArg arg = *allocArg;
		return set;
	}

	/// <summary>
	/// Builds a zeroed const iterator with no owner; ConstIteratorEquals would call
	/// _invalid_parameter_noinfo on it.
	/// </summary>
	internal static unsafe std.NodeList.const_iterator* InitConstIterator(std.NodeList.const_iterator* iterator)
	{
		*(int*)iterator = 0;
		*(int*)((IntPtr)iterator + 4) = 0;
		return iterator;
	}

	/// <summary>
	/// Same order as the non-const overload: clear the owner, store the node, check list, then
	/// record list as the owner.
	/// </summary>
	internal static unsafe std.NodeList.const_iterator* InitConstIterator(std.NodeList.const_iterator* iterator, std.NodeAllocator._Node* node, std.NodeList* list)
	{
		*(int*)iterator = 0;
		*(int*)((IntPtr)iterator + 4) = (int)node;
		if (list == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)list;
		return iterator;
	}

	/// <summary>
	/// Steps back through bix and returns the same iterator.
	/// </summary>
	internal static unsafe std.NodeList.const_iterator* PrevConstIterator(std.NodeList.const_iterator* iterator)
	{
		bix(iterator);
		return iterator;
	}

	/// <summary>
	/// Steps forward through biw and returns the same iterator.
	/// </summary>
	internal static unsafe std.NodeList.const_iterator* NextConstIterator(std.NodeList.const_iterator* iterator)
	{
		biw(iterator);
		return iterator;
	}

	/// <summary>
	/// Applies the same owner check as ConstIteratorEquals, then returns the negated node
	/// comparison.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorNotEquals(std.NodeList.const_iterator* left, std.NodeList.const_iterator* right)
	{
		uint owner = (uint)(*(int*)left);
		if (owner == 0 || (int)owner != *(int*)right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((IntPtr)left + 4) != *(int*)((IntPtr)right + 4);
	}

	/// <summary>
	/// Sets the held count to zero and returns the holder for chaining.
	/// </summary>
	internal static unsafe std.CountHolder* ResetCount(std.CountHolder* holder)
	{
		*(int*)holder = 0;
		return holder;
	}

	/// <summary>
	/// Frees a subtree: it recurses into the link at offset 8, then moves along the link at offset
	/// 0 in a loop, deleting each node once its links have been read. Recursion therefore follows
	/// only the offset-8 links. A node whose byte at 21 is nonzero, such as the head built by
	/// InitListHead, ends the walk and is not freed, so passing the head frees nothing.
	/// </summary>
	internal static unsafe void FreeTree(std.NodeList* list, std.NodeAllocator._Node* rootNode)
	{
		std.NodeAllocator._Node* next = rootNode;
		if (*(sbyte*)((IntPtr)rootNode + 21) == 0)
		{
			do
			{
				FreeTree(list, (std.NodeAllocator._Node*)(*(int*)((IntPtr)next + 8)));
				// The offset-0 link is read before delete because it lives inside the node being
				// freed.
				next = (std.NodeAllocator._Node*)(*(int*)next);
				delete(rootNode);
				rootNode = next;
			}
			while (*(sbyte*)((IntPtr)next + 21) == 0);
		}
	}

	/// <summary>
	/// allocArg is copied into a local and dropped; allocator is returned as is.
	/// </summary>
	internal static unsafe std.NodeAllocator* InitNodeAllocator(std.NodeAllocator* allocator, std.AllocArg* allocArg, std.NativeValue15* other)
	{
		std.AllocArg arg = *allocArg;
		return allocator;
	}

	/// <summary>
	/// Returns a fixed bound; the allocator is not read.
	/// </summary>
	internal static unsafe uint GetMaxNodeCount(std.NativeValue15* allocator)
	{
		return 536870911u;
	}

	/// <summary>
	/// Does nothing.
	/// </summary>
	internal static unsafe void ReleaseNode(std.NodeAllocatorRef* allocator, std.NodeAllocator._Node* node)
	{
	}

	/// <summary>
	/// Copies the link only when target is non-null; value must point at a readable link.
	/// </summary>
	internal static unsafe void AssignNodePtr(std.NodePtrAllocator* allocator, std.NodeAllocator._Node** target, std.NodeAllocator._Node** value)
	{
		if (target != null)
		{
			*(int*)target = *(int*)value;
		}
	}

	/// <summary>
	/// Returns compare unchanged; arg is not stored.
	/// </summary>
	internal static unsafe std.LinkCompare* InitLinkCompare(std.LinkCompare* compare, std.AllocArg arg)
	{
		return compare;
	}

	/// <summary>
	/// Calls strncpy_s with a 28-byte destination, the same size as pd_info.MODEL_BYTES. It returns
	/// 0 on success and a nonzero error code otherwise, as that function does.
	/// </summary>
	internal static unsafe int CopyName28(a.Name28Buffer* dest, sbyte* source, uint count)
	{
		return strncpy_s((sbyte*)dest, 28u, source, count);
	}

	/// <summary>
	/// Uses a 32-byte destination, the same size as pd_info.SERIAL_BYTES.
	/// </summary>
	internal static unsafe int CopyName32(a.Name32Buffer* dest, sbyte* source, uint count)
	{
		return strncpy_s((sbyte*)dest, 32u, source, count);
	}

	/// <summary>
	/// Uses a 64-byte destination, the size of each ctrl_info text field.
	/// </summary>
	internal static unsafe int CopyName64(a.Name64Buffer* dest, sbyte* source, uint count)
	{
		return strncpy_s((sbyte*)dest, 64u, source, count);
	}

	/// <summary>
	/// Performs the same 88-byte walk as the first DestroyConfigRange overload, with the allocator
	/// last; the allocator is not read.
	/// </summary>
	internal static unsafe void DestroyConfigRange(edamglobal.config* first, edamglobal.config* last, std.NativeValue14* allocator)
	{
		edamglobal.config* current = first;
		if (first != last)
		{
			do
			{
				zk(current);
				current = (edamglobal.config*)((IntPtr)current + 88);
			}
			while (current != last);
		}
	}

	/// <summary>
	/// Does nothing.
	/// </summary>
	internal static unsafe void ReleaseNodePtr(std.NodeAllocator._Node** node)
	{
	}

	/// <summary>
	/// Swaps two bytes through a temporary. If left and right are the same address, the byte stays
	/// unchanged.
	/// </summary>
	internal static unsafe void SwapBytes(sbyte* left, sbyte* right)
	{
		sbyte b = *left;
		*left = *right;
		*right = b;
	}

	/// <summary>
	/// Returns allocator unchanged; other is not read.
	/// </summary>
	internal static unsafe std.NodePtrAllocator* GetNodePtrAlloc(std.NodePtrAllocator* allocator, std.NativeValue15* other)
	{
		return allocator;
	}

	/// <summary>
	/// Returns allocator unchanged; other is not read.
	/// </summary>
	internal static unsafe std.NodeAllocatorRef* GetNodeAlloc(std.NodeAllocatorRef* allocator, std.NativeValue15* other)
	{
		return allocator;
	}

	/// <summary>
	/// Does nothing.
	/// </summary>
	internal static unsafe void ReleaseNodeValue(std.NodeAllocator._Node* node)
	{
	}

	/// <summary>
	/// Behaves like AssignNodePtr but takes no allocator argument: it copies only when target is
	/// non-null.
	/// </summary>
	internal static unsafe void AssignNodePointer(std.NodeAllocator._Node** target, std.NodeAllocator._Node** value)
	{
		if (target != null)
		{
			*(int*)target = *(int*)value;
		}
	}

	/// <summary>
	/// Returns a default tag; the two pointers are not read.
	/// </summary>
	internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorCategory(edamglobal.config** first, edamglobal.config** last)
	{
		std._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(std._Nonscalar_ptr_iterator_tag);
		return nonscalar_ptr_iterator_tag;
	}

	/// <summary>
	/// The tag-taking form of the same 88-byte walk; it advances first itself instead of a copy,
	/// and the tag is not read.
	/// </summary>
	internal static unsafe void DestroyConfigRange(edamglobal.config* first, edamglobal.config* last, std.NativeValue14* allocator, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (first != last)
		{
			do
			{
				zk(first);
				first = (edamglobal.config*)((IntPtr)first + 88);
			}
			while (first != last);
		}
	}

	/// <summary>
	/// Calls zk on a single record; the allocator is not read.
	/// </summary>
	internal static unsafe void DestroyConfig(std.NativeValue14* allocator, edamglobal.config* config)
	{
		zk(config);
	}

	internal static unsafe void DestroyConfigValue(edamglobal.config* config)
	{
		zk(config);
	}

	/// <summary>
	/// Calls zk first, then frees the memory only when bit 0 of flags is set. Flags 0 therefore
	/// tears down the contents but keeps the block. The pointer returned is the input, whether
	/// freed or not.
	/// </summary>
	internal static unsafe void* DeleteConfigArray(edamglobal.config* config, uint flags)
	{
		zk(config);
		if ((flags & 1) != 0)
		{
			delete(config);
		}
		return (void*)config;
	}
}
namespace RaidManagement
{
	/// <summary>
	/// A spare drive record: pd_no, a 16-byte id, a type code and a list of int array numbers.
	/// </summary>
	public class spare_info : ICloneable
	{
		public int pd_no;

		public byte[] pd_id;

		public int spare_type;

		public List<int> array_list;

		/// <summary>
		/// A public static field set to 16. The constructor and Clone use the literal 16, so
		/// changing this field does not resize pd_id.
		/// </summary>
		public static int PD_ID_BYTES = 16;

		public spare_info()
		{
			array_list = new List<int>();
			pd_id = new byte[16];
		}

		/// <summary>
		/// Copies the 16 id bytes and the int list into fresh storage. The copy loop runs its body
		/// before testing, so pd_id must hold at least 16 bytes.
		/// </summary>
		public virtual object Clone()
		{
			int num = 0;
			spare_info spare_info = new spare_info();
			spare_info.pd_no = pd_no;
			num = 0;
			while (true)
			{
				spare_info.pd_id[num] = pd_id[num];
				num++;
				if (num >= 16)
				{
					break;
				}
			}
			spare_info.spare_type = spare_type;
			int num2 = 0;
			// Checking the count up front keeps the do loop from reading index 0 of an empty list.
			if (0 < array_list.Count)
			{
				do
				{
					spare_info.array_list.Add(array_list[num2]);
					num2 = checked(num2 + 1);
				}
				while (num2 < array_list.Count);
			}
			return spare_info;
		}
	}
	/// <summary>
	/// Holds two longs, start and num, in the same order as the 16-byte native record.
	/// </summary>
	public class blocks_info : ICloneable
	{
		public long start;

		public long num;

		public virtual object Clone()
		{
			return new blocks_info
			{
				start = start,
				num = num
			};
		}

		public blocks_info()
		{
		}
	}
	/// <summary>
	/// An array record with int drive numbers and a list of block ranges; Clone copies the ints and
	/// clones each range.
	/// </summary>
	public class array_config : ICloneable
	{
		public int array_no;

		public int array_id;

		public long blocks;

		public List<int> pd_list;

		public List<blocks_info> free_blocks_list;

		public array_config()
		{
			pd_list = new List<int>();
			free_blocks_list = new List<blocks_info>();
		}

		public virtual object Clone()
		{
			array_config array_config = new array_config();
			array_config.array_no = array_no;
			array_config.array_id = array_id;
			array_config.blocks = blocks;
			int num = 0;
			if (0 < pd_list.Count)
			{
				List<int> list = array_config.pd_list;
				do
				{
					list.Add(pd_list[num]);
					num = checked(num + 1);
				}
				while (num < pd_list.Count);
			}
			int num2 = 0;
			if (0 < free_blocks_list.Count)
			{
				List<blocks_info> list2 = array_config.free_blocks_list;
				do
				{
					// Each range is cloned, so the copy's entries are separate objects from the
					// source's.
					list2.Add((blocks_info)free_blocks_list[num2].Clone());
					num2 = checked(num2 + 1);
				}
				while (num2 < free_blocks_list.Count);
			}
			return array_config;
		}
	}
	/// <summary>
	/// The constructor creates blocks, so a new span_info has a non-null blocks for the bridge to
	/// fill.
	/// </summary>
	public class span_info : ICloneable
	{
		public blocks_info blocks;

		public int array_no;

		public int array_id;

		public span_info()
		{
			blocks = new blocks_info();
		}

		/// <summary>
		/// Clones blocks rather than sharing it; if blocks was set to null, this throws.
		/// </summary>
		public virtual object Clone()
		{
			return new span_info
			{
				blocks = (blocks_info)blocks.Clone(),
				array_no = array_no,
				array_id = array_id
			};
		}
	}
	/// <summary>
	/// A logical drive layout: seven int settings and a list of spans, matching the 44-byte native
	/// record the bridge reads.
	/// </summary>
	public class ld_config : ICloneable
	{
		public int ld_no;

		public int ld_id;

		public int raid_level;

		public int cache_mode;

		public int current_cache_mode;

		public int stripe_size;

		public int init_mode;

		public List<span_info> span_list;

		public ld_config()
		{
			span_list = new List<span_info>();
		}

		public virtual object Clone()
		{
			ld_config ld_config = new ld_config();
			ld_config.ld_no = ld_no;
			ld_config.ld_id = ld_id;
			ld_config.raid_level = raid_level;
			ld_config.cache_mode = cache_mode;
			ld_config.current_cache_mode = current_cache_mode;
			ld_config.stripe_size = stripe_size;
			ld_config.init_mode = init_mode;
			int num = 0;
			if (0 < span_list.Count)
			{
				List<span_info> list = ld_config.span_list;
				do
				{
					// Each span is cloned, so the copy's spans and their blocks are separate
					// objects.
					list.Add((span_info)span_list[num].Clone());
					num = checked(num + 1);
				}
				while (num < span_list.Count);
			}
			return ld_config;
		}
	}
	/// <summary>
	/// A controller record: three 64-byte text fields, then priorities, status words, support flags
	/// and limits as ints, in the same order as the native record.
	/// </summary>
	public class ctrl_info : ICloneable
	{
		public static int VENDOR_BYTES;

		public static int MODEL_BYTES;

		public static int FW_REV_BYTES;

		public int ctrl_no;

		public int ctrl_id;

		public byte[] vendor;

		public byte[] model;

		public byte[] fw_rev;

		public int rbld_priority;

		public int ccheck_priority;

		public int init_priority;

		public int ptrl_read_priority;

		public int alarm_status;

		public int battery_status;

		public int ptrl_read_status;

		public int cache_size;

		public int support_raid_0;

		public int support_raid_1;

		public int support_raid_5;

		public int support_raid_6;

		public int support_raid_10;

		public int support_raid_50;

		public int support_mixed_raid_level;

		public int support_span;

		public int support_rbld;

		public int support_stop_rbld;

		public int support_rbld_priority;

		public int support_ccheck;

		public int support_stop_ccheck;

		public int support_ccheck_priority;

		public int support_init;

		public int support_stop_init;

		public int support_init_priority;

		public int support_ptrl_read;

		public int support_stop_ptrl_read;

		public int support_ptrl_read_priority;

		public int support_alarm_control;

		public int support_battery;

		public int support_global_hotspare;

		public int support_dedicated_hotspare;

		public int support_make_online;

		public int support_make_offline;

		public int support_cache_mode;

		public int support_cache_mode_write_back;

		public int support_cache_mode_auto;

		public int support_cache_size;

		public int support_locate;

		public int support_stop_locate;

		public int min_stripe_size;

		public int max_stripe_size;

		public int default_stripe_size;

		public int default_cache_mode;

		public int max_pds_per_array;

		public int max_spans;

		public int max_arrays;

		public int max_lds;

		public int max_pds;

		public int max_dedicated_hotspares;

		public int max_global_hotspares;

		public int max_lds_per_array;

		public int max_arrays_dedicated;

		public int min_pds_for_raid_0;

		public int max_pds_for_raid_0;

		public int min_pds_for_raid_1;

		public int max_pds_for_raid_1;

		public int min_pds_for_raid_5;

		public int max_pds_for_raid_5;

		public int min_pds_for_raid_6;

		public int max_pds_for_raid_6;

		public int min_pds_for_raid_10;

		public int max_pds_for_raid_10;

		public int min_pds_for_raid_50;

		public int max_pds_for_raid_50;

		/// <summary>
		/// Sets the three sizes to 64, the same length that the constructor and Clone use as
		/// literals.
		/// </summary>
		static ctrl_info()
		{
			FW_REV_BYTES = 64;
			MODEL_BYTES = 64;
			VENDOR_BYTES = 64;
		}

		public ctrl_info()
		{
			vendor = new byte[64];
			model = new byte[64];
			fw_rev = new byte[64];
		}

		/// <summary>
		/// Copies the three 64-byte arrays with separate loops, then every int field. Each array
		/// must still be at least 64 bytes long.
		/// </summary>
		public virtual object Clone()
		{
			int num = 0;
			ctrl_info ctrl_info = new ctrl_info();
			ctrl_info.ctrl_no = ctrl_no;
			ctrl_info.ctrl_id = ctrl_id;
			num = 0;
			while (true)
			{
				ctrl_info.vendor[num] = vendor[num];
				num++;
				if (num >= 64)
				{
					break;
				}
			}
			num = 0;
			while (true)
			{
				ctrl_info.model[num] = model[num];
				num++;
				if (num >= 64)
				{
					break;
				}
			}
			num = 0;
			while (true)
			{
				ctrl_info.fw_rev[num] = fw_rev[num];
				num++;
				if (num >= 64)
				{
					break;
				}
			}
			ctrl_info.rbld_priority = rbld_priority;
			ctrl_info.ccheck_priority = ccheck_priority;
			ctrl_info.init_priority = init_priority;
			ctrl_info.ptrl_read_priority = ptrl_read_priority;
			ctrl_info.alarm_status = alarm_status;
			ctrl_info.battery_status = battery_status;
			ctrl_info.ptrl_read_status = ptrl_read_status;
			ctrl_info.cache_size = cache_size;
			ctrl_info.support_raid_0 = support_raid_0;
			ctrl_info.support_raid_1 = support_raid_1;
			ctrl_info.support_raid_5 = support_raid_5;
			ctrl_info.support_raid_6 = support_raid_6;
			ctrl_info.support_raid_10 = support_raid_10;
			ctrl_info.support_raid_50 = support_raid_50;
			ctrl_info.support_mixed_raid_level = support_mixed_raid_level;
			ctrl_info.support_span = support_span;
			ctrl_info.support_rbld = support_rbld;
			ctrl_info.support_stop_rbld = support_stop_rbld;
			ctrl_info.support_rbld_priority = support_rbld_priority;
			ctrl_info.support_ccheck = support_ccheck;
			ctrl_info.support_stop_ccheck = support_stop_ccheck;
			ctrl_info.support_ccheck_priority = support_ccheck_priority;
			ctrl_info.support_init = support_init;
			ctrl_info.support_stop_init = support_stop_init;
			ctrl_info.support_init_priority = support_init_priority;
			ctrl_info.support_ptrl_read = support_ptrl_read;
			ctrl_info.support_stop_ptrl_read = support_stop_ptrl_read;
			ctrl_info.support_ptrl_read_priority = support_ptrl_read_priority;
			ctrl_info.support_alarm_control = support_alarm_control;
			ctrl_info.support_battery = support_battery;
			ctrl_info.support_global_hotspare = support_global_hotspare;
			ctrl_info.support_dedicated_hotspare = support_dedicated_hotspare;
			ctrl_info.support_make_online = support_make_online;
			ctrl_info.support_make_offline = support_make_offline;
			ctrl_info.support_cache_mode = support_cache_mode;
			ctrl_info.support_cache_mode_write_back = support_cache_mode_write_back;
			ctrl_info.support_cache_mode_auto = support_cache_mode_auto;
			ctrl_info.support_cache_size = support_cache_size;
			ctrl_info.support_locate = support_locate;
			ctrl_info.support_stop_locate = support_stop_locate;
			ctrl_info.min_stripe_size = min_stripe_size;
			ctrl_info.max_stripe_size = max_stripe_size;
			ctrl_info.default_stripe_size = default_stripe_size;
			ctrl_info.default_cache_mode = default_cache_mode;
			ctrl_info.max_pds_per_array = max_pds_per_array;
			ctrl_info.max_spans = max_spans;
			ctrl_info.max_arrays = max_arrays;
			ctrl_info.max_lds = max_lds;
			ctrl_info.max_pds = max_pds;
			ctrl_info.max_dedicated_hotspares = max_dedicated_hotspares;
			ctrl_info.max_global_hotspares = max_global_hotspares;
			ctrl_info.max_lds_per_array = max_lds_per_array;
			ctrl_info.max_arrays_dedicated = max_arrays_dedicated;
			ctrl_info.min_pds_for_raid_0 = min_pds_for_raid_0;
			ctrl_info.max_pds_for_raid_0 = max_pds_for_raid_0;
			ctrl_info.min_pds_for_raid_1 = min_pds_for_raid_1;
			ctrl_info.max_pds_for_raid_1 = max_pds_for_raid_1;
			ctrl_info.min_pds_for_raid_5 = min_pds_for_raid_5;
			ctrl_info.max_pds_for_raid_5 = max_pds_for_raid_5;
			ctrl_info.min_pds_for_raid_6 = min_pds_for_raid_6;
			ctrl_info.max_pds_for_raid_6 = max_pds_for_raid_6;
			ctrl_info.min_pds_for_raid_10 = min_pds_for_raid_10;
			ctrl_info.max_pds_for_raid_10 = max_pds_for_raid_10;
			ctrl_info.min_pds_for_raid_50 = min_pds_for_raid_50;
			ctrl_info.max_pds_for_raid_50 = max_pds_for_raid_50;
			return ctrl_info;
		}
	}
	/// <summary>
	/// A physical drive record with four fixed-size byte fields and int and long values, matching
	/// the 144-byte native record.
	/// </summary>
	public class pd_info : ICloneable
	{
		public static int PD_ID_BYTES;

		public static int MODEL_BYTES;

		public static int REV_BYTES;

		public static int SERIAL_BYTES;

		public int ctrl_no;

		public int pd_no;

		public int ctrl_id;

		public byte[] pd_id;

		public int device_type;

		public int is_ssd;

		public int interface_type;

		public byte[] model;

		public byte[] revision;

		public byte[] serial_no;

		public long blocks;

		public int state;

		public int smart_state;

		public int rbld_state;

		public int rbld_progress;

		public int enclosure_number;

		public int slot_number;

		/// <summary>
		/// Sets the sizes to 16, 28, 8 and 32, the same lengths the constructor allocates as
		/// literals.
		/// </summary>
		static pd_info()
		{
			SERIAL_BYTES = 32;
			REV_BYTES = 8;
			MODEL_BYTES = 28;
			PD_ID_BYTES = 16;
		}

		public pd_info()
		{
			pd_id = new byte[16];
			model = new byte[28];
			revision = new byte[8];
			serial_no = new byte[32];
		}

		/// <summary>
		/// Copies the id, model, revision and serial bytes with four loops of 16, 28, 8 and 32
		/// steps, then the value fields.
		/// </summary>
		public virtual object Clone()
		{
			int num = 0;
			pd_info pd_info = new pd_info();
			pd_info.ctrl_no = ctrl_no;
			pd_info.pd_no = pd_no;
			pd_info.ctrl_id = ctrl_id;
			num = 0;
			while (true)
			{
				pd_info.pd_id[num] = pd_id[num];
				num++;
				if (num >= 16)
				{
					break;
				}
			}
			pd_info.device_type = device_type;
			pd_info.is_ssd = is_ssd;
			pd_info.interface_type = interface_type;
			int num2 = 0;
			while (true)
			{
				pd_info.model[num2] = model[num2];
				num2 = checked(num2 + 1);
				if (num2 >= 28)
				{
					break;
				}
			}
			int num3 = 0;
			while (true)
			{
				pd_info.revision[num3] = revision[num3];
				num3 = checked(num3 + 1);
				if (num3 >= 8)
				{
					break;
				}
			}
			int num4 = 0;
			while (true)
			{
				pd_info.serial_no[num4] = serial_no[num4];
				num4 = checked(num4 + 1);
				if (num4 >= 32)
				{
					break;
				}
			}
			pd_info.blocks = blocks;
			pd_info.state = state;
			pd_info.smart_state = smart_state;
			pd_info.rbld_state = rbld_state;
			pd_info.rbld_progress = rbld_progress;
			pd_info.enclosure_number = enclosure_number;
			pd_info.slot_number = slot_number;
			return pd_info;
		}
	}
	/// <summary>
	/// Holds value fields only, so the member-wise copy in Clone already yields an independent
	/// object.
	/// </summary>
	public class ld_info : ICloneable
	{
		public int ctrl_no;

		public int ld_no;

		public int ctrl_id;

		public int ld_id;

		public int state;

		public int raid_level;

		public long blocks;

		public int cache_mode;

		public int current_cache_mode;

		public int stripe_size;

		public int init_state;

		public int init_progress;

		public int ccheck_state;

		public int ccheck_progress;

		public virtual object Clone()
		{
			return new ld_info
			{
				ctrl_no = ctrl_no,
				ld_no = ld_no,
				ctrl_id = ctrl_id,
				ld_id = ld_id,
				state = state,
				raid_level = raid_level,
				blocks = blocks,
				cache_mode = cache_mode,
				current_cache_mode = current_cache_mode,
				stripe_size = stripe_size,
				init_state = init_state,
				init_progress = init_progress,
				ccheck_state = ccheck_state,
				ccheck_progress = ccheck_progress
			};
		}

		public ld_info()
		{
		}
	}
	/// <summary>
	/// A snapshot of one controller: five lists that mirror, in order, the five native vectors the
	/// bridge reads.
	/// </summary>
	public class config : ICloneable
	{
		public int ctrl_no;

		public int ctrl_id;

		public List<array_config> array_config_list;

		public List<ld_config> ld_config_list;

		public List<spare_info> spare_list;

		public List<pd_info> pd_info_list;

		public List<ld_info> ld_info_list;

		public config()
		{
			array_config_list = new List<array_config>();
			ld_config_list = new List<ld_config>();
			spare_list = new List<spare_info>();
			pd_info_list = new List<pd_info>();
			ld_info_list = new List<ld_info>();
		}

		/// <summary>
		/// Each element of all five lists is cloned, so editing the copy never touches the source's
		/// items.
		/// </summary>
		public virtual object Clone()
		{
			config config = new config();
			config.ctrl_no = ctrl_no;
			config.ctrl_id = ctrl_id;
			int num2 = 0;
			if (0 < array_config_list.Count)
			{
				List<array_config> list = config.array_config_list;
				do
				{
					list.Add((array_config)array_config_list[num2].Clone());
					num2 = checked(num2 + 1);
				}
				while (num2 < array_config_list.Count);
			}
			int num3 = 0;
			if (0 < ld_config_list.Count)
			{
				List<ld_config> list2 = config.ld_config_list;
				do
				{
					list2.Add((ld_config)ld_config_list[num3].Clone());
					num3 = checked(num3 + 1);
				}
				while (num3 < ld_config_list.Count);
			}
			int num4 = 0;
			if (0 < spare_list.Count)
			{
				List<spare_info> list3 = config.spare_list;
				do
				{
					list3.Add((spare_info)spare_list[num4].Clone());
					num4 = checked(num4 + 1);
				}
				while (num4 < spare_list.Count);
			}
			int num5 = 0;
			if (0 < pd_info_list.Count)
			{
				List<pd_info> list4 = config.pd_info_list;
				do
				{
					list4.Add((pd_info)pd_info_list[num5].Clone());
					num5 = checked(num5 + 1);
				}
				while (num5 < pd_info_list.Count);
			}
			int num6 = 0;
			if (0 < ld_info_list.Count)
			{
				List<ld_info> list5 = config.ld_info_list;
				do
				{
					list5.Add((ld_info)ld_info_list[num6].Clone());
					num6 = checked(num6 + 1);
				}
				while (num6 < ld_info_list.Count);
			}
			return config;
		}
	}
	/// <summary>
	/// Holds 16 raw address bytes, the size the bridge copies from native memory.
	/// </summary>
	public class ipv6_addr : ICloneable
	{
		public static int IPV6_ADDR_BYTES = 16;

		public byte[] data;

		public ipv6_addr()
		{
			data = new byte[16];
		}

		public virtual object Clone()
		{
			ipv6_addr ipv6_addr = new ipv6_addr();
			int num = 0;
			// The do loop copies exactly 16 bytes; data must be at least that long.
			do
			{
				ipv6_addr.data[num] = data[num];
				num = checked(num + 1);
			}
			while (num < 16);
			return ipv6_addr;
		}
	}
	/// <summary>
	/// Host record: a 256-byte name, a 16-byte id, and lists of IPv4 addresses as ints and IPv6
	/// addresses as objects.
	/// </summary>
	public class server_info : ICloneable
	{
		public static int HOSTNAME_BYTES = 256;

		public static int UUID_BYTES = 16;

		public byte[] host_name;

		public byte[] uuid;

		public List<int> ipv4_addr_list;

		public List<ipv6_addr> ipv6_addr_list;

		public server_info()
		{
			host_name = new byte[256];
			uuid = new byte[16];
			ipv4_addr_list = new List<int>();
			ipv6_addr_list = new List<ipv6_addr>();
		}

		public virtual object Clone()
		{
			// num2 indexes the IPv6 list near the end; it is declared here but used only in that
			// loop.
			int num2 = 0;
			server_info server_info = new server_info();
			int num3 = 0;
			while (true)
			{
				server_info.host_name[num3] = host_name[num3];
				num3++;
				if (num3 >= 256)
				{
					break;
				}
			}
			int num4 = 0;
			while (true)
			{
				server_info.uuid[num4] = uuid[num4];
				num4++;
				if (num4 >= 16)
				{
					break;
				}
			}
			int num5 = 0;
			if (0 < ipv4_addr_list.Count)
			{
				List<int> list = server_info.ipv4_addr_list;
				do
				{
					list.Add(ipv4_addr_list[num5]);
					num5 = checked(num5 + 1);
				}
				while (num5 < ipv4_addr_list.Count);
			}
			// Each IPv6 address is cloned, while the IPv4 ints are copied by value above.
			if (0 < ipv6_addr_list.Count)
			{
				List<ipv6_addr> list2 = server_info.ipv6_addr_list;
				do
				{
					list2.Add((ipv6_addr)ipv6_addr_list[num2].Clone());
					num2 = checked(num2 + 1);
				}
				while (num2 < ipv6_addr_list.Count);
			}
			return server_info;
		}
	}
	/// <summary>
	/// The base type for every error throw_exception raises. retcode holds the native code only for
	/// codes -1002 to -1000; otherwise it is 0.
	/// </summary>
	public class exception : System.Exception
	{
		public int retcode;

		public exception(int retcode)
		{
			this.retcode = retcode;
		}

		/// <summary>
		/// Leaves retcode at 0, which is how the derived types and the catch-all case in
		/// throw_exception end up.
		/// </summary>
		public exception()
		{
			retcode = 0;
		}
	}
	/// <summary>
	/// Raised for code -6. retcode stays 0 through the base parameterless constructor, so only the
	/// type identifies the code.
	/// </summary>
	public class update_exception : exception
	{
		public update_exception()
		{
		}
	}
	/// <summary>
	/// Raised for code -17, with retcode left at 0.
	/// </summary>
	public class socket_timeout_exception : exception
	{
		public socket_timeout_exception()
		{
		}
	}
	/// <summary>
	/// Raised for code -2000, with retcode left at 0.
	/// </summary>
	public class os_fatal_exception : exception
	{
		public os_fatal_exception()
		{
		}
	}
}
