/*
 * Bridges managed objects, native pointer vectors and module start-up and shut-down state. lyx
 * wraps a managed GdtAppliedDatumCollection in a 16-byte native block that holds a GCHandle to it.
 * Five groups of helpers (for _TaAssemblyFeature, _GdtFeatureCollection, _TaPartToleranceChains,
 * _TaContributor and _TaAssemblyObjectResult pointers) cast vectors to allocators, copy 8-byte
 * element pointers and allocate element arrays under one shared size limit. The load path keeps
 * its error message in a GCHandle slot: mob creates the slot, mnz updates the message before each
 * stage, mny reads it back for the thrown exception, and moa frees it. The counter huv is raised
 * by mnx before mnp runs, and is lowered either by mnu on a failed load or once by the unload
 * handler mnt.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

#nullable enable
internal unsafe partial class Module1
{
    /// <summary>
    /// Returns null for a null collection. Otherwise it returns whatever imx builds in a fresh
    /// 16-byte block from that block and a raw GCHandle pointer to the collection.
    /// </summary>
    internal static SwiftInterface._GdtAppliedDatumCollection* lyx(MidaVex.GdtAnalysis.GdtAppliedDatumCollection? adc)
    {
        // Stays null when adc is null or the 16-byte allocation yields null, so callers must check
        // the result.
        SwiftInterface._GdtAppliedDatumCollection* ptr = null;
        if (adc != null)
        {
            // A normal GCHandle keeps the managed collection reachable while only its handle value
            // is held as a void*. This value is the second argument to imx.
            void* ptr2 = GCHandle.ToIntPtr(GCHandle.Alloc(adc)).ToPointer();
            // The 16-byte size here must match the size passed to delete on the failure path
            // below.
            SwiftInterface._GdtAppliedDatumCollection* ptr3 = (SwiftInterface._GdtAppliedDatumCollection*)@new(16uL);
            try
            {
                // A null block skips imx entirely, so the result is null rather than a dereference
                // of null.
                ptr = ((ptr3 != null) ? imx(ptr3, ptr2) : null);
            }
            catch
            {
                // The block is released with the same 16-byte size before the exception is
                // rethrown. Without this, a throwing imx would leave the allocation unreferenced.
                delete(ptr3, 16uL);
                throw;
            }
        }
        return ptr;
    }

    /// <summary>
    /// Each placement overload returns _Where unchanged and ignores size. The tag type of the third
    /// argument only selects which overload binds, so construction happens in caller-supplied
    /// memory.
    /// </summary>
    internal unsafe static void* @new(ulong size, void* _Where, ce.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Checks a destination character count against a maximum. It returns 0 when cchDest is in
    /// 1..cchMax and the negative code otherwise; pszDest is never read.
    /// </summary>
    internal unsafe static int lyz(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;
        // Example: cchDest 0 or cchDest 300 with cchMax 260 gives the error code, while cchDest
        // 260 with cchMax 260 gives 0.
        if (cchDest == 0L || cchDest > cchMax)
        {
            result = -2147024809;
        }
        return result;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bm.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, fi.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, cq.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Same count check as lyz: 0 for 1..cchMax, the negative code for zero or oversize counts.
    /// </summary>
    internal unsafe static int mab(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;
        if (cchDest == 0L || cchDest > cchMax)
        {
            result = -2147024809;
        }
        return result;
    }

    /// <summary>
    /// Returns false for any assemblyObject and any isFirst value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool mak(SwiftInterface._TaAssemblyObject* assemblyObject, [MarshalAs(UnmanagedType.U1)] bool isFirst)
    {
        return false;
    }

    /// <summary>
    /// Returns false for any input, like mak.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool mal(SwiftInterface._TaAssemblyObject* assemblyObject)
    {
        return false;
    }

    /// <summary>
    /// Returns false for any input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool mam(SwiftInterface._TaAssemblyObject* assemblyObject)
    {
        return false;
    }

    internal unsafe static void* @new(ulong size, void* _Where, h.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bk.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Adds one _TaAssemblyFeature pointer by forwarding the vector and the address of the value to
    /// mbf.
    /// </summary>
    internal unsafe static void mbe(std.baz* vector, SwiftInterface._TaAssemblyFeature** _Val)
    {
        mbf(vector, _Val);
    }

    /// <summary>
    /// Returns its argument unchanged, so callers can pass a pointer through without conversion.
    /// </summary>
    internal unsafe static SwiftInterface._TaAssemblyFeature** mbg(SwiftInterface._TaAssemblyFeature** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets the vector pointer as its allocator pointer, so the allocator is taken to live
    /// at the vector's own address.
    /// </summary>
    internal unsafe static std.bba* mbj(std.baz* vector)
    {
        return (std.bba*)vector;
    }

    internal unsafe static void mbk(std.baz* vector, SwiftInterface._TaAssemblyFeature** first, SwiftInterface._TaAssemblyFeature** last)
    {
    }

    /// <summary>
    /// 2305843009213693951 is 2^61 - 1, which is ulong.MaxValue divided by 8 (the element size). It
    /// is the largest element count whose byte size, count * 8, still fits in a ulong.
    /// </summary>
    internal unsafe static ulong mbo(std.baz* vector)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Same address reinterpretation as mbj, applied to the value type std.bbb.
    /// </summary>
    internal unsafe static std.bba* mbq(std.bbb* value)
    {
        return (std.bba*)value;
    }

    internal unsafe static std.bba* where(std.baz* vector)
    {
        return (std.bba*)vector;
    }

    /// <summary>
    /// The allocator reports the same maximum count as the vector, so both limits agree with the
    /// guard in mcd.
    /// </summary>
    internal unsafe static ulong mbs(std.bba* allocator)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.bba* where(std.bbb* value)
    {
        return (std.bba*)value;
    }

    /// <summary>
    /// Copies the pointer stored at value into the slot at _Obj; only the 8-byte pointer moves, not
    /// the object it points to.
    /// </summary>
    internal unsafe static void mbt(SwiftInterface._TaAssemblyFeature** _Obj, SwiftInterface._TaAssemblyFeature** value)
    {
        *_Obj = *value;
    }

    /// <summary>
    /// Reads the requested count through _Count and delegates the allocation to mcd.
    /// </summary>
    internal unsafe static SwiftInterface._TaAssemblyFeature** mbu(std.bba* _Al, ulong* _Count)
    {
        return mcd(_Al, *_Count);
    }

    internal unsafe static SwiftInterface._TaAssemblyFeature** mbv(SwiftInterface._TaAssemblyFeature** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Stores *value into the element slot _Ptr; the allocator argument is not used.
    /// </summary>
    internal unsafe static void mbw(std.bba* allocator, SwiftInterface._TaAssemblyFeature** _Ptr, SwiftInterface._TaAssemblyFeature** value)
    {
        *_Ptr = *value;
    }

    /// <summary>
    /// Dereferences an iterator (a pointer to an element slot) to get the element pointer it refers
    /// to.
    /// </summary>
    internal unsafe static SwiftInterface._TaAssemblyFeature** mby(SwiftInterface._TaAssemblyFeature*** _It)
    {
        return *_It;
    }

    internal unsafe static void mbz(SwiftInterface._TaAssemblyFeature** _First, SwiftInterface._TaAssemblyFeature** _Last, std.bba* _Al)
    {
    }

    internal static void mcb(std.bbd* value)
    {
    }

    /// <summary>
    /// Allocates room for _Count element pointers of 8 bytes each. The memory is not initialised,
    /// and the allocator argument is not read.
    /// </summary>
    internal unsafe static SwiftInterface._TaAssemblyFeature** mcd(std.bba* allocator, ulong _Count)
    {
        // Counts above 2^61 - 1 would overflow count * 8, so they are sent to iaj before the
        // multiplication.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }
        // Example: 3 elements give 24 bytes; 512 elements give 4096 bytes.
        ulong size = _Count * 8;
        // Zero bytes yields null with no allocation. Sizes of 4096 bytes or more go to ice, and
        // smaller ones go to the single-argument @new; with 24 bytes that is @new and with 4096 it
        // is ice.
        void* _Where = (size == 0L) ? null : ((size >= 4096) ? ice(size) : @new(size));
        return (SwiftInterface._TaAssemblyFeature**)_Where;
    }

    internal unsafe static SwiftInterface._TaAssemblyFeature** mce(SwiftInterface._TaAssemblyFeature** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._TaAssemblyFeature** mcf(SwiftInterface._TaAssemblyFeature** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Like mby, turns a pointer to a slot into the stored element pointer.
    /// </summary>
    internal unsafe static SwiftInterface._TaAssemblyFeature** mch(SwiftInterface._TaAssemblyFeature*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._TaAssemblyFeature** mcj(SwiftInterface._TaAssemblyFeature** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same slot store as mbw, kept as a separate entry point for the construction step.
    /// </summary>
    internal unsafe static void mck(std.bba* allocator, SwiftInterface._TaAssemblyFeature** _Ptr, SwiftInterface._TaAssemblyFeature** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static void* @new(ulong size, void* _Where, at.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bs.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ev.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ak.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, co.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static int mec(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;
        if (cchDest == 0L || cchDest > cchMax)
        {
            result = -2147024809;
        }
        return result;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ab.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true for any part pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool mft(SwiftInterface._TaPart* part)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, fb.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Starts the _GdtFeatureCollection group, which repeats the _TaAssemblyFeature helpers above:
    /// this one forwards the vector and value address to mgc.
    /// </summary>
    internal unsafe static void mgb(std.bdc* vector, SwiftInterface._GdtFeatureCollection** _Val)
    {
        mgc(vector, _Val);
    }

    internal unsafe static SwiftInterface._GdtFeatureCollection** mgd(SwiftInterface._GdtFeatureCollection** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Treats the vector's address as its allocator, as mbj does.
    /// </summary>
    internal unsafe static std.bdd* mgg(std.bdc* vector)
    {
        return (std.bdd*)vector;
    }

    internal unsafe static void mgh(std.bdc* vector, SwiftInterface._GdtFeatureCollection** first, SwiftInterface._GdtFeatureCollection** last)
    {
    }

    /// <summary>
    /// Maximum count is 2^61 - 1, keeping count * 8 within a ulong.
    /// </summary>
    internal unsafe static ulong mgl(std.bdc* vector)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.bdd* mgn(std.bde* value)
    {
        return (std.bdd*)value;
    }

    internal unsafe static std.bdd* where(std.bdc* vector)
    {
        return (std.bdd*)vector;
    }

    internal unsafe static ulong mgp(std.bdd* allocator)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.bdd* where(std.bde* value)
    {
        return (std.bdd*)value;
    }

    /// <summary>
    /// Copies one 8-byte collection pointer from value into _Obj.
    /// </summary>
    internal unsafe static void mgq(SwiftInterface._GdtFeatureCollection** _Obj, SwiftInterface._GdtFeatureCollection** value)
    {
        *_Obj = *value;
    }

    /// <summary>
    /// Dereferences _Count and delegates to mha.
    /// </summary>
    internal unsafe static SwiftInterface._GdtFeatureCollection** mgr(std.bdd* _Al, ulong* _Count)
    {
        return mha(_Al, *_Count);
    }

    internal unsafe static SwiftInterface._GdtFeatureCollection** mgs(SwiftInterface._GdtFeatureCollection** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void mgt(std.bdd* allocator, SwiftInterface._GdtFeatureCollection** _Ptr, SwiftInterface._GdtFeatureCollection** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static SwiftInterface._GdtFeatureCollection** mgv(SwiftInterface._GdtFeatureCollection*** _It)
    {
        return *_It;
    }

    internal unsafe static void mgw(SwiftInterface._GdtFeatureCollection** _First, SwiftInterface._GdtFeatureCollection** _Last, std.bdd* _Al)
    {
    }

    internal static void mgy(std.bdg* value)
    {
    }

    internal unsafe static SwiftInterface._GdtFeatureCollection** mha(std.bdd* allocator, ulong _Count)
    {
        // Rejects counts whose byte size would overflow before computing it.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }
        ulong size = _Count * 8;
        // Example: 100 collections give 800 bytes and go to @new; 600 give 4800 bytes and go to
        // ice.
        void* _Where = (size == 0L) ? null : ((size >= 4096) ? ice(size) : @new(size));
        return (SwiftInterface._GdtFeatureCollection**)_Where;
    }

    internal unsafe static SwiftInterface._GdtFeatureCollection** mhb(SwiftInterface._GdtFeatureCollection** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._GdtFeatureCollection** mhc(SwiftInterface._GdtFeatureCollection** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the element pointer out of the slot that _Val addresses.
    /// </summary>
    internal unsafe static SwiftInterface._GdtFeatureCollection** mhe(SwiftInterface._GdtFeatureCollection*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._GdtFeatureCollection** mhg(SwiftInterface._GdtFeatureCollection** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void mhh(std.bdd* allocator, SwiftInterface._GdtFeatureCollection** _Ptr, SwiftInterface._GdtFeatureCollection** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static void* @new(ulong size, void* _Where, ee.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Returns true for any subAssembly pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool mhm(SwiftInterface._TaSubAssembly* subAssembly)
    {
        return true;
    }

    internal unsafe static void* @new(ulong size, void* _Where, m.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Starts the _TaPartToleranceChains group with the same layout as the two before it; here the
    /// value is forwarded to mhy.
    /// </summary>
    internal unsafe static void mhx(std.bdw* vector, SwiftInterface._TaPartToleranceChains** _Val)
    {
        mhy(vector, _Val);
    }

    internal unsafe static SwiftInterface._TaPartToleranceChains** mhz(SwiftInterface._TaPartToleranceChains** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is the vector's address reinterpreted, as in the other groups.
    /// </summary>
    internal unsafe static std.bdx* mic(std.bdw* vector)
    {
        return (std.bdx*)vector;
    }

    internal unsafe static void mid(std.bdw* vector, SwiftInterface._TaPartToleranceChains** first, SwiftInterface._TaPartToleranceChains** last)
    {
    }

    /// <summary>
    /// Reports 2^61 - 1, the count limit that miw enforces.
    /// </summary>
    internal unsafe static ulong mih(std.bdw* vector)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.bdx* mij(std.bdy* value)
    {
        return (std.bdx*)value;
    }

    internal unsafe static std.bdx* where(std.bdw* vector)
    {
        return (std.bdx*)vector;
    }

    internal unsafe static ulong mil(std.bdx* allocator)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.bdx* where(std.bdy* value)
    {
        return (std.bdx*)value;
    }

    internal unsafe static void mim(SwiftInterface._TaPartToleranceChains** _Obj, SwiftInterface._TaPartToleranceChains** value)
    {
        *_Obj = *value;
    }

    /// <summary>
    /// Reads the count through _Count and delegates the allocation to miw.
    /// </summary>
    internal unsafe static SwiftInterface._TaPartToleranceChains** min(std.bdx* _Al, ulong* _Count)
    {
        return miw(_Al, *_Count);
    }

    internal unsafe static SwiftInterface._TaPartToleranceChains** mio(SwiftInterface._TaPartToleranceChains** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void mip(std.bdx* allocator, SwiftInterface._TaPartToleranceChains** _Ptr, SwiftInterface._TaPartToleranceChains** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static SwiftInterface._TaPartToleranceChains** mir(SwiftInterface._TaPartToleranceChains*** _It)
    {
        return *_It;
    }

    internal unsafe static void mis(SwiftInterface._TaPartToleranceChains** _First, SwiftInterface._TaPartToleranceChains** _Last, std.bdx* _Al)
    {
    }

    internal static void miu(std.bea* value)
    {
    }

    /// <summary>
    /// Allocates _Count tolerance-chain pointers with the rules from mcd; for a count of 0 it
    /// returns null without touching any allocator.
    /// </summary>
    internal unsafe static SwiftInterface._TaPartToleranceChains** miw(std.bdx* allocator, ulong _Count)
    {
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }
        ulong size = _Count * 8;
        // Example: 512 chains give 4096 bytes, exactly the threshold, so ice is used rather than
        // @new.
        void* _Where = (size == 0L) ? null : ((size >= 4096) ? ice(size) : @new(size));
        return (SwiftInterface._TaPartToleranceChains**)_Where;
    }

    internal unsafe static SwiftInterface._TaPartToleranceChains** mix(SwiftInterface._TaPartToleranceChains** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._TaPartToleranceChains** miy(SwiftInterface._TaPartToleranceChains** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Follows one level of indirection from the slot pointer to the stored element.
    /// </summary>
    internal unsafe static SwiftInterface._TaPartToleranceChains** mja(SwiftInterface._TaPartToleranceChains*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._TaPartToleranceChains** mjc(SwiftInterface._TaPartToleranceChains** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void mjd(std.bdx* allocator, SwiftInterface._TaPartToleranceChains** _Ptr, SwiftInterface._TaPartToleranceChains** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bh.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Both _TaContributor and _TaAssemblyObjectResult groups begin here: mjv forwards to mjx, and
    /// mjw forwards to mjy.
    /// </summary>
    internal unsafe static void mjv(std.bek* vector, SwiftInterface._TaContributor** _Val)
    {
        mjx(vector, _Val);
    }

    internal unsafe static void mjw(std.bej* vector, SwiftInterface._TaAssemblyObjectResult** _Val)
    {
        mjy(vector, _Val);
    }

    internal unsafe static SwiftInterface._TaContributor** mjz(SwiftInterface._TaContributor** _Arg)
    {
        return _Arg;
    }

    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mkc(SwiftInterface._TaAssemblyObjectResult** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Contributor vector address reinterpreted as its allocator.
    /// </summary>
    internal unsafe static std.bel* mkf(std.bek* vector)
    {
        return (std.bel*)vector;
    }

    internal unsafe static void mkg(std.bek* vector, SwiftInterface._TaContributor** first, SwiftInterface._TaContributor** last)
    {
    }

    internal unsafe static ulong mkk(std.bek* vector)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Result vector address reinterpreted as its allocator, in the same way.
    /// </summary>
    internal unsafe static std.bem* mkm(std.bej* vector)
    {
        return (std.bem*)vector;
    }

    internal unsafe static void mkn(std.bej* vector, SwiftInterface._TaAssemblyObjectResult** first, SwiftInterface._TaAssemblyObjectResult** last)
    {
    }

    /// <summary>
    /// Both groups report 2^61 - 1 as their limit.
    /// </summary>
    internal unsafe static ulong mkr(std.bej* vector)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.bel* mkt(std.ben* value)
    {
        return (std.bel*)value;
    }

    internal unsafe static std.bel* where(std.bek* vector)
    {
        return (std.bel*)vector;
    }

    internal unsafe static ulong mkv(std.bel* allocator)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static std.bem* mkw(std.bep* value)
    {
        return (std.bem*)value;
    }

    internal unsafe static std.bem* where(std.bej* vector)
    {
        return (std.bem*)vector;
    }

    internal unsafe static ulong mky(std.bem* allocator)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Overloads of where resolve by argument type, so each vector or value type maps to its own
    /// allocator type through a plain cast.
    /// </summary>
    internal unsafe static std.bel* where(std.ben* value)
    {
        return (std.bel*)value;
    }

    internal unsafe static std.bem* where(std.bep* value)
    {
        return (std.bem*)value;
    }

    /// <summary>
    /// Copies a contributor pointer from value into _Obj.
    /// </summary>
    internal unsafe static void mkz(SwiftInterface._TaContributor** _Obj, SwiftInterface._TaContributor** value)
    {
        *_Obj = *value;
    }

    /// <summary>
    /// Dereferences _Count and delegates to mlt.
    /// </summary>
    internal unsafe static SwiftInterface._TaContributor** mla(std.bel* _Al, ulong* _Count)
    {
        return mlt(_Al, *_Count);
    }

    internal unsafe static SwiftInterface._TaContributor** mlb(SwiftInterface._TaContributor** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void mlc(std.bel* allocator, SwiftInterface._TaContributor** _Ptr, SwiftInterface._TaContributor** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static SwiftInterface._TaContributor** mle(SwiftInterface._TaContributor*** _It)
    {
        return *_It;
    }

    internal unsafe static void mlf(SwiftInterface._TaContributor** _First, SwiftInterface._TaContributor** _Last, std.bel* _Al)
    {
    }

    internal unsafe static void mlg(SwiftInterface._TaAssemblyObjectResult** _Obj, SwiftInterface._TaAssemblyObjectResult** value)
    {
        *_Obj = *value;
    }

    /// <summary>
    /// Dereferences _Count and delegates to mlu.
    /// </summary>
    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mlh(std.bem* _Al, ulong* _Count)
    {
        return mlu(_Al, *_Count);
    }

    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mli(SwiftInterface._TaAssemblyObjectResult** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void mlj(std.bem* allocator, SwiftInterface._TaAssemblyObjectResult** _Ptr, SwiftInterface._TaAssemblyObjectResult** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mll(SwiftInterface._TaAssemblyObjectResult*** _It)
    {
        return *_It;
    }

    internal unsafe static void mlm(SwiftInterface._TaAssemblyObjectResult** _First, SwiftInterface._TaAssemblyObjectResult** _Last, std.bem* _Al)
    {
    }

    internal static void mlo(std.ber* value)
    {
    }

    internal static void mlr(std.bes* value)
    {
    }

    /// <summary>
    /// Contributor pointer allocation with the same limit, 4096-byte threshold and zero-size null
    /// as mcd.
    /// </summary>
    internal unsafe static SwiftInterface._TaContributor** mlt(std.bel* allocator, ulong _Count)
    {
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }
        ulong size = _Count * 8;
        void* _Where = (size == 0L) ? null : ((size >= 4096) ? ice(size) : @new(size));
        return (SwiftInterface._TaContributor**)_Where;
    }

    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mlu(std.bem* allocator, ulong _Count)
    {
        // Counts above 2^61 - 1 go to iaj before count * 8 is formed.
        if (_Count > 2305843009213693951L)
        {
            iaj();
        }
        ulong size = _Count * 8;
        void* _Where = (size == 0L) ? null : ((size >= 4096) ? ice(size) : @new(size));
        return (SwiftInterface._TaAssemblyObjectResult**)_Where;
    }

    internal unsafe static SwiftInterface._TaContributor** mlv(SwiftInterface._TaContributor** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._TaContributor** mlw(SwiftInterface._TaContributor** _Arg)
    {
        return _Arg;
    }

    internal unsafe static SwiftInterface._TaContributor** mly(SwiftInterface._TaContributor*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mma(SwiftInterface._TaAssemblyObjectResult** _Val)
    {
        return _Val;
    }

    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mmb(SwiftInterface._TaAssemblyObjectResult** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Follows the slot pointer to the stored result pointer.
    /// </summary>
    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mmd(SwiftInterface._TaAssemblyObjectResult*** _Val)
    {
        return *_Val;
    }

    internal unsafe static SwiftInterface._TaContributor** mmf(SwiftInterface._TaContributor** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void mmg(std.bel* allocator, SwiftInterface._TaContributor** _Ptr, SwiftInterface._TaContributor** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static SwiftInterface._TaAssemblyObjectResult** mmh(SwiftInterface._TaAssemblyObjectResult** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void mmi(std.bem* allocator, SwiftInterface._TaAssemblyObjectResult** _Ptr, SwiftInterface._TaAssemblyObjectResult** value)
    {
        *_Ptr = *value;
    }

    internal unsafe static void* @new(ulong size, void* _Where, bo.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, v.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Always throws, carrying both the load failure and a later failure raised while cleaning up
    /// after it.
    /// </summary>
    internal static void mmq(Exception? innerException, Exception? nestedException)
    {
        throw new c.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws a ModuleLoadException with the given message; the two-argument overload also
    /// keeps the inner exception.
    /// </summary>
    internal static void mmr(string errorMessage)
    {
        throw new c.ModuleLoadException(errorMessage);
    }

    internal static void mmr(string errorMessage, Exception? innerException)
    {
        throw new c.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Registers handler with the module uninitializer; mno uses this to attach mnt.
    /// </summary>
    internal static void mms(EventHandler handler)
    {
        c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false while __scrt_native_dllmain_reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        return (uint)__scrt_native_dllmain_reason switch
        {
            0u => false, 
            1u => false, 
            _ => true, 
        };
    }

    /// <summary>
    /// Returns 0 for any cookie; the only other work is keeping a local value alive.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static int mmw(void* cookie)
    {
        int maxValue = int.MaxValue;
        GC.KeepAlive(maxValue);
        return 0;
    }

    /// <summary>
    /// True when mmx() holds and huu is false, or when mmy() holds, hva is false and native
    /// start-up is still uninitialised. Any other combination gives false.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool mmz()
    {
        return (mmx() && !huu) || (mmy() && !hva && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized);
    }

    /// <summary>
    /// Reports the state of the hus flag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool mna()
    {
        return hus;
    }

    /// <summary>
    /// Resets huw to 0, which makes mnt skip its unload work until huw is set again.
    /// </summary>
    internal static void mnc()
    {
        huw = 0;
    }

    /// <summary>
    /// Resets hun, the once-only guard that mnt claims with Interlocked.Exchange.
    /// </summary>
    internal static void mnd()
    {
        hun = 0;
    }

    internal static void mne()
    {
        huy = false;
    }

    /// <summary>
    /// mnf, mng, mnh and mni each put one progress field back to progress value 0.
    /// </summary>
    internal static void mnf()
    {
        huz = (c.Progress)0;
    }

    internal static void mng()
    {
        hup = (c.Progress)0;
    }

    internal static void mnh()
    {
        hvb = (c.Progress)0;
    }

    internal static void mni()
    {
        hur = (c.Progress)0;
    }

    /// <summary>
    /// Records the stage message before calling mnb, so a failure inside mnb reports this text.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static void mnk(c.LanguageSupport* languageSupport)
    {
        mnz((bfm*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        mnb();
    }

    /// <summary>
    /// Records the registration-stage message, then attaches mnt as the handler that runs when the
    /// module uninitializes.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void mno(c.LanguageSupport* languageSupport)
    {
        mnz((bfm*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        mms(mnt);
    }

    /// <summary>
    /// Runs the application exit callback; both mnt and mnu call this.
    /// </summary>
    [SecurityCritical]
    internal static void mnq()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback and clears huu and hva. The native C runtime is shut down only when
    /// hux shows it was started.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int mnr(void* cookie)
    {
        _exit_callback();
        huu = false;
        // _cexit runs at most once per start-up: hux is cleared, and the start-up state is set
        // back to uninitialised after it.
        if (hux)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
            hux = false;
        }
        hva = false;
        return 0;
    }

    /// <summary>
    /// Unload handler that does its work only when huw is nonzero and hun was still 0, so a second
    /// event does nothing.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void mnt(object sender, EventArgs e)
    {
        // Interlocked.Exchange returns the old value, so only the first caller sees 0 and goes on.
        if (huw != 0 && Interlocked.Exchange(ref hun, 1) == 0)
        {
            // Decrements the shared count; only the caller that brings huv to 0 runs mns after the
            // exit callback.
            bool isLast = Interlocked.Decrement(ref huv) == 0;
            mnq();
            if (isLast)
            {
                mns();
            }
        }
    }

    /// <summary>
    /// Failure-path cleanup: lowers huv as mnt does, then runs mnq, and mns when huv reaches 0.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void mnu(c.LanguageSupport* languageSupport, Exception? innerException)
    {
        try
        {
            bool isLast = Interlocked.Decrement(ref huv) == 0;
            mnq();
            if (isLast)
            {
                mns();
            }
        }
        catch (Exception? ex)
        {
            // A cleanup failure is reported together with the original load failure, so neither
            // exception is lost.
            mmq(innerException, ex);
        }
        catch
        {
            mmq(innerException, null);
        }
    }

    /// <summary>
    /// Gives languageSupport a fresh GCHandle slot through mob, ready for the mnz and mny calls,
    /// and returns the same pointer.
    /// </summary>
    [SecurityCritical]
    internal unsafe static c.LanguageSupport* mnv(c.LanguageSupport* languageSupport)
    {
        mob((bfm*)languageSupport);
        return languageSupport;
    }

    /// <summary>
    /// Frees that slot through moa; after this, mny and mnz must not be called on it.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void mnw(c.LanguageSupport* languageSupport)
    {
        moa((bfm*)languageSupport);
    }

    /// <summary>
    /// Main load sequence: it sets a default message, records the huv increment, then runs mnp. Any
    /// failure is turned into a ModuleLoadException carrying the last stored message.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void mnx(c.LanguageSupport* languageSupport)
    {
        bool flag = false;
        // Prepares the constrained region so the finally below can run without being cut short.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            mnz((bfm*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment and flag = true happen together in a finally block, so the catch
                // blocks know exactly whether huv must be lowered again.
                Interlocked.Increment(ref huv);
                flag = true;
            }
            // Later stages may store their own messages with mnz, and a failure reports whichever
            // message is current.
            mnp(languageSupport);
        }
        catch (Exception innerException)
        {
            // huv is lowered only when it was raised; if cleanup itself throws, mmq throws instead
            // and mmr is not reached.
            if (flag)
            {
                mnu(languageSupport, innerException);
            }
            // mny reads the message stored most recently, for example the registration text if mno
            // was the last stage to set one.
            mmr(mny((bfm*)languageSupport), innerException);
        }
        catch
        {
            if (flag)
            {
                mnu(languageSupport, null);
            }
            mmr(mny((bfm*)languageSupport), null);
        }
    }

    /// <summary>
    /// Interprets the first 8 bytes at handle as a GCHandle value and returns its target as a
    /// string; the slot must hold a live handle from mob.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static string mny(bfm* handle)
    {
        nint pointer = new IntPtr(*(long**)handle);
        GCHandle gCHandle = (GCHandle)pointer;
        return (string)gCHandle.Target!;
    }

    /// <summary>
    /// Replaces the target of the handle stored at handle with value. The handle value itself is
    /// unchanged, so earlier readers still see the same slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static bfm* mnz(bfm* handle, string value)
    {
        nint pointer = new IntPtr(*(long**)handle);
        GCHandle gCHandle = (GCHandle)pointer;
        gCHandle.Target = value;
        return handle;
    }

    /// <summary>
    /// Frees the GCHandle whose value sits in the first 8 bytes at handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void moa(bfm* handle)
    {
        nint pointer = new IntPtr(*(long**)handle);
        GCHandle gCHandle = (GCHandle)pointer;
        // The slot is set to 0 after Free, so it no longer holds the value of the released handle.
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its value in the slot; mny returns
    /// null until mnz sets a message.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static bfm* mob(bfm* handle)
    {
        IntPtr intPtr = (nint)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Widens count to ulong and forwards it with the same pointer, element size and destructor. A
    /// negative count would convert to a very large ulong, so callers pass counts of 0 or more.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns null while hxd is null; otherwise it rebuilds the GCHandle from hxd and returns it
    /// boxed, since GCHandle is a struct.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ValueType? mod()
    {
        if (hxd != null)
        {
            nint pointer = new IntPtr(hxd);
            return (ValueType)GCHandle.FromIntPtr(pointer);
        }
        return null;
    }

    /// <summary>
    /// Clears hxd before passing value to mof, so mod returns null from this point on.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void moe(object value)
    {
        hxd = null;
        mof(value);
    }
}
