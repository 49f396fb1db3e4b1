/*
 * Declares managed views of one COM interface and two enums so .NET code can call a native host
 * through IUnknown vtable dispatch. GetToken is the only member that produces a Token. Every other
 * method of the interface takes that Token as its first argument, so a caller gets one first and
 * passes it into each later call. The TypeIdentifier attributes mark these as equivalent embedded
 * interop types, so separately compiled copies with the same scope and identifier unify at
 * runtime. Strings cross as BSTRs and object parameters as VARIANTs.
 */
namespace SWDSInternalLib
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Numbering starts at 1, so default(hbmStage_e), which is 0, matches no named stage. An
    /// uninitialised field therefore reads as an unnamed value rather than as Publish.
    /// </summary>
    [Guid("FA29BB19-C3DD-45CF-96DC-5EB30076FF3D")]
    [TypeIdentifier("21857ddb-77fd-46fb-852b-785f66eff34b", "SWDSInternalLib.hbmStage_e")]
    public enum hbmStage_e
    {
        
        hbmStage_Publish = 1,
        
        hbmStage_Progress = 2,
        
        hbmStage_Done = 3,
    }
    
    /// <summary>
    /// These are selector values for the int WhichInfo argument of GetLoginInformation and
    /// GetLoginInformation2, and callers cast a member to int. The numbers are what the native side
    /// receives, so members must keep their values. No member has value 6, so casting 6 yields an
    /// unnamed value.
    /// </summary>
    [Guid("0049C6D4-DE0B-4E9C-8E0E-00BC2E8B8F10")]
    [TypeIdentifier("21857ddb-77fd-46fb-852b-785f66eff34b", "SWDSInternalLib.swLoginInformationOption_e")]
    public enum swLoginInformationOption_e
    {
        
        CASCookies = 0,
        
        PlatformURL = 1,
        
        PassportURL = 2,
        
        MyAppsURL = 3,
        
        tenantID = 4,
        
        DSDriveSync = 5,
        
        TenantIDs = 7,
        
        SwymURL = 8,
        
        PlatformLogout = 9,
        
        SpaceURL = 10,
        
        RegistryURL = 11,
        
        UserFullName = 12,
        
        LoginUserName = 13,
        
        TenantIDList = 14,
        
        PassportURLForTenant = 15,
        
        MyAppsURLForTenant = 16,
        
        Roles = 17,
    }
    
    /// <summary>
    /// With ComImport and InterfaceIsIUnknown, each method binds to a vtable slot by its position
    /// in this declaration. Reordering, inserting or removing a member shifts every later slot and
    /// calls a different native function. PreserveSig is not set, so a failing HRESULT from any
    /// method surfaces as a COMException, and each declared return value comes from the native
    /// retval parameter.
    /// </summary>
    [ComImport()]
    [Guid("7163B08F-62AC-4EF6-9064-64A20935F42B")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISldWorksDSInternal
    {
        
        /// <summary>
        /// ProductKey is sent as a BSTR and Keys as a VARIANT, so Keys may carry an array or a
        /// scalar boxed as object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        Token GetToken(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string ProductKey, 
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object Keys);
        
        /// <summary>
        /// WhichInfo is a raw int, so a swLoginInformationOption_e member must be cast before the
        /// call. For example, (int)swLoginInformationOption_e.Roles sends 17 and
        /// (int)swLoginInformationOption_e.CASCookies sends 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLoginInformation(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    int WhichInfo);
        
        bool IsAppOffline(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTenant(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        /// <summary>
        /// The native side fills every out parameter. Modes arrives as a boxed VARIANT that the
        /// caller must unpack, and NumModes is reported separately from it.
        /// </summary>
        void GetFileModeInfo(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath, 
                    out int NumModes, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object Modes, 
                    out bool ShowloadHiddenComps, 
                    out bool ShowUseSpeedPak, 
                    out int NumComps, 
                    out int CurMode, 
                    out bool SpeedpackVisibleIfModeAllows, 
                    out bool UseLAMSettings, 
                    out bool CheckLAMSettings);
        
        /// <summary>
        /// SelectedConfig is marked both In and Out, so the caller's string is sent and may be
        /// replaced on return. doUpdate is a plain bool input. Both array outputs arrive as boxed
        /// VARIANTs.
        /// </summary>
        void GetOrSetFileConfiguration(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath, 
                    [In()]
                    bool doUpdate, 
                    [In()]
                    [Out()]
                    [MarshalAs(UnmanagedType.BStr)]
                    ref string SelectedConfig, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object ConfigFormattedArr, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object ConfigArr);
        
        /// <summary>
        /// SelectedDispState and DisplStateArr are outputs only here; nothing is sent for either.
        /// </summary>
        void GetFileDisplayStates(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath, 
                    [MarshalAs(UnmanagedType.BStr)]
                    out string SelectedDispState, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object DisplStateArr);
        
        void GetReplacementList(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object ReplacementList);
        
        /// <summary>
        /// The display state and replacement list go in here as inputs. They have the same
        /// marshalled shapes that GetFileDisplayStates and GetReplacementList return as outputs, so
        /// values read from those calls can be passed back unchanged.
        /// </summary>
        void SetFileOpenOptions(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath, 
                    [In()]
                    bool EditASM, 
                    [In()]
                    bool UseLAMSettings, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string SelectedDispState, 
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object ReplacementList);
        
        /// <summary>
        /// The four outputs are separate VARIANTs rather than one structure, and each must be
        /// unpacked on its own.
        /// </summary>
        void GetRecentFilesData(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object RecentFilesWithDisplNames, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object PreviewBitmaps, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object IsPinnedStatusArray, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object IsFileIn3dExpPlatformArray);
        
        void UpdatePinnedStatus(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath, 
                    [In()]
                    bool IsPinned);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilePLMData(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FilePath);
        
        bool IsAddInLoaded(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string DllNameWithExt);
        
        void AskAndSetMousePreferenceToSolidWorks(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        /// <summary>
        /// The result is a bare IUnknown boxed as object, so callers must cast it, or query it for
        /// a specific interface, before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetCEFApplication(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        void ShareFile(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    int ShareFormat, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string PathOn3DDrive);
        
        void ShareInCommunity(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    int ShareFormat, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName, 
                    [In()]
                    bool IsMakersCommunity);
        
        /// <summary>
        /// CallBack crosses as a bare IUnknown pointer, so the compiler checks nothing about which
        /// interface the supplied object implements.
        /// </summary>
        bool InitHomeByMeUpload(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.IUnknown)]
                    object CallBack);
        
        void GetHomeByMeCategories(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object CategoryStr, 
                    [MarshalAs(UnmanagedType.Struct)]
                    out object CategoryId);
        
        void StartHomeByMeLoginThread(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    out long ThreadId);
        
        bool PublishInHomeByMe(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string Title, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string Description, 
                    [In()]
                    int Category);
        
        void CleanupHomeByMeLoginThread(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        void ShowModelInHBMPortal(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        void ExitHomeByMeUpload(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        void ShowSWOptionsDialog(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    int FileFormat, 
                    [In()]
                    bool IsImport);
        
        /// <summary>
        /// WindowHandle is a 64-bit C# long. A handle held as an IntPtr must be converted first,
        /// for example with ToInt64, before the call.
        /// </summary>
        bool RemoveRecentFiles(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    long WindowHandle, 
                    [In()]
                    bool IsDeleteAll);
        
        void ShowPackNGoDialog(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FolderPath, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string PathOn3DDrive);
        
        void OpenCADExport(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject);
        
        /// <summary>
        /// Takes the same int selector as GetLoginInformation, with a tenantID BSTR sent alongside
        /// it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLoginInformation2(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    int WhichInfo, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string tenantID);
        
        void ShowCollaborativeTasksDlg(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    Token TokenObject, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string PHID);
    }
}
