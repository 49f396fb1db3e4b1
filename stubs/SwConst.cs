// Plain stand-in for the CAD host's constants library (interop namespace
// SolidWorks.Interop.swconst), which is not rebuilt here: the enums that SW3DSearch (the add-in) names,
// with the members it uses.
namespace SolidWorks.Interop.swconst
{
    public enum swTooltipIconType_e
    {
        swTooltip_Info = 0,
        swTooltip_Error = 1
    }

    public enum swLicenseType_e
    {
        swLicenseType_Full = 0,
        swLicenseType_Maker = 1
    }
}
