using ATL;
using Xunit;

// The host stand-in keeps its windows in shared tables, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Native blocks for the tests, laid out as the program lays them out.
/// </summary>
internal static unsafe class Native {
    internal static T* Block<T>(int size) where T : unmanaged {
        return (T*)Module1.@new((uint)size);
    }
    /// <summary>
    /// A block with a window of the host (its HWND at offset 32), as a child of parent.
    /// </summary>
    internal static T* Window<T>(int size, void* parent = null, int id = 0) where T : unmanaged {
        T* block = Block<T>(size);
        Module1.CreateHostWindow((CWnd*)block, (CWnd*)parent, id);
        return block;
    }
    internal static Module1.HostWindow Host(void* wnd) {
        return Module1.HostWindowOf(*(int*)((nint)wnd + 32));
    }
    internal static Module1.HostWindow Control(void* dialog, int id) {
        return Host(Module1.GetDlgItem((CWnd*)dialog, id));
    }
    internal static CDataExchange* Exchange(void* dialog, bool save) {
        CDataExchange* pDX = Block<CDataExchange>(16);
        *(int*)pDX = save ? 1 : 0;
        *(void**)((nint)pDX + sizeof(nint)) = dialog;
        return pDX;
    }
    /// <summary>
    /// A CString, a 4-byte handle to its text, at the given place or in a block of its own.
    /// </summary>
    internal static CStringT* CString(string text, void* at = null) {
        CStringT* value = at == null ? Block<CStringT>(4) : (CStringT*)at;
        Module1.SetCString(value, text);
        return value;
    }
    internal static string Text(void* cstring) {
        return new string(Module1.GetString((CSimpleStringT*)cstring));
    }
    internal static (string Name, nint Self, nint Argument) LastNativeCall() {
        return Module1.NativeCalls[Module1.NativeCalls.Count - 1];
    }
    /// <summary>
    /// The main frame as the start creates it: its window, then its create handler.
    /// </summary>
    internal static CFaTMainFrame* MainFrame() {
        CFaTMainFrame* frame = (CFaTMainFrame*)Module1.CreateMainFrame();
        Module1.CreateHostWindow((CWnd*)frame, null, 0);
        Module1.OnMainFrameCreate(frame, null);
        return frame;
    }
    internal static CFalcoTrainView* View(CFaTMainFrame* frame) {
        CFalcoTrainView* view = (CFalcoTrainView*)Module1.CreateFalcoTrainView();
        Module1.CreateHostWindow((CWnd*)view, (CWnd*)frame, 59648);
        return view;
    }
}
