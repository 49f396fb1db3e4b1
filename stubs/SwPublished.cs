// Plain stand-in for the host's add-in interfaces (interop namespace
// SolidWorks.Interop.swpublished), which are not rebuilt here. The host creates an add-in's class,
// connects it with its application object and a cookie (the add-in's id), disconnects it when it
// unloads, and hands each callback object that the add-in posted with
// ISldWorks.PostMessageToApplicationx64 back to the object registered with SetAddinCallbackInfo2.
namespace SolidWorks.Interop.swpublished
{
    public interface ISwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);

        bool DisconnectFromSW();
    }

    /// <summary>
    /// The registered callback object: the host calls it on its main thread with the callback
    /// object's IDispatch pointer, as posted.
    /// </summary>
    public interface ISwAddinPostMessageCallback
    {
        void OnPostMessage(long callbackData);
    }
}
