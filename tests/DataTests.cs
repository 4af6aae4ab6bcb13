/*
 * Exercises native string, path, range, date and frame-library helpers from Module1 on raw memory
 * blocks from Native.Block, and reads each result back through the same pointers. Strings and
 * paths share one 28-byte layout, so WideString and Text serve both, and an array of strings is
 * addressed in 28-byte steps. Range helpers are checked both for the end pointer they return and
 * for the values they leave behind. Date helpers are checked for how reserved values sort and how
 * calendar dates become day numbers.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using boost.date_time;
using boost.filesystem;
using Siemens.SinuTrain.FrameapplicationWPF;
using std;
using Xunit;

public unsafe class DataTests {
    /// <summary>
    /// Appends each char of text to the 28-byte wide string at `at`, or to a fresh block when none
    /// is given, and returns that string; passing `at` lets the caller fill an element inside a
    /// larger array.
    /// </summary>
    private static wstring* WideString(string text, wstring* at = null) {
        wstring* value = at == null ? Native.Block<wstring>(28) : at;
        foreach (char ch in text) {
            Module1.AppendChar(value, ch);
        }
        return value;
    }
    /// <summary>
    /// Takes void* so that a wpath, which has the same layout as a wide string, can be read back
    /// the same way.
    /// </summary>
    private static string Text(void* wideString) {
        return new string(Module1.GetStringChars((wstring*)wideString));
    }
    /// <summary>
    /// Pins the managed string so its characters keep a fixed address while the native call reads
    /// them.
    /// </summary>
    private static void Append(wpath* path, string source) {
        fixed (char* chars = source) {
            Module1.AppendNormalizedPath(path, chars);
        }
    }

    [Fact]
    public void ArchivePathsAreNormalisedAsTheyAreAppended() {
        wpath* path = Native.Block<wpath>(28);
        // An empty part appended to an empty path leaves it empty, with no separator added.
        Append(path, "");
        Assert.Equal("", Text(path));
        // Leading slashes and the colon are dropped and the backslash becomes a forward slash, so
        // "//:a\\b" yields "a/b".
        Append(path, "//:a\\b");
        Assert.Equal("a/b", Text(path));
        // Each later part gets one forward slash before it; the empty part adds nothing, and the
        // leading backslash of "\\d" merges into that separator, giving "a/b/c/d".
        Append(path, "c");
        Append(path, "");
        Append(path, "\\d");
        Assert.Equal("a/b/c/d", Text(path));
        // After the release, the same memory read as a wide string must report empty.
        Module1.ReleasePathBuffer(path);
        Assert.True(Module1.IsStringEmpty((wstring*)path));
    }

    [Fact]
    public void StorageHelpersMoveCopyFillAndDestroyElementRanges() {
        // Four 28-byte strings lie side by side; Element turns an index into the address of one of
        // them.
        wstring* strings = Native.Block<wstring>(28 * 4);
        wstring* Element(int index) => (wstring*)((byte*)strings + 28 * index);
        WideString("x", Element(0));
        WideString("y", Element(1));
        // Element 2 is built as a copy of element 1, so the array holds "x", "y", "y" before the
        // move.
        Module1.ConstructAt(null, Element(2), Element(1));
        // Elements 0 to 2 move so that they end at element 4, each shifting up by one and working
        // from the back so none is overwritten before it is read; the returned new start is
        // element 1, and element 0 still reads "x".
        Assert.True(Module1.MoveBackwardRange(Element(0), Element(3), (wstring*)((byte*)strings + 28 * 4)) == Element(1));
        Assert.Equal(new[] { "x", "x", "y", "y" }, new[] { Text(Element(0)), Text(Element(1)), Text(Element(2)), Text(Element(3)) });
        // Destroying all four leaves each one empty, checked here on the last.
        Module1.DestroyRange(null, Element(0), Element(4));
        Assert.True(Module1.IsStringEmpty(Element(3)));
        // ClearElements reads three pointers 4 bytes apart, a 32-bit layout: only its empty case runs here.
        ArchiveKeyList* list = Native.Block<ArchiveKeyList>(24);
        *(int*)((byte*)list + 20) = 7;
        Module1.ClearElements(list);
        // Only the int at offset 20 is observed, and the 7 written before is reset to 0.
        Assert.Equal(0, *(int*)((byte*)list + 20));

        ushort* units = Native.Block<ushort>(16);
        ushort fill = 7;
        // Three units are filled with 7 and the call returns one past the last; a count of zero
        // writes nothing and returns its start unchanged.
        Assert.True(Module1.FillRange(null, units, 3, &fill) == units + 3);
        Assert.True(Module1.FillRange(null, units + 3, 0, &fill) == units + 3);
        units[3] = 9;
        // Units 2 and 3, holding 7 and 9, are copied to start at unit 3; unit 4 gets 9, not the 7
        // just written to unit 3, so the overlapping source is read as it was, and the return is
        // one past the destination, unit 5.
        Assert.True(Module1.CopyRangeForward(null, units + 2, units + 4, units + 3) == units + 5);
        Assert.Equal(new ushort[] { 7, 7, 7, 7, 9, 0 }, new[] { units[0], units[1], units[2], units[3], units[4], units[5] });
        // Units 3 and 4 move so they end at unit 6, which leaves 7 and 9 in units 4 and 5 and
        // returns the new start, unit 4; an empty range returns the destination end itself.
        Assert.True(Module1.MoveRangeBackward(units + 3, units + 5, units + 6) == units + 4);
        Assert.Equal(new ushort[] { 7, 9 }, new[] { units[4], units[5] });
        Assert.True(Module1.MoveRangeBackward(units, units, units + 6) == units + 6);

        int* commands = Native.Block<int>(16);
        commands[0] = 1;
        commands[1] = 2;
        // Entries are read over the int array one int each; moving {1, 2} to end at entry 3 gives
        // {1, 1, 2} and returns entry 1.
        var entries = (HMILanguageArchiveCommandTypeEnum*)commands;
        Assert.True(Module1.MoveCommandRangeBackward(entries, entries + 2, entries + 3) == entries + 1);
        Assert.Equal(new[] { 1, 1, 2 }, new[] { commands[0], commands[1], commands[2] });

        ios_base* stream = Native.Block<ios_base>(4);
        // From 0x0E01 the bits 0x0200 and 0x0400 are cleared and 0x0800 and 0x0001 are kept, which
        // gives 0x0801; the stream itself is returned.
        stream->flags = 0x0E01;
        Assert.True(Module1.ConfigureStreamFlags(stream) == stream);
        Assert.Equal(0x0801, stream->flags);
    }

    [Fact]
    public void DatesCompareWithTheirReservedValuesAndTurnIntoDayNumbers() {
        // The three extreme ints count as reserved both as dates and as times, while an ordinary
        // value such as 5 does not.
        int[] special = { int.MinValue, int.MaxValue, int.MaxValue - 1 };
        foreach (int value in special) {
            Assert.True(Module1.IsSpecialDate((DateValue*)&value) && Module1.IsSpecialTime((TimeValue*)&value));
        }
        int ordinary = 5;
        Assert.False(Module1.IsSpecialDate((DateValue*)&ordinary));
        // Durations are unsigned: 0 and the all-ones value are reserved, 7 is not.
        uint[] durations = { 0, uint.MaxValue, 7 };
        fixed (uint* duration = durations) {
            Assert.Equal(new[] { true, true, false }, new[] { Module1.IsSpecialDuration((DurationValue*)duration), Module1.IsSpecialDuration((DurationValue*)(duration + 1)), Module1.IsSpecialDuration((DurationValue*)(duration + 2)) });
        }

        // Passes each int by address as the date value to compare.
        int Compare(int left, int right) => Module1.CompareDateValues((DateValue*)&left, (DateValue*)&right);
        Assert.Equal(-1, Compare(3, 5));
        Assert.Equal(1, Compare(5, 3));
        Assert.Equal(0, Compare(5, 5));
        // int.MaxValue - 1 equals itself but gives 2, meaning unordered, against any other value,
        // even the minimum.
        Assert.Equal(0, Compare(int.MaxValue - 1, int.MaxValue - 1));
        Assert.Equal(2, Compare(int.MaxValue - 1, 5));
        Assert.Equal(2, Compare(int.MinValue, int.MaxValue - 1));
        // int.MinValue sorts below every ordinary value and int.MaxValue above it, and each equals
        // itself.
        Assert.Equal(-1, Compare(int.MinValue, 5));
        Assert.Equal(-1, Compare(5, int.MaxValue));
        Assert.Equal(1, Compare(int.MaxValue, 5));
        Assert.Equal(1, Compare(5, int.MinValue));
        Assert.Equal(0, Compare(int.MinValue, int.MinValue));

        // Holds three year, month, day triples of ushorts.
        ushort[] days = { 2000, 1, 1, 2000, 3, 1, 2024, 12, 31 };
        fixed (ushort* day = days) {
            // 2000-01-01 is day 2451545; 2000-03-01 comes 60 days later, 31 for January plus 29
            // for the leap February; 2024-12-31 comes 9131 days after the first date, which is 25
            // years of 365 days plus 7 leap days, less one.
            Assert.Equal(2451545u, Module1.ComputeJulianDay((YearMonthDay*)day));
            Assert.Equal(2451605u, Module1.ComputeJulianDay((YearMonthDay*)(day + 3)));
            Assert.Equal(2460676u, Module1.ComputeJulianDay((YearMonthDay*)(day + 6)));
        }
    }

    /// <summary>
    /// Opens the protected UpdateProperty so a change can be raised for any name.
    /// </summary>
    private sealed class Element : SiTMachListElement {
        internal void Change(string name) {
            UpdateProperty(name);
        }
    }

    [Fact]
    public void FrameLibraryRaisesItsChangesAndHandsOnMenuClicks() {
        var element = new Element();
        var changed = new List<string>();
        element.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);
        element.Change("Name");
        Assert.Equal(new[] { "Name" }, changed);
        // Raising a change with no subscriber must not throw.
        new Element().Change("Unobserved");

        var actions = new List<NotifyCollectionChangedAction>();
        var machines = new SiTMachListElementCollection();
        var versions = new SiTVersionDataCollection();
        machines.CollectionChanged += (sender, args) => actions.Add(args.Action);
        versions.CollectionChanged += (sender, args) => actions.Add(args.Action);
        // Adding to either collection raises Add and clearing raises Reset, all gathered into one
        // list in call order.
        machines.Add(element);
        versions.Add(new SiTVersionData());
        versions.Clear();
        Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Reset }, actions.ToArray());

        string clicked = null;
        // The delegate takes the command id string and passes it on unchanged.
        MenuItemClicked handler = id => clicked = id;
        handler("ID_FILE_OPEN");
        Assert.Equal("ID_FILE_OPEN", clicked);
    }
}
