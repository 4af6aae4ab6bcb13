/*
 * Static helpers that adapt a native view object, several boot and data provider objects, and
 * small container routines, reaching every member through raw pointers and fixed byte offsets into
 * native layouts. The view callbacks forward to base window, form-view or frame routines, reading
 * handles and embedded objects at offsets such as 32, 548, 628, 1024, 1856 and 2012. Provider
 * methods do one of three things: delegate to a utilities object embedded 8 bytes in, call a
 * static query, or return a fixed answer. Between them sit routines that store the system or
 * generic error category into per-unit static fields, routines that queue exit handlers, and range
 * helpers for elements of 28, 2 and 4 bytes. Closing predicates test date, time and duration
 * values against three extreme raw values each.
 */
using System;
using ATL;
using boost;
using boost.detail;
using boost.date_time;
using FalcoTrainWPF;
using FrameapplicationWPF;
using MediatorDbusTrilib;
using SiGUIframeworkDotNET;
using SiTMFCToolsWPF;
using SiTMFCToolsDotNET.AppUtilities;
using System.Runtime.InteropServices;
using SimTLCommDotNET;
using boost.iostreams;
using boost.iostreams.detail;
using falcotrainwpf;

internal partial class Module1 {
    /// <summary>
    /// Stores the result of get_system_category() in a static field and reads no other state, so a
    /// repeated call simply assigns the field again.
    /// </summary>
    internal static unsafe void InitUnit12NativeCategory() {
        Unit12NativeCategory = get_system_category();
    }
    internal static unsafe CObject* CreateFalcoTrainView() {
        // Every offset this file reads from a view, up to the flag byte at 2032, falls inside this
        // 2036-byte block, so the size and those offsets must change together.
        CFalcoTrainView* memory = (CFalcoTrainView*)@new(2036u);
        bool constructed = false;
        CFalcoTrainView* view = null;
        try {
            if (memory != null) {
                view = ConstructFalcoTrainView(memory);
            }
            // The flag is set only after construction returns normally, which is how the finally
            // block tells a completed construction from an exception.
            constructed = true;
        } finally {
            // Runs only when ConstructFalcoTrainView throws. The raw block is then released through
            // DeleteObject. When @new returns null, ConstructFalcoTrainView is skipped and null is
            // returned with nothing to free.
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&DeleteObject, memory);
            }
        }
        // The result is null when @new returned null; otherwise it is the pointer
        // ConstructFalcoTrainView returned, cast to CObject*.
        return (CObject*)view;
    }
    internal static unsafe CRuntimeClass* GetViewRuntimeClass() {
        // Returns the class-level runtime information, so the answer does not depend on any
        // particular view instance.
        return GetViewThisClass();
    }
    internal static unsafe AFX_MSGMAP* GetViewMessageMap(CFalcoTrainView* view) {
        // The view argument is not read; every instance gets the same message map from
        // GetViewThisMessageMap.
        return GetViewThisMessageMap();
    }
    /// <summary>
    /// The body is empty, so no control values are moved in either direction whatever pDX requests.
    /// </summary>
    internal static unsafe void DoDataExchange(CFalcoTrainView* view, CDataExchange* pDX) {
    }
    internal static unsafe int PreCreateWindow(CFalcoTrainView* view, tagCREATESTRUCTW* cs) {
        // The cast to CView* is what selects the base overload; passing the view uncast would
        // resolve to this same method and recurse without end.
        return PreCreateWindow((CView*)view, cs);
    }
    internal static unsafe int OnCreate(CFalcoTrainView* view, tagCREATESTRUCTW* lpCreateStruct) {
        // The splash screen is created and shown before any of the view's own setup steps below.
        new Siemens.SinuTrain.FalcoTrainWPF.FaTSplashScreen().Show(true);
        // dvc runs on the view before the window handle is read for the mediator binding.
        dvc(view);
        // The handle stored at offset 32 is read before the base OnCreate call returns. The
        // mediator at offset 2012 is bound to that handle at this point, and to null if the view is
        // null.
        HWND__* windowHandle = view == null ? null : *(HWND__**)((nint)view + 32);
        BindMediatorWindow((CSiTWPFMachiningAreaCtrlMediator*)((nint)view + 2012), windowHandle);
        // Returns whatever the form-view base OnCreate returns; the splash screen, dvc and
        // mediator binding have already run even if this base call then fails.
        return OnCreate((CFormView*)view, lpCreateStruct);
    }
    internal static unsafe HBRUSH__* OnCtlColor(CFalcoTrainView* view, CDC* pDC, CWnd* pWnd, uint nCtlColor) {
        HBRUSH__* defaultBrush = OnCtlColor((CWnd*)view, pDC, pWnd, nCtlColor);
        // The custom brush applies only when the view colours itself and the byte at offset 2032
        // is non-zero. The base OnCtlColor is called first, even when its result is then discarded.
        if (pWnd == view && *(byte*)((nint)view + 2032) != 0) {
            // The handle returned is the pointer-sized value 4 bytes into the brush object
            // embedded at offset 2024 of the view.
            CBrush* backgroundBrush = (CBrush*)((nint)view + 2024);
            return backgroundBrush == null ? null : *(HBRUSH__**)((nint)backgroundBrush + 4);
        }
        // Any other window, or a zero flag byte, receives the base result unchanged.
        return defaultBrush;
    }
    internal static unsafe ISiTLSimProxy* GetSimProxy(CFalcoTrainView* view) {
        // The cookie is read before the registry check, so view must point at readable memory even
        // when SimProxyRegistry is null.
        uint cookie = *(uint*)((nint)view + 556);
        // Returns null when the cookie at offset 556 is zero or SimProxyRegistry is null, so
        // callers must handle a missing proxy.
        return cookie != 0u && SimProxyRegistry != null ? GetSimProxy(cookie) : null;
    }
    /// <summary>
    /// Uses the same guard on the same cookie at offset 556 as GetSimProxy; only the proxy type
    /// looked up differs.
    /// </summary>
    internal static unsafe ISiTOPProxy* GetOpProxy(CFalcoTrainView* view) {
        uint cookie = *(uint*)((nint)view + 556);
        // The uint cookie argument selects the registry lookup overload rather than this
        // view-based method.
        return cookie != 0u && SimProxyRegistry != null ? GetOpProxy(cookie) : null;
    }
    internal static unsafe void ShowControlBars(CFalcoTrainView* view) {
        // The incoming pointer is treated as sitting 156 bytes inside the view; subtracting gives
        // the start address used for the frame lookup and the mediator field.
        CFalcoTrainView* owner = (CFalcoTrainView*)((nint)view - 156);
        CFaTMainFrame* frame = (CFaTMainFrame*)GetParentFrame((CWnd*)owner);
        // Without a parent frame the bars are skipped, but the mediator step below still runs.
        if (frame != null) {
            // In each ShowControlBar call, 1 shows the bar and the final 0 requests no delayed
            // layout. The bars are embedded in the frame at offsets 272 and 476.
            ShowControlBar((CFrameWnd*)frame, (CControlBar*)((nint)frame + 272), 1, 0);
            ShowControlBar((CFrameWnd*)frame, (CControlBar*)((nint)frame + 476), 1, 0);
        }
        uint mediator = *(uint*)((nint)owner + 2020);
        // A zero cookie, or MediatorRegistry still being null, leaves the mediator untouched. The
        // same field is then passed to ShowMediator once as unsigned and once as signed.
        if (mediator != 0u && MediatorRegistry != null) {
            ShowMediator(mediator, true);
            ShowMediator(*(int*)((nint)owner + 2020), true);
        }
    }
    internal static unsafe void HideControlBars(CFalcoTrainView* view) {
        // Mirrors ShowControlBars with show flag 0 and false, using the same 156-byte step and the
        // same offsets, so a layout change must be made in both methods.
        CFalcoTrainView* owner = (CFalcoTrainView*)((nint)view - 156);
        CFaTMainFrame* frame = (CFaTMainFrame*)GetParentFrame((CWnd*)owner);
        if (frame != null) {
            ShowControlBar((CFrameWnd*)frame, (CControlBar*)((nint)frame + 272), 0, 0);
            ShowControlBar((CFrameWnd*)frame, (CControlBar*)((nint)frame + 476), 0, 0);
        }
        uint mediator = *(uint*)((nint)owner + 2020);
        if (mediator != 0u && MediatorRegistry != null) {
            ShowMediator(mediator, false);
            ShowMediator(*(int*)((nint)owner + 2020), false);
        }
    }
    internal static unsafe HWND__* GetFrameUtilitiesHandle(CFalcoTrainView* view) {
        // Both frame-utility getters address the object embedded at offset 548 and differ only in
        // which of its handles they request.
        return GetFrameViewHandle((CSiTFrameViewUtilities*)((nint)view + 548));
    }
    internal static unsafe HWND__* GetFrameUtilitiesParentHandle(CFalcoTrainView* view) {
        return GetFrameViewParentHandle((CSiTFrameViewUtilities*)((nint)view + 548));
    }
    internal static unsafe HWND__* GetMachiningAreaHandle(CFalcoTrainView* view) {
        // Reads from the mediator at offset 1856, a separate object from the one at 2012 that
        // OnCreate binds.
        return GetMediatorWindow((CSiTWPFMachiningAreaCtrlMediator*)((nint)view + 1856));
    }
    /// <summary>
    /// Activation changes are ignored; neither value of bActive has any effect.
    /// </summary>
    internal static unsafe void OnActivateView(CFalcoTrainView* view, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActive) {
    }
    internal static unsafe void AddGuiListener(CFalcoTrainView* view, ISiTGUIListener* pIListener) {
        // Adding and removing both go through the observer embedded at offset 628, so a listener
        // has to be removed through the same view it was added to.
        AddListener((CSiTAbidinglyGUIObserver*)((nint)view + 628), pIListener);
    }
    internal static unsafe void RemoveGuiListener(CFalcoTrainView* view, ISiTGUIListener* pIListener) {
        RemoveListener((CSiTAbidinglyGUIObserver*)((nint)view + 628), pIListener);
    }
    internal static unsafe ISiTIndepResourceServer* GetIndepResourceServer(CFalcoTrainView* view) {
        // Returns null whatever view is passed, so callers never obtain a resource server or
        // dialog server from this view.
        return null;
    }
    internal static unsafe ISiTDialogServer* GetDialogServer(CFalcoTrainView* view) {
        return null;
    }
    /// <summary>
    /// The message and hide id are discarded; the body is empty.
    /// </summary>
    internal static unsafe void OnHideMessage(CFalcoTrainView* view, CStringT* strMessage, uint nHideId) {
    }
    internal static unsafe void UpdateActivationDialog(CFalcoTrainView* view) {
        // The owner comes from the same 156-byte step used by the control-bar helpers. The
        // activation proxy at offset 1024, however, is taken from the unadjusted view pointer.
        CWnd* owner = (CWnd*)((nint)view - 156);
        HWND__* windowHandle = owner == null ? null : *(HWND__**)((nint)owner + 32);
        UpdateActivationDialog((CFaTActivationDlgProxy*)((nint)view + 1024), windowHandle);
    }
    internal static unsafe ISiTProgressClient* GetProgressClient(CFalcoTrainView* view) {
        // Returns the pointer stored at offset 1844 exactly as stored, with no check and no
        // creation.
        return *(ISiTProgressClient**)((nint)view + 1844);
    }
    /// <summary>
    /// The initial update does nothing beyond returning.
    /// </summary>
    internal static unsafe void OnInitialUpdate(CFalcoTrainView* view) {
    }
    /// <summary>
    /// Returns false for any view, so printing preparation is declined and pd is never touched.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool OnPreparePrinting(CFalcoTrainView* view, tagPDW* pd) {
        return false;
    }
    /// <summary>
    /// Returns false for any view, so a caller asking whether this view may be destroyed is always
    /// refused.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanDestroyView(CFalcoTrainView* view) {
        return false;
    }
    /// <summary>
    /// Destruction and end of printing have empty bodies and release nothing.
    /// </summary>
    internal static unsafe void OnDestroy(CFalcoTrainView* view) {
    }
    internal static unsafe void OnEndPrinting(CFalcoTrainView* view) {
    }
    internal static unsafe CFaTPanelLayout* GetPanelLayout(PanelLayoutHandle* handle) {
        // Both handle getters dereference the handle's first pointer-sized field, so the handle
        // itself must be non-null.
        return *(CFaTPanelLayout**)handle;
    }
    internal static unsafe ISiTPanelResourceProvider* GetPanelResourceProvider(PanelResourceHandle* handle) {
        return *(ISiTPanelResourceProvider**)handle;
    }
    /// <summary>
    /// This and the other Release routines in the file have empty bodies and free nothing, for any
    /// holder including null.
    /// </summary>
    internal static unsafe void ReleaseFirstArray(ArrayHolderFirst*** holder) {
    }
    internal static unsafe void ReleaseSecondArray(ArrayHolderSecond*** holder) {
    }
    internal static unsafe void ReleaseThirdArray(PanelLayoutHandle*** holder) {
    }
    internal static unsafe void ReleaseFourthArray(ArrayHolderFourth*** holder) {
    }
    internal static unsafe void ReleaseFifthArray(ArrayHolderFifth*** holder) {
    }
    internal static unsafe void* QueryPointerTypeAlpha(TypedPointerAlpha* pointer, type_info* type) {
        // This and every other QueryPointerType routine return null whatever type is asked for, so
        // a lookup through them never yields a match.
        return null;
    }
    internal static unsafe void* QueryPointerTypeBeta(TypedPointerBeta* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void* QueryPointerTypeGamma(TypedPointerGamma* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void* QueryPointerTypeDelta(TypedPointerDelta* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void* QueryPointerTypeEpsilon(TypedPointerEpsilon* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void* QueryPointerTypeZeta(TypedPointerZeta* pointer, type_info* type) {
        return null;
    }
    internal static unsafe int AccessibleHitTest(CFormView* view, int xLeft, int yTop, tagVARIANT* pvarChild) {
        // Each accessibility method casts to CWnd* so the base window overload is chosen instead
        // of recursing into itself.
        return AccessibleHitTest((CWnd*)view, xLeft, yTop, pvarChild);
    }
    internal static unsafe int GetAccessibleLocation(CFormView* view, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight, tagVARIANT varChild) {
        // The base overload takes varChild second, so the arguments are reordered here before the
        // coordinate pointers.
        return GetAccessibleLocation((CWnd*)view, varChild, pxLeft, pyTop, pcxWidth, pcyHeight);
    }
    internal static unsafe int GetAccessibleName(CFormView* view, tagVARIANT varChild, char** pszName) {
        return GetAccessibleName((CWnd*)view, varChild, pszName);
    }
    internal static unsafe int GetAccessibleChild(CFormView* view, tagVARIANT varChild, IDispatch** ppdispChild) {
        return GetAccessibleChild((CWnd*)view, varChild, ppdispChild);
    }
    internal static unsafe int GetAccessibleChildCount(CFormView* view, int* pcountChildren) {
        *pcountChildren = GetAccessibleChildCount((CWnd*)view);
        // The count is written through pcountChildren without a null check, and 0 is returned
        // regardless of what the base call produced.
        return 0;
    }
    internal static unsafe int AttachSolidBrush(CBrush* brush, uint crColor) {
        // The new brush handle goes straight into AttachGdiObject, whose result is returned
        // unchanged.
        return AttachGdiObject((CGdiObject*)brush, CreateSolidBrush(crColor));
    }
    /// <summary>
    /// Writes x into the first 4 bytes and y into the next 4, then returns the same pointer. For
    /// example, (3, 7) stores 3 at offset 0 and 7 at offset 4.
    /// </summary>
    internal static unsafe CPoint* InitializePoint(CPoint* point, int initX, int initY) {
        *(int*)point = initX;
        *(int*)((nint)point + 4) = initY;
        return point;
    }
    /// <summary>
    /// The forwarding boot methods pass their arguments unchanged to the utilities object 8 bytes
    /// into the provider and return its answer as is.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RequestBootWithSram(CFaTBootServiceActionProvider* provider, uint nMachCookie, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseSRAM) {
        return RequestBootWithSram((CSiTBootServiceActionUtilities*)((nint)provider + 8), nMachCookie, bUseSRAM);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RequestSilentBoot(CFaTBootServiceActionProvider* provider, uint nMachCookie, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSilentMach) {
        return RequestSilentBoot((CSiTBootServiceActionUtilities*)((nint)provider + 8), nMachCookie, bSilentMach);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool QueryBootSramUsage(CFaTBootServiceActionProvider* provider, uint nMachCookie, bool* bUseSRAM) {
        return QueryBootSramUsage((CSiTBootServiceActionUtilities*)((nint)provider + 8), nMachCookie, bUseSRAM);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootActionAllowed(CFaTBootServiceActionProvider* provider, uint nMachCookie) {
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanStartBoot(CFaTBootServiceActionProvider* provider) {
        return CanStartBoot((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootRunning(CFaTBootServiceActionProvider* provider) {
        return IsBootRunning((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootCompleted(CFaTBootServiceActionProvider* provider) {
        return IsBootCompleted((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootFailed(CFaTBootServiceActionProvider* provider) {
        return IsBootFailed((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ResetBootState(CFaTBootServiceActionProvider* provider) {
        return ResetBootState((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootCancelled(CFaTBootServiceActionProvider* provider) {
        return IsBootCancelled((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ApplyLastBootState(CFaTBootServiceActionProvider* provider, uint nLastBooted, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDeleteSRAM) {
        return ApplyLastBootState((CSiTBootServiceActionUtilities*)((nint)provider + 8), nLastBooted, bDeleteSRAM);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootPaused(CFaTBootServiceActionProvider* provider) {
        return IsBootPaused((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootRetrying(CFaTBootServiceActionProvider* provider) {
        return IsBootRetrying((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootTimedOut(CFaTBootServiceActionProvider* provider) {
        return IsBootTimedOut((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootIdle(CFaTBootServiceActionProvider* provider) {
        return IsBootIdle((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootWaiting(CFaTBootServiceActionProvider* provider) {
        return IsBootWaiting((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootSuspended(CFaTBootServiceActionProvider* provider) {
        return IsBootSuspended((CSiTBootServiceActionUtilities*)((nint)provider + 8));
    }
    /// <summary>
    /// Event handling reaches ResetBootState through offset 4, while every query wrapper above uses
    /// offset 8, so both offsets matter when the provider layout changes.
    /// </summary>
    internal static unsafe void OnSiTEvent(CFaTBootServiceActionProvider* provider, SiTEventEnum theEvent, uint lParam) {
        if (theEvent == (SiTEventEnum)11) {
            // Only event value 11 triggers ResetBootState, here on the utilities at offset 4. Every
            // other event is ignored.
            ResetBootState((CSiTBootServiceActionUtilities*)((nint)provider + 4));
        }
    }
    /// <summary>
    /// This method and the four after it return true without reading the provider or any argument.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsMachineCookieValid(CFaTBootServiceActionProvider* provider, uint nMachCookie) {
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootEnabled(CFaTBootServiceActionProvider* provider) {
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootSupported(CFaTBootServiceActionProvider* provider) {
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSramAvailable(CFaTBootServiceActionProvider* provider) {
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSramEnabled(CFaTBootServiceActionProvider* provider) {
        return true;
    }
    internal static unsafe void InitUnit13SystemCategory() {
        // Each group of five resets its first and last slot with get_system_category() and the
        // three in between with get_generic_category().
        Unit13SystemCategory = get_system_category();
    }
    /// <summary>
    /// The five assignments in each unit group are independent of one another, so their call order
    /// does not affect the stored values.
    /// </summary>
    internal static unsafe void InitUnit13GenericCategory() {
        Unit13GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit13PosixCategory() {
        Unit13PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit13ErrnoCategory() {
        Unit13ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit13NativeCategory() {
        Unit13NativeCategory = get_system_category();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBootIdValid(CFaTBootServiceDataProvider* provider, uint nBootID) {
        return IsBootIdValid(nBootID, (WorkspaceAreaEnum)0);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetBootId(CFaTBootServiceDataProvider* provider, uint* rBootID) {
        return TryGetBootId(rBootID);
    }
    internal static unsafe void InitUnit14SystemCategory() {
        Unit14SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit14GenericCategory() {
        Unit14GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit14PosixCategory() {
        Unit14PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit14ErrnoCategory() {
        Unit14ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit14NativeCategory() {
        Unit14NativeCategory = get_system_category();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsProductVersionSupported(CFaTMachHandlerDataProvider* provider, CSiTVersion* productVersion) {
        // The version check is static, so every provider instance gives the same answer for the
        // same version.
        return IsProductVersionSupported(productVersion);
    }
    internal static unsafe void InitUnit15SystemCategory() {
        Unit15SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit15GenericCategory() {
        Unit15GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit15PosixCategory() {
        Unit15PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit15ErrnoCategory() {
        Unit15ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit15NativeCategory() {
        Unit15NativeCategory = get_system_category();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetWorkdatId(CFaTWorkdatServiceDataProvider* provider, uint* rWorkdatID) {
        return TryGetWorkdatId(rWorkdatID);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsWorkdatIdValid(CFaTWorkdatServiceDataProvider* provider, uint nWorkdatID, WorkspaceAreaEnum eWorkspaceArea) {
        return IsWorkdatIdValid(nWorkdatID, eWorkspaceArea);
    }
    internal static unsafe void InitUnit16SystemCategory() {
        Unit16SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit16GenericCategory() {
        Unit16GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit16PosixCategory() {
        Unit16PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit16ErrnoCategory() {
        Unit16ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit16NativeCategory() {
        Unit16NativeCategory = get_system_category();
    }
    internal static unsafe void FreeStorageBlock(StorageHandle* storage) {
        // Frees the block whose address is the storage's first pointer-sized field; the field
        // itself is left holding that address.
        delete(*(void**)storage);
    }
    /// <summary>
    /// Elements are 28 bytes wide between the start pointer at offset 12 and the end pointer at 16.
    /// For example, start 1000 and end 1056 destroy the elements at 1000 and 1028 before the buffer
    /// is freed.
    /// </summary>
    internal static unsafe void ClearElements(ArchiveKeyList* list) {
        wstring* first = *(wstring**)((nint)list + 12);
        if (first != null) {
            wstring* last = *(wstring**)((nint)list + 16);
            wstring* current = first;
            while (current != last) {
                // Each element gets DestroyString before the whole buffer is freed with a single
                // delete.
                DestroyString(current);
                current = (wstring*)((nint)current + 28);
            }
            delete(first);
        }
        *(int*)((nint)list + 12) = 0;
        *(int*)((nint)list + 16) = 0;
        *(int*)((nint)list + 20) = 0;
    }
    /// <summary>
    /// Destroys each 28-byte element from _First up to _Last but frees no memory; the caller keeps
    /// the buffer. Equal pointers do nothing.
    /// </summary>
    internal static unsafe void DestroyRange(ArchiveKeyList* list, wstring* _First, wstring* _Last) {
        wstring* current = _First;
        while (current != _Last) {
            DestroyString(current);
            current = (wstring*)((nint)current + 28);
        }
    }
    internal static unsafe void DeallocateNode(WStringAllocator* allocator, wstring* _Ptr, uint count) {
        // The count is ignored; the whole block is released by its start address alone.
        delete(_Ptr);
    }
    internal static unsafe wstring* MoveBackwardRange(wstring* _First, wstring* _Last, wstring* _Dest) {
        // The result is _Dest minus the whole-element byte span. For example, _First 100, _Last
        // 156 and _Dest 300 give 244.
        wstring* result = (wstring*)((nint)_Dest - ((nint)_Last - (nint)_First) / 28 * 28);
        wstring* source = _Last;
        if (_First != _Last) {
            nint offset = (nint)_Dest - (nint)_Last;
            // Copying runs from the last element backwards, so a destination overlapping the
            // source at higher addresses is read before it is overwritten. In the example, 128
            // goes to 272, then 100 goes to 244.
            do {
                source = (wstring*)((nint)source - 28);
                AssignString((wstring*)(offset + (nint)source), source);
            } while (source != _First);
        }
        return result;
    }
    /// <summary>
    /// A null _Ptr skips construction yet still counts as success, so nothing is released in that
    /// case.
    /// </summary>
    internal static unsafe void ConstructAt(WStringAllocator* allocator, wstring* _Ptr, wstring* _Val) {
        bool constructed = false;
        try {
            if (_Ptr != null) {
                CopyConstructString(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                // The two-argument delete matches the placement form and only runs when
                // CopyConstructString throws. It balances the failed construction without handing
                // the caller's storage back.
                delete(_Ptr, _Ptr);
            }
        }
    }
    internal static unsafe void InitUnit17SystemCategory() {
        Unit17SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit17GenericCategory() {
        Unit17GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit17PosixCategory() {
        Unit17PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit17ErrnoCategory() {
        Unit17ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit17NativeCategory() {
        Unit17NativeCategory = get_system_category();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetNckEnvironment(CFaTNCKBootDataProvider* provider, CSiTProcEnvironment* rAdditionalNCKEnvironment) {
        return TryGetNckEnvironment(rAdditionalNCKEnvironment);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNckBootAvailable(CFaTNCKBootDataProvider* provider) {
        return IsNckBootAvailable();
    }
    internal static unsafe void InitUnit18SystemCategory() {
        Unit18SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit18GenericCategory() {
        Unit18GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit18PosixCategory() {
        Unit18PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit18ErrnoCategory() {
        Unit18ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit18NativeCategory() {
        Unit18NativeCategory = get_system_category();
    }
    internal static unsafe void RegisterExitHandler() {
        // ExitHandler is queued for the managed exit sequence; each call queues it again.
        _atexit_m(&ExitHandler);
    }
    /// <summary>
    /// The body is empty, so the holder and anything it points to are left alone.
    /// </summary>
    internal static unsafe void ReleaseSixthArray(ArrayHolderSixth*** holder) {
    }
    internal static unsafe void* QueryPointerTypeEta(TypedPointerEta* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void* QueryPointerTypeTheta(TypedPointerTheta* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void* QueryPointerTypeIota(TypedPointerIota* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void InitUnit19SystemCategory() {
        Unit19SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit19GenericCategory() {
        Unit19GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit19PosixCategory() {
        Unit19PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit19ErrnoCategory() {
        Unit19ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit19NativeCategory() {
        Unit19NativeCategory = get_system_category();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetHmiTimeout(CFaTHMIBootDataProvider* provider, uint* rTimeout) {
        return TryGetHmiTimeout(rTimeout);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetHmiRetryTimeout(CFaTHMIBootDataProvider* provider, uint* rTimeout) {
        return TryGetHmiRetryTimeout(rTimeout);
    }
    internal static unsafe void InitUnit20SystemCategory() {
        Unit20SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit20GenericCategory() {
        Unit20GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit20PosixCategory() {
        Unit20PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit20ErrnoCategory() {
        Unit20ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit20NativeCategory() {
        // The last slot of each group uses the system category, matching the first.
        Unit20NativeCategory = get_system_category();
    }
    internal static unsafe void RegisterExitHandlerAlt() {
        // ExitHandlerAlt is queued the same way; each call adds another entry.
        _atexit_m(&ExitHandlerAlt);
    }
    internal static unsafe void ReleaseSeventhArray(ArrayHolderSeventh*** holder) {
    }
    internal static unsafe void* QueryPointerTypeKappa(TypedPointerKappa* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void* QueryPointerTypeLambda(TypedPointerLambda* pointer, type_info* type) {
        return null;
    }
    internal static unsafe void InitUnit21SystemCategory() {
        Unit21SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit21GenericCategory() {
        Unit21GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit21PosixCategory() {
        Unit21PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit21ErrnoCategory() {
        Unit21ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit21NativeCategory() {
        Unit21NativeCategory = get_system_category();
    }
    internal static unsafe void InitUnit22SystemCategory() {
        Unit22SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit22GenericCategory() {
        Unit22GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit22PosixCategory() {
        Unit22PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit22ErrnoCategory() {
        Unit22ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit22NativeCategory() {
        Unit22NativeCategory = get_system_category();
    }
    internal static unsafe void InitUnit23SystemCategory() {
        Unit23SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit23GenericCategory() {
        Unit23GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit23PosixCategory() {
        Unit23PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit23ErrnoCategory() {
        Unit23ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit23NativeCategory() {
        Unit23NativeCategory = get_system_category();
    }
    internal static unsafe void InitUnit24SystemCategory() {
        Unit24SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit24GenericCategory() {
        Unit24GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit24PosixCategory() {
        Unit24PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit24ErrnoCategory() {
        Unit24ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit24NativeCategory() {
        Unit24NativeCategory = get_system_category();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsProductVersionAccepted(CFaTLngUpdateDataProvider* provider, CSiTVersion* rProductVersion) {
        return IsProductVersionSupported(rProductVersion);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetNcTypeInfo(CFaTLngUpdateDataProvider* provider, NCTypeInfoEnum* rnNCTypeInfo) {
        *(int*)rnNCTypeInfo = 2;
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLngUpdateEnabled(CFaTLngUpdateDataProvider* provider) {
        // The result depends only on what IsFeatureEnabled reports for 8.
        return IsFeatureEnabled(8u);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanApplyLngUpdate(CFaTLngUpdateDataProvider* provider) {
        return false;
    }
    internal static unsafe void FreeStringStorage(StringStorage* storage) {
        // Releases the block addressed by the storage's first field without clearing that field.
        delete(*(void**)storage);
    }
    /// <summary>
    /// Copies *_Val afresh into each of _Count slots and returns the address just past them. For
    /// example, a count of 3 fills offsets 0 to 2 and returns _Ptr + 3, while a count of 0 writes
    /// nothing and returns _Ptr.
    /// </summary>
    internal static unsafe ushort* FillRange(WideVectorBase* vector, ushort* _Ptr, uint _Count, ushort* _Val) {
        ushort* target = _Ptr;
        for (uint remaining = _Count; remaining > 0u; remaining--) {
            *target = *_Val;
            target++;
        }
        return _Ptr + _Count;
    }
    /// <summary>
    /// The element count is ignored by both deallocators; only the start address is released.
    /// </summary>
    internal static unsafe void DeallocateWideBuffer(WCharAllocator* allocator, ushort* _Ptr, uint count) {
        delete(_Ptr);
    }
    internal static unsafe void DeallocateCommandBuffer(CommandBufferAllocator* allocator, HMILanguageArchiveCommandTypeEnum* _Ptr, uint count) {
        delete(_Ptr);
    }
    internal static unsafe ushort* CopyRangeForward(WideVectorBase* vector, ushort* _First, ushort* _Last, ushort* _Ptr) {
        // The byte distance is halved to count 2-byte characters. For example, _First 200 and
        // _Last 210 give 5 characters and 10 bytes, so the end is _Ptr plus 10 bytes.
        uint count = (uint)((nint)_Last - (nint)_First >> 1);
        int byteCount = (int)count * 2;
        ushort* end = (ushort*)((nint)_Ptr + byteCount);
        if (count > 0u) {
            // memmove_s tolerates overlapping ranges, and the destination size equals the copied
            // size, so no truncation is reported. An empty range skips the call.
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }
    /// <summary>
    /// Places the block so that it ends at _Dest and returns its new start. For example, _Dest 500
    /// with 4 characters gives 492.
    /// </summary>
    internal static unsafe ushort* MoveRangeBackward(ushort* _First, ushort* _Last, ushort* _Dest) {
        int count = (int)((nint)_Last - (nint)_First >> 1);
        int byteCount = count * 2;
        ushort* start = (ushort*)((nint)_Dest - byteCount);
        if (count > 0) {
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        }
        return start;
    }
    internal static unsafe HMILanguageArchiveCommandTypeEnum* MoveCommandRangeBackward(HMILanguageArchiveCommandTypeEnum* _First, HMILanguageArchiveCommandTypeEnum* _Last, HMILanguageArchiveCommandTypeEnum* _Dest) {
        // Shifting right then left by 2 rounds the byte span down to whole 4-byte elements. For
        // example, _First 40, _Last 52 and _Dest 100 give a result of 88.
        HMILanguageArchiveCommandTypeEnum* result = (HMILanguageArchiveCommandTypeEnum*)((nint)_Dest - ((nint)_Last - (nint)_First >> 2 << 2));
        HMILanguageArchiveCommandTypeEnum* source = _Last;
        if (_First != _Last) {
            nint offset = (nint)_Dest - (nint)_Last;
            do {
                // Copies back to front, moving 48 to 96, 44 to 92 and 40 to 88 in the example, so
                // higher overlapping destinations stay correct.
                source = (HMILanguageArchiveCommandTypeEnum*)((nint)source - 4);
                *(int*)(offset + (nint)source) = *(int*)source;
            } while (source != _First);
        }
        return result;
    }
    internal static unsafe std.ios_base* ConfigureStreamFlags(std.ios_base* _Iosbase) {
        // Passes the fixed value 2048 with mask 3584 and returns the same stream, the shape a
        // stream manipulator takes.
        SetStreamFlags(_Iosbase, 2048, 3584);
        return _Iosbase;
    }
    internal static unsafe void InitUnit25SystemCategory() {
        Unit25SystemCategory = get_system_category();
    }
    internal static unsafe void InitUnit25GenericCategory() {
        Unit25GenericCategory = get_generic_category();
    }
    internal static unsafe void InitUnit25PosixCategory() {
        Unit25PosixCategory = get_generic_category();
    }
    internal static unsafe void InitUnit25ErrnoCategory() {
        Unit25ErrnoCategory = get_generic_category();
    }
    internal static unsafe void InitUnit25NativeCategory() {
        Unit25NativeCategory = get_system_category();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSpecialDate(DateValue* date) {
        // Three raw values count as special: int.MinValue, int.MaxValue and int.MaxValue - 1. For
        // example, 2147483646 is special and 2147483645 is not.
        int value = *(int*)date;
        return value == int.MinValue || value == int.MaxValue || value == int.MaxValue - 1;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSpecialTime(TimeValue* time) {
        // Uses the same three raw values as the date test, read from the time's first 4 bytes.
        int value = *(int*)time;
        return value == int.MinValue || value == int.MaxValue || value == int.MaxValue - 1;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSpecialDuration(DurationValue* duration) {
        // The unsigned range makes zero special here, unlike in the date and time tests. For
        // example, 0 and 4294967294 are special while 1 is not.
        uint value = *(uint*)duration;
        return value == 0u || value == uint.MaxValue || value == uint.MaxValue - 1u;
    }
}
