using System.Runtime.CompilerServices;

/// <summary>
/// The program's start: the module loads, the main frame and its view are created and set going,
/// and the frame is closed again.
/// </summary>
internal static class Program {
    internal static unsafe int Main() {
        // The module load runs in Module1's static constructor, before any window exists.
        RuntimeHelpers.RunClassConstructor(typeof(Module1).TypeHandle);
        CFaTMainFrame* frame = (CFaTMainFrame*)Module1.CreateMainFrame();
        tagCREATESTRUCTW createStruct = default;
        if (Module1.PreCreateMainFrame(frame, &createStruct) == 0) {
            return 1;
        }
        Module1.CreateHostWindow((CWnd*)frame, null, 0);
        if (Module1.OnMainFrameCreate(frame, &createStruct) == -1) {
            return 1;
        }
        CFalcoTrainView* view = (CFalcoTrainView*)Module1.CreateFalcoTrainView();
        Module1.PreCreateWindow(view, &createStruct);
        // The view fills the frame's first pane (AFX_IDW_PANE_FIRST).
        Module1.CreateHostWindow((CWnd*)view, (CWnd*)frame, 59648);
        if (Module1.OnCreate(view, &createStruct) == -1) {
            return 1;
        }
        Module1.OnInitialUpdate(view);
        // ShowControlBars is called through the view's interface 156 bytes in.
        Module1.ShowControlBars((CFalcoTrainView*)((nint)view + 156));
        Module1.OnMainFrameClose(frame);
        return 0;
    }
}
