/*
 * Declares an IUnknown-based COM interface, bound by vtable order, through which managed code asks
 * a native helper for file open details, the main window handle and an options object.
 */
namespace SWInternalLib
{
    using System;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("3F111A49-FA17-45A5-B7D6-C9F8F138AE6E")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISW3DSearchHelper
    {
        
        /// <summary>
        /// Reports the same mode outputs as GetFileModeInfo except its two LAM flags, plus an
        /// o_filepath output for the given plmId.
        /// </summary>
        void FileSelected(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string plmId, 
                    [MarshalAs(UnmanagedType.BStr)]
                    out string o_filepath, 
                    out int o_numModes, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object o_modes, 
                    out bool o_showloadHiddenComps, 
                    out bool o_showUseSpeedPak, 
                    out int o_numComps, 
                    out int o_curMode, 
                    out bool o_bSpeedpackVisibleIfModeAllows);
        
        long GetMainFrameHwnd();
        
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetSW3DXOpenDlgOptionsInterface();
    }
}
