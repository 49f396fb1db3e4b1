using MidaVex.GdtAnalysis;

internal partial class Module1
{
    /// <summary>
    /// Converts a managed GDT object to its native feature.
    /// Returns null when the object is not a GdtFeature.
    /// </summary>
    internal static unsafe SwiftInterface._GdtFeature* ToNative(GdtObject gdtObj)
    {
        // Starts null so any non-feature object yields null.
        SwiftInterface._GdtFeature* feature = null;
        if (gdtObj is GdtFeature gdtFeature)
            feature = ToNative(gdtFeature);
        return feature;
    }
}
