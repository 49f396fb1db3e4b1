/*
 * Priority levels of diagnostic results; the converter shows icons from OK through WARNING.
 */
namespace ixsaLia
{
    public enum e_RxDRPriority
    {
        RX_DR_PRIORITY_NONE,
        RX_DR_PRIORITY_OK,
        RX_DR_PRIORITY_INFO,
        RX_DR_PRIORITY_INFO_WARNING,
        RX_DR_PRIORITY_WARNING,
        RX_DR_PRIORITY_ISSUE,
    };
}
