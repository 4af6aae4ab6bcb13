/*
 * Declares the program's own native classes as opaque blocks of fixed size and gives Module1 the
 * functions that construct and describe them. The two constructors take memory the caller has
 * already allocated, zero all of it with memset (2036 bytes for the view, 632 for the main frame)
 * and hand back the same pointer. The ThisClass and ThisMessageMap accessors each return a static
 * 4-byte block that is allocated once, when Module1's statics are initialised. Every call for one
 * class therefore yields the same address, so callers can tell classes apart by pointer identity.
 */
using System.Runtime.InteropServices;

// The program's own native classes. Module1 reaches them only through pointers, at the offsets its
// members name, so each is an opaque block; the view and the main frame have the sizes their
// factories allocate.
[StructLayout(LayoutKind.Sequential, Size = 2036)]
internal struct CFalcoTrainView { }
[StructLayout(LayoutKind.Sequential, Size = 632)]
internal struct CFaTMainFrame { }
/// <summary>
/// These structs have no fields and no Size, so C# gives each a sizeof of 1. Pointers to them only
/// carry a type, and sizeof must not be used to allocate one.
/// </summary>
internal struct CFalcoTrainDoc { }
internal struct CFaTAboutDlg { }
internal struct CFaTAboutDlgVisitor { }
internal struct CFaTActivationDlgProxy { }
internal struct CFaTBootServiceActionProvider { }
internal struct CFaTBootServiceDataProvider { }
internal struct CFaTController { }
internal struct CFaTDeleteWarningDlg { }
internal struct CFaTHMIBootDataProvider { }
internal struct CFaTHelpService { }
internal struct CFaTHintDispatcher { }
internal struct CFaTKbHandler { }
internal struct CFaTKeyboardService { }
internal struct CFaTLngUpdateDataProvider { }
internal struct CFaTLngUpdateDlg { }
internal struct CFaTMachHandlerDataProvider { }
internal struct CFaTMachHandlerService { }
internal struct CFaTMachListWzPage { }
internal struct CFaTMainFrameVM { }
internal struct CFaTNCKBootDataProvider { }
internal struct CFaTPanelLayout { }
internal struct CFaTProgressDlg { }
internal struct CFaTSettingContainerDlg { }
internal struct CFaTSettingDlg { }
internal struct CFaTSettingHintsDlg { }
internal struct CFaTSettingLanguageDlg { }
internal struct CFaTSettingMachGeneralDlg { }
internal struct CFaTSettingWzPage { }
internal struct CFaTStartWzPage { }
internal struct CFaTUserDataStrategy { }
internal struct CFaTVersionInfoDlgProxy { }
internal struct CFaTWorkdatServiceDataProvider { }
internal struct IFaTActivationService { }

internal partial class Module1 {
    // One static block per class stands for its runtime class and its message map.
    private static readonly nint viewRuntimeClass = Marshal.AllocHGlobal(4), viewMessageMap = Marshal.AllocHGlobal(4),
        docRuntimeClass = Marshal.AllocHGlobal(4), mainFrameRuntimeClass = Marshal.AllocHGlobal(4),
        mainFrameMessageMap = Marshal.AllocHGlobal(4), lngUpdateDlgMessageMap = Marshal.AllocHGlobal(4),
        progressDlgMessageMap = Marshal.AllocHGlobal(4), machListWzPageMessageMap = Marshal.AllocHGlobal(4);
    /// <summary>
    /// The memory must span at least 2036 bytes, because memset writes every one of them. Because
    /// memset returns its destination, the result is the argument itself.
    /// </summary>
    internal static unsafe CFalcoTrainView* ConstructFalcoTrainView(CFalcoTrainView* memory) {
        return (CFalcoTrainView*)memset(memory, 0, (uint)sizeof(CFalcoTrainView));
    }
    /// <summary>
    /// Same contract as the view constructor, with 632 bytes.
    /// </summary>
    internal static unsafe CFaTMainFrame* ConstructMainFrame(CFaTMainFrame* memory) {
        return (CFaTMainFrame*)memset(memory, 0, (uint)sizeof(CFaTMainFrame));
    }
    /// <summary>
    /// These accessors return the address of a block from the static initialisers and never write
    /// to it. AllocHGlobal leaves those 4 bytes uninitialised, so only the address is meaningful.
    /// </summary>
    internal static unsafe CRuntimeClass* GetViewThisClass() {
        return (CRuntimeClass*)viewRuntimeClass;
    }
    internal static unsafe AFX_MSGMAP* GetViewThisMessageMap() {
        return (AFX_MSGMAP*)viewMessageMap;
    }
    internal static unsafe CRuntimeClass* GetDocThisClass() {
        return (CRuntimeClass*)docRuntimeClass;
    }
    internal static unsafe CRuntimeClass* GetMainFrameThisClass() {
        return (CRuntimeClass*)mainFrameRuntimeClass;
    }
    internal static unsafe AFX_MSGMAP* GetMainFrameThisMessageMap() {
        return (AFX_MSGMAP*)mainFrameMessageMap;
    }
    internal static unsafe AFX_MSGMAP* GetLngUpdateDlgThisMessageMap() {
        return (AFX_MSGMAP*)lngUpdateDlgMessageMap;
    }
    internal static unsafe AFX_MSGMAP* GetProgressDlgThisMessageMap() {
        return (AFX_MSGMAP*)progressDlgMessageMap;
    }
    internal static unsafe AFX_MSGMAP* GetMachListWzPageThisMessageMap() {
        return (AFX_MSGMAP*)machListWzPageMessageMap;
    }
}
