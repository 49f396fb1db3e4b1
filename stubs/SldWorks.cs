// Plain stand-in for the CAD host's application interface (interop namespace
// SolidWorks.Interop.sldworks), which is not rebuilt here. The host creates the application object
// and hands it to the add-in when it loads it; this file holds only the interface, with the members
// that SW3DSearch (the add-in) calls, each shaped by its callers.
namespace SolidWorks.Interop.sldworks
{
    public interface ISldWorks
    {
        /// <summary>
        /// Posts the callback object (an IDispatch pointer) back to the add-in with this id on the
        /// host's main thread.
        /// </summary>
        bool PostMessageToApplicationx64(int addinId, long callbackData);

        void ShowBubbleTooltipAt(int pointX, int pointY, int iconType, string title, string message, string linkText);

        void HideBubbleTooltip();

        /// <summary>0 for the desktop application.</summary>
        int ApplicationType { get; }

        string GetCurrentLanguage();

        void ShowHelp(string helpFile, int topicId);

        int GetCurrentLicenseType();

        /// <summary>
        /// Registers the add-in's callback object: each callback object that the add-in with this
        /// cookie posts with PostMessageToApplicationx64 is handed back to it on the host's main
        /// thread.
        /// </summary>
        bool SetAddinCallbackInfo2(long instance, object callbacks, int cookie);
    }
}
