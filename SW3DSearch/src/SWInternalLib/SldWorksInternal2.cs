namespace SWInternalLib
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The host application's internal interface, reached by casting the host application. Same
    /// rule as the other embedded interfaces: member order is the vtable order.
    /// </summary>
    [ComImport()]
    [Guid("9093C459-1AAB-4C5E-A4F9-6E8BB6BDE900")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface SldWorksInternal2
    {

        /// <summary>
        /// The platform id of a recent file, or an empty string for a file that has none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlmIdOfRecentFile(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath);

        bool GetIsUserLoggedIn();

        bool GetUseWebHelp();
    }

    /// <summary>
    /// Options of an open dialog launched for given file formats; ISW3DSearchHelper hands it out.
    /// </summary>
    [ComImport()]
    [Guid("3014A785-BB0B-42AC-A7D4-7ABB64FD00C2")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISW3DXOpenDlgOptions
    {

        /// <summary>
        /// The extensions the dialog is limited to, separated by ';' (e.g. "sldprt;sldasm"), or an
        /// empty string for no limit.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileFormat();
    }
}
