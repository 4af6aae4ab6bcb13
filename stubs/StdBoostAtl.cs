// Stand-in for the parts of std, boost and ATL that the module uses: std::wstring in its 28-byte
// block (its buffer, length and capacity), ios_base::setf, boost.filesystem's separator, the
// boost.system error categories that every translation unit's slots point at, and CString, a
// 4-byte handle to its text in a table, as the program's 32-bit layouts keep it.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace std {
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal unsafe struct wstring {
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
    internal static unsafe boost.system.error_category* sx, sv, st, sr, sp, tx, tv, tt, tr, tp, vi, vg, ve,
        vc, va, wo, wm, wk, wi, wg, xj, xh, xf, xd, xb, zj, zh, zf, zd, zb, aoi, aog, aoe, aoc, aoa, aps, apq,
        apo, apm, apk, arb, aqz, aqx, aqv, aqt, asd, asb, arz, arx, arv, atd, atb, asz, asx, asv, bag, bae,
        bac, baa, azy, bbx, bbv, bbt, bbr, bbp, bcu, bcs, bcq, bco, bcm, bdq, bdo, bdm, bdk, bdi, ber, bep,
        ben, bel, bej, bgw, bgu, bgs, bgq, bgo, bik, bii, big, bie, bic, bjh, bjf, bjd, bjb, biz, bkp, bkn,
        bkl, bkj, bkh, blv, blt, blr, blp, bln, bmp, bmn, bml, bmj, bmh, bnl, bnj, bnh, bnf, bnd, bog, boe,
        boc, boa, bny, bpt, bpr, bpp, bpn, bpl, bqt, bqr, bqp, bqn, bql, brt, brr, brp, brn, brl, bsu, bss,
        bsq, bso, bsm, buf, bud, bub, btz, btx, bvi, bvg, bve, bvc, bva, bxs, bxq, bxo, bxm, bxk, bzf, bzd,
        bzb, byz, byx, cbw, cbu, cbs, cbq, cbo, cdl, cdj, cdh, cdf, cdd, cfp, cfn, cfl, cfj, cfh, cgy, cgw,
        cgu, cgs, cgq, cif, cid, cib, chz, chx, cjs, cjq, cjo, cjm, cjk, clt, clr, clp, cln, cll, cnd, cnb,
        cmz, cmx, cmv, coj, coh, cof, cod, cob, cpk, cpi, cpg, cpe, cpc;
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
