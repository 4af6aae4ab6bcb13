/*
 * Tests Module1's start-up and shutdown path. The static constructor runs the initializer table
 * and registers unload handlers. _atexit_m fills the exit lists, and the exit callbacks drain them
 * newest first. The at-exit lock is reference counted. All tests share Module1's static state, so
 * any test that swaps a pointer, a list or a table entry puts it back in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

public unsafe class StartupTests {
    /// <summary>
    /// Counts the entries of the process exit list. Both pointers are stored encoded, so they are
    /// decoded before their byte distance is divided by the pointer size: a 24-byte span in a
    /// 64-bit process gives 3.
    /// </summary>
    private static int ExitListLength() {
        return (int)(((nint)Module1._decode_pointer(Module1.__onexitend_m) - (nint)Module1._decode_pointer(Module1.__onexitbegin_m)) / sizeof(void*));
    }
    private static void FailingStep() {
        throw new InvalidOperationException("step failed");
    }

    [Fact]
    public void ModuleLoadRunsItsTableAndTheExitPathsRunOnce() {
        // The static constructor ran the load: the table, then the unload registration.
        Assert.Equal(1, Module1.CurrentDomainInitialized);
        Assert.True(Module1.PerProcessInitialized);
        Assert.Equal(2, (int)Module1.__native_startup_state);
        Assert.Equal(1, Module1.ModuleLoadCount);
        // Three entries were registered during load, and the unload below runs them in reverse,
        // which is the order asserted.
        Assert.Equal(3, ExitListLength());
        foreach (string name in new[] { "DomainUnload", "ProcessExit" }) {
            // Each event's handlers are read from AppDomain's private delegate field, so
            // OnAppDomainUnload is found without raising the event.
            var handlers = (Delegate)typeof(AppDomain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            Assert.Contains(handlers.GetInvocationList(), handler => handler.Method.Name == nameof(Module1.OnAppDomainUnload));
        }

        int before = Module1.NativeCalls.Count;
        Module1.UninitializeDefaultDomain(null);
        // The second call must record no native calls, so the slice below holds exactly the three
        // names from the single run.
        Module1.UninitializeDefaultDomain(null);
        Assert.Equal(new[] { "ExitHandlerAlt", "ExitHandler", "AtExitCallback" }, Module1.NativeCalls.Skip(before).Select(call => call.Name));
        Assert.False(Module1.PerProcessInitialized);

        Module1.OnAppDomainUnload(null, EventArgs.Empty);
        // A repeated unload must still leave the load count at zero.
        Module1.OnAppDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.ModuleLoadCount);

        // A load step that throws releases the guard and reports the message of the step.
        IntPtr first = Module1.ModuleInitializers[0];
        // The first table entry is swapped for a method that throws, and the finally block
        // restores it so the table stays whole.
        Module1.ModuleInitializers[0] = (IntPtr)(delegate*<void>)&FailingStep;
        Module1.PerProcessInitialized = true;
        // Eight native bytes hold the support object, whose first int is the handle holder checked
        // once it is freed.
        CrtImplementationDetails.LanguageSupport* support = Native.Block<CrtImplementationDetails.LanguageSupport>(8);
        Module1.AllocateGcHandleHolder(support);
        try {
            var error = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.RunGuardedModuleLoad(support));
            Assert.Equal("The C++ module failed to load.\n", error.Message);
            Assert.Equal("step failed", error.InnerException.Message);
            Assert.Equal(0, Module1.ModuleLoadCount);
        } finally {
            Module1.ModuleInitializers[0] = first;
            Module1.FreeGcHandleHolder(support);
        }
        // Freeing the holder zeroes its first int, which shows the handle was released.
        Assert.Equal(0, *(int*)support);

        // Every exit list has run, so the lock handle is gone; it counts its holders again.
        Assert.False(Module1.HasAtExitLock());
        Module1.AddAtExitLockReference();
        Module1.AddAtExitLockReference();
        Assert.True(Module1.TryEnterAtExitLock());
        Assert.True(Module1.TryExitAtExitLock());
        Module1.RemoveAtExitLockReference();
        Assert.True(Module1.HasAtExitLock());
        Module1.RemoveAtExitLockReference();
        Assert.False(Module1.HasAtExitLock());
        // With no holders left, entering the lock fails.
        Assert.False(Module1.TryEnterAtExitLock());
    }

    [Fact]
    public void ExitListsGrowPastTheirFirstBlockAndRunNewestFirst() {
        void* begin = Module1.__onexitbegin_m, end = Module1.__onexitend_m;
        uint size = Module1.__exit_list_size;
        try {
            // A null begin pointer makes the first _atexit_m call allocate a new list. Twenty
            // entries go past its first block, so the list must grow.
            Module1.__onexitbegin_m = null;
            for (int i = 0; i < 20; i++) {
                // Only the last entry is the alternate handler, so running newest first puts it at
                // the front of the recorded calls.
                Assert.Equal(0, Module1._atexit_m(i == 19 ? &Module1.ExitHandlerAlt : &Module1.ExitHandler));
            }
            Assert.Equal(20, ExitListLength());
            int before = Module1.NativeCalls.Count;
            Module1._exit_callback();
            Assert.Equal(20, Module1.NativeCalls.Count - before);
            Assert.Equal("ExitHandlerAlt", Module1.NativeCalls[before].Name);
            // Running the callback also frees the list and leaves begin null.
            Assert.True(Module1.__onexitbegin_m == null);

            // A fresh app-domain list is empty, with room for 32 entries.
            Assert.Equal(1, Module1._initatexit_app_domain());
            Assert.True(Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain);
            Assert.Equal(32u, Module1.__exit_list_size_app_domain);
            Module1._app_exit_callback();
            Assert.True(Module1.__onexitbegin_app_domain == null);
        } finally {
            Module1.__onexitbegin_m = begin;
            Module1.__onexitend_m = end;
            Module1.__exit_list_size = size;
        }
    }

    [Fact]
    public void FunctionPointerTokensResolveToTheirMethods() {
        MethodInfo method = typeof(Module1).GetMethod(nameof(Module1.ResetCurrentDomainInitialized), BindingFlags.Static | BindingFlags.NonPublic);
        // The metadata token is passed in the pointer's place, and resolving it must yield the
        // address the runtime reports for the method handle.
        delegate*<void*> resolved = Module1.ResolveFunctionPointer((delegate*<void*>)(nint)method.MetadataToken);
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (IntPtr)(void*)resolved);
    }

    [Fact]
    public void EverySlotHoldsItsErrorCategoryAfterLoad() {
        FieldInfo[] slots = typeof(Module1).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(field => field.FieldType == typeof(boost.system.error_category*)).ToArray();
        // Every static slot of category pointer type is counted, and each must hold one of the two
        // categories after load.
        Assert.Equal(210, slots.Length);
        nint system = (nint)Module1.get_system_category(), generic = (nint)Module1.get_generic_category();
        Assert.NotEqual(system, generic);
        // Mono hands pointer fields back through reflection in its own form, so each slot is
        // compared with a slot whose category is known.
        nint Reflected(FieldInfo slot) => (nint)Pointer.Unbox(slot.GetValue(null));
        nint[] categories = slots.Where(slot => slot.Name == "Unit01SystemCategory" || slot.Name == "Unit01GenericCategory")
            .Select(Reflected).ToArray();
        Assert.NotEqual(categories[0], categories[1]);
        Assert.All(slots, slot => Assert.Contains(Reflected(slot), categories));
        Assert.Equal(system, (nint)Module1.Unit01SystemCategory);
        Assert.Equal(generic, (nint)Module1.Unit01GenericCategory);
        // Slots named Native hold the system category, as units 12 and 42 show.
        Assert.Equal(system, (nint)Module1.Unit12NativeCategory);
        Assert.Equal(generic, (nint)Module1.Unit13GenericCategory);
        Assert.Equal(system, (nint)Module1.Unit42NativeCategory);
    }

    [Fact]
    public void TheStartCreatesTheFrameAndViewAndReturnsZero() {
        // Main must return zero and leave the splash screen set to close by itself.
        Assert.Equal(0, Program.Main());
        Assert.True(Siemens.SinuTrain.FalcoTrainWPF.FaTSplashScreen.Shown.AutoClose);
    }
}
