/*
 * Gathers low-level helpers for a RAID management client: C-string prefix and trim routines,
 * big-endian integer packing, readers that fill ld_info and pd_info from a byte_array_parser in a
 * fixed read order, and one-line command wrappers that pass a fixed code and integer arguments to
 * the process_*_param_no_return helpers. Many structures here share a three-word layout at offsets
 * 4, 8 and 12 holding the first element, one past the last used element, and the end of storage.
 * Initialize routines zero these words, release and clear routines delete the buffer at offset 4
 * and zero them again, and allocate routines point first and last at new storage and set end to
 * first plus capacity times element size. Iterators are two words, the owning container and then
 * the current address; constructing them checks bounds, and comparing them requires equal nonzero
 * owners, otherwise _invalid_parameter_noinfo is called.
 */
using System;
using System.Runtime.InteropServices;
using edamglobal;
using RaidManagement;
using std;

internal partial class Module1 {
	/// <summary>
	/// Returns 1 when s begins with every character of word, and 0 otherwise. The loop walks word
	/// until its terminator and compares each character with s at the same index, remembering any
	/// mismatch. An empty word returns 1 straight away. For example, s "rescan all" with word
	/// "rescan" gives 1. With s "res" and the same word, the terminator of s meets the nonzero 'c'
	/// and the result is 0, so s is never read past its own terminator.
	/// </summary>
	internal static unsafe int StartsWithWord(sbyte* s, sbyte* word) {
		sbyte* end;
		int index;
		sbyte* current = word;
		int mismatch = 0;
		index = 0;

		if (*word != 0) {
			uint length;
			do {
				if (*(index + s) != *current) {
					mismatch = 1;
				}

				current = current + 1;
				index = index + 1;
				// Measures word again on every pass with a strlen-style scan. The loop's other
				// test, the one on *current, already stops at word's terminator.
				end = word;
				do {
					end = end + 1;
				} while (*end != default);
				length = (uint)(end - word);
			} while (index <= (int)length && (*current) != default);

			if (mismatch != 0) {
				return 0;
			}
		}

		return 1;
	}

	/// <summary>
	/// Cuts s in place at its first line feed (10) or carriage return (13) by writing a terminator
	/// there, and returns the same pointer. For "ok\r\n" the '\r' becomes 0, leaving "ok". An empty
	/// string or a string with no line ending is left as it is.
	/// </summary>
	internal static unsafe sbyte* TrimLineEnding(sbyte* s) {
		sbyte* current = s;

		if (*s != 0) {
			do {
				sbyte ch = *current;
				if (ch == 10 || ch == 13) {
					*current = 0;
					break;
				}

				current = current + 1;
			} while (*current != default);
		}

		return s;
	}

	/// <summary>
	/// Cuts s in place at its first space (32), so "pd 3" becomes "pd". The returned pointer is s
	/// itself, which lets the call be chained.
	/// </summary>
	internal static unsafe sbyte* TruncateAtSpace(sbyte* s) {
		sbyte* current = s;

		if (*s != 0) {
			do {
				if (*current == 32) {
					*current = 0;
					break;
				}

				current = current + 1;
			} while (*current != default);
		}

		return s;
	}

	/// <summary>
	/// Stores the most significant byte first. For example, 0x01020304 is written as 01 02 03 04.
	/// Exactly four bytes are written, and the caller must own them.
	/// </summary>
	internal static unsafe void WriteBigEndianInt32(byte* data, int input) {
		*(sbyte*)data = (sbyte)(input >> 24);
		*(sbyte*)(data + 1) = (sbyte)(input >> 16);
		*(sbyte*)(data + 2) = (sbyte)(input >> 8);
		*(sbyte*)(data + 3) = (sbyte)input;
	}

	/// <summary>
	/// Stores the 64-bit value in eight bytes, most significant byte first. It uses the same scheme
	/// as WriteBigEndianInt32, with shifts from 56 down to 0.
	/// </summary>
	internal static unsafe void WriteBigEndianInt64(byte* data, long input) {
		*(sbyte*)data = (sbyte)(input >> 56);
		*(sbyte*)(data + 1) = (sbyte)(input >> 48);
		*(sbyte*)(data + 2) = (sbyte)(input >> 40);
		*(sbyte*)(data + 3) = (sbyte)(input >> 32);
		*(sbyte*)(data + 4) = (sbyte)(input >> 24);
		*(sbyte*)(data + 5) = (sbyte)(input >> 16);
		*(sbyte*)(data + 6) = (sbyte)(input >> 8);
		*(sbyte*)(data + 7) = (sbyte)input;
	}

	/// <summary>
	/// Reverses WriteBigEndianInt32. Each byte is read as unsigned and shifted in from the left, so
	/// bytes FF FF FF FE produce -2 only because the finished 32-bit pattern is taken as a signed
	/// int.
	/// </summary>
	internal static unsafe void ReadBigEndianInt32(byte* data, int* input) {
		*input = ((*data << 8 | (*(data + 1))) << 8 | (*(data + 2))) << 8 | (*(data + 3));
	}

	/// <summary>
	/// Assembles the value in a ulong so that no byte is sign-extended, and then reinterprets the
	/// 64 bits as a long.
	/// </summary>
	internal static unsafe void ReadBigEndianInt64(byte* data, long* input) {
		*input = (long)(((((((((ulong)(*data) << 8 | (ulong)(*(data + 1))) << 8 | (ulong)(*(data + 2))) << 8 | (ulong)(*(data + 3))) << 8 | (ulong)(*(data + 4))) << 8 | (ulong)(*(data + 5))) << 8 | (ulong)(*(data + 6))) << 8 | (ulong)(*(data + 7))));
	}

	/// <summary>
	/// Zeroes the first, last and end words so that a later release sees no buffer. The word at
	/// offset 0 is not touched.
	/// </summary>
	internal static unsafe RaidManagement.byte_array_maker* InitializeByteArrayMaker(RaidManagement.byte_array_maker* maker) {
		*(int*)((nint)maker + 4) = default;
		*(int*)((nint)maker + 8) = default;
		*(int*)((nint)maker + 12) = default;
		return maker;
	}

	/// <summary>
	/// Deletes the buffer at offset 4 only when one is present, and then zeroes all three words. A
	/// second call therefore finds zero and deletes nothing.
	/// </summary>
	internal static unsafe void ReleaseByteArrayMaker(RaidManagement.byte_array_maker* maker) {
		uint buffer;
		RaidManagement.byte_array_maker* slot = (RaidManagement.byte_array_maker*)((nint)maker + 4);
		buffer = (uint)(*(int*)slot);

		if (buffer != default) {
			delete((void*)buffer);
		}

		*(int*)slot = default;
		*(int*)((nint)maker + 8) = default;
		*(int*)((nint)maker + 12) = default;
	}

	internal static unsafe RaidManagement.packet_info* InitializePacketInfo(RaidManagement.packet_info* packet) {
		// The packet embeds a byte_array_maker at offset 20. It is initialized the same way as in
		// InitializeByteArrayMaker.
		RaidManagement.byte_array_maker* maker = (RaidManagement.byte_array_maker*)((nint)packet + 20);
		*(int*)((nint)maker + 4) = default;
		*(int*)((nint)maker + 8) = default;
		*(int*)((nint)maker + 12) = default;
		return packet;
	}

	internal static unsafe void ReleasePacketInfo(RaidManagement.packet_info* packet) {
		// Releases the embedded maker at offset 20 with the same delete-then-zero steps as
		// ReleaseByteArrayMaker.
		RaidManagement.byte_array_maker* maker = (RaidManagement.byte_array_maker*)((nint)packet + 20);
		uint buffer;
		RaidManagement.byte_array_maker* slot = (RaidManagement.byte_array_maker*)((nint)maker + 4);
		buffer = (uint)(*(int*)slot);

		if (buffer != default) {
			delete((void*)buffer);
		}

		*(int*)slot = default;
		*(int*)((nint)maker + 8) = default;
		*(int*)((nint)maker + 12) = default;
	}

	/// <summary>
	/// Zeroes the three storage words at offsets 4, 8 and 12, as the other initialize routines do.
	/// </summary>
	internal static unsafe RaidManagement.container* InitializeContainer(RaidManagement.container* container) {
		*(int*)((nint)container + 4) = default;
		*(int*)((nint)container + 8) = default;
		*(int*)((nint)container + 12) = default;
		return container;
	}

	/// <summary>
	/// Closes the socket handle stored at offset 56 before calling WSACleanup, because Winsock
	/// calls are not valid after cleanup. The return value is always 0.
	/// </summary>
	internal static unsafe int CloseServerConnector(RaidManagement.server_connector* connector) {
		closesocket((uint)(*(int*)((nint)connector + 56)));
		WSACleanup();
		return default;
	}

	/// <summary>
	/// Clears only the first word of the connector. The socket handle at offset 56 is not changed.
	/// </summary>
	internal static unsafe void ResetServerConnector(RaidManagement.server_connector* connector) {
		*(int*)connector = default;
	}

	/// <summary>
	/// Each get_int and get_long_long call consumes the next value from the parser, so the order of
	/// these lines is the order in which the values are read. The value read right after the long
	/// goes to offset 36, the next to 40, and only then one to 32. Sorting these lines by offset
	/// would place the values in the wrong fields.
	/// </summary>
	internal static unsafe void ReadLdInfo(RaidManagement.server_connector* connector, RaidManagement.byte_array_parser* parser, edamglobal.ld_info* ld_i) {
		*(int*)ld_i = get_int(parser);
		*(int*)((nint)ld_i + 4) = get_int(parser);
		*(int*)((nint)ld_i + 8) = get_int(parser);
		*(int*)((nint)ld_i + 12) = get_int(parser);
		*(int*)((nint)ld_i + 16) = get_int(parser);
		*(int*)((nint)ld_i + 20) = get_int(parser);
		*(long*)((nint)ld_i + 24) = get_long_long(parser);
		*(int*)((nint)ld_i + 36) = get_int(parser);
		*(int*)((nint)ld_i + 40) = get_int(parser);
		*(int*)((nint)ld_i + 32) = get_int(parser);
		*(int*)((nint)ld_i + 44) = get_int(parser);
		*(int*)((nint)ld_i + 48) = get_int(parser);
		*(int*)((nint)ld_i + 52) = get_int(parser);
		*(int*)((nint)ld_i + 56) = get_int(parser);
	}

	internal static unsafe void ReadPdInfo(RaidManagement.server_connector* connector, RaidManagement.byte_array_parser* parser, edamglobal.pd_info* pd_i) {
		*(int*)pd_i = get_int(parser);
		*(int*)((nint)pd_i + 4) = get_int(parser);
		*(int*)((nint)pd_i + 8) = get_int(parser);
		// Copies 16 raw bytes with no byte-order conversion, unlike the get_int fields around it.
		get_binary(parser, (byte*)((nint)pd_i + 12), 16);
		*(int*)((nint)pd_i + 28) = get_int(parser);
		*(int*)((nint)pd_i + 32) = get_int(parser);
		*(int*)((nint)pd_i + 36) = get_int(parser);
		// Three raw blocks of 28, 8 and 32 bytes follow one another from offset 40 up to offset
		// 108. The next value is written at 112, so bytes 108 to 111 are not filled by this
		// reader.
		get_binary(parser, (byte*)((nint)pd_i + 40), 28);
		get_binary(parser, (byte*)((nint)pd_i + 68), 8);
		get_binary(parser, (byte*)((nint)pd_i + 76), 32);
		*(long*)((nint)pd_i + 112) = get_long_long(parser);
		*(int*)((nint)pd_i + 120) = get_int(parser);
		*(int*)((nint)pd_i + 124) = get_int(parser);
		*(int*)((nint)pd_i + 128) = get_int(parser);
		*(int*)((nint)pd_i + 132) = get_int(parser);
		*(int*)((nint)pd_i + 136) = get_int(parser);
		*(int*)((nint)pd_i + 140) = get_int(parser);
	}

	internal static unsafe int SetPtrlReadStatus(RaidManagement.server_connector* connector, int ctrl, int status) {
		// Sends a fixed command code plus the controller and a status through the two-parameter
		// helper and returns that helper's result. The wrappers below follow the same pattern;
		// they differ only in the code and in how many integers they pass, so a wrong code
		// compiles cleanly and sends a different request.
		return process_two_param_no_return(connector, 0x10020007, ctrl, status);
	}

	internal static unsafe int Rescan(RaidManagement.server_connector* connector) {
		// Sends a code with no arguments through the no-parameter helper.
		return process_no_param_no_return(connector, 0x10010002);
	}

	internal static unsafe int SetAlarmStatus(RaidManagement.server_connector* connector, int ctrl, int status) {
		return process_two_param_no_return(connector, 0x10020002, ctrl, status);
	}

	internal static unsafe int SilenceAlarm(RaidManagement.server_connector* connector, int ctrl) {
		// Sends the controller number as the only argument.
		return process_one_param_no_return(connector, 0x10020003, ctrl);
	}

	internal static unsafe int SetRbldPriority(RaidManagement.server_connector* connector, int ctrl, int priority) {
		return process_two_param_no_return(connector, 0x10020004, ctrl, priority);
	}

	internal static unsafe int SetCcheckPriority(RaidManagement.server_connector* connector, int ctrl, int priority) {
		return process_two_param_no_return(connector, 0x10020005, ctrl, priority);
	}

	internal static unsafe int SetInitPriority(RaidManagement.server_connector* connector, int ctrl, int priority) {
		return process_two_param_no_return(connector, 0x10020006, ctrl, priority);
	}

	internal static unsafe int SetPtrlReadPriority(RaidManagement.server_connector* connector, int ctrl, int priority) {
		return process_two_param_no_return(connector, 0x10020008, ctrl, priority);
	}

	internal static unsafe int StartRbld(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x10840002, ctrl, pd_no);
	}

	internal static unsafe int CancelRbld(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x10840003, ctrl, pd_no);
	}

	internal static unsafe int MakeGlobalHotspare(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x10840004, ctrl, pd_no);
	}

	internal static unsafe int RemoveSpare(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x10840006, ctrl, pd_no);
	}

	internal static unsafe int MakeOnline(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x10840007, ctrl, pd_no);
	}

	internal static unsafe int MakeOffline(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x10840008, ctrl, pd_no);
	}

	internal static unsafe int StartLocatePd(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x10040009, ctrl, pd_no);
	}

	internal static unsafe int StopLocatePd(RaidManagement.server_connector* connector, int ctrl, int pd_no) {
		return process_two_param_no_return(connector, 0x1004000A, ctrl, pd_no);
	}

	/// <summary>
	/// Uses the three-parameter helper, with the mode as the third value after the controller and
	/// the logical drive number.
	/// </summary>
	internal static unsafe int StartInit(RaidManagement.server_connector* connector, int ctrl, int ld_no, int mode) {
		return process_three_param_no_return(connector, 0x10080002, ctrl, ld_no, mode);
	}

	internal static unsafe int CancelInit(RaidManagement.server_connector* connector, int ctrl, int ld_no) {
		return process_two_param_no_return(connector, 0x10080003, ctrl, ld_no);
	}

	/// <summary>
	/// Passes force_flag as the third value. How it is interpreted depends on the receiving side.
	/// </summary>
	internal static unsafe int StartCcheck(RaidManagement.server_connector* connector, int ctrl, int ld_no, int force_flag) {
		return process_three_param_no_return(connector, 0x10080004, ctrl, ld_no, force_flag);
	}

	internal static unsafe int CancelCcheck(RaidManagement.server_connector* connector, int ctrl, int ld_no) {
		return process_two_param_no_return(connector, 0x10080005, ctrl, ld_no);
	}

	internal static unsafe int DeleteLd(RaidManagement.server_connector* connector, int ctrl, int ld_no) {
		return process_two_param_no_return(connector, 0x10880006, ctrl, ld_no);
	}

	/// <summary>
	/// Uses the three-parameter helper, with the mode after the controller and the logical drive
	/// number.
	/// </summary>
	internal static unsafe int SetCacheMode(RaidManagement.server_connector* connector, int ctrl, int ld_no, int mode) {
		return process_three_param_no_return(connector, 0x10080007, ctrl, ld_no, mode);
	}

	internal static unsafe int ClearConfig(RaidManagement.server_connector* connector, int ctrl) {
		// Takes only the controller number and sends it through the one-parameter helper.
		return process_one_param_no_return(connector, 0x10C00001, ctrl);
	}

	/// <summary>
	/// Zeroes the first, last and end words of the vector, leaving it empty with no storage.
	/// </summary>
	internal static unsafe UIntVector* InitializeUIntVector(UIntVector* vector) {
		*(int*)((nint)vector + 4) = default;
		*(int*)((nint)vector + 8) = default;
		*(int*)((nint)vector + 12) = default;
		return vector;
	}

	/// <summary>
	/// Deletes the storage if there is any and then zeroes all three words. This is the same
	/// sequence as ClearUIntVector.
	/// </summary>
	internal static unsafe void ReleaseUIntVector(UIntVector* vector) {
		uint first = (uint)(*(int*)((nint)vector + 4));

		if (first != default) {
			delete((void*)first);
		}

		*(int*)((nint)vector + 4) = default;
		*(int*)((nint)vector + 8) = default;
		*(int*)((nint)vector + 12) = default;
	}

	/// <summary>
	/// Returns the number of 4-byte slots in the storage, computed as (end - first) / 4. For
	/// example, first 0x1000 and end 0x1028 give 40 bytes, or 10 slots. A vector with no storage
	/// returns 0.
	/// </summary>
	internal static unsafe uint Uint32VectorCapacity(UIntVectorProxy* vector) {
		uint first = (uint)(*(int*)((nint)vector + 4));

		if (first == default) {
			return default;
		}

		return (uint)((int)((*(int*)((nint)vector + 12)) - (first)) >> 2);
	}

	/// <summary>
	/// Builds an iterator whose owner word is the vector and whose position is the vector's last
	/// pointer, which is one past the final element. If first lies above last the vector is
	/// inconsistent, and _invalid_parameter_noinfo is called before the iterator is filled in.
	/// </summary>
	internal static unsafe UIntIterator* CreateUIntEndIterator(UIntVectorProxy* vector, UIntIterator* iterator) {
		uint* last = (uint*)(*(int*)((nint)vector + 8));
		*(int*)iterator = default;

		if ((uint)(*(int*)((nint)vector + 4)) > (uint)last) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)vector;
		*(int*)((nint)iterator + 4) = (int)last;
		return iterator;
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive slots starting at _Ptr, and returns the address just
	/// past them. For _Count 3 it writes 3 values and returns _Ptr + 12 bytes. For _Count 0 it
	/// writes nothing and returns _Ptr.
	/// </summary>
	internal static unsafe uint* CopyUInts(UIntVectorProxy* vector, uint* _Ptr, uint _Count, uint* _Val) {
		uint* current;
		uint remaining = _Count;
		current = _Ptr;

		if (_Count > 0) {
			do {
				*(int*)current = *(int*)_Val;
				remaining = remaining - 1;
				current = (uint*)((nint)current + 4);
			} while (remaining > 0);
		}

		return (uint*)((int)(_Count * 4u) + (nint)_Ptr);
	}

	/// <summary>
	/// Same as Uint32VectorCapacity, but for 16-byte elements. For example, 64 bytes gives 4.
	/// </summary>
	internal static unsafe uint Ipv6VectorCapacity(Ipv6Vector* vector) {
		uint first = (uint)(*(int*)((nint)vector + 4));

		// A vector that has never been allocated has a null first pointer and reports 0.
		if (first == default) {
			return default;
		}

		return (uint)((int)((*(int*)((nint)vector + 12)) - (first)) >> 4);
	}

	internal static unsafe IPv6Iterator* CreateIPv6EndIterator(Ipv6Vector* vector, IPv6Iterator* iterator) {
		// Does the same as CreateUIntEndIterator for 16-byte ipv6_addr elements. Only the pointer
		// type differs.
		edamglobal.ipv6_addr* last = (edamglobal.ipv6_addr*)(*(int*)((nint)vector + 8));
		*(int*)iterator = default;

		if ((uint)(*(int*)((nint)vector + 4)) > (uint)last) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)vector;
		*(int*)((nint)iterator + 4) = (int)last;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocateUIntVector(UIntVector* vector, uint _Capacity) {
		*(int*)((nint)vector + 4) = default;
		*(int*)((nint)vector + 8) = default;
		*(int*)((nint)vector + 12) = default;

		if (_Capacity == default) {
			return false;
		}

		if (_Capacity > 1073741823) {
			UIntVectorTooLong();
		}

		// Takes its storage from the block_if pointer allocator, which gives the right byte count
		// because each stored element is 4 bytes wide in this layout.
		RaidManagement.block_if** storage = AllocateBlockIfPointerStorage((NativeValue12*)vector, _Capacity);
		*(int*)((nint)vector + 4) = (int)storage;
		*(int*)((nint)vector + 8) = (int)storage;
		*(int*)((nint)vector + 12) = (int)storage + (int)_Capacity * 4;
		return true;
	}

	/// <summary>
	/// Frees the buffer and resets the vector to empty. It is the same sequence as
	/// ReleaseUIntVector, so the vector can be reused by calling AllocateUIntVector again.
	/// </summary>
	internal static unsafe void ClearUIntVector(UIntVector* vector) {
		uint first = (uint)(*(int*)((nint)vector + 4));

		if (first != default) {
			delete((void*)first);
		}

		*(int*)((nint)vector + 4) = default;
		*(int*)((nint)vector + 8) = default;
		*(int*)((nint)vector + 12) = default;
	}

	/// <summary>
	/// Returns the adapter unchanged. No allocator state is copied from _Al.
	/// </summary>
	internal static unsafe AllocatorAdapter* RebindAllocator(AllocatorAdapter* adapter, NativeValue12* _Al) {
		return adapter;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe NativeValue12* IdentityAllocator(NativeValue12* allocator) {
		return allocator;
	}

	/// <summary>
	/// Uses the pointer at offset 4, not offset 8. The bounds check is the same as in
	/// CreateUIntEndIterator.
	/// </summary>
	internal static unsafe UIntIterator* CreateUIntBeginIterator(UIntVectorProxy* vector, UIntIterator* iterator) {
		uint* first = (uint*)(*(int*)((nint)vector + 4));
		*(int*)iterator = default;

		if (first > (uint*)(*(int*)((nint)vector + 8))) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)vector;
		*(int*)((nint)iterator + 4) = (int)first;
		return iterator;
	}

	internal static unsafe IPv6Iterator* CreateIPv6BeginIterator(Ipv6Vector* vector, IPv6Iterator* iterator) {
		// The ipv6_addr form of CreateUIntBeginIterator. It has the same first-not-above-last
		// check and the same two-word result.
		edamglobal.ipv6_addr* first = (edamglobal.ipv6_addr*)(*(int*)((nint)vector + 4));
		*(int*)iterator = default;

		if (first > (edamglobal.ipv6_addr*)(*(int*)((nint)vector + 8))) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)vector;
		*(int*)((nint)iterator + 4) = (int)first;
		return iterator;
	}

	/// <summary>
	/// Builds an iterator at _Ptr after checking that the container exists and that first &lt;=
	/// _Ptr &lt;= last. Last, not the end of storage, is the upper bound, so _Ptr may equal last
	/// (the end position) but may not point into unused capacity beyond it.
	/// </summary>
	internal static unsafe UIntIterator* CreateUIntIteratorAt(UIntIterator* iterator, uint* _Ptr, std._Container_base* _Pvector) {
		*(int*)iterator = default;

		if (_Pvector == null || (uint*)(*(int*)((nint)_Pvector + 4)) > _Ptr || _Ptr > (uint*)(*(int*)((nint)_Pvector + 8))) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)_Pvector;
		*(int*)((nint)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	/// <summary>
	/// Both iterators must belong to the same nonzero owner. The result is the byte difference of
	/// their positions divided by 4. For positions 0x1010 and 0x1004 the result is 3. If the left
	/// iterator comes first, the arithmetic shift keeps the sign, so -12 bytes gives -3.
	/// </summary>
	internal static unsafe int DistanceUInt(UIntIterator* iterator, UIntConstIterator* _Right) {
		uint owner = (uint)(*(int*)iterator);

		if (owner == default || (int)owner != (*(int*)_Right)) {
			_invalid_parameter_noinfo();
		}

		return ((*(int*)((nint)iterator + 4)) - (*(int*)((nint)_Right + 4))) >> 2;
	}

	/// <summary>
	/// The ipv6_addr form of CreateUIntIteratorAt. It requires the same non-null container and
	/// first &lt;= _Ptr &lt;= last.
	/// </summary>
	internal static unsafe IPv6Iterator* CreateIPv6IteratorAt(IPv6Iterator* iterator, edamglobal.ipv6_addr* _Ptr, std._Container_base* _Pvector) {
		*(int*)iterator = default;

		if (_Pvector == null || (edamglobal.ipv6_addr*)(*(int*)((nint)_Pvector + 4)) > _Ptr || _Ptr > (edamglobal.ipv6_addr*)(*(int*)((nint)_Pvector + 8))) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)_Pvector;
		*(int*)((nint)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	/// <summary>
	/// Divides the byte difference by 16, the size of an ipv6_addr. A difference of 32 bytes gives
	/// 2.
	/// </summary>
	internal static unsafe int DistanceIPv6(IPv6Iterator* iterator, IPv6ConstIterator* _Right) {
		uint owner = (uint)(*(int*)iterator);

		if (owner == default || (int)owner != (*(int*)_Right)) {
			_invalid_parameter_noinfo();
		}

		return ((*(int*)((nint)iterator + 4)) - (*(int*)((nint)_Right + 4))) >> 4;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsNotEqual(IteratorBase* iterator, IteratorBase* _Right) {
		uint owner = (uint)(*(int*)iterator);

		if (owner == default || (int)owner != (*(int*)_Right)) {
			_invalid_parameter_noinfo();
		}

		return !((*(int*)((nint)iterator + 4)) == (*(int*)((nint)_Right + 4)));
	}

	/// <summary>
	/// Does the same checks and fill as CreateUIntIteratorAt, but yields the const iterator type.
	/// </summary>
	internal static unsafe UIntConstIterator* CreateUIntConstIteratorAt(UIntConstIterator* iterator, uint* _Ptr, std._Container_base* _Pvector) {
		*(int*)iterator = default;

		if (_Pvector == null || (uint*)(*(int*)((nint)_Pvector + 4)) > _Ptr || _Ptr > (uint*)(*(int*)((nint)_Pvector + 8))) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)_Pvector;
		*(int*)((nint)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	/// <summary>
	/// Uses the same owner check and divide-by-4 distance as DistanceUInt, applied to two const
	/// iterators.
	/// </summary>
	internal static unsafe int DistanceUIntConst(UIntConstIterator* iterator, UIntConstIterator* _Right) {
		uint owner = (uint)(*(int*)iterator);

		if (owner == default || (int)owner != (*(int*)_Right)) {
			_invalid_parameter_noinfo();
		}

		return ((*(int*)((nint)iterator + 4)) - (*(int*)((nint)_Right + 4))) >> 2;
	}

	/// <summary>
	/// Does the same checks and fill as CreateIPv6IteratorAt, but yields the const iterator type.
	/// </summary>
	internal static unsafe IPv6ConstIterator* CreateIPv6ConstIteratorAt(IPv6ConstIterator* iterator, edamglobal.ipv6_addr* _Ptr, std._Container_base* _Pvector) {
		*(int*)iterator = default;

		if (_Pvector == null || (edamglobal.ipv6_addr*)(*(int*)((nint)_Pvector + 4)) > _Ptr || _Ptr > (edamglobal.ipv6_addr*)(*(int*)((nint)_Pvector + 8))) {
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = (int)_Pvector;
		*(int*)((nint)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	/// <summary>
	/// Uses the same owner check and divide-by-16 distance as DistanceIPv6, applied to two const
	/// iterators.
	/// </summary>
	internal static unsafe int DistanceIPv6Const(IPv6ConstIterator* iterator, IPv6ConstIterator* _Right) {
		uint owner = (uint)(*(int*)iterator);

		if (owner == default || (int)owner != (*(int*)_Right)) {
			_invalid_parameter_noinfo();
		}

		return ((*(int*)((nint)iterator + 4)) - (*(int*)((nint)_Right + 4))) >> 4;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(IteratorBase* iterator, IteratorBase* _Right) {
		uint owner = (uint)(*(int*)iterator);

		if (owner == default || (int)owner != (*(int*)_Right)) {
			_invalid_parameter_noinfo();
		}

		return (*(int*)((nint)iterator + 4)) == (*(int*)((nint)_Right + 4));
	}

	/// <summary>
	/// Sets the owner word to 0. Any distance or comparison that uses this iterator before an owner
	/// is assigned will call _invalid_parameter_noinfo.
	/// </summary>
	internal static unsafe UIntIteratorBase* InitializeUIntIteratorBase(UIntIteratorBase* iterator) {
		*(int*)iterator = default;
		return iterator;
	}

	/// <summary>
	/// Sets the owner word of the IPv6 iterator base to 0, with the same effect as
	/// InitializeUIntIteratorBase.
	/// </summary>
	internal static unsafe IPv6IteratorBase* InitializeIPv6IteratorBase(IPv6IteratorBase* iterator) {
		*(int*)iterator = default;
		return iterator;
	}

	/// <summary>
	/// Writes *_Val into _Count slots from _First onward. _Val is read again on every pass, and
	/// _Count 0 writes nothing.
	/// </summary>
	internal static unsafe void FillUIntsAllocated(uint* _First, uint _Count, uint* _Val, NativeValue09* _Al) {
		uint* current;
		uint remaining = _Count;
		current = _First;

		if (_Count > 0) {
			do {
				*(int*)current = *(int*)_Val;
				remaining = remaining - 1;
				current = (uint*)((nint)current + 4);
			} while (remaining > 0);
		}
	}

	/// <summary>
	/// Copies the pointers in [_First, _Last) to _Dest with memmove_s, which gives a correct result
	/// when the ranges overlap, and returns _Dest plus the number of bytes copied. For 3 pointers,
	/// 12 bytes are moved and the return is _Dest + 12. An empty range skips the call and returns
	/// _Dest.
	/// </summary>
	internal static unsafe RaidManagement.block_if** MoveBlockIfPointers(RaidManagement.block_if** _First, RaidManagement.block_if** _Last, RaidManagement.block_if** _Dest) {
		int byteCount;
		int count = (int)((nint)_Last - (nint)_First >> 2);
		byteCount = count * 4;
		RaidManagement.block_if** end = (RaidManagement.block_if**)(byteCount + (nint)_Dest);

		if (count > 0) {
			memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}

		return end;
	}

	/// <summary>
	/// Uses the same memmove_s-based copy as MoveBlockIfPointers, applied to uint elements.
	/// </summary>
	internal static unsafe uint* MoveUInts(UIntVectorProxy* vector, uint* _First, uint* _Last, uint* _Ptr) {
		int byteCount;
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)(byteCount + (nint)_Ptr);

		if (count > 0) {
			memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
		}

		return end;
	}

	/// <summary>
	/// Fills [_First, _Last) with *_Val. The loop stops only when the pointers are equal, so _Last
	/// must lie a whole number of 4-byte steps at or after _First.
	/// </summary>
	internal static unsafe void FillUIntRange(uint* _First, uint* _Last, uint* _Val) {
		uint* current = _First;

		if (_First != _Last) {
			do {
				*(int*)current = *(int*)_Val;
				current = (uint*)((nint)current + 4);
			} while (current != _Last);
		}
	}

	/// <summary>
	/// Copies [_First, _Last) so that the copy ends at _Dest, and returns where the copy begins.
	/// For 2 elements and _Dest 0x2010, the copy begins at 0x2008. This suits shifting elements
	/// toward higher addresses inside one buffer, and memmove_s handles the overlap.
	/// </summary>
	internal static unsafe uint* MoveUIntsBackward(uint* _First, uint* _Last, uint* _Dest) {
		int byteCount;
		uint* start;
		int count = (int)((nint)_Last - (nint)_First >> 2);
		byteCount = count * 4;
		start = (uint*)((nint)_Dest - byteCount);

		if (count > 0) {
			memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
		}

		return start;
	}

	/// <summary>
	/// Runs the same count-based fill loop as FillUIntsAllocated. The tag arguments do not change
	/// the result.
	/// </summary>
	internal static unsafe void FillUIntsTagged(uint* _First, uint _Count, uint* _Val, NativeValue09* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag) {
		uint* current;
		uint remaining = _Count;
		current = _First;

		if (_Count > 0) {
			do {
				*(int*)current = *(int*)_Val;
				remaining = remaining - 1;
				current = (uint*)((nint)current + 4);
			} while (remaining > 0);
		}
	}

	/// <summary>
	/// Runs the same memmove_s copy as MoveBlockIfPointers and returns the same end address.
	/// </summary>
	internal static unsafe RaidManagement.block_if** MoveBlockIfPointersTagged(RaidManagement.block_if** _First, RaidManagement.block_if** _Last, RaidManagement.block_if** _Dest, std.random_access_iterator_tag categoryTag, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag) {
		int byteCount;
		int count = (int)((nint)_Last - (nint)_First >> 2);
		byteCount = count * 4;
		RaidManagement.block_if** end = (RaidManagement.block_if**)(byteCount + (nint)_Dest);

		if (count > 0) {
			memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}

		return end;
	}

	/// <summary>
	/// Copies forward with memmove_s in the same way as MoveUInts and returns _Dest plus the bytes
	/// copied.
	/// </summary>
	internal static unsafe uint* MoveUIntsForward(uint* _First, uint* _Last, uint* _Dest, NativeValue09* _Al) {
		int byteCount;
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)(byteCount + (nint)_Dest);

		if (count > 0) {
			memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}

		return end;
	}

	/// <summary>
	/// Reads the raw address stored in the first word of the iterator.
	/// </summary>
	internal static unsafe uint* UnwrapUIntIterator(uint** _It) {
		return (uint*)(*(int*)_It);
	}

	/// <summary>
	/// Fills the range the same way as FillUIntRange, but advances _First itself instead of a local
	/// copy.
	/// </summary>
	internal static unsafe void FillUIntRangeRaw(uint* _First, uint* _Last, uint* _Val) {
		if (_First != _Last) {
			do {
				*(int*)_First = *(int*)_Val;
				_First = (uint*)((nint)_First + 4);
			} while (_First != _Last);
		}
	}

	/// <summary>
	/// Returns the tag pointer unchanged. The two iterator arguments do not affect it.
	/// </summary>
	internal static unsafe std.random_access_iterator_tag* IdentityRandomAccessTag(std.random_access_iterator_tag* tag, uint** first, uint** last) {
		return tag;
	}

	/// <summary>
	/// Returns a default-constructed tag value.
	/// </summary>
	internal static unsafe std._Undefined_move_tag DefaultUndefinedMoveTag(uint** iterator) {
		std._Undefined_move_tag tag = default(std._Undefined_move_tag);
		return tag;
	}

	/// <summary>
	/// Performs the same backward placement as MoveUIntsBackward: the copy ends at _Dest, and the
	/// start address is returned.
	/// </summary>
	internal static unsafe uint* MoveUIntsBackwardTagged(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag) {
		int byteCount;
		uint* start;
		int count = (int)((nint)_Last - (nint)_First >> 2);
		byteCount = count * 4;
		start = (uint*)((nint)_Dest - byteCount);

		if (count > 0) {
			memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
		}

		return start;
	}

	/// <summary>
	/// Reads the raw ipv6_addr address stored in the first word of the iterator.
	/// </summary>
	internal static unsafe edamglobal.ipv6_addr* UnwrapIPv6Iterator(edamglobal.ipv6_addr** _It) {
		return (edamglobal.ipv6_addr*)(*(int*)_It);
	}

	internal static unsafe std.random_access_iterator_tag* IdentityRandomAccessTagIPv6(std.random_access_iterator_tag* tag, edamglobal.ipv6_addr** first, edamglobal.ipv6_addr** last) {
		return tag;
	}

	internal static unsafe std._Undefined_move_tag DefaultUndefinedMoveTagIPv6(edamglobal.ipv6_addr** iterator) {
		std._Undefined_move_tag tag = default(std._Undefined_move_tag);
		return tag;
	}

	/// <summary>
	/// Runs the same count-based fill as FillUIntsAllocated, without the allocator argument.
	/// </summary>
	internal static unsafe void FillUIntsCount(uint* _First, uint _Count, uint* _Val) {
		uint* current;
		uint remaining = _Count;
		current = _First;

		if (_Count > 0) {
			do {
				*(int*)current = *(int*)_Val;
				remaining = remaining - 1;
				current = (uint*)((nint)current + 4);
			} while (remaining > 0);
		}
	}

	/// <summary>
	/// Moves the elements with memmove_s, not an element-by-element copy, and returns _Dest plus
	/// the bytes copied.
	/// </summary>
	internal static unsafe uint* CopyUIntsAllocated(uint* _First, uint* _Last, uint* _Dest, NativeValue09* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag) {
		int byteCount;
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)(byteCount + (nint)_Dest);

		if (count > 0) {
			memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}

		return end;
	}

	/// <summary>
	/// Returns the raw address in the same way as UnwrapUIntIterator. The base tag does not change
	/// the result.
	/// </summary>
	internal static unsafe uint* UnwrapUIntIteratorChecked(uint** _It, std._Unchanged_checked_iterator_base_type_tag baseTag) {
		return (uint*)(*(int*)_It);
	}

	/// <summary>
	/// Performs the same backward placement as MoveUIntsBackward and returns the start of the copy.
	/// </summary>
	internal static unsafe uint* MoveUIntsBackwardChecked(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag categoryTag, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag) {
		int byteCount;
		uint* start;
		int count = (int)((nint)_Last - (nint)_First >> 2);
		byteCount = count * 4;
		start = (uint*)((nint)_Dest - byteCount);

		if (count > 0) {
			memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
		}

		return start;
	}

	internal static unsafe edamglobal.ipv6_addr* UnwrapIPv6IteratorChecked(edamglobal.ipv6_addr** _It, std._Unchanged_checked_iterator_base_type_tag baseTag) {
		return (edamglobal.ipv6_addr*)(*(int*)_It);
	}

	/// <summary>
	/// Returns the tag pointer unchanged.
	/// </summary>
	internal static unsafe std.random_access_iterator_tag* IdentityRandomAccessTagUInt(std.random_access_iterator_tag* tag, uint** iterator) {
		return tag;
	}

	/// <summary>
	/// Runs the same count-based fill as the other FillUInts routines.
	/// </summary>
	internal static unsafe void FillUIntsRangeTagged(uint* _First, uint _Count, uint* _Val, std.random_access_iterator_tag categoryTag, std._Range_checked_iterator_tag rangeTag) {
		uint* current;
		uint remaining = _Count;
		current = _First;

		if (_Count > 0) {
			do {
				*(int*)current = *(int*)_Val;
				remaining = remaining - 1;
				current = (uint*)((nint)current + 4);
			} while (remaining > 0);
		}
	}

	/// <summary>
	/// Performs the same forward memmove_s copy as MoveUIntsForward.
	/// </summary>
	internal static unsafe uint* MoveUIntsForwardAllocated(uint* _First, uint* _Last, uint* _Dest, NativeValue09* _Al) {
		int byteCount;
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)(byteCount + (nint)_Dest);

		if (count > 0) {
			memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}

		return end;
	}

	/// <summary>
	/// Fills _Count slots with *_Val, advancing the parameters themselves instead of local copies.
	/// </summary>
	internal static unsafe void FillUIntsRangeChecked(uint* _First, uint _Count, uint* _Val, std._Range_checked_iterator_tag rangeTag) {
		if (_Count > 0) {
			do {
				*(int*)_First = *(int*)_Val;
				_Count = _Count - 1;
				_First = (uint*)((nint)_First + 4);
			} while (_Count > 0);
		}
	}

	/// <summary>
	/// Performs the same forward memmove_s copy and returns _Dest plus the bytes copied.
	/// </summary>
	internal static unsafe uint* MoveUIntsForwardChecked(uint* _First, uint* _Last, uint* _Dest, NativeValue09* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag) {
		int byteCount;
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)(byteCount + (nint)_Dest);

		if (count > 0) {
			memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}

		return end;
	}

	/// <summary>
	/// Converts the stored value at offset 32 back by multiplying by 10 and dividing by 1000, which
	/// is the same as dividing by 100 with truncation. A stored 550 reads back as 5. Values above
	/// 214748364 overflow during the multiply.
	/// </summary>
	internal static unsafe int GetSocketTimeout(RaidManagement.socket_util* util) {
		return (*(int*)((nint)util + 32)) * 10 / 1000;
	}

	/// <summary>
	/// Stores timeout × 100 (computed as ×1000 then ÷10), so setting 5 stores 500 and
	/// GetSocketTimeout returns 5 again. The intermediate timeout × 1000 must fit in an int, which
	/// limits timeout to 2147483.
	/// </summary>
	internal static unsafe void SetSocketTimeout(RaidManagement.socket_util* util, int timeout) {
		*(int*)((nint)util + 32) = timeout * 1000 / 10;
	}

	internal static unsafe void SleepMilliseconds(RaidManagement.socket_util* util, int millsecond) {
		// Passes false as the alertable flag, so the sleep is not cut short to run queued APCs.
		SleepEx((uint)millsecond, default);
	}

	internal static unsafe void CleanupSocketLibrary(RaidManagement.socket_util* util) {
		// Ends Winsock use without closing the handle at offset 52. Call CloseSocket before this,
		// in the same order that CloseServerConnector uses.
		WSACleanup();
	}

	internal static unsafe void CloseSocket(RaidManagement.socket_util* util) {
		// Reads the socket handle for this structure from offset 52. server_connector keeps its
		// handle at 56.
		closesocket((uint)(*(int*)((nint)util + 52)));
	}

	/// <summary>
	/// Writes fixed starting values into selected fields, including a 64-bit value at offset 24.
	/// The int fields at offsets 8, 40, 44 and 52 are not written and keep their previous contents.
	/// </summary>
	internal static unsafe void InitializeLdInfoDefaults(edamglobal.ld_info* ld_i) {
		*(int*)((nint)ld_i + 20) = 2;
		*(long*)((nint)ld_i + 24) = 300000000;
		*(int*)ld_i = 1;
		*(int*)((nint)ld_i + 16) = 1;
		*(int*)((nint)ld_i + 4) = 1;
		*(int*)((nint)ld_i + 12) = 1;
		*(int*)((nint)ld_i + 48) = 40;
		*(int*)((nint)ld_i + 56) = 30;
		*(int*)((nint)ld_i + 32) = 8;
		*(int*)((nint)ld_i + 36) = 2;
	}

	/// <summary>
	/// Zeroes the three storage words at offsets 4, 8 and 12, in the same way as the other
	/// initialize routines.
	/// </summary>
	internal static unsafe RaidManagement.test_suite* InitializeTestSuite(RaidManagement.test_suite* suite) {
		*(int*)((nint)suite + 4) = default;
		*(int*)((nint)suite + 8) = default;
		*(int*)((nint)suite + 12) = default;
		return suite;
	}

	internal static unsafe void ConfigureTestSuite(RaidManagement.test_suite* suite, edamglobal.config* cfg) {
	}

	internal static unsafe void DisposeMessageSystem(RaidManagement.msg_system* system) {
		bfs((ListBase*)system);
	}

	/// <summary>
	/// Zeroes the three storage words, leaving the config list empty with no storage.
	/// </summary>
	internal static unsafe ConfigAllocBase* InitializeConfigList(ConfigAllocBase* list) {
		*(int*)((nint)list + 4) = default;
		*(int*)((nint)list + 8) = default;
		*(int*)((nint)list + 12) = default;
		return list;
	}

	internal static unsafe void ReleaseConfigList(ConfigAllocBase* list) {
		// Delegates to ClearConfigList, which passes each element to zk before freeing the
		// storage.
		ClearConfigList(list);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocateConfigList(ConfigAllocBase* list, uint _Capacity) {
		*(int*)((nint)list + 4) = default;
		*(int*)((nint)list + 8) = default;
		*(int*)((nint)list + 12) = default;

		if (_Capacity == default) {
			return false;
		}

		if (_Capacity > 48806446) {
			ConfigListTooLong();
		}

		edamglobal.config* storage = AllocateConfigStorage((NativeValue14*)list, _Capacity);
		*(int*)((nint)list + 4) = (int)storage;
		*(int*)((nint)list + 8) = (int)storage;
		*(int*)((nint)list + 12) = (int)storage + (int)_Capacity * 88;
		return true;
	}

	/// <summary>
	/// Visits only the used range [first, last) in steps of 88 bytes and passes each element to zk.
	/// It then deletes the storage and zeroes all three words. If storage exists but holds no
	/// elements, no element is visited and the storage is still freed.
	/// </summary>
	internal static unsafe void ClearConfigList(ConfigAllocBase* list) {
		edamglobal.config* current;
		edamglobal.config* last;
		uint first = (uint)(*(int*)((nint)list + 4));

		if (first != default) {
			last = (edamglobal.config*)(*(int*)((nint)list + 8));
			current = (edamglobal.config*)first;

			if (current != last) {
				do {
					zk(current);
					current = (edamglobal.config*)((nint)current + 88);
				} while (current != last);
			}

			// Reads the first pointer from the list again instead of reusing the local copy. It
			// holds the same address, because the loop above did not change it.
			delete((void*)(*(int*)((nint)list + 4)));
		}

		*(int*)((nint)list + 4) = default;
		*(int*)((nint)list + 8) = default;
		*(int*)((nint)list + 12) = default;
	}

	/// <summary>
	/// Returns the adapter unchanged. Nothing is taken from _Al.
	/// </summary>
	internal static unsafe ConfigAllocatorAdapter* IdentityConfigAllocator(ConfigAllocatorAdapter* adapter, NativeValue14* _Al) {
		return adapter;
	}
}
