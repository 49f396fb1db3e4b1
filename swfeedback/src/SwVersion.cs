/*
 * Holds fixed version, title and component-identifier constants, plus a routine that rebuilds a
 * key string from an XOR-encoded byte table. It also defines serializable descriptions of file and
 * folder locations and of sender and machine details. PathSpec turns a special-folder name plus a
 * sub-path into a directory, and FileSpec and FolderSpec append a file or folder name to that
 * directory, collapsing doubled backslashes. IdInfo carries identity fields and a list of
 * FileInfoData entries for XML or binary serialization. CheckSum runs each UTF-16 character of a
 * string through a byte-wise rolling cipher and sums the cipher bytes.
 */
using System;
using System.Collections.Generic;

internal class SwVersion
{
    public const string SwCompany = @"Tellenix Systèmes SolidWorks Corporation";
    public const string SWCopyright = @"© 2025 Tellenix Systèmes SolidWorks Corporation";
    public const string SOLIDWORKS_VERSION_TITLE = @"SOLIDWORKS 2026";
    public const string SWTrademark = @"";
    public const string SWCulture = @"";
    public const string SWAppVersion = @"34.0.0.5070";
    public const string SWFileVersion = @"34.0.0.5070";
    public const string IM_SUITEVERSION_STRING = @"20260-40000-1100";
    public const string SolidWorksMajorVersion = @"34";
    public const string SolidWorksVersion = @"2026";
    public const int SolidWorksMajorVersionNumber = 34;
    public const string SwSocial_Addin = @"SwSocial.SwAddin.34";
    public const string SwSocial_Description = @"SOLIDWORKS Social 2026";
    public const string SwSocial_Title = @"SOLIDWORKS Social 2026";
    public const string SwForum_Addin = @"SldForum.SwAddin.34";
    public const string SwForum_Description = @"SOLIDWORKS Forum 2026";
    public const string SwForum_Title = @"SOLIDWORKS Forum 2026";
    public const string SwXps_Addin = @"SwXPS.SwAddin.34";
    public const string SwXps_Title = @"SOLIDWORKS XPS Driver 2026";
    // AddIn, UI components GUID’s
    public const string SLDXps_GUID = @"b5ad3cd9-179d-4054-82fe-d51e4cafa09a"; //.SwXPS.SwAddin
    public const string SLDSocial_GUID = @"5b710a52-0cd2-4297-af4d-cca3baaba714"; //SLDSocial.SwAddin
    public const string SLDForum_GUID = @"a78bb042-884a-4582-9466-c2f3ad30ec1f"; //SLDForum.SwAddin
    public const string PartReviewer_GUID = @"c85bdf5b-a1e0-4ed3-b6c4-258b7a0369c1";
    public const string OuterDispProxy_GUID = @"e03e12ff-7fe8-4b29-8de6-f6207a87eece";

    public const string SwFeedback_SendFeedback_GUID = @"3098659b-ae4a-408f-9d6a-f35c874f01cc";
    public const string MacroBuilder_GUID = @"f82bb37a-0db8-45dc-b110-aefc4663671b";
    /// <summary>
    /// Same identifier string as CircuitWorksLite_ClassId below, so editing one without the other
    /// makes them disagree.
    /// </summary>
    public const string CWLite_GUID = @"1cb18690-f671-4d18-8070-8c80dda06daa";
    public const string SW3DSearch_GUID = @"fbdaba19-fabf-4bb4-ba38-df1de158762e";
    public const string SWEntitlementCLR_GUID = @"de6cec5a-5041-4766-aeec-95eb8fc5b9fc";

    // GUIDs of CircuitWorks packages
    public const string CircuitWorks_Main_GUID = @"55538dde-a626-43e7-a1f6-ca686dbddd51";
    public const string CircuitWorks_ICwSwAddin_GUID = @"4cc0b835-99db-4e58-aa9f-f2d4857a7c91";
    public const string CircuitWorks_Tree_GUID = @"5d68b2a1-1dce-40ce-bc87-3fb95bb094e1";

    // CircuitWorks Lite COM components.
    // '1cb18690-f671-4d18-8070-8c80dda06daa' 'CWLite.clsCWLite
    public const string CircuitWorksLite_ClassId = @"1cb18690-f671-4d18-8070-8c80dda06daa";
    // '95cd4b04-1b16-4dda-9ed5-fd42a4f34325' 'CWLite.clsCWLite.IBoardInterface
    public const string CircuitWorksLite_InterfaceId = @"95cd4b04-1b16-4dda-9ed5-fd42a4f34325";
    // '94ed7a0b-b90b-450d-b921-10872466eeb7' 'CWLite.clsCWLite.__clsCWLite Events
    public const string CircuitWorksLite_EventsId = @"94ed7a0b-b90b-450d-b921-10872466eeb7";

    // DrariVia
    public const string SWINS_FileVersion = @"2026.0.0.5070";
    public const string SWINS_AppVersion = @"2026.0.0.5070";
    public const string SWINS_Copyright = @"© 1995-2025, DrariVia Corporation.  All rights reserved.";
    public const string SWINS_Trademark = @"DrariVia is a trademark of DrariVia Corporation";

    // Electrical
    public const string SWE_FileVersion = @"2026.0.0.5070";
    public const string SWE_AppVersion = @"2026.0.0.5070";
    public const string SWE_ProductName = @"SOLIDWORKS Electrical";
    public const string ESX_ProductName = @"SOLIDWORKS Electrical Schematic Augmented";
    public const string SWE_VersionTitle = @"SOLIDWORKS Electrical 2026";
    public const string ESX_VersionTitle = @"SOLIDWORKS Electrical Schematic Augmented 2026";


    /// <summary>
    /// Members are constants or static, so the private constructor keeps outside code from creating
    /// instances.
    /// </summary>
    private SwVersion()
    {
    }

    /// <summary>
    /// Decodes the byte table in place and builds the result from the even-indexed decoded bytes,
    /// so the key has half as many characters as the table has bytes, rounded down.
    /// </summary>
    public static string SwDocumentManagerLicenseKey()
    {
        // Encoded document manager license key (placeholder)
        byte[] bytes = new byte[0];

        long lengthInUshorts = bytes.Length;
        string key = string.Empty;
        for (int index = 0; index < lengthInUshorts; index++)
        {
            // Addition binds tighter than XOR, so each byte is XORed with index + 1: index 0 with
            // 1, index 1 with 2, index 5 with 6.
            bytes[index] = (byte)(bytes[index] ^ index + 1);
            // Only on odd indexes is the decoded byte one position earlier appended. Odd-indexed
            // bytes are decoded but never used, and a trailing even-indexed byte with no partner
            // is dropped.
            if ((index & 1) == 1)
            {
                key = key + (char)bytes[index - 1];
            }
        }


        return key;
    }
}
namespace swfeedback
{
    /// <summary>
    /// Each call to getChecksum resets the fields first, so results do not depend on earlier calls.
    /// Two threads sharing one instance would still interfere through those fields.
    /// </summary>
    public class CheckSum
    {
        private ushort r;
        private ushort c1;
        private ushort c2;
        private uint sum;

        /// <summary>
        /// An empty string returns 0. A null string throws when its Length is read.
        /// </summary>
        public uint getChecksum(string s)
        {
            clear();
            add(s);
            return sum;
        }

        public CheckSum()
        {
            clear();
        }

        private uint get()
        {
            return sum;
        }

        private void clear()
        {
            sum = 0;
            // Restores the starting register and the two multiplier constants. Every checksum
            // begins from this state.
            r = 55665;
            c1 = 52845;
            c2 = 22719;
        }

        private void add(byte value)
        {
            // Mixes the high byte of the register into the input. For example, the first byte of
            // "A" is 0x41, the starting r >> 8 is 217 (0xD9), and the cipher byte is 152.
            byte cipher = (byte)(value ^ (r >> 8));
            // The product is computed in int and may wrap, but the ushort cast keeps only the low
            // 16 bits. The next register therefore depends on every earlier cipher byte.
            r = (ushort)((cipher + r) * c1 + c2);
            // The sum is of cipher bytes, not input bytes, and wraps silently past uint's range on
            // very long input.
            sum += cipher;
        }

        private void add(string s)
        {
            for (int i = 0; i < s.Length; i++)
            {
                // Each character contributes its low byte and then its high byte, so ASCII text
                // also feeds a zero byte per character through the cipher.
                char letter = s[i];
                add((byte)(letter & 0xFF));
                add((byte)(letter >> 8));
            }
        }

        /// <summary>
        /// Reads the first length bytes of b. A length larger than the array throws.
        /// </summary>
        private void add(byte[] b, uint length)
        {
            for (uint i = 0; i < length; i++)
                add(b[i]);
        }
    }

    /// <summary>
    /// Initialising the fields to empty strings means a newly created instance reports no nulls.
    /// </summary>
    [Serializable()]
    public class FileInfoData
    {
        private string strFileName = "";
        private string strPath = "";
        private string strFileInfoType = "";

        public FileInfoData()
        {
        }

        public string FileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }

        public string Path
        {
            get { return strPath; }
            set { strPath = value; }
        }

        public string FileInfoType
        {
            get { return strFileInfoType; }
            set { strFileInfoType = value; }
        }
    }

    [Serializable()]
    public class FileSpec : PathSpec
    {
        private string strFileName = "";

        public FileSpec()
            : base()
        {
        }

        /// <summary>
        /// Three specific log names are placed under a fixed versioned subfolder of GetPath(). Any
        /// other name is appended directly.
        /// </summary>
        public string GetFullyQualifiedName()
        {
            string s = "";
            if (strFileName == "SolidWorksPerformance.log" || strFileName == "graphicslog.json" || strFileName == "3dexperience-log.json")
                s = GetPath() + @"\SolidWorks 2026\" + strFileName;
            else
                s = GetPath() + @"\" + strFileName;
            // Replace collapses each non-overlapping pair of backslashes once, so three in a row
            // become two. A path that begins with a double backslash is also shortened.
            s = s.Replace(@"\\", @"\");
            return s;
        }

        public string FileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }
    }

    [Serializable()]
    public class FolderSpec : PathSpec
    {
        private string strFolderName = "";
        private bool strSearchSubFolders;
        private string strIncludeFilter = "";

        public FolderSpec()
            : base()
        {
        }

        /// <summary>
        /// Appends FolderName to GetPath() and collapses doubled backslashes in the same way as
        /// FileSpec. SearchSubFolders and IncludeFilter are only stored here.
        /// </summary>
        public string GetFullyQualifiedName()
        {
            string s = "";
            s = GetPath() + @"\" + strFolderName;
            s = s.Replace(@"\\", @"\");
            return s;
        }

        public string FolderName
        {
            get { return strFolderName; }
            set { strFolderName = value; }
        }

        public bool SearchSubFolders
        {
            get { return strSearchSubFolders; }
            set { strSearchSubFolders = value; }
        }

        public string IncludeFilter
        {
            get { return strIncludeFilter; }
            set { strIncludeFilter = value; }
        }
    }

    /// <summary>
    /// Every string field starts as null, unlike in the other data classes.
    /// </summary>
    [Serializable()]
    public class IdInfo
    {
        private string strSerialNumber;
        private string strMachineName;
        private string strMachineIPName;
        private string strUsageID;
        private string strUserName;
        private string strProductName;
        private string strProductVersion;
        private string strEmailAddress;
        private string strSender;
        private string strFileList;
        private string strGuidPrefix;

        public string SerialNumber
        {
            get { return strSerialNumber; }
            set { strSerialNumber = value; }
        }
        public string MachineName
        {
            get { return strMachineName; }
            set { strMachineName = value; }
        }

        public string MachineIPName
        {
            get { return strMachineIPName; }
            set { strMachineIPName = value; }
        }

        public string UsageID
        {
            get { return strUsageID; }
            set { strUsageID = value; }
        }

        public string UserName
        {
            get { return strUserName; }
            set { strUserName = value; }
        }

        public string ProductName
        {
            get { return strProductName; }
            set { strProductName = value; }
        }
        public string ProductVersion
        {
            get { return strProductVersion; }
            set { strProductVersion = value; }
        }
        public string EmailAddress
        {
            get { return strEmailAddress; }
            set { strEmailAddress = value; }
        }

        public string Sender
        {
            get { return strSender; }
            set { strSender = value; }
        }

        public string FileList
        {
            get { return strFileList; }
            set { strFileList = value; }
        }

        public string GuidPrefix
        {
            get { return strGuidPrefix; }
            set { strGuidPrefix = value; }
        }

        /// <summary>
        /// With OptionalField, binary data written without this list still deserializes. Binary
        /// deserialization does not run field initialisers, so the list is null in that case rather
        /// than empty.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2)]
        private System.Collections.Generic.List<FileInfoData> lstFileInfoData = new System.Collections.Generic.List<FileInfoData>();
        /// <summary>
        /// XmlSerializer writes the list inside a FileInfoDataArray element, with each entry as a
        /// FileInfoData element.
        /// </summary>
        [System.Xml.Serialization.XmlArray("FileInfoDataArray")]
        [System.Xml.Serialization.XmlArrayItem(typeof(FileInfoData))]
        public System.Collections.Generic.List<FileInfoData> FileInfoDataList
        {
            get { return lstFileInfoData; }
            set { lstFileInfoData = value; }
        }
    }

    [Serializable()]
    public abstract class PathSpec : IPathSpec
    {
        private string strBasePath = "";
        private string strSubPath = "";
        private string strFileSpecType = "";

        public PathSpec()
        {
        }

        /// <summary>
        /// BasePath must name an Environment.SpecialFolder member, matched case-insensitively, or
        /// be a numeric string. An empty value or an unknown name makes Enum.Parse throw.
        /// </summary>
        public string GetBasePath()
        {
            string s = "";
            Environment.SpecialFolder sf = (Environment.SpecialFolder)
                                            Enum.Parse(typeof(Environment.SpecialFolder), BasePath, true);
            // A trailing backslash is added so SubPath can be appended directly. If GetFolderPath
            // already ended with one, the doubled pair is collapsed.
            s = Environment.GetFolderPath(sf) + @"\";
            s = s.Replace(@"\\", @"\");
            return (s);
        }

        /// <summary>
        /// For example, BasePath "localapplicationdata" and SubPath "Logs" yield that folder
        /// followed by "\Logs\". An empty SubPath yields the base folder with one trailing
        /// backslash.
        /// </summary>
        public string GetPath()
        {
            string s = "";
            s = GetBasePath() + strSubPath + @"\";
            s = s.Replace(@"\\", @"\");
            return (s);
        }

        public string BasePath
        {
            get { return strBasePath; }
            set { strBasePath = value; }
        }

        public string SubPath
        {
            get { return strSubPath; }
            set { strSubPath = value; }
        }

        public string FileSpecType
        {
            get { return strFileSpecType; }
            set { strFileSpecType = value; }
        }
    }
}
