using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SW3DSearch
{
    public static class ShellUtils
    {
        /// <summary>
        /// Returns an item ID list that must be released with ILFree once used, including after a
        /// failed open.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr ILCreateFromPathW(string pszPath);

        [DllImport("shell32.dll", ExactSpelling = true)]
        public static extern void ILFree(IntPtr pidlList);

        /// <summary>
        /// cild counts the entries at children; zero with a null children pointer opens the folder
        /// holding the item in pidlList.
        /// </summary>
        [DllImport("shell32.dll", ExactSpelling = true)]
        public static extern int SHOpenFolderAndSelectItems(IntPtr pidlList, uint cild, 
        IntPtr children, uint dwFlags);
    }

    public static class ShlwapiUtils
    {
        /// <summary>
        /// The buffer must hold at least bufferSize characters; the size text is written into it.
        /// </summary>
        [DllImport("Shlwapi.dll", CharSet = CharSet.Auto)]
        public static extern long StrFormatByteSize(
        long fileSize,
        [MarshalAs(UnmanagedType.LPTStr)] StringBuilder buffer,
        int bufferSize);

        /// <summary>
        /// pcchOut gives the buffer capacity on entry and the required or written length on return.
        /// </summary>
        [DllImport("Shlwapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 AssocQueryString(
        ASSOCF flags,
        ASSOCSTR str,
        string pszAssoc,
        string pszExtra,
        [Out] StringBuilder pszOut,
        [In, Out] ref UInt32 pcchOut);
    }
}

namespace SW3DSearch
{
    /// <summary>
    /// The add-in's shared helpers. This part needs nothing from the host; the part in
    /// Utils.Host.cs forwards to the host's internal interfaces.
    /// </summary>
    public static partial class Utils
    {
        public enum FileType
        {
            eUnknownDoc,
            ePartDoc,
            eAssyDoc,
            eDrawingDoc
        }

        /// <summary>
        /// What the search tab looks for: everything, the items locked by the user, or the user's
        /// own items.
        /// </summary>
        public enum SW3DSearchType
        {
            eDefault,
            eLockedByMe,
            eMyContent
        }

        /// <summary>
        /// Open modes as the host numbers them in the modes it hands back for a file.
        /// </summary>
        public enum openMode
        {
            RESOLVED = 0,
            LIGHTWEIGHT = 1,
            DESIGNREV = 2,
            DETAILING = 3
        }

        public static readonly System.Drawing.Color HEADER_TEXT_CLR = System.Drawing.Color.FromArgb(51, 51, 51);
        public static readonly System.Drawing.Color DEFAULT_LINK_COLOR = System.Drawing.Color.FromArgb(0, 102, 204);
        public static readonly System.Drawing.Color BUTTON_PRESS_BACKCOLOR1 = System.Drawing.Color.FromArgb(204, 228, 247);

        /// <summary>
        /// The screen's DPI, read once; the diagnostics controls read it the same way.
        /// </summary>
        public static int getDPI()
        {
            return ixsaLia.Utils.CUtils.getDPI();
        }

        /// <summary>
        /// The bitmap of that name for the screen's DPI: the 40 px set from 192 DPI, the 32 px set
        /// from 144 DPI, else the 20 px set.
        /// </summary>
        public static System.Drawing.Image getScaledImage(string imageName)
        {
            int dpi = getDPI();
            string size = dpi >= 192 ? "_40" : (dpi >= 144 ? "_32" : "_20");
            return (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject(imageName + size, Properties.Resources.Culture);
        }

        /// <summary>
        /// The file type of a platform item from its ds6w:kind value.
        /// </summary>
        public static FileType GetFileType(string kind)
        {
            return GetFileType(new System.Collections.Generic.List<string> { kind });
        }

        /// <summary>
        /// The file type of a platform item from all its ds6w:kind values: a drafting
        /// representation is a drawing, a 3DPart a part, and any other CAD extension an assembly.
        /// </summary>
        public static FileType GetFileType(System.Collections.Generic.List<string> kinds)
        {
            if (kinds.Contains("DraftingRepresentation"))
                return FileType.eDrawingDoc;
            if (kinds.Contains("3DPart"))
                return FileType.ePartDoc;
            if (kinds.Contains("XCADExtension"))
                return FileType.eAssyDoc;
            return FileType.eUnknownDoc;
        }
    }
}

namespace SW3DSearch
{
    internal static class StringExtensions
    {
        /// <summary>
        /// string.Contains with a comparison, which .NET Framework lacks.
        /// </summary>
        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            return source.IndexOf(value, comparisonType) >= 0;
        }
    }
}
