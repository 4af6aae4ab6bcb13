// Stand-in for the program's native C++ half, which this source does not hold. Each member records
// that it was asked to act, on which object and with what argument, which is all that its callers
// show of it. The main frame's view-model lets the frame close unless MainFrameMayClose is cleared;
// the frame's native set-up creates its two control bars.
using System.Collections.Generic;

internal partial class Module1 {
    internal static readonly List<(string Name, nint Self, nint Argument)> NativeCalls = new List<(string, nint, nint)>();
    internal static bool MainFrameMayClose = true;

    private static unsafe void RecordNativeCall(string name, void* self, nint argument) {
        NativeCalls.Add((name, (nint)self, argument));
    }
    internal static unsafe bool CanClose(CFaTMainFrameVM* self) {
        return MainFrameMayClose;
    }
    internal static unsafe void CreateToolBar(CFaTMainFrame* self) {
        // The toolbar at offset 272 (AFX_IDW_TOOLBAR).
        CreateHostWindow((CWnd*)((nint)self + 272), (CWnd*)self, 59392);
    }
    internal static unsafe void CreateStatusBar(CFaTMainFrame* self) {
        // The status bar at offset 476 (AFX_IDW_STATUS_BAR).
        CreateHostWindow((CWnd*)((nint)self + 476), (CWnd*)self, 59393);
    }
    internal static unsafe void dvc(CFalcoTrainView* self) {
        RecordNativeCall(nameof(dvc), self, 0);
    }
    internal static unsafe void dly(CFaTController* self) {
        RecordNativeCall(nameof(dly), self, 0);
    }
    internal static unsafe void dlz(CFaTController* self) {
        RecordNativeCall(nameof(dlz), self, 0);
    }
    internal static unsafe void dmb(CFaTController* self) {
        RecordNativeCall(nameof(dmb), self, 0);
    }
    internal static unsafe void dmc(CFaTController* self) {
        RecordNativeCall(nameof(dmc), self, 0);
    }
    internal static unsafe void dmd(CFaTController* self) {
        RecordNativeCall(nameof(dmd), self, 0);
    }
    internal static unsafe void dme(CFaTController* self) {
        RecordNativeCall(nameof(dme), self, 0);
    }
    internal static unsafe void dmf(CFaTController* self) {
        RecordNativeCall(nameof(dmf), self, 0);
    }
    internal static unsafe MachTechnoEnum GetMachTechnoNative(CFaTController* self) {
        RecordNativeCall(nameof(GetMachTechnoNative), self, 0);
        return (MachTechnoEnum)0;
    }
    internal static unsafe void EnableKbHandler(CFaTKbHandler* self) {
        RecordNativeCall(nameof(EnableKbHandler), self, 0);
    }
    internal static unsafe void DisableKbHandler(CFaTKbHandler* self) {
        RecordNativeCall(nameof(DisableKbHandler), self, 0);
    }
    internal static unsafe void ActivateKbHandler(CFaTKbHandler* self) {
        RecordNativeCall(nameof(ActivateKbHandler), self, 0);
    }
    internal static unsafe void DeactivateKbHandler(CFaTKbHandler* self) {
        RecordNativeCall(nameof(DeactivateKbHandler), self, 0);
    }
    internal static unsafe void UpdateActivationDialog(CFaTActivationDlgProxy* self, HWND__* hOwner) {
        RecordNativeCall(nameof(UpdateActivationDialog), self, (nint)hOwner);
    }
    internal static unsafe void ShowVersionInfoDialog(CFaTVersionInfoDlgProxy* self, HWND__* hOwner) {
        RecordNativeCall(nameof(ShowVersionInfoDialog), self, (nint)hOwner);
    }
    internal static unsafe void VisitAboutDlgNative(CFaTAboutDlgVisitor* self, ISiTAboutDlg* rDlg) {
        RecordNativeCall(nameof(VisitAboutDlgNative), self, (nint)rDlg);
    }
    internal static unsafe void OnMachSelectionChanged(CFaTMachListWzPage* self, bool bNoSelection) {
        RecordNativeCall(nameof(OnMachSelectionChanged), self, bNoSelection ? 1 : 0);
    }
    // Exit functions queued by the module's initializers.
    internal static unsafe void ExitHandler() {
        RecordNativeCall(nameof(ExitHandler), null, 0);
    }
    internal static unsafe void ExitHandlerAlt() {
        RecordNativeCall(nameof(ExitHandlerAlt), null, 0);
    }
    internal static unsafe void AtExitCallback() {
        RecordNativeCall(nameof(AtExitCallback), null, 0);
    }
}
