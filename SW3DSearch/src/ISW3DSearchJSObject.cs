/*
 * Declares a dual COM interface, so its methods can be called late-bound through IDispatch by
 * their DispId numbers or early-bound through the vtable.
 */
using System;
using System.Runtime.InteropServices;


namespace SW3DSearch
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("672159D4-10C4-4966-844C-E33E0168BEC6")]
    interface ISW3DSearchJSObject
    {
        [DispId(1)]
        void OnBrowserWindowResizeNotify();
        [DispId(2)]
        void SetDocumentHeight([In, MarshalAs(UnmanagedType.I4)] int iHeight);
        [DispId(3)]
        void StartSearch();
        [DispId(4)]
        void OpenSelected();
        /// <summary>
        /// Because data defaults to null, a caller can pass only the event string.
        /// </summary>
        [DispId(5)]
        void sendString([In, MarshalAs(UnmanagedType.BStr)] string iEvent, [In, MarshalAs(UnmanagedType.BStr)] string data = null);
        [DispId(6)]
        void getQueryString([In, MarshalAs(UnmanagedType.BStr)] string iText);
    }
}
