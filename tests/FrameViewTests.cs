/*
 * Covers the main frame, the view, the controller and the small services around them, each reached
 * through Module1 on native blocks or on frames and views made by Native. The control bars of the
 * frame live at offsets 272 and 476, and the view is reached through its interface 156 bytes in.
 * Calls into native code are recorded in Module1.NativeCalls with their name and self pointer, so
 * forwarding is checked by comparing names and pointers. Module1.MainFrameMayClose and the other
 * Module1 tables are static and shared across tests, so a test that changes the flag sets it back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ATL;
using Xunit;

public unsafe class FrameViewTests {
    [Fact]
    public void MainFrameIsCreatedWithItsBarsAndClosesWithTheViewModelsConsent() {
        CFaTMainFrame* frame = (CFaTMainFrame*)Module1.CreateMainFrame();
        tagCREATESTRUCTW createStruct;
        int* fields = (int*)&createStruct;
        // Every bit of the ints at index 8 and 11 is set, so any bit that gets cleared shows.
        fields[8] = -1;
        fields[11] = -1;
        // The call returns 1 and clears only bit 0x8000 from the first int and bit 0x200 from the
        // second.
        Assert.Equal(1, Module1.PreCreateMainFrame(frame, &createStruct));
        Assert.Equal(~0x8000, fields[8]);
        Assert.Equal(~0x200, fields[11]);
        // The host window has to exist first; without one the create fails with -1. Here
        // OnMainFrameCreate returns 0 and makes both bars.
        Module1.CreateHostWindow((CWnd*)frame, null, 0);
        Assert.Equal(0, Module1.OnMainFrameCreate(frame, &createStruct));
        Assert.NotNull(Native.Host((byte*)frame + 272));
        Assert.NotNull(Native.Host((byte*)frame + 476));
        // With the consent of the view model, closing destroys the host window.
        Module1.OnMainFrameClose(frame);
        Assert.Null(Native.Host(frame));
    }

    [Fact]
    public void MainFrameRefusalsAndSessionEnd() {
        CFaTMainFrame* frame = (CFaTMainFrame*)Module1.CreateMainFrame();
        // A null create struct is refused with 0.
        Assert.Equal(0, Module1.PreCreateMainFrame(frame, null));
        // The base create fails without a window, and the bars are then not made.
        Assert.Equal(-1, Module1.OnMainFrameCreate(frame, null));
        // The handle 32 bytes into the first bar stays 0.
        Assert.Equal(0, *(int*)((byte*)frame + 272 + 32));

        frame = Native.MainFrame();
        // The flag is static, so the finally block restores it even if an assert fails.
        Module1.MainFrameMayClose = false;
        try {
            // While closing is refused, neither a close nor an ending session destroys the window.
            Module1.OnMainFrameClose(frame);
            Module1.OnMainFrameEndSession(frame, 1);
            Assert.NotNull(Native.Host(frame));
        } finally {
            Module1.MainFrameMayClose = true;
        }
        // A session end with 0 keeps the window; with 1 the window is destroyed.
        Module1.OnMainFrameEndSession(frame, 0);
        Assert.NotNull(Native.Host(frame));
        Module1.OnMainFrameEndSession(frame, 1);
        Assert.Null(Native.Host(frame));
    }

    [Fact]
    public void MenuKeepsOneSeparatorInEachRun() {
        CMenu* menu = Native.Block<CMenu>(8);
        // The handle of the menu is stored 4 bytes in, and its items are kept in Module1.Menus,
        // with 0 marking a separator.
        int handle = Module1.NewHandle();
        *(int*)((byte*)menu + 4) = handle;
        Module1.Menus[handle] = new List<uint> { 0, 0, 0, 5, 0, 6, 0, 0 };
        // Each run of separators shrinks to one, including the runs at both ends, so
        // {0,0,0,5,0,6,0,0} becomes {0,5,0,6,0}; a null menu is ignored.
        Module1.RemoveDuplicateSeparators(null, menu);
        Assert.Equal(new uint[] { 0, 5, 0, 6, 0 }, Module1.Menus[handle]);
        Module1.RemoveDuplicateSeparators(null, null);
    }

    [Fact]
    public void ToolBarImageListsAreSwappedEachInItsOwnSlot() {
        CToolBarCtrl* toolBar = Native.Window<CToolBarCtrl>(64);
        CImageList* first = Native.Block<CImageList>(8), second = Native.Block<CImageList>(8);
        *(int*)((byte*)first + 4) = 71;
        *(int*)((byte*)second + 4) = 72;
        // Each setter returns the list its own slot held before, which is null the first time.
        Assert.True(Module1.SetToolBarImageList(toolBar, first) == null);
        Assert.True(Module1.SetToolBarHotImageList(toolBar, second) == null);
        // Clearing the normal slot returns first (71), and putting first in the hot slot returns
        // second (72). The normal slot then returns null, since it was cleared.
        Assert.Equal(71, *(int*)((byte*)Module1.SetToolBarImageList(toolBar, null) + 4));
        Assert.Equal(72, *(int*)((byte*)Module1.SetToolBarHotImageList(toolBar, first) + 4));
        Assert.True(Module1.SetToolBarImageList(toolBar, second) == null);
    }

    [Fact]
    public void ViewIsCreatedShowsTheSplashAndBindsItsMediatorToItsWindow() {
        CFaTMainFrame* frame = Native.MainFrame();
        CFalcoTrainView* view = Native.View(frame);
        // A view inside a frame creates with 0, sets the splash to close itself and makes the
        // native call "dvc" with the view.
        Assert.Equal(0, Module1.OnCreate(view, null));
        Assert.True(Siemens.SinuTrain.FalcoTrainWPF.FaTSplashScreen.Shown.AutoClose);
        Assert.Equal(("dvc", (nint)view, (nint)0), Native.LastNativeCall());
        // The mediator 2012 bytes in reports the window handle of the view, read from offset 32.
        Assert.Equal(*(int*)((byte*)view + 32), (int)Module1.GetMediatorWindow((CSiTWPFMachiningAreaCtrlMediator*)((byte*)view + 2012)));
        Assert.True(Module1.GetMachiningAreaHandle(view) == null);
        Assert.True(Module1.GetFrameUtilitiesHandle(view) == null);
        tagCREATESTRUCTW createStruct;
        Assert.Equal(1, Module1.PreCreateWindow(view, &createStruct));
        // A view made outside any frame fails its create with -1.
        Assert.Equal(-1, Module1.OnCreate((CFalcoTrainView*)Module1.CreateFalcoTrainView(), null));
    }

    [Fact]
    public void ControlBarsAndTheMediatorAreShownAndHiddenTogether() {
        CFaTMainFrame* frame = Native.MainFrame();
        CFalcoTrainView* view = Native.View(frame);
        *(uint*)((byte*)view + 2020) = 4711;
        CFalcoTrainView* viewInterface = (CFalcoTrainView*)((byte*)view + 156);
        // Show and hide go through the interface 156 bytes in and switch both frame bars and the
        // mediator together.
        Module1.ShowControlBars(viewInterface);
        Assert.True(Native.Host((byte*)frame + 272).Visible && Native.Host((byte*)frame + 476).Visible);
        Assert.True(Module1.ShownMediators[4711]);
        Module1.HideControlBars(viewInterface);
        Assert.False(Native.Host((byte*)frame + 272).Visible || Native.Host((byte*)frame + 476).Visible);
        Assert.False(Module1.ShownMediators[4711]);

        // A view outside any frame still updates its mediator; a zero cookie leaves it alone.
        CFalcoTrainView* lone = Native.Window<CFalcoTrainView>(2036);
        *(uint*)((byte*)lone + 2020) = 4712;
        Module1.ShowControlBars((CFalcoTrainView*)((byte*)lone + 156));
        Assert.True(Module1.ShownMediators[4712]);
        int known = Module1.ShownMediators.Count;
        Module1.ShowControlBars((CFalcoTrainView*)((byte*)Native.Window<CFalcoTrainView>(2036) + 156));
        // The count is unchanged, so a zero cookie adds no entry.
        Assert.Equal(known, Module1.ShownMediators.Count);
    }

    [Fact]
    public void ViewServesItsProxiesListenersDialogsAndBrushes() {
        CFaTMainFrame* frame = Native.MainFrame();
        CFalcoTrainView* view = Native.View(frame);
        // Proxies by the cookie at 556, none for a zero cookie.
        Assert.True(Module1.GetSimProxy(view) == null && Module1.GetOpProxy(view) == null);
        *(uint*)((byte*)view + 556) = 3;
        // The same proxy comes back on each call, and the other proxy is a different one.
        Assert.True(Module1.GetSimProxy(view) == Module1.GetSimProxy(view));
        Assert.True(Module1.GetOpProxy(view) != null && (void*)Module1.GetOpProxy(view) != (void*)Module1.GetSimProxy(view));

        ISiTGUIListener* listener = Native.Block<ISiTGUIListener>(4);
        // A listener added twice is kept once in the list keyed by the view address plus 628, and
        // removing it empties that list.
        Module1.AddGuiListener(view, listener);
        Module1.AddGuiListener(view, listener);
        Assert.Equal(new[] { (nint)listener }, Module1.GuiListeners[(nint)view + 628]);
        Module1.RemoveGuiListener(view, listener);
        Assert.Empty(Module1.GuiListeners[(nint)view + 628]);

        Module1.UpdateActivationDialog((CFalcoTrainView*)((byte*)view + 156));
        // The native call gets the member 1024 bytes past the interface, together with the window
        // handle of the view.
        Assert.Equal(("UpdateActivationDialog", (nint)view + 156 + 1024, (nint)(*(int*)((byte*)view + 32))), Native.LastNativeCall());
        *(nint*)((byte*)view + 1844) = 99;
        // The progress client is the value at offset 1844, returned as it is.
        Assert.Equal(99, (nint)Module1.GetProgressClient(view));

        // The view's own brush is laid out for 32 bits; the default path is the base's brush.
        HBRUSH__* brush = Module1.OnCtlColor(view, null, (CWnd*)frame, 0);
        Assert.Equal(0xF0F0F0, Module1.GdiObjects[(int)brush]);
        Assert.True(Module1.OnCtlColor(view, null, (CWnd*)view, 0) == brush);
        CBrush* own = Native.Block<CBrush>(8);
        // Attaching returns 1 and records the colour under the handle stored 4 bytes in.
        Assert.Equal(1, Module1.AttachSolidBrush(own, 0x123456));
        Assert.Equal(0x123456, Module1.GdiObjects[*(int*)((byte*)own + 4)]);
        CPoint* point = Native.Block<CPoint>(8);
        // The point gets x and then y, and the call returns the point.
        Assert.True(Module1.InitializePoint(point, 3, -4) == point);
        Assert.Equal(new[] { 3, -4 }, new[] { ((int*)point)[0], ((int*)point)[1] });
    }

    [Fact]
    public void AccessibilityGoesToTheViewsWindow() {
        CFormView* view = Native.Window<CFormView>(2036);
        Native.Host(view).Text = "view";
        Native.Host(view).Rect = new tagRECT { left = 10, top = 20, right = 110, bottom = 70 };
        // Two child lookups give the view the two children that are counted.
        Module1.GetDlgItem((CWnd*)view, 1);
        Module1.GetDlgItem((CWnd*)view, 2);
        int count, x, y, width, height;
        Assert.Equal(0, Module1.GetAccessibleChildCount(view, &count));
        Assert.Equal(2, count);
        // The location is the left and top of the window rectangle, with width 110-10=100 and
        // height 70-20=50.
        Assert.Equal(0, Module1.GetAccessibleLocation(view, &x, &y, &width, &height, default));
        Assert.Equal(new[] { 10, 20, 100, 50 }, new[] { x, y, width, height });
        // A point inside the rectangle answers 0, and one to the left of it answers 1.
        Assert.Equal(0, Module1.AccessibleHitTest(view, 50, 30, null));
        Assert.Equal(1, Module1.AccessibleHitTest(view, 5, 30, null));
        char* name;
        // The accessible name is the window text.
        Assert.Equal(0, Module1.GetAccessibleName(view, default, &name));
        Assert.Equal("view", new string(name));
        IDispatch* child;
        Assert.Equal(1, Module1.GetAccessibleChild(view, default, &child));
    }

    [Fact]
    public void DocumentReportsItsModifiedFlagAsZeroOrOne() {
        CFalcoTrainDoc* document = Native.Block<CFalcoTrainDoc>(80);
        // Any nonzero flag, here 2, reads back as 1.
        Module1.SetDocumentModified((CDocument*)document, 2);
        Assert.Equal(1, Module1.IsDocumentModified(document));
        Module1.SetDocumentModified((CDocument*)document, 0);
        Assert.Equal(0, Module1.IsDocumentModified(document));
    }

    [Fact]
    public void ControllerHandsOutItsServicesAndHandlesGuiEvents() {
        CFaTController* controller = Native.Block<CFaTController>(600);
        // Each getter reads the int at its own offset; storing 1000 plus the offset makes any
        // mix-up visible.
        int[] offsets = { 28, 32, 36, 40, 44, 48, 52, 56, 60, 64, 68, 528, 532 };
        foreach (int offset in offsets) {
            *(int*)((byte*)controller + offset) = 1000 + offset;
        }
        Assert.Equal(offsets.Select(offset => (nint)(1000 + offset)), new[] {
            (nint)Module1.GetMachHandlerService(controller), (nint)Module1.GetActivationService(controller),
            (nint)Module1.GetResourceProvider(controller), (nint)Module1.GetGuiCommandServer(controller),
            (nint)Module1.GetMachineGateway(controller), (nint)Module1.GetWorkdatService(controller),
            (nint)Module1.GetPlcActionProvider(controller), (nint)Module1.GetBootService(controller),
            (nint)Module1.GetMachHandler(controller), (nint)Module1.GetBtssService(controller),
            (nint)Module1.GetHelpService(controller), (nint)Module1.GetNckController(controller),
            (nint)Module1.GetHmiController(controller) });
        // The language update controller is the object embedded at offset 80, returned by address
        // rather than read from a field.
        Assert.Equal((nint)controller + 80, (nint)Module1.GetLngUpdateController(controller));

        // The listener interface sits 4 bytes in; the utilities' ready flag answers event 5.
        CFaTController* listener = (CFaTController*)((byte*)controller + 4);
        // Event 5 answers 1 while the utilities are not ready, and 0 once event 4 with 10 has made
        // them ready; the reset clears that state again.
        Assert.Equal(1, (int)Module1.HandleGuiEvent(listener, (GUIEventEnum)5, 1));
        Assert.False(Module1.IsControllerUtilitiesReady(controller));
        Module1.HandleGuiEvent(listener, (GUIEventEnum)4, 10);
        Assert.True(Module1.IsControllerUtilitiesReady(controller));
        Assert.Equal(0, (int)Module1.HandleGuiEvent(listener, (GUIEventEnum)5, 1));
        Module1.ResetControllerUtilities(controller);
        Assert.False(Module1.IsControllerUtilitiesReady(controller));

        var handled = new List<string>();
        // All nine events answer Continue. Only native calls whose self is the controller get
        // their name recorded, and any other call would show as "?".
        foreach (var (theEvent, lParam) in new[] { (4, 2u), (4, 1u), (4, 9u), (4, 11u), (5, 2u), (9, 2u), (9, 1u), (4, 3u), (7, 1u) }) {
            int before = Module1.NativeCalls.Count;
            Assert.Equal(GUIListenerResultEnum.GUIResultContinue, Module1.HandleGuiEvent(listener, (GUIEventEnum)theEvent, lParam));
            handled.AddRange(Module1.NativeCalls.Skip(before).Select(call => call.Self == (nint)controller ? call.Name : "?"));
        }
        // The nine events lead to seven calls in this order, all on the controller.
        Assert.Equal(new[] { "dly", "dlz", "dmb", "dmc", "dmf", "dme", "dmd" }, handled);

        // With no instance passed, the selected id is held outside any object and reads back as
        // 42.
        Assert.True(Module1.TrySelectId(null, 42));
        uint selected;
        Assert.True(Module1.TryGetSelectedId(null, &selected));
        Assert.Equal(42u, selected);
        // The interface 12 bytes in forwards to the native call with the controller itself.
        Module1.GetMachTechno((CFaTController*)((byte*)controller + 12));
        Assert.Equal(("GetMachTechnoNative", (nint)controller, (nint)0), Native.LastNativeCall());
    }

    [Fact]
    public void BootProviderForwardsToItsUtilitiesAndResetsOnEventEleven() {
        CFaTBootServiceActionProvider* provider = Native.Block<CFaTBootServiceActionProvider>(32);
        bool useSram;
        // Requests are remembered per id: id 5 reads back true with SRAM use on, and an id never
        // requested reads false.
        Assert.True(Module1.RequestBootWithSram(provider, 5, true));
        Assert.True(Module1.QueryBootSramUsage(provider, 5, &useSram) && useSram);
        Assert.False(Module1.QueryBootSramUsage(provider, 6, &useSram));
        // A selection change event leaves the stored requests alone.
        Module1.OnSiTEvent(provider, SiTEventEnum.SiTEventSelListItemChanged, 0);
        Assert.True(Module1.QueryBootSramUsage(provider, 5, &useSram));
        // Event 11 resets the utilities seen 4 bytes in, whose state overlaps the cookie at 8.
        Module1.OnSiTEvent(provider, (SiTEventEnum)11, 0);
        Assert.False(Module1.QueryBootSramUsage(provider, 5, &useSram));
        // ResetBootState returns true and forgets the silent boot request for id 7.
        Assert.True(Module1.RequestSilentBoot(provider, 7, true));
        Assert.True(Module1.ResetBootState(provider));
        Assert.False(Module1.QueryBootSramUsage(provider, 7, &useSram));
        // Both answer true without any setup.
        Assert.True(Module1.IsBootActionAllowed(provider, 0) && Module1.IsSramEnabled(provider));
    }

    [Fact]
    public void DataProvidersAnswerTheirFixedValuesAndForwardTheRest() {
        NCTypeInfoEnum type;
        // Without an instance, the NC type is fixed at 2, and the language update and boot queries
        // all answer false.
        Assert.True(Module1.GetNcTypeInfo(null, &type));
        Assert.Equal(2, (int)type);
        Assert.False(Module1.CanApplyLngUpdate(null));
        Assert.False(Module1.IsLngUpdateEnabled(null));
        Assert.False(Module1.IsBootIdValid(null, 1) || Module1.IsNckBootAvailable(null));
        // The hint id is passed on to Module1.ShownHint.
        Module1.DispatchHint(null, 17);
        Assert.Equal(17u, Module1.ShownHint);
    }

    [Fact]
    public void KeyboardHandlerFollowsDialogActivationOnlyWhileEnabled() {
        CFaTKeyboardService* service = Native.Block<CFaTKeyboardService>(32);
        // The service holds its interface at offset 4, the native handler at offset 8 and the
        // enabled byte at offset 24.
        CFaTKeyboardService* serviceInterface = (CFaTKeyboardService*)((byte*)service + 4);
        nint handler = (nint)service + 8;
        int before = Module1.NativeCalls.Count;
        // Enabling sets the byte at offset 24 to 1, and disabling sets it back to 0.
        Module1.EnableKeyboardHandler(serviceInterface);
        Assert.Equal(1, *((byte*)service + 24));
        Module1.HandleKeyboardEvent(service, GUIEventEnum.GUIEventDialogSetInActive, 0);
        Module1.HandleKeyboardEvent(service, GUIEventEnum.GUIEventDialogSetActive, 0);
        Module1.DisableKeyboardHandler(serviceInterface);
        Assert.Equal(0, *((byte*)service + 24));
        // After disabling, a dialog event still answers Continue.
        Assert.Equal(GUIListenerResultEnum.GUIResultContinue, Module1.HandleKeyboardEvent(service, GUIEventEnum.GUIEventDialogSetActive, 0));
        Module1.HandleKeyboardEvent(service, GUIEventEnum.GUIEventDialogSetInActive, 0);
        var calls = Module1.NativeCalls.Skip(before).ToList();
        // Every recorded call goes to the handler at offset 8, in exactly this order.
        Assert.All(calls, call => Assert.Equal(handler, call.Self));
        Assert.Equal(new[] { "EnableKbHandler", "ActivateKbHandler", "DeactivateKbHandler", "ActivateKbHandler", "DisableKbHandler", "DeactivateKbHandler" }, calls.Select(call => call.Name));
    }

    [Fact]
    public void SmallServicesAnswerAsTheyAreWritten() {
        // Archive export and import refuse, while user data allows reading, writing and deleting.
        Assert.False(Module1.ExportMachArchive(null, 1, null, null, null, null));
        Assert.False(Module1.ImportMachArchive(null, null, null, null, null, null));
        Assert.True(Module1.IsUserDataReadAllowed(null) && Module1.IsUserDataWriteAllowed(null) && Module1.IsUserDataDeleteAllowed(null));
        CSiTraceModule* trace = Native.Block<CSiTraceModule>(532);
        Assert.False(Module1.IsTraceEnabled(trace));
        *((byte*)trace + 528) = 2;
        Assert.True(Module1.IsTraceEnabled(trace));
        Assert.Equal((nint)trace + 8, (nint)Module1.GetTraceBuffer(trace));

        CDialog* dialog = Native.Block<CDialog>(64);
        // The call returns 1, and the id 65537 leaves 1, its low 16 bits, as the host id.
        Assert.Equal(1, Module1.CreateDialogById(dialog, 65537, null));
        Assert.Equal(1, Native.Host(dialog).Id);
        Module1.EnableWindowOff((CWnd*)dialog);
        Assert.False(Native.Host(dialog).Enabled);
        Module1.EnableWindowOn((CWnd*)dialog);
        Assert.True(Native.Host(dialog).Enabled);
    }

    [Fact]
    public void IsolatedDllIsLookedUpOnceAndLoadedOnlyWhenNotLoadedYet() {
        // Builds a 24-byte wrapper with the file name as a string 12 bytes in.
        CDllIsolationWrapperBase* Wrapper(string name) {
            CDllIsolationWrapperBase* wrapper = Native.Block<CDllIsolationWrapperBase>(24);
            Native.CString(name, (byte*)wrapper + 12);
            return wrapper;
        }
        // A real temporary file lets the first lookup load a module.
        string file = Path.GetTempFileName();
        CDllIsolationWrapperBase* loader = Wrapper(file), second = Wrapper(file), missing = Wrapper(file + ".missing");
        // The first lookup returns a handle and sets the byte at offset 8 to 1; a repeated lookup
        // returns the same handle.
        HINSTANCE__* module = Module1.GetIsolatedModuleHandle(loader);
        Assert.True(module != null);
        Assert.Equal(1, *((byte*)loader + 8));
        Assert.True(Module1.GetIsolatedModuleHandle(loader) == module);
        // A second wrapper for the same file gets that handle but keeps its own byte at offset 8
        // at 0.
        Assert.True(Module1.GetIsolatedModuleHandle(second) == module);
        Assert.Equal(0, *((byte*)second + 8));
        // A file that does not exist gives null and leaves the int at offset 4 at 0.
        Assert.True(Module1.GetIsolatedModuleHandle(missing) == null);
        Assert.Equal(0, *(int*)((byte*)missing + 4));
        // Removes the temporary file created above.
        File.Delete(file);
    }
}
