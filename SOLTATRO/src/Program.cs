/*
 * Converts managed geometric-tolerance objects into pointers for the native side. lyq wraps the
 * managed feature in a GCHandle and turns it into a raw pointer. It then walks an else-if chain of
 * feature types, and for the first match it reserves a 16-byte block with @new. That block and the
 * handle pointer go to a per-type helper, whose return becomes the result typed as _GdtFeature*. A
 * try/finally around each helper call frees the block only if the helper throws. lyr accepts any
 * GdtObject and forwards only annotations, by cast, to the lyr overload chosen for GdtAnnotation.
 */
using System;
using SwiftInterface;
using System.Runtime.InteropServices;
using MidaVex.GdtAnalysisSupport;
using MidaVex.GdtAnalysis;
using System.IO.Pipes;
using MidaVex.SvlReader;
using MidaVex.Toleranc;


partial class Module1
{
    /// <summary>
    /// Returns null for a null argument, for a type that matches no branch, and for a family whose
    /// subtype is not listed. Each family type, such as GdtSimplePoint, is tested before its
    /// subtypes. A feature of a listed family but an unlisted subtype therefore falls through with
    /// null and never reaches later checks such as GdtChamfer. Every branch allocates 16 bytes and
    /// frees with the same 16-byte size, so changing one size means changing the other in that
    /// branch too.
    /// </summary>
    internal unsafe static _GdtFeature* lyq(MidaVex.GdtAnalysis.GdtFeature gdtFeat)
    {
        // Stays null unless a branch assigns it. A null from @new or from a helper also ends up
        // here unchanged.
        _GdtFeature* feat = null;
        if (gdtFeat != null)
        {
            // GCHandle.Alloc with no type argument makes a normal, unpinned handle that keeps the
            // managed feature reachable. ToIntPtr gives an encoded handle, not the object's
            // address, and getting the object back from it takes GCHandle.FromIntPtr.
            IntPtr dev = GCHandle.ToIntPtr(GCHandle.Alloc(gdtFeat));
                // dee holds the same handle value as a void*, which is the form every helper below
                // takes as its second argument.
                void* dee  = dev.ToPointer();

            // Point family: GdtPoint, GdtIntersectPoint and GdtReferencePoint are tried in that
            // order, and any other GdtSimplePoint yields null.
            if (gdtFeat is GdtSimplePoint)
            {
                if (gdtFeat is GdtPoint)
                {
                    _GdtPoint* poin;
                    // If @new returns null, the helper is skipped and the branch produces null
                    // without throwing.
                    poin = (_GdtPoint*)@new(16ul);
                    _GdtPoint* Poin = null;
                    // done becomes true only after the helper returns, so it records whether the
                    // try block finished normally.
                    bool done = false;
                    try
                    {
                        if (poin != null) { Poin = kuf(poin, dee); }
                        done = true;
                    }
                    finally
                    {
                        // Runs its delete only when kuf threw: the block is released with its
                        // allocation size and the exception continues to the caller. After normal
                        // completion nothing is freed here, so the block outlives this method.
                        if (!done) { delete(poin, 16ul); }
                    }
                    // The helper's return value, not the raw block poin, is what gets cast and
                    // returned.
                    feat = (_GdtFeature*)Poin;
                }
                else if (gdtFeat is GdtIntersectPoint)
                {
                    _GdtIntersectPoint* intP;
                    intP = (_GdtIntersectPoint*)@new(16ul);
                    _GdtIntersectPoint* IntP = null;
                    bool done = false;
                    try
                    {
                        // Same guard as the point branch, now with khv; on an allocation failure
                        // IntP keeps its null start value.
                        if (intP != null) { IntP = khv(intP, dee); }
                        done = true;
                    }
                    finally
                    {
                        // Frees intP only on the exception path, mirroring the 16-byte request
                        // above.
                        if (!done) { delete(intP, 16ul); }
                    }
                    feat = (_GdtFeature*)IntP;
                }
                else if (gdtFeat is GdtReferencePoint)
                {
                    _GdtReferencePoint* refP;
                    refP = (_GdtReferencePoint*)@new(16ul);
                    _GdtReferencePoint* RefP = null;
                    bool done = false;
                    try
                    {
                        // kxl receives the reference-point block and the handle pointer.
                        if (refP != null) { RefP = kxl(refP, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(refP, 16ul); }
                    }
                    feat = (_GdtFeature*)RefP;
                }
            }
            else if (gdtFeat is GdtSimpleLine)
            {
                if (gdtFeat is GdtLine)
                {
                    _GdtLine* line;
                    line = (_GdtLine*)@new(16ul);
                    _GdtLine* Line = null;
                    bool done = false;
                    try
                    {
                        // kij receives the line block together with the handle pointer.
                        if (line != null) { Line = kij(line, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(line, 16ul); }
                    }
                    feat = (_GdtFeature*)Line;
                }
                else if (gdtFeat is GdtIntersectLine)
                {
                    _GdtIntersectLine* intL;
                    intL = (_GdtIntersectLine*)@new(16ul);
                    _GdtIntersectLine* IntL = null;
                    bool done = false;
                    try
                    {
                        // kgy gets the intersect-line block; a null block leaves IntL null.
                        if (intL != null) { IntL = kgy(intL, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(intL, 16ul); }
                    }
                    feat = (_GdtFeature*)IntL;
                }
                else if (gdtFeat is GdtReferenceLine)
                {
                    _GdtReferenceLine* refL;
                    refL = (_GdtReferenceLine*)@new(16ul);
                    _GdtReferenceLine* RefL = null;
                    bool done = false;
                    try
                    {
                        // kwz gets the reference-line block.
                        if (refL != null) { RefL = kwz(refL, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(refL, 16ul); }
                    }
                    feat = (_GdtFeature*)RefL;
                }
            }
            else if (gdtFeat is GdtSimplePlane)
            {
                if (gdtFeat is GdtPlane)
                {
                    _GdtPlane* plan;
                    plan = (_GdtPlane*)@new(16ul);
                    _GdtPlane* Plan = null;
                    bool done = false;
                    try
                    {
                        // kub receives the plane block.
                        if (plan != null) { Plan = kub(plan, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(plan, 16ul); }
                    }
                    feat = (_GdtFeature*)Plan;
                }
                else if (gdtFeat is GdtBestfitPlane)
                {
                    _GdtBestfitPlane* bestP;
                    bestP = (_GdtBestfitPlane*)@new(16ul);
                    _GdtBestfitPlane* BestP = null;
                    bool done = false;
                    try
                    {
                        // irm receives the best-fit plane block.
                        if (bestP != null) { BestP = irm(bestP, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(bestP, 16ul); }
                    }
                    feat = (_GdtFeature*)BestP;
                }
                else if (gdtFeat is GdtReferencePlane)
                {
                    _GdtReferencePlane* refP;
                    refP = (_GdtReferencePlane*)@new(16ul);
                    _GdtReferencePlane* RefP = null;
                    bool done = false;
                    try
                    {
                        // kxh receives the reference-plane block.
                        if (refP != null) { RefP = kxh(refP, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(refP, 16ul); }
                    }
                    feat = (_GdtFeature*)RefP;
                }
                else if (gdtFeat is GdtIntersectPlane)
                {
                    _GdtIntersectPlane* intP;
                    intP = (_GdtIntersectPlane*)@new(16ul);
                    _GdtIntersectPlane* IntP = null;
                    bool done = false;
                    try
                    {
                        // khm receives the intersect-plane block.
                        if (intP != null) { IntP = khm(intP, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(intP, 16ul); }
                    }
                    feat = (_GdtFeature*)IntP;
                }
                else if (gdtFeat is GdtOffsetPlane)
                {
                    _GdtOffsetPlane* offs;
                    offs = (_GdtOffsetPlane*)@new(16ul);
                    _GdtOffsetPlane* Offs = null;
                    bool done = false;
                    try
                    {
                        // kkx receives the offset-plane block.
                        if (offs != null) { Offs = kkx(offs, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(offs, 16ul); }
                    }
                    feat = (_GdtFeature*)Offs;
                }
            }
            else if (gdtFeat is GdtSimpleCircle)
            {
                if (gdtFeat is GdtCircle)
                {
                    _GdtCircle* circ;
                    circ = (_GdtCircle*)@new(16ul);
                    _GdtCircle* Circ = null;
                    bool done = false;
                    try
                    {
                        // ivi receives the circle block.
                        if (circ != null) { Circ = ivi(circ, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(circ, 16ul); }
                    }
                    feat = (_GdtFeature*)Circ;
                }
                else if (gdtFeat is GdtIntersectCircle)
                {
                    _GdtIntersectCircle* intC;
                    intC = (_GdtIntersectCircle*)@new(16ul);
                    _GdtIntersectCircle* IntC = null;
                    bool done = false;
                    try
                    {
                        // kgq receives the intersect-circle block.
                        if (intC != null) { IntC = kgq(intC, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(intC, 16ul); }
                    }
                    feat = (_GdtFeature*)IntC;
                }
            }
            else if (gdtFeat is GdtSimpleCylinder)
            {
                if (gdtFeat is GdtCylinder)
                {
                    _GdtCylinder* cyli;
                    cyli = (_GdtCylinder*)@new(16ul);
                    _GdtCylinder* Cyli = null;
                    bool done = false;
                    try
                    {
                        // jso receives the cylinder block.
                        if (cyli != null) { Cyli = jso(cyli, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(cyli, 16ul); }
                    }
                    feat = (_GdtFeature*)Cyli;
                }
            }
            else if (gdtFeat is GdtSimpleCone)
            {
                if (gdtFeat is GdtCone)
                {
                    _GdtCone* cone;
                    cone = (_GdtCone*)@new(16ul);
                    _GdtCone* Cone = null;
                    bool done = false;
                    try
                    {
                        // jph receives the cone block.
                        if (cone != null) { Cone = jph(cone, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(cone, 16ul); }
                    }
                    feat = (_GdtFeature*)Cone;
                }
            }
            else if (gdtFeat is GdtSimpleEllipse)
            {
                if (gdtFeat is GdtEllipse)
                {
                    _GdtEllipse* elli;
                    elli = (_GdtEllipse*)@new(16ul);
                    _GdtEllipse* Elli = null;
                    bool done = false;
                    try
                    {
                        // kan receives the ellipse block.
                        if (elli != null) { Elli = kan(elli, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(elli, 16ul); }
                    }
                    feat = (_GdtFeature*)Elli;
                }
            }
            else if (gdtFeat is GdtSimpleHexagon)
            {
                if (gdtFeat is GdtHexagon)
                {
                    _GdtHexagon* hexa;
                    hexa = (_GdtHexagon*)@new(16ul);
                    _GdtHexagon* Hexa = null;
                    bool done = false;
                    try
                    {
                        // kgk receives the hexagon block.
                        if (hexa != null) { Hexa = kgk(hexa, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(hexa, 16ul); }
                    }
                    feat = (_GdtFeature*)Hexa;
                }
            }
            else if (gdtFeat is GdtSimpleSphere)
            {
                if (gdtFeat is GdtSphere)
                {
                    _GdtSphere* sphe;
                    sphe = (_GdtSphere*)@new(16ul);
                    _GdtSphere* Sphe = null;
                    bool done = false;
                    try
                    {
                        // leh receives the sphere block.
                        if (sphe != null) { Sphe = leh(sphe, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(sphe, 16ul); }
                    }
                    feat = (_GdtFeature*)Sphe;
                }
            }
            else if (gdtFeat is GdtSimpleNotch)
            {
                // Only GdtCompoundNotch is handled under GdtSimpleNotch.
                if (gdtFeat is GdtCompoundNotch)
                {
                    _GdtCompoundNotch* notc;
                    notc = (_GdtCompoundNotch*)@new(16ul);
                    _GdtCompoundNotch* Notc = null;
                    bool done = false;
                    try
                    {
                        // jlr receives the compound-notch block.
                        if (notc != null) { Notc = jlr(notc, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(notc, 16ul); }
                    }
                    feat = (_GdtFeature*)Notc;
                }
            }
            else if (gdtFeat is GdtSimpleTorus)
            {
                if (gdtFeat is GdtTorus)
                {
                    _GdtTorus* torus;
                    torus = (_GdtTorus*)@new(16ul);
                    _GdtTorus* Torus = null;
                    bool done = false;
                    try
                    {
                        // lkv receives the torus block.
                        if (torus != null) { Torus = lkv(torus, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(torus, 16ul); }
                    }
                    feat = (_GdtFeature*)Torus;
                }
            }
            else if (gdtFeat is GdtSimpleClosedSlot)
            {
                // Only GdtCompoundClosedSlot3D is handled under GdtSimpleClosedSlot.
                if (gdtFeat is GdtCompoundClosedSlot3D)
                {
                    _GdtCompoundClosedSlot3D* clos;
                    clos = (_GdtCompoundClosedSlot3D*)@new(16ul);
                    _GdtCompoundClosedSlot3D* Clos = null;
                    bool done = false;
                    try
                    {
                        // jke receives the closed-slot block.
                        if (clos != null) { Clos = jke(clos, dee); }
                        done = true;
                    }
                    finally
                    {
                        if (!done) { delete(clos, 16ul); }
                    }
                    feat = (_GdtFeature*)Clos;
                }
            }
            else if (gdtFeat is GdtChamfer)
            {
                _GdtChamfer* cham;
                cham = (_GdtChamfer*)@new(16ul);
                _GdtChamfer* Cham = null;
                bool done = false;
                try
                {
                    // iuo receives the chamfer block; if it throws, the finally below releases
                    // cham.
                    if (cham != null) { Cham = iuo(cham, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(cham, 16ul); }
                }
                feat = (_GdtFeature*)Cham;
            }
            else if (gdtFeat is GdtFillet)
            {
                _GdtFillet* fill;
                fill = (_GdtFillet*)@new(16ul);
                _GdtFillet* Fill = null;
                bool done = false;
                try
                {
                    // kdh receives the fillet block.
                    if (fill != null) { Fill = kdh(fill, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(fill, 16ul); }
                }
                feat = (_GdtFeature*)Fill;
            }
            else if (gdtFeat is GdtCompoundHole)
            {
                // compo is reused as a name in the next two branches. Each declaration is scoped
                // to its own block, so they do not clash.
                _GdtCompoundHole* compo;
                compo = (_GdtCompoundHole*)@new(16ul);
                _GdtCompoundHole* Compo = null;
                bool done = false;
                try
                {
                    // jld receives the compound-hole block.
                    if (compo != null) { Compo = jld(compo, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(compo, 16ul); }
                }
                feat = (_GdtFeature*)Compo;
            }
            else if (gdtFeat is GdtCompoundWidth)
            {
                _GdtCompoundWidth* compo;
                compo = (_GdtCompoundWidth*)@new(16ul);
                _GdtCompoundWidth* Compo = null;
                bool done = false;
                try
                {
                    // jnk receives the compound-width block.
                    if (compo != null) { Compo = jnk(compo, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(compo, 16ul); }
                }
                feat = (_GdtFeature*)Compo;
            }
            else if (gdtFeat is GdtCompoundWedge)
            {
                _GdtCompoundWedge* compo;
                compo = (_GdtCompoundWedge*)@new(16ul);
                _GdtCompoundWedge* Compo = null;
                bool done = false;
                try
                {
                    // jmp receives the compound-wedge block.
                    if (compo != null) { Compo = jmp(compo, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(compo, 16ul); }
                }
                feat = (_GdtFeature*)Compo;
            }
            else if (gdtFeat is GdtPattern)
            {
                _GdtPattern* patt;
                patt = (_GdtPattern*)@new(16ul);
                _GdtPattern* Patt = null;
                bool done = false;
                try
                {
                    // ktk receives the pattern block.
                    if (patt != null) { Patt = ktk(patt, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(patt, 16ul); }
                }
                feat = (_GdtFeature*)Patt;
            }
            else if (gdtFeat is GdtExtrude)
            {
                _GdtExtrude* ext;
                ext = (_GdtExtrude*)@new(16ul);
                _GdtExtrude* Ext = null;
                bool done = false;
                try
                {
                    // kat receives the extrude block.
                    if (ext != null) { Ext = kat(ext, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(ext, 16ul); }
                }
                feat = (_GdtFeature*)Ext;
            }
            else if (gdtFeat is GdtSurface)
            {
                _GdtSurface* surf;
                surf = (_GdtSurface*)@new(16ul);
                _GdtSurface* Surf = null;
                bool done = false;
                try
                {
                    // lfm receives the surface block.
                    if (surf != null) { Surf = lfm(surf, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(surf, 16ul); }
                }
                feat = (_GdtFeature*)Surf;
            }
            else if (gdtFeat is GdtSurfaceOfRevolution)
            {
                _GdtSurfaceOfRevolution* surW;
                surW = (_GdtSurfaceOfRevolution*)@new(16ul);
                _GdtSurfaceOfRevolution* SurW = null;
                bool done = false;
                try
                {
                    // lfw receives the surface-of-revolution block.
                    if (surW != null) { SurW = lfw(surW, dee); }
                    done = true;
                }
                finally
                {
                    if (!done) { delete(surW, 16ul); }
                }
                feat = (_GdtFeature*)SurW;
            }
        }
        // A null result covers a null input, an unmatched type, a failed @new, or a null returned
        // by the chosen helper.
        return feat;
    }

    /// <summary>
    /// Returns null unless the object is a GdtAnnotation. For an annotation it returns whatever the
    /// overload bound by the cast below produces.
    /// </summary>
    internal unsafe static _GdtAnnotation* lyr(MidaVex.GdtAnalysis.GdtObject gdtObj)
    {
        _GdtAnnotation* gdtAnnot = null;

        // The is-test alone already fails for null, so the null check only short-circuits earlier.
        // Casting to GdtAnnotation makes the compiler bind the call by overload resolution on that
        // static type rather than on GdtObject.
        if ((gdtObj != null)&&(gdtObj is GdtAnnotation)) { gdtAnnot = lyr((GdtAnnotation)gdtObj); }
        // For a null or non-annotation input, this returns the null set at the start.
        return gdtAnnot;
    }
}
