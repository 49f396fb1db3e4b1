/*
 * Holds the options and file details shown for the current selection of files to open, such as
 * modes, configurations, display states, references and load settings. Reset restores the initial
 * values so the same instance can be reused for the next selection.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace SW3DSearch
{
    public class SelectedFilesInfo
    {
        public int NumOfModes = 0;
        public bool AreAllFilesInWorkFolder = true;
        public bool ShowLoadHiddenComps = false;
        public bool ShowUseSpeedpak = false;
        /// <summary>
        /// NumOfComps and CurrentMode start at -1, unlike the other counters, and Reset restores
        /// that -1.
        /// </summary>
        public int NumOfComps = -1;
        public int CurrentMode = -1;
        public bool SpeedPackVisibleIfModeAllows = true;
        public Array Modes = null;
        /// <summary>
        /// The setter is private, so the dictionary instance never changes and Reset clears it in
        /// place; any reference held elsewhere sees it empty.
        /// </summary>
        public Dictionary<string, Utils.FileType> FileIdVSTypeMap { get; private set; } = new Dictionary<string, Utils.FileType>();
        public Dictionary<string, string> Configurations = null;
        public string CurrentConfig = "";
        public string[] DisplayStates = null;
        public string CurrentDisplayState = "";
        public bool ShowConfigNDisplayStates = false;
        public string[] ReferenceList = null;
        public bool EditASM = false;
        public bool ShowUseLAMSetting = false;
        public bool UseLAMSetting = false;

        public FilterType CurrentFilter { get; set; } = FilterType.eNone;

        /// <summary>
        /// Restores every field to its initial value, but CurrentFilter is left unchanged, so a
        /// filter survives a reset.
        /// </summary>
        public void Reset()
        {
            NumOfModes = 0;
            AreAllFilesInWorkFolder = true;
            ShowLoadHiddenComps = false;
            ShowUseSpeedpak = false;
            NumOfComps = -1;
            CurrentMode = -1;
            SpeedPackVisibleIfModeAllows = true;
            Modes = null;
            FileIdVSTypeMap.Clear();
            Configurations = null;
            CurrentConfig = "";
            DisplayStates = null;
            CurrentDisplayState = "";
            ShowConfigNDisplayStates = false;
            ReferenceList = null;
            EditASM = false;
            UseLAMSetting = false;
            ShowUseLAMSetting = false;
        }
    }
}
