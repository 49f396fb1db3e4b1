/*
 * Diagnostic actions, numbered from zero, with NONE as the last value.
 */
namespace ixsaLia
{
    public enum e_SWDiagnosticAction
    {
        OPEN_DOCUMENT = 0,
        ZOOM_TO_VIEW,
        OPEN_DRAWINGSTATS,
        NONE
    }
}
