// Stand-in for the Win32 and MFC desktop host. Windows, GDI objects, menus and modules live in
// tables keyed by small integer handles (the program keeps handles in ints). Each window keeps the
// state that the program's messages set and read back: list box items and selection, progress
// range, position and step, check state, edit limit, static image, toolbar image lists, style,
// timers, posted messages, text, visibility and enabled state. Other messages return 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal struct CObject { }
internal struct CRuntimeClass { }
internal struct AFX_MSGMAP { }
internal struct CArchive { }
internal struct CDumpContext { }
internal struct CDataExchange { }
internal struct CWnd { }
internal struct CDialog { }
internal struct CFrameWnd { }
internal struct CView { }
internal struct CFormView { }
internal struct CDocument { }
internal struct CControlBar { }
internal struct CToolBarCtrl { }
internal struct CButton { }
internal struct CMenu { }
internal struct CDC { }
internal struct CGdiObject { }
internal struct CBrush { }
internal struct CBitmap { }
internal struct CImageList { }
internal struct CPoint { }
internal struct CRect { }
internal struct CDllIsolationWrapperBase { }
internal struct HWND__ { }
internal struct HBRUSH__ { }
internal struct HBITMAP__ { }
internal struct HINSTANCE__ { }
internal struct _IMAGELIST { }
internal struct IDispatch { }
internal struct tagPDW { }
internal struct tagVARIANT { }
internal struct type_info { }
internal struct tagRECT {
    internal int left, top, right, bottom;
}
// The 32-bit CREATESTRUCTW: the frame clears bits in its style at 32 and its extended style at 44.
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct tagCREATESTRUCTW { }

internal partial class Module1 {
    internal sealed class HostWindow {
        internal int Parent, Id, Style, Check, TextLimit, Image, RangeMin, RangeMax = 100, Position, Step = 10;
        internal int Selection = -1, Result;
        internal nint Owner;
        internal bool Enabled = true, Visible;
        internal string Text = "";
        internal tagRECT Rect;
        // List box items: the string handed in and the item data.
        internal readonly List<int[]> Items = new List<int[]>();
        internal readonly HashSet<uint> Timers = new HashSet<uint>();
        internal readonly Queue<uint[]> Posted = new Queue<uint[]>();
        internal readonly Dictionary<uint, nint> ImageLists = new Dictionary<uint, nint>();
    }
    internal static readonly Dictionary<int, HostWindow> HostWindows = new Dictionary<int, HostWindow>();
    // GDI objects: a brush keeps its colour, a bitmap its resource id.
    internal static readonly Dictionary<int, int> GdiObjects = new Dictionary<int, int>();
    internal static readonly Dictionary<int, List<uint>> Menus = new Dictionary<int, List<uint>>();
    internal static readonly Dictionary<string, int> Modules = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<int, nint> temporaryObjects = new Dictionary<int, nint>();
    private static readonly nint dialogRuntimeClass = Marshal.AllocHGlobal(4);
    private static int lastHandle;
    private static readonly int programInstance = NewHandle();
    // The brush the base classes colour controls with.
    private static unsafe readonly int defaultBrush = (int)CreateSolidBrush(0xF0F0F0);

    internal static int NewHandle() {
        return ++lastHandle;
    }
    internal static HostWindow HostWindowOf(int handle) {
        HostWindows.TryGetValue(handle, out HostWindow window);
        return window;
    }
    private static unsafe HostWindow HostWindowOf(CWnd* wnd) {
        return wnd == null ? null : HostWindowOf(*(int*)((nint)wnd + 32));
    }
    /// <summary>
    /// Creates the window of a CWnd block (its HWND at offset 32) as a child of parent, or as a
    /// top-level window when parent is null.
    /// </summary>
    internal static unsafe HWND__* CreateHostWindow(CWnd* wnd, CWnd* parent, int id) {
        int handle = NewHandle();
        HostWindows[handle] = new HostWindow { Parent = parent == null ? 0 : *(int*)((nint)parent + 32), Id = id, Owner = (nint)wnd };
        *(int*)((nint)wnd + 32) = handle;
        return (HWND__*)handle;
    }
    /// <summary>
    /// CWnd::FromHandle for GDI objects and image lists: one temporary object per handle, with the
    /// handle at offset 4.
    /// </summary>
    private static unsafe void* TemporaryObject(int handle) {
        if (handle == 0) {
            return null;
        }
        if (!temporaryObjects.TryGetValue(handle, out nint block)) {
            block = (nint)@new(8u);
            *(int*)(block + 4) = handle;
            // Blocks are kept for the whole run, unlike MFC, which deletes its temporary objects
            // when the application is idle.
            temporaryObjects[handle] = block;
        }
        return (void*)block;
    }
    internal static unsafe int SendMessageW(HWND__* hWnd, uint msg, uint wParam, int lParam) {
        HostWindow window = HostWindowOf((int)hWnd);
        if (window == null) {
            return 0;
        }
        int previous;
        switch (msg) {
            case 384: // LB_ADDSTRING
                window.Items.Add(new[] { lParam, 0 });
                return window.Items.Count - 1;
            case 388: // LB_RESETCONTENT
                window.Items.Clear();
                window.Selection = -1;
                return 0;
            case 390: // LB_SETCURSEL
                window.Selection = (int)wParam >= 0 && (int)wParam < window.Items.Count ? (int)wParam : -1;
                return window.Selection;
            case 392: // LB_GETCURSEL
                return window.Selection;
            case 395: // LB_GETCOUNT
                return window.Items.Count;
            case 409: // LB_GETITEMDATA
                return wParam < (uint)window.Items.Count ? window.Items[(int)wParam][1] : -1;
            case 410: // LB_SETITEMDATA
                if (wParam >= (uint)window.Items.Count) {
                    return -1;
                }
                window.Items[(int)wParam][1] = lParam;
                return 0;
            case 1025: // PBM_SETRANGE
                previous = window.RangeMin | window.RangeMax << 16;
                window.RangeMin = lParam & 0xFFFF;
                window.RangeMax = (int)((uint)lParam >> 16);
                window.Position = Math.Min(Math.Max(window.Position, window.RangeMin), window.RangeMax);
                return previous;
            case 1026: // PBM_SETPOS
                previous = window.Position;
                window.Position = Math.Min(Math.Max((int)wParam, window.RangeMin), window.RangeMax);
                return previous;
            case 1029: // PBM_STEPIT: past the top the bar starts over from the bottom.
                previous = window.Position;
                window.Position += window.Step;
                if (window.Position > window.RangeMax) {
                    window.Position = window.RangeMin;
                }
                return previous;
            case 1032: // PBM_GETPOS
                return window.Position;
            case 240: // BM_GETCHECK
                return window.Check;
            case 241: // BM_SETCHECK
                window.Check = (int)wParam;
                return 0;
            case 197: // EM_LIMITTEXT: 0 sets the largest limit.
                window.TextLimit = wParam == 0 ? 0x7FFFFFFE : (int)wParam;
                return 0;
            case 370: // STM_SETIMAGE
                previous = window.Image;
                window.Image = lParam;
                return previous;
        }
        return 0;
    }
    /// <summary>
    /// Toolbar image-list messages: the window keeps one list per message and hands back the one
    /// it held before.
    /// </summary>
    internal static unsafe _IMAGELIST* SendMessageW(int hWnd, uint msg, uint wParam, _IMAGELIST* lParam) {
        HostWindow window = HostWindowOf(hWnd);
        if (window == null) {
            return null;
        }
        window.ImageLists.TryGetValue(msg, out nint previous);
        window.ImageLists[msg] = (nint)lParam;
        return (_IMAGELIST*)previous;
    }
    /// <summary>
    /// The message is only queued on the window and never delivered, unlike Windows, where the
    /// message loop later dispatches it to the window procedure.
    /// </summary>
    internal static unsafe int PostMessageW(HWND__* hWnd, uint msg, uint wParam, int lParam) {
        HostWindow window = HostWindowOf((int)hWnd);
        if (window == null) {
            return 0;
        }
        window.Posted.Enqueue(new[] { msg, wParam, (uint)lParam });
        return 1;
    }
    /// <summary>
    /// Only GWL_STYLE (-16) is kept, so any other index gives 0 here, unlike Windows, which also
    /// returns the extended style, id and other window data.
    /// </summary>
    internal static unsafe int GetWindowLongW(HWND__* hWnd, int nIndex) {
        HostWindow window = HostWindowOf((int)hWnd);
        return window != null && nIndex == -16 ? window.Style : 0;
    }
    internal static unsafe int SetWindowLongW(HWND__* hWnd, int nIndex, int dwNewLong) {
        HostWindow window = HostWindowOf((int)hWnd);
        if (window == null || nIndex != -16) {
            return 0;
        }
        int previous = window.Style;
        window.Style = dwNewLong;
        return previous;
    }
    /// <summary>
    /// uElapse and lpTimerFunc are ignored and no WM_TIMER is ever sent, unlike Windows, which
    /// signals the window or calls the callback at each interval.
    /// </summary>
    internal static unsafe uint SetTimer(HWND__* hWnd, uint nIDEvent, uint uElapse, void* lpTimerFunc) {
        HostWindow window = HostWindowOf((int)hWnd);
        if (window == null) {
            return 0u;
        }
        window.Timers.Add(nIDEvent);
        return nIDEvent;
    }
    internal static unsafe int KillTimer(HWND__* hWnd, uint uIDEvent) {
        HostWindow window = HostWindowOf((int)hWnd);
        return window != null && window.Timers.Remove(uIDEvent) ? 1 : 0;
    }
    internal static unsafe int GetWindowRect(HWND__* hWnd, tagRECT* lpRect) {
        HostWindow window = HostWindowOf((int)hWnd);
        if (window == null) {
            return 0;
        }
        *lpRect = window.Rect;
        return 1;
    }
    internal static int EnableWindow(int hWnd, int bEnable) {
        HostWindow window = HostWindowOf(hWnd);
        if (window == null) {
            return 0;
        }
        int wasDisabled = window.Enabled ? 0 : 1;
        window.Enabled = bEnable != 0;
        return wasDisabled;
    }
    internal static unsafe HBRUSH__* CreateSolidBrush(uint crColor) {
        int handle = NewHandle();
        GdiObjects[handle] = (int)crColor;
        return (HBRUSH__*)handle;
    }
    internal static unsafe HINSTANCE__* AfxFindResourceHandle(ushort nID, int type) {
        // Every resource of the program is in its own module.
        return (HINSTANCE__*)programInstance;
    }
    /// <summary>
    /// hInstance is ignored and a bitmap is made for any id, unlike Windows, which returns NULL
    /// when the module has no such bitmap resource.
    /// </summary>
    internal static unsafe HBITMAP__* LoadBitmapW(HINSTANCE__* hInstance, ushort nID) {
        int handle = NewHandle();
        GdiObjects[handle] = nID;
        return (HBITMAP__*)handle;
    }
    internal static int GetMenuItemCount(int hMenu) {
        return Menus.TryGetValue(hMenu, out List<uint> items) ? items.Count : -1;
    }
    internal static uint GetMenuItemID(int hMenu, int nPos) {
        return Menus.TryGetValue(hMenu, out List<uint> items) && nPos >= 0 && nPos < items.Count ? items[nPos] : uint.MaxValue;
    }
    internal static int RemoveMenu(int hMenu, uint uPosition, uint uFlags) {
        // Only MF_BYPOSITION (1024) removals are made here.
        if ((uFlags & 1024u) == 0 || !Menus.TryGetValue(hMenu, out List<uint> items) || uPosition >= (uint)items.Count) {
            return 0;
        }
        items.RemoveAt((int)uPosition);
        return 1;
    }
    internal static unsafe HINSTANCE__* GetModuleHandleW(char* lpModuleName) {
        Modules.TryGetValue(new string(lpModuleName), out int handle);
        return (HINSTANCE__*)handle;
    }
    internal static unsafe HINSTANCE__* LoadLibraryW(char* lpLibFileName) {
        string name = new string(lpLibFileName);
        if (!Modules.TryGetValue(name, out int handle)) {
            // Nothing is loaded and only the name as given is checked with File.Exists, unlike
            // Windows, which also searches the system and PATH directories and runs the library's
            // entry point.
            if (!File.Exists(name)) {
                return null;
            }
            Modules[name] = handle = NewHandle();
        }
        return (HINSTANCE__*)handle;
    }
    // MFC.
    /// <summary>
    /// CWnd::GetDlgItem: the child window with that id, created on first use.
    /// </summary>
    internal static unsafe CWnd* GetDlgItem(CWnd* parent, int nID) {
        int parentHandle = parent == null ? 0 : *(int*)((nint)parent + 32);
        foreach (HostWindow window in HostWindows.Values) {
            if (window.Parent == parentHandle && window.Id == nID) {
                return (CWnd*)window.Owner;
            }
        }
        // A missing child is made here, unlike MFC, which returns NULL when the dialog has no
        // control with that id.
        CWnd* child = (CWnd*)@new(84u);
        CreateHostWindow(child, parent, nID);
        return child;
    }
    private static unsafe CWnd* DialogOf(CDataExchange* pDX) {
        // m_pDlgWnd follows the int m_bSaveAndValidate, at pointer alignment.
        return *(CWnd**)((nint)pDX + sizeof(nint));
    }
    private static unsafe HostWindow ControlOf(CDataExchange* pDX, int nIDC) {
        return HostWindowOf(GetDlgItem(DialogOf(pDX), nIDC));
    }
    internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) {
        int handle = *(int*)((nint)GetDlgItem(DialogOf(pDX), nIDC) + 32);
        *(int*)((nint)rControl + 32) = handle;
        HostWindows[handle].Owner = (nint)rControl;
    }
    internal static unsafe void DDX_Text(CDataExchange* pDX, int nIDC, CStringT* value) {
        HostWindow control = ControlOf(pDX, nIDC);
        if (*(int*)pDX != 0) {
            SetCString(value, control.Text);
        } else {
            control.Text = new string(GetString((CSimpleStringT*)value));
        }
    }
    internal static unsafe void DDX_Check(CDataExchange* pDX, int nIDC, int* value) {
        HostWindow control = ControlOf(pDX, nIDC);
        if (*(int*)pDX != 0) {
            *value = control.Check;
        } else {
            control.Check = *value;
        }
    }
    internal static unsafe void SetWindowText(CWnd* self, char* lpszString) {
        HostWindow window = HostWindowOf(self);
        if (window != null) {
            window.Text = new string(lpszString);
        }
    }
    internal static unsafe int UpdateData(CWnd* self, int bSaveAndValidate) {
        // UpdateData: no data-exchange table is run here.
        return 1;
    }
    internal static unsafe int OnInitDialog(CDialog* self) {
        return 1;
    }
    /// <summary>
    /// No UpdateData(TRUE) runs first and the window stays in the table, unlike MFC, which
    /// validates the controls and ends the dialog with EndDialog.
    /// </summary>
    internal static unsafe void OnOK(CDialog* self) {
        // OnOK: the dialog ends with IDOK.
        HostWindow window = HostWindowOf((CWnd*)self);
        if (window != null) {
            window.Result = 1;
            window.Visible = false;
        }
    }
    internal static unsafe int CreateDialog(CDialog* self, ushort nIDTemplate, CWnd* pParentWnd) {
        // Create: the modeless dialog's window takes the template id as its id.
        CreateHostWindow((CWnd*)self, pParentWnd, nIDTemplate);
        return 1;
    }
    internal static unsafe int ModifyStyle(CWnd* self, uint dwRemove, uint dwAdd, uint nFlags) {
        HostWindow window = HostWindowOf(self);
        if (window == null) {
            return 0;
        }
        int style = window.Style;
        // nFlags is ignored, unlike MFC, which calls SetWindowPos with those flags when they are
        // not zero.
        window.Style = (int)(((uint)style & ~dwRemove) | dwAdd);
        return window.Style != style ? 1 : 0;
    }
    internal static unsafe int ShowWindow(CWnd* self, int nCmdShow) {
        HostWindow window = HostWindowOf(self);
        if (window == null) {
            return 0;
        }
        int wasVisible = window.Visible ? 1 : 0;
        window.Visible = nCmdShow != 0;
        return wasVisible;
    }
    internal static unsafe void ScreenToClient(CWnd* self, tagRECT* lpRect) {
        // ScreenToClient: the client area starts at the window's top left corner.
        HostWindow window = HostWindowOf(self);
        if (window != null) {
            lpRect->left -= window.Rect.left;
            lpRect->right -= window.Rect.left;
            lpRect->top -= window.Rect.top;
            lpRect->bottom -= window.Rect.top;
        }
    }
    internal static unsafe int AttachGdiObject(CGdiObject* self, void* hObject) {
        // CGdiObject::Attach: the handle is kept at offset 4.
        if (hObject == null) {
            return 0;
        }
        *(int*)((nint)self + 4) = (int)hObject;
        return 1;
    }
    internal static unsafe int DeleteGdiObject(CGdiObject* self) {
        // CGdiObject::DeleteObject.
        int handle = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = 0;
        return handle != 0 && GdiObjects.Remove(handle) ? 1 : 0;
    }
    internal static unsafe CGdiObject* FromGdiHandle(int hObject) {
        return (CGdiObject*)TemporaryObject(hObject);
    }
    internal static unsafe CImageList* FromImageListHandle(_IMAGELIST* hImageList) {
        return (CImageList*)TemporaryObject((int)hImageList);
    }
    internal static unsafe void ShowControlBar(CFrameWnd* self, CControlBar* pBar, int bShow, int bDelay) {
        ShowWindow((CWnd*)pBar, bShow);
    }
    internal static unsafe CFrameWnd* GetParentFrame(CWnd* self) {
        // GetParentFrame: the top-level window above this one.
        HostWindow window = HostWindowOf(self), frame = null;
        int parent = window == null ? 0 : window.Parent;
        // The walk goes up to the topmost ancestor, unlike MFC, which stops at the nearest
        // ancestor that is a frame window.
        while (parent != 0 && HostWindows.TryGetValue(parent, out window)) {
            frame = window;
            parent = window.Parent;
        }
        return frame == null ? null : (CFrameWnd*)frame.Owner;
    }
    /// <summary>
    /// Only the table entry goes, and the handle at offset 32 stays in the block, unlike MFC, which
    /// first asks the document whether it may close and then calls DestroyWindow.
    /// </summary>
    internal static unsafe void OnClose(CFrameWnd* self) {
        // CFrameWnd::OnClose destroys the window.
        HostWindows.Remove(*(int*)((nint)self + 32));
    }
    internal static unsafe HBRUSH__* OnCtlColor(CWnd* self, CDC* pDC, CWnd* pWnd, uint nCtlColor) {
        return (HBRUSH__*)defaultBrush;
    }
    // The base OnCreate handlers fail (-1) for an object that has no window; PreCreateWindow
    // refuses (0) a missing create struct.
    internal static unsafe int OnCreate(CFormView* self, tagCREATESTRUCTW* lpCreateStruct) {
        return HostWindowOf((CWnd*)self) == null ? -1 : 0;
    }
    internal static unsafe int OnCreate(CFrameWnd* self, tagCREATESTRUCTW* lpCreateStruct) {
        return HostWindowOf((CWnd*)self) == null ? -1 : 0;
    }
    internal static unsafe int PreCreateWindow(CView* self, tagCREATESTRUCTW* cs) {
        return cs == null ? 0 : 1;
    }
    internal static unsafe int PreCreateWindow(CFrameWnd* self, tagCREATESTRUCTW* cs) {
        return cs == null ? 0 : 1;
    }
    internal static unsafe void OnEndSession(CFrameWnd* self, int bEnding) {
    }
    internal static unsafe void OnTimer(CWnd* self) {
    }
    internal static unsafe int OnQueryEndSession(CWnd* self) {
        return 1;
    }
    internal static unsafe CRuntimeClass* GetDialogThisClass() {
        // The block is a bare 4 bytes, not filled in as a CRuntimeClass, so only its address can
        // be compared.
        return (CRuntimeClass*)dialogRuntimeClass;
    }
    // Accessibility: the window itself is the accessible object.
    internal static unsafe int AccessibleHitTest(CWnd* self, int xLeft, int yTop, tagVARIANT* pvarChild) {
        HostWindow window = HostWindowOf(self);
        // S_OK on a hit, S_FALSE outside the window.
        return window != null && xLeft >= window.Rect.left && xLeft < window.Rect.right && yTop >= window.Rect.top && yTop < window.Rect.bottom ? 0 : 1;
    }
    internal static unsafe int GetAccessibleLocation(CWnd* self, tagVARIANT varChild, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight) {
        HostWindow window = HostWindowOf(self);
        if (window == null) {
            return 1;
        }
        *pxLeft = window.Rect.left;
        *pyTop = window.Rect.top;
        *pcxWidth = window.Rect.right - window.Rect.left;
        *pcyHeight = window.Rect.bottom - window.Rect.top;
        return 0;
    }
    internal static unsafe int GetAccessibleName(CWnd* self, tagVARIANT varChild, char** pszName) {
        HostWindow window = HostWindowOf(self);
        *pszName = window == null ? null : (char*)Marshal.StringToBSTR(window.Text);
        return window == null ? 1 : 0;
    }
    internal static unsafe int GetAccessibleChild(CWnd* self, tagVARIANT varChild, IDispatch** ppdispChild) {
        // Child controls are simple elements with no object of their own.
        *ppdispChild = null;
        return 1;
    }
    internal static unsafe int GetAccessibleChildCount(CWnd* self) {
        int handle = *(int*)((nint)self + 32), count = 0;
        foreach (HostWindow child in HostWindows.Values) {
            if (handle != 0 && child.Parent == handle) {
                count++;
            }
        }
        return count;
    }
}
