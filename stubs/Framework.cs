// Stand-in for the maker's framework libraries: utilities, view-models, mediators, proxies, the
// GUI observer and the boot, workdat and version data. Each keeps only the state that its callers
// read back, in its own block where it has one, and otherwise answers with its neutral value.
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal struct CSiTAbidinglyGUIObserver { }
internal struct CSiTBootServiceActionUtilities { }
internal struct CSiTControllerUtilities { }
internal struct CSiTDialog { }
internal struct CSiTEventLogDlg { }
internal struct CSiTFrameViewUtilities { }
internal struct CSiTFrameWizardPage { }
internal struct CSiTMachListCtrl { }
internal struct CSiTProcEnvironment { }
internal struct CSiTProgressDlgVM { }
internal struct CSiTSettingContainerDlgVM { }
internal struct CSiTSettingDlgVM { }
internal struct CSiTSettingsPlugInProxyDlg { }
internal struct CSiTStartPwdDlg { }
internal struct CSiTVersion { }
internal struct CSiTWPFMachiningAreaCtrlMediator { }
internal struct CSiTraceModule { }
internal struct IHMIController { }
internal struct INCKController { }
internal struct ISiTAboutDlg { }
internal struct ISiTActivationDlg { }
internal struct ISiTArchiveService { }
internal struct ISiTBTSSService { }
internal struct ISiTBootService { }
internal struct ISiTDialogServer { }
internal struct ISiTFeatureService { }
internal struct ISiTGUICommandServer { }
internal struct ISiTGUIListener { }
internal struct ISiTHelpService { }
internal struct ISiTIndepResourceServer { }
internal struct ISiTLSimMessageBoxProvider { }
internal struct ISiTLSimProxy { }
internal struct ISiTLicenceInfoDlg { }
internal struct ISiTLicenceService { }
internal struct ISiTLngUpdateController { }
internal struct ISiTMDWatchService { }
internal struct ISiTMachHandler { }
internal struct ISiTMachHandlerService { }
internal struct ISiTMachListCtrl { }
internal struct ISiTMachSettings { }
internal struct ISiTMachUpgradeService { }
internal struct ISiTMachineGateway { }
internal struct ISiTOPProxy { }
internal struct ISiTPLCActionProvider { }
internal struct ISiTPanelResourceProvider { }
internal struct ISiTPlugInService { }
internal struct ISiTPreparePageDlg { }
internal struct ISiTProgressClient { }
internal struct ISiTResourceProvider { }
internal struct ISiTSettingContainerDlg { }
internal struct ISiTSettingDlg { }
internal struct ISiTSettingHintsDlg { }
internal struct ISiTSettingLanguageDlg { }
internal struct ISiTSettingMachGeneralDlg { }
internal struct ISiTSettingResolutionDlg { }
internal struct ISiTTechnoWatcher { }
internal struct ISiTVersionInfoDlgProxy { }
internal struct ISiTVersionService { }
internal struct ISiTViewVisitor { }
internal struct ISiTWorkdatService { }
internal enum ActionStateEnum { }
internal enum HMILanguageArchiveCommandTypeEnum { }
internal enum MachTechnoEnum { }
internal enum NCTypeInfoEnum { }
internal enum SiTVisitorTypeEnum { }
internal enum WorkspaceAreaEnum { }
internal enum GUIListenerResultEnum {
    GUIResultContinue = 0
}
internal enum GUIEventEnum {
    GUIEventDialogSetActive = 1,
    GUIEventDialogSetInActive = 2
}
internal enum SiTEventEnum {
    SiTEventSelListItemChanged = 1
}
internal enum WizardWorkModeEnum {
    WIZARD_MODE_UNKNOWN,
    WIZARD_MODE_CREATE_NEW_MACH,
    WIZARD_MODE_LOAD_OLD_MACH
}
internal enum LanguageEnum {
    LANGUAGE_CHINESE_SIMPLIFIED,
    LANGUAGE_CHINESE_TRADITIONAL,
    LANGUAGE_CZECH,
    LANGUAGE_DANISH,
    LANGUAGE_GERMAN,
    LANGUAGE_ENGLISH,
    LANGUAGE_SPANISH,
    LANGUAGE_FINNISH,
    LANGUAGE_FRENCH,
    LANGUAGE_HUNGARIAN,
    LANGUAGE_ITALIAN,
    LANGUAGE_JAPANESE,
    LANGUAGE_KOREAN,
    LANGUAGE_DUTCH,
    LANGUAGE_POLISH,
    LANGUAGE_PORTUGUESE,
    LANGUAGE_ROMANIAN,
    LANGUAGE_RUSSIAN,
    LANGUAGE_SLOVAK,
    LANGUAGE_SLOVENIAN,
    LANGUAGE_SWEDISH,
    LANGUAGE_TURKISH
}

internal partial class Module1 {
    // The mediator registry and the simulation proxy registry, up once the framework is.
    internal static unsafe void* MediatorRegistry = (void*)Marshal.AllocHGlobal(4), SimProxyRegistry = (void*)Marshal.AllocHGlobal(4);
    internal static readonly Dictionary<nint, List<nint>> GuiListeners = new Dictionary<nint, List<nint>>();
    internal static readonly Dictionary<uint, bool> ShownMediators = new Dictionary<uint, bool>();
    private static readonly Dictionary<uint, nint> simProxies = new Dictionary<uint, nint>(), opProxies = new Dictionary<uint, nint>();
    private static readonly nint wizardPageRuntimeClass = Marshal.AllocHGlobal(4);
    internal static uint ShownHint;

    // GUI observer.
    internal static unsafe void AddListener(CSiTAbidinglyGUIObserver* self, ISiTGUIListener* pIListener) {
        if (!GuiListeners.TryGetValue((nint)self, out List<nint> listeners)) {
            GuiListeners[(nint)self] = listeners = new List<nint>();
        }
        if (!listeners.Contains((nint)pIListener)) {
            listeners.Add((nint)pIListener);
        }
    }
    internal static unsafe void RemoveListener(CSiTAbidinglyGUIObserver* self, ISiTGUIListener* pIListener) {
        if (GuiListeners.TryGetValue((nint)self, out List<nint> listeners)) {
            listeners.Remove((nint)pIListener);
        }
    }
    // Mediators: a mediator keeps the window it is bound to in its first int; shown or hidden
    // by cookie.
    internal static unsafe void BindMediatorWindow(CSiTWPFMachiningAreaCtrlMediator* self, HWND__* hWnd) {
        *(int*)self = (int)hWnd;
    }
    internal static unsafe HWND__* GetMediatorWindow(CSiTWPFMachiningAreaCtrlMediator* self) {
        return (HWND__*)*(int*)self;
    }
    internal static void ShowMediator(int nCookie, bool bShow) {
        ShownMediators[(uint)nCookie] = bShow;
    }
    internal static void ShowMediator(uint nCookie, bool bShow) {
        ShownMediators[nCookie] = bShow;
    }
    internal static unsafe HWND__* GetFrameViewHandle(CSiTFrameViewUtilities* self) {
        return null;
    }
    internal static unsafe HWND__* GetFrameViewParentHandle(CSiTFrameViewUtilities* self) {
        return null;
    }
    // Proxies: one per machine cookie.
    private static unsafe void* ProxyFor(Dictionary<uint, nint> proxies, uint nCookie) {
        if (!proxies.TryGetValue(nCookie, out nint proxy)) {
            proxies[nCookie] = proxy = (nint)@new(4u);
        }
        return (void*)proxy;
    }
    internal static unsafe ISiTLSimProxy* GetSimProxy(uint nCookie) {
        return (ISiTLSimProxy*)ProxyFor(simProxies, nCookie);
    }
    internal static unsafe ISiTOPProxy* GetOpProxy(uint nCookie) {
        return (ISiTOPProxy*)ProxyFor(opProxies, nCookie);
    }
    // Boot service action utilities: the requested machine cookie at 0, its SRAM choice at 4.
    internal static unsafe bool RequestBootWithSram(CSiTBootServiceActionUtilities* self, uint nMachCookie, bool bUseSRAM) {
        *(uint*)self = nMachCookie;
        *(bool*)((nint)self + 4) = bUseSRAM;
        return true;
    }
    internal static unsafe bool RequestSilentBoot(CSiTBootServiceActionUtilities* self, uint nMachCookie, bool bSilentMach) {
        *(uint*)self = nMachCookie;
        return true;
    }
    internal static unsafe bool QueryBootSramUsage(CSiTBootServiceActionUtilities* self, uint nMachCookie, bool* bUseSRAM) {
        if (*(uint*)self != nMachCookie) {
            return false;
        }
        *bUseSRAM = *(bool*)((nint)self + 4);
        return true;
    }
    internal static unsafe bool ResetBootState(CSiTBootServiceActionUtilities* self) {
        *(uint*)self = 0u;
        *(bool*)((nint)self + 4) = false;
        return true;
    }
    internal static unsafe bool ApplyLastBootState(CSiTBootServiceActionUtilities* self, uint nLastBooted, bool bDeleteSRAM) {
        return false;
    }
    internal static unsafe bool CanStartBoot(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootRunning(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootCompleted(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootFailed(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootCancelled(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootPaused(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootRetrying(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootTimedOut(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootIdle(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootWaiting(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool IsBootSuspended(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    // Boot, workdat, NCK, HMI and version data: none is configured here.
    internal static bool IsBootIdValid(uint nBootID, WorkspaceAreaEnum eWorkspaceArea) {
        return false;
    }
    internal static unsafe bool TryGetBootId(uint* rBootID) {
        return false;
    }
    internal static bool IsWorkdatIdValid(uint nWorkdatID, WorkspaceAreaEnum eWorkspaceArea) {
        return false;
    }
    internal static unsafe bool TryGetWorkdatId(uint* rWorkdatID) {
        return false;
    }
    internal static bool IsNckBootAvailable() {
        return false;
    }
    internal static unsafe bool TryGetNckEnvironment(CSiTProcEnvironment* rAdditionalNCKEnvironment) {
        return false;
    }
    internal static unsafe bool TryGetHmiRetryTimeout(uint* rTimeout) {
        return false;
    }
    internal static unsafe bool TryGetHmiTimeout(uint* rTimeout) {
        return false;
    }
    internal static unsafe bool IsProductVersionSupported(CSiTVersion* rProductVersion) {
        return false;
    }
    internal static bool IsFeatureEnabled(uint nFeature) {
        return false;
    }
    internal static void DispatchHint(uint ulHintID, WorkspaceAreaEnum eWorkspaceArea) {
        ShownHint = ulHintID;
    }
    // Machine selection.
    private static uint selectedId;
    private static bool hasSelection;
    internal static bool TrySelectId(uint nSelectedID, WorkspaceAreaEnum eWorkspaceArea) {
        selectedId = nSelectedID;
        hasSelection = true;
        return true;
    }
    internal static unsafe bool TryGetSelectedId(uint* rSelectedID) {
        if (hasSelection) {
            *rSelectedID = selectedId;
        }
        return hasSelection;
    }
    // Controller utilities: the ready flag in the first byte.
    internal static unsafe bool QueryControllerUtilitiesReady(CSiTControllerUtilities* self) {
        return *(bool*)self;
    }
    internal static unsafe bool IsControllerUtilitiesReady(CSiTControllerUtilities* self) {
        return *(bool*)self;
    }
    internal static unsafe void SetControllerUtilitiesReady(CSiTControllerUtilities* self) {
        *(bool*)self = true;
    }
    internal static unsafe void ResetControllerUtilities(CSiTControllerUtilities* self) {
        *(bool*)self = false;
    }
    internal static unsafe uint GetControllerUtilitiesValueA(CSiTControllerUtilities* self) {
        return 0u;
    }
    internal static unsafe uint GetControllerUtilitiesValueB(CSiTControllerUtilities* self) {
        return 0u;
    }
    internal static unsafe bool IsControllerUtilitiesFlagSet(CSiTControllerUtilities* self) {
        return false;
    }
    internal static unsafe bool IsControllerUtilitiesFlagSetB(CSiTControllerUtilities* self) {
        return false;
    }
    internal static unsafe ISiTVersionService* GetVersionService() {
        return null;
    }
    // View-models: the progress view-model's first byte says a close was asked for, which stops
    // the bar; the setting container's says it is done; the setting dialog's first int is its page.
    internal static unsafe void OnInitDialog(CSiTProgressDlgVM* self) {
        *(bool*)self = false;
    }
    internal static unsafe void RequestClose(CSiTProgressDlgVM* self) {
        *(bool*)self = true;
    }
    internal static unsafe void OnDestroy(CSiTProgressDlgVM* self) {
    }
    internal static unsafe bool IsCloseRequested(CSiTProgressDlgVM* self) {
        return *(bool*)self;
    }
    internal static unsafe bool IsDone(CSiTSettingContainerDlgVM* self) {
        return *(bool*)self;
    }
    internal static unsafe void SelectSettingPage(CSiTSettingDlgVM* self, int nSel) {
        *(int*)self = nSel;
    }
    // Wizard page base.
    internal static unsafe void DoDataExchange(CSiTFrameWizardPage* self, CDataExchange* pDX) {
    }
    internal static unsafe CRuntimeClass* GetWizardPageThisClass() {
        return (CRuntimeClass*)wizardPageRuntimeClass;
    }
}
