/*
 * Receives upload notifications and forwards most of them to a share panel. Login, state-change
 * and upload-success callbacks are wrapped in an AddinCallbackData object and posted to the
 * application as an IDispatch pointer. HandlePostMessageFromMainThread then maps that notification
 * name back to a panel call. Progress updates skip this posting and call the panel directly on the
 * calling thread.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Runtime.InteropServices;

namespace SW3DSearch.Share
{
    public class HomeByMeCallbackHandlerImpl : SWDSInternalLib.IHomeByMeCallbackHandler
    {
        public WPFShareContentPanel ShareContentPanel { get => m_shareContentPanel; }

        private readonly ISldWorks m_SWApp;
        private readonly int m_addinID;
        private readonly WPFShareContentPanel m_shareContentPanel;

        public HomeByMeCallbackHandlerImpl(ISldWorks swApp, int addinID, WPFShareContentPanel shareContentPanel)
        {
            m_SWApp = swApp;
            m_addinID = addinID;
            m_shareContentPanel = shareContentPanel;
        }

        public void LoginSuccessfulNotify()
        {
            PostMessageToMainThread(nameof(LoginSuccessfulNotify));
        }

        public void ChangeStateNotify(int state)
        {
            PostMessageToMainThread(nameof(ChangeStateNotify), state);
        }

        public void UploadProgressNotify(int uploadState)
        {
            // Unlike the other callbacks, this one is not posted. The panel's UpdateProgressBar
            // runs on whatever thread raised the callback.
            ShareContentPanel.UpdateProgressBar(uploadState, true);
        }

        public void UploadSuccessfulNotify()
        {
            PostMessageToMainThread(nameof(UploadSuccessfulNotify));
        }

        private void PostMessageToMainThread(string notification, object data = null)
        {
            // The method name is used as the notification key via nameof, so the sender and the
            // switch below stay in step if a callback is renamed.
            var addInCallback = new AddinCallbackData("HomeByMe", notification, data);
            IntPtr pDisp = Marshal.GetIDispatchForObject(addInCallback);
            // The IDispatch pointer is passed as a 64-bit integer together with the add-in ID, so
            // the receiving side can identify the add-in and recover the callback object.
            m_SWApp.PostMessageToApplicationx64(m_addinID, pDisp.ToInt64());
        }

        internal void HandlePostMessageFromMainThread(string notification, object data = null)
        {
            // With no panel there is nothing to update, and the notification is dropped.
            if (ShareContentPanel == null)
            {
                return;
            }

            switch (notification)
            {
                case nameof(LoginSuccessfulNotify):
                    ShareContentPanel.OnSuccessfulLoginToHBM();
                    break;
                case nameof(ChangeStateNotify):
                    // The state arrives as a boxed int from ChangeStateNotify and is unboxed here
                    // to the stage enum. Notification names with no case are silently ignored.
                    ShareContentPanel.OnHBMUploadStateChanged((SWDSInternalLib.hbmStage_e) data);
                    break;
                case nameof(UploadSuccessfulNotify):
                    ShareContentPanel.OpenHBMAfterPublish();
                    break;
            }
        }
    }
}
