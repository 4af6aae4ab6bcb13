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
    internal static unsafe void* baj = (void*)Marshal.AllocHGlobal(4), bal = (void*)Marshal.AllocHGlobal(4);
    internal static readonly Dictionary<nint, List<nint>> GuiListeners = new Dictionary<nint, List<nint>>();
    internal static readonly Dictionary<uint, bool> ShownMediators = new Dictionary<uint, bool>();
    private static readonly Dictionary<uint, nint> simProxies = new Dictionary<uint, nint>(), opProxies = new Dictionary<uint, nint>();
    private static readonly nint wizardPageRuntimeClass = Marshal.AllocHGlobal(4);
    internal static uint ShownHint;

    // GUI observer.
    internal static unsafe void gel(CSiTAbidinglyGUIObserver* self, ISiTGUIListener* pIListener) {
        if (!GuiListeners.TryGetValue((nint)self, out List<nint> listeners)) {
            GuiListeners[(nint)self] = listeners = new List<nint>();
        }
        if (!listeners.Contains((nint)pIListener)) {
            listeners.Add((nint)pIListener);
        }
    }
    internal static unsafe void gek(CSiTAbidinglyGUIObserver* self, ISiTGUIListener* pIListener) {
        if (GuiListeners.TryGetValue((nint)self, out List<nint> listeners)) {
            listeners.Remove((nint)pIListener);
        }
    }
    // Mediators: a mediator keeps the window it is bound to in its first int; shown or hidden
    // by cookie.
    internal static unsafe void gfn(CSiTWPFMachiningAreaCtrlMediator* self, HWND__* hWnd) {
        *(int*)self = (int)hWnd;
    }
    internal static unsafe HWND__* gen(CSiTWPFMachiningAreaCtrlMediator* self) {
        return (HWND__*)*(int*)self;
    }
    internal static void gfo(int nCookie, bool bShow) {
        ShownMediators[(uint)nCookie] = bShow;
    }
    internal static void gfp(uint nCookie, bool bShow) {
        ShownMediators[nCookie] = bShow;
    }
    internal static unsafe HWND__* gep(CSiTFrameViewUtilities* self) {
        return null;
    }
    internal static unsafe HWND__* geo(CSiTFrameViewUtilities* self) {
        return null;
    }
    // Proxies: one per machine cookie.
    private static unsafe void* ProxyFor(Dictionary<uint, nint> proxies, uint nCookie) {
        if (!proxies.TryGetValue(nCookie, out nint proxy)) {
            proxies[nCookie] = proxy = (nint)@new(4u);
        }
        return (void*)proxy;
    }
    internal static unsafe ISiTLSimProxy* ger(uint nCookie) {
        return (ISiTLSimProxy*)ProxyFor(simProxies, nCookie);
    }
    internal static unsafe ISiTOPProxy* geq(uint nCookie) {
        return (ISiTOPProxy*)ProxyFor(opProxies, nCookie);
    }
    // Boot service action utilities: the requested machine cookie at 0, its SRAM choice at 4.
    internal static unsafe bool ghv(CSiTBootServiceActionUtilities* self, uint nMachCookie, bool bUseSRAM) {
        *(uint*)self = nMachCookie;
        *(bool*)((nint)self + 4) = bUseSRAM;
        return true;
    }
    internal static unsafe bool ghu(CSiTBootServiceActionUtilities* self, uint nMachCookie, bool bSilentMach) {
        *(uint*)self = nMachCookie;
        return true;
    }
    internal static unsafe bool ght(CSiTBootServiceActionUtilities* self, uint nMachCookie, bool* bUseSRAM) {
        if (*(uint*)self != nMachCookie) {
            return false;
        }
        *bUseSRAM = *(bool*)((nint)self + 4);
        return true;
    }
    internal static unsafe bool gho(CSiTBootServiceActionUtilities* self) {
        *(uint*)self = 0u;
        *(bool*)((nint)self + 4) = false;
        return true;
    }
    internal static unsafe bool ghm(CSiTBootServiceActionUtilities* self, uint nLastBooted, bool bDeleteSRAM) {
        return false;
    }
    internal static unsafe bool ghs(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghr(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghq(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghp(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghn(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghl(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghk(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghj(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghi(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghh(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    internal static unsafe bool ghg(CSiTBootServiceActionUtilities* self) {
        return false;
    }
    // Boot, workdat, NCK, HMI and version data: none is configured here.
    internal static bool ghz(uint nBootID, WorkspaceAreaEnum eWorkspaceArea) {
        return false;
    }
    internal static unsafe bool ghy(uint* rBootID) {
        return false;
    }
    internal static bool gih(uint nWorkdatID, WorkspaceAreaEnum eWorkspaceArea) {
        return false;
    }
    internal static unsafe bool gii(uint* rWorkdatID) {
        return false;
    }
    internal static bool gil() {
        return false;
    }
    internal static unsafe bool gim(CSiTProcEnvironment* rAdditionalNCKEnvironment) {
        return false;
    }
    internal static unsafe bool giu(uint* rTimeout) {
        return false;
    }
    internal static unsafe bool giv(uint* rTimeout) {
        return false;
    }
    internal static unsafe bool fsk(CSiTVersion* rProductVersion) {
        return false;
    }
    internal static bool fpl(uint nFeature) {
        return false;
    }
    internal static void fsp(uint ulHintID, WorkspaceAreaEnum eWorkspaceArea) {
        ShownHint = ulHintID;
    }
    // Machine selection.
    private static uint selectedId;
    private static bool hasSelection;
    internal static bool fxp(uint nSelectedID, WorkspaceAreaEnum eWorkspaceArea) {
        selectedId = nSelectedID;
        hasSelection = true;
        return true;
    }
    internal static unsafe bool fxq(uint* rSelectedID) {
        if (hasSelection) {
            *rSelectedID = selectedId;
        }
        return hasSelection;
    }
    // Controller utilities: the ready flag in the first byte.
    internal static unsafe bool fxr(CSiTControllerUtilities* self) {
        return *(bool*)self;
    }
    internal static unsafe bool fyh(CSiTControllerUtilities* self) {
        return *(bool*)self;
    }
    internal static unsafe void fxs(CSiTControllerUtilities* self) {
        *(bool*)self = true;
    }
    internal static unsafe void fyi(CSiTControllerUtilities* self) {
        *(bool*)self = false;
    }
    internal static unsafe uint fyo(CSiTControllerUtilities* self) {
        return 0u;
    }
    internal static unsafe uint fyn(CSiTControllerUtilities* self) {
        return 0u;
    }
    internal static unsafe bool fye(CSiTControllerUtilities* self) {
        return false;
    }
    internal static unsafe bool fyd(CSiTControllerUtilities* self) {
        return false;
    }
    internal static unsafe ISiTVersionService* fyf() {
        return null;
    }
    // View-models: the progress view-model's first byte says a close was asked for, which stops
    // the bar; the setting container's says it is done; the setting dialog's first int is its page.
    internal static unsafe void gmm(CSiTProgressDlgVM* self) {
        *(bool*)self = false;
    }
    internal static unsafe void gmk(CSiTProgressDlgVM* self) {
        *(bool*)self = true;
    }
    internal static unsafe void gml(CSiTProgressDlgVM* self) {
    }
    internal static unsafe bool gme(CSiTProgressDlgVM* self) {
        return *(bool*)self;
    }
    internal static unsafe bool gnf(CSiTSettingContainerDlgVM* self) {
        return *(bool*)self;
    }
    internal static unsafe void gnl(CSiTSettingDlgVM* self, int nSel) {
        *(int*)self = nSel;
    }
    // Wizard page base.
    internal static unsafe void gor(CSiTFrameWizardPage* self, CDataExchange* pDX) {
    }
    internal static unsafe CRuntimeClass* gou() {
        return (CRuntimeClass*)wizardPageRuntimeClass;
    }
}
