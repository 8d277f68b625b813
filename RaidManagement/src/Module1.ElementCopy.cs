internal partial class Module1 {
    /// <summary>
    /// Returns the byte pointer stored in the iterator slot. A byte iterator here is a raw pointer,
    /// so unwrapping it is a single dereference.
    /// </summary>
    internal static unsafe sbyte* UnwrapByteIterator(sbyte** _It) {
        return *_It;
    }

    /// <summary>
    /// Writes the byte at _Val into every position of the half-open range [_First, _Last), moving
    /// one byte per step. An empty range writes nothing. The loop ends only when _First equals
    /// _Last exactly, so _Last must be reachable from _First by single-byte steps.
    /// </summary>
    internal static unsafe void FillBytes(sbyte* _First, sbyte* _Last, sbyte* _Val) {
        if ((nint)_First != (nint)_Last) {
            do {
                *_First = *_Val;
                _First = (sbyte*)((nint)_First + 1);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Returns the tag pointer n unchanged, which classifies byte pointer ranges as random access.
    /// The two byte-pointer arguments are not read.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetByteRangeCategory(std.random_access_iterator_tag* n, sbyte** p, sbyte** s) {
        return n;
    }

    /// <summary>
    /// Returns a default-constructed move tag for byte pointers. The overloads that take this tag
    /// copy the bytes with memmove_s.
    /// </summary>
    internal static unsafe std._Undefined_move_tag GetByteMoveCategory(sbyte** n) {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// _Dest is the end of the destination, not its start. The result is _Dest minus the byte
    /// count, and memmove_s copies the whole block there, so an overlapping source and destination
    /// still copy correctly. Example: a 10-byte source with _Dest at 0x2010 gives a result of
    /// 0x2006. The returned start lets a caller keep copying backward from that point. An empty
    /// range copies nothing and returns _Dest.
    /// </summary>
    internal static unsafe sbyte* CopyBytesBackward(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        int _Count = (int)((nint)_Last - (nint)_First);
        sbyte* _Result = (sbyte*)((nint)_Dest - _Count);
        if (_Count > 0) {
            memmove_s((void*)_Result, (uint)_Count, (void*)_First, (uint)_Count);
        }
        return _Result;
    }

    /// <summary>
    /// Assigns an array_config field by field. The ints at offsets 0 and 4 and the 64-bit value at
    /// offset 8 are copied directly. The IntVector at 16 and the BlockVector at 32 go through their
    /// assign routines, so n's vectors receive the elements in their own buffers and do not take
    /// over p's pointers. Returns n so calls can be chained.
    /// </summary>
    internal static unsafe edamglobal.array_config* AssignArrayConfig(edamglobal.array_config* n, edamglobal.array_config* p) {
        *((int*)n) = *((int*)p);
        *((int*)((((nint)n) + 4))) = *((int*)((((nint)p) + 4)));
        *((long*)((((nint)n) + 8))) = *((long*)((((nint)p) + 8)));
        AssignIntVector(((std.IntVector*)((((nint)n) + 16))), ((std.IntVector*)((((nint)p) + 16))));
        AssignBlockVector(((std.BlockVector*)((((nint)n) + 32))), ((std.BlockVector*)((((nint)p) + 32))));
        return n;
    }

    /// <summary>
    /// Assigns an ld_config: seven ints at offsets 0 through 24 are copied directly, then the
    /// SpanVector at offset 28 is assigned element-wise through AssignSpanVector. Returns n.
    /// </summary>
    internal static unsafe edamglobal.ld_config* AssignLdConfig(edamglobal.ld_config* n, edamglobal.ld_config* p) {
        *((int*)n) = *((int*)p);
        *((int*)((((nint)n) + 4))) = *((int*)((((nint)p) + 4)));
        *((int*)((((nint)n) + 8))) = *((int*)((((nint)p) + 8)));
        *((int*)((((nint)n) + 12))) = *((int*)((((nint)p) + 12)));
        *((int*)((((nint)n) + 16))) = *((int*)((((nint)p) + 16)));
        *((int*)((((nint)n) + 20))) = *((int*)((((nint)p) + 20)));
        *((int*)((((nint)n) + 24))) = *((int*)((((nint)p) + 24)));
        AssignSpanVector(((std.SpanVector*)((((nint)n) + 28))), ((std.SpanVector*)((((nint)p) + 28))));
        return n;
    }

    internal static unsafe edamglobal.spare_info* AssignSpareInfo(edamglobal.spare_info* n, edamglobal.spare_info* p) {
        *((int*)n) = *((int*)p);
        // Copies the 16 bytes at offsets 4 through 19 one byte at a time. _Offset is the distance
        // from n to p, so _Offset + _Dest addresses the matching byte of p and only _Dest has to
        // advance. Example: if p lies 40 bytes above n, each read comes from _Dest + 40.
        sbyte* _Dest = (sbyte*)((nint)n + 4);
        int _Offset = (int)((nint)p - (nint)n);
        uint _Count = 16u;
        do {
            *_Dest = *(sbyte*)(_Offset + (nint)_Dest);
            _Dest = (sbyte*)((nint)_Dest + 1);
            _Count = _Count - 1u;
        } while (_Count > 0u);
        *((int*)((((nint)n) + 20))) = *((int*)((((nint)p) + 20)));
        // The IntVector at offset 24 is assigned last, after the fixed-size fields, through the
        // element-wise vector assignment.
        AssignIntVector(((std.IntVector*)((((nint)n) + 24))), ((std.IntVector*)((((nint)p) + 24))));
        return n;
    }

    /// <summary>
    /// Makes n hold a copy of _Right's ints, reusing n's buffer when it is large enough. Both
    /// vectors are laid out as a start pointer at +4, an end-of-elements pointer at +8 and an
    /// end-of-capacity pointer at +12, each stored as a 32-bit value, with 4-byte elements.
    /// Assigning a vector to itself returns n untouched.
    /// </summary>
    internal static unsafe std.IntVector* AssignIntVector(std.IntVector* n, std.IntVector* _Right) {
        if ((((nint)n) != ((nint)_Right))) {
            uint _Source_first = ((uint)((*((int*)((((nint)_Right) + 4))))));
            int _Source_last = 0;
            int _Count = 0;
            // A zero start pointer means the source vector has no buffer, so the count stays 0.
            // Example: start 0x1000 and end 0x100C give 12 bytes, and shifting right by 2 gives 3
            // elements.
            if (_Source_first != 0u) {
                _Source_last = *((int*)((((nint)_Right) + 8)));
                _Count = (_Source_last - ((int)_Source_first)) >> 2;
            }
            // An empty source hands n to TidyIntVector instead of copying anything.
            if (_Count == 0) {
                TidyIntVector(n);
            } else {
                uint _First_ptr = ((uint)((*((int*)((((nint)n) + 4))))));
                int _Size = (_First_ptr == 0u) ? 0 : ((*((int*)((((nint)n) + 8))) - ((int)_First_ptr)) >> 2);
                // First case: the source fits within n's current elements. The source overwrites
                // n's prefix and n's end pointer becomes start + size(_Right) * 4. Example: n
                // holds 5 elements and _Right holds 3, so the end pointer becomes start + 12 and n
                // now holds 3.
                if (((uint)_Count) <= ((uint)_Size)) {
                    CopyIntRange((int*)_Source_first, (int*)_Source_last, (int*)_First_ptr);
                    *((int*)((((nint)n) + 8))) = ((int)IntVectorSize(_Right)) * 4 + *((int*)((((nint)n) + 4)));
                } else {
                    // Second case: the source is longer than n's current size but fits within its
                    // capacity. Example: n has size 2 and capacity 5, and _Right has 4 elements.
                    // _Mid is the source start + 8. The first two elements overwrite n's existing
                    // ones, the other two are written after n's old end, and the end pointer
                    // advances by 8.
                    int _Capacity = (_First_ptr == 0u) ? 0 : ((*((int*)((((nint)n) + 12))) - ((int)_First_ptr)) >> 2);
                    if (((uint)_Count) <= ((uint)_Capacity)) {
                        int* _Mid = (int*)(_Source_first + IntVectorSize(n) * 4u);
                        CopyIntRange((int*)_Source_first, _Mid, (int*)_First_ptr);
                        *((int**)((((nint)n) + 8))) = UninitializedCopyIntVector(n, _Mid, *((int**)((((nint)_Right) + 8))), *((int**)((((nint)n) + 8))));
                    } else {
                        // Third case: the capacity is too small. n's old buffer is freed before
                        // ReserveIntVector runs, and then the whole source is copied to the new
                        // start. n's end pointer is updated only when ReserveIntVector returns
                        // true.
                        if (_First_ptr != 0u) {
                            delete((void*)_First_ptr);
                        }
                        if (ReserveIntVector(n, IntVectorSize(_Right))) {
                            *((int**)((((nint)n) + 8))) = UninitializedCopyIntVector(n, *((int**)((((nint)_Right) + 4))), *((int**)((((nint)_Right) + 8))), *((int**)((((nint)n) + 4))));
                        }
                    }
                }
            }
        }
        return n;
    }

    /// <summary>
    /// Uses the same three-case assignment as AssignIntVector, but for 16-byte blocks_info
    /// elements, so byte distances are shifted right by 4. Example: 48 bytes between start and end
    /// means 3 elements. Self-assignment leaves n unchanged.
    /// </summary>
    internal static unsafe std.BlockVector* AssignBlockVector(std.BlockVector* n, std.BlockVector* _Right) {
        if ((((nint)n) != ((nint)_Right))) {
            uint _Source_first = ((uint)((*((int*)((((nint)_Right) + 4))))));
            int _Source_last = 0;
            int _Count = 0;
            if (_Source_first != 0u) {
                _Source_last = *((int*)((((nint)_Right) + 8)));
                _Count = (_Source_last - ((int)_Source_first)) >> 4;
            }
            if (_Count == 0) {
                TidyBlockVector(n);
            } else {
                uint _First_ptr = ((uint)((*((int*)((((nint)n) + 4))))));
                int _Size = (_First_ptr == 0u) ? 0 : ((*((int*)((((nint)n) + 8))) - ((int)_First_ptr)) >> 4);
                if (((uint)_Count) <= ((uint)_Size)) {
                    CopyBlocksRange((edamglobal.blocks_info*)_Source_first, (edamglobal.blocks_info*)_Source_last, (edamglobal.blocks_info*)_First_ptr);
                    *((int*)((((nint)n) + 8))) = ((int)BlockVectorSize(_Right)) * 16 + *((int*)((((nint)n) + 4)));
                } else {
                    // Capacity is measured from n's start to its end-of-capacity pointer at +12,
                    // in 16-byte elements. The tail of the source beyond n's current size is
                    // appended with UninitializedCopyBlockVector.
                    int _Capacity = (_First_ptr == 0u) ? 0 : ((*((int*)((((nint)n) + 12))) - ((int)_First_ptr)) >> 4);
                    if (((uint)_Count) <= ((uint)_Capacity)) {
                        edamglobal.blocks_info* _Mid = (edamglobal.blocks_info*)(_Source_first + BlockVectorSize(n) * 16u);
                        CopyBlocksRange((edamglobal.blocks_info*)_Source_first, _Mid, (edamglobal.blocks_info*)_First_ptr);
                        *((edamglobal.blocks_info**)((((nint)n) + 8))) = UninitializedCopyBlockVector(n, _Mid, *((edamglobal.blocks_info**)((((nint)_Right) + 8))), *((edamglobal.blocks_info**)((((nint)n) + 8))));
                    } else {
                        if (_First_ptr != 0u) {
                            delete((void*)_First_ptr);
                        }
                        if (ReserveBlockVector(n, BlockVectorSize(_Right))) {
                            *((edamglobal.blocks_info**)((((nint)n) + 8))) = UninitializedCopyBlockVector(n, *((edamglobal.blocks_info**)((((nint)_Right) + 4))), *((edamglobal.blocks_info**)((((nint)_Right) + 8))), *((edamglobal.blocks_info**)((((nint)n) + 4))));
                        }
                    }
                }
            }
        }
        return n;
    }

    internal static unsafe void AllocatorDestroyBlocksInfo(std.NativeValue02* n, edamglobal.blocks_info* _Ptr) {
    }

    /// <summary>
    /// Uses the same three-case assignment for 24-byte span_info elements. Because 24 is not a
    /// power of two, the element counts use division by 24 instead of a shift. Example: 72 bytes
    /// between start and end gives 3 elements.
    /// </summary>
    internal static unsafe std.SpanVector* AssignSpanVector(std.SpanVector* n, std.SpanVector* _Right) {
        if ((((nint)n) != ((nint)_Right))) {
            uint _Source_first = ((uint)((*((int*)((((nint)_Right) + 4))))));
            int _Source_last = 0;
            int _Count = 0;
            if (_Source_first != 0u) {
                _Source_last = *((int*)((((nint)_Right) + 8)));
                _Count = (_Source_last - ((int)_Source_first)) / 24;
            }
            if (_Count == 0) {
                TidySpanVector(n);
            } else {
                uint _First_ptr = ((uint)((*((int*)((((nint)n) + 4))))));
                int _Size = (_First_ptr == 0u) ? 0 : ((*((int*)((((nint)n) + 8))) - ((int)_First_ptr)) / 24);
                if (((uint)_Count) <= ((uint)_Size)) {
                    CopySpanRange((edamglobal.span_info*)_Source_first, (edamglobal.span_info*)_Source_last, (edamglobal.span_info*)_First_ptr);
                    *((int*)((((nint)n) + 8))) = ((int)SpanVectorSize(_Right)) * 24 + *((int*)((((nint)n) + 4)));
                } else {
                    // The capacity test also divides by 24. When it passes, the first
                    // SpanVectorSize(n) elements overwrite existing slots and the rest are
                    // appended after n's end pointer.
                    int _Capacity = (_First_ptr == 0u) ? 0 : ((*((int*)((((nint)n) + 12))) - ((int)_First_ptr)) / 24);
                    if (((uint)_Count) <= ((uint)_Capacity)) {
                        edamglobal.span_info* _Mid = (edamglobal.span_info*)(_Source_first + SpanVectorSize(n) * 24u);
                        CopySpanRange((edamglobal.span_info*)_Source_first, _Mid, (edamglobal.span_info*)_First_ptr);
                        *((edamglobal.span_info**)((((nint)n) + 8))) = UninitializedCopySpanVector(n, _Mid, *((edamglobal.span_info**)((((nint)_Right) + 8))), *((edamglobal.span_info**)((((nint)n) + 8))));
                    } else {
                        if (_First_ptr != 0u) {
                            delete((void*)_First_ptr);
                        }
                        if (ReserveSpanVector(n, SpanVectorSize(_Right))) {
                            *((edamglobal.span_info**)((((nint)n) + 8))) = UninitializedCopySpanVector(n, *((edamglobal.span_info**)((((nint)_Right) + 4))), *((edamglobal.span_info**)((((nint)_Right) + 8))), *((edamglobal.span_info**)((((nint)n) + 4))));
                        }
                    }
                }
            }
        }
        return n;
    }

    internal static unsafe void AllocatorDestroySpanInfo(std.NativeValue03* n, edamglobal.span_info* _Ptr) {
    }

    /// <summary>
    /// Copy-constructs _Val into the storage at _Ptr through CopyArrayConfig. A null _Ptr skips the
    /// copy but still counts as constructed. _Constructed becomes true only after the copy returns,
    /// so if CopyArrayConfig throws, the finally block calls delete with the target pointer and its
    /// placement address while the exception keeps propagating.
    /// </summary>
    internal static unsafe void AllocatorConstructArrayConfig(std.NativeValue04* n, edamglobal.array_config* _Ptr, edamglobal.array_config* _Val) {
        edamglobal.array_config* _Old_ptr = _Ptr;
        void* _Place = ((void*)_Ptr);
        bool _Constructed = false;
        try {
            if (_Ptr != null) {
                CopyArrayConfig(_Ptr, _Val);
            }
            _Constructed = true;
        } finally {
            if (!_Constructed) {
                delete(((void*)_Old_ptr), _Place);
            }
        }
    }

    /// <summary>
    /// Tears down the pointed-to array_config by passing it to DisposeArrayConfig. The pointer's
    /// own storage is left for the caller.
    /// </summary>
    internal static unsafe void AllocatorDestroyArrayConfig(std.NativeValue04* n, edamglobal.array_config* _Ptr) {
        DisposeArrayConfig(_Ptr);
    }

    /// <summary>
    /// Copy-constructs an ld_config at _Ptr through CopyLdConfig, with the same null skip and the
    /// same cleanup-on-throw rule as the array_config version.
    /// </summary>
    internal static unsafe void AllocatorConstructLdConfig(std.NativeValue05* n, edamglobal.ld_config* _Ptr, edamglobal.ld_config* _Val) {
        edamglobal.ld_config* _Old_ptr = _Ptr;
        void* _Place = ((void*)_Ptr);
        bool _Constructed = false;
        try {
            if (_Ptr != null) {
                CopyLdConfig(_Ptr, _Val);
            }
            _Constructed = true;
        } finally {
            if (!_Constructed) {
                delete(((void*)_Old_ptr), _Place);
            }
        }
    }

    /// <summary>
    /// Tears down an ld_config by releasing only its SpanVector at offset 28. The value read into
    /// _Source_size is that vector's start pointer at +4, and the buffer is freed only when it is
    /// nonzero. All three vector pointers are then zeroed, so the vector reads as empty and a
    /// second teardown frees nothing. The ld_config storage itself is not freed.
    /// </summary>
    internal static unsafe void AllocatorDestroyLdConfig(std.NativeValue05* n, edamglobal.ld_config* _Ptr) {
        std.SpanVector* _This = ((std.SpanVector*)((((nint)_Ptr) + 28)));
        uint _Source_size = ((uint)(*((int*)((((nint)_This) + 4)))));
        if (((_Source_size != 0))) {
            delete((void*)_Source_size);
        }
        *((int*)((((nint)_This) + 4))) = 0;
        *((int*)((((nint)_This) + 8))) = 0;
        *((int*)((((nint)_This) + 12))) = 0;
    }

    /// <summary>
    /// Tears down a spare_info the same way, through its IntVector at offset 24: the buffer is
    /// freed if its start pointer is nonzero, and the three pointers are then zeroed.
    /// </summary>
    internal static unsafe void AllocatorDestroySpareInfo(std.NativeValue06* n, edamglobal.spare_info* _Ptr) {
        std.IntVector* _This = ((std.IntVector*)((((nint)_Ptr) + 24)));
        uint _Source_size = ((uint)(*((int*)((((nint)_This) + 4)))));
        if (((_Source_size != 0))) {
            delete((void*)_Source_size);
        }
        *((int*)((((nint)_This) + 4))) = 0;
        *((int*)((((nint)_This) + 8))) = 0;
        *((int*)((((nint)_This) + 12))) = 0;
    }

    internal static unsafe void AllocatorDestroyPdInfo(std.NativeValue07* n, edamglobal.pd_info* _Ptr) {
        return;
    }

    internal static unsafe void AllocatorDestroyLdInfo(std.NativeValue08* n, edamglobal.ld_info* _Ptr) {
        return;
    }

    internal static unsafe void AllocatorDestroyIpv6Address(std.NativeValue10* n, edamglobal.ipv6_addr* _Ptr) {
        return;
    }

    /// <summary>
    /// A cursor is two 32-bit values: the owning container at offset 0 and the position at offset
    /// 4. Both cursors must name the same nonzero container, otherwise _invalid_parameter_noinfo is
    /// called before the comparison. Returns true when the positions differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BlocksCursorNotEqual(std.BlocksCursor* n, std.BlocksCursor* _Right) {
        uint _My_cont = ((uint)((*((int*)n))));
        if (_My_cont == 0u || ((int)_My_cont) != *((int*)_Right)) {
            _invalid_parameter_noinfo();
        }
        return *((int*)((((nint)n) + 4))) != *((int*)((((nint)_Right) + 4)));
    }

    /// <summary>
    /// Runs the same container check and position comparison for span cursors. Returns true when
    /// the positions at offset 4 differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SpanCursorNotEqual(std.SpanCursor* n, std.SpanCursor* _Right) {
        uint _My_cont = ((uint)((*((int*)n))));
        if (_My_cont == 0u || ((int)_My_cont) != *((int*)_Right)) {
            _invalid_parameter_noinfo();
        }
        return *((int*)((((nint)n) + 4))) != *((int*)((((nint)_Right) + 4)));
    }

    /// <summary>
    /// Runs the same container check as the inequality test, then returns true when both cursors
    /// point at the same position.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BlocksCursorEqual(std.BlocksCursor* n, std.BlocksCursor* _Right) {
        uint _My_cont = ((uint)((*((int*)n))));
        if (_My_cont == 0u || ((int)_My_cont) != *((int*)_Right)) {
            _invalid_parameter_noinfo();
        }
        return *((int*)((((nint)n) + 4))) == *((int*)((((nint)_Right) + 4)));
    }

    /// <summary>
    /// Tests two span cursors for equality, after checking that both belong to the same nonzero
    /// container.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SpanCursorEqual(std.SpanCursor* n, std.SpanCursor* _Right) {
        uint _My_cont = ((uint)((*((int*)n))));
        if (_My_cont == 0u || ((int)_My_cont) != *((int*)_Right)) {
            _invalid_parameter_noinfo();
        }
        return *((int*)((((nint)n) + 4))) == *((int*)((((nint)_Right) + 4)));
    }

    /// <summary>
    /// Returns the int pointer held in the iterator slot. The tag argument only selects this
    /// overload.
    /// </summary>
    internal static unsafe int* UnwrapIntIterator(int** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    /// <summary>
    /// Writes the int at _Val into _Count consecutive ints starting at _First, advancing 4 bytes
    /// per step. A count of zero writes nothing because the do-while loop is guarded.
    /// </summary>
    internal static unsafe void FillIntsN(int* _First, uint _Count, int* _Val) {
        int* _Ptr = _First;
        uint _Left = _Count;
        if (0u < _Count) {
            do {
                *_Ptr = *_Val;
                _Left = _Left - 1u;
                _Ptr = (int*)((nint)_Ptr + 4);
            } while (_Left > 0u);
        }
    }

    /// <summary>
    /// Byte version of the counted fill: _Count bytes from _First receive the byte at _Val, and a
    /// zero count writes nothing.
    /// </summary>
    internal static unsafe void FillBytesN(sbyte* _First, uint _Count, sbyte* _Val) {
        sbyte* _Ptr = _First;
        uint _Left = _Count;
        if (0u < _Count) {
            do {
                *_Ptr = *_Val;
                _Left = _Left - 1u;
                _Ptr = (sbyte*)((nint)_Ptr + 1);
            } while (_Left > 0u);
        }
    }

    /// <summary>
    /// Copies the ints in [_First, _Last) to _Dest with memmove_s and returns the position just
    /// past the last int written. Example: 3 ints give _Off = 12, so the result is _Dest + 12. An
    /// empty range copies nothing and returns _Dest.
    /// </summary>
    internal static unsafe int* UninitializedMoveInts(int* _First, int* _Last, int* _Dest, std.NativeValue01* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        uint _Count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int _Off = (int)_Count * 4;
        nint _Result = _Off + (nint)_Dest;
        if (_Count > 0u) {
            memmove_s((void*)_Dest, (uint)_Off, (void*)_First, (uint)_Off);
        }
        return (int*)_Result;
    }

    /// <summary>
    /// Copies ints backward: _Dest marks the end of the destination. Example: 4 ints give _Off = 16
    /// and a result of _Dest - 16, where the block now starts. memmove_s keeps overlapping ranges
    /// correct.
    /// </summary>
    internal static unsafe int* CopyIntsBackward(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        int _Count = (int)(((nint)_Last - (nint)_First) >> 2);
        int _Off = _Count * 4;
        int* _Result = (int*)((nint)_Dest - _Off);
        if (_Count > 0) {
            memmove_s((void*)_Result, (uint)_Off, (void*)_First, (uint)_Off);
        }
        return _Result;
    }

    /// <summary>
    /// Returns the blocks_info pointer held in the iterator slot. Checked and unchecked forms are
    /// the same raw pointer.
    /// </summary>
    internal static unsafe edamglobal.blocks_info* UnwrapBlocksIterator(edamglobal.blocks_info** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    /// <summary>
    /// Returns the span_info pointer held in the iterator slot.
    /// </summary>
    internal static unsafe edamglobal.span_info* UnwrapSpanIterator(edamglobal.span_info** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    /// <summary>
    /// Returns the array_config pointer held in the iterator slot.
    /// </summary>
    internal static unsafe edamglobal.array_config* UnwrapArrayConfigIterator(edamglobal.array_config** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    internal static unsafe edamglobal.ld_config* UnwrapLdConfigIterator(edamglobal.ld_config** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    internal static unsafe edamglobal.spare_info* UnwrapSpareInfoIterator(edamglobal.spare_info** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    internal static unsafe edamglobal.pd_info* UnwrapPdInfoIterator(edamglobal.pd_info** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    internal static unsafe edamglobal.ld_info* UnwrapLdInfoIterator(edamglobal.ld_info** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    /// <summary>
    /// Copies the bytes in [_First, _Last) to _Dest and returns _Dest + count. Example: 7 bytes
    /// return _Dest + 7. An empty range copies nothing.
    /// </summary>
    internal static unsafe sbyte* UninitializedMoveBytes(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.NativeStringView* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        uint _Count = (uint)(int)((nint)_Last - (nint)_First);
        nint _Result = (int)_Count + (nint)_Dest;
        if (_Count > 0u) {
            memmove_s((void*)_Dest, _Count, (void*)_First, _Count);
        }
        return (sbyte*)_Result;
    }

    internal static unsafe sbyte* UnwrapByteIterator(sbyte** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    /// <summary>
    /// Overload for the scalar-pointer tag, with the same arithmetic as the other backward byte
    /// copy: it moves the block so that it ends at _Dest and returns where the block now starts.
    /// </summary>
    internal static unsafe sbyte* CopyBytesBackward(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        int _Count = (int)((nint)_Last - (nint)_First);
        sbyte* _Result = (sbyte*)((nint)_Dest - _Count);
        if (_Count > 0) {
            memmove_s((void*)_Result, (uint)_Count, (void*)_First, (uint)_Count);
        }
        return _Result;
    }

    /// <summary>
    /// Returns the raw position pointer stored at offset 4 of an int cursor, without the container
    /// check that the comparison helpers make.
    /// </summary>
    internal static unsafe int* IntCursorPointer(std.IntCursor* _It) {
        return *((int**)((((nint)_It) + 4)));
    }

    /// <summary>
    /// Classifies int cursors as scalar pointers, which leads to the memmove_s-based copy overloads
    /// such as UninitializedCopyIntsScalar.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag GetIntCursorCategory(std.IntCursor* n, int** p) {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Scalar-tagged int copy with the same arithmetic as UninitializedMoveInts. Example: 5 ints
    /// return _Dest + 20.
    /// </summary>
    internal static unsafe int* UninitializedCopyIntsScalar(int* _First, int* _Last, int* _Dest, std.NativeValue01* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        uint _Count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int _Off = (int)_Count * 4;
        nint _Result = _Off + (nint)_Dest;
        if (_Count > 0u) {
            memmove_s((void*)_Dest, (uint)_Off, (void*)_First, (uint)_Off);
        }
        return (int*)_Result;
    }

    /// <summary>
    /// Returns the blocks_info position stored at offset 4 of the cursor.
    /// </summary>
    internal static unsafe edamglobal.blocks_info* BlocksCursorPointer(std.BlocksCursor* _It) {
        return *((edamglobal.blocks_info**)((((nint)_It) + 4)));
    }

    /// <summary>
    /// Classifies blocks cursors as non-scalar, so their elements are not treated as plain memory
    /// to copy in bulk.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetBlocksCursorCategory(std.BlocksCursor* n, edamglobal.blocks_info** p) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Returns the span_info position stored at offset 4 of the cursor.
    /// </summary>
    internal static unsafe edamglobal.span_info* SpanCursorPointer(std.SpanCursor* _It) {
        return *((edamglobal.span_info**)((((nint)_It) + 4)));
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetSpanCursorCategory(std.SpanCursor* n, edamglobal.span_info** p) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Appends during AssignIntVector. It copies [_First, _Last) to _Ptr, which is either n's old
    /// end or its freshly reserved start, and returns the new end, which the caller stores at n +
    /// 8.
    /// </summary>
    internal static unsafe int* UninitializedCopyIntVector(std.IntVector* n, int* _First, int* _Last, int* _Ptr) {
        uint _Count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int _Off = (int)_Count * 4;
        nint _Result = _Off + (nint)_Ptr;
        if (_Count > 0u) {
            memmove_s((void*)_Ptr, (uint)_Off, (void*)_First, (uint)_Off);
        }
        return (int*)_Result;
    }

    internal static unsafe void DestroyBlocksInfo(edamglobal.blocks_info* _Ptr) {
    }

    internal static unsafe void DestroySpanInfo(edamglobal.span_info* _Ptr) {
    }

    /// <summary>
    /// Copy-constructs an array_config at _Ptr. This is the allocator-free form of
    /// AllocatorConstructArrayConfig, with the same null skip and the same delete-on-throw path.
    /// </summary>
    internal static unsafe void ConstructArrayConfig(edamglobal.array_config* _Ptr, edamglobal.array_config* _Val) {
        edamglobal.array_config* _Old_ptr = _Ptr;
        void* _Place = ((void*)_Ptr);
        bool _Constructed = false;
        try {
            if (_Ptr != null) {
                CopyArrayConfig(_Ptr, _Val);
            }
            _Constructed = true;
        } finally {
            if (!_Constructed) {
                delete(((void*)_Old_ptr), _Place);
            }
        }
    }

    /// <summary>
    /// Destroys an array_config in place through DisposeArrayConfig, without freeing the object's
    /// storage.
    /// </summary>
    internal static unsafe void DestroyArrayConfig(edamglobal.array_config* _Ptr) {
        DisposeArrayConfig(_Ptr);
    }

    /// <summary>
    /// Copy-constructs an ld_config at _Ptr through CopyLdConfig. If the copy throws, the target
    /// storage is deleted.
    /// </summary>
    internal static unsafe void ConstructLdConfig(edamglobal.ld_config* _Ptr, edamglobal.ld_config* _Val) {
        edamglobal.ld_config* _Old_ptr = _Ptr;
        void* _Place = ((void*)_Ptr);
        bool _Constructed = false;
        try {
            if (_Ptr != null) {
                CopyLdConfig(_Ptr, _Val);
            }
            _Constructed = true;
        } finally {
            if (!_Constructed) {
                delete(((void*)_Old_ptr), _Place);
            }
        }
    }

    /// <summary>
    /// Releases the SpanVector buffer at offset 28 of an ld_config and zeroes the vector's three
    /// pointers, so that a repeated call frees nothing.
    /// </summary>
    internal static unsafe void DestroyLdConfig(edamglobal.ld_config* _Ptr) {
        std.SpanVector* _This = ((std.SpanVector*)((((nint)_Ptr) + 28)));
        uint _Source_size = ((uint)(*((int*)((((nint)_This) + 4)))));
        if (((_Source_size != 0))) {
            delete((void*)_Source_size);
        }
        *((int*)((((nint)_This) + 4))) = 0;
        *((int*)((((nint)_This) + 8))) = 0;
        *((int*)((((nint)_This) + 12))) = 0;
    }

    /// <summary>
    /// Releases the IntVector buffer at offset 24 of a spare_info and zeroes its pointers.
    /// </summary>
    internal static unsafe void DestroySpareInfo(edamglobal.spare_info* _Ptr) {
        std.IntVector* _This = ((std.IntVector*)((((nint)_Ptr) + 24)));
        uint _Source_size = ((uint)(*((int*)((((nint)_This) + 4)))));
        if (((_Source_size != 0))) {
            delete((void*)_Source_size);
        }
        *((int*)((((nint)_This) + 4))) = 0;
        *((int*)((((nint)_This) + 8))) = 0;
        *((int*)((((nint)_This) + 12))) = 0;
    }

    internal static unsafe void DestroyPdInfo(edamglobal.pd_info* _Ptr) {
    }

    internal static unsafe void DestroyLdInfo(edamglobal.ld_info* _Ptr) {
    }

    internal static unsafe void DestroyIpv6Address(edamglobal.ipv6_addr* _Ptr) {
    }

    /// <summary>
    /// Disposes the contents through DisposeArrayConfig, then frees n's own storage only when bit 0
    /// of _Flags is set. Example: _Flags 1 frees n, while 0 or 2 release only the contents. n is
    /// returned either way, so after a freeing call the result no longer points to live storage.
    /// </summary>
    internal static unsafe void* DeleteArrayConfig(edamglobal.array_config* n, uint _Flags) {
        DisposeArrayConfig(n);
        if ((_Flags & 1u) != 0u) {
            delete((void*)n);
        }
        return (void*)n;
    }

    /// <summary>
    /// Releases the SpanVector at offset 28 in the same way as DestroyLdConfig, then applies the
    /// same bit-0 rule to free the ld_config itself.
    /// </summary>
    internal static unsafe void* DeleteLdConfig(edamglobal.ld_config* n, uint _Flags) {
        std.SpanVector* _This = ((std.SpanVector*)((((nint)n) + 28)));
        uint _Source_size = ((uint)(*((int*)((((nint)_This) + 4)))));
        if (((_Source_size != 0))) {
            delete((void*)_Source_size);
        }
        *((int*)((((nint)_This) + 4))) = 0;
        *((int*)((((nint)_This) + 8))) = 0;
        *((int*)((((nint)_This) + 12))) = 0;
        if ((_Flags & 1u) != 0u) {
            delete((void*)n);
        }
        return (void*)n;
    }

    /// <summary>
    /// Releases the IntVector at offset 24 of a spare_info, then frees the object when bit 0 of
    /// _Flags is set. Returns n in both cases.
    /// </summary>
    internal static unsafe void* DeleteSpareInfo(edamglobal.spare_info* n, uint _Flags) {
        std.IntVector* _This = ((std.IntVector*)((((nint)n) + 24)));
        uint _Source_size = ((uint)(*((int*)((((nint)_This) + 4)))));
        if (((_Source_size != 0))) {
            delete((void*)_Source_size);
        }
        *((int*)((((nint)_This) + 4))) = 0;
        *((int*)((((nint)_This) + 8))) = 0;
        *((int*)((((nint)_This) + 12))) = 0;
        if ((_Flags & 1u) != 0u) {
            delete((void*)n);
        }
        return (void*)n;
    }

    /// <summary>
    /// Returns the tag pointer unchanged, which classifies int pointers as random access.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIntPointerCategory(std.random_access_iterator_tag* n, int** p) {
        return n;
    }

    /// <summary>
    /// Tagged overload of the counted int fill: _Count ints from _First receive *_Val, and a zero
    /// count writes nothing.
    /// </summary>
    internal static unsafe void FillIntsNTagged(int* _First, uint _Count, int* _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004) {
        int* _Ptr = _First;
        uint _Left = _Count;
        if (0u < _Count) {
            do {
                *_Ptr = *_Val;
                _Left = _Left - 1u;
                _Ptr = (int*)((nint)_Ptr + 4);
            } while (_Left > 0u);
        }
    }

    internal static unsafe std.random_access_iterator_tag* GetBytePointerCategory(std.random_access_iterator_tag* n, sbyte** p) {
        return n;
    }

    /// <summary>
    /// Tagged overload of the counted byte fill, with the same zero-count rule.
    /// </summary>
    internal static unsafe void FillBytesNTagged(sbyte* _First, uint _Count, sbyte* _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004) {
        sbyte* _Ptr = _First;
        uint _Left = _Count;
        if (0u < _Count) {
            do {
                *_Ptr = *_Val;
                _Left = _Left - 1u;
                _Ptr = (sbyte*)((nint)_Ptr + 1);
            } while (_Left > 0u);
        }
    }

    /// <summary>
    /// Copies ints from [_First, _Last) to _Dest and returns _Dest plus the copied byte length. The
    /// count passes through int before uint, so the byte distance has to fit in an int.
    /// </summary>
    internal static unsafe int* UninitializedCopyIntRange(int* _First, int* _Last, int* _Dest, std.NativeValue01* _Al) {
        int _Off = 0;
        uint _Count = 0;
        _Count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        _Off = ((int)_Count) * 4;
        nint _Result = _Off + (nint)_Dest;
        if (((_Count != 0))) {
            memmove_s(((void*)_Dest), ((uint)_Off), ((void*)_First), ((uint)_Off));
        }
        return (int*)_Result;
    }

    /// <summary>
    /// Walks both ranges from the end toward _First in 48-byte steps and assigns each array_config
    /// in the same field order as AssignArrayConfig. Copying back to front keeps the copy correct
    /// when the destination overlaps the source's tail at higher addresses. Returns the first
    /// element written. Example: two elements with destination end D return D - 96, and an empty
    /// range returns _Dest.
    /// </summary>
    internal static unsafe edamglobal.array_config* CopyArrayConfigsBackward(edamglobal.array_config* _First, edamglobal.array_config* _Last, edamglobal.array_config* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        if ((nint)_First != (nint)_Last) {
            do {
                _Last = (edamglobal.array_config*)((nint)_Last - 48);
                _Dest = (edamglobal.array_config*)((nint)_Dest - 48);
                *((int*)_Dest) = *((int*)_Last);
                *((int*)((((nint)_Dest) + 4))) = *((int*)((((nint)_Last) + 4)));
                *((long*)((((nint)_Dest) + 8))) = *((long*)((((nint)_Last) + 8)));
                AssignIntVector(((std.IntVector*)((((nint)_Dest) + 16))), ((std.IntVector*)((((nint)_Last) + 16))));
                AssignBlockVector(((std.BlockVector*)((((nint)_Dest) + 32))), ((std.BlockVector*)((((nint)_Last) + 32))));
            } while ((nint)_Last != (nint)_First);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies ld_configs backward in 44-byte steps, with the same fields as AssignLdConfig.
    /// Example: three elements with destination end D return D - 132.
    /// </summary>
    internal static unsafe edamglobal.ld_config* CopyLdConfigsBackward(edamglobal.ld_config* _First, edamglobal.ld_config* _Last, edamglobal.ld_config* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        if ((nint)_First != (nint)_Last) {
            do {
                _Last = (edamglobal.ld_config*)((nint)_Last - 44);
                _Dest = (edamglobal.ld_config*)((nint)_Dest - 44);
                *((int*)_Dest) = *((int*)_Last);
                *((int*)((((nint)_Dest) + 4))) = *((int*)((((nint)_Last) + 4)));
                *((int*)((((nint)_Dest) + 8))) = *((int*)((((nint)_Last) + 8)));
                *((int*)((((nint)_Dest) + 12))) = *((int*)((((nint)_Last) + 12)));
                *((int*)((((nint)_Dest) + 16))) = *((int*)((((nint)_Last) + 16)));
                *((int*)((((nint)_Dest) + 20))) = *((int*)((((nint)_Last) + 20)));
                *((int*)((((nint)_Dest) + 24))) = *((int*)((((nint)_Last) + 24)));
                AssignSpanVector(((std.SpanVector*)((((nint)_Dest) + 28))), ((std.SpanVector*)((((nint)_Last) + 28))));
            } while ((nint)_Last != (nint)_First);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies spare_infos backward in 40-byte steps. Inside each element, the distance from _Dest
    /// to _Last lets one byte pointer reach both the destination and the source bytes at offsets 4
    /// through 19. Example: two elements return D - 80.
    /// </summary>
    internal static unsafe edamglobal.spare_info* CopySpareInfosBackward(edamglobal.spare_info* _First, edamglobal.spare_info* _Last, edamglobal.spare_info* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        if ((nint)_First != (nint)_Last) {
            do {
                _Last = (edamglobal.spare_info*)((nint)_Last - 40);
                _Dest = (edamglobal.spare_info*)((nint)_Dest - 40);
                *((int*)_Dest) = *((int*)_Last);
                sbyte* _Byte = (sbyte*)((nint)_Dest + 4);
                int _Offset = (int)((nint)_Last - (nint)_Dest);
                uint _Count = 16u;
                do {
                    *_Byte = *(sbyte*)(_Offset + (nint)_Byte);
                    _Byte = (sbyte*)((nint)_Byte + 1);
                    _Count = _Count - 1u;
                } while (_Count > 0u);
                *((int*)((((nint)_Dest) + 20))) = *((int*)((((nint)_Last) + 20)));
                AssignIntVector(((std.IntVector*)((((nint)_Dest) + 24))), ((std.IntVector*)((((nint)_Last) + 24))));
            } while ((nint)_Last != (nint)_First);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies the bytes in [_First, _Last) to _Dest and returns the end of the written bytes. An
    /// empty range returns _Dest.
    /// </summary>
    internal static unsafe sbyte* UninitializedCopyByteRange(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.NativeStringView* _Al) {
        uint _Count = 0;
        nint _Off = 0;
        _Count = (uint)(int)((nint)_Last - (nint)_First);
        _Off = ((int)_Count) + (nint)_Dest;
        if (((_Count != 0))) {
            memmove_s(((void*)_Dest), _Count, ((void*)_First), _Count);
        }
        return ((sbyte*)_Off);
    }

    /// <summary>
    /// Returns the int pointer at offset 4 of the cursor, which serves as its base position.
    /// </summary>
    internal static unsafe int* IntCursorBase(std.IntCursor* _It, std._Different_checked_iterator_base_type_tag __unnamed001) {
        return *((int**)((((nint)_It) + 4)));
    }

    /// <summary>
    /// Returns the blocks_info pointer at offset 4 of the cursor, which serves as its base
    /// position.
    /// </summary>
    internal static unsafe edamglobal.blocks_info* BlocksCursorBase(std.BlocksCursor* _It, std._Different_checked_iterator_base_type_tag __unnamed001) {
        return *((edamglobal.blocks_info**)((((nint)_It) + 4)));
    }

    internal static unsafe edamglobal.span_info* SpanCursorBase(std.SpanCursor* _It, std._Different_checked_iterator_base_type_tag __unnamed001) {
        return *((edamglobal.span_info**)((((nint)_It) + 4)));
    }

    /// <summary>
    /// Reads the same offset-4 slot as IntCursorPointer, with no container check.
    /// </summary>
    internal static unsafe int* IntCursorUncheckedPointer(std.IntCursor* n) {
        return *((int**)((((nint)n) + 4)));
    }

    internal static unsafe edamglobal.blocks_info* BlocksCursorUncheckedPointer(std.BlocksCursor* n) {
        return *((edamglobal.blocks_info**)((((nint)n) + 4)));
    }

    internal static unsafe edamglobal.span_info* SpanCursorUncheckedPointer(std.SpanCursor* n) {
        return *((edamglobal.span_info**)((((nint)n) + 4)));
    }

    /// <summary>
    /// Overload that decrements _Count and advances _First in place. It writes *_Val into _Count
    /// ints, and nothing when _Count is zero.
    /// </summary>
    internal static unsafe void FillIntsNTagged(int* _First, uint _Count, int* _Val, std._Range_checked_iterator_tag __unnamed003) {
        if (0u < _Count) {
            do {
                *_First = *_Val;
                _Count--;
                _First = (int*)((nint)_First + 4);
            } while (_Count > 0u);
        }
    }

    /// <summary>
    /// Byte version of the in-place counted fill.
    /// </summary>
    internal static unsafe void FillBytesNTagged(sbyte* _First, uint _Count, sbyte* _Val, std._Range_checked_iterator_tag __unnamed003) {
        if (0u < _Count) {
            do {
                *_First = *_Val;
                _Count--;
                _First = (sbyte*)((nint)_First + 1);
            } while (_Count > 0u);
        }
    }

    /// <summary>
    /// Same arithmetic as UninitializedCopyIntsScalar: the result is _Dest + count * 4.
    /// </summary>
    internal static unsafe int* UninitializedCopyIntsScalarChecked(int* _First, int* _Last, int* _Dest, std.NativeValue01* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        int _Off = 0;
        uint _Count = 0;
        _Count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        _Off = ((int)_Count) * 4;
        nint _Result = _Off + (nint)_Dest;
        if (((_Count != 0))) {
            memmove_s(((void*)_Dest), ((uint)_Off), ((void*)_First), ((uint)_Off));
        }
        return (int*)_Result;
    }

    /// <summary>
    /// Byte copy with the same arithmetic as UninitializedCopyByteRange: the result is _Dest +
    /// count.
    /// </summary>
    internal static unsafe sbyte* UninitializedCopyBytesScalarChecked(sbyte* _First, sbyte* _Last, sbyte* _Dest, std.NativeStringView* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        uint _Count = 0;
        nint _Off = 0;
        _Count = (uint)(int)((nint)_Last - (nint)_First);
        _Off = ((int)_Count) + (nint)_Dest;
        if (((_Count != 0))) {
            memmove_s(((void*)_Dest), _Count, ((void*)_First), _Count);
        }
        return ((sbyte*)_Off);
    }

    /// <summary>
    /// Reads a byte range whose start is at offset 12 and whose end is at offset 16, and returns
    /// its length in bytes. A zero start yields 0. Example: start 0x3000 and end 0x3020 give 32.
    /// </summary>
    internal static unsafe int BlockByteArraySize(RaidManagement.block_byte_array* n) {
        int _My_first = 0;
        int _My_size = 0;
        _My_first = *((int*)((((nint)n) + 12)));
        _My_size = 0;
        if (((_My_first != 0))) {
            _My_size = *((int*)((((nint)n) + 16))) - _My_first;
        }
        return _My_size;
    }

    /// <summary>
    /// Releases the NativeString at offset 4 of the parser: its buffer start at the string's +4 is
    /// freed when nonzero, and the string's three pointers are then zeroed.
    /// </summary>
    internal static unsafe void DisposeByteArrayParser(RaidManagement.byte_array_parser* n) {
        std.NativeString* _This = ((std.NativeString*)((((nint)n) + 4)));
        uint _Source_size = ((uint)(*((int*)((((nint)_This) + 4)))));
        if (((_Source_size != 0))) {
            delete((void*)_Source_size);
        }
        *((int*)((((nint)_This) + 4))) = 0;
        *((int*)((((nint)_This) + 8))) = 0;
        *((int*)((((nint)_This) + 12))) = 0;
    }

    /// <summary>
    /// Treats n as a NativeString at offset 0 and appends the size bytes from p to it in order, one
    /// PushBackByte call per byte. A size of zero or less appends nothing.
    /// </summary>
    internal static unsafe void AppendBytes(RaidManagement.byte_array_maker* n, byte* p, int size) {
        int _I = 0;
        if (0 < size) {
            do {
                PushBackByte(((std.NativeString*)n), ((byte*)((_I + ((nint)p)))));
                _I++;
            } while (_I < size);
        }
    }

    /// <summary>
    /// Returns the byte length of the range stored at offsets 24 and 28, or 0 when its start
    /// pointer is zero. Example: start 0x5000 and end 0x5010 give 16.
    /// </summary>
    internal static unsafe int PacketInfoSize(RaidManagement.packet_info* n) {
        int _My_first = 0;
        int _My_size = 0;
        _My_first = *((int*)((((nint)n) + 24)));
        _My_size = 0;
        if (((_My_first != 0))) {
            _My_size = *((int*)((((nint)n) + 28))) - _My_first;
        }
        return _My_size;
    }
}
