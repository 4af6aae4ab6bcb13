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
    internal static unsafe bool fdf(CFaTMainFrameVM* self) {
        return MainFrameMayClose;
    }
    internal static unsafe void die(CFaTMainFrame* self) {
        // The toolbar at offset 272 (AFX_IDW_TOOLBAR).
        CreateHostWindow((CWnd*)((nint)self + 272), (CWnd*)self, 59392);
    }
    internal static unsafe void dif(CFaTMainFrame* self) {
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
    internal static unsafe MachTechnoEnum dmq(CFaTController* self) {
        RecordNativeCall(nameof(dmq), self, 0);
        return (MachTechnoEnum)0;
    }
    internal static unsafe void fju(CFaTKbHandler* self) {
        RecordNativeCall(nameof(fju), self, 0);
    }
    internal static unsafe void fjv(CFaTKbHandler* self) {
        RecordNativeCall(nameof(fjv), self, 0);
    }
    internal static unsafe void fjw(CFaTKbHandler* self) {
        RecordNativeCall(nameof(fjw), self, 0);
    }
    internal static unsafe void fjx(CFaTKbHandler* self) {
        RecordNativeCall(nameof(fjx), self, 0);
    }
    internal static unsafe void fiu(CFaTActivationDlgProxy* self, HWND__* hOwner) {
        RecordNativeCall(nameof(fiu), self, (nint)hOwner);
    }
    internal static unsafe void fjl(CFaTVersionInfoDlgProxy* self, HWND__* hOwner) {
        RecordNativeCall(nameof(fjl), self, (nint)hOwner);
    }
    internal static unsafe void dhc(CFaTAboutDlgVisitor* self, ISiTAboutDlg* rDlg) {
        RecordNativeCall(nameof(dhc), self, (nint)rDlg);
    }
    internal static unsafe void ezy(CFaTMachListWzPage* self, bool bNoSelection) {
        RecordNativeCall(nameof(ezy), self, bNoSelection ? 1 : 0);
    }
    // Exit functions queued by the module's initializers.
    internal static unsafe void efg() {
        RecordNativeCall(nameof(efg), null, 0);
    }
    internal static unsafe void ehb() {
        RecordNativeCall(nameof(ehb), null, 0);
    }
    internal static unsafe void dsu() {
        RecordNativeCall(nameof(dsu), null, 0);
    }
}
