/*
 * Wraps managed tolerance-analysis objects for code that works through native pointers. Each
 * method returns null for a null argument. Otherwise it takes a GCHandle on the object, allocates
 * a fixed-size native block with @new, and passes both the block and the handle's pointer to a
 * per-type routine, whose return value becomes the result. lyr and lys pick the native type and
 * routine from the object's runtime type, while lyt, lyu, lyv and lyw each serve one type. Each
 * branch uses a constructed flag and a finally block so the native block is deleted only when the
 * routine throws.
 */
using PrizMetrik.GdtAnalysis;
using SolidWorks.ToleranceAnalysisMinMax;
using System.Runtime.InteropServices;
using SwiftInterface;

namespace SOLTATRO
{
    internal partial class Module1
    {
        internal static unsafe _GdtAnnotation* lyr(GdtAnnotation gdtAnno)
        {
            // Stays null unless a branch assigns it. A null argument, an object that matches no
            // test, and a null block from @new all return null.
            _GdtAnnotation* result = null;
            // A null argument skips the handle, the allocation and every type test.
            if (!(gdtAnno is null))
            {
                // GCHandle.Alloc with no type argument makes a Normal handle, which keeps gdtAnno
                // reachable for the collector while the handle exists. ToIntPtr gives a value that
                // GCHandle.FromIntPtr can turn back into the handle. ToPointer turns that value
                // into the void* that every routine below receives.
                void* pointer = GCHandle.ToIntPtr(GCHandle.Alloc(gdtAnno)).ToPointer();
                // The first test that matches in this chain fixes the native type. Moving a test
                // above another changes the outcome for any object that satisfies both.
                if (gdtAnno is GdtCircularity)
                {
                    // Requests 16 bytes. The delete in the matching finally block passes the same
                    // size, so the two numbers must change together.
                    _GdtCircularity* theGdtAnnotation = (_GdtCircularity*)@new(16uL);
                    // Set to true only after the call on the next line returns. If that call
                    // throws, the flag stays false and the finally block frees the block.
                    bool constructed = false;
                    try
                    {
                        // If @new returned null, ivp is skipped and rhs is null, yet constructed
                        // still becomes true. In that case nothing is deleted and null is
                        // returned. Otherwise the method returns whatever ivp returns, not
                        // theGdtAnnotation itself.
                        _GdtCircularity* rhs = ((theGdtAnnotation != null) ? ivp(theGdtAnnotation, pointer) : null);
                        constructed = true;
                        // This cast to the base pointer type lets the circularity branch share the
                        // _GdtAnnotation* result with every other branch.
                        result = (_GdtAnnotation*)rhs;
                    }
                    finally
                    {
                        // Runs only when ivp threw. It releases the 16-byte block, and with no
                        // catch present the exception still reaches the caller, so result is never
                        // returned.
                        if (!constructed)
                            delete(theGdtAnnotation, 16uL);
                    }
                }
                else if (gdtAnno is GdtCylindricity)
                {
                    // Cylindricity uses the same 16-byte allocation, with jth in the place ivp has
                    // above.
                    _GdtCylindricity* theGdtAnnotation2 = (_GdtCylindricity*)@new(16uL);
                    bool constructed = false;
                    try
                    {
                        // A null block skips jth, and the branch ends with result null and nothing
                        // to delete.
                        _GdtCylindricity* rhs2 = ((theGdtAnnotation2 != null) ? jth(theGdtAnnotation2, pointer) : null);
                        constructed = true;
                        result = (_GdtAnnotation*)rhs2;
                    }
                    finally
                    {
                        // Frees the cylindricity block only when jth threw. The size matches the
                        // 16 passed to @new.
                        if (!constructed)
                            delete(theGdtAnnotation2, 16uL);
                    }
                }
                else if (gdtAnno is GdtFlatness)
                {
                    // Flatness follows the same pattern, with kdp as its routine.
                    _GdtFlatness* theGdtAnnotation3 = (_GdtFlatness*)@new(16uL);
                    bool constructed = false;
                    try
                    {
                        // kdp receives the raw block and the same handle pointer. Its return
                        // value, cast below, is what the caller gets.
                        _GdtFlatness* rhs3 = ((theGdtAnnotation3 != null) ? kdp(theGdtAnnotation3, pointer) : null);
                        constructed = true;
                        result = (_GdtAnnotation*)rhs3;
                    }
                    finally
                    {
                        // Deletes the flatness block only on an exception from kdp.
                        if (!constructed)
                            delete(theGdtAnnotation3, 16uL);
                    }
                }
                else if (gdtAnno is GdtStraightness)
                {
                    // Straightness is the last form tolerance tested before the GdtWithDatums
                    // group.
                    _GdtStraightness* theGdtAnnotation4 = (_GdtStraightness*)@new(16uL);
                    bool constructed = false;
                    try
                    {
                        // lep is called only for a non-null block. A null block leaves result null
                        // without any delete.
                        _GdtStraightness* rhs4 = ((theGdtAnnotation4 != null) ? lep(theGdtAnnotation4, pointer) : null);
                        constructed = true;
                        result = (_GdtAnnotation*)rhs4;
                    }
                    finally
                    {
                        // Deletes the straightness block only when lep threw.
                        if (!constructed)
                            delete(theGdtAnnotation4, 16uL);
                    }
                }
                else if (gdtAnno is GdtWithDatums)
                {
                    // A GdtWithDatums object is split here into orientation, profile and a run of
                    // other subtypes. If none of the nested tests match, this outer branch has
                    // already been taken, so GdtDatum and the later tests never run and null is
                    // returned.
                    if (gdtAnno is GdtOrientation)
                    {
                        // Orientation subtypes are tested in the order angularity, parallelism,
                        // perpendicularity. An orientation object that fits none of them leaves
                        // result null.
                        if (gdtAnno is GdtAngularity)
                        {
                            // Another 16-byte block, this one handed to ieq.
                            _GdtAngularity* theGdtAnnotation5 = (_GdtAngularity*)@new(16uL);
                            bool constructed = false;
                            try
                            {
                                // ieq runs only on a non-null block. Its result, not the raw
                                // block, becomes the method's return value.
                                _GdtAngularity* rhs5 = ((theGdtAnnotation5 != null) ? ieq(theGdtAnnotation5, pointer) : null);
                                constructed = true;
                                result = (_GdtAnnotation*)rhs5;
                            }
                            finally
                            {
                                // Releases the angularity block when ieq throws. The 16 here must
                                // match the @new above.
                                if (!constructed)
                                    delete(theGdtAnnotation5, 16uL);
                            }
                        }
                        else if (gdtAnno is GdtParallelism)
                        {
                            // Parallelism uses the same 16-byte pattern, with kmq.
                            _GdtParallelism* theGdtAnnotation6 = (_GdtParallelism*)@new(16uL);
                            bool constructed = false;
                            try
                            {
                                // A null block skips kmq, which leaves result null and nothing to
                                // free.
                                _GdtParallelism* rhs6 = ((theGdtAnnotation6 != null) ? kmq(theGdtAnnotation6, pointer) : null);
                                constructed = true;
                                result = (_GdtAnnotation*)rhs6;
                            }
                            finally
                            {
                                // Deletes the parallelism block only on an exception from kmq.
                                if (!constructed)
                                    delete(theGdtAnnotation6, 16uL);
                            }
                        }
                        else if (gdtAnno is GdtPerpendicularity)
                        {
                            // Perpendicularity is the last orientation subtype tested.
                            _GdtPerpendicularity* theGdtAnnotation7 = (_GdtPerpendicularity*)@new(16uL);
                            bool constructed = false;
                            try
                            {
                                // ktx gets the block and the handle pointer, and the pointer it
                                // returns is cast to the base type below.
                                _GdtPerpendicularity* rhs7 = ((theGdtAnnotation7 != null) ? ktx(theGdtAnnotation7, pointer) : null);
                                constructed = true;
                                result = (_GdtAnnotation*)rhs7;
                            }
                            finally
                            {
                                // Deletes the perpendicularity block only if ktx threw.
                                if (!constructed)
                                    delete(theGdtAnnotation7, 16uL);
                            }
                        }
                    }
                    else if (gdtAnno is GdtProfile)
                    {
                        // Profile subtypes are tested as line, composite line, surface, composite
                        // surface. A profile object matching none of them returns null.
                        if (gdtAnno is GdtLineProfile)
                        {
                            // The line profile branch allocates 16 bytes for kip.
                            _GdtLineProfile* theGdtAnnotation8 = (_GdtLineProfile*)@new(16uL);
                            bool constructed = false;
                            try
                            {
                                // kip is skipped when @new returned null, and constructed still
                                // turns true.
                                _GdtLineProfile* rhs8 = ((theGdtAnnotation8 != null) ? kip(theGdtAnnotation8, pointer) : null);
                                constructed = true;
                                result = (_GdtAnnotation*)rhs8;
                            }
                            finally
                            {
                                // Frees the line profile block only after a throw from kip.
                                if (!constructed)
                                    delete(theGdtAnnotation8, 16uL);
                            }
                        }
                        else if (gdtAnno is GdtCompositeLineProfile)
                        {
                            // GdtLineProfile is tested before GdtCompositeLineProfile, so an
                            // object satisfying both takes the earlier branch.
                            _GdtCompositeLineProfile* theGdtAnnotation9 = (_GdtCompositeLineProfile*)@new(16uL);
                            bool constructed = false;
                            try
                            {
                                // iyf builds the composite line profile result from the block and
                                // handle pointer.
                                _GdtCompositeLineProfile* rhs9 = ((theGdtAnnotation9 != null) ? iyf(theGdtAnnotation9, pointer) : null);
                                constructed = true;
                                result = (_GdtAnnotation*)rhs9;
                            }
                            finally
                            {
                                // Deletes the composite line profile block only when iyf threw.
                                if (!constructed)
                                    delete(theGdtAnnotation9, 16uL);
                            }
                        }
                        else if (gdtAnno is GdtSurfaceProfile)
                        {
                            // The surface profile branch uses the same 16-byte block, handed to
                            // lgc.
                            _GdtSurfaceProfile* theGdtAnnotation10 = (_GdtSurfaceProfile*)@new(16uL);
                            bool constructed = false;
                            try
                            {
                                // A null block skips lgc and yields a null result.
                                _GdtSurfaceProfile* rhs10 = ((theGdtAnnotation10 != null) ? lgc(theGdtAnnotation10, pointer) : null);
                                constructed = true;
                                result = (_GdtAnnotation*)rhs10;
                            }
                            finally
                            {
                                // Frees the surface profile block only on an exception from lgc.
                                if (!constructed)
                                    delete(theGdtAnnotation10, 16uL);
                            }
                        }
                        else if (gdtAnno is GdtCompositeSurfaceProfile)
                        {
                            // GdtSurfaceProfile is tested first, so this branch only sees objects
                            // that fail that test.
                            _GdtCompositeSurfaceProfile* theGdtAnnotation11 = (_GdtCompositeSurfaceProfile*)@new(16uL);
                            bool constructed = false;
                            try
                            {
                                // jhc receives the block and the handle pointer for the composite
                                // surface profile.
                                _GdtCompositeSurfaceProfile* rhs11 = ((theGdtAnnotation11 != null) ? jhc(theGdtAnnotation11, pointer) : null);
                                constructed = true;
                                result = (_GdtAnnotation*)rhs11;
                            }
                            finally
                            {
                                // Deletes the composite surface profile block only if jhc threw.
                                if (!constructed)
                                    delete(theGdtAnnotation11, 16uL);
                            }
                        }
                    }
                    else if (gdtAnno is GdtPosition)
                    {
                        // Position is tested only after the orientation and profile groups have
                        // failed, and before the composite, concentricity, symmetry and runout
                        // tests.
                        _GdtPosition* theGdtAnnotation12 = (_GdtPosition*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // kuj runs on a non-null block, and its return value becomes the
                            // result.
                            _GdtPosition* rhs12 = ((theGdtAnnotation12 != null) ? kuj(theGdtAnnotation12, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs12;
                        }
                        finally
                        {
                            // Frees the position block only when kuj threw.
                            if (!constructed)
                                delete(theGdtAnnotation12, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtCompositePosition)
                    {
                        // GdtPosition is tested first, so an object satisfying both tests takes
                        // the position branch.
                        _GdtCompositePosition* theGdtAnnotation13 = (_GdtCompositePosition*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // jbk builds the composite position result from the block and handle
                            // pointer.
                            _GdtCompositePosition* rhs13 = ((theGdtAnnotation13 != null) ? jbk(theGdtAnnotation13, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs13;
                        }
                        finally
                        {
                            // Deletes the composite position block only on an exception from jbk.
                            if (!constructed)
                                delete(theGdtAnnotation13, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtConcentricity)
                    {
                        // Concentricity allocates 16 bytes for jog.
                        _GdtConcentricity* theGdtAnnotation14 = (_GdtConcentricity*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // A null block skips jog, so nothing is freed and null is returned.
                            _GdtConcentricity* rhs14 = ((theGdtAnnotation14 != null) ? jog(theGdtAnnotation14, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs14;
                        }
                        finally
                        {
                            // Releases the concentricity block only if jog threw.
                            if (!constructed)
                                delete(theGdtAnnotation14, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtSymmetry)
                    {
                        // Symmetry uses the same 16-byte pattern, with lgg.
                        _GdtSymmetry* theGdtAnnotation15 = (_GdtSymmetry*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // lgg receives the block and the handle pointer, and the pointer it
                            // returns is cast to the base type.
                            _GdtSymmetry* rhs15 = ((theGdtAnnotation15 != null) ? lgg(theGdtAnnotation15, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs15;
                        }
                        finally
                        {
                            // Frees the symmetry block only on an exception from lgg.
                            if (!constructed)
                                delete(theGdtAnnotation15, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtCircularRunout)
                    {
                        // Circular runout is tested before total runout, which is the last
                        // GdtWithDatums subtype tested.
                        _GdtCircularRunout* theGdtAnnotation16 = (_GdtCircularRunout*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // ivz is skipped for a null block, which leaves result null.
                            _GdtCircularRunout* rhs16 = ((theGdtAnnotation16 != null) ? ivz(theGdtAnnotation16, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs16;
                        }
                        finally
                        {
                            // Deletes the circular runout block only when ivz threw.
                            if (!constructed)
                                delete(theGdtAnnotation16, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtTotalRunout)
                    {
                        // A GdtWithDatums object that reaches this test and fails it returns null.
                        _GdtTotalRunout* theGdtAnnotation17 = (_GdtTotalRunout*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // llb builds the total runout result from the block and handle
                            // pointer.
                            _GdtTotalRunout* rhs17 = ((theGdtAnnotation17 != null) ? llb(theGdtAnnotation17, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs17;
                        }
                        finally
                        {
                            // Frees the total runout block only on an exception from llb.
                            if (!constructed)
                                delete(theGdtAnnotation17, 16uL);
                        }
                    }
                }
                else if (gdtAnno is GdtDatum)
                {
                    // Reached only by objects that failed the form tolerance tests and the
                    // GdtWithDatums test. The block is handed to jtq.
                    _GdtDatum* theGdtAnnotation18 = (_GdtDatum*)@new(16uL);
                    bool constructed = false;
                    try
                    {
                        // jtq runs only on a non-null block, and its return value is cast to
                        // _GdtAnnotation*.
                        _GdtDatum* rhs18 = ((theGdtAnnotation18 != null) ? jtq(theGdtAnnotation18, pointer) : null);
                        constructed = true;
                        result = (_GdtAnnotation*)rhs18;
                    }
                    finally
                    {
                        // Deletes the datum block only if jtq threw.
                        if (!constructed)
                            delete(theGdtAnnotation18, 16uL);
                    }
                }
                else if (gdtAnno is GdtDimensionTolerance)
                {
                    // Seventeen dimension subtypes are tested in sequence. An object that is a
                    // GdtDimensionTolerance but none of them returns null, and never reaches the
                    // surface finish or tangency tests.
                    if (gdtAnno is GdtAngleBetween)
                    {
                        // GdtAngleBetween is tested before GdtPatternAngleBetween and
                        // GdtAngleBetweenCircular. Any object that satisfies this test takes this
                        // branch, whatever the later tests would say.
                        _GdtAngleBetween* theGdtAnnotation19 = (_GdtAngleBetween*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // ich receives the 16-byte block and the handle pointer.
                            _GdtAngleBetween* rhs19 = ((theGdtAnnotation19 != null) ? ich(theGdtAnnotation19, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs19;
                        }
                        finally
                        {
                            // Frees the angle-between block only on an exception from ich.
                            if (!constructed)
                                delete(theGdtAnnotation19, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtChamferDimension)
                    {
                        // Chamfer dimensions use the same 16-byte pattern, with ivc.
                        _GdtChamferDimension* theGdtAnnotation20 = (_GdtChamferDimension*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // A null block skips ivc, and the method then returns null.
                            _GdtChamferDimension* rhs20 = ((theGdtAnnotation20 != null) ? ivc(theGdtAnnotation20, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs20;
                        }
                        finally
                        {
                            // Deletes the chamfer block only when ivc threw.
                            if (!constructed)
                                delete(theGdtAnnotation20, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtConeAngle)
                    {
                        // The cone angle branch hands its block to jpy.
                        _GdtConeAngle* theGdtAnnotation21 = (_GdtConeAngle*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // jpy's return value, not theGdtAnnotation21, becomes the result.
                            _GdtConeAngle* rhs21 = ((theGdtAnnotation21 != null) ? jpy(theGdtAnnotation21, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs21;
                        }
                        finally
                        {
                            // Frees the cone angle block only if jpy threw.
                            if (!constructed)
                                delete(theGdtAnnotation21, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtAngleSize)
                    {
                        // Angle size allocates 16 bytes for jqd.
                        _GdtAngleSize* theGdtAnnotation22 = (_GdtAngleSize*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // jqd is skipped on a null block, which leaves result null with
                            // nothing to delete.
                            _GdtAngleSize* rhs22 = ((theGdtAnnotation22 != null) ? jqd(theGdtAnnotation22, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs22;
                        }
                        finally
                        {
                            // Releases the angle size block only on an exception from jqd.
                            if (!constructed)
                                delete(theGdtAnnotation22, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtCounterSinkAngle)
                    {
                        // The countersink angle branch uses jsa.
                        _GdtCounterSinkAngle* theGdtAnnotation23 = (_GdtCounterSinkAngle*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // jsa receives the block and the handle pointer, and its pointer is
                            // cast to the base type.
                            _GdtCounterSinkAngle* rhs23 = ((theGdtAnnotation23 != null) ? jsa(theGdtAnnotation23, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs23;
                        }
                        finally
                        {
                            // Deletes the countersink angle block only when jsa threw.
                            if (!constructed)
                                delete(theGdtAnnotation23, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtCounterBore)
                    {
                        // The counterbore branch hands its 16-byte block to jqh.
                        _GdtCounterBore* theGdtAnnotation24 = (_GdtCounterBore*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // A null block skips jqh and yields a null result.
                            _GdtCounterBore* rhs24 = ((theGdtAnnotation24 != null) ? jqh(theGdtAnnotation24, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs24;
                        }
                        finally
                        {
                            // Frees the counterbore block only if jqh threw.
                            if (!constructed)
                                delete(theGdtAnnotation24, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtCounterSinkDiameter)
                    {
                        // Countersink diameter follows the same pattern, with jsg.
                        _GdtCounterSinkDiameter* theGdtAnnotation25 = (_GdtCounterSinkDiameter*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // jsg builds the result from the block and handle pointer.
                            _GdtCounterSinkDiameter* rhs25 = ((theGdtAnnotation25 != null) ? jsg(theGdtAnnotation25, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs25;
                        }
                        finally
                        {
                            // Deletes the countersink diameter block only on an exception from
                            // jsg.
                            if (!constructed)
                                delete(theGdtAnnotation25, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtDepth)
                    {
                        // The depth branch allocates 16 bytes for jwd.
                        _GdtDepth* theGdtAnnotation26 = (_GdtDepth*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // jwd runs only for a non-null block.
                            _GdtDepth* rhs26 = ((theGdtAnnotation26 != null) ? jwd(theGdtAnnotation26, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs26;
                        }
                        finally
                        {
                            // Frees the depth block only when jwd threw.
                            if (!constructed)
                                delete(theGdtAnnotation26, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtDiameter)
                    {
                        // The diameter branch hands its block to jwl.
                        _GdtDiameter* theGdtAnnotation27 = (_GdtDiameter*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // A null block skips jwl, which leaves result null.
                            _GdtDiameter* rhs27 = ((theGdtAnnotation27 != null) ? jwl(theGdtAnnotation27, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs27;
                        }
                        finally
                        {
                            // Releases the diameter block only if jwl threw.
                            if (!constructed)
                                delete(theGdtAnnotation27, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtLength)
                    {
                        // The length branch uses kid with the same 16-byte block.
                        _GdtLength* theGdtAnnotation28 = (_GdtLength*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // kid's return value is what the caller receives for a GdtLength.
                            _GdtLength* rhs28 = ((theGdtAnnotation28 != null) ? kid(theGdtAnnotation28, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs28;
                        }
                        finally
                        {
                            // Deletes the length block only on an exception from kid.
                            if (!constructed)
                                delete(theGdtAnnotation28, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtRadius)
                    {
                        // The radius branch allocates 16 bytes for kwr.
                        _GdtRadius* theGdtAnnotation29 = (_GdtRadius*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // kwr is skipped on a null block, with no delete.
                            _GdtRadius* rhs29 = ((theGdtAnnotation29 != null) ? kwr(theGdtAnnotation29, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs29;
                        }
                        finally
                        {
                            // Frees the radius block only when kwr threw.
                            if (!constructed)
                                delete(theGdtAnnotation29, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtWidth)
                    {
                        // The width branch hands its block to lmf.
                        _GdtWidth* theGdtAnnotation30 = (_GdtWidth*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // lmf receives the block and the handle pointer.
                            _GdtWidth* rhs30 = ((theGdtAnnotation30 != null) ? lmf(theGdtAnnotation30, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs30;
                        }
                        finally
                        {
                            // Deletes the width block only if lmf threw.
                            if (!constructed)
                                delete(theGdtAnnotation30, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtDistanceBetween)
                    {
                        // GdtDistanceBetween is tested before GdtCompositeDistanceBetween, so an
                        // object satisfying both ends up here.
                        _GdtDistanceBetween* theGdtAnnotation31 = (_GdtDistanceBetween*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // jzr builds the distance-between result, or the call is skipped when
                            // the block is null.
                            _GdtDistanceBetween* rhs31 = ((theGdtAnnotation31 != null) ? jzr(theGdtAnnotation31, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs31;
                        }
                        finally
                        {
                            // Frees the distance-between block only on an exception from jzr.
                            if (!constructed)
                                delete(theGdtAnnotation31, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtCompositeDistanceBetween)
                    {
                        // Reached only by objects that fail the GdtDistanceBetween test. The block
                        // goes to iwh.
                        _GdtCompositeDistanceBetween* theGdtAnnotation32 = (_GdtCompositeDistanceBetween*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // iwh's return value is cast to _GdtAnnotation* below.
                            _GdtCompositeDistanceBetween* rhs32 = ((theGdtAnnotation32 != null) ? iwh(theGdtAnnotation32, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs32;
                        }
                        finally
                        {
                            // Deletes the composite distance block only when iwh threw.
                            if (!constructed)
                                delete(theGdtAnnotation32, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtPatternAngleBetween)
                    {
                        // Reached only when the GdtAngleBetween test above failed. The block goes
                        // to kts.
                        _GdtPatternAngleBetween* theGdtAnnotation33 = (_GdtPatternAngleBetween*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // A null block skips kts, and the method returns null.
                            _GdtPatternAngleBetween* rhs33 = ((theGdtAnnotation33 != null) ? kts(theGdtAnnotation33, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs33;
                        }
                        finally
                        {
                            // Frees the pattern angle block only if kts threw.
                            if (!constructed)
                                delete(theGdtAnnotation33, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtAngleBetweenCircular)
                    {
                        // The circular angle branch is also reached only after the GdtAngleBetween
                        // test fails. It uses icu.
                        _GdtAngleBetweenCircular* theGdtAnnotation34 = (_GdtAngleBetweenCircular*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // icu receives the block and the handle pointer.
                            _GdtAngleBetweenCircular* rhs34 = ((theGdtAnnotation34 != null) ? icu(theGdtAnnotation34, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs34;
                        }
                        finally
                        {
                            // Deletes the circular angle block only on an exception from icu.
                            if (!constructed)
                                delete(theGdtAnnotation34, 16uL);
                        }
                    }
                    else if (gdtAnno is GdtThickness)
                    {
                        // Thickness is the last dimension subtype tested. Past it, a dimension
                        // tolerance returns null.
                        _GdtThickness* theGdtAnnotation35 = (_GdtThickness*)@new(16uL);
                        bool constructed = false;
                        try
                        {
                            // lhb runs only for a non-null block.
                            _GdtThickness* rhs35 = ((theGdtAnnotation35 != null) ? lhb(theGdtAnnotation35, pointer) : null);
                            constructed = true;
                            result = (_GdtAnnotation*)rhs35;
                        }
                        finally
                        {
                            // Frees the thickness block only when lhb threw.
                            if (!constructed)
                                delete(theGdtAnnotation35, 16uL);
                        }
                    }
                }
                else if (gdtAnno is GdtSurfaceFinish)
                {
                    // Surface finish is tested only after the dimension tolerance test fails. Its
                    // block goes to lfq.
                    _GdtSurfaceFinish* theGdtAnnotation36 = (_GdtSurfaceFinish*)@new(16uL);
                    bool constructed = false;
                    try
                    {
                        // lfq's return value becomes the result. A null block skips the call.
                        _GdtSurfaceFinish* rhs36 = ((theGdtAnnotation36 != null) ? lfq(theGdtAnnotation36, pointer) : null);
                        constructed = true;
                        result = (_GdtAnnotation*)rhs36;
                    }
                    finally
                    {
                        // Deletes the surface finish block only if lfq threw.
                        if (!constructed)
                            delete(theGdtAnnotation36, 16uL);
                    }
                }
                else if (gdtAnno is GdtTangency)
                {
                    // Tangency is the final test. An annotation failing it and every earlier test
                    // returns null.
                    _GdtTangency* theGdtAnnotation37 = (_GdtTangency*)@new(16uL);
                    bool constructed = false;
                    try
                    {
                        // lgv receives the 16-byte block and the handle pointer.
                        _GdtTangency* rhs37 = ((theGdtAnnotation37 != null) ? lgv(theGdtAnnotation37, pointer) : null);
                        constructed = true;
                        result = (_GdtAnnotation*)rhs37;
                    }
                    finally
                    {
                        // Frees the tangency block only on an exception from lgv.
                        if (!constructed)
                            delete(theGdtAnnotation37, 16uL);
                    }
                }
            }

            // This is null for a null argument, an unmatched type, or a failed @new. Otherwise it
            // is the pointer the chosen routine returned.
            return result;
        }

        /// <summary>
        /// Maps a TaAssemblyObject to a native pointer, with TaPart tested before TaSubAssembly.
        /// Parts get a 16-byte block handed to mfm, and subassemblies a 24-byte block handed to
        /// mhj. An object that is neither returns null. The result is cast to _TaAssemblyObject*.
        /// </summary>
        internal static unsafe _TaAssemblyObject* lys(TaAssemblyObject taObj)
        {
            // These two locals are declared outside the branches, and each call assigns at most
            // one of them.
            _TaPart* theAssemblyObject;
            _TaSubAssembly* theAssemblyObject2;
            // Stays null for a null argument, a type matching neither test, or a null block.
            _TaAssemblyObject* result = null;
            // A null argument skips the handle and the allocation.
            if (!(taObj is null))
            {
                // The Normal GCHandle keeps taObj reachable while the handle exists. Its pointer
                // form is what mfm or mhj receive.
                void* pointer = GCHandle.ToIntPtr(GCHandle.Alloc(taObj)).ToPointer();
                // TaPart is tested first, so an object satisfying both tests is treated as a part.
                if (taObj is TaPart)
                {
                    // Parts use a 16-byte block, which the finally below deletes with the same
                    // size.
                    theAssemblyObject = (_TaPart*)@new(16uL);
                    // The flag stays false only if mfm throws.
                    bool constructed = false;
                    try
                    {
                        // A null block skips mfm, and the method returns null with nothing to
                        // free.
                        _TaPart* rhs = ((theAssemblyObject != null) ? mfm(theAssemblyObject, pointer) : null);
                        constructed = true;
                        result = (_TaAssemblyObject*)rhs;
                    }
                    finally
                    {
                        // Deletes the part block only when mfm threw, and the exception then
                        // continues to the caller.
                        if (!constructed)
                            delete(theAssemblyObject, 16uL);
                    }
                }
                else if (taObj is TaSubAssembly)
                {
                    // Subassemblies need 24 bytes rather than 16. The delete below must pass the
                    // same 24.
                    theAssemblyObject2 = (_TaSubAssembly*)@new(24uL);
                    bool constructed = false;
                    try
                    {
                        // mhj runs on a non-null block, and its return value becomes the result.
                        _TaSubAssembly* rhs2 = ((theAssemblyObject2 != null) ? mhj(theAssemblyObject2, pointer) : null);
                        constructed = true;
                        result = (_TaAssemblyObject*)rhs2;
                    }
                    finally
                    {
                        // Frees the 24-byte block only if mhj threw. Passing 16 here would
                        // mismatch the allocation.
                        if (!constructed)
                            delete(theAssemblyObject2, 24uL);
                    }
                }
            }

            // This is a part pointer, a subassembly pointer, or null.
            return result;
        }

        /// <summary>
        /// Converts a GdtDatumTarget with no runtime type dispatch. Any non-null argument gets a
        /// 16-byte block and a call to jtx, and no cast to a base type is needed.
        /// </summary>
        internal static unsafe _GdtDatumTarget* lyt(GdtDatumTarget gdtTarget)
        {
            // Stays null for a null argument or a null block from @new.
            _GdtDatumTarget* result = null;
            // A null argument returns null without taking a handle.
            if (!(gdtTarget is null))
            {
                // The Normal handle keeps gdtTarget reachable. Its pointer form is handed to jtx.
                void* pointer = GCHandle.ToIntPtr(GCHandle.Alloc(gdtTarget)).ToPointer();
                // The 16 bytes here must match the 16 passed to delete below.
                _GdtDatumTarget* theGdtDatumTarget = (_GdtDatumTarget*)@new(16uL);
                // Becomes true only once jtx returns without throwing.
                bool constructed = false;
                try
                {
                    // jtx is skipped on a null block, and its return value, not the raw block, is
                    // returned.
                    _GdtDatumTarget* rhs = ((theGdtDatumTarget != null) ? jtx(theGdtDatumTarget, pointer) : null);
                    constructed = true;
                    result = rhs;
                }
                finally
                {
                    // Frees the block only when jtx threw.
                    if (!constructed)
                        delete(theGdtDatumTarget, 16uL);
                }
            }

            // This is jtx's pointer or null.
            return result;
        }

        /// <summary>
        /// Converts a GdtAppliedDatum the same way. A null argument returns null, and anything else
        /// gets a 16-byte block passed with the handle pointer to imk.
        /// </summary>
        internal static unsafe _GdtAppliedDatum* lyu(GdtAppliedDatum appliedDatum)
        {
            // Stays null for a null argument or a failed allocation.
            _GdtAppliedDatum* result = null;
            // A null argument skips the handle and the allocation.
            if (!(appliedDatum is null))
            {
                // This handle's pointer is the second argument to imk.
                void* pointer = GCHandle.ToIntPtr(GCHandle.Alloc(appliedDatum)).ToPointer();
                // This 16-byte request pairs with the delete size below.
                _GdtAppliedDatum* theGdtAppliedDatum = (_GdtAppliedDatum*)@new(16uL);
                // Stays false only if imk throws.
                bool constructed = false;
                try
                {
                    // A null block skips imk, and null is returned with nothing to free.
                    _GdtAppliedDatum* rhs = ((theGdtAppliedDatum != null) ? imk(theGdtAppliedDatum, pointer) : null);
                    constructed = true;
                    result = rhs;
                }
                finally
                {
                    // Deletes the block only after an exception from imk.
                    if (!constructed)
                        delete(theGdtAppliedDatum, 16uL);
                }
            }

            // This is imk's pointer or null.
            return result;
        }

        /// <summary>
        /// Converts a GdtCommonDatumGroupCollection. A non-null argument gets a 16-byte block,
        /// which inx receives together with the handle pointer.
        /// </summary>
        internal static unsafe _GdtCommonDatumGroupCollection* lyv(GdtCommonDatumGroupCollection cdgc)
        {
            // Stays null unless inx returns a pointer.
            _GdtCommonDatumGroupCollection* result = null;
            // A null argument returns null without any allocation.
            if (!(cdgc is null))
            {
                // The Normal handle keeps cdgc reachable, and its pointer goes to inx.
                void* pointer = GCHandle.ToIntPtr(GCHandle.Alloc(cdgc)).ToPointer();
                // The allocation and the delete below both use 16 bytes.
                _GdtCommonDatumGroupCollection* theGdtCommonDatumGroupCollection = (_GdtCommonDatumGroupCollection*)@new(16uL);
                // Becomes true once inx returns.
                bool constructed = false;
                try
                {
                    // A null block skips inx. Otherwise inx's return value is the result.
                    _GdtCommonDatumGroupCollection* rhs = ((theGdtCommonDatumGroupCollection != null) ? inx(theGdtCommonDatumGroupCollection, pointer) : null);
                    constructed = true;
                    result = rhs;
                }
                finally
                {
                    // Frees the block only if inx threw.
                    if (!constructed)
                        delete(theGdtCommonDatumGroupCollection, 16uL);
                }
            }

            // This is inx's pointer or null.
            return result;
        }

        /// <summary>
        /// Converts a single GdtCommonDatumGroup. A non-null argument gets a 16-byte block that iog
        /// receives along with the handle pointer.
        /// </summary>
        internal static unsafe _GdtCommonDatumGroup* lyw(GdtCommonDatumGroup cdg)
        {
            // Stays null for a null argument or a null block.
            _GdtCommonDatumGroup* result = null;
            // A null argument skips the handle and the allocation.
            if (!(cdg is null))
            {
                // The Normal handle keeps cdg reachable, and its pointer is iog's second argument.
                void* pointer = GCHandle.ToIntPtr(GCHandle.Alloc(cdg)).ToPointer();
                // The 16 here must equal the size passed to delete below.
                _GdtCommonDatumGroup* theGdtCommonDatumGroup = (_GdtCommonDatumGroup*)@new(16uL);
                // Stays false only when iog throws.
                bool constructed = false;
                try
                {
                    // A null block skips iog, which leaves result null with nothing deleted.
                    _GdtCommonDatumGroup* rhs = ((theGdtCommonDatumGroup != null) ? iog(theGdtCommonDatumGroup, pointer) : null);
                    constructed = true;
                    result = rhs;
                }
                finally
                {
                    // Releases the block only after an exception from iog, which then propagates.
                    if (!constructed)
                        delete(theGdtCommonDatumGroup, 16uL);
                }
            }

            // This is iog's pointer or null.
            return result;
        }
    }
}
