/*
 * Reads and writes string settings under software\<root name>\<version>\<subkey> in the registry.
 * Reads try the current user hive and then the local machine hive, and the typed getters convert
 * the stored text. Writes go only to the current user hive, as strings, and create the key when
 * absent. The root name comes from an optional reg.ini and is cached in a static field shared by
 * all instances. The setting UseSQLITEDB always reads as true, and writes to it are dropped.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ixsaLia
{
    public class PerfDiagReg
    {
        public PerfDiagReg(string sSubKey)
        {
            // The version segment is fixed here; only the subkey can change later, through SubKey.
            _appname = getRootRegistryName();
            _version = "solidworks 2026";
            _subkey = sSubKey;
        }

        /// <summary>
        /// The root name is computed once per process and cached in a static field. reg.ini is
        /// looked for beside the executable, or two folders up when the named executable exists
        /// there. A missing OEMREGISTRYNAME, or one of three characters or fewer, keeps the built-in
        /// name.
        /// </summary>
        private string getRootRegistryName()
        {
            // An empty cache triggers the lookup; later calls and instances reuse the stored name.
            if (string.IsNullOrEmpty(sRootRegistryName))
            {
                sRootRegistryName = "solidworks";

                string s = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                s = Path.GetDirectoryName(s);

                //lets check if this is in the programs folder or folder above it
                if (File.Exists(s+"\\..\\..\\Lanrolio.exe"))
                {
                    s = s+"\\..\\..";
                }

                string pathToRegINI = s+"\\reg.ini";

                if (File.Exists(pathToRegINI))
                {
                    StringBuilder OEMName = new StringBuilder(255);
                    // Reads up to 255 characters from section OEMNAME into the buffer, with an
                    // empty default when the entry is absent.
                    GetPrivateProfileString("OEMNAME", "OEMREGISTRYNAME", "", OEMName, 255, pathToRegINI);
                    string sOEM = OEMName.ToString();
                    if ((sOEM.Length > 3))
                    {
                        sRootRegistryName = sOEM;
                    }
                }
            }

            return sRootRegistryName;
        }

        /// <summary>
        /// Returns the named value from the current user key or, when that key or value is missing,
        /// from the local machine key. It returns null when neither has the value or any registry
        /// call throws. Passing bReadOnly as false requests write access on open.
        /// </summary>
        private Object GetVersionKey(string sKeyName, bool bReadOnly)
        {
            RegistryKey key = null;
            Object value = null;

            string sKey = "software\\"+_appname+"\\"+_version+"\\"+_subkey;

            try
            {
                key = Registry.CurrentUser.OpenSubKey(sKey, !bReadOnly);
                if (key != null)
                {
                    value = key.GetValue(sKeyName);
                    if (value != null)
                    {
                        return value;
                    }
                }

                //check if we have a local machine value
                key = Registry.LocalMachine.OpenSubKey(sKey, !bReadOnly);
                if (key != null)
                {
                    value = key.GetValue(sKeyName);
                    if (value != null)
                    {
                        return value;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public bool GetStringValue(string sKeyName, ref string sValue)
        {
            Object val = GetVersionKey(sKeyName, true);
            if (val != null)
            {
                sValue = val.ToString();
                return true;
            }

            return false;
        }

        public bool GetBoolValue(string sKeyName, ref bool bValue)
        {
            // This name returns true without touching the registry, and the return value also
            // reports it as found.
            if (sKeyName == "UseSQLITEDB")
            {
                bValue = true;
                return bValue;
            }

            Object val = GetVersionKey(sKeyName, true);
            if (val != null)
            {
                // Only the exact text "0" reads as false; any other stored value, such as the "1"
                // written by SetValue(bool), reads as true.
                bool isZero = (val.ToString() == "0");
                bValue = !isZero;
                return true;
            }
            return false;
        }

        public bool GetIntValue(string sKeyName, ref int nValue)
        {
            Object val = GetVersionKey(sKeyName, true);
            if (val != null)
            {
                try
                {
                    // A missing value leaves nValue unchanged, but a value that fails to parse
                    // still has nValue set to 0 by TryParse before false is returned.
                    return int.TryParse(val.ToString(), out nValue);
                }
                catch(Exception)
                {
                }
            }

            return false;
        }

        public bool GetDoubleValue(string sKeyName, ref double nValue)
        {
            Object val = GetVersionKey(sKeyName, true);
            if (val != null)
            {
                try
                {
                    // As in GetIntValue, an unparsable value sets nValue to 0; parsing uses the
                    // current culture, the same one SetValue(double) formats with.
                    return double.TryParse(val.ToString(), out nValue);
                }
                catch (Exception)
                {
                }
            }

            return false;
        }

        public void SetValue(string sKeyName, string sValue)
        {
            if (sKeyName == "UseSQLITEDB")
            {
                //always UseSQLITEDB
                return;
            }

            // Writes never touch the local machine hive, so a current user value written here
            // takes precedence over any machine-wide value on later reads.
            string sKey = "software\\"+_appname+"\\";
            sKey += _version+"\\";
            sKey += _subkey;
            RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey, true);
            if (key == null)
            {
                //create the key
                key = Registry.CurrentUser.CreateSubKey(sKey);
            }

            key.SetValue(sKeyName, sValue);
        }

        public void SetValue(string sKeyName, int nValue)
        {
            // Numbers and booleans are all stored as string values, which the typed getters parse
            // back.
            SetValue(sKeyName, nValue.ToString());
        }

        public void SetValue(string sKeyName, double nValue)
        {
            SetValue(sKeyName, nValue.ToString());
        }

        public void SetValue(string sKeyName, bool bValue)
        {
            SetValue(sKeyName, bValue ? "1" : "0");
        }

        /// <summary>
        /// Returns the writable current user key, or null when it does not exist yet; unlike
        /// SetValue, it never creates the key. The caller owns the returned key and is responsible
        /// for disposing it.
        /// </summary>
        public RegistryKey GetKey()
        {
            string sKey = "software\\"+_appname+"\\";
            sKey += _version+"\\";
            sKey += _subkey;
            RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey, true);

            return key;
        }

        public string SubKey
        {
            // Later reads and writes use the new subkey; the property has no getter.
            set { _subkey = value; }
        }

        /// <summary>
        /// Shared by all instances; an empty value means the root name has not been computed yet.
        /// </summary>
        static string sRootRegistryName = "";
        private string _appname;
        private string _version;
        private string _subkey;
    }
}
