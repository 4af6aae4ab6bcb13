/*
 * Drives dialogs and wizard pages through Module1 on blocks from Native.Window, each of which
 * carries a host window whose controls Native.Control finds by id. Data exchange runs through
 * Native.Exchange, and the asserts on both sides show its direction: false copies member fields
 * into the controls, and true copies control contents back into the fields. Many calls take a
 * pointer some bytes into the dialog, which is an interface at that offset. Native calls the code
 * makes are recorded and read back with Native.LastNativeCall, which holds the name and two
 * pointers.
 */
using System.Linq;
using ATL;
using std;
using Xunit;

public unsafe class DialogTests {
    /// <summary>
    /// Reads the list control handle stored 32 bytes into the owner and adds an item. It then
    /// attaches data to the index that the first message returned, so each added item carries its
    /// id.
    /// </summary>
    private static void AddItem(void* listOwner, int data) {
        HWND__* list = *(HWND__**)((byte*)listOwner + 32);
        int index = Module1.SendMessageW(list, 384u, 0u, 0);
        Module1.SendMessageW(list, 410u, (uint)index, data);
    }

    [Fact]
    public void AboutDialogExchangesItsTextsShowsVersionInfoAndIsVisited() {
        CFaTAboutDlg* dialog = Native.Window<CFaTAboutDlg>(160);
        Module1.HostWindow version = Native.Control(dialog, 1026), build = Native.Control(dialog, 1027);
        // Loading while the fields are empty leaves both text controls empty.
        Module1.ExchangeAboutDlgData(dialog, Native.Exchange(dialog, false));
        Assert.Equal(("", ""), (version.Text, build.Text));
        version.Text = "V4.8 SP3";
        build.Text = "Build 0815";
        // Saving copies the two control texts into the string fields at offsets 124 and 128.
        Module1.ExchangeAboutDlgData(dialog, Native.Exchange(dialog, true));
        Assert.Equal(("V4.8 SP3", "Build 0815"), (Native.Text((byte*)dialog + 124), Native.Text((byte*)dialog + 128)));
        // Saving an empty version overwrites its field. The build field keeps "changed" after its
        // control is cleared, so the last load shows ("", "changed").
        version.Text = "";
        build.Text = "changed";
        Module1.ExchangeAboutDlgData(dialog, Native.Exchange(dialog, true));
        build.Text = "";
        Module1.ExchangeAboutDlgData(dialog, Native.Exchange(dialog, false));
        Assert.Equal(("", "changed"), (version.Text, build.Text));

        // The native call gets the member 132 bytes in and the window handle read from offset 32.
        Module1.ShowVersionInfoDialog(dialog);
        Assert.Equal(("ShowVersionInfoDialog", (nint)dialog + 132, (nint)(*(int*)((byte*)dialog + 32))), Native.LastNativeCall());
        CFaTAboutDlgVisitor* visitor = Native.Block<CFaTAboutDlgVisitor>(8);
        // The visitor reports type 14 and passes both the visitor and the dialog to the native
        // visit.
        Assert.Equal(14, (int)Module1.GetAboutDlgVisitorType(visitor));
        Module1.VisitAboutDlg(visitor, (ISiTAboutDlg*)dialog);
        Assert.Equal(("VisitAboutDlgNative", (nint)visitor, (nint)dialog), Native.LastNativeCall());
    }

    [Fact]
    public void LanguageUpdateDialogShowsTheFlagOfTheLanguage() {
        CFaTLngUpdateDlg* dialog = Native.Window<CFaTLngUpdateDlg>(400);
        // The chosen flag bitmap is kept at offset 128 and is also set on control 1036; German
        // maps to resource 131.
        Module1.UpdateLanguageFlagImage(dialog, LanguageEnum.LANGUAGE_GERMAN);
        int german = *(int*)((byte*)dialog + 128);
        Assert.Equal(german, Native.Control(dialog, 1036).Image);
        Assert.Equal(131, Module1.GdiObjects[german]);
        // An unknown language falls back to resource 149, and the previous bitmap is deleted, so
        // its handle leaves GdiObjects.
        Module1.UpdateLanguageFlagImage(dialog, (LanguageEnum)99);
        Assert.Equal(149, Module1.GdiObjects[Native.Control(dialog, 1036).Image]);
        Assert.False(Module1.GdiObjects.ContainsKey(german));

        // Each enum value, in declaration order, maps to one of the 22 consecutive resources from
        // 127 to 148.
        var languages = System.Enum.GetValues(typeof(LanguageEnum)).Cast<LanguageEnum>();
        Assert.Equal(Enumerable.Range(127, 22).Select(id => (uint)id), languages.Select(language => Module1.MapLanguageToFlagResource(dialog, language)));

        // Loading puts the version string at offset 120 into control 1033.
        Native.CString("3.1", (byte*)dialog + 120);
        Module1.DoLngUpdateDlgDataExchange(dialog, Native.Exchange(dialog, false));
        Assert.Equal("3.1", Native.Control(dialog, 1033).Text);
        *(int*)((byte*)dialog + 388) = 77;
        // The getter returns the value at offset 388 unchanged.
        Assert.Equal(77, (nint)Module1.GetLngUpdateDlgProgress(dialog));
    }

    [Fact]
    public void ProgressDialogRunsItsBarUntilACloseIsAskedFor() {
        CFaTProgressDlg* dialog = Native.Window<CFaTProgressDlg>(400);
        // The exchange is loaded before init, which returns 1; the host of the bar is then found
        // at offset 148.
        Module1.DoProgressDlgDataExchange(dialog, Native.Exchange(dialog, false));
        Assert.Equal(1, Module1.OnProgressDlgInitDialog(dialog));
        // The two interfaces inside the dialog, at 120 and 124, carry the position and the style
        // calls.
        CFaTProgressDlg* at124 = (CFaTProgressDlg*)((byte*)dialog + 124), at120 = (CFaTProgressDlg*)((byte*)dialog + 120);
        Module1.HostWindow bar = Native.Host((byte*)dialog + 148);

        // Style setup turns on both bits of 24, sets the range maximum to 100 and starts timer 1
        // on the dialog.
        Module1.InitProgressDlgStyle(at124);
        Assert.Equal(24, bar.Style & 24);
        Assert.Equal(100, bar.RangeMax);
        Assert.Contains(1u, Native.Host(dialog).Timers);
        Native.Control(dialog, 1031).Text = "Copying";
        // Saving stores the status text at offset 316 and sets the int at offset 320 to 1.
        Module1.DoProgressDlgDataExchange(dialog, Native.Exchange(dialog, true));
        Assert.Equal(("Copying", 1), (Native.Text((byte*)dialog + 316), *(int*)((byte*)dialog + 320)));
        // One tick of timer 1 advances the bar to 10.
        Module1.OnProgressDlgTimer(dialog, 1);
        Assert.Equal(10, bar.Position);
        // A position of 250 is clamped to the maximum of 100. A step back from 0 stays at 0, and a
        // step forward from 0 gives 1.
        Module1.SetProgressPosition(at120, 250);
        Module1.StepProgressForward(at120);
        Assert.Equal(100, bar.Position);
        Module1.SetProgressPosition(at120, 0);
        Module1.StepProgressBack(at120);
        Assert.Equal(0, bar.Position);
        Module1.StepProgressForward(at120);
        Assert.Equal(1, bar.Position);

        // Once a close has been asked for and answered with 1, later position changes and steps
        // leave the bar where it was, at 1.
        Assert.Equal(1, Module1.OnProgressDlgQueryClose(dialog));
        Module1.SetProgressPosition(at120, 50);
        Module1.StepProgressForward(at120);
        Assert.Equal(1, bar.Position);

        // Stopping removes every timer and resets the int at offset 320 to 0.
        Module1.StopProgressDlgTimer(at124);
        Assert.Empty(Native.Host(dialog).Timers);
        Assert.Equal(0, *(int*)((byte*)dialog + 320));
        // The cancel is posted to the dialog as message 1040 with both parameters zero.
        Module1.PostProgressCancel(at120);
        Assert.Equal(new[] { 1040u, 0u, 0u }, Native.Host(dialog).Posted.Dequeue());
        // Disabling closing clears bit 524288 from the style, leaving 1, and disables control 2.
        Native.Host(dialog).Style = 524288 | 1;
        Module1.DisableProgressDlgClosing(at124);
        Assert.False(Native.Control(dialog, 2).Enabled);
        Assert.Equal(1, Native.Host(dialog).Style);
        // Both button handlers return 0; Cancel ends the dialog with result 0 and OK ends it with
        // 1.
        Assert.Equal(0, Module1.OnProgressDlgCancelClicked(dialog, 0, 0));
        Assert.Equal(0, Native.Host(dialog).Result);
        Assert.Equal(0, Module1.OnProgressDlgOkClicked(dialog, 0, 0));
        Assert.Equal(1, Native.Host(dialog).Result);
    }

    [Fact]
    public void SettingContainerClosesWhenDoneAndTakesItsTitle() {
        CFaTSettingContainerDlg* container = Native.Window<CFaTSettingContainerDlg>(200);
        // The byte at offset 128 decides: while it is zero the result stays 0, and once it is set
        // the container ends with result 1.
        Module1.CloseSettingContainerIfDone(container);
        Assert.Equal(0, Native.Host(container).Result);
        *((byte*)container + 128) = 1;
        Module1.CloseSettingContainerIfDone(container);
        Assert.Equal(1, Native.Host(container).Result);
        // The title passes through the interface 120 bytes in and lands on the text of the host
        // window.
        Module1.SetSettingContainerTitle((CFaTSettingContainerDlg*)((byte*)container + 120), Native.CString("Settings"));
        Assert.Equal("Settings", Native.Host(container).Text);
    }

    [Fact]
    public void SettingDialogListsItsPagesAndPlacesItsTab() {
        CFaTSettingDlg* dialog = Native.Window<CFaTSettingDlg>(300);
        Module1.DoSettingDlgDataExchange(dialog, Native.Exchange(dialog, false));
        CFaTSettingDlg* at120 = (CFaTSettingDlg*)((byte*)dialog + 120);
        // The page index is stored at offset 208.
        Module1.SelectSettingPage(at120, 3);
        Assert.Equal(3, *(int*)((byte*)dialog + 208));
        wstring* name = Native.Block<wstring>(28);
        Module1.AppendChar(name, 'A');
        // Each name is appended and its index returned, so adding the same name twice gives 0 and
        // then 1.
        Assert.Equal(0, Module1.AddSettingPageName(at120, name));
        Assert.Equal(1, Module1.AddSettingPageName(at120, name));
        // No selection reads as -1, and setting -1 clears a selection again.
        Assert.Equal(-1, Module1.GetSettingDlgCurSel(at120));
        Module1.SetSettingDlgCurSel(at120, 1);
        Assert.Equal(1, Module1.GetSettingDlgCurSel(at120));
        Module1.SetSettingDlgCurSel(at120, -1);
        Assert.Equal(-1, Module1.GetSettingDlgCurSel(at120));

        // The tab rect is the rectangle of control 1015 relative to the top-left corner of the
        // dialog: 110-100, 80-50, 300-100 and 200-50 give 10, 30, 200 and 150.
        Native.Host(dialog).Rect = new tagRECT { left = 100, top = 50, right = 500, bottom = 450 };
        Native.Control(dialog, 1015).Rect = new tagRECT { left = 110, top = 80, right = 300, bottom = 200 };
        tagRECT tab;
        Module1.GetSettingDlgTabRect(at120, (CRect*)&tab);
        Assert.Equal(new[] { 10, 30, 200, 150 }, new[] { tab.left, tab.top, tab.right, tab.bottom });
        // The interface at 124 answers with the same window handle that is stored at offset 32.
        Assert.Equal(*(int*)((byte*)dialog + 32), (int)Module1.GetSettingDlgWindowHandle((CFaTSettingDlg*)((byte*)dialog + 124)));
    }

    [Fact]
    public void HintsDialogRoundTripsTipsAndBalloonsThroughItsChecks() {
        CFaTSettingHintsDlg* dialog = Native.Window<CFaTSettingHintsDlg>(200);
        CFaTSettingHintsDlg* at120 = (CFaTSettingHintsDlg*)((byte*)dialog + 120);
        // Tips map to check 1024 and balloons to check 1023, where 1 means checked.
        Module1.SetHintsShowTips(at120, true);
        Module1.SetHintsShowBalloons(at120, false);
        Module1.DoSettingHintsDlgDataExchange(dialog, Native.Exchange(dialog, false));
        Assert.Equal(1, Native.Control(dialog, 1024).Check);
        Assert.Equal(0, Native.Control(dialog, 1023).Check);
        // Only a check state of 1 counts as on: state 2 saves tips as false, while 1 saves
        // balloons as true.
        Native.Control(dialog, 1024).Check = 2;
        Native.Control(dialog, 1023).Check = 1;
        Module1.DoSettingHintsDlgDataExchange(dialog, Native.Exchange(dialog, true));
        Assert.False(Module1.GetHintsShowTips(at120));
        Assert.True(Module1.GetHintsShowBalloons(at120));
    }

    [Fact]
    public void LanguageDialogSelectsByTheLowSixteenBitsOfItsItems() {
        CFaTSettingLanguageDlg* dialog = Native.Window<CFaTSettingLanguageDlg>(240);
        Module1.DoSettingLanguageDlgDataExchange(dialog, Native.Exchange(dialog, false));
        CFaTSettingLanguageDlg* at120 = (CFaTSettingLanguageDlg*)((byte*)dialog + 120);
        // The list owner sits 124 bytes in; its items carry 0x0409 and 0x10407 as data.
        AddItem((byte*)dialog + 124, 0x0409);
        AddItem((byte*)dialog + 124, 0x10407);
        // With no item selected, the id reads as 0.
        Assert.Equal(0, Module1.GetSelectedLanguageId(at120));
        // 0x0407 matches the second item by its low 16 bits, and the getter returns only those
        // bits, 0x0407 rather than 0x10407.
        Module1.SelectLanguageById(at120, 0x0407);
        Assert.Equal(0x0407, Module1.GetSelectedLanguageId(at120));
        // Neither 0 nor an id that no item matches changes the selection.
        Module1.SelectLanguageById(at120, 0);
        Module1.SelectLanguageById(at120, 0x0410);
        Assert.Equal(0x0407, Module1.GetSelectedLanguageId(at120));
        // Clearing the list empties it, so the selection reads 0 again; init returns 1.
        Module1.ClearLanguageList(at120);
        Assert.Equal(0, Module1.GetSelectedLanguageId(at120));
        Assert.Equal(1, Module1.OnSettingLanguageDlgInit(dialog));
    }

    [Fact]
    public void MachineGeneralDialogSetsItsTextsAndLimits() {
        CFaTSettingMachGeneralDlg* dialog = Native.Window<CFaTSettingMachGeneralDlg>(300);
        Module1.DoSettingMachGeneralDlgDataExchange(dialog, Native.Exchange(dialog, false));
        CFaTSettingMachGeneralDlg* at124 = (CFaTSettingMachGeneralDlg*)((byte*)dialog + 124);
        Module1.SetMachNameText(at124, Native.CString("Mill"));
        Module1.SetMachDescriptionText(at124, Native.CString("3 axes"));
        // A maximum length of 0 sets the limit to 0x7FFFFFFE, and any other value is used as it
        // is.
        Module1.SetMachNameMaxLength(at124, 0);
        Module1.SetMachDescriptionMaxLength(at124, 40);
        Module1.HostWindow name = Native.Control(dialog, 1016), description = Native.Control(dialog, 1018);
        Assert.Equal(("Mill", 0x7FFFFFFE), (name.Text, name.TextLimit));
        Assert.Equal(("3 axes", 40), (description.Text, description.TextLimit));
    }

    [Fact]
    public void MachineListPageSelectsByIdAndReportsSelectionChanges() {
        CFaTMachListWzPage* page = Native.Window<CFaTMachListWzPage>(300);
        Module1.DoMachListWzPageDataExchange(page, Native.Exchange(page, false));
        CFaTMachListWzPage* at152 = (CFaTMachListWzPage*)((byte*)page + 152);
        // Both an empty list and a list with no selection give id 0.
        Assert.Equal(0u, Module1.GetSelectedMachId(at152));
        AddItem((byte*)page + 156, 11);
        AddItem((byte*)page + 156, 22);
        Assert.Equal(0u, Module1.GetSelectedMachId(at152));
        Module1.SelectMachById(at152, 22);
        Assert.Equal(22u, Module1.GetSelectedMachId(at152));
        // An id that no item carries leaves the current selection in place.
        Module1.SelectMachById(at152, 33);
        Assert.Equal(22u, Module1.GetSelectedMachId(at152));
        Module1.ClearMachList(at152);
        Assert.Equal(0u, Module1.GetSelectedMachId(at152));

        // The event interface sits 148 bytes in. A selection change calls the native handler with
        // the page and 1, while event 11 makes no native call at all.
        Module1.OnMachListWzPageEvent((CFaTMachListWzPage*)((byte*)page + 148), SiTEventEnum.SiTEventSelListItemChanged, 0);
        Assert.Equal(("OnMachSelectionChanged", (nint)page, (nint)1), Native.LastNativeCall());
        int calls = Module1.NativeCalls.Count;
        Module1.OnMachListWzPageEvent((CFaTMachListWzPage*)((byte*)page + 148), (SiTEventEnum)11, 0);
        Assert.Equal(calls, Module1.NativeCalls.Count);
    }

    [Fact]
    public void StartPageReadsAndSetsTheWorkModeButtons() {
        CFaTStartWzPage* page = Native.Window<CFaTStartWzPage>(200);
        CFaTStartWzPage* at148 = (CFaTStartWzPage*)((byte*)page + 148);
        // A new page reads as unknown until a mode is set.
        Assert.Equal(WizardWorkModeEnum.WIZARD_MODE_UNKNOWN, Module1.GetSelectedWorkMode(at148));
        Module1.SetSelectedWorkMode(at148, WizardWorkModeEnum.WIZARD_MODE_CREATE_NEW_MACH);
        Assert.Equal(WizardWorkModeEnum.WIZARD_MODE_CREATE_NEW_MACH, Module1.GetSelectedWorkMode(at148));
        Module1.SetSelectedWorkMode(at148, WizardWorkModeEnum.WIZARD_MODE_LOAD_OLD_MACH);
        Assert.Equal(WizardWorkModeEnum.WIZARD_MODE_LOAD_OLD_MACH, Module1.GetSelectedWorkMode(at148));
        // Setting unknown does not clear the mode chosen before.
        Module1.SetSelectedWorkMode(at148, WizardWorkModeEnum.WIZARD_MODE_UNKNOWN);
        Assert.Equal(WizardWorkModeEnum.WIZARD_MODE_LOAD_OLD_MACH, Module1.GetSelectedWorkMode(at148));
        // Both getters return the same runtime class.
        Assert.True(Module1.GetSettingWzPageRuntimeClass() == Module1.GetStartWzPageRuntimeClass());
    }

    [Fact]
    public void DeleteWarningDialogExchangesItsTextAndCheck() {
        CFaTDeleteWarningDlg* dialog = Native.Window<CFaTDeleteWarningDlg>(200);
        Native.Control(dialog, 1041).Text = "Delete Mill?";
        Native.Control(dialog, 1040).Check = 1;
        // Saving copies the text of control 1041 to offset 132 and the check state of control 1040
        // to offset 128.
        Module1.DoDeleteWarningDlgDataExchange(dialog, Native.Exchange(dialog, true));
        Assert.Equal("Delete Mill?", Native.Text((byte*)dialog + 132));
        Assert.Equal(1, *(int*)((byte*)dialog + 128));
    }
}
