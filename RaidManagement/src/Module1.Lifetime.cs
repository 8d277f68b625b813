internal partial class Module1 {
    /// <summary>
    /// Drops one module reference and runs ww on every release, then runs wy only for the release
    /// that takes moduleReferenceCount to zero. Any exception raised by these steps is handed to
    /// bjt along with innerException, the failure that led to this release (null when there is
    /// none).
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void ReleaseModuleReference(b.LanguageSupport* support, System.Exception innerException) {
        try {
            // Only the caller whose decrement brings moduleReferenceCount to exactly 0 sees lastReference true, so
            // wy runs once even if releases race.
            bool lastReference = System.Threading.Interlocked.Decrement(ref moduleReferenceCount) == 0;
            // ww runs on every release, whether or not it was the last one, and always before wy.
            ww();
            if (lastReference) {
                wy();
            }
        } catch (System.Exception exception) {
            // InitializeNativeModule calls this with the exception that made it unwind, so bjt
            // receives both that cause and the new failure from ww or wy.
            bjt(innerException, exception);
        } catch {
            // This parameterless catch takes thrown objects that do not derive from
            // System.Exception, so there is no exception object to pass and null is used.
            bjt(innerException, null);
        }
    }
    /// <summary>
    /// Stores a load-failure message in the GCHandle held at the start of support, counts one
    /// module reference, then calls wv. The slot must already hold a live handle from
    /// CreateNativeHandle, because SetHandleTarget turns the stored integer straight back into a
    /// GCHandle. On any failure, the reference is released first and the stored message and
    /// exception then go to bjr.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void InitializeNativeModule(b.LanguageSupport* support) {
        // Stays false until moduleReferenceCount has been incremented, so a failure before that point never releases
        // a reference it did not take.
        bool referenced = false;
        // PrepareConstrainedRegions marks the following try as a constrained execution region, so
        // its catch and finally paths are prepared before the try body runs.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // The message is stored before anything else so both catch handlers can read it back
            // through GetHandleTarget. If this call throws, referenced is still false and no
            // release happens.
            SetHandleTarget((GcHandleSlot*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The try block is empty on purpose. Placing the increment and the flag in the finally
            // makes them run together without interruption, so moduleReferenceCount and referenced cannot disagree.
            try {
            } finally {
                System.Threading.Interlocked.Increment(ref moduleReferenceCount);
                referenced = true;
            }
            // wv runs only after the reference is counted, so if it throws, the catch below gives
            // that reference back through ReleaseModuleReference.
            wv(support);
        } catch (System.Exception exception) {
            // Releases only a reference this call took. This keeps moduleReferenceCount balanced when
            // SetHandleTarget is the step that fails.
            if (referenced) {
                ReleaseModuleReference(support, exception);
            }
            // The release above runs before bjr, so the count is back in balance when bjr is
            // reached; the message is the one stored by SetHandleTarget at the start.
            bjr(GetHandleTarget((GcHandleSlot*)support), exception);
        } catch {
            if (referenced) {
                ReleaseModuleReference(support, null);
            }
            // Same path as the typed catch, for thrown objects outside System.Exception; bjr gets
            // a null exception.
            bjr(GetHandleTarget((GcHandleSlot*)support), (System.Exception)null);
        }
    }
    /// <summary>
    /// Puts a fresh GCHandle into the first four bytes of support and returns the same pointer. It
    /// must run before InitializeNativeModule, which reads that handle, and is paired with
    /// FreeNativeHandle.
    /// </summary>
    internal static unsafe b.LanguageSupport* CreateNativeHandle(b.LanguageSupport* support) {
        AllocateGcHandle((GcHandleSlot*)support);
        return support;
    }
    /// <summary>
    /// After this the slot holds zero, so SetHandleTarget and GetHandleTarget must not be used on
    /// it again until CreateNativeHandle runs.
    /// </summary>
    internal static unsafe void FreeNativeHandle(b.LanguageSupport* support) {
        FreeGcHandle((GcHandleSlot*)support);
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcHandleSlot* AllocateGcHandle(GcHandleSlot* slot) {
        // Alloc(null) creates a handle with no target yet; SetHandleTarget fills it in later. The
        // handle is kept as a 32-bit integer, the same width as the pointer fields used throughout
        // this file.
        System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)slot = handle.ToInt32();
        return slot;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(GcHandleSlot* slot) {
        // Rebuilds the GCHandle from the stored integer through its explicit IntPtr conversion,
        // frees it, and zeroes the slot so it reads as empty.
        nint pointer = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)slot = 0;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcHandleSlot* SetHandleTarget(GcHandleSlot* slot, string target) {
        nint pointer = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        // Setting Target replaces any earlier target; the string stays reachable through the
        // handle until the handle is freed.
        handle.Target = target;
        return slot;
    }
    internal static unsafe string GetHandleTarget(GcHandleSlot* slot) {
        nint pointer = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        // A null target comes back as null; a target that is not a string makes the cast throw
        // InvalidCastException.
        return (string)handle.Target;
    }
    internal static unsafe void RegisterAtExit() {
        // Takes the address of the static method xo as an unmanaged-signature function pointer and
        // hands it to _atexit_m_appdomain.
        _atexit_m_appdomain((delegate*<void>)(&xo));
    }
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryInitializeExitLists() {
        // xj runs only when xk reports false. xk is then asked again rather than taking xj's
        // success for granted, so the result reflects the state after xj.
        if (!xk()) {
            xj();
        }
        return xk();
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m() {
        // Returns 1 only when the exit lists report ready and the buffer is set up, and 0
        // otherwise. This differs from _initatexit_app_domain, which returns 1 in both cases.
        int result = 0;
        if (TryInitializeExitLists()) {
            // 128 bytes hold 32 entries of 4-byte function pointers, which matches __exit_list_size_m = 32.
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            // The begin pointer is stored as returned by _encode_pointer, not as the raw buffer
            // address, so any reader must go through the matching decode step.
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            // Begin equal to end means the list holds no entries yet; capacity is recorded
            // separately as 32.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32u;
            result = 1;
        }
        return result;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        // Same setup as _initatexit_m for the app-domain lists. When TryInitializeExitLists fails,
        // nothing is allocated, yet 1 is still returned, so the result cannot tell the two cases
        // apart.
        if (TryInitializeExitLists()) {
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }
    /// <summary>
    /// The slot is zeroed before xw runs, so xw always starts from an empty slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void SetBoxedValue(BoxedValueSlot* slot, object value) {
        *(int*)slot = 0;
        xw(slot, value);
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType GetBoxedValue(BoxedValueSlot* slot) {
        // The slot holds a GCHandle as an unsigned 32-bit value; zero means empty and yields null
        // without touching any handle.
        uint raw = (uint)(*(int*)slot);
        if (raw != 0u) {
            nint pointer = new System.IntPtr(raw);
            // FromIntPtr rebuilds the handle and the target is cast to ValueType; a boxed struct
            // or primitive passes, while other reference types make the cast throw.
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer).Target;
        }
        return null;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle() {
        // This is the handle of the module that defines b.ThisModule, which ResolveFunctionPointer
        // uses to resolve metadata tokens.
        return typeof(b.ThisModule).Module.ModuleHandle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        System.IntPtr functionPointer;
        System.RuntimeMethodHandle methodHandle;
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        // The value passed in is a metadata token carried in a pointer type, not an address. It is
        // narrowed to int and resolved inside this module, so it must name a method defined in
        // this module, or ResolveMethodHandle throws.
        methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        // GetFunctionPointer returns the entry address of the resolved method, which is
        // reinterpreted as a function pointer returning void*.
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
    /// <summary>
    /// Clears only the first four bytes of the iterator and returns the same pointer for chaining.
    /// </summary>
    internal static unsafe std._Iterator_base* ResetIteratorBase(std._Iterator_base* iterator) {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Placement form: no memory is allocated, size is ignored and the caller's address is returned
    /// unchanged.
    /// </summary>
    internal static unsafe void* PlaceAt(uint size, void* _Where) {
        return _Where;
    }

    internal static unsafe void delete(void* pointer, void* place) {
    }

    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* error) {
        // Both logic_error and runtime_error keep their message field at byte offset 12, so the
        // same bjy call serves both.
        return bjy((ExceptionMessage*)((nint)error + 12));
    }

    internal static unsafe sbyte* GetRuntimeErrorMessage(std.runtime_error* error) {
        return bjy((ExceptionMessage*)((nint)error + 12));
    }

    internal static unsafe void DisposeSocketUtil(RaidManagement.socket_util* socket) {
        // The field at offset 4 of socket_util is passed to bjx.
        bjx((ExceptionMessage*)((nint)socket + 4));
    }

    internal static unsafe RaidManagement.packet_util* PacketUtilIdentity(RaidManagement.packet_util* packet) {
        return packet;
    }

    internal static unsafe void ReleasePacketUtil(RaidManagement.packet_util* packet) {
        // empty
    }

    internal static unsafe void DisposeServerConnector(RaidManagement.server_connector* connector) {
        // A server_connector embeds a socket_util at offset 4, so the field reached here sits at
        // connector + 8, the same teardown DisposeSocketUtil does.
        RaidManagement.socket_util* socket = (RaidManagement.socket_util*)((nint)connector + 4);
        bjx((ExceptionMessage*)((nint)socket + 4));
    }

    internal static unsafe void SetServerConnectorTimeout(RaidManagement.server_connector* connector, int timeout) {
        *(int*)((nint)connector + 36) = timeout * 1000 / 10;
    }

    internal static unsafe int GetServerConnectorTimeout(RaidManagement.server_connector* connector) {
        // Reverses the scaling with integer division: 500 reads back as 500 * 10 / 1000 = 5, while
        // a stored 499 reads back as 4990 / 1000 = 4.
        return *(int*)((nint)connector + 36) * 10 / 1000;
    }

    internal static unsafe void* DestroyServerConnector(RaidManagement.server_connector* connector, uint flags) {
        // Does the same socket teardown as DisposeServerConnector, then bit 0 of flags decides
        // whether delete is called on the connector itself.
        RaidManagement.socket_util* socket = (RaidManagement.socket_util*)((nint)connector + 4);
        bjx((ExceptionMessage*)((nint)socket + 4));
        // For example, flags 1 or 3 reach delete, while flags 0 or 2 only tear down the embedded
        // socket. The connector pointer is returned in every case.
        if ((flags & 1u) != 0u) {
            delete((void*)connector);
        }
        return (void*)connector;
    }

    internal static unsafe edamglobal.ld_config* InitializeLdConfig(edamglobal.ld_config* config) {
        // An ld_config embeds a SpanVector at offset 28. Zeroing its three pointer words at +4, +8
        // and +12 leaves it as an empty vector.
        SpanVector* spans = (SpanVector*)((nint)config + 28);
        *(int*)((nint)spans + 4) = 0;
        *(int*)((nint)spans + 8) = 0;
        *(int*)((nint)spans + 12) = 0;
        return config;
    }

    internal static unsafe void ReleaseLdConfig(edamglobal.ld_config* config) {
        // The buffer is freed only when first is non-zero, and all three words are zeroed
        // afterwards, so a second release sees an empty vector and frees nothing.
        SpanVector* spans = (SpanVector*)((nint)config + 28);
        uint buffer = (uint)(*(int*)((nint)spans + 4));
        if (buffer != 0u) {
            delete((void*)buffer);
        }
        *(int*)((nint)spans + 4) = 0;
        *(int*)((nint)spans + 8) = 0;
        *(int*)((nint)spans + 12) = 0;
    }

    internal static unsafe edamglobal.spare_info* InitializeSpareInfo(edamglobal.spare_info* spare) {
        // A spare_info embeds an IntVector at offset 24; this is the same empty-vector setup as
        // InitializeIntVector.
        IntVector* values = (IntVector*)((nint)spare + 24);
        *(int*)((nint)values + 4) = 0;
        *(int*)((nint)values + 8) = 0;
        *(int*)((nint)values + 12) = 0;
        return spare;
    }

    internal static unsafe void ReleaseSpareInfo(edamglobal.spare_info* spare) {
        IntVector* values = (IntVector*)((nint)spare + 24);
        uint buffer = (uint)(*(int*)((nint)values + 4));
        if (buffer != 0u) {
            delete((void*)buffer);
        }
        *(int*)((nint)values + 4) = 0;
        *(int*)((nint)values + 8) = 0;
        *(int*)((nint)values + 12) = 0;
    }

    /// <summary>
    /// Every vector in this file uses the same layout: +4 holds the first element, +8 one past the
    /// last element, and +12 the end of reserved storage, with first 0 meaning no buffer. Init sets
    /// all three to zero.
    /// </summary>
    internal static unsafe IntVector* InitializeIntVector(IntVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseIntVector(IntVector* vector) {
        // Release frees the buffer only when one exists, then zeroes all three words, which makes
        // a repeated release harmless.
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint IntVectorSize(IntVector* vector) {
        // Size is (last - first) >> 2 because each int takes 4 bytes. For example, first 0x1000
        // and last 0x1010 give 16 bytes, which is 4 elements. With no buffer, last is never read
        // and 0 is returned.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 8) - (int)first >> 2;
        }
        return (uint)count;
    }

    internal static unsafe BlockVector* InitializeBlockVector(BlockVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseBlockVector(BlockVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint BlockVectorSize(BlockVector* vector) {
        // blocks_info elements take 16 bytes, hence >> 4; for example, 64 bytes between first and
        // last is 4 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 8) - (int)first >> 4;
        }
        return (uint)count;
    }

    internal static unsafe SpanVector* InitializeSpanVector(SpanVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseSpanVector(SpanVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint SpanVectorSize(SpanVector* vector) {
        // span_info elements take 24 bytes, a size that is not a power of two, so real division is
        // used: 72 bytes gives 3 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 8) - (int)first) / 24;
        }
        return (uint)count;
    }

    internal static unsafe ArrayConfigVector* InitializeArrayConfigVector(ArrayConfigVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void DestroyArrayConfigVector(ArrayConfigVector* vector) {
        // Elements are each passed to ze by DestroyArrayConfigRange before the buffer goes to
        // delete, unlike the plain releases that only free storage.
        DestroyArrayConfigRange(vector);
    }

    internal static unsafe uint ArrayConfigVectorSize(ArrayConfigVector* vector) {
        // array_config elements take 48 bytes; 96 bytes between first and last is 2 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 8) - (int)first) / 48;
        }
        return (uint)count;
    }

    internal static unsafe ConfigVector* InitializeLdConfigVector(ConfigVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseLdConfigVector(ConfigVector* vector) {
        // Before the buffer is freed, the element range from first up to last is passed to alx,
        // along with the vector itself. The buffer address is then reread from +4 for delete.
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
            alx((edamglobal.ld_config*)first, (edamglobal.ld_config*)(*(int*)((nint)vector + 8)), (NativeValue05*)vector, tag);
            delete((void*)(*(int*)((nint)vector + 4)));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint LdConfigVectorSize(ConfigVector* vector) {
        // ld_config elements take 44 bytes; 88 bytes gives 2 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 8) - (int)first) / 44;
        }
        return (uint)count;
    }

    internal static unsafe SpareInfoVector* InitializeSpareInfoVector(SpareInfoVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseSpareInfoVector(SpareInfoVector* vector) {
        // Same order as ReleaseLdConfigVector: amc receives the element range from first up to
        // last before the buffer is freed.
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
            amc((edamglobal.spare_info*)first, (edamglobal.spare_info*)(*(int*)((nint)vector + 8)), (NativeValue06*)vector, tag);
            delete((void*)(*(int*)((nint)vector + 4)));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint SpareInfoVectorSize(SpareInfoVector* vector) {
        // spare_info elements take 40 bytes; 120 bytes gives 3 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 8) - (int)first) / 40;
        }
        return (uint)count;
    }

    internal static unsafe PdInfoVector* InitializePdInfoVector(PdInfoVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleasePdInfoVector(PdInfoVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint PdInfoVectorSize(PdInfoVector* vector) {
        // Each element of this vector takes 144 bytes; 288 bytes gives 2 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 8) - (int)first) / 144;
        }
        return (uint)count;
    }

    internal static unsafe LdInfoVector* InitializeLdInfoVector(LdInfoVector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseLdInfoVector(LdInfoVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint LdInfoVectorSize(LdInfoVector* vector) {
        // Elements take 64 bytes, hence >> 6: 192 bytes gives 3 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 8) - (int)first >> 6;
        }
        return (uint)count;
    }

    internal static unsafe UIntVectorProxy* InitializeUint32Vector(UIntVectorProxy* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseUint32Vector(UIntVectorProxy* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint Uint32VectorSize(UIntVectorProxy* vector) {
        // Elements are 4-byte unsigned integers, the same arithmetic as IntVectorSize.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 8) - (int)first >> 2;
        }
        return (uint)count;
    }

    internal static unsafe Ipv6Vector* InitializeIpv6Vector(Ipv6Vector* vector) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    internal static unsafe void ReleaseIpv6Vector(Ipv6Vector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint Ipv6VectorSize(Ipv6Vector* vector) {
        // Elements take 16 bytes each, hence >> 4: 48 bytes gives 3 elements.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 8) - (int)first >> 4;
        }
        return (uint)count;
    }

    internal static unsafe void ReleaseByteVector(ByteVector* vector) {
        // Instead of calling delete, this passes the buffer and its reserved length in bytes to
        // bka. That length is storage end minus first, for example 0x2040 - 0x2000 = 64, not the
        // used length.
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            bka((NativeStringView*)vector, first, (uint)(*(int*)((nint)vector + 12)) - first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe uint ByteVectorSize(ByteVector* vector) {
        // Elements are single bytes, so the byte distance between first and last is the count
        // itself.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 8) - (int)first;
        }
        return (uint)count;
    }

    internal static unsafe uint IntVectorCapacity(IntVector* vector) {
        // Capacity measures up to storage end at +12 rather than last at +8; for example, 40
        // reserved bytes holds 10 ints.
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 12) - (int)first >> 2;
        }
        return (uint)count;
    }

    internal static unsafe IntIterator* IntVectorBeginIterator(IntVector* vector, IntIterator* iterator) {
        // The iterator records the owning vector at +0 and the position at +4. first must not lie
        // past last, or _invalid_parameter_noinfo is called.
        int* position = (int*)(*(int*)((nint)vector + 4));
        *(int*)iterator = 0;
        if (!((nuint)(nint)position <= (uint)(*(int*)((nint)vector + 8)))) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((nint)iterator + 4) = (int)position;
        return iterator;
    }

    internal static unsafe IntIterator* IntVectorEndIterator(IntVector* vector, IntIterator* iterator) {
        // The end iterator points one past the last element and performs the same ordering check
        // from the other side.
        int* position = (int*)(*(int*)((nint)vector + 8));
        *(int*)iterator = 0;
        if (!((uint)(*(int*)((nint)vector + 4)) <= (nuint)(nint)position)) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((nint)iterator + 4) = (int)position;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReserveIntVector(IntVector* vector, uint _Capacity) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        // All three words are cleared before the capacity test, so a request for zero capacity
        // leaves an empty vector and returns false.
        if (0u >= _Capacity) {
            return false;
        }
        // 1073741823 is the largest count whose byte size (count * 4) still fits in 32 bits.
        // Larger requests go to IntVectorTooLong.
        if (1073741823u < _Capacity) {
            IntVectorTooLong();
        }
        // Storage is reserved but holds no elements: last equals first, and end is buffer +
        // capacity * 4. For example, a capacity of 10 puts end 40 bytes past first.
        int* buffer = AllocateIntStorage((NativeValue01*)vector, _Capacity);
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)buffer;
        *(int*)((nint)vector + 12) = (int)((int)_Capacity * 4 + (nint)buffer);
        return true;
    }

    internal static unsafe void FreeIntBuffer(IntVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive ints starting at _Ptr, rereading *_Val on each pass,
    /// and returns the address just past the last write. For example, a _Count of 3 returns _Ptr
    /// plus 12 bytes; a _Count of 0 writes nothing and returns _Ptr.
    /// </summary>
    internal static unsafe int* CopyIntRange(IntVector* vector, int* _Ptr, uint _Count, int* _Val) {
        int* target;
        uint remaining = _Count;
        target = _Ptr;
        if (0u < _Count) {
            do {
                *target = *_Val;
                remaining = remaining - 1u;
                target = (int*)((nint)target + 4);
            } while (remaining > 0u);
        }
        return (int*)((int)(_Count * 4u) + (nint)_Ptr);
    }

    /// <summary>
    /// Returns its first argument unchanged.
    /// </summary>
    internal static unsafe std.du* IdentityIntAllocator(std.du* allocator, NativeValue01* _Al) {
        return allocator;
    }

    internal static unsafe NativeValue01* ResolveIntAllocator(NativeValue01* allocator) {
        return allocator;
    }

    /// <summary>
    /// This overload returns the first allocator and ignores the second.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeValue01* ResolveIntAllocator(NativeValue01* allocator, NativeValue01* other) {
        return allocator;
    }

    internal static unsafe uint BlockVectorCapacity(BlockVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            // Capacity in 16-byte blocks_info elements: 80 reserved bytes gives 5.
            count = *(int*)((nint)vector + 12) - (int)first >> 4;
        }
        return (uint)count;
    }

    internal static unsafe BlockVectorIterator* BlockVectorEndIterator(BlockVector* vector, BlockVectorIterator* iterator) {
        // This applies the same ordering check as IntVectorEndIterator, storing the vector and
        // position in the iterator.
        edamglobal.blocks_info* position = (edamglobal.blocks_info*)(*(int*)((nint)vector + 8));
        *(int*)iterator = 0;
        if (!((uint)(*(int*)((nint)vector + 4)) <= (nuint)(nint)position)) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((nint)iterator + 4) = (int)position;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReserveBlockVector(BlockVector* vector, uint _Capacity) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        if (0u >= _Capacity) {
            return false;
        }
        // 268435455 is 2^28 - 1, the largest count whose byte size (count * 16) fits in 32 bits.
        // Larger requests go to BlockVectorTooLong.
        if (268435455u < _Capacity) {
            BlockVectorTooLong();
        }
        edamglobal.blocks_info* buffer = AllocateBlocksInfoStorage((NativeValue02*)vector, _Capacity);
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)buffer;
        *(int*)((nint)vector + 12) = (int)((int)_Capacity * 16 + (nint)buffer);
        return true;
    }

    internal static unsafe void FreeBlockBuffer(BlockVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe std.dv* IdentityBlockAllocator(std.dv* allocator, NativeValue02* _Al) {
        return allocator;
    }

    internal static unsafe NativeValue02* ResolveBlockAllocator(NativeValue02* allocator) {
        return allocator;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeValue02* ResolveBlockAllocator(NativeValue02* allocator, NativeValue02* other) {
        return allocator;
    }

    internal static unsafe uint SpanVectorCapacity(SpanVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 12) - (int)first) / 24;
        }
        return (uint)count;
    }

    internal static unsafe SpanIterator* SpanVectorEndIterator(SpanVector* vector, SpanIterator* iterator) {
        edamglobal.span_info* position = (edamglobal.span_info*)(*(int*)((nint)vector + 8));
        *(int*)iterator = 0;
        if (!((uint)(*(int*)((nint)vector + 4)) <= (nuint)(nint)position)) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((nint)iterator + 4) = (int)position;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReserveSpanVector(SpanVector* vector, uint _Capacity) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        if (0u >= _Capacity) {
            return false;
        }
        // 178956970 is the largest count with count * 24 below 2^32 (178956970 * 24 = 4294967280);
        // larger requests go to SpanVectorTooLong.
        if (178956970u < _Capacity) {
            SpanVectorTooLong();
        }
        edamglobal.span_info* buffer = AllocateSpanInfoStorage((NativeValue03*)vector, _Capacity);
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)buffer;
        *(int*)((nint)vector + 12) = (int)((int)_Capacity * 24 + (nint)buffer);
        return true;
    }

    internal static unsafe void FreeSpanBuffer(SpanVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    internal static unsafe std.dw* IdentitySpanAllocator(std.dw* allocator, NativeValue03* _Al) {
        return allocator;
    }

    internal static unsafe NativeValue03* ResolveSpanAllocator(NativeValue03* allocator) {
        return allocator;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeValue03* ResolveSpanAllocator(NativeValue03* allocator, NativeValue03* other) {
        return allocator;
    }

    internal static unsafe uint ArrayConfigVectorCapacity(ArrayConfigVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 12) - (int)first) / 48;
        }
        return (uint)count;
    }

    internal static unsafe ArrayConfigVectorIterator* ArrayConfigVectorEndIterator(ArrayConfigVector* vector, ArrayConfigVectorIterator* iterator) {
        edamglobal.array_config* position = (edamglobal.array_config*)(*(int*)((nint)vector + 8));
        *(int*)iterator = 0;
        if (!((uint)(*(int*)((nint)vector + 4)) <= (nuint)(nint)position)) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((nint)iterator + 4) = (int)position;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReserveArrayConfigVector(ArrayConfigVector* vector, uint _Capacity) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        if (0u >= _Capacity) {
            return false;
        }
        // 89478485 is the largest count with count * 48 below 2^32 (89478485 * 48 = 4294967280);
        // larger requests go to ArrayConfigVectorTooLong.
        if (89478485u < _Capacity) {
            ArrayConfigVectorTooLong();
        }
        edamglobal.array_config* buffer = AllocateArrayConfigStorage((NativeValue04*)vector, _Capacity);
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)buffer;
        *(int*)((nint)vector + 12) = (int)((int)_Capacity * 48 + (nint)buffer);
        return true;
    }

    internal static unsafe void DestroyArrayConfigRange(ArrayConfigVector* vector) {
        edamglobal.array_config* current, last;
        uint first = (uint)(*(int*)((nint)vector + 4));
        // The walk moves from first to last in 48-byte steps and calls ze on each element, then
        // frees the buffer. When first equals last, the loop is skipped but the buffer is still
        // freed.
        if (first != 0u) {
            last = (edamglobal.array_config*)(*(int*)((nint)vector + 8));
            current = (edamglobal.array_config*)first;
            // The loop stops on equality, so last must sit a whole number of 48-byte elements past
            // first.
            if ((nint)current != (nint)last) {
                do {
                    ze(current);
                    current = (edamglobal.array_config*)((nint)current + 48);
                } while ((nint)current != (nint)last);
            }
            delete((void*)(*(int*)((nint)vector + 4)));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    /// <summary>
    /// Returns its first argument unchanged; the _Al argument is not read.
    /// </summary>
    internal static unsafe std.dx* IdentityArrayConfigAllocator(std.dx* allocator, NativeValue04* _Al) {
        return allocator;
    }

    internal static unsafe NativeValue04* ResolveArrayConfigAllocator(NativeValue04* allocator) {
        return allocator;
    }

    /// <summary>
    /// This overload returns the first allocator and ignores the second.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeValue04* ResolveArrayConfigAllocator(NativeValue04* allocator, NativeValue04* other) {
        return allocator;
    }
}
