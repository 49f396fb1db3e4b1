/*
 * Declares two enums: ResourceStrings, which gives each text resource a fixed integer ID, and
 * DupMatchType_e, which names three ways of matching duplicate files. Every ResourceStrings value
 * is written out and the values run from 0 to 146 with no gaps or repeats. Because of this, a
 * member's number does not depend on where it sits in the list. Related names sit together, such
 * as the three TT members and the Stat, CI, WI and II entries near the end.
 */
using System;

namespace AlvaLio
{
    /// <summary>
    /// Resource IDs
    /// </summary>
    public enum ResourceStrings
    {
        /// <summary>
        /// Numbering starts at 0. C# accepts two enum members with the same value without
        /// complaint, so inserting a member mid-list without renumbering the rest would give two
        /// IDs one number.
        /// </summary>
        WinTitle = 0,
        Start = 1,
        Close = 2,
        Review = 3,
        OpenLocation = 4,
        ReplaceLeadingTrailing = 5,
        IncludeNonSWFiles = 6,
        DetectDupesMerge = 7,
        MatchOnFilename = 8,
        MatchOnFNandCN = 9,
        StrictMatch = 10,
        /// <summary>
        /// The three TT members follow MatchOnFilename, MatchOnFNandCN and StrictMatch in the same
        /// order, each three higher: 8 pairs with 11, 9 with 12 and 10 with 13.
        /// </summary>
        TTMatchOnFilename = 11,
        TTMatchOnFNandCN = 12,
        TTStrictMatch = 13,
        ExtendFilenames = 14,
        DetectInterconnect = 15,
        DetectMissingFile = 16,
        DetectMissingConfig = 17,
        ExperienceCompatibility = 18,
        CheckCusProps = 19,
        CusPropBtn = 20,
        BackupAndLogs = 21,
        LogFile = 22,
        Backup = 23,
        SelectFilesToCheck = 24,
        AddFolder = 25,
        Folder = 26,
        CusPropDlgMsg = 27,
        AttErrLog = 28,
        SWCPName = 29,
        MapAttType = 30,
        OK = 31,
        Cancel = 32,
        SolidWorks = 33,
        DupeSets = 34,
        Set = 35,
        Status = 36,
        Filenames = 37,
        Duplicates = 38,
        MergedResult = 39,
        Action = 40,
        Adornment = 41,
        AnalyzeRefs = 42,
        DupeDetails = 43,
        Done = 44,
        Apply = 45,
        Master = 46,
        Filename = 47,
        NewFilename = 48,
        FileLocation = 49,
        AssembliesUsedIn = 50,
        ReplaceWithMaster = 51,
        OpenFileLoc = 52,
        Rename = 53,
        InvalidFolder = 54,
        Warning = 55,
        NestedFolders = 56,
        InvalidLength = 57,
        DupeError = 58,
        InterconnectDetected = 59,
        FilePrepDone = 60,
        OperationPerformedSuccessfully = 61,
        ErrorLog = 62,
        ReadOnlyError = 63,
        LockedFiles = 64,
        MissingPath = 65,
        MissingName = 66,
        ReferencingPath = 67,
        ReferencingName = 68,
        ReferencedPath = 69,
        ReferencedName = 70,
        ReferencedNewName = 71,
        ReferencedVCName = 72,
        MissingConfig = 73,
        ReferencingConfigName = 74,
        FilePath = 75,
        FileName = 76,
        PropName = 77,
        PropType = 78,
        ConfigName = 79,
        PropValue = 80,
        MappedDataType = 81,
        ErrorDesc = 82,
        InterconnectReference = 83,
        Title = 84,
        Description = 85,
        LongValue = 86,
        MismatchedType = 87,
        ConfigSpecific = 88,
        Custom = 89,
        BackupLog = 90,
        UpdateLog = 91,
        MergeLog = 92,
        RenameLog = 93,
        ErrorRO = 94,
        ROLog = 95,
        IllegalChar = 96,
        MissingRefsFoundMsg = 97,
        MissingConfigsFoundMsg = 98,
        MismatchedPropsFoundMsg = 99,
        ConfigNameCount = 100,
        InaccessibleFolder = 101,
        StatsTabName = 102,
        AlertsTabName = 103,
        ExpandAll = 104,
        CollapseAll = 105,
        CriticalReports = 106,
        WarningReports = 107,
        InformationReports = 108,
        /// <summary>
        /// From here to 144, Head and Disc members come in adjacent pairs sharing a suffix. Each
        /// Head has an odd number and its Disc partner the next even one, for example
        /// StatHeadTotalFileSize 109 and StatDiscTotalFileSize 110.
        /// </summary>
        StatHeadTotalFileSize = 109,
        StatDiscTotalFileSize = 110,
        StatHeadTotalFolderCount = 111,
        StatDiscTotalFolderCount = 112,
        StatHeadTotalFileCount = 113,
        StatDiscTotalFileCount = 114,
        StatHeadFileExtReport = 115,
        StatDiscFileExtReport = 116,
        FileExt = 117,
        NumberOfFiles = 118,
        CIHeadLeadingTrailingSpaces = 119,
        CIDiscLeadingTrailingSpaces = 120,
        CIHeadLeadingTrailingSpacesVC = 121,
        CIDiscLeadingTrailingSpacesVC = 122,
        CIHeadUpdatedFileExt = 123,
        CIDiscUpdatedFileExt = 124,
        CIHeadUpdatedFileNameLength = 125,
        CIDiscUpdatedFileNameLength = 126,
        CIHeadShortNameLengthVC = 127,
        CIDiscShortNameLengthVC = 128,
        CIHeadOldSWVerFile = 129,
        CIDiscOldSWVerFile = 130,
        WIHeadMissingFileRefs = 131,
        WIDiscMissingFileRefs = 132,
        WIHeadMissingConfigRefs = 133,
        WIDiscMissingConfigRefs = 134,
        WIHeadMismatchedCustomPropDataTypes = 135,
        WIDiscMismatchedCustomPropDataTypes = 136,
        WIHeadOutOfDateConfigData = 137,
        WIDiscOutOfDateConfigData = 138,
        IIHeadInterconnectCompRefs = 139,
        IIDiscInterconnectCompRefs = 140,
        IIHeadConfigData = 141,
        IIDiscConfigData = 142,
        IIHead3DCompatibility = 143,
        IIDisc3DCompatibility = 144,
        /// <summary>
        /// New IDs go after the last member with the next number, 147, so that no existing number
        /// is reused.
        /// </summary>
        ConfirmCloseWarning = 145,
        /// <summary>
        /// As the last member, BackupErrorLog holds the highest value, 146, so the enum spans 147
        /// IDs counting 0.
        /// </summary>
        BackupErrorLog = 146
    }

    /// <summary>
    /// Enumerator for the different ways to detect duplicates
    /// </summary>
    public enum DupMatchType_e
    {
        /// <summary>
        /// No values are written here, so C# numbers the members from 0: FileName 0,
        /// FileAndConfigNames 1, StrictMatch 2. These differ from the similarly named
        /// ResourceStrings IDs 8 to 10, so a direct cast between the two enums gives an unrelated
        /// member, such as FileName to WinTitle.
        /// </summary>
        FileName,
        FileAndConfigNames,
        StrictMatch
    }
}
