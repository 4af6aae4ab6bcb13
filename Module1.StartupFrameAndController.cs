/*
 * Runs the startup and teardown bookkeeping of a mixed managed and native module, and holds thin
 * wrappers for an MFC main frame, document, dialogs and a controller. RunGuardedModuleLoad raises
 * ModuleLoadCount and keeps a status message in a GCHandle stored in a StringGcRoot holder, so a
 * failure is reported with the text of the phase that was running. On failure it undoes the count
 * through ReleaseGuardAndUnload, and OnAppDomainUnload lowers the same count; whichever path
 * brings it to 0 runs UninitializeDefaultDomain. The holder's handle must be allocated before
 * SetGcHandleTarget or GetGcHandleTarget and freed after them. A reference-counted at-exit lock
 * guards the exit lists that the _initatexit methods allocate, and the remaining methods fill
 * per-unit error category slots or read and forward fields at fixed byte offsets of MFC objects
 * and the controller.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
   /// <summary>
   /// Returns true when __native_dllmain_reason is uint.MaxValue, or when __native_vcclrit_reason
   /// is anything but uint.MaxValue; otherwise only dllmain reasons other than 0 and 1 give true.
   /// For example, with __native_vcclrit_reason at uint.MaxValue, a dllmain reason of 1 gives false
   /// and a reason of 2 gives true.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsSafeForManagedCode()
   {
      if (__native_dllmain_reason == uint.MaxValue)
         return true;
      if (__native_vcclrit_reason != uint.MaxValue)
         return true;
      return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
   }
   /// <summary>
   /// The cookie is not read and the result is 0 whatever is passed.
   /// </summary>
   internal static unsafe int DoNothing(void* cookie)
   {
      GC.KeepAlive(int.MaxValue);
      return 0;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool DefaultDomainNeedsInitialization()
   {
      // True when HasPerProcessInitializers holds and PerProcessInitialized is false, or when
      // HasNativeInitializers holds, NativeInitialized is false and the startup state is 0.
      return (HasPerProcessInitializers() && !PerProcessInitialized)
         || (HasNativeInitializers() && !NativeInitialized && __native_startup_state == 0);
   }
   /// <summary>
   /// Each Reset method puts one flag, counter or progress state back to 0 or false and touches
   /// nothing else; the progress fields get the enum value 0 by cast.
   /// </summary>
   internal static void ResetCurrentDomainInitialized()
   {
      CurrentDomainInitialized = 0;
   }
   internal static void ResetCurrentDomainUninitialized()
   {
      CurrentDomainUninitialized = 0;
   }
   internal static void ResetCurrentDomainIsDefault()
   {
      CurrentDomainIsDefault = false;
   }
   internal static void ResetVtablesProgress()
   {
      VtablesProgress = (CrtImplementationDetails.Progress.State)0;
   }
   internal static void ResetNativeProgress()
   {
      NativeProgress = (CrtImplementationDetails.Progress.State)0;
   }
   internal static void ResetPerProcessProgress()
   {
      PerProcessProgress = (CrtImplementationDetails.Progress.State)0;
   }
   internal static void ResetPerAppDomainProgress()
   {
      PerAppDomainProgress = (CrtImplementationDetails.Progress.State)0;
   }
   /// <summary>
   /// The message is set before InitializeNative, so if InitializeNative throws, GetGcHandleTarget
   /// on the same holder yields this text, which is what RunGuardedModuleLoad's catch reports when
   /// the failure reaches it on that holder.
   /// </summary>
   internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* self)
   {
      SetGcHandleTarget((StringGcRoot*)self, "The C++ module failed to load while attempting to initialize the "
            + "default appdomain.\n");
      InitializeNative();
   }
   /// <summary>
   /// Same pattern as InitializeDefaultAppDomain: label the holder first, then register
   /// OnAppDomainUnload through AddUnloadHandler, so a failure during registration is reported with
   /// this message.
   /// </summary>
   [DebuggerStepThrough]
   internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* self)
   {
      SetGcHandleTarget((StringGcRoot*)self, "The C++ module failed to load during registration for the unload "
            + "events.\n");
      AddUnloadHandler(new EventHandler(OnAppDomainUnload));
   }
   internal static void CallAppExitCallback()
   {
      _app_exit_callback();
   }
   internal static unsafe int UninitializeDefaultDomain(void* cookie)
   {
      // Order matters: the exit callback runs before _cexit. The startup state is reset and
      // NativeInitializedFromCctor cleared so that native teardown runs at most once.
      _exit_callback();
      // PerProcessInitialized and NativeInitialized are cleared even when _cexit is skipped.
      // Afterwards DefaultDomainNeedsInitialization is true again whenever
      // HasPerProcessInitializers holds, while its native branch also needs __native_startup_state
      // to be 0, which is only reset here when NativeInitializedFromCctor was set.
      PerProcessInitialized = false;
      if (NativeInitializedFromCctor) {
         _cexit();
         __native_startup_state = (__enative_startup_state)0;
         NativeInitializedFromCctor = false;
      }
      NativeInitialized = false;
      // The cookie is not read; 0 is returned on every path.
      return 0;
   }
   [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
   [System.Runtime.ConstrainedExecution.PrePrepareMethod]
   internal static void OnAppDomainUnload(object source, EventArgs arguments)
   {
      // Runs at most once per module: CurrentDomainInitialized must be nonzero, and only the first
      // caller to swap CurrentDomainUninitialized from 0 to 1 gets past, so repeated unload events
      // do not decrement ModuleLoadCount again.
      if (CurrentDomainInitialized != 0 && Interlocked.Exchange(ref CurrentDomainUninitialized, 1) == 0) {
         // ModuleLoadCount counts the module's loads; only the caller that brings it to 0 runs
         // UninitializeDefaultDomain, and it does so after the exit callback.
         bool isLastModule = Interlocked.Decrement(ref ModuleLoadCount) == 0;
         _app_exit_callback();
         if (isLastModule)
            UninitializeDefaultDomain();
      }
   }
   /// <summary>
   /// Undoes the ModuleLoadCount increment from RunGuardedModuleLoad. When this was the last load,
   /// it also runs UninitializeDefaultDomain after the app exit callback.
   /// </summary>
   [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
   [DebuggerStepThrough]
   internal static unsafe void ReleaseGuardAndUnload(CrtImplementationDetails.LanguageSupport* self, Exception innerException)
   {
      // Both catch clauses end in ThrowNestedModuleLoadException, pairing the original load
      // failure with the failure during teardown. The first passes the Exception it caught; the
      // second handles throws of objects that are not Exception and passes null.
      try {
         bool isLastModule = Interlocked.Decrement(ref ModuleLoadCount) == 0;
         CallAppExitCallback();
         if (isLastModule)
            UninitializeDefaultDomain();
      } catch (Exception nestedException) {
         ThrowNestedModuleLoadException(innerException, nestedException);
      } catch {
         ThrowNestedModuleLoadException(innerException, null);
      }
   }
   [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
   [DebuggerStepThrough]
   internal static unsafe void RunGuardedModuleLoad(CrtImplementationDetails.LanguageSupport* self)
   {
      // guardTaken records whether this call raised ModuleLoadCount, because only that case may be
      // undone by ReleaseGuardAndUnload.
      bool guardTaken = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try {
         // The handle's message is replaced before each phase, so the text passed to
         // ThrowModuleLoadException names the step that failed.
         SetGcHandleTarget((StringGcRoot*)self, "The C++ module failed to load.\n");
         // The increment and the guardTaken assignment sit in the finally block of an empty try.
         // The runtime does not break into a finally block with an asynchronous thread abort, so
         // the count cannot be raised without guardTaken also becoming true.
         RuntimeHelpers.PrepareConstrainedRegions();
         try { }
         finally {
            Interlocked.Increment(ref ModuleLoadCount);
            guardTaken = true;
         }
         // LoadModule gets the same holder, so any SetGcHandleTarget call made on self while it
         // runs replaces the text that the catch below reports.
         LoadModule(self);
      } catch (Exception loadException) {
         // Rolls back the ModuleLoadCount increment before reporting. Without guardTaken, a failure
         // before the increment would decrement a count it never raised.
         if (guardTaken)
            ReleaseGuardAndUnload(self, loadException);
         ThrowModuleLoadException(GetGcHandleTarget((StringGcRoot*)self), loadException);
      } catch {
         if (guardTaken)
            ReleaseGuardAndUnload(self, null);
         ThrowModuleLoadException(GetGcHandleTarget((StringGcRoot*)self), null);
      }
   }
   /// <summary>
   /// Allocates the GCHandle that SetGcHandleTarget and GetGcHandleTarget use, and returns self so
   /// the call can sit inside an expression. FreeGcHandleHolder undoes it and has to come after
   /// every get and set, since they all read the handle from the same slot.
   /// </summary>
   internal static unsafe CrtImplementationDetails.LanguageSupport* AllocateGcHandleHolder(CrtImplementationDetails.LanguageSupport* self)
   {
      AllocGcHandle((StringGcRoot*)self);
      return self;
   }
   internal static unsafe void FreeGcHandleHolder(CrtImplementationDetails.LanguageSupport* self)
   {
      FreeGcHandle((StringGcRoot*)self);
   }
   [DebuggerStepThrough]
   internal static unsafe StringGcRoot* AllocGcHandle(StringGcRoot* self)
   {
      // The handle starts with a null target, so GetGcHandleTarget returns null until
      // SetGcHandleTarget runs. Its value is stored in the first four bytes of the holder, the
      // slot that every handle method here reads.
      IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
      *(int*)self = (int)handlePtr;
      return self;
   }
   [DebuggerStepThrough]
   internal static unsafe void FreeGcHandle(StringGcRoot* self)
   {
      // Rebuilds the GCHandle from the stored int, frees it, and then zeros the slot, so the
      // holder no longer refers to the freed handle.
      IntPtr handlePtr = new IntPtr(*(int*)self);
      GCHandle handle = (GCHandle)handlePtr;
      handle.Free();
      *(int*)self = 0;
   }
   [DebuggerStepThrough]
   internal static unsafe StringGcRoot* SetGcHandleTarget(StringGcRoot* self, string target)
   {
      IntPtr handlePtr = new IntPtr(*(int*)self);
      GCHandle handle = (GCHandle)handlePtr;
      // The new string replaces the previous one, so only the latest message is kept, reachable
      // through the handle until the next set or the free. Returning self allows chained calls.
      handle.Target = target;
      return self;
   }
   internal static unsafe string GetGcHandleTarget(StringGcRoot* self)
   {
      IntPtr handlePtr = new IntPtr(*(int*)self);
      GCHandle handle = (GCHandle)handlePtr;
      // The cast to string matches what SetGcHandleTarget stores; a holder whose target was never
      // set returns null.
      return (string)handle.Target;
   }
   [DebuggerStepThrough]
   internal static unsafe ValueType GetAtExitLockHandle()
   {
      // An AtExitLockHandle of 0 means no handle, and the result is null. Otherwise the result is a
      // boxed GCHandle.
      if ((int)AtExitLockHandle != 0) {
         return GCHandle.FromIntPtr(AtExitLockHandle);
      }
      return null;
   }
   [DebuggerStepThrough]
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool HasAtExitLock()
   {
      // True when GetAtExitLock yields an object. TryEnterAtExitLock, TryExitAtExitLock and
      // AllocateAtExitLock all branch on this.
      return GetAtExitLock() != null;
   }
   [DebuggerStepThrough]
   internal static void AddAtExitLockReference()
   {
      // Reference counted: the first call creates the lock object and resets AtExitLockHandle and
      // AtExitLockReferences to 0. Every call, including the first, adds one to
      // AtExitLockReferences. Each call must be matched by RemoveAtExitLockReference, which calls
      // DestructAtExitLock when the count returns to 0.
      if (!HasAtExitLock()) {
         object lockObject = new object();
         AtExitLockHandle = 0;
         ConstructAtExitLock(lockObject);
         AtExitLockReferences = 0;
      }
      AtExitLockReferences++;
   }
   [DebuggerStepThrough]
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool TryEnterAtExitLock()
   {
      // When there is no lock, the method neither blocks nor locks and returns false.
      // Monitor.Enter waits until the lock is free, and a true result must be matched by
      // TryExitAtExitLock on the same thread, because Monitor.Exit throws for a thread that does
      // not hold the lock.
      bool entered = false;
      if (HasAtExitLock()) {
         Monitor.Enter(GetAtExitLock());
         entered = true;
      }
      return entered;
   }
   [DebuggerStepThrough]
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool TryExitAtExitLock()
   {
      // Returns false without touching any monitor when no lock exists. Pair each call with a
      // TryEnterAtExitLock on this thread that returned true.
      bool exited = false;
      if (HasAtExitLock()) {
         Monitor.Exit(GetAtExitLock());
         exited = true;
      }
      return exited;
   }
   [DebuggerStepThrough]
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool AllocateAtExitLock()
   {
      // The reference is added in both outcomes, so the caller must release it with
      // RemoveAtExitLockReference even when the result is false.
      AddAtExitLockReference();
      return HasAtExitLock();
   }
   [DebuggerStepThrough]
   internal static void RemoveAtExitLockReference()
   {
      // Only the call that brings the count to exactly 0 destroys the lock. For example, two
      // AddAtExitLockReference calls need two removals, and the lock survives the first. Removals
      // must not outnumber the adds.
      AtExitLockReferences--;
      if (AtExitLockReferences == 0)
         DestructAtExitLock();
   }
   [DebuggerStepThrough]
   internal static unsafe int _initatexit_m()
   {
      // 128 bytes hold 32 entries of 4 bytes, matching the capacity in __exit_list_size. Begin
      // equal to end means the list is empty. Returns 0, and leaves the list alone, when the lock
      // handle is not available.
      int result = 0;
      if (AllocateAtExitLock()) {
         IntPtr buffer = Marshal.AllocHGlobal(128);
         // The list start is stored through _encode_pointer, and begin and end hold the same
         // encoded value, so no entries are registered yet.
         __onexitbegin_m = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
         __onexitend_m = __onexitbegin_m;
         __exit_list_size = 32u;
         result = 1;
      }
      return result;
   }
   [DebuggerStepThrough]
   internal static unsafe int _initatexit_app_domain()
   {
      // Unlike _initatexit_m, this returns 1 even when AllocateAtExitLock fails, and in that case
      // the app-domain list pointers and __exit_list_size_app_domain keep their old values. On
      // success it sets up the same empty 128-byte, 32-entry list.
      if (AllocateAtExitLock()) {
         IntPtr buffer = Marshal.AllocHGlobal(128);
         __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
         __onexitend_app_domain = __onexitbegin_app_domain;
         __exit_list_size_app_domain = 32u;
      }
      return 1;
   }
   [DebuggerStepThrough]
   internal static ModuleHandle GetThisModuleHandle()
   {
      // The handle belongs to the module that contains the ThisModule type, which is the module
      // ResolveFunctionPointer resolves tokens against.
      return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
   }
   [DebuggerStepThrough]
   internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
   {
      // The incoming pointer value is not called. Its value is used as a metadata method token,
      // resolved in this module, and the runtime entry point of that method comes back as a
      // callable pointer. A value that is not a method token of this module makes
      // ResolveMethodHandle throw.
      ModuleHandle module = GetThisModuleHandle();
      RuntimeMethodHandle methodHandle = module.ResolveMethodHandle((int)methodToken);
      IntPtr functionPointer = methodHandle.GetFunctionPointer();
      return (delegate*<void*>)functionPointer.ToPointer();
   }
   /// <summary>
   /// Each unit has category slots filled by these Init methods: System and Native slots get
   /// get_system_category, while Generic, Posix and Errno slots get get_generic_category. Each
   /// method assigns only its own field, so the order among them does not change the result. Unit
   /// 12 here has no Native slot.
   /// </summary>
   internal static unsafe void InitUnit01SystemCategory()
   {
      Unit01SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit01GenericCategory()
   {
      Unit01GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit01PosixCategory()
   {
      Unit01PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit01ErrnoCategory()
   {
      Unit01ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit01NativeCategory()
   {
      Unit01NativeCategory = get_system_category();
   }
   internal static unsafe void ReleasePathBuffer(wpath* self)
   {
      // The path's storage is released through DestroyString, which reads the wpath as a wstring
      // at the same address.
      DestroyString((wstring*)self);
   }
   internal static unsafe wpath* AppendNormalizedPath(wpath* self, char* source)
   {
      // A leading "//:" is skipped. The && stops at the first mismatch, so a short source such as
      // "/" is never read past its terminator.
      if (source[0] == '/' && source[1] == '/' && source[2] == ':')
         source += 3;
      // When IsStringEmpty reports false, an empty source appends nothing. A source that starts
      // with neither slash gets AppendSeparatorIfNeeded applied before its characters.
      if (!IsStringEmpty((wstring*)self)) {
         char first = *source;
         if (first == '\0')
            return self;
         if (first != '/' && first != '\\')
            AppendSeparatorIfNeeded(self);
      }
      // Copies the rest one character at a time, turning each backslash into a forward slash. For
      // example, with a non-empty path and the source "a\b\c.txt", AppendSeparatorIfNeeded runs
      // first and then "a/b/c.txt" is appended. When the path is empty, the copy runs without the
      // separator check, and an empty source appends nothing.
      char current = *source;
      while (current != '\0') {
         char normalized;
         if (current == '\\')
            normalized = '/';
         else
            normalized = current;
         AppendChar((wstring*)self, normalized);
         source++;
         current = *source;
      }
      return self;
   }
   internal static unsafe int CreateDialogById(CDialog* self, uint nIDTemplate, CWnd* pParentWnd)
   {
      // The template ID is narrowed to ushort, so only its low 16 bits reach CreateDialog; 65537
      // becomes 1.
      return CreateDialog(self, (ushort)nIDTemplate, pParentWnd);
   }
   internal static unsafe void EnableWindowOn(CWnd* self)
   {
      // The int at offset 32 of the CWnd is passed to EnableWindow as the window handle.
      // EnableWindowOff passes 0 in place of 1 to disable the window.
      EnableWindow(*(int*)((nint)self + 32), 1);
   }
   internal static unsafe void EnableWindowOff(CWnd* self)
   {
      EnableWindow(*(int*)((nint)self + 32), 0);
   }
   /// <summary>
   /// The dump, validity check, serialize and data exchange overrides in this group have empty
   /// bodies, so calling them has no effect.
   /// </summary>
   internal static unsafe void DumpObject(CObject* self, CDumpContext* dc)
   {
   }
   internal static unsafe void AssertObjectValid(CObject* self)
   {
   }
   internal static unsafe void SerializeObject(CObject* self, CArchive* ar)
   {
   }
   internal static unsafe void ExchangeWindowData(CWnd* self, CDataExchange* pDX)
   {
   }
   internal static unsafe char* GetTraceBuffer(CSiTraceModule* self)
   {
      // Returns an address inside the object, not a copy, so the text is only valid while the
      // object lives. IsTraceEnabled reads the byte at offset 528 of the same object.
      return (char*)((nint)self + 8);
   }
   internal static unsafe void DeleteObject(void* pointer)
   {
      // CreateMainFrame passes this as the deleter to run when construction throws.
      delete(pointer);
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool IsTraceEnabled(CSiTraceModule* self)
   {
      return *(byte*)((nint)self + 528) != 0;
   }
   internal static unsafe void InitUnit02SystemCategory()
   {
      Unit02SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit02GenericCategory()
   {
      Unit02GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit02PosixCategory()
   {
      Unit02PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit02ErrnoCategory()
   {
      Unit02ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit02NativeCategory()
   {
      Unit02NativeCategory = get_system_category();
   }
   internal static unsafe CRuntimeClass* GetDocRuntimeClass()
   {
      return GetDocThisClass();
   }
   internal static unsafe int IsDocumentModified(CFalcoTrainDoc* self)
   {
      // Any nonzero result from GetDocumentModifiedFlag is normalised to 1.
      return GetDocumentModifiedFlag((CDocument*)self) != 0 ? 1 : 0;
   }
   /// <summary>
   /// Serializes nothing; the archive is neither read nor written.
   /// </summary>
   internal static unsafe void SerializeDocument(CFalcoTrainDoc* self, CArchive* ar)
   {
   }
   /// <summary>
   /// SetDocumentModified and GetDocumentModifiedFlag share the int at offset 72. The value is
   /// stored as given, so a stored 5 reads back as 5 here but as 1 through IsDocumentModified.
   /// </summary>
   internal static unsafe void SetDocumentModified(CDocument* self, int bModified)
   {
      *(int*)((nint)self + 72) = bModified;
   }
   internal static unsafe int GetDocumentModifiedFlag(CDocument* self)
   {
      return *(int*)((nint)self + 72);
   }
   internal static unsafe void InitUnit03SystemCategory()
   {
      Unit03SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit03GenericCategory()
   {
      Unit03GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit03PosixCategory()
   {
      Unit03PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit03ErrnoCategory()
   {
      Unit03ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit03NativeCategory()
   {
      Unit03NativeCategory = get_system_category();
   }
   internal static unsafe void ExchangeAboutDlgData(CFaTAboutDlg* self, CDataExchange* pDX)
   {
      // Control IDs 1026 and 1027 are bound to the CStringT members at offsets 124 and 128.
      // Whether text moves into or out of the members is decided by pDX.
      DDX_Text(pDX, 1026, (CStringT*)((nint)self + 124));
      DDX_Text(pDX, 1027, (CStringT*)((nint)self + 128));
   }
   internal static unsafe void NoOpAboutDlg(CFaTAboutDlg* self)
   {
   }
   internal static unsafe void IgnoreAboutDlgShow(CFaTAboutDlg* self, [MarshalAs(UnmanagedType.U1)] bool bShow)
   {
   }
   internal static unsafe void ShowVersionInfoDialog(CFaTAboutDlg* self)
   {
      // The owner is the window handle at offset 32 of the dialog, or null when self is null. The
      // version-info proxy embedded at offset 132 of the dialog is handed with it to the
      // two-argument overload.
      HWND__* ownerWindow;
      if (self != null)
         ownerWindow = (HWND__*)*(int*)((nint)self + 32);
      else
         ownerWindow = null;
      ShowVersionInfoDialog((CFaTVersionInfoDlgProxy*)((nint)self + 132), ownerWindow);
   }
   internal static unsafe void InitUnit04SystemCategory()
   {
      Unit04SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit04GenericCategory()
   {
      Unit04GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit04PosixCategory()
   {
      Unit04PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit04ErrnoCategory()
   {
      Unit04ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit04NativeCategory()
   {
      Unit04NativeCategory = get_system_category();
   }
   /// <summary>
   /// Every VisitView overload of this visitor has an empty body, so visiting any view, dialog or
   /// controller through it does nothing.
   /// </summary>
   internal static unsafe void VisitView(ISiTViewVisitor* self, CSiTSettingsPlugInProxyDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTSettingMachGeneralDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTSettingResolutionDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTLngUpdateController* rCtrl)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTVersionInfoDlgProxy* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTSettingContainerDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTSettingLanguageDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTSettingHintsDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTPreparePageDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTMachListCtrl* rIView)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTLicenceInfoDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, CSiTMachListCtrl* rView)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTActivationDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, CSiTStartPwdDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, CSiTEventLogDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTSettingDlg* rDlg)
   {
   }
   internal static unsafe void VisitView(ISiTViewVisitor* self, ISiTAboutDlg* rDlg)
   {
   }
   /// <summary>
   /// The visitor type is a fixed 14 for every instance. VisitAboutDlg passes the dialog on to
   /// VisitAboutDlgNative unchanged.
   /// </summary>
   internal static unsafe SiTVisitorTypeEnum GetAboutDlgVisitorType(CFaTAboutDlgVisitor* self)
   {
      return (SiTVisitorTypeEnum)14;
   }
   internal static unsafe void VisitAboutDlg(CFaTAboutDlgVisitor* self, ISiTAboutDlg* rDlg)
   {
      VisitAboutDlgNative(self, rDlg);
   }
   internal static unsafe void InitUnit05SystemCategory()
   {
      Unit05SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit05GenericCategory()
   {
      Unit05GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit05PosixCategory()
   {
      Unit05PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit05ErrnoCategory()
   {
      Unit05ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit05NativeCategory()
   {
      Unit05NativeCategory = get_system_category();
   }
   internal static unsafe void DispatchHint(CFaTHintDispatcher* self, uint ulHintID)
   {
      // self is not used; the hint goes to the framework's DispatchHint with workspace area 0.
      DispatchHint(ulHintID, (WorkspaceAreaEnum)0);
   }
   internal static unsafe void InitUnit06SystemCategory()
   {
      Unit06SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit06GenericCategory()
   {
      Unit06GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit06PosixCategory()
   {
      Unit06PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit06ErrnoCategory()
   {
      Unit06ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit06NativeCategory()
   {
      Unit06NativeCategory = get_system_category();
   }
   internal static unsafe CObject* CreateMainFrame()
   {
      // 632 bytes are requested for the frame. If @new returns null, frame is null, constructed
      // still becomes true, and the method returns null.
      CFaTMainFrame* memory = (CFaTMainFrame*)@new(632u);
      bool constructed = false;
      CFaTMainFrame* frame;
      try {
         if (memory != null)
            frame = ConstructMainFrame(memory);
         else
            frame = null;
         constructed = true;
      } finally {
         // If ConstructMainFrame throws, constructed is still false, so the finally hands the raw
         // memory to ___CxxCallUnwindDelDtor with DeleteObject before the exception leaves. After
         // a normal return it does nothing.
         if (!constructed)
            ___CxxCallUnwindDelDtor(&DeleteObject, memory);
      }
      return (CObject*)frame;
   }
   internal static unsafe CRuntimeClass* GetMainFrameRuntimeClass()
   {
      return GetMainFrameThisClass();
   }
   internal static unsafe AFX_MSGMAP* GetMainFrameMessageMap(CFaTMainFrame* self)
   {
      return GetMainFrameThisMessageMap();
   }
   internal static unsafe int OnMainFrameCreate(CFaTMainFrame* self, tagCREATESTRUCTW* lpCreateStruct)
   {
      // A -1 from the base create is passed through before CreateToolBar and CreateStatusBar run,
      // so they only act on a created window.
      if (OnCreate((CFrameWnd*)self, lpCreateStruct) == -1)
         return -1;
      CreateToolBar(self);
      CreateStatusBar(self);
      return 0;
   }
   internal static unsafe int PreCreateMainFrame(CFaTMainFrame* self, tagCREATESTRUCTW* cs)
   {
      // When the base PreCreateWindow returns 0, the structure is left unchanged and 0 is
      // returned. Otherwise two bits are cleared: -32769 is ~0x8000, applied to the int at offset
      // 32 of the CREATESTRUCTW, and -513 is ~0x200, applied to the int at offset 44.
      if (PreCreateWindow((CFrameWnd*)self, cs) == 0)
         return 0;
      *(int*)((nint)cs + 32) = *(int*)((nint)cs + 32) & -32769;
      *(int*)((nint)cs + 44) = *(int*)((nint)cs + 44) & -513;
      return 1;
   }
   internal static unsafe void OnMainFrameClose(CFaTMainFrame* self)
   {
      // The close is vetoed when the view model at offset 232 reports that it cannot close;
      // OnClose is then not called and the frame stays open.
      if (CanClose((CFaTMainFrameVM*)((nint)self + 232)))
         OnClose((CFrameWnd*)self);
   }
   internal static unsafe void OnMainFrameEndSession(CFaTMainFrame* self, int bEnding)
   {
      // Only a bEnding of exactly 1 leads to CanClose; any other value skips the close attempt
      // without calling CanClose. OnEndSession runs in every case, after any OnClose.
      if (bEnding == 1 && CanClose((CFaTMainFrameVM*)((nint)self + 232)))
         OnClose((CFrameWnd*)self);
      OnEndSession((CFrameWnd*)self, bEnding);
   }
   internal static unsafe void RemoveDuplicateSeparators(CFaTMainFrame* self, CMenu* pMenu)
   {
      if (pMenu == null)
         return;
      // An item ID of 0 counts as a separator. After a removal, index is not advanced, because the
      // next item has moved into the removed slot. For example, A, sep, sep, sep, B becomes A,
      // sep, B: both extra separators are removed at index 2. A single leading or trailing
      // separator is kept.
      bool previousWasSeparator = false;
      uint count = (uint)GetMenuItemCount(*(int*)((nint)pMenu + 4)), index = 0u;
      while (index < count) {
         if (GetMenuItemID(*(int*)((nint)pMenu + 4), (int)index) != 0u)
            previousWasSeparator = false;
         else {
            if (previousWasSeparator) {
               RemoveMenu(*(int*)((nint)pMenu + 4), index, 1024u);
               count--;
               continue;
            }
            previousWasSeparator = true;
         }
         index++;
      }
   }
   internal static unsafe CImageList* SetToolBarImageList(CToolBarCtrl* self, CImageList* pImageList)
   {
      _IMAGELIST* imageListHandle;
      // A null image list sends a null handle. Otherwise the native handle is read from offset 4
      // of the CImageList. The previous list comes back wrapped by FromImageListHandle.
      if (pImageList == null)
         imageListHandle = null;
      else
         imageListHandle = (_IMAGELIST*)*(int*)((nint)pImageList + 4);
      return FromImageListHandle(SendMessageW(*(int*)((nint)self + 32), 1078u, 0u, imageListHandle));
   }
   /// <summary>
   /// Same steps as SetToolBarImageList, but it sends message 1072 where that method sends 1078.
   /// </summary>
   internal static unsafe CImageList* SetToolBarHotImageList(CToolBarCtrl* self, CImageList* pImageList)
   {
      _IMAGELIST* imageListHandle;
      if (pImageList == null)
         imageListHandle = null;
      else
         imageListHandle = (_IMAGELIST*)*(int*)((nint)pImageList + 4);
      return FromImageListHandle(SendMessageW(*(int*)((nint)self + 32), 1072u, 0u, imageListHandle));
   }
   internal static unsafe HINSTANCE__* GetIsolatedModuleHandle(CDllIsolationWrapperBase* self)
   {
      // The module handle is cached at offset 4, where 0 means not yet resolved. A module that is
      // already loaded is found by name with GetModuleHandleW. Only when that fails is
      // LoadLibraryW called, and only that path writes the byte at offset 8, set to 1 when the
      // load succeeds. If both calls fail, the cache stays 0 and the next call tries again.
      if (*(int*)((nint)self + 4) == 0) {
         CSimpleStringT* dllName = (CSimpleStringT*)((nint)self + 12);
         HINSTANCE__* module = GetModuleHandleW(GetString(dllName));
         *(int*)((nint)self + 4) = (int)module;
         if (module == null) {
            module = LoadLibraryW(GetString(dllName));
            *(int*)((nint)self + 4) = (int)module;
            *(sbyte*)((nint)self + 8) = (sbyte)(module == null ? 0 : 1);
         }
      }
      return (HINSTANCE__*)*(int*)((nint)self + 4);
   }
   internal static unsafe void InitUnit07SystemCategory()
   {
      Unit07SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit07GenericCategory()
   {
      Unit07GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit07PosixCategory()
   {
      Unit07PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit07ErrnoCategory()
   {
      Unit07ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit07NativeCategory()
   {
      Unit07NativeCategory = get_system_category();
   }
   internal static unsafe uint GetControllerUtilitiesValueA(CFaTController* self)
   {
      // The controller utilities object is embedded at offset 112. These forwarders pass its
      // address, not a pointer read from it, to the overloads that take CSiTControllerUtilities.
      return GetControllerUtilitiesValueA((CSiTControllerUtilities*)((nint)self + 112));
   }
   internal static unsafe uint GetControllerUtilitiesValueB(CFaTController* self)
   {
      return GetControllerUtilitiesValueB((CSiTControllerUtilities*)((nint)self + 112));
   }
   internal static unsafe void ResetControllerUtilities(CFaTController* self)
   {
      ResetControllerUtilities((CSiTControllerUtilities*)((nint)self + 112));
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool IsControllerUtilitiesReady(CFaTController* self)
   {
      return IsControllerUtilitiesReady((CSiTControllerUtilities*)((nint)self + 112));
   }
   internal static unsafe ISiTMachHandler* GetMachHandler(CFaTController* self)
   {
      // The service getters read interface pointers stored at fixed offsets of the controller and
      // return them as stored.
      return (ISiTMachHandler*)*(int*)((nint)self + 60);
   }
   internal static unsafe ISiTPLCActionProvider* GetPlcActionProvider(CFaTController* self)
   {
      return (ISiTPLCActionProvider*)*(int*)((nint)self + 52);
   }
   internal static unsafe IHMIController* GetHmiController(CFaTController* self)
   {
      return (IHMIController*)*(int*)((nint)self + 532);
   }
   internal static unsafe INCKController* GetNckController(CFaTController* self)
   {
      return (INCKController*)*(int*)((nint)self + 528);
   }
   internal static unsafe ISiTBootService* GetBootService(CFaTController* self)
   {
      return (ISiTBootService*)*(int*)((nint)self + 56);
   }
   internal static unsafe ISiTResourceProvider* GetResourceProvider(CFaTController* self)
   {
      return (ISiTResourceProvider*)*(int*)((nint)self + 36);
   }
   internal static unsafe ISiTWorkdatService* GetWorkdatService(CFaTController* self)
   {
      return (ISiTWorkdatService*)*(int*)((nint)self + 48);
   }
   internal static unsafe ISiTMachHandlerService* GetMachHandlerService(CFaTController* self)
   {
      return (ISiTMachHandlerService*)*(int*)((nint)self + 28);
   }
   internal static unsafe ISiTVersionService* GetVersionService(CFaTController* self)
   {
      // self is not read; the service comes from the parameterless GetVersionService.
      return GetVersionService();
   }
   internal static unsafe ISiTHelpService* GetHelpService(CFaTController* self)
   {
      return (ISiTHelpService*)*(int*)((nint)self + 68);
   }
   internal static unsafe ISiTBTSSService* GetBtssService(CFaTController* self)
   {
      return (ISiTBTSSService*)*(int*)((nint)self + 64);
   }
   internal static unsafe ISiTLSimMessageBoxProvider* GetLSimMessageBoxProvider(CFaTController* self)
   {
      // Returns null for every controller, so callers must treat this provider as absent.
      return null;
   }
   internal static unsafe ISiTGUICommandServer* GetGuiCommandServer(CFaTController* self)
   {
      return (ISiTGUICommandServer*)*(int*)((nint)self + 40);
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool IsControllerUtilitiesFlagSet(CFaTController* self)
   {
      return IsControllerUtilitiesFlagSet((CSiTControllerUtilities*)((nint)self + 112));
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool IsControllerUtilitiesFlagSetB(CFaTController* self)
   {
      return IsControllerUtilitiesFlagSetB((CSiTControllerUtilities*)((nint)self + 112));
   }
   internal static unsafe GUIListenerResultEnum HandleGuiEvent(CFaTController* self, GUIEventEnum theEvent, uint lParam)
   {
      // Events other than 4, 5 and 9, and lParam values not listed under them, do nothing and
      // return GUIResultContinue. self - 4 and self + 108 reach the same object and utilities as
      // the accessors' self and self + 112, so self here points 4 bytes past the start of the
      // object those accessors take.
      GUIListenerResultEnum result = GUIListenerResultEnum.GUIResultContinue;
      switch ((int)theEvent) {
         case 4:
            if (lParam == 2u)
               dly((CFaTController*)((nint)self - 4));
            else if (lParam == 1u)
               dlz((CFaTController*)((nint)self - 4));
            else if (lParam == 9u)
               dmb((CFaTController*)((nint)self - 4));
            else if (lParam == 10u)
               SetControllerUtilitiesReady((CSiTControllerUtilities*)((nint)self + 108));
            else if (lParam == 11u)
               dmc((CFaTController*)((nint)self - 4));
            break;
         case 5:
            if (lParam == 1u) {
               // Returns 1 when QueryControllerUtilitiesReady reports the utilities not ready, and
               // 0 otherwise.
               result = (GUIListenerResultEnum)(QueryControllerUtilitiesReady((CSiTControllerUtilities*)((nint)self + 108)) ? 0 : 1);
            } else if (lParam == 2u)
               dmf((CFaTController*)((nint)self - 4));
            break;
         case 9:
            if (lParam == 2u)
               dme((CFaTController*)((nint)self - 4));
            else if (lParam == 1u)
               dmd((CFaTController*)((nint)self - 4));
            break;
      }
      return result;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool TryGetSelectedId(CFaTController* self, uint* rSelectedID)
   {
      // self is not used. The selection goes through the framework's TryGetSelectedId and
      // TrySelectId with workspace area 0.
      return TryGetSelectedId(rSelectedID);
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool TrySelectId(CFaTController* self, uint nSelectedID)
   {
      return TrySelectId(nSelectedID, (WorkspaceAreaEnum)0);
   }
   internal static unsafe MachTechnoEnum GetMachTechno(CFaTController* self)
   {
      // The pointer handed to GetMachTechnoNative lies 12 bytes before the one passed in.
      return GetMachTechnoNative((CFaTController*)((nint)self - 12));
   }
   internal static unsafe ISiTMachineGateway* GetMachineGateway(CFaTController* self)
   {
      return (ISiTMachineGateway*)*(int*)((nint)self + 44);
   }
   internal static unsafe IFaTActivationService* GetActivationService(CFaTController* self)
   {
      return (IFaTActivationService*)*(int*)((nint)self + 32);
   }
   internal static unsafe ISiTLicenceService* GetLicenceService(CFaTController* self)
   {
      // This getter and the ones after it through GetMachUpgradeService return null for every
      // controller, so callers must treat these services as absent.
      return null;
   }
   internal static unsafe ISiTTechnoWatcher* GetTechnoWatcher(CFaTController* self)
   {
      return null;
   }
   internal static unsafe ISiTMDWatchService* GetMDWatchService(CFaTController* self)
   {
      return null;
   }
   internal static unsafe ISiTArchiveService* GetArchiveService(CFaTController* self)
   {
      return null;
   }
   internal static unsafe ISiTFeatureService* GetFeatureService(CFaTController* self)
   {
      return null;
   }
   internal static unsafe ISiTPlugInService* GetPlugInService(CFaTController* self)
   {
      return null;
   }
   internal static unsafe ISiTMachUpgradeService* GetMachUpgradeService(CFaTController* self)
   {
      return null;
   }
   internal static unsafe ISiTLngUpdateController* GetLngUpdateController(CFaTController* self)
   {
      // Unlike the other getters, this returns the address of an object embedded at offset 80, not
      // a pointer stored there.
      return (ISiTLngUpdateController*)((nint)self + 80);
   }
   /// <summary>
   /// OnPlugInLoaded, ReturnFalse and NoOpController ignore their arguments: the plug-in
   /// notification is dropped, and ReturnFalse answers false for every controller.
   /// </summary>
   internal static unsafe void OnPlugInLoaded(CFaTController* self, uint nPlugInNum)
   {
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool ReturnFalse(CFaTController* self)
   {
      return false;
   }
   internal static unsafe void NoOpController(CFaTController* self)
   {
   }
   /// <summary>
   /// Each Release...Array method in this group has an empty body and frees nothing.
   /// </summary>
   internal static unsafe void ReleaseEighthArray(boost.ArrayHolderEighth*** self)
   {
   }
   internal static unsafe void ReleaseNinthArray(boost.ArrayHolderNinth*** self)
   {
   }
   internal static unsafe void ReleaseTenthArray(boost.ArrayHolderTenth*** self)
   {
   }
   internal static unsafe void ReleaseEleventhArray(boost.ArrayHolderEleventh*** self)
   {
   }
   internal static unsafe void ReleaseTwelfthArray(boost.ArrayHolderTwelfth*** self)
   {
   }
   internal static unsafe void ReleaseThirteenthArray(boost.ArrayHolderThirteenth*** self)
   {
   }
   /// <summary>
   /// Each QueryPointerType method returns null whatever type_info it is asked about, so no type
   /// lookup through them succeeds.
   /// </summary>
   internal static unsafe void* QueryPointerTypeMu(boost.detail.TypedPointerMu* self, type_info* typeInfo)
   {
      return null;
   }
   internal static unsafe void* QueryPointerTypeNu(boost.detail.TypedPointerNu* self, type_info* typeInfo)
   {
      return null;
   }
   internal static unsafe void* QueryPointerTypeXi(boost.detail.TypedPointerXi* self, type_info* typeInfo)
   {
      return null;
   }
   internal static unsafe void* QueryPointerTypeOmicron(boost.detail.TypedPointerOmicron* self, type_info* typeInfo)
   {
      return null;
   }
   internal static unsafe void* QueryPointerTypePi(boost.detail.TypedPointerPi* self, type_info* typeInfo)
   {
      return null;
   }
   /// <summary>
   /// This two-argument delete does nothing with either pointer, so the memory passed to it is not
   /// freed.
   /// </summary>
   internal static unsafe void delete(void* memory, void* place)
   {
   }
   internal static unsafe void InitUnit08SystemCategory()
   {
      Unit08SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit08GenericCategory()
   {
      Unit08GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit08PosixCategory()
   {
      Unit08PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit08ErrnoCategory()
   {
      Unit08ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit08NativeCategory()
   {
      Unit08NativeCategory = get_system_category();
   }
   [DebuggerStepThrough]
   internal static unsafe void FreeHyHandle(hy* self)
   {
      // Same steps as FreeGcHandle on a different holder type: free the GCHandle kept in the first
      // four bytes, then zero them. FreeHzHandle below does the same.
      IntPtr handlePtr = new IntPtr(*(int*)self);
      GCHandle handle = (GCHandle)handlePtr;
      handle.Free();
      *(int*)self = 0;
   }
   [DebuggerStepThrough]
   internal static unsafe void FreeHzHandle(hz* self)
   {
      IntPtr handlePtr = new IntPtr(*(int*)self);
      GCHandle handle = (GCHandle)handlePtr;
      handle.Free();
      *(int*)self = 0;
   }
   internal static unsafe void InitUnit09SystemCategory()
   {
      Unit09SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit09GenericCategory()
   {
      Unit09GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit09PosixCategory()
   {
      Unit09PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit09ErrnoCategory()
   {
      Unit09ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit09NativeCategory()
   {
      Unit09NativeCategory = get_system_category();
   }
   internal static unsafe void InitUnit10SystemCategory()
   {
      Unit10SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit10GenericCategory()
   {
      Unit10GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit10PosixCategory()
   {
      Unit10PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit10ErrnoCategory()
   {
      Unit10ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit10NativeCategory()
   {
      Unit10NativeCategory = get_system_category();
   }
   internal static unsafe void RegisterAtExitCallback()
   {
      _atexit_m(&AtExitCallback);
   }
   /// <summary>
   /// Empty like the earlier Release...Array methods; QueryPointerTypeRho likewise returns null for
   /// every type_info.
   /// </summary>
   internal static unsafe void ReleaseFourteenthArray(boost.ArrayHolderFourteenth*** self)
   {
   }
   internal static unsafe void* QueryPointerTypeRho(boost.detail.TypedPointerRho* self, type_info* typeInfo)
   {
      return null;
   }
   internal static unsafe void InitUnit11SystemCategory()
   {
      Unit11SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit11GenericCategory()
   {
      Unit11GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit11PosixCategory()
   {
      Unit11PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit11ErrnoCategory()
   {
      Unit11ErrnoCategory = get_generic_category();
   }
   internal static unsafe void InitUnit11NativeCategory()
   {
      Unit11NativeCategory = get_system_category();
   }
   internal static unsafe void InitUnit12SystemCategory()
   {
      Unit12SystemCategory = get_system_category();
   }
   internal static unsafe void InitUnit12GenericCategory()
   {
      Unit12GenericCategory = get_generic_category();
   }
   internal static unsafe void InitUnit12PosixCategory()
   {
      Unit12PosixCategory = get_generic_category();
   }
   internal static unsafe void InitUnit12ErrnoCategory()
   {
      Unit12ErrnoCategory = get_generic_category();
   }
}
