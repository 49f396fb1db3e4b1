// Plain stand-in for the host's document manager library (the interop assembly that reads the CAD
// host's part, assembly and drawing files without the host), which is not rebuilt here. It holds
// only the types, members and enums that the file preparation program (AlvaLio, FileProcessor.cs) and
// the add-in (SW3DSearch, SWWPFControls/SWFileUtils.cs) call, each shaped by its callers. It opens nothing
// of the CAD format.
//
// The callers create the class factory through the COM registration of its ProgID
// ("SwDocumentMgr.SwDMClassFactory.1") or CLSID, which this stand-in does not make.
// GetApplication is the library's licence check: the project's key is the empty placeholder that
// SwVersion.SwDocumentManagerLicenseKey() returns, and this stand-in refuses every key, so no
// document manager application is ever handed out.
using System;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.swdocumentmgr
{
    [ComVisible(true)]
    [ProgId("SwDocumentMgr.SwDMClassFactory.1")]
    [Guid("00AB5D8D-2B8F-416B-9761-92FACC8872BE")]
    public class SwDMClassFactory
    {
        /// <summary>
        /// The licence check. No key is accepted: the call always fails.
        /// </summary>
        public SwDMApplication GetApplication(string licenseKey)
        {
            throw new COMException("The document manager refused the licence key.");
        }
    }

    public interface SwDMApplication
    {
        SwDMDocument GetDocument(string fullPathName, SwDmDocumentType docType, bool allowReadOnly, out SwDmDocumentOpenError result);
        SwDMSearchOption GetSearchOptionObject();
    }

    public interface SwDMApplication4 : SwDMApplication
    {
    }

    public interface SwDMSearchOption
    {
        /// <summary>SwDmSearchFilters flags.</summary>
        int SearchFilters { get; set; }
    }

    public interface SwDMDocument
    {
        /// <summary>An SwDMConfigurationMgr.</summary>
        SwDMConfigurationMgr ConfigurationManager { get; }
        /// <summary>The creation time, in seconds.</summary>
        int CreationDate2 { get; }
        int GetVersion();
        void Save();
        void CloseDoc();
        void ReplaceReference(string currentReference, string newReference);
        /// <summary>The old (string[]) and new (string[]) paths of the references changed in the document.</summary>
        void GetChangedReferences(out object oldReferences, out object newReferences);
        /// <summary>The drawing's sheets (SwDMSheet4[]).</summary>
        object GetSheets();
        /// <summary>The names (string[]), types (SwDmCustomInfoType[]), extra data and values (string[]).</summary>
        void GetAllCustomPropertyNamesAndValues(out object names, out object types, out object extraData, out object values);
    }

    public interface SwDMDocument18 : SwDMDocument
    {
        /// <summary>The paths (string[]) of the documents this one references.</summary>
        object GetAllExternalReferences(SwDMSearchOption searchOption);
    }

    public interface SwDMDocument24 : SwDMDocument18
    {
        /// <summary>
        /// The paths (string[]) of the documents this one references; out: the broken references,
        /// a virtual component flag per path, the time stamps and the interconnect references (string[]).
        /// </summary>
        object GetAllExternalReferences5(SwDMSearchOption searchOption, out object brokenReferences, out object isVirtual,
                                         out object timeStamps, out object importedReferences);
    }

    public interface SwDMConfigurationMgr
    {
        SwDMConfiguration GetConfigurationByName(string configurationName);
    }

    public interface SwDMConfigurationMgr2 : SwDMConfigurationMgr
    {
        /// <summary>The configuration names (string[]).</summary>
        object GetConfigurationNames2(out SwDMConfigurationError error);
        /// <summary>Null when the document has no configuration of that name.</summary>
        SwDMConfiguration GetConfigurationByName2(string configurationName, out SwDMConfigurationError error);
    }

    public interface SwDMConfiguration
    {
    }

    public interface SwDMConfiguration8 : SwDMConfiguration
    {
        /// <summary>The components (SwDMComponent6[]) of an assembly configuration.</summary>
        object GetComponents();
    }

    public interface SwDMConfiguration10 : SwDMConfiguration8
    {
        /// <summary>True when the configuration is out of date.</summary>
        bool IsDirty();
    }

    public interface SwDMConfiguration17 : SwDMConfiguration10
    {
        /// <summary>A swDm3DExperienceCfgType_e value.</summary>
        int Get3DExperienceType();
        /// <summary>The names (string[]), types (SwDmCustomInfoType[]), values (string[]) and extra data.</summary>
        void GetAllCustomPropertyNamesAndValues(out object names, out object types, out object values, out object extraData);
    }

    public interface SwDMComponent6
    {
        string PathName { get; }
        string ConfigurationName { get; }
        SwDMDocument GetDocument(bool allowReadOnly, out SwDmDocumentOpenError result);
    }

    public interface SwDMSheet4
    {
        /// <summary>The sheet's views (SwDMView2[]).</summary>
        object GetViews();
    }

    public interface SwDMView2
    {
        string ReferencedDocument { get; }
        string ReferencedConfiguration { get; }
    }

    public enum SwDmDocumentType
    {
        swDmDocumentUnknown,
        swDmDocumentPart,
        swDmDocumentAssembly,
        swDmDocumentDrawing
    }

    public enum SwDmDocumentOpenError
    {
        swDmDocumentOpenErrorNone,
        swDmDocumentOpenErrorFail
    }

    /// <summary>The callers only receive it.</summary>
    public enum SwDMConfigurationError
    {
    }

    public enum SwDmCustomInfoType
    {
        swDmCustomInfoUnknown,
        swDmCustomInfoText,
        swDmCustomInfoDate,
        swDmCustomInfoNumber,
        swDmCustomInfoYesOrNo
    }

    [Flags]
    public enum SwDmSearchFilters
    {
        SwDmSearchInContextReference = 1,
        SwDmSearchExternalReference = 2
    }

    public enum swDm3DExperienceCfgType_e
    {
        swDm3DExperienceCfgType_Exchange = 1
    }
}
