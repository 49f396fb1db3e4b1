/*
 * Provides low-level helpers for arrays of 8-byte pointers to the SwiftInterface structures,
 * repeated for several element types. A count passed by reference goes through a forwarding method
 * such as iqu, iss, jar, jgj or jjm to an allocator that multiplies it by 8 and gets null, a block
 * from ice, or a block from the one-argument @new. Elements are written by copying one 8-byte
 * pointer value into a slot. They are read by adding position times 8 to a base pointer stored in
 * the first 8 bytes of the std container. The remaining members pass pointers through unchanged,
 * reinterpret one std pointer type as another, return a fixed cap, return true, or check a buffer
 * length.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the pointer-to-pointer it receives without dereferencing it, so the caller gets back
    /// the same slot address.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAnnotationAttribute** ilr(SwiftInterface._GdtAnnotationAttribute** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Writes one element. The 8 bytes at a, which hold a single pointer value, are copied into the
    /// slot at _Ptr, and the first argument is never read. Both pointers must address valid 8-byte
    /// slots, because nothing here checks them.
    /// </summary>
    internal static unsafe void ils(std.ky* __unnamed000, SwiftInterface._GdtAnnotationAttribute** _Ptr, SwiftInterface._GdtAnnotationAttribute** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    /// <summary>
    /// Dereferences the iterator once and yields the element pointer stored there. _It must point
    /// at a readable 8-byte slot.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAnnotationAttribute** ilu(SwiftInterface._GdtAnnotationAttribute*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Has an empty body, so calling it has no effect on a.
    /// </summary>
    internal static unsafe void ilw(std.lc* a)
    {
    }

    /// <summary>
    /// Allocates room for _Count element pointers of 8 bytes each. The allocator is chosen by the
    /// byte size, and the block comes back uninitialized and cast to the element pointer type.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAnnotationAttribute** ily(std.ky* a, ulong _Count)
    {
        // 2305843009213693951 is ulong.MaxValue divided by 8, the largest count whose product with
        // 8 still fits in 64 bits. Larger counts are handed to iaj before any size is computed.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }

        // Worked sizes: a count of 5 gives 40 bytes and goes to @new, a count of 512 gives exactly
        // 4096 bytes and goes to ice, and a count of 0 gives 0 bytes.
        ulong num = _Count * 8;
        void* result;
        // A zero size yields null without calling any allocator, so callers must accept null as
        // the buffer for an empty array.
        if (num == 0)
        {
            result = null;
        }
        else if (num >= 4096)
        {
            // The boundary is inclusive: 4096 bytes or more, which is 512 or more pointers, takes
            // the ice path.
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        // The cast only changes the pointer's type. No slot in the new block is set here.
        return (SwiftInterface._GdtAnnotationAttribute**)result;
    }

    /// <summary>
    /// Passes the pointer through unchanged.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAnnotationAttribute** ilz(SwiftInterface._GdtAnnotationAttribute** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same passthrough as ilz. No dereference or copy takes place.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAnnotationAttribute** ima(SwiftInterface._GdtAnnotationAttribute** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the element pointer stored at _Val, the same one-level dereference as ilu.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAnnotationAttribute** imc(SwiftInterface._GdtAnnotationAttribute*** _Val)
    {
        return *_Val;
    }

    internal static unsafe SwiftInterface._GdtAnnotationAttribute** ime(SwiftInterface._GdtAnnotationAttribute** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one 8-byte pointer value from a into the slot at _Ptr, identical to ils. The first
    /// argument plays no part.
    /// </summary>
    internal static unsafe void imf(std.ky* __unnamed000, SwiftInterface._GdtAnnotationAttribute** _Ptr, SwiftInterface._GdtAnnotationAttribute** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    /// <summary>
    /// Placement overload that returns _Where unchanged. The size is ignored and the tag type only
    /// selects this overload, so no memory is allocated or cleared.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bc.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ac.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true for every input without reading a. The U1 attribute marshals the result as a
    /// single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iou(SwiftInterface._GdtAppliedFeature* a)
    {
        return true;
    }

    /// <summary>
    /// Returns _Where for this tag type; the size argument is unused.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, br.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, cd.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ah.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Two-argument form that forwards to the three-argument iqa, supplying
    /// default(BasicDimensionType), the enum's zero value, as the type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iqa(SwiftInterface._GdtBasicDimensionScheme* a, SwiftInterface._GdtAnnotation* annot)
    {
        return iqa(a, annot, default(SwiftInterface._GdtBasicDimension.BasicDimensionType));
    }

    /// <summary>
    /// Forwards both arguments unchanged to iqf, and the result depends entirely on that call.
    /// </summary>
    internal static unsafe void iqe(std.nc* a, SwiftInterface._GdtBasicDimension** _Val)
    {
        iqf(a, _Val);
    }

    /// <summary>
    /// Passes the basic-dimension pointer through unchanged.
    /// </summary>
    internal static unsafe SwiftInterface._GdtBasicDimension** iqg(SwiftInterface._GdtBasicDimension** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets the container pointer as std.nd, so both views share the same address and
    /// memory.
    /// </summary>
    internal static unsafe std.nd* iqj(std.nc* a)
    {
        return (std.nd*)a;
    }

    /// <summary>
    /// Empty body, so the two element pointers are neither read nor written.
    /// </summary>
    internal static unsafe void iqk(std.nc* a, SwiftInterface._GdtBasicDimension** A_0, SwiftInterface._GdtBasicDimension** A_1)
    {
    }

    /// <summary>
    /// Reports the same cap of 2305843009213693951 that ird enforces, so a maximum-size query
    /// agrees with the allocator's limit whatever a holds.
    /// </summary>
    internal static unsafe ulong iqo(std.nc* a)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Reinterprets std.ne as std.nd at the same address.
    /// </summary>
    internal static unsafe std.nd* iqq(std.ne* a)
    {
        return (std.nd*)a;
    }

    internal static unsafe std.nd* otx(std.nc* a)
    {
        return (std.nd*)a;
    }

    /// <summary>
    /// Ignores A_0 and returns the fixed cap, matching iqo.
    /// </summary>
    internal static unsafe ulong iqs(std.nd* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.nd* oty(std.ne* a)
    {
        return (std.nd*)a;
    }

    /// <summary>
    /// Copies the pointer value at a into _Obj as a single 8-byte move.
    /// </summary>
    internal static unsafe void iqt(SwiftInterface._GdtBasicDimension** _Obj, SwiftInterface._GdtBasicDimension** a)
    {
        *((long*)_Obj) = *((long*)a);
    }

    /// <summary>
    /// Reads the count through _Count and passes its value to ird. _Count must point at a readable
    /// ulong; for example, a stored 3 requests a 24-byte block.
    /// </summary>
    internal static unsafe SwiftInterface._GdtBasicDimension** iqu(std.nd* _Al, ulong* _Count)
    {
        return ird(_Al, *((ulong*)_Count));
    }

    internal static unsafe SwiftInterface._GdtBasicDimension** iqv(SwiftInterface._GdtBasicDimension** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies one pointer value into the slot at _Ptr, ignoring the first argument.
    /// </summary>
    internal static unsafe void iqw(std.nd* __unnamed000, SwiftInterface._GdtBasicDimension** _Ptr, SwiftInterface._GdtBasicDimension** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    /// <summary>
    /// Dereferences the iterator to yield the stored basic-dimension pointer.
    /// </summary>
    internal static unsafe SwiftInterface._GdtBasicDimension** iqy(SwiftInterface._GdtBasicDimension*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Empty body, so the range from _First to _Last is left untouched.
    /// </summary>
    internal static unsafe void iqz(SwiftInterface._GdtBasicDimension** _First, SwiftInterface._GdtBasicDimension** _Last, std.nd* _Al)
    {
    }

    internal static unsafe void irb(std.ng* a)
    {
    }

    internal static unsafe SwiftInterface._GdtBasicDimension** ird(std.nd* a, ulong _Count)
    {
        // The cap keeps _Count * 8 within 64 bits. At 2305843009213693951 the product is
        // 18446744073709551608, just below ulong.MaxValue.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }

        ulong num = _Count * 8;
        void* result;
        // A zero count returns null rather than a zero-length block.
        if (num == 0)
        {
            result = null;
        }
        else if (num >= 4096)
        {
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        // The returned slots are uninitialized, so callers must write every element before reading
        // it.
        return (SwiftInterface._GdtBasicDimension**)result;
    }

    internal static unsafe SwiftInterface._GdtBasicDimension** ire(SwiftInterface._GdtBasicDimension** _Val)
    {
        return _Val;
    }

    internal static unsafe SwiftInterface._GdtBasicDimension** irf(SwiftInterface._GdtBasicDimension** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// One-level dereference of the given slot.
    /// </summary>
    internal static unsafe SwiftInterface._GdtBasicDimension** irh(SwiftInterface._GdtBasicDimension*** _Val)
    {
        return *_Val;
    }

    internal static unsafe SwiftInterface._GdtBasicDimension** irj(SwiftInterface._GdtBasicDimension** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same 8-byte pointer copy as iqw, for a different call site.
    /// </summary>
    internal static unsafe void irk(std.nd* __unnamed000, SwiftInterface._GdtBasicDimension** _Ptr, SwiftInterface._GdtBasicDimension** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bx.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true regardless of a.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool irz(SwiftInterface._GdtBestfitPlane* a)
    {
        return true;
    }

    /// <summary>
    /// Computes the address of element _Pos. The first 8 bytes of a hold the base address, and _Pos
    /// * 8 is added to it; for example, a base of 4096 and _Pos 3 give 4120. Nothing compares _Pos
    /// with any size, so the caller must keep it in range.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAppliedFeature** isa(std.np* a, ulong _Pos)
    {
        return (SwiftInterface._GdtAppliedFeature**)((long)(_Pos * 8) + *((long*)a));
    }

    /// <summary>
    /// Delegates to isd with the same container and value.
    /// </summary>
    internal static unsafe void isc(std.np* a, SwiftInterface._GdtAppliedFeature** _Val)
    {
        isd(a, _Val);
    }

    internal static unsafe SwiftInterface._GdtAppliedFeature** ise(SwiftInterface._GdtAppliedFeature** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Views the container as its std.nq part at the same address.
    /// </summary>
    internal static unsafe std.nq* ish(std.np* a)
    {
        return (std.nq*)a;
    }

    internal static unsafe void isi(std.np* a, SwiftInterface._GdtAppliedFeature** A_0, SwiftInterface._GdtAppliedFeature** A_1)
    {
    }

    /// <summary>
    /// Returns the fixed cap that itb checks against.
    /// </summary>
    internal static unsafe ulong ism(std.np* a)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.nq* iso(std.nr* a)
    {
        return (std.nq*)a;
    }

    internal static unsafe std.nq* otz(std.np* a)
    {
        return (std.nq*)a;
    }

    /// <summary>
    /// Ignores its argument and returns the same cap as ism.
    /// </summary>
    internal static unsafe ulong isq(std.nq* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.nq* oua(std.nr* a)
    {
        return (std.nq*)a;
    }

    /// <summary>
    /// Copies a single applied-feature pointer from a to _Obj.
    /// </summary>
    internal static unsafe void isr(SwiftInterface._GdtAppliedFeature** _Obj, SwiftInterface._GdtAppliedFeature** a)
    {
        *((long*)_Obj) = *((long*)a);
    }

    /// <summary>
    /// Dereferences the count and forwards it to itb; a stored 0 yields a null buffer.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAppliedFeature** iss(std.nq* _Al, ulong* _Count)
    {
        return itb(_Al, *((ulong*)_Count));
    }

    internal static unsafe SwiftInterface._GdtAppliedFeature** ist(SwiftInterface._GdtAppliedFeature** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Writes the pointer value held at a into _Ptr, leaving the first argument unread.
    /// </summary>
    internal static unsafe void isu(std.nq* __unnamed000, SwiftInterface._GdtAppliedFeature** _Ptr, SwiftInterface._GdtAppliedFeature** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    /// <summary>
    /// Returns the applied-feature pointer stored at the iterator.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAppliedFeature** isw(SwiftInterface._GdtAppliedFeature*** _It)
    {
        return *_It;
    }

    internal static unsafe void isx(SwiftInterface._GdtAppliedFeature** _First, SwiftInterface._GdtAppliedFeature** _Last, std.nq* _Al)
    {
    }

    internal static unsafe void isz(std.nt* a)
    {
    }

    internal static unsafe SwiftInterface._GdtAppliedFeature** itb(std.nq* a, ulong _Count)
    {
        // A count above the cap reaches iaj before any multiplication happens.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }

        // Each element is one 8-byte pointer, so 10 elements need 80 bytes.
        ulong num = _Count * 8;
        void* result;
        if (num == 0)
        {
            // An empty request produces null and no allocation.
            result = null;
        }
        else if (num >= 4096)
        {
            // At 4096 bytes or more, which is 512 elements or more, ice supplies the block.
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        return (SwiftInterface._GdtAppliedFeature**)result;
    }

    internal static unsafe SwiftInterface._GdtAppliedFeature** itc(SwiftInterface._GdtAppliedFeature** _Val)
    {
        return _Val;
    }

    internal static unsafe SwiftInterface._GdtAppliedFeature** itd(SwiftInterface._GdtAppliedFeature** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Dereferences the slot once.
    /// </summary>
    internal static unsafe SwiftInterface._GdtAppliedFeature** itf(SwiftInterface._GdtAppliedFeature*** _Val)
    {
        return *_Val;
    }

    internal static unsafe SwiftInterface._GdtAppliedFeature** ith(SwiftInterface._GdtAppliedFeature** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Pointer copy between slots, identical in effect to isu.
    /// </summary>
    internal static unsafe void iti(std.nq* __unnamed000, SwiftInterface._GdtAppliedFeature** _Ptr, SwiftInterface._GdtAppliedFeature** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ar.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ec.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Always true; a is not inspected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iva(SwiftInterface._GdtChamfer* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ex.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ivg(SwiftInterface._GdtChamferDimension* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dm.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ivn(SwiftInterface._GdtCircle* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, fe.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ivx(SwiftInterface._GdtCircularity* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iwd(SwiftInterface._GdtCircularRunout* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, be.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Checks only the destination length and never reads pszDest. It returns 0 when cchDest lies
    /// between 1 and cchMax inclusive, otherwise a fixed negative value. For example, cchDest 0
    /// fails, cchDest 10 with cchMax 10 returns 0, and 11 with cchMax 10 fails.
    /// </summary>
    internal static unsafe int iwf(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int num = 0;
        // The zero test comes first, so an empty destination is rejected even when cchMax is also
        // 0.
        if (cchDest == 0 || cchDest > cchMax)
        {
            num = -2147024809;
        }

        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iyc(SwiftInterface._GdtCompositeDistanceBetween* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true without reading a.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool izd(SwiftInterface._GdtCompositeLineProfile* a)
    {
        return true;
    }

    /// <summary>
    /// Indexes a subsequent-tier array: the base pointer is read from the first 8 bytes of a and
    /// offset by _Pos * 8. _Pos 0 yields the base itself, and no range check is made.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** izz(std.qi* a, ulong _Pos)
    {
        return (SwiftInterface._CompositeLineProfileSubsequentTier**)((long)(_Pos * 8) + *((long*)a));
    }

    /// <summary>
    /// Passes the container and value straight to jac.
    /// </summary>
    internal static unsafe void jab(std.qi* a, SwiftInterface._CompositeLineProfileSubsequentTier** _Val)
    {
        jac(a, _Val);
    }

    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jad(SwiftInterface._CompositeLineProfileSubsequentTier** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same-address reinterpretation from std.qi to std.qj.
    /// </summary>
    internal static unsafe std.qj* jag(std.qi* a)
    {
        return (std.qj*)a;
    }

    internal static unsafe void jah(std.qi* a, SwiftInterface._CompositeLineProfileSubsequentTier** A_0, SwiftInterface._CompositeLineProfileSubsequentTier** A_1)
    {
    }

    /// <summary>
    /// Fixed cap, equal to the limit jba enforces.
    /// </summary>
    internal static unsafe ulong jal(std.qi* a)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.qj* jan(std.qk* a)
    {
        return (std.qj*)a;
    }

    internal static unsafe std.qj* oub(std.qi* a)
    {
        return (std.qj*)a;
    }

    /// <summary>
    /// Returns the cap without reading A_0.
    /// </summary>
    internal static unsafe ulong jap(std.qj* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.qj* ouc(std.qk* a)
    {
        return (std.qj*)a;
    }

    /// <summary>
    /// Copies one tier pointer from a into _Obj.
    /// </summary>
    internal static unsafe void jaq(SwiftInterface._CompositeLineProfileSubsequentTier** _Obj, SwiftInterface._CompositeLineProfileSubsequentTier** a)
    {
        *((long*)_Obj) = *((long*)a);
    }

    /// <summary>
    /// Forwards the dereferenced count to jba, so _Count must be a valid pointer.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jar(std.qj* _Al, ulong* _Count)
    {
        return jba(_Al, *((ulong*)_Count));
    }

    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jas(SwiftInterface._CompositeLineProfileSubsequentTier** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Slot copy of one tier pointer; the first argument is unused.
    /// </summary>
    internal static unsafe void jat(std.qj* __unnamed000, SwiftInterface._CompositeLineProfileSubsequentTier** _Ptr, SwiftInterface._CompositeLineProfileSubsequentTier** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    /// <summary>
    /// Yields the tier pointer stored at the iterator.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jav(SwiftInterface._CompositeLineProfileSubsequentTier*** _It)
    {
        return *_It;
    }

    internal static unsafe void jaw(SwiftInterface._CompositeLineProfileSubsequentTier** _First, SwiftInterface._CompositeLineProfileSubsequentTier** _Last, std.qj* _Al)
    {
    }

    internal static unsafe void jay(std.qm* a)
    {
    }

    /// <summary>
    /// Allocator for line-profile tier pointers, following the same four-way rule as ily.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jba(std.qj* a, ulong _Count)
    {
        // Counts above 2305843009213693951 would overflow the byte size, so they are routed to iaj
        // first.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }

        ulong num = _Count * 8;
        void* result;
        if (num == 0)
        {
            // A zero count returns null.
            result = null;
        }
        else if (num >= 4096)
        {
            // Blocks of 4096 bytes or more come from ice and smaller ones from @new; 511 elements,
            // or 4088 bytes, still use @new.
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        return (SwiftInterface._CompositeLineProfileSubsequentTier**)result;
    }

    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jbb(SwiftInterface._CompositeLineProfileSubsequentTier** _Val)
    {
        return _Val;
    }

    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jbc(SwiftInterface._CompositeLineProfileSubsequentTier** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jbe(SwiftInterface._CompositeLineProfileSubsequentTier*** _Val)
    {
        return *_Val;
    }

    internal static unsafe SwiftInterface._CompositeLineProfileSubsequentTier** jbg(SwiftInterface._CompositeLineProfileSubsequentTier** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same 8-byte copy as jat.
    /// </summary>
    internal static unsafe void jbh(std.qj* __unnamed000, SwiftInterface._CompositeLineProfileSubsequentTier** _Ptr, SwiftInterface._CompositeLineProfileSubsequentTier** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, aj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true for any input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jed(SwiftInterface._GdtCompositePosition* a)
    {
        return true;
    }

    /// <summary>
    /// Element address for position-tier arrays: the stored base plus _Pos * 8, with no bounds
    /// check. For example, _Pos 2 on a base of 8192 gives 8208.
    /// </summary>
    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jfr(std.qw* a, ulong _Pos)
    {
        return (SwiftInterface._CompositePositionSubsequentTier**)((long)(_Pos * 8) + *((long*)a));
    }

    /// <summary>
    /// Delegates to jfu with unchanged arguments.
    /// </summary>
    internal static unsafe void jft(std.qw* a, SwiftInterface._CompositePositionSubsequentTier** _Val)
    {
        jfu(a, _Val);
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jfv(SwiftInterface._CompositePositionSubsequentTier** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets std.qw as std.qx at the same address.
    /// </summary>
    internal static unsafe std.qx* jfy(std.qw* a)
    {
        return (std.qx*)a;
    }

    internal static unsafe void jfz(std.qw* a, SwiftInterface._CompositePositionSubsequentTier** A_0, SwiftInterface._CompositePositionSubsequentTier** A_1)
    {
    }

    /// <summary>
    /// Reports the cap that jgs enforces.
    /// </summary>
    internal static unsafe ulong jgd(std.qw* a)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.qx* jgf(std.qy* a)
    {
        return (std.qx*)a;
    }

    internal static unsafe std.qx* oud(std.qw* a)
    {
        return (std.qx*)a;
    }

    internal static unsafe ulong jgh(std.qx* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.qx* oue(std.qy* a)
    {
        return (std.qx*)a;
    }

    /// <summary>
    /// Single pointer copy from a to _Obj.
    /// </summary>
    internal static unsafe void jgi(SwiftInterface._CompositePositionSubsequentTier** _Obj, SwiftInterface._CompositePositionSubsequentTier** a)
    {
        *((long*)_Obj) = *((long*)a);
    }

    /// <summary>
    /// Reads the count through the pointer and passes the value to jgs.
    /// </summary>
    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgj(std.qx* _Al, ulong* _Count)
    {
        return jgs(_Al, *((ulong*)_Count));
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgk(SwiftInterface._CompositePositionSubsequentTier** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void jgl(std.qx* __unnamed000, SwiftInterface._CompositePositionSubsequentTier** _Ptr, SwiftInterface._CompositePositionSubsequentTier** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgn(SwiftInterface._CompositePositionSubsequentTier*** _It)
    {
        return *_It;
    }

    internal static unsafe void jgo(SwiftInterface._CompositePositionSubsequentTier** _First, SwiftInterface._CompositePositionSubsequentTier** _Last, std.qx* _Al)
    {
    }

    internal static unsafe void jgq(std.ra* a)
    {
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgs(std.qx* a, ulong _Count)
    {
        // The cap is the largest count that keeps the byte size within ulong.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }

        // Multiplying by 8 converts elements to bytes; for example, 64 elements need 512 bytes.
        ulong num = _Count * 8;
        void* result;
        if (num == 0)
        {
            result = null;
        }
        else if (num >= 4096)
        {
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        // The caller receives uninitialized slots, or null when the count was zero.
        return (SwiftInterface._CompositePositionSubsequentTier**)result;
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgt(SwiftInterface._CompositePositionSubsequentTier** _Val)
    {
        return _Val;
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgu(SwiftInterface._CompositePositionSubsequentTier** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgw(SwiftInterface._CompositePositionSubsequentTier*** _Val)
    {
        return *_Val;
    }

    internal static unsafe SwiftInterface._CompositePositionSubsequentTier** jgy(SwiftInterface._CompositePositionSubsequentTier** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer at a into _Ptr; the first argument is unused.
    /// </summary>
    internal static unsafe void jgz(std.qx* __unnamed000, SwiftInterface._CompositePositionSubsequentTier** _Ptr, SwiftInterface._CompositePositionSubsequentTier** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, cu.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true and does not read a.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jhy(SwiftInterface._GdtCompositeSurfaceProfile* a)
    {
        return true;
    }

    /// <summary>
    /// Surface-profile tier indexing: the base address comes from the first 8 bytes of a, and _Pos
    /// * 8 is added with no check against length.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jiu(std.rl* a, ulong _Pos)
    {
        return (SwiftInterface._CompositeSurfaceProfileSubsequentTier**)((long)(_Pos * 8) + *((long*)a));
    }

    /// <summary>
    /// Forwards to jix.
    /// </summary>
    internal static unsafe void jiw(std.rl* a, SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Val)
    {
        jix(a, _Val);
    }

    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jiy(SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same-address view of std.rl as std.rm.
    /// </summary>
    internal static unsafe std.rm* jjb(std.rl* a)
    {
        return (std.rm*)a;
    }

    internal static unsafe void jjc(std.rl* a, SwiftInterface._CompositeSurfaceProfileSubsequentTier** A_0, SwiftInterface._CompositeSurfaceProfileSubsequentTier** A_1)
    {
    }

    /// <summary>
    /// Fixed cap matching jjv.
    /// </summary>
    internal static unsafe ulong jjg(std.rl* a)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.rm* jji(std.rn* a)
    {
        return (std.rm*)a;
    }

    internal static unsafe std.rm* ouf(std.rl* a)
    {
        return (std.rm*)a;
    }

    internal static unsafe ulong jjk(std.rm* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe std.rm* oug(std.rn* a)
    {
        return (std.rm*)a;
    }

    /// <summary>
    /// Copies one pointer value from a into _Obj.
    /// </summary>
    internal static unsafe void jjl(SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Obj, SwiftInterface._CompositeSurfaceProfileSubsequentTier** a)
    {
        *((long*)_Obj) = *((long*)a);
    }

    /// <summary>
    /// Dereferences _Count and calls jjv with the value; a stored 1 asks for 8 bytes.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jjm(std.rm* _Al, ulong* _Count)
    {
        return jjv(_Al, *((ulong*)_Count));
    }

    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jjn(SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void jjo(std.rm* __unnamed000, SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Ptr, SwiftInterface._CompositeSurfaceProfileSubsequentTier** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    /// <summary>
    /// Returns the tier pointer held at the iterator.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jjq(SwiftInterface._CompositeSurfaceProfileSubsequentTier*** _It)
    {
        return *_It;
    }

    internal static unsafe void jjr(SwiftInterface._CompositeSurfaceProfileSubsequentTier** _First, SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Last, std.rm* _Al)
    {
    }

    internal static unsafe void jjt(std.rp* a)
    {
    }

    /// <summary>
    /// Allocator for surface-profile tier pointers with the same cap, null-on-zero and 4096-byte
    /// split as the other allocators here.
    /// </summary>
    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jjv(std.rm* a, ulong _Count)
    {
        // This check must come before the multiplication so that the size cannot wrap.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }

        ulong num = _Count * 8;
        void* result;
        if (num == 0)
        {
            // Zero elements means a null result and no allocator call.
            result = null;
        }
        else if (num >= 4096)
        {
            // At the inclusive 4096-byte threshold, ice is used instead of @new.
            result = ice(num);
        }
        else
        {
            result = @new(num);
        }
        return (SwiftInterface._CompositeSurfaceProfileSubsequentTier**)result;
    }

    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jjw(SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Val)
    {
        return _Val;
    }

    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jjx(SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jjz(SwiftInterface._CompositeSurfaceProfileSubsequentTier*** _Val)
    {
        return *_Val;
    }

    internal static unsafe SwiftInterface._CompositeSurfaceProfileSubsequentTier** jkb(SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same slot copy as jjo.
    /// </summary>
    internal static unsafe void jkc(std.rm* __unnamed000, SwiftInterface._CompositeSurfaceProfileSubsequentTier** _Ptr, SwiftInterface._CompositeSurfaceProfileSubsequentTier** a)
    {
        *((long*)_Ptr) = *((long*)a);
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ae.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jlb(SwiftInterface._GdtCompoundClosedSlot3D* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, cl.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jlp(SwiftInterface._GdtCompoundHole* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dw.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jmn(SwiftInterface._GdtCompoundNotch* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, p.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jni(SwiftInterface._GdtCompoundWedge* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bt.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool joe(SwiftInterface._GdtCompoundWidth* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bi.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jpd(SwiftInterface._GdtConcentricity* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ea.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Same length check as iwf: 0 when cchDest is from 1 to cchMax, otherwise the fixed negative
    /// value; pszDest is not read.
    /// </summary>
    internal static unsafe int jpf(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int num = 0;
        // cchDest of 0, or any value above cchMax, selects the failure value.
        if (cchDest == 0 || cchDest > cchMax)
        {
            num = -2147024809;
        }

        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jpv(SwiftInterface._GdtCone* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, eo.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jqa(SwiftInterface._GdtConeAngle* a)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jqf(SwiftInterface._GdtAngleSize* a)
    {
        return true;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, cm.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true without inspecting a.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jqp(SwiftInterface._GdtCounterBore* a)
    {
        return true;
    }

    /// <summary>
    /// Size-characteristic element address: the base read from the first 8 bytes of a plus _Pos *
    /// 8. The caller must keep _Pos within the array.
    /// </summary>
    internal static unsafe SwiftInterface._GdtSizeCharacteristic** jqq(std.up* a, ulong _Pos)
    {
        return (SwiftInterface._GdtSizeCharacteristic**)((long)(_Pos * 8) + *((long*)a));
    }

    /// <summary>
    /// Delegates to jqt with the same arguments.
    /// </summary>
    internal static unsafe void jqs(std.up* a, SwiftInterface._GdtSizeCharacteristic** _Val)
    {
        jqt(a, _Val);
    }

    /// <summary>
    /// Passes the pointer through unchanged.
    /// </summary>
    internal static unsafe SwiftInterface._GdtSizeCharacteristic** jqu(SwiftInterface._GdtSizeCharacteristic** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets std.up as std.uq at the same address, like the other view casts in this class.
    /// </summary>
    internal static unsafe std.uq* jqx(std.up* a)
    {
        return (std.uq*)a;
    }
}
