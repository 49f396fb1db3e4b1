using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SWDSInternalLib;

namespace SW3DSearch
{
    /// <summary>
    /// The helpers that forward to the host application (SwAddin.SwApp) through its internal
    /// interfaces: tokens, login information, tenants and the open options of selected files.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The tenant that the share and drive commands use on the desktop; empty until
        /// SetSelectedTenant finds that the selected tenant holds the IFW role.
        /// </summary>
        public static string m_SelectedTenantIWithIFWRole = string.Empty;

        private const string LOGIN_INFORMATION_TOKEN_ID = "LOGIN_INFORMATION_TOKEN_ID";
        private const string FILE_OPEN_OPTIONS_TOKEN_ID = "FILE_OPEN_OPTIONS_TOKEN_ID";

        internal static ISldWorksDSInternal DSInternal
        {
            get { return (ISldWorksDSInternal)SwAddin.SwApp; }
        }

        /// <summary>
        /// A token of the add-in for the one scope named.
        /// </summary>
        public static Token GetTokenObject(string scopeName)
        {
            return DSInternal.GetToken("SW3DSearchAddin", new string[] { scopeName });
        }

        public static string GetSWDSInternalInfo(swLoginInformationOption_e option)
        {
            return DSInternal.GetLoginInformation(GetTokenObject(LOGIN_INFORMATION_TOKEN_ID), (int)option);
        }

        public static string GetTenant()
        {
            return DSInternal.GetTenant(GetTokenObject(LOGIN_INFORMATION_TOKEN_ID));
        }

        public static string GetMyAppUrl()
        {
            return GetSWDSInternalInfo(swLoginInformationOption_e.MyAppsURL);
        }

        public static string GetPassportUrl()
        {
            return GetSWDSInternalInfo(swLoginInformationOption_e.PassportURL);
        }

        public static string GetSpaceURL()
        {
            return GetSWDSInternalInfo(swLoginInformationOption_e.SpaceURL);
        }

        public static string GetCASCookie()
        {
            return GetSWDSInternalInfo(swLoginInformationOption_e.CASCookies);
        }

        public static string GetUserFullName()
        {
            return GetSWDSInternalInfo(swLoginInformationOption_e.UserFullName);
        }

        public static string GetMyAppsUrlForTenant(string tenantId)
        {
            return DSInternal.GetLoginInformation2(GetTokenObject(LOGIN_INFORMATION_TOKEN_ID), (int)swLoginInformationOption_e.MyAppsURLForTenant, tenantId);
        }

        public static string GetPassportUrlForTenant(string tenantId)
        {
            return DSInternal.GetLoginInformation2(GetTokenObject(LOGIN_INFORMATION_TOKEN_ID), (int)swLoginInformationOption_e.PassportURLForTenant, tenantId);
        }

        /// <summary>
        /// Keeps the host's selected tenant when its roles hold the IFW role, else clears it.
        /// </summary>
        public static void SetSelectedTenant()
        {
            string tenantId = GetTenant() ?? string.Empty;
            string roles = DSInternal.GetLoginInformation2(GetTokenObject(LOGIN_INFORMATION_TOKEN_ID), (int)swLoginInformationOption_e.Roles, tenantId) ?? string.Empty;
            m_SelectedTenantIWithIFWRole = roles.IndexOf("IFW", StringComparison.OrdinalIgnoreCase) >= 0 ? tenantId : string.Empty;
        }

        public static bool IsAddinLoaded(string dllNameWithExt)
        {
            return DSInternal.IsAddInLoaded(GetTokenObject(LOGIN_INFORMATION_TOKEN_ID), dllNameWithExt);
        }

        public static bool IsSWAppOffline()
        {
            return DSInternal.IsAppOffline(GetTokenObject(LOGIN_INFORMATION_TOKEN_ID));
        }

        /// <summary>
        /// The online help page of a topic, in the host's language. The help site is a setting
        /// (environment variable SW3DSEARCH_HELP_URL); without it the pages are looked for in the
        /// host's "lang" folder.
        /// </summary>
        public static string GetHelpURL(string topic)
        {
            string helpRoot = Environment.GetEnvironmentVariable("SW3DSEARCH_HELP_URL");
            if (string.IsNullOrEmpty(helpRoot))
                helpRoot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang");
            return helpRoot.TrimEnd('/', '\\') + "/" + SwAddin.SwApp.GetCurrentLanguage() + "/" + topic + ".htm";
        }

        /// <summary>
        /// Adds a selected file (a local path or a platform id) to the selection. The first file of
        /// the selection gives the open modes, options, configurations and display states; a later
        /// file can only narrow the modes.
        /// </summary>
        public static void GetFileInfoAndUpdateData(string fileId, FileType type, SelectedFilesInfo filesInfo)
        {
            filesInfo.FileIdVSTypeMap[fileId] = type;

            string filePath = fileId;
            int numModes, numComps, curMode;
            object modes;
            bool showHiddenComps, showSpeedpak, speedpakVisible, useLAM = false, checkLAM = false;
            if (File.Exists(fileId))
            {
                DSInternal.GetFileModeInfo(GetTokenObject(FILE_OPEN_OPTIONS_TOKEN_ID), fileId, out numModes, out modes, out showHiddenComps,
                    out showSpeedpak, out numComps, out curMode, out speedpakVisible, out useLAM, out checkLAM);
            }
            else
            {
                // A platform item: the host brings it into the work folder and gives its path there.
                SWInternalLib.ISW3DSearchHelper helper = OpenDialogInstance.Get()?.GetSW3DSearchHelperInterface();
                if (helper == null)
                    return;
                helper.FileSelected(fileId, out filePath, out numModes, out modes, out showHiddenComps,
                    out showSpeedpak, out numComps, out curMode, out speedpakVisible);
            }
            filesInfo.AreAllFilesInWorkFolder &= !string.IsNullOrEmpty(filePath);

            if (filesInfo.FileIdVSTypeMap.Count > 1)
            {
                if (numModes < filesInfo.NumOfModes)
                {
                    filesInfo.NumOfModes = numModes;
                    filesInfo.Modes = modes as Array;
                }
                filesInfo.ShowConfigNDisplayStates = false;
                return;
            }

            filesInfo.NumOfModes = numModes;
            filesInfo.Modes = modes as Array;
            filesInfo.CurrentMode = curMode;
            filesInfo.NumOfComps = numComps;
            filesInfo.ShowLoadHiddenComps = showHiddenComps;
            filesInfo.ShowUseSpeedpak = showSpeedpak;
            filesInfo.SpeedPackVisibleIfModeAllows = speedpakVisible;
            filesInfo.ShowUseLAMSetting = checkLAM;
            filesInfo.UseLAMSetting = useLAM;

            if (string.IsNullOrEmpty(filePath))
                return;
            string currentConfig = string.Empty;
            DSInternal.GetOrSetFileConfiguration(GetTokenObject(FILE_OPEN_OPTIONS_TOKEN_ID), filePath, false, ref currentConfig,
                out object formattedNames, out object configNames);
            string[] formatted = formattedNames as string[];
            string[] names = configNames as string[];
            if (formatted != null && names != null && formatted.Length == names.Length)
            {
                filesInfo.Configurations = new Dictionary<string, string>();
                for (int i = 0; i < names.Length; i++)
                    filesInfo.Configurations[formatted[i]] = names[i];
                int current = Array.IndexOf(names, currentConfig);
                filesInfo.CurrentConfig = current >= 0 ? formatted[current] : currentConfig ?? string.Empty;
            }
            ReadDisplayStates(filePath, filesInfo);
            filesInfo.ShowConfigNDisplayStates = filesInfo.Configurations != null;
        }

        /// <summary>
        /// Makes the configuration chosen in the dialog the one the file opens in, and reads the
        /// display states of that configuration.
        /// </summary>
        public static void UpdateSelectedConfigInSW(string configName, SelectedFilesInfo filesInfo)
        {
            string filePath = filesInfo.FileIdVSTypeMap.Keys.First();
            DSInternal.GetOrSetFileConfiguration(GetTokenObject(FILE_OPEN_OPTIONS_TOKEN_ID), filePath, true, ref configName,
                out object formattedNames, out object configNames);
            ReadDisplayStates(filePath, filesInfo);
        }

        private static void ReadDisplayStates(string filePath, SelectedFilesInfo filesInfo)
        {
            DSInternal.GetFileDisplayStates(GetTokenObject(FILE_OPEN_OPTIONS_TOKEN_ID), filePath, out string currentState, out object states);
            filesInfo.DisplayStates = states as string[];
            filesInfo.CurrentDisplayState = currentState ?? string.Empty;
        }

        /// <summary>
        /// The host's dialog for the file's referenced file locations; gives the replacement list.
        /// </summary>
        public static string[] LaunchEditReferencedFileLocationdDlg(string fileId)
        {
            DSInternal.GetReplacementList(GetTokenObject(FILE_OPEN_OPTIONS_TOKEN_ID), fileId, out object replacementList);
            return replacementList as string[];
        }

        /// <summary>
        /// Hands the options chosen in the dialog to the host before it opens the file.
        /// </summary>
        public static void SetFileOpenOptionsInSolidWorks(string fileId, bool editASM, bool useLAMSettings, string displayState, string[] referenceList)
        {
            DSInternal.SetFileOpenOptions(GetTokenObject(FILE_OPEN_OPTIONS_TOKEN_ID), fileId, editASM, useLAMSettings, displayState, referenceList);
        }
    }
}
