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
