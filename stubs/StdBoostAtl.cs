// Stand-in for the parts of std, boost and ATL that the module uses: std::wstring in its 28-byte
// block (its buffer, length and capacity), ios_base::setf, boost.filesystem's separator, the
// boost.system error categories that every translation unit's slots point at, and CString, a
// 4-byte handle to its text in a table, as the program's 32-bit layouts keep it.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace std {
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal unsafe struct wstring {
        /// <summary>
        /// The text always lives in a separate heap block reached through chars, and a default
        /// instance has no block at all. MSVC's std::wstring instead keeps short strings in a
        /// buffer inside its own object.
        /// </summary>
        internal char* chars;
        internal int length, capacity;
    }
    internal struct ArchiveKeyList { }
    internal struct ios_base {
        internal int flags;
    }
}
namespace ATL {
    internal struct CStringT { }
    internal struct CSimpleStringT { }
}
namespace boost {
    internal struct SettingContainerHandle { }
    internal struct ArrayHolderThirteenth { }
    internal struct ArrayHolderEighth { }
    internal struct ArrayHolderNinth { }
    internal struct ArrayHolderTenth { }
    internal struct ArrayHolderEleventh { }
    internal struct ArrayHolderTwelfth { }
    internal struct ArrayHolderFourteenth { }
}
namespace boost.detail {
    internal struct TypeInfoHolder { }
    internal struct TypedPointerMu { }
    internal struct TypedPointerNu { }
    internal struct TypedPointerXi { }
    internal struct TypedPointerOmicron { }
    internal struct TypedPointerPi { }
    internal struct TypedPointerRho { }
}
namespace boost.date_time {
    internal struct DateValue { }
    internal struct TimeValue { }
    internal struct DurationValue { }
    internal struct YearMonthDay { }
}
namespace boost.filesystem {
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct wpath { }
}
namespace boost.system {
    internal struct error_category { }
}

internal struct ArrayHolderFirst { }
internal struct ArrayHolderSecond { }
internal struct ArrayHolderFourth { }
internal struct ArrayHolderFifth { }
internal struct ArrayHolderSixth { }
internal struct ArrayHolderSeventh { }
internal struct PanelLayoutHandle { }
internal struct PanelResourceHandle { }
internal struct TypedPointerAlpha { }
internal struct TypedPointerBeta { }
internal struct TypedPointerGamma { }
internal struct TypedPointerDelta { }
internal struct TypedPointerEpsilon { }
internal struct TypedPointerZeta { }
internal struct TypedPointerEta { }
internal struct TypedPointerTheta { }
internal struct TypedPointerIota { }
internal struct TypedPointerKappa { }
internal struct TypedPointerLambda { }
internal struct StringStorage { }
internal struct StorageHandle { }
internal struct WideVectorBase { }
internal struct CommandBufferAllocator { }
internal struct WStringAllocator { }
internal struct WCharAllocator { }

internal partial class Module1 {
    // Every unit of the module holds its own copy of boost.system's five category references
    // (system_category, generic_category, posix_category, errno_ecat and native_ecat), numbered
    // here in the order the module initialises its units.
    internal static unsafe boost.system.error_category*
        Unit01SystemCategory, Unit01GenericCategory, Unit01PosixCategory, Unit01ErrnoCategory, Unit01NativeCategory,
        Unit02SystemCategory, Unit02GenericCategory, Unit02PosixCategory, Unit02ErrnoCategory, Unit02NativeCategory,
        Unit03SystemCategory, Unit03GenericCategory, Unit03PosixCategory, Unit03ErrnoCategory, Unit03NativeCategory,
        Unit04SystemCategory, Unit04GenericCategory, Unit04PosixCategory, Unit04ErrnoCategory, Unit04NativeCategory,
        Unit05SystemCategory, Unit05GenericCategory, Unit05PosixCategory, Unit05ErrnoCategory, Unit05NativeCategory,
        Unit06SystemCategory, Unit06GenericCategory, Unit06PosixCategory, Unit06ErrnoCategory, Unit06NativeCategory,
        Unit07SystemCategory, Unit07GenericCategory, Unit07PosixCategory, Unit07ErrnoCategory, Unit07NativeCategory,
        Unit08SystemCategory, Unit08GenericCategory, Unit08PosixCategory, Unit08ErrnoCategory, Unit08NativeCategory,
        Unit09SystemCategory, Unit09GenericCategory, Unit09PosixCategory, Unit09ErrnoCategory, Unit09NativeCategory,
        Unit10SystemCategory, Unit10GenericCategory, Unit10PosixCategory, Unit10ErrnoCategory, Unit10NativeCategory,
        Unit11SystemCategory, Unit11GenericCategory, Unit11PosixCategory, Unit11ErrnoCategory, Unit11NativeCategory,
        Unit12SystemCategory, Unit12GenericCategory, Unit12PosixCategory, Unit12ErrnoCategory, Unit12NativeCategory,
        Unit13SystemCategory, Unit13GenericCategory, Unit13PosixCategory, Unit13ErrnoCategory, Unit13NativeCategory,
        Unit14SystemCategory, Unit14GenericCategory, Unit14PosixCategory, Unit14ErrnoCategory, Unit14NativeCategory,
        Unit15SystemCategory, Unit15GenericCategory, Unit15PosixCategory, Unit15ErrnoCategory, Unit15NativeCategory,
        Unit16SystemCategory, Unit16GenericCategory, Unit16PosixCategory, Unit16ErrnoCategory, Unit16NativeCategory,
        Unit17SystemCategory, Unit17GenericCategory, Unit17PosixCategory, Unit17ErrnoCategory, Unit17NativeCategory,
        Unit18SystemCategory, Unit18GenericCategory, Unit18PosixCategory, Unit18ErrnoCategory, Unit18NativeCategory,
        Unit19SystemCategory, Unit19GenericCategory, Unit19PosixCategory, Unit19ErrnoCategory, Unit19NativeCategory,
        Unit20SystemCategory, Unit20GenericCategory, Unit20PosixCategory, Unit20ErrnoCategory, Unit20NativeCategory,
        Unit21SystemCategory, Unit21GenericCategory, Unit21PosixCategory, Unit21ErrnoCategory, Unit21NativeCategory,
        Unit22SystemCategory, Unit22GenericCategory, Unit22PosixCategory, Unit22ErrnoCategory, Unit22NativeCategory,
        Unit23SystemCategory, Unit23GenericCategory, Unit23PosixCategory, Unit23ErrnoCategory, Unit23NativeCategory,
        Unit24SystemCategory, Unit24GenericCategory, Unit24PosixCategory, Unit24ErrnoCategory, Unit24NativeCategory,
        Unit25SystemCategory, Unit25GenericCategory, Unit25PosixCategory, Unit25ErrnoCategory, Unit25NativeCategory,
        Unit26SystemCategory, Unit26GenericCategory, Unit26PosixCategory, Unit26ErrnoCategory, Unit26NativeCategory,
        Unit27SystemCategory, Unit27GenericCategory, Unit27PosixCategory, Unit27ErrnoCategory, Unit27NativeCategory,
        Unit28SystemCategory, Unit28GenericCategory, Unit28PosixCategory, Unit28ErrnoCategory, Unit28NativeCategory,
        Unit29SystemCategory, Unit29GenericCategory, Unit29PosixCategory, Unit29ErrnoCategory, Unit29NativeCategory,
        Unit30SystemCategory, Unit30GenericCategory, Unit30PosixCategory, Unit30ErrnoCategory, Unit30NativeCategory,
        Unit31SystemCategory, Unit31GenericCategory, Unit31PosixCategory, Unit31ErrnoCategory, Unit31NativeCategory,
        Unit32SystemCategory, Unit32GenericCategory, Unit32PosixCategory, Unit32ErrnoCategory, Unit32NativeCategory,
        Unit33SystemCategory, Unit33GenericCategory, Unit33PosixCategory, Unit33ErrnoCategory, Unit33NativeCategory,
        Unit34SystemCategory, Unit34GenericCategory, Unit34PosixCategory, Unit34ErrnoCategory, Unit34NativeCategory,
        Unit35SystemCategory, Unit35GenericCategory, Unit35PosixCategory, Unit35ErrnoCategory, Unit35NativeCategory,
        Unit36SystemCategory, Unit36GenericCategory, Unit36PosixCategory, Unit36ErrnoCategory, Unit36NativeCategory,
        Unit37SystemCategory, Unit37GenericCategory, Unit37PosixCategory, Unit37ErrnoCategory, Unit37NativeCategory,
        Unit38SystemCategory, Unit38GenericCategory, Unit38PosixCategory, Unit38ErrnoCategory, Unit38NativeCategory,
        Unit39SystemCategory, Unit39GenericCategory, Unit39PosixCategory, Unit39ErrnoCategory, Unit39NativeCategory,
        Unit40SystemCategory, Unit40GenericCategory, Unit40PosixCategory, Unit40ErrnoCategory, Unit40NativeCategory,
        Unit41SystemCategory, Unit41GenericCategory, Unit41PosixCategory, Unit41ErrnoCategory, Unit41NativeCategory,
        Unit42SystemCategory, Unit42GenericCategory, Unit42PosixCategory, Unit42ErrnoCategory, Unit42NativeCategory;
    private static readonly nint systemCategory = Marshal.AllocHGlobal(4), genericCategory = Marshal.AllocHGlobal(4);
    // The characters of each CString by its handle; handle 0 is the empty string.
    internal static readonly Dictionary<int, nint> CStrings = new Dictionary<int, nint> { [0] = Marshal.StringToHGlobalUni("") };

    internal static unsafe boost.system.error_category* get_system_category() {
        return (boost.system.error_category*)systemCategory;
    }
    internal static unsafe boost.system.error_category* get_generic_category() {
        return (boost.system.error_category*)genericCategory;
    }
    internal static unsafe void DestroyString(wstring* self) {
        delete(self->chars);
        self->chars = null;
        self->length = 0;
        self->capacity = 0;
    }
    /// <summary>
    /// Makes room for count characters and the terminating zero.
    /// </summary>
    private static unsafe void ReserveChars(wstring* self, int count) {
        if (self->capacity > count) {
            return;
        }
        int capacity = (count + 1) * 2;
        char* chars = (char*)@new((uint)(capacity * sizeof(char)));
        for (int i = 0; i < self->length; i++) {
            chars[i] = self->chars[i];
        }
        delete(self->chars);
        self->chars = chars;
        self->capacity = capacity;
    }
    internal static unsafe wstring* AssignString(wstring* self, wstring* right) {
        if (self != right) {
            ReserveChars(self, right->length);
            for (int i = 0; i <= right->length; i++) {
                self->chars[i] = i < right->length ? right->chars[i] : '\0';
            }
            self->length = right->length;
        }
        return self;
    }
    internal static unsafe wstring* CopyConstructString(wstring* self, wstring* right) {
        *self = default;
        return AssignString(self, right);
    }
    /// <summary>
    /// This may allocate when no buffer exists yet or the buffer is full, unlike
    /// std::wstring::c_str, which never allocates.
    /// </summary>
    internal static unsafe char* GetStringChars(wstring* self) {
        ReserveChars(self, self->length);
        return self->chars;
    }
    internal static unsafe bool IsStringEmpty(wstring* self) {
        return self->length == 0;
    }
    internal static unsafe void AppendChar(wstring* self, char ch) {
        ReserveChars(self, self->length + 1);
        self->chars[self->length++] = ch;
        self->chars[self->length] = '\0';
    }
    internal static unsafe void AppendSeparatorIfNeeded(wpath* self) {
        // Appends '/' unless the path is empty or already ends with one.
        wstring* path = (wstring*)self;
        if (path->length != 0 && path->chars[path->length - 1] != '/') {
            AppendChar(path, '/');
        }
    }
    internal static unsafe int SetStreamFlags(std.ios_base* self, int flags, int mask) {
        int previous = self->flags;
        self->flags = (previous & ~mask) | (flags & mask);
        return previous;
    }
    /// <summary>
    /// A handle with no entry in CStrings throws KeyNotFoundException here, whereas an ATL CString
    /// always has a buffer to return, empty or not.
    /// </summary>
    internal static unsafe char* GetString(CSimpleStringT* self) {
        return (char*)CStrings[*(int*)self];
    }
    internal static unsafe void SetCString(CStringT* self, string text) {
        int* handle = (int*)self;
        if (*handle == 0) {
            *handle = NewHandle();
        } else {
            Marshal.FreeHGlobal(CStrings[*handle]);
        }
        CStrings[*handle] = Marshal.StringToHGlobalUni(text);
    }
}
