// Stand-in for the C runtime of a mixed-mode module: its start-up state, the managed atexit lists,
// pointer encoding, the module-load exception and the heap (operator new and delete, memmove_s).
using System;
using System.Runtime.InteropServices;

namespace CrtImplementationDetails {
    internal struct LanguageSupport {
        internal StringGcRoot handleHolder;
    }
    internal static class Progress {
        internal enum State { }
    }
    internal static class ThisModule { }
    /// <summary>
    /// Thrown when the module fails to load; the message names the step that failed.
    /// </summary>
    internal class ModuleLoadException : Exception {
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}

internal struct StringGcRoot {
    internal int handle;
}
internal struct hy {
    internal int handle;
}
internal struct hz {
    internal int handle;
}
internal enum __enative_startup_state { }

internal partial class Module1 {
    internal static uint __native_dllmain_reason = uint.MaxValue, __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool PerProcessInitialized, NativeInitialized, NativeInitializedFromCctor,
        CurrentDomainIsDefault;
    internal static int CurrentDomainInitialized, CurrentDomainUninitialized, ModuleLoadCount,
        AtExitLockReferences;
    internal static CrtImplementationDetails.Progress.State VtablesProgress, NativeProgress, PerProcessProgress,
        PerAppDomainProgress;
    internal static nint AtExitLockHandle;
    // The process exit list (__onexitbegin_m..__onexitend_m, room for __exit_list_size entries of 4
    // bytes) and the app-domain exit list, both held encoded.
    internal static uint __exit_list_size, __exit_list_size_app_domain;
    internal static unsafe void* __onexitbegin_m, __onexitend_m, __onexitbegin_app_domain, __onexitend_app_domain;
    private static readonly nint pointerCookie = new Random().Next() | 1;

    static unsafe Module1() {
        CrtImplementationDetails.LanguageSupport languageSupport;
        AllocateGcHandleHolder(&languageSupport);
        try {
            RunGuardedModuleLoad(&languageSupport);
        } finally {
            FreeGcHandleHolder(&languageSupport);
        }
    }
    internal static unsafe void LoadModule(CrtImplementationDetails.LanguageSupport* self) {
        if (DefaultDomainNeedsInitialization()) {
            InitializeDefaultAppDomain(self);
        }
        _initatexit_m();
        _initatexit_app_domain();
        foreach (IntPtr initializer in ModuleInitializers) {
            ((delegate*<void>)(void*)initializer)();
        }
        CurrentDomainInitialized = 1;
        PerProcessInitialized = true;
        RegisterUnloadEvents(self);
    }
    internal static bool HasPerProcessInitializers() {
        return ModuleInitializers.Length != 0;
    }
    internal static bool HasNativeInitializers() {
        // The module has no native initializers of its own.
        return false;
    }
    internal static void InitializeNative() {
        // 2: initialised.
        __native_startup_state = (__enative_startup_state)2;
    }
    internal static void AddUnloadHandler(EventHandler handler) {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }
    internal static void ThrowModuleLoadException(string message, Exception innerException) {
        throw new CrtImplementationDetails.ModuleLoadException(message, innerException);
    }
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) {
        throw new CrtImplementationDetails.ModuleLoadException(
            "The C++ module failed to load, and undoing the load failed as well: " + nestedException?.Message,
            innerException);
    }
    internal static unsafe void UninitializeDefaultDomain() {
        UninitializeDefaultDomain(null);
    }
    /// <summary>
    /// Returns without doing anything in this stub. The C runtime's _cexit instead runs the
    /// registered atexit and onexit routines and flushes open streams before it returns.
    /// </summary>
    internal static void _cexit() {
        // No native exit list is kept here.
    }
    internal static unsafe void* _encode_pointer(void* pointer) {
        return (void*)((nint)pointer ^ pointerCookie);
    }
    internal static unsafe void* _decode_pointer(void* pointer) {
        return (void*)((nint)pointer ^ pointerCookie);
    }
    internal static unsafe int _atexit_m(delegate*<void> function) {
        bool entered = TryEnterAtExitLock();
        try {
            if (__onexitbegin_m == null && _initatexit_m() == 0) {
                return -1;
            }
            void** begin = (void**)_decode_pointer(__onexitbegin_m);
            nint count = (nint)((void**)_decode_pointer(__onexitend_m) - begin);
            // The list was sized for 4-byte entries; a pointer here may be wider, so the block grows
            // before the next entry would pass its end.
            if ((count + 1) * sizeof(void*) > __exit_list_size * 4) {
                __exit_list_size *= 2;
                begin = (void**)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(__exit_list_size * 4));
                __onexitbegin_m = _encode_pointer(begin);
            }
            begin[count] = _encode_pointer(function);
            __onexitend_m = _encode_pointer(begin + count + 1);
            return 0;
        } finally {
            if (entered) {
                TryExitAtExitLock();
            }
        }
    }
    internal static unsafe void _exit_callback() {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m);
    }
    internal static unsafe void _app_exit_callback() {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }
    /// <summary>
    /// Runs an encoded exit list newest first, each entry once, then frees it and releases its
    /// hold on the lock handle.
    /// </summary>
    private static unsafe void RunExitList(ref void* encodedBegin, ref void* encodedEnd) {
        if (encodedBegin == null) {
            return;
        }
        void** begin = (void**)_decode_pointer(encodedBegin);
        void** end = (void**)_decode_pointer(encodedEnd);
        encodedBegin = null;
        encodedEnd = null;
        while (end != begin) {
            end--;
            ((delegate*<void>)_decode_pointer(*end))();
        }
        Marshal.FreeHGlobal((IntPtr)begin);
        RemoveAtExitLockReference();
    }
    internal static object GetAtExitLock() {
        ValueType handle = GetAtExitLockHandle();
        return handle == null ? null : ((GCHandle)handle).Target;
    }
    internal static void ConstructAtExitLock(object lockObject) {
        AtExitLockHandle = (nint)GCHandle.ToIntPtr(GCHandle.Alloc(lockObject));
    }
    internal static void DestructAtExitLock() {
        GCHandle.FromIntPtr((IntPtr)AtExitLockHandle).Free();
        AtExitLockHandle = 0;
    }
    /// <summary>
    /// The block is zero-filled here, unlike C++ operator new, which leaves the storage
    /// uninitialised. A failed allocation raises OutOfMemoryException from AllocHGlobal rather than
    /// std::bad_alloc.
    /// </summary>
    internal static unsafe void* @new(uint size) {
        return memset((void*)Marshal.AllocHGlobal((int)size), 0, size);
    }
    internal static unsafe void* memset(void* destination, int value, uint count) {
        for (uint i = 0; i < count; i++) {
            ((byte*)destination)[i] = (byte)value;
        }
        return destination;
    }
    internal static unsafe void delete(void* memory) {
        if (memory != null) {
            Marshal.FreeHGlobal((IntPtr)memory);
        }
    }
    /// <summary>
    /// destinationSize is never checked and 0 always comes back. The C runtime's memmove_s instead
    /// fails with ERANGE when count exceeds destinationSize and with EINVAL on null pointers.
    /// </summary>
    internal static unsafe int memmove_s(void* destination, uint destinationSize, void* source, uint count) {
        // Copied through a temporary buffer, so the ranges may overlap.
        byte[] bytes = new byte[count];
        Marshal.Copy((IntPtr)source, bytes, 0, (int)count);
        Marshal.Copy(bytes, 0, (IntPtr)destination, (int)count);
        return 0;
    }
    internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> destructor, void* memory) {
        destructor(memory);
    }
}
