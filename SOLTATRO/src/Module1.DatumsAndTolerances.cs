/*
 * Provides the unmanaged helper routines behind the GDT interop types: pointer-vector support for
 * four element kinds (_GdtSizeCharacteristic, _GdtDatumTarget, _GdtAnnotation and _CadRef),
 * placement-new overloads, string-buffer size checks, constant capability predicates, a feature
 * lookup through a GCHandle, and a global memory release. Each vector family follows one
 * allocation path: a count is read (jri, jvl, kfs), checked against a ceiling of 2^61−1 elements,
 * converted to bytes at 8 per element pointer, and then served as null, by ice, or by @new.
 * Allocator views are plain reinterpretations of the container's own address, so they hold no
 * state of their own.
 */
using System;
using System.Runtime.InteropServices;
using MidaVex.GdtAnalysis;

internal partial class Module1
{
    internal unsafe static void jqy(std.up* self, SwiftInterface._GdtSizeCharacteristic** first, SwiftInterface._GdtSizeCharacteristic** last)
    {
    }

    /// <summary>
    /// Returns 2^61−1, the largest element count whose byte size (count * 8 = 2^64−8) still fits in
    /// a ulong; jrr rejects counts above this same value, so the two bounds must stay equal.
    /// </summary>
    internal unsafe static ulong jrc(std.up* self)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Reinterprets self as the allocator type without any offset, so the allocator view and the
    /// container share one address and the allocator adds no state.
    /// </summary>
    internal unsafe static std.uq* jre(std.ur* self)
    {
        return (std.uq*)self;
    }

    /// <summary>
    /// Same zero-offset reinterpretation as jre, applied to the std.up container that the other
    /// std.up routines receive.
    /// </summary>
    internal unsafe static std.uq* ouh(std.up* self)
    {
        return (std.uq*)self;
    }

    /// <summary>
    /// The allocator argument is not read; the ceiling is the fixed 2^61−1 element count, matching
    /// jrc.
    /// </summary>
    internal unsafe static ulong jrg(std.uq* allocator)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.uq* oui(std.ur* self)
    {
        return (std.uq*)self;
    }

    /// <summary>
    /// Copies only the pointer value from one slot to the other, so both slots then refer to the
    /// same _GdtSizeCharacteristic object and neither owns a separate copy.
    /// </summary>
    internal unsafe static void jrh(SwiftInterface._GdtSizeCharacteristic** _Obj, SwiftInterface._GdtSizeCharacteristic** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Reads the count through _Count and passes it to jrr, so _Count must point to readable
    /// memory; the allocator pointer is forwarded unchanged.
    /// </summary>
    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jri(std.uq* _Al, ulong* _Count)
    {
        return jrr(_Al, *_Count);
    }

    /// <summary>
    /// Returns its argument unchanged; for a raw element pointer, the address is already the
    /// address of the element.
    /// </summary>
    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jrj(SwiftInterface._GdtSizeCharacteristic** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The allocator is not used; element construction is a single pointer assignment, the same as
    /// jrh.
    /// </summary>
    internal unsafe static void jrk(std.uq* allocator, SwiftInterface._GdtSizeCharacteristic** _Ptr, SwiftInterface._GdtSizeCharacteristic** source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Dereferences the iterator once and yields the element pointer stored in it.
    /// </summary>
    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jrm(SwiftInterface._GdtSizeCharacteristic*** _It)
    {
        return *_It;
    }

    internal unsafe static void jrn(SwiftInterface._GdtSizeCharacteristic** _First, SwiftInterface._GdtSizeCharacteristic** _Last, std.uq* _Al)
    {
    }

    internal unsafe static void jrp(std.ut* self)
    {
    }

    /// <summary>
    /// Computes the byte size for _Count element pointers and obtains storage for them. The result
    /// is null for a count of zero, so callers must accept null for an empty buffer.
    /// </summary>
    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jrr(std.uq* allocator, ulong _Count)
    {
        // The count is compared against the ceiling before the multiply below, because any count
        // above 2^61−1 would make count * 8 wrap past 64 bits.
        if (_Count > 2305843009213693951UL)
        {
            iaj();
        }
        // Each element is a pointer of 8 bytes. For example, a count of 3 gives 24 bytes and a
        // count of 512 gives 4096 bytes.
        ulong num = _Count * 8;
        void* result;
        // A zero count yields null with no call to either allocator.
        if (num == 0UL)
        {
            result = null;
        }
        else if (num >= 4096UL)
        {
            // Sizes of 4096 bytes and up, meaning 512 or more pointers, go to ice. For example, a
            // count of 600 gives 4800 bytes and takes this branch.
            result = ice(num);
        }
        else
        {
            // Sizes from 8 to 4088 bytes go to the single-argument @new. For example, a count of 3
            // requests 24 bytes here.
            result = @new(num);
        }
        // Returns the raw storage typed as an array of element pointers; this method does not fill
        // any slot.
        return (SwiftInterface._GdtSizeCharacteristic**)result;
    }

    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jrs(SwiftInterface._GdtSizeCharacteristic** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jrt(SwiftInterface._GdtSizeCharacteristic** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Takes the address of a stored pointer and returns the pointer held there.
    /// </summary>
    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jrv(SwiftInterface._GdtSizeCharacteristic*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._GdtSizeCharacteristic** jrx(SwiftInterface._GdtSizeCharacteristic** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This is a third copy of the slot-to-slot pointer assignment, with the allocator ignored; it
    /// behaves the same as jrk.
    /// </summary>
    internal unsafe static void jry(std.uq* allocator, SwiftInterface._GdtSizeCharacteristic** _Ptr, SwiftInterface._GdtSizeCharacteristic** source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// A placement form of new: it returns _Where as given, and neither size nor tag is read. The
    /// tag's type only selects this overload, so the object is built in storage that the caller
    /// already owns.
    /// </summary>
    internal unsafe static void* @new(ulong size, void* _Where, ag.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true for any _GdtCounterSinkAngle without reading self, so the answer does not
    /// depend on the object's contents.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jse(SwiftInterface._GdtCounterSinkAngle* self)
    {
        return true;
    }

    /// <summary>
    /// Placement overload chosen by the ao tag type; it returns the caller's address untouched.
    /// </summary>
    internal unsafe static void* @new(ulong size, void* _Where, ao.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true; self is not dereferenced, so a null self also yields true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jsk(SwiftInterface._GdtCounterSinkDiameter* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, cj.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Validates only the declared buffer length; pszDest itself is never read. The result is 0
    /// when 1 ≤ cchDest ≤ cchMax, and the fixed error code otherwise.
    /// </summary>
    internal unsafe static int jsm(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;

        // For example, with cchMax 260: cchDest 0 fails, cchDest 260 passes, and cchDest 261
        // fails.
        if (cchDest == 0uL || cchDest > cchMax)
        {
            // unchecked is required because the literal exceeds int.MaxValue; the stored value is
            // negative because its high bit is set.
            result = unchecked((int)0x80070057);
        }
        return result;
    }


    /// <summary>
    /// Returns the constant true for any _GdtCylinder pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jtf(SwiftInterface._GdtCylinder* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, fc.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtCylindricity pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jtl(SwiftInterface._GdtCylindricity* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, d.__clr_placement_new_t tag)
    {
        return _Where;
    }


    /// <summary>
    /// Applies the same length rule as jsm: a zero length or a length above cchMax returns the
    /// error code, and any other length returns 0.
    /// </summary>
    internal unsafe static int jto(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;

        if (cchDest == 0uL || cchDest > cchMax)
        {
            result = unchecked((int)0x80070057);
        }
        return result;
    }


    /// <summary>
    /// Returns the constant true for any _GdtDatum pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jtw(SwiftInterface._GdtDatum* self)
    {
        return true;
    }

    /// <summary>
    /// Configures a datum target by setting its name, then its area type, then its movable flag,
    /// each through its own setter, in that order.
    /// </summary>
    internal unsafe static void jur(SwiftInterface._GdtDatumTarget* self, char* pszName, SwiftInterface._GdtDatumTarget.GdtDatumTargetAreaType type, [MarshalAs(UnmanagedType.U1)] bool isMovable)
    {
        // The name is set first from pszName; this routine does not check pszName for null before
        // passing it on.
        jua(self, pszName);
        jue(self, type);
        juc(self, isMovable);
    }

    /// <summary>
    /// Treats the first pointer-sized field of self as the base of the element array and offsets it
    /// by _Pos elements. _Pos is not compared with any size here, so the caller must keep it inside
    /// the stored range.
    /// </summary>
    internal unsafe static SwiftInterface._GdtDatumTarget** jut(std.wg* self, ulong _Pos)
    {
        return *(SwiftInterface._GdtDatumTarget***)self + _Pos;
    }

    /// <summary>
    /// Forwards the element pointer to juw with no other work.
    /// </summary>
    internal unsafe static void juv(std.wg* self, SwiftInterface._GdtDatumTarget** _Val)
    {
        juw(self, _Val);
    }

    internal unsafe static SwiftInterface._GdtDatumTarget** jux(SwiftInterface._GdtDatumTarget** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zero-offset reinterpretation of the container as its allocator type, matching jre in the
    /// size-characteristic family.
    /// </summary>
    internal unsafe static std.wh* jva(std.wg* self)
    {
        return (std.wh*)self;
    }

    internal unsafe static void jvb(std.wg* self, SwiftInterface._GdtDatumTarget** first, SwiftInterface._GdtDatumTarget** last)
    {
    }

    /// <summary>
    /// Returns the same 2^61−1 element ceiling that jvu enforces.
    /// </summary>
    internal unsafe static ulong jvf(std.wg* self)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.wh* jvh(std.wi* self)
    {
        return (std.wh*)self;
    }

    internal unsafe static std.wh* ouj(std.wg* self)
    {
        return (std.wh*)self;
    }

    /// <summary>
    /// The allocator argument is not read; this returns the fixed ceiling.
    /// </summary>
    internal unsafe static ulong jvj(std.wh* allocator)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.wh* ouk(std.wi* self)
    {
        return (std.wh*)self;
    }

    /// <summary>
    /// Copies one _GdtDatumTarget pointer into the destination slot; the target object itself is
    /// shared, not duplicated.
    /// </summary>
    internal unsafe static void jvk(SwiftInterface._GdtDatumTarget** _Obj, SwiftInterface._GdtDatumTarget** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Reads the count through _Count and passes it to jvu.
    /// </summary>
    internal unsafe static SwiftInterface._GdtDatumTarget** jvl(std.wh* _Al, ulong* _Count)
    {
        return jvu(_Al, *_Count);
    }

    internal unsafe static SwiftInterface._GdtDatumTarget** jvm(SwiftInterface._GdtDatumTarget** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void jvn(std.wh* allocator, SwiftInterface._GdtDatumTarget** _Ptr, SwiftInterface._GdtDatumTarget** source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Returns the pointer stored at the iterator.
    /// </summary>
    internal unsafe static SwiftInterface._GdtDatumTarget** jvp(SwiftInterface._GdtDatumTarget*** _It)
    {
        return *_It;
    }

    internal unsafe static void jvq(SwiftInterface._GdtDatumTarget** _First, SwiftInterface._GdtDatumTarget** _Last, std.wh* _Al)
    {
    }

    internal unsafe static void jvs(std.wk* self)
    {
    }

    internal unsafe static SwiftInterface._GdtDatumTarget** jvu(std.wh* allocator, ulong _Count)
    {
        // Checked before multiplying so that count * 8 cannot wrap.
        if (_Count > 2305843009213693951UL)
        {
            iaj();
        }
        ulong num = _Count * 8;
        void* result;
        // For example, a count of 0 returns null, a count of 10 requests 80 bytes from @new, and a
        // count of 1000 requests 8000 bytes from ice.
        if (num == 0UL)
        {
            result = null;
        }
        else if (num >= 4096UL)
        {
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        return (SwiftInterface._GdtDatumTarget**)result;
    }

    internal unsafe static SwiftInterface._GdtDatumTarget** jvv(SwiftInterface._GdtDatumTarget** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._GdtDatumTarget** jvw(SwiftInterface._GdtDatumTarget** _Arg)
    {
        return _Arg;
    }

    internal unsafe static SwiftInterface._GdtDatumTarget** jvy(SwiftInterface._GdtDatumTarget*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._GdtDatumTarget** jwa(SwiftInterface._GdtDatumTarget** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Places the pointer copied from source into _Ptr; the allocator is ignored.
    /// </summary>
    internal unsafe static void jwb(std.wh* allocator, SwiftInterface._GdtDatumTarget** _Ptr, SwiftInterface._GdtDatumTarget** source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Placement overload for the dc tag; it returns _Where.
    /// </summary>
    internal unsafe static void* @new(ulong size, void* _Where, dc.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtDepth pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jwj(SwiftInterface._GdtDepth* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, cp.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtDiameter pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jwz(SwiftInterface._GdtDiameter* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ds.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Uses the same length rule as jsm and jto: valid lengths run from 1 to cchMax inclusive.
    /// </summary>
    internal unsafe static int jxd(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;

        if (cchDest == 0uL || cchDest > cchMax)
        {
            result = unchecked((int)0x80070057);
        }
        return result;
    }

    /// <summary>
    /// Only this predicate of the _GdtDimensionTolerance group returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jye(SwiftInterface._GdtDimensionTolerance* self)
    {
        return true;
    }

    /// <summary>
    /// Returns the constant false. Every predicate from here through jyv also returns false without
    /// reading self.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyf(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyg(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyh(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyi(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyj(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyk(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyl(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jym(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyn(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyo(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyp(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyq(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyr(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jys(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyt(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyu(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jyv(SwiftInterface._GdtDimensionTolerance* self)
    {
        return false;
    }

    /// <summary>
    /// Returns the constant true for any _GdtSizeConstraint pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jzg(SwiftInterface._GdtSizeConstraint* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, cv.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtDistanceBetween pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kal(SwiftInterface._GdtDistanceBetween* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, al.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtEllipse pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kar(SwiftInterface._GdtEllipse* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, du.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtExtrude pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kbn(SwiftInterface._GdtExtrude* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ay.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Maps an unmanaged feature to the unmanaged pointer produced by lyq for the managed
    /// GdtFeature tied to it. A null input skips the lookup and returns null.
    /// </summary>
    internal unsafe static SwiftInterface._GdtFeature* kbu(SwiftInterface._GdtFeature* gdtFeat)
    {
        SwiftInterface._GdtFeature* result = null;

        if (gdtFeat != null)
        {
            // kjm reads, from the object viewed as _GdtObject, the value that is then used as a
            // GCHandle.
            IntPtr intPtr = new IntPtr(kjm((SwiftInterface._GdtObject*)gdtFeat));
            // GCHandle.FromIntPtr rebuilds the handle from that value; the handle is only read
            // here and is never freed.
            GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
            // The cast is explicit, so a target of another type would throw an
            // InvalidCastException rather than yield null.
            GdtFeature feature = (GdtFeature)gCHandle.Target;
            // A handle whose target is null leaves the result as null.
            if ((object)feature != null)
            {
                // lyq converts the managed feature back into the pointer that is returned.
                result = lyq(feature);
            }
        }
        return result;
    }

    /// <summary>
    /// Releases global memory through GDTAnalysis.FreeGlobalMemory; this routine itself takes and
    /// holds no state.
    /// </summary>
    internal static void kbv()
    {
        GDTAnalysis.FreeGlobalMemory();
    }

    /// <summary>
    /// Among the _GdtFeature predicates, only kbw returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kbw(SwiftInterface._GdtFeature* self)
    {
        return true;
    }


    /// <summary>
    /// Returns the constant false. Every predicate from here through kcu does the same, whatever
    /// self points to.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kbx(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kby(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kbz(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kca(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcb(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcc(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcd(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kce(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcf(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcg(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kch(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kci(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcj(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kck(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcl(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcm(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcn(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kco(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcp(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcq(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcr(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcs(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kct(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kcu(SwiftInterface._GdtFeature* self)
    {
        return false;
    }

    /// <summary>
    /// Placement overload for the ez tag; it returns _Where.
    /// </summary>
    internal unsafe static void* @new(ulong size, void* _Where, ez.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, af.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtFillet pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kdn(SwiftInterface._GdtFillet* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtFlatness pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kel(SwiftInterface._GdtFlatness* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bl.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Forwards the annotation pointer to kfd.
    /// </summary>
    internal unsafe static void kfc(std.zl* self, SwiftInterface._GdtAnnotation** _Val)
    {
        kfd(self, _Val);
    }

    internal unsafe static SwiftInterface._GdtAnnotation** kfe(SwiftInterface._GdtAnnotation** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zero-offset reinterpretation of the annotation container as its allocator type.
    /// </summary>
    internal unsafe static std.zm* kfh(std.zl* self)
    {
        return (std.zm*)self;
    }

    internal unsafe static void kfi(std.zl* self, SwiftInterface._GdtAnnotation** first, SwiftInterface._GdtAnnotation** last)
    {
    }

    /// <summary>
    /// Returns the 2^61−1 element ceiling that kgb checks.
    /// </summary>
    internal unsafe static ulong kfm(std.zl* self)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.zm* kfo(std.zn* self)
    {
        return (std.zm*)self;
    }

    internal unsafe static std.zm* oul(std.zl* self)
    {
        return (std.zm*)self;
    }

    /// <summary>
    /// The allocator argument is not read; this returns the fixed ceiling.
    /// </summary>
    internal unsafe static ulong kfq(std.zm* allocator)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.zm* oum(std.zn* self)
    {
        return (std.zm*)self;
    }

    /// <summary>
    /// Copies a single _GdtAnnotation pointer; the annotation object itself is shared.
    /// </summary>
    internal unsafe static void kfr(SwiftInterface._GdtAnnotation** _Obj, SwiftInterface._GdtAnnotation** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Reads the count through _Count and passes it to kgb.
    /// </summary>
    internal unsafe static SwiftInterface._GdtAnnotation** kfs(std.zm* _Al, ulong* _Count)
    {
        return kgb(_Al, *_Count);
    }

    internal unsafe static SwiftInterface._GdtAnnotation** kft(SwiftInterface._GdtAnnotation** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void kfu(std.zm* allocator, SwiftInterface._GdtAnnotation** _Ptr, SwiftInterface._GdtAnnotation** source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Returns the pointer stored at the iterator.
    /// </summary>
    internal unsafe static SwiftInterface._GdtAnnotation** kfw(SwiftInterface._GdtAnnotation*** _It)
    {
        return *_It;
    }

    internal unsafe static void kfx(SwiftInterface._GdtAnnotation** _First, SwiftInterface._GdtAnnotation** _Last, std.zm* _Al)
    {
    }

    internal unsafe static void kfz(std.zp* self)
    {
    }

    /// <summary>
    /// Follows the same allocation steps as jrr and jvu for _GdtAnnotation pointers.
    /// </summary>
    internal unsafe static SwiftInterface._GdtAnnotation** kgb(std.zm* allocator, ulong _Count)
    {
        // Guards the multiply: a count of 2^61 would need 2^64 bytes, which wraps to 0.
        if (_Count > 2305843009213693951UL)
        {
            iaj();
        }
        ulong num = _Count * 8;
        void* result;
        // A zero count returns null. For example, a count of 511 requests 4088 bytes from @new,
        // and a count of 512 requests 4096 bytes from ice.
        if (num == 0UL)
        {
            result = null;
        }
        else if (num >= 4096UL)
        {
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        return (SwiftInterface._GdtAnnotation**)result;
    }

    internal unsafe static SwiftInterface._GdtAnnotation** kgc(SwiftInterface._GdtAnnotation** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._GdtAnnotation** kgd(SwiftInterface._GdtAnnotation** _Arg)
    {
        return _Arg;
    }

    internal unsafe static SwiftInterface._GdtAnnotation** kgf(SwiftInterface._GdtAnnotation*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._GdtAnnotation** kgh(SwiftInterface._GdtAnnotation** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the copied pointer in the destination slot; the allocator is ignored.
    /// </summary>
    internal unsafe static void kgi(std.zm* allocator, SwiftInterface._GdtAnnotation** _Ptr, SwiftInterface._GdtAnnotation** source)
    {
        *_Ptr = *source;
    }
    /// <summary>
    /// Placement overload for the az tag; it returns _Where.
    /// </summary>
    internal unsafe static void* @new(ulong size, void* _Where, az.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtHexagon pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kgo(SwiftInterface._GdtHexagon* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, cb.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtIntersectCircle pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kgw(SwiftInterface._GdtIntersectCircle* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, aq.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtIntersectLine pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool khk(SwiftInterface._GdtIntersectLine* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, eg.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtIntersectPlane pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kht(SwiftInterface._GdtIntersectPlane* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, aw.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtIntersectPoint pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kib(SwiftInterface._GdtIntersectPoint* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bw.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtLength pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kih(SwiftInterface._GdtLength* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ax.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtLine pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kin(SwiftInterface._GdtLine* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ff.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the constant true for any _GdtLineProfile pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kit(SwiftInterface._GdtLineProfile* self)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, db.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// This is the fourth copy of the buffer-length check: a length of 0 or above cchMax gives the
    /// error code, and anything else gives 0.
    /// </summary>
    internal unsafe static int kiv(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;

        if (cchDest == 0uL || cchDest > cchMax)
        {
            result = unchecked((int)0x80070057);
        }
        return result;
    }

    /// <summary>
    /// Both _GdtObject predicates, kjk and kjl, return the constant false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kjk(SwiftInterface._GdtObject* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool kjl(SwiftInterface._GdtObject* self)
    {
        return false;
    }

    /// <summary>
    /// Indexes the _CadRef array in the same way as jut: the first field of self is the base, and
    /// _Pos counts elements, not bytes. For example, _Pos 2 points 16 bytes past the base. No
    /// bounds check is made.
    /// </summary>
    internal unsafe static SwiftInterface._CadRef** kjn(std.acd* self, ulong _Pos)
    {
        return *(SwiftInterface._CadRef***)self + _Pos;
    }

    /// <summary>
    /// Forwards the _CadRef pointer to kjq.
    /// </summary>
    internal unsafe static void kjp(std.acd* self, SwiftInterface._CadRef** _Val)
    {
        kjq(self, _Val);
    }

    internal unsafe static SwiftInterface._CadRef** kjr(SwiftInterface._CadRef** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zero-offset reinterpretation of the _CadRef container as its allocator type.
    /// </summary>
    internal unsafe static std.ace* kju(std.acd* self)
    {
        return (std.ace*)self;
    }

    internal unsafe static void kjv(std.acd* self, SwiftInterface._CadRef** first, SwiftInterface._CadRef** last)
    {
    }

    /// <summary>
    /// Returns the same 2^61−1 ceiling used by the other pointer families.
    /// </summary>
    internal unsafe static ulong kjz(std.acd* self)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Reinterprets std.acf as the allocator type at the same address.
    /// </summary>
    internal unsafe static std.ace* kkb(std.acf* self)
    {
        return (std.ace*)self;
    }

    /// <summary>
    /// Reinterprets the std.acd container as its allocator type, matching kju.
    /// </summary>
    internal unsafe static std.ace* oun(std.acd* self)
    {
        return (std.ace*)self;
    }
}
