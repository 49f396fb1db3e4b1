/*
 * Persists the share dialog's choices through TbReg under keys below "User
 * Interface\\Toolbars\\Lifecycle and Collaboration", and turns enum values into display labels.
 * Each getter seeds its value with a default and passes it by reference, so the read can overwrite
 * it. Each setter writes the same key its getter reads, so the key strings in each pair must stay
 * identical. GetSupportedSharingFileFormats picks the formats offered for a tab and document type.
 * The description helpers build labels from a localized resource first, then a Description
 * attribute, then the member name.
 */
using System;

namespace SW3DSearch.Share
{
    public class ShareUtils
    {
        internal static swShareCommandTab_e GetLastSelectedTab()
        {
            // The ShareDialog subkey holds only the tab; folder and format choices are kept under
            // the "Share a File" and "Share in community" subkeys.
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\ShareDialog");
            // ShareFile is returned unless the read overwrites it. The cast to
            // swShareCommandTab_e does not check the number, so a stored value outside the enum
            // passes through unchanged.
            int defaultVal = (int)swShareCommandTab_e.ShareFile;
            reg.GetIntValue("Last selected tab", ref defaultVal);
            return (swShareCommandTab_e)defaultVal;
        }

        internal static void SetLastSelectedTab(swShareCommandTab_e tab)
        {
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\ShareDialog");
            // Stored as the enum's integer, which GetLastSelectedTab casts back.
            reg.SetValue("Last selected tab", (int)tab);
        }

        internal static void GetLastSelected3DDriveFolder(out string folderId, out string folderPath)
        {
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\Share a File");

            // Both outputs start empty, so if a read leaves its argument alone the caller gets an
            // empty id or path. The two reads are independent, so one can be filled while the
            // other stays empty.
            folderId = string.Empty;
            folderPath = string.Empty;
            reg.GetStringValue("Last Selected 3DDrive Folder Id", ref folderId);
            reg.GetStringValue("Last Selected 3DDrive Folder Path", ref folderPath);
        }

        internal static void SetLastSelected3DDriveFolder(string folderId, string folderPath)
        {
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\Share a File");
            // Written under the same two value names that GetLastSelected3DDriveFolder reads back.
            reg.SetValue("Last Selected 3DDrive Folder Id", folderId);
            reg.SetValue("Last Selected 3DDrive Folder Path", folderPath);
        }

        public static swFileFormat_e GetShareFileFormat(string doctype, swFileFormat_e defaultVal)
        {
            // doctype becomes a subkey, so each document type remembers its own format; for
            // doctype "Part" the key is "...\\Share a File\\Part".
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\Share a File\\" + doctype);

            int val = (int)defaultVal;

            reg.GetIntValue("File Format", ref val);

            return ((swFileFormat_e)val);
        }
        public static void SetShareFileFormat(swFileFormat_e val, string doctype)
        {
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\Share a File\\" + doctype);

            reg.SetValue("File Format", (int)val);
        }

        internal static swFileFormat_e GetShareInCommunityFormat(string doctype, swFileFormat_e defaultVal)
        {
            // A separate "Share in community" branch, so one document type can keep different
            // formats on the share-file and community tabs.
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\Share in community\\" + doctype);

            int val = (int)defaultVal;

            reg.GetIntValue("File Format", ref val);

            return ((swFileFormat_e)val);
        }

        internal static void SetShareInCommunityFormat(swFileFormat_e fileFormat, string doctype)
        {
            TbReg reg = new TbReg("User Interface\\Toolbars\\Lifecycle and Collaboration\\Share in community\\" + doctype);

            reg.SetValue("File Format", (int)fileFormat);
        }

        public static string GetEnumvalueDescription(Enum enumValue)
        {
            // Finds the enum member whose name equals the value's ToString. Its first
            // DescriptionAttribute supplies the text, and with none the member name is returned.
            var field = enumValue.GetType().GetField(enumValue.ToString());
            var attributes = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : enumValue.ToString();
        }

        public static string GetEnumvalueDescriptionLocalized(Enum enumValue)
        {
            // The resource key is the member name and the fallback is empty, so an empty or absent
            // entry falls through to GetEnumvalueDescription.
            string desc = Properties.ResourceUtils.GetTextFromRes(enumValue.ToString(), string.Empty);
            return !string.IsNullOrEmpty(desc) ? desc : GetEnumvalueDescription(enumValue);
        }

        public static System.Collections.Generic.Dictionary<Enum, string> ConvertEnumValListToEnumValDescList(System.Collections.Generic.IEnumerable<Enum> enumVaueCollection)
        {
            System.Collections.Generic.Dictionary<Enum, string> enumValsDescsDict = new System.Collections.Generic.Dictionary<Enum, string>();

            // Keys are the enum values, so a value listed twice keeps a single entry. Unlike
            // GetAllEnumValuesAndDescriptions, this never uses localized text.
            foreach (Enum enumVal in enumVaueCollection)
                enumValsDescsDict[enumVal] = GetEnumvalueDescription(enumVal);

            return enumValsDescsDict;
        }

        public static System.Collections.Generic.Dictionary<Enum, string> GetAllEnumValuesAndDescriptions(Type enumType, bool localized = true)
        {
            System.Collections.Generic.Dictionary<Enum, string> enumValsDescsDict = new System.Collections.Generic.Dictionary<Enum, string>();

            // A type that is not an enum yields an empty dictionary rather than an error.
            if (enumType.IsEnum)
            {
                var enumValues = Enum.GetValues(enumType);
                // localized defaults to true, so callers get resource text unless they pass false.
                if (localized)
                {
                    foreach (Enum enumVal in enumValues)
                        enumValsDescsDict[enumVal] = GetEnumvalueDescriptionLocalized(enumVal);
                }
                else
                {
                    foreach (Enum enumVal in enumValues)
                        enumValsDescsDict[enumVal] = GetEnumvalueDescription(enumVal);
                }
            }
            return enumValsDescsDict;
        }

        public static System.Collections.Generic.IEnumerable<Enum> GetSupportedSharingFileFormats(swShareCommandTab_e shareCommand, string docType)
        {
            System.Collections.Generic.List<Enum> enumList = new System.Collections.Generic.List<Enum>();
            // docType must equal "Part", "Assembly" or "Drawing" exactly, case included. Any other
            // type, or any tab other than ShareFile, ShareInCommunity or MakersCommunity
            // (HomeByMe, for one), returns an empty list. Formats come back in the order they are
            // added.
            if (shareCommand.Equals(swShareCommandTab_e.ShareFile))
            {
                switch (docType)
                {
                    case "Part":
                        enumList.Add(swFileFormat_e.swFileFormat_3DXml);
                        enumList.Add(swFileFormat_e.swFileFormat_SldPrt);
                        enumList.Add(swFileFormat_e.swFileFormat_Pdf);
                        enumList.Add(swFileFormat_e.swFileFormat_StepAP203);
                        enumList.Add(swFileFormat_e.swFileFormat_StepAP214);
                        enumList.Add(swFileFormat_e.swFileFormat_StepAP242);
                        enumList.Add(swFileFormat_e.swFileFormat_Stl);
                        enumList.Add(swFileFormat_e.swFileFormat_Igs);
                        break;
                    case "Assembly":
                        enumList.Add(swFileFormat_e.swFileFormat_3DXml);
                        enumList.Add(swFileFormat_e.swFileFormat_Pdf);
                        enumList.Add(swFileFormat_e.swFileFormat_StepAP203);
                        enumList.Add(swFileFormat_e.swFileFormat_StepAP214);
                        enumList.Add(swFileFormat_e.swFileFormat_StepAP242);
                        enumList.Add(swFileFormat_e.swFileFormat_Stl);
                        enumList.Add(swFileFormat_e.swFileFormat_Igs);
                        enumList.Add(swFileFormat_e.swFileFormat_AssmZIP);
                        break;
                    case "Drawing":
                        enumList.Add(swFileFormat_e.swFileFormat_Pdf);
                        enumList.Add(swFileFormat_e.swFileFormat_Slddrw);
                        enumList.Add(swFileFormat_e.swFileFormat_Dxf);
                        enumList.Add(swFileFormat_e.swFileFormat_Dwg);
                        enumList.Add(swFileFormat_e.swFileFormat_PNG);
                        break;
                }
            }
            else if(shareCommand.Equals(swShareCommandTab_e.ShareInCommunity) || shareCommand.Equals(swShareCommandTab_e.MakersCommunity))
            {
                switch (docType)
                {
                    case "Part":
                        enumList.Add(swFileFormat_e.swFileFormat_3DXml);
                        enumList.Add(swFileFormat_e.swFileFormat_SldPrt);
                        enumList.Add(swFileFormat_e.swFileFormat_PNG);
                        break;
                    case "Assembly":
                        enumList.Add(swFileFormat_e.swFileFormat_3DXml);
                        enumList.Add(swFileFormat_e.swFileFormat_PNG);
                        break;
                    case "Drawing":
                        enumList.Add(swFileFormat_e.swFileFormat_PNG);
                        break;
                }
            }
            return enumList;
        }

    }
}
