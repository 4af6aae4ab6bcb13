/*
 * Static helpers for a group of services, dialogs and wizard pages. Each helper takes a raw
 * pointer to its object and reaches fields, child controls and embedded view models by fixed byte
 * offsets. Control state is read and written by sending Win32 messages to the window handle stored
 * at offset 32 of each window object. MFC data exchange binds control ids to member offsets, so
 * field accessors pair a write or read with UpdateData. Many methods take a pointer into the
 * middle of an object and step back to its start, which is why offsets for one type differ between
 * methods. Numbered init methods fill per-unit error-category fields, and two helpers compare and
 * convert packed date values.
 */
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Compares two packed date values. The result is -1, 0 or 1, or 2 when the pair cannot be
    /// ordered, so callers must handle 2 as well. The reserved int values below get their own
    /// ordering only when IsSpecialDate reports true for either side. Otherwise the raw ints
    /// are compared.
    /// </summary>
    internal static unsafe int CompareDateValues(boost.date_time.DateValue* lhs, boost.date_time.DateValue* rhs) {
        // Only the first four bytes of each value take part in the comparisons below.
        // IsSpecialDate decides only whether the reserved-value rules are checked first.
        int left = *(int*)lhs;
        int right = *(int*)rhs;
        if (Module1.IsSpecialDate(lhs) || Module1.IsSpecialDate(rhs)) {
            // int.MaxValue - 1 cannot be ordered against anything but itself. Two of them compare
            // equal (0). One against any other value, including the other reserved values, gives 2.
            if (left == int.MaxValue - 1 || right == int.MaxValue - 1) {
                if (left == int.MaxValue - 1 && right == int.MaxValue - 1) {
                    return 0;
                }
                return 2;
            }
            // int.MinValue sorts below every other value and int.MaxValue above every other value.
            // For example, (int.MinValue, 5) gives -1 and (5, int.MaxValue) also gives -1. A pair of
            // equal reserved values falls through to the plain comparison and returns 0.
            if ((left == int.MinValue && right != int.MinValue) || (right == int.MaxValue && left != int.MaxValue)) {
                return -1;
            }
            if ((left == int.MaxValue && right != int.MaxValue) || (right == int.MinValue && left != int.MinValue)) {
                return 1;
            }
        }
        // Plain signed comparison of the first int of each value. This is also reached when both
        // sides hold the same reserved value.
        if (left < right) {
            return -1;
        }
        return (left > right) ? 1 : 0;
    }
    /// <summary>
    /// Converts a year, month and day into a Julian Day Number with the usual Gregorian formula.
    /// The year is the ushort at offset 0, the month the ushort at offset 2 and the day the ushort
    /// at offset 4. Months are renumbered so that the count starts in March, which puts any leap
    /// day at the end of the counted year.
    /// </summary>
    internal static unsafe uint ComputeJulianDay(boost.date_time.YearMonthDay* ymd) {
        ushort* month = (ushort*)((byte*)ymd + 2);
        // a is 1 for months 1 and 2. For months 3 to 12 the numerator is at most 11, so a is 0.
        // For month 1, for example, a = (14 - 1) / 12 = 1.
        ushort a = (ushort)((14 - *month) / 12);
        // Subtracting a moves January and February into the year before. Adding 4800 keeps y
        // positive, so the integer divisions below all round the same way.
        ushort y = (ushort)(*(ushort*)ymd - a + 4800);
        // (153 * m + 2) / 5 counts the days in the months before the shifted month m, starting
        // from 0 for March. Month 1 gives m = 1 + 12 - 3 = 10 and (10 * 153 + 2) / 5 = 306, the
        // days from March through December. y * 365 plus y >> 2 (y / 4), minus y / 100, plus y /
        // 400 adds whole years and their Gregorian leap days. Subtracting 32045 moves the origin
        // to the Julian Day epoch.
        return (uint)*(ushort*)((byte*)ymd + 4) + (uint)(((ushort)(*month + a * 12 - 3) * 153 + 2) / 5 + y / 400 - y / 100) + y * 365u + ((uint)y >> 2) - 32045u;
    }
    /// <summary>
    /// Each numbered unit has five category fields. The System and Native fields get
    /// get_system_category, and the Generic, Posix and Errno fields all get get_generic_category.
    /// Every unit from 26 to 42 below follows the same pattern.
    /// </summary>
    internal static unsafe void InitUnit26SystemCategory() {
        Module1.Unit26SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit26GenericCategory() {
        Module1.Unit26GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit26PosixCategory() {
        Module1.Unit26PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit26ErrnoCategory() {
        Module1.Unit26ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit26NativeCategory() {
        Module1.Unit26NativeCategory = Module1.get_system_category();
    }
    /// <summary>
    /// The plug-in number is ignored, so the call has no effect.
    /// </summary>
    internal static unsafe void HandleHelpPlugInNum(CFaTHelpService* e, uint nPlugInNum) {
    }
    internal static unsafe void InitUnit27SystemCategory() {
        Module1.Unit27SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit27GenericCategory() {
        Module1.Unit27GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit27PosixCategory() {
        Module1.Unit27PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit27ErrnoCategory() {
        Module1.Unit27ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit27NativeCategory() {
        Module1.Unit27NativeCategory = Module1.get_system_category();
    }
    /// <summary>
    /// Only the two dialog activation events do anything, and only while the byte at offset 24 is
    /// nonzero. Set-active then calls ActivateKbHandler, and set-inactive calls
    /// DeactivateKbHandler, on the handler embedded at offset 8. The result is GUIResultContinue
    /// whatever the event.
    /// </summary>
    internal static unsafe GUIListenerResultEnum HandleKeyboardEvent(CFaTKeyboardService* e, GUIEventEnum theEvent, uint lParam) {
        if (theEvent != GUIEventEnum.GUIEventDialogSetActive) {
            if (theEvent == GUIEventEnum.GUIEventDialogSetInActive && *(byte*)((byte*)e + 24) != 0) {
                Module1.DeactivateKbHandler((CFaTKbHandler*)((byte*)e + 8));
            }
        } else if (*(byte*)((byte*)e + 24) != 0) {
            Module1.ActivateKbHandler((CFaTKbHandler*)((byte*)e + 8));
        }
        return GUIListenerResultEnum.GUIResultContinue;
    }
    internal static unsafe void DisableKeyboardHandler(CFaTKeyboardService* e) {
        // e points 4 bytes into the service, so the flag and the handler are addressed from the
        // start of the object. The flag is cleared before DisableKbHandler and DeactivateKbHandler
        // run, and after that the set-active branch no longer calls ActivateKbHandler.
        CFaTKeyboardService* service = (CFaTKeyboardService*)((byte*)e - 4);
        *(sbyte*)((byte*)service + 24) = 0;
        CFaTKbHandler* handler = (CFaTKbHandler*)((byte*)service + 8);
        Module1.DisableKbHandler(handler);
        Module1.DeactivateKbHandler(handler);
    }
    /// <summary>
    /// This mirrors DisableKeyboardHandler. The flag is set first, then EnableKbHandler runs, then
    /// ActivateKbHandler, the same call the set-active branch makes.
    /// </summary>
    internal static unsafe void EnableKeyboardHandler(CFaTKeyboardService* e) {
        CFaTKeyboardService* service = (CFaTKeyboardService*)((byte*)e - 4);
        *(sbyte*)((byte*)service + 24) = 1;
        CFaTKbHandler* handler = (CFaTKbHandler*)((byte*)service + 8);
        Module1.EnableKbHandler(handler);
        Module1.ActivateKbHandler(handler);
    }
    internal static unsafe void InitUnit28SystemCategory() {
        Module1.Unit28SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit28GenericCategory() {
        Module1.Unit28GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit28PosixCategory() {
        Module1.Unit28PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit28ErrnoCategory() {
        Module1.Unit28ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit28NativeCategory() {
        Module1.Unit28NativeCategory = Module1.get_system_category();
    }
    /// <summary>
    /// U1 marshalling sends the bool across a native boundary as a single byte. The export returns
    /// false without touching the path, the key list, the progress client or rStateResult. A caller
    /// therefore cannot rely on rStateResult having been written by this call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExportMachArchive(CFaTMachHandlerService* e, uint nRefMachCookie, boost.filesystem.wpath* pathExport, std.ArchiveKeyList* rArchiveKeyList, ISiTProgressClient* pIProgress, ActionStateEnum* rStateResult) {
        return false;
    }
    /// <summary>
    /// Like the export, the import returns false and writes nothing through any of its pointer
    /// arguments, including rStateResult and the new machine settings.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ImportMachArchive(CFaTMachHandlerService* e, boost.filesystem.wpath* pathImport, ISiTMachSettings* pINewMachSettings, std.ArchiveKeyList* rArchiveKeyList, ISiTProgressClient* pIProgress, ActionStateEnum* rStateResult) {
        return false;
    }
    internal static unsafe void InitUnit29SystemCategory() {
        Module1.Unit29SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit29GenericCategory() {
        Module1.Unit29GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit29PosixCategory() {
        Module1.Unit29PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit29ErrnoCategory() {
        Module1.Unit29ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit29NativeCategory() {
        Module1.Unit29NativeCategory = Module1.get_system_category();
    }
    /// <summary>
    /// All three user-data checks return true for any strategy object, so reading, writing and
    /// deleting are never refused here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUserDataReadAllowed(CFaTUserDataStrategy* e) {
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUserDataWriteAllowed(CFaTUserDataStrategy* e) {
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUserDataDeleteAllowed(CFaTUserDataStrategy* e) {
        return true;
    }
    internal static unsafe void InitUnit30SystemCategory() {
        Module1.Unit30SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit30GenericCategory() {
        Module1.Unit30GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit30PosixCategory() {
        Module1.Unit30PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit30ErrnoCategory() {
        Module1.Unit30ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit30NativeCategory() {
        Module1.Unit30NativeCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit31SystemCategory() {
        Module1.Unit31SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit31GenericCategory() {
        Module1.Unit31GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit31PosixCategory() {
        Module1.Unit31PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit31ErrnoCategory() {
        Module1.Unit31ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit31NativeCategory() {
        Module1.Unit31NativeCategory = Module1.get_system_category();
    }
    /// <summary>
    /// Returns null for every type_info, so no lookup through this holder yields a pointer.
    /// </summary>
    internal static unsafe void* ResolveTypeInfo(boost.detail.TypeInfoHolder* e, type_info* p) {
        return null;
    }
    internal static unsafe void InitUnit32SystemCategory() {
        Module1.Unit32SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit32GenericCategory() {
        Module1.Unit32GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit32PosixCategory() {
        Module1.Unit32PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit32ErrnoCategory() {
        Module1.Unit32ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit32NativeCategory() {
        Module1.Unit32NativeCategory = Module1.get_system_category();
    }
    /// <summary>
    /// Every dialog here returns GetDialogThisClass as its runtime class. The wizard pages further
    /// down use GetWizardPageThisClass instead.
    /// </summary>
    internal static unsafe CRuntimeClass* GetLngUpdateDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    /// <summary>
    /// Binds control 1033 as text to the string member at offset 120, in whichever direction pDX
    /// was set up for.
    /// </summary>
    internal static unsafe void DoLngUpdateDlgDataExchange(CFaTLngUpdateDlg* e, CDataExchange* pDX) {
        Module1.DDX_Text(pDX, 1033, (ATL.CStringT*)((byte*)e + 120));
    }
    internal static unsafe AFX_MSGMAP* GetLngUpdateDlgMessageMap(CFaTLngUpdateDlg* e) {
        return Module1.GetLngUpdateDlgThisMessageMap();
    }
    /// <summary>
    /// The progress client is stored as a 32-bit int at offset 388 and cast back to a pointer, so
    /// this layout assumes 32-bit pointers.
    /// </summary>
    internal static unsafe ISiTProgressClient* GetLngUpdateDlgProgress(CFaTLngUpdateDlg* e) {
        return (ISiTProgressClient*)(*(int*)((byte*)e + 388));
    }
    /// <summary>
    /// Shows the flag bitmap for nLangID in control 1036. DeleteGdiObject runs on the bitmap member
    /// before AttachGdiObject gives it the newly loaded handle.
    /// </summary>
    internal static unsafe void UpdateLanguageFlagImage(CFaTLngUpdateDlg* e, LanguageEnum nLangID) {
        // The bitmap object embedded at offset 124 is reused. Its old handle is deleted first, so
        // the previous flag image does not stay allocated when the new one is attached.
        CGdiObject* bitmap = (CGdiObject*)((byte*)e + 124);
        Module1.DeleteGdiObject(bitmap);
        // The mapped id is cut to a ushort. Every id that MapLanguageToFlagResource returns, from
        // 127 to 149, fits.
        ushort resourceHandle = (ushort)Module1.MapLanguageToFlagResource(e, nLangID);
        // Type 2 is RT_BITMAP, so AfxFindResourceHandle looks for the module that holds a bitmap
        // with this id. LoadBitmapW then loads the bitmap from that module.
        Module1.AttachGdiObject(bitmap, Module1.LoadBitmapW(Module1.AfxFindResourceHandle(resourceHandle, 2), resourceHandle));
        int bitmapHandle;
        if (bitmap == null) {
            bitmapHandle = 0;
        } else {
            bitmapHandle = *(int*)((byte*)bitmap + 4);
        }
        // 370 is STM_SETIMAGE with wParam 0 (IMAGE_BITMAP). The control returns the image it held
        // before, and that handle is passed to FromGdiHandle.
        Module1.FromGdiHandle(Module1.SendMessageW((HWND__*)(*(int*)((byte*)Module1.GetDlgItem((CWnd*)e, 1036) + 32)), 370u, 0u, bitmapHandle));
    }
    /// <summary>
    /// The listed languages map to consecutive resource ids from 127 to 148, in the case order
    /// shown. For example, LANGUAGE_ENGLISH gives 132. Any value not listed, including the default,
    /// gets 149.
    /// </summary>
    internal static unsafe uint MapLanguageToFlagResource(CFaTLngUpdateDlg* e, LanguageEnum nLangID) {
        switch (nLangID) {
        case LanguageEnum.LANGUAGE_CHINESE_SIMPLIFIED:
            return 127u;
        case LanguageEnum.LANGUAGE_CHINESE_TRADITIONAL:
            return 128u;
        case LanguageEnum.LANGUAGE_CZECH:
            return 129u;
        case LanguageEnum.LANGUAGE_DANISH:
            return 130u;
        case LanguageEnum.LANGUAGE_GERMAN:
            return 131u;
        case LanguageEnum.LANGUAGE_ENGLISH:
            return 132u;
        case LanguageEnum.LANGUAGE_SPANISH:
            return 133u;
        case LanguageEnum.LANGUAGE_FINNISH:
            return 134u;
        case LanguageEnum.LANGUAGE_FRENCH:
            return 135u;
        case LanguageEnum.LANGUAGE_HUNGARIAN:
            return 136u;
        case LanguageEnum.LANGUAGE_ITALIAN:
            return 137u;
        case LanguageEnum.LANGUAGE_JAPANESE:
            return 138u;
        case LanguageEnum.LANGUAGE_KOREAN:
            return 139u;
        case LanguageEnum.LANGUAGE_DUTCH:
            return 140u;
        case LanguageEnum.LANGUAGE_POLISH:
            return 141u;
        case LanguageEnum.LANGUAGE_PORTUGUESE:
            return 142u;
        case LanguageEnum.LANGUAGE_ROMANIAN:
            return 143u;
        case LanguageEnum.LANGUAGE_RUSSIAN:
            return 144u;
        case LanguageEnum.LANGUAGE_SLOVAK:
            return 145u;
        case LanguageEnum.LANGUAGE_SLOVENIAN:
            return 146u;
        case LanguageEnum.LANGUAGE_SWEDISH:
            return 147u;
        case LanguageEnum.LANGUAGE_TURKISH:
            return 148u;
        default:
            return 149u;
        }
    }
    /// <summary>
    /// Both CSiTDialog hooks are empty, so init and destroy do nothing here.
    /// </summary>
    internal static unsafe void OnSiTDialogInit(CSiTDialog* e) {
    }
    internal static unsafe void OnSiTDialogDestroy(CSiTDialog* e) {
    }
    internal static unsafe void InitUnit33SystemCategory() {
        Module1.Unit33SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit33GenericCategory() {
        Module1.Unit33GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit33PosixCategory() {
        Module1.Unit33PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit33ErrnoCategory() {
        Module1.Unit33ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit33NativeCategory() {
        Module1.Unit33NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetProgressDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    /// <summary>
    /// Control 1030 is bound to the window object at offset 148 and control 1032 to the one at
    /// offset 232. Control 1031 is then bound as text to the string at offset 316. DDX_Control
    /// attaches each control to its object on the first exchange, so those objects hold window
    /// handles only after it has run.
    /// </summary>
    internal static unsafe void DoProgressDlgDataExchange(CFaTProgressDlg* e, CDataExchange* pDX) {
        Module1.DDX_Control(pDX, 1030, (CWnd*)((byte*)e + 148));
        Module1.DDX_Control(pDX, 1032, (CWnd*)((byte*)e + 232));
        Module1.DDX_Text(pDX, 1031, (ATL.CStringT*)((byte*)e + 316));
    }
    internal static unsafe AFX_MSGMAP* GetProgressDlgMessageMap(CFaTProgressDlg* e) {
        return Module1.GetProgressDlgThisMessageMap();
    }
    /// <summary>
    /// The base dialog initialisation runs before the view model at offset 128 is initialised.
    /// Returning 1 leaves keyboard focus to the system's default choice.
    /// </summary>
    internal static unsafe int OnProgressDlgInitDialog(CFaTProgressDlg* e) {
        Module1.OnInitDialog((CDialog*)e);
        Module1.OnInitDialog((CSiTProgressDlgVM*)((byte*)e + 128));
        return 1;
    }
    /// <summary>
    /// Only the view model at offset 128 is told of the destroy. No base-dialog call is made here.
    /// </summary>
    internal static unsafe void OnProgressDlgDestroy(CFaTProgressDlg* e) {
        Module1.OnDestroy((CSiTProgressDlgVM*)((byte*)e + 128));
    }
    /// <summary>
    /// RequestClose runs on the view model before OnQueryEndSession decides the return value.
    /// </summary>
    internal static unsafe int OnProgressDlgQueryClose(CFaTProgressDlg* e) {
        Module1.RequestClose((CSiTProgressDlgVM*)((byte*)e + 128));
        return Module1.OnQueryEndSession((CWnd*)e);
    }
    internal static unsafe void OnProgressDlgTimer(CFaTProgressDlg* e, uint nIDEvent) {
        // 1029 is PBM_STEPIT, which advances the control at offset 180 by its step on every tick.
        // OnTimer then runs on the dialog.
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 180)), 1029u, 0u, 0);
        Module1.OnTimer((CWnd*)e);
    }
    internal static unsafe void DisableProgressDlgClosing(CFaTProgressDlg* e) {
        // e points 124 bytes into the dialog. GetDlgItem may return null for control 2 (IDCANCEL),
        // so it is checked before EnableWindowOff is called.
        CFaTProgressDlg* dialog = (CFaTProgressDlg*)((byte*)e - 124);
        if (Module1.GetDlgItem((CWnd*)dialog, 2) != null) {
            Module1.EnableWindowOff(Module1.GetDlgItem((CWnd*)dialog, 2));
        }
        // 524288 is WS_SYSMENU. It is passed as the style to remove, with nothing added, so the
        // system menu and the title-bar close button go away together.
        Module1.ModifyStyle((CWnd*)dialog, 524288u, 0u, 0u);
    }
    internal static unsafe void ResetProgressBarState(CFaTProgressDlg* e) {
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 140)), 1126u, 0u, 0);
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 140)), 1127u, 0u, 0);
    }
    /// <summary>
    /// The window at offset 56 has 24 ORed into its GWL_STYLE (-16) bits, so its existing bits are
    /// kept. It then gets 1025, PBM_SETRANGE, whose lParam 6553600 is 0x00640000, low word 0 and
    /// high word 100, so the range becomes 0 to 100. Last, a timer with id 1 and a 100 ms period
    /// starts on the window at offset -92. SetTimer's return value is stored at offset 196 for
    /// StopProgressDlgTimer.
    /// </summary>
    internal static unsafe void InitProgressDlgStyle(CFaTProgressDlg* e) {
        Module1.SetWindowLongW((HWND__*)(*(int*)((byte*)e + 56)), -16, Module1.GetWindowLongW((HWND__*)(*(int*)((byte*)e + 56)), -16) | 24);
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 56)), 1025u, 0u, 6553600);
        *(int*)((byte*)e + 196) = (int)Module1.SetTimer((HWND__*)(*(int*)((byte*)e - 92)), 1u, 100u, null);
    }
    /// <summary>
    /// Kills the timer whose id was saved at offset 196, on the same window that created it, then
    /// zeroes the saved id. A second call therefore passes id 0 to KillTimer.
    /// </summary>
    internal static unsafe void StopProgressDlgTimer(CFaTProgressDlg* e) {
        Module1.KillTimer((HWND__*)(*(int*)((byte*)e - 92)), (uint)(*(int*)((byte*)e + 196)));
        *(int*)((byte*)e + 196) = 0;
    }
    /// <summary>
    /// 1026 is PBM_SETPOS, and the control clamps nPos to its range. Nothing is sent while
    /// IsCloseRequested returns true for the view model at offset 8.
    /// </summary>
    internal static unsafe void SetProgressPosition(CFaTProgressDlg* e, int nPos) {
        if (!Module1.IsCloseRequested((CSiTProgressDlgVM*)((byte*)e + 8))) {
            Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 60)), 1026u, (uint)nPos, 0);
        }
    }
    /// <summary>
    /// Uses the same null check as DisableProgressDlgClosing. ShowWindow with 0 (SW_HIDE) hides the
    /// Cancel button instead of disabling it, and the system menu is left unchanged.
    /// </summary>
    internal static unsafe void HideProgressDlgCancel(CFaTProgressDlg* e) {
        CFaTProgressDlg* dialog = (CFaTProgressDlg*)((byte*)e - 124);
        if (Module1.GetDlgItem((CWnd*)dialog, 2) != null) {
            Module1.ShowWindow(Module1.GetDlgItem((CWnd*)dialog, 2), 0);
        }
    }
    internal static unsafe void StepProgressForward(CFaTProgressDlg* e) {
        if (!Module1.IsCloseRequested((CSiTProgressDlgVM*)((byte*)e + 8))) {
            // Reads the position with PBM_GETPOS (1032) and writes it back one higher. At the top
            // of the range the position stays there, since PBM_SETPOS clamps. The same
            // IsCloseRequested gate as SetProgressPosition applies.
            int result = Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 60)), 1032u, 0u, 0) + 1;
            Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 60)), 1026u, (uint)result, 0);
        }
    }
    /// <summary>
    /// Mirrors StepProgressForward with PBM_GETPOS minus one. Because PBM_SETPOS clamps, the
    /// position stays at the minimum when it is already at the bottom of the range.
    /// </summary>
    internal static unsafe void StepProgressBack(CFaTProgressDlg* e) {
        if (!Module1.IsCloseRequested((CSiTProgressDlgVM*)((byte*)e + 8))) {
            int result = Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 60)), 1032u, 0u, 0) - 1;
            Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 60)), 1026u, (uint)result, 0);
        }
    }
    /// <summary>
    /// PostMessageW queues message 1040 for the window whose handle is at offset -88 and returns at
    /// once. The message is handled later by that window's thread, not inside this call.
    /// </summary>
    internal static unsafe void PostProgressCancel(CFaTProgressDlg* e) {
        Module1.PostMessageW((HWND__*)(*(int*)((byte*)e - 88)), 1040u, 0u, 0);
    }
    /// <summary>
    /// Runs OnOK on the dialog and returns 0 as the message result.
    /// </summary>
    internal static unsafe int OnProgressDlgOkClicked(CFaTProgressDlg* e, uint wParam, int lParam) {
        Module1.OnOK((CDialog*)e);
        return 0;
    }
    /// <summary>
    /// UpdateData with 0 copies the member values into the controls. Nothing else happens, and 0 is
    /// returned.
    /// </summary>
    internal static unsafe int OnProgressDlgCancelClicked(CFaTProgressDlg* e, uint wParam, int lParam) {
        Module1.UpdateData((CWnd*)e, 0);
        return 0;
    }
    internal static unsafe void InitUnit34SystemCategory() {
        Module1.Unit34SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit34GenericCategory() {
        Module1.Unit34GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit34PosixCategory() {
        Module1.Unit34PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit34ErrnoCategory() {
        Module1.Unit34ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit34NativeCategory() {
        Module1.Unit34NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetSettingContainerDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    /// <summary>
    /// The setting container binds no controls, so its data exchange does nothing.
    /// </summary>
    internal static unsafe void DoSettingContainerDlgDataExchange(CFaTSettingContainerDlg* e, CDataExchange* pDX) {
    }
    internal static unsafe void CloseSettingContainerIfDone(CFaTSettingContainerDlg* e) {
        // OnOK runs only when IsDone reports true for the view model at offset 128.
        if (Module1.IsDone((CSiTSettingContainerDlgVM*)((byte*)e + 128))) {
            Module1.OnOK((CDialog*)e);
        }
    }
    internal static unsafe void SetSettingContainerTitle(CFaTSettingContainerDlg* e, ATL.CStringT* strTitle) {
        // The title goes to the window that starts 120 bytes before e. GetString reads the
        // CStringT through its CSimpleStringT base.
        Module1.SetWindowText((CWnd*)((byte*)e - 120), Module1.GetString((ATL.CSimpleStringT*)strTitle));
    }
    internal static unsafe void ClearSettingContainerRefs(boost.SettingContainerHandle*** e) {
    }
    internal static unsafe void InitUnit35SystemCategory() {
        Module1.Unit35SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit35GenericCategory() {
        Module1.Unit35GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit35PosixCategory() {
        Module1.Unit35PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit35ErrnoCategory() {
        Module1.Unit35ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit35NativeCategory() {
        Module1.Unit35NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetSettingDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    internal static unsafe void DoSettingDlgDataExchange(CFaTSettingDlg* e, CDataExchange* pDX) {
        // Control 1013 is bound to the window object at offset 128.
        Module1.DDX_Control(pDX, 1013, (CWnd*)((byte*)e + 128));
    }
    internal static unsafe void SelectSettingPage(CFaTSettingDlg* e, int nSel) {
        // Forwards the index to the view model at offset 88. That call goes to a different
        // overload, one taking CSiTSettingDlgVM, so it is not recursive.
        Module1.SelectSettingPage((CSiTSettingDlgVM*)((byte*)e + 88), nSel);
    }
    /// <summary>
    /// 384 is LB_ADDSTRING. The text pointer travels in lParam as a 32-bit int. The list box
    /// returns the new zero-based index, or a negative error value if the string could not be
    /// added. In a sorted list box that index need not be the last one.
    /// </summary>
    internal static unsafe int AddSettingPageName(CFaTSettingDlg* e, std.wstring* strSettingPageName) {
        char* chars = Module1.GetStringChars(strSettingPageName);
        return Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 40)), 384u, 0u, (int)chars);
    }
    internal static unsafe CRect* GetSettingDlgTabRect(CFaTSettingDlg* e, CRect* p) {
        CFaTSettingDlg* dialog = (CFaTSettingDlg*)((byte*)e - 120);
        // GetWindowRect fills p with control 1015's rectangle in screen coordinates. ScreenToClient
        // then runs with the dialog and that rectangle. GetDlgItem's result is read without a
        // check, so control 1015 must exist.
        Module1.GetWindowRect((HWND__*)(*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 1015) + 32)), (tagRECT*)p);
        Module1.ScreenToClient((CWnd*)dialog, (tagRECT*)p);
        return p;
    }
    /// <summary>
    /// 390 is LB_SETCURSEL. An index of -1 clears the selection.
    /// </summary>
    internal static unsafe void SetSettingDlgCurSel(CFaTSettingDlg* e, int nSelected) {
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 40)), 390u, (uint)nSelected, 0);
    }
    /// <summary>
    /// 392 is LB_GETCURSEL, which returns -1 when nothing is selected.
    /// </summary>
    internal static unsafe int GetSettingDlgCurSel(CFaTSettingDlg* e) {
        return Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 40)), 392u, 0u, 0);
    }
    /// <summary>
    /// The window object starts 124 bytes before e, and its handle field at offset 32 is returned.
    /// A null pointer there gives null. GetSettingHintsWindowHandle does the same with the same
    /// offset.
    /// </summary>
    internal static unsafe HWND__* GetSettingDlgWindowHandle(CFaTSettingDlg* e) {
        CWnd* window = (CWnd*)((byte*)e - 124);
        if (window == null) {
            return null;
        }
        return (HWND__*)(*(int*)((byte*)window + 32));
    }
    internal static unsafe void InitUnit36SystemCategory() {
        Module1.Unit36SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit36GenericCategory() {
        Module1.Unit36GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit36PosixCategory() {
        Module1.Unit36PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit36ErrnoCategory() {
        Module1.Unit36ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit36NativeCategory() {
        Module1.Unit36NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetSettingHintsDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    /// <summary>
    /// Control 1024 is bound to the int at offset 128 and control 1023 to the int at offset 132.
    /// DDX_Check stores 0, 1 or 2 for unchecked, checked and indeterminate.
    /// </summary>
    internal static unsafe void DoSettingHintsDlgDataExchange(CFaTSettingHintsDlg* e, CDataExchange* pDX) {
        Module1.DDX_Check(pDX, 1024, (int*)((byte*)e + 128));
        Module1.DDX_Check(pDX, 1023, (int*)((byte*)e + 132));
    }
    /// <summary>
    /// If e - 120 is the dialog, as the UpdateData call takes it to be, then e + 8 is dialog offset
    /// 128, the field DDX_Check binds to control 1024. UpdateData runs with 0 after the write, and
    /// the getter calls it with 1 before reading.
    /// </summary>
    internal static unsafe void SetHintsShowTips(CFaTSettingHintsDlg* e, [MarshalAs(UnmanagedType.U1)] bool bEnable) {
        *(int*)((byte*)e + 8) = bEnable ? 1 : 0;
        Module1.UpdateData((CWnd*)((byte*)e - 120), 0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetHintsShowTips(CFaTSettingHintsDlg* e) {
        Module1.UpdateData((CWnd*)((byte*)e - 120), 1);
        // Only 1 reads as true, so an indeterminate box, which stores 2, reads as false.
        return *(int*)((byte*)e + 8) == 1;
    }
    /// <summary>
    /// Follows the SetHintsShowTips pattern for the int at e + 12. That is dialog offset 132, which
    /// DDX_Check binds to control 1023.
    /// </summary>
    internal static unsafe void SetHintsShowBalloons(CFaTSettingHintsDlg* e, [MarshalAs(UnmanagedType.U1)] bool bEnable) {
        *(int*)((byte*)e + 12) = bEnable ? 1 : 0;
        Module1.UpdateData((CWnd*)((byte*)e - 120), 0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetHintsShowBalloons(CFaTSettingHintsDlg* e) {
        Module1.UpdateData((CWnd*)((byte*)e - 120), 1);
        return *(int*)((byte*)e + 12) == 1;
    }
    /// <summary>
    /// Display mode and the visibility hook are never stored. Their setters ignore bEnable and
    /// their getters always return false, so a set followed by a get never reads back true.
    /// </summary>
    internal static unsafe void SetHintsDisplayMode(CFaTSettingHintsDlg* e, [MarshalAs(UnmanagedType.U1)] bool bEnable) {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsHintsDisplayModeEnabled(CFaTSettingHintsDlg* e) {
        return false;
    }
    internal static unsafe void SetHintsVisibilityHook(CFaTSettingHintsDlg* e, [MarshalAs(UnmanagedType.U1)] bool bEnable) {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsHintsVisibilityHookEnabled(CFaTSettingHintsDlg* e) {
        return false;
    }
    internal static unsafe HWND__* GetSettingHintsWindowHandle(CFaTSettingHintsDlg* e) {
        CWnd* window = (CWnd*)((byte*)e - 124);
        if (window == null) {
            return null;
        }
        return (HWND__*)(*(int*)((byte*)window + 32));
    }
    internal static unsafe void InitUnit37SystemCategory() {
        Module1.Unit37SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit37GenericCategory() {
        Module1.Unit37GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit37PosixCategory() {
        Module1.Unit37PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit37ErrnoCategory() {
        Module1.Unit37ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit37NativeCategory() {
        Module1.Unit37NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetSettingLanguageDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    /// <summary>
    /// Control 1006 is bound to the window object at offset 124, and control 1028 is bound as text
    /// to the string at offset 208.
    /// </summary>
    internal static unsafe void DoSettingLanguageDlgDataExchange(CFaTSettingLanguageDlg* e, CDataExchange* pDX) {
        Module1.DDX_Control(pDX, 1006, (CWnd*)((byte*)e + 124));
        Module1.DDX_Text(pDX, 1028, (ATL.CStringT*)((byte*)e + 208));
    }
    /// <summary>
    /// Only the base dialog initialisation runs. Returning 1 leaves focus to the system default.
    /// </summary>
    internal static unsafe int OnSettingLanguageDlgInit(CFaTSettingLanguageDlg* e) {
        Module1.OnInitDialog((CDialog*)e);
        return 1;
    }
    /// <summary>
    /// 395 is LB_GETCOUNT and 409 is LB_GETITEMDATA. If e is 120 bytes into the dialog, as the
    /// window-handle getter takes it, then e + 36 is the handle field of the list bound to control
    /// 1006. An id of 0 searches nothing and leaves the current selection as it is.
    /// </summary>
    internal static unsafe void SelectLanguageById(CFaTSettingLanguageDlg* e, ushort langEnum) {
        if (langEnum != 0) {
            int index = 0;
            // The count is asked for again on every pass. The first item whose data, cut to 16
            // bits, equals langEnum is selected with LB_SETCURSEL, and the search stops there.
            // Item data 65537, for example, truncates to 1 and would match id 1. If nothing
            // matches, the selection is left unchanged.
            while (index < Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 395u, 0u, 0)) {
                if ((ushort)Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 409u, (uint)index, 0) == langEnum) {
                    Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 390u, (uint)index, 0);
                    break;
                }
                index++;
            }
        }
    }
    /// <summary>
    /// Returns 0 when LB_GETCURSEL reports -1, so 0 also means no selection, the same value
    /// SelectLanguageById treats as nothing to select. The selection is requested twice, and the
    /// item data is cut to 16 bits.
    /// </summary>
    internal static unsafe ushort GetSelectedLanguageId(CFaTSettingLanguageDlg* e) {
        ushort result = 0;
        if (Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 392u, 0u, 0) != -1) {
            int selection = Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 392u, 0u, 0);
            result = (ushort)Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 409u, (uint)selection, 0);
        }
        return result;
    }
    /// <summary>
    /// 388 is LB_RESETCONTENT, which removes every item and with them the selection.
    /// </summary>
    internal static unsafe void ClearLanguageList(CFaTSettingLanguageDlg* e) {
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 388u, 0u, 0);
    }
    /// <summary>
    /// Same handle lookup as GetSettingDlgWindowHandle, but the window object here starts 120 bytes
    /// before e. GetSettingMachGeneralDlgWindowHandle uses the same offset.
    /// </summary>
    internal static unsafe HWND__* GetSettingLanguageDlgWindowHandle(CFaTSettingLanguageDlg* e) {
        CWnd* window = (CWnd*)((byte*)e - 120);
        if (window == null) {
            return null;
        }
        return (HWND__*)(*(int*)((byte*)window + 32));
    }
    internal static unsafe void InitUnit38SystemCategory() {
        Module1.Unit38SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit38GenericCategory() {
        Module1.Unit38GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit38PosixCategory() {
        Module1.Unit38PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit38ErrnoCategory() {
        Module1.Unit38ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit38NativeCategory() {
        Module1.Unit38NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetSettingMachGeneralDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    internal static unsafe void DoSettingMachGeneralDlgDataExchange(CFaTSettingMachGeneralDlg* e, CDataExchange* pDX) {
        // Control 1016 is bound to the edit object at offset 128 and control 1018 to the one at
        // offset 212.
        Module1.DDX_Control(pDX, 1016, (CWnd*)((byte*)e + 128));
        Module1.DDX_Control(pDX, 1018, (CWnd*)((byte*)e + 212));
    }
    /// <summary>
    /// The name goes to the window object at e + 4. Its handle field, at e + 36, is the one
    /// SetMachNameMaxLength sends to.
    /// </summary>
    internal static unsafe void SetMachNameText(CFaTSettingMachGeneralDlg* e, ATL.CStringT* strMachName) {
        Module1.SetWindowText((CWnd*)((byte*)e + 4), Module1.GetString((ATL.CSimpleStringT*)strMachName));
    }
    internal static unsafe void SetMachDescriptionText(CFaTSettingMachGeneralDlg* e, ATL.CStringT* strDescription) {
        Module1.SetWindowText((CWnd*)((byte*)e + 88), Module1.GetString((ATL.CSimpleStringT*)strDescription));
    }
    internal static unsafe HWND__* GetSettingMachGeneralDlgWindowHandle(CFaTSettingMachGeneralDlg* e) {
        CWnd* window = (CWnd*)((byte*)e - 120);
        if (window == null) {
            return null;
        }
        return (HWND__*)(*(int*)((byte*)window + 32));
    }
    /// <summary>
    /// 197 is EM_LIMITTEXT. An edit control treats 0 as its largest allowed limit, not as zero
    /// characters. The limit only restricts typing, so text set through SetMachNameText can still
    /// be longer.
    /// </summary>
    internal static unsafe void SetMachNameMaxLength(CFaTSettingMachGeneralDlg* e, uint nMaxChar) {
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 197u, nMaxChar, 0);
    }
    /// <summary>
    /// Same as SetMachNameMaxLength, for the object at e + 88, whose handle field is at e + 120.
    /// </summary>
    internal static unsafe void SetMachDescriptionMaxLength(CFaTSettingMachGeneralDlg* e, uint nMaxChar) {
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 120)), 197u, nMaxChar, 0);
    }
    internal static unsafe void InitUnit39SystemCategory() {
        Module1.Unit39SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit39GenericCategory() {
        Module1.Unit39GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit39PosixCategory() {
        Module1.Unit39PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit39ErrnoCategory() {
        Module1.Unit39ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit39NativeCategory() {
        Module1.Unit39NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetMachListWzPageRuntimeClass() {
        return Module1.GetWizardPageThisClass();
    }
    /// <summary>
    /// The base CSiTFrameWizardPage exchange runs first. Control 1009 is then bound to the object
    /// at offset 156, and control 1005 as text to the string at offset 240.
    /// </summary>
    internal static unsafe void DoMachListWzPageDataExchange(CFaTMachListWzPage* e, CDataExchange* pDX) {
        Module1.DoDataExchange((CSiTFrameWizardPage*)e, pDX);
        Module1.DDX_Control(pDX, 1009, (CWnd*)((byte*)e + 156));
        Module1.DDX_Text(pDX, 1005, (ATL.CStringT*)((byte*)e + 240));
    }
    internal static unsafe AFX_MSGMAP* GetMachListWzPageMessageMap(CFaTMachListWzPage* e) {
        return Module1.GetMachListWzPageThisMessageMap();
    }
    /// <summary>
    /// UpdateData runs with 1 first. The result is 0 when the list is empty or nothing is selected,
    /// so it cannot be told apart from an item whose data is 0.
    /// </summary>
    internal static unsafe uint GetSelectedMachId(CFaTMachListWzPage* e) {
        Module1.UpdateData((CWnd*)((byte*)e - 152), 1);
        uint result = 0u;
        // UpdateData runs on the page 152 bytes before e, which puts e + 36 at page offset 188,
        // the handle field of the list bound to control 1009. LB_GETCOUNT must be above 0 and
        // LB_GETCURSEL must not be -1 before LB_GETITEMDATA is asked about the selected index.
        if (Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 395u, 0u, 0) > 0 && Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 392u, 0u, 0) != -1) {
            int selection = Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 392u, 0u, 0);
            result = (uint)Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 409u, (uint)selection, 0);
        }
        return result;
    }
    /// <summary>
    /// A linear search like SelectLanguageById, but on the full value: nID is compared with the
    /// item data cast to int. Unlike the language search, id 0 is searched for too. If nothing
    /// matches, the selection is left unchanged.
    /// </summary>
    internal static unsafe void SelectMachById(CFaTMachListWzPage* e, uint nID) {
        int index = 0;
        while (index < Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 395u, 0u, 0)) {
            if (Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 409u, (uint)index, 0) == (int)nID) {
                Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 390u, (uint)index, 0);
                break;
            }
            index++;
        }
    }
    /// <summary>
    /// LB_RESETCONTENT removes every machine entry. After that, GetSelectedMachId returns 0.
    /// </summary>
    internal static unsafe void ClearMachList(CFaTMachListWzPage* e) {
        Module1.SendMessageW((HWND__*)(*(int*)((byte*)e + 36)), 388u, 0u, 0);
    }
    internal static unsafe void OnMachListWzPageEvent(CFaTMachListWzPage* e, SiTEventEnum theEvent, uint lParam) {
        if (theEvent == SiTEventEnum.SiTEventSelListItemChanged) {
            // Passes the page at e - 148, and OnMachSelectionChanged gets true when lParam is 0.
            Module1.OnMachSelectionChanged((CFaTMachListWzPage*)((byte*)e - 148), lParam == 0u);
        }
    }
    internal static unsafe void InitUnit40SystemCategory() {
        Module1.Unit40SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit40GenericCategory() {
        Module1.Unit40GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit40PosixCategory() {
        Module1.Unit40PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit40ErrnoCategory() {
        Module1.Unit40ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit40NativeCategory() {
        Module1.Unit40NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetSettingWzPageRuntimeClass() {
        return Module1.GetWizardPageThisClass();
    }
    /// <summary>
    /// This page has no controls of its own, so only the base wizard-page exchange runs. The start
    /// page below does the same.
    /// </summary>
    internal static unsafe void DoSettingWzPageDataExchange(CFaTSettingWzPage* e, CDataExchange* pDX) {
        Module1.DoDataExchange((CSiTFrameWizardPage*)e, pDX);
    }
    internal static unsafe void InitUnit41SystemCategory() {
        Module1.Unit41SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit41GenericCategory() {
        Module1.Unit41GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit41PosixCategory() {
        Module1.Unit41PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit41ErrnoCategory() {
        Module1.Unit41ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit41NativeCategory() {
        Module1.Unit41NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetStartWzPageRuntimeClass() {
        return Module1.GetWizardPageThisClass();
    }
    internal static unsafe void DoStartWzPageDataExchange(CFaTStartWzPage* e, CDataExchange* pDX) {
        Module1.DoDataExchange((CSiTFrameWizardPage*)e, pDX);
    }
    /// <summary>
    /// UpdateData with 1 runs on the page 148 bytes before e. Buttons 1020 and 1021 are then tested
    /// in turn with BM_GETCHECK (240), and only a result of exactly 1 (BST_CHECKED) counts. 1020
    /// maps to CREATE_NEW_MACH and 1021 to LOAD_OLD_MACH. A missing button is skipped, and if none
    /// is checked the result is UNKNOWN. If both read as checked, 1021 wins because it is tested
    /// last.
    /// </summary>
    internal static unsafe WizardWorkModeEnum GetSelectedWorkMode(CFaTStartWzPage* e) {
        CFaTStartWzPage* page = (CFaTStartWzPage*)((byte*)e - 148);
        Module1.UpdateData((CWnd*)page, 1);
        WizardWorkModeEnum result = WizardWorkModeEnum.WIZARD_MODE_UNKNOWN;
        uint id = 1020u;
        do {
            CButton* button = (CButton*)Module1.GetDlgItem((CWnd*)page, (int)id);
            if (button != null && Module1.SendMessageW((HWND__*)(*(int*)((byte*)button + 32)), 240u, 0u, 0) == 1) {
                WizardWorkModeEnum mode = WizardWorkModeEnum.WIZARD_MODE_UNKNOWN;
                if (id == 1020u) {
                    mode = WizardWorkModeEnum.WIZARD_MODE_CREATE_NEW_MACH;
                } else if (id == 1021u) {
                    mode = WizardWorkModeEnum.WIZARD_MODE_LOAD_OLD_MACH;
                }
                result = mode;
            }
            id += 1u;
        } while (id <= 1021u);
        return result;
    }
    /// <summary>
    /// Any other mode returns without touching a button. BM_SETCHECK (241) checks the chosen
    /// button and clears the other one, so only the mode just set is read back.
    /// </summary>
    internal static unsafe void SetSelectedWorkMode(CFaTStartWzPage* e, WizardWorkModeEnum wwMode) {
        uint id;
        if (wwMode != WizardWorkModeEnum.WIZARD_MODE_CREATE_NEW_MACH) {
            if (wwMode != WizardWorkModeEnum.WIZARD_MODE_LOAD_OLD_MACH) {
                return;
            }
            id = 1021u;
        } else {
            id = 1020u;
        }
        CButton* button = (CButton*)Module1.GetDlgItem((CWnd*)((byte*)e - 148), (int)id);
        if (button != null) {
            Module1.SendMessageW((HWND__*)(*(int*)((byte*)button + 32)), 241u, 1u, 0);
        }
        // The other button is found by swapping 1020 and 1021. It is cleared even when the chosen
        // button was not found.
        CButton* other = (CButton*)Module1.GetDlgItem((CWnd*)((byte*)e - 148), id == 1020u ? 1021 : 1020);
        if (other != null) {
            Module1.SendMessageW((HWND__*)(*(int*)((byte*)other + 32)), 241u, 0u, 0);
        }
    }
    internal static unsafe void InitUnit42SystemCategory() {
        Module1.Unit42SystemCategory = Module1.get_system_category();
    }
    internal static unsafe void InitUnit42GenericCategory() {
        Module1.Unit42GenericCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit42PosixCategory() {
        Module1.Unit42PosixCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit42ErrnoCategory() {
        Module1.Unit42ErrnoCategory = Module1.get_generic_category();
    }
    internal static unsafe void InitUnit42NativeCategory() {
        Module1.Unit42NativeCategory = Module1.get_system_category();
    }
    internal static unsafe CRuntimeClass* GetDeleteWarningDlgRuntimeClass() {
        return Module1.GetDialogThisClass();
    }
    /// <summary>
    /// Control 1041 is bound as text to the string at offset 132, and control 1040 as a check box
    /// to the int at offset 128.
    /// </summary>
    internal static unsafe void DoDeleteWarningDlgDataExchange(CFaTDeleteWarningDlg* e, CDataExchange* pDX) {
        Module1.DDX_Text(pDX, 1041, (ATL.CStringT*)((byte*)e + 132));
        Module1.DDX_Check(pDX, 1040, (int*)((byte*)e + 128));
    }
}
