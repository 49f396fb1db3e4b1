/*
 * Reads and writes settings kept as registry values under software\<root>\<version>\<subkey>. The
 * root name is resolved once per process and can come from reg.ini, while the version part is
 * fixed. A read takes the first non-null value from the current user's current-version key, then
 * the local machine's, then the current user's older-version keys from newest to oldest. Any
 * exception makes the read return not found. The Get methods return success and pass the value
 * back through a ref argument. SetValue always writes a string to the current user's
 * current-version key and creates that key when it is missing.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.Windows;
using System.IO;
using System.Diagnostics;

namespace AlvaLio
{
    public class TbReg
    {
        /// <summary>
        /// Win32 call that reads one value from an INI file into a caller-sized buffer.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Static cache shared by every instance; an empty value means it has not been resolved
        /// yet.
        /// </summary>
        private static string sRootRegistryName = "";

        private string _appname;
        private string _version;
        private string _subkey;

        public TbReg(string sSubKey)
        {
            _appname = GetRootRegistryName();
            // Fixed version segment of every key path used for reads and writes.
            _version = "solidworks 2000";
            _subkey = sSubKey;
        }

        /// <summary>
        /// The root name is looked up once per process and cached in a static field. reg.ini beside
        /// the executable can replace it, but only with a name longer than three characters.
        /// </summary>
        private String GetRootRegistryName()
        {
            // The default is set before the INI file is read, so a missing file or an unusable
            // entry leaves that default in place.
            if (string.IsNullOrEmpty(sRootRegistryName))
            {
                // by default root name is solidworks if no OEM is specified
                sRootRegistryName = "solidworks";
                string szPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                string szIniFileName = szPath + "\\reg.ini";
                if (File.Exists(szIniFileName))
                {
                    // OEM ini file exists, see if the OEM name is different
                    // that solidworks.  By default it should be in the same 
                    // directory.
                    StringBuilder temp = new StringBuilder(255);
                    // An absent section or key returns the empty default, which then fails the
                    // length check below.
                    GetPrivateProfileString("OEMNAME", "OEMREGISTRYNAME", "", temp, 255, szIniFileName);

                    string nameString = temp.ToString();
                    if (nameString.Length > 3)
                    {
                        sRootRegistryName = nameString;
                    }
                }
            }

            return sRootRegistryName;
        }

        // Test function
        internal bool Test(StreamWriter sw)
        {
            // Self-check that expects particular values to be present, writes one error line to sw
            // for each mismatch and returns false if any check fails. It writes to the registry
            // and afterwards resets each value to the expected original, not to what was read
            // before.
            bool bOk = true;
            try
            {
                string sValue = "";
                if (GetStringValue("Custom property used as description", ref sValue) == false ||
                    string.Compare(sValue, "Description") != 0)
                {
                    bOk = false;
                    sw.WriteLine("ERROR:  Didn't get expected string value from registry");
                }

                int nValue = 0;
                if (GetIntValue("Modal Commands", ref nValue) == false || nValue != 1)
                {
                    bOk = false;
                    sw.WriteLine("ERROR:  Didn't get expected int value from registry");
                }

                bool bValue = false;
                // The bool check passes only when the stored value is "0".
                if (GetBoolValue("Ask Regen", ref bValue) == false || bValue != false)
                {
                    bOk = false;
                    sw.WriteLine("ERROR:  Didn't get expected bool value from registry");
                }

                // Try setting values
                SetValue("Custom property used as description", "Description2");
                if (GetStringValue("Custom property used as description", ref sValue) == false ||
                    string.Compare(sValue, "Description2") != 0)
                {
                    bOk = false;
                    sw.WriteLine("ERROR:  Didn't get expected set string value from registry");
                }
                SetValue("Custom property used as description", "Description");

                SetValue("Modal Commands", 2);
                if (GetIntValue("Modal Commands", ref nValue) == false || nValue != 2)
                {
                    bOk = false;
                    sw.WriteLine("ERROR:  Didn't get expected set int value from registry");
                }
                SetValue("Modal Commands", 1);

                SetValue("Ask Regen", true);
                if (GetBoolValue("Ask Regen", ref bValue) == false || bValue != true)
                {
                    bOk = false;
                    sw.WriteLine("ERROR:  Didn't get expected set bool value from registry");
                }
                SetValue("Ask Regen", false);

            }
            catch (Exception ex)
            {
                // Any exception counts as a failure of the whole check.
                sw.WriteLine("ERROR:  Caught exception in TbReg, " + ex.Message);
                bOk = false;
            }

            return bOk;
        }

        #region Private Functions

        /// <summary>
        /// Looks only under the current user. The key is opened writable when bReadOnly is false.
        /// It returns true only when the value exists.
        /// </summary>
        private bool GetPreviousVersionKey(string sPreviousVersion, string sKeyName, bool bReadOnly, ref object oKeyValue)
        {
            // Get the subkey
            string sSubKey = @"software\" + _appname + "\\" + sPreviousVersion + "\\" + _subkey;

            RegistryKey key = Registry.CurrentUser.OpenSubKey(sSubKey, !bReadOnly);

            if (key != null)
            {
                oKeyValue = key.GetValue(sKeyName);
                if (oKeyValue != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For example, a value present both in the local machine key and under the "solidworks
        /// 2010" user key is taken from the local machine, because that key is searched first.
        /// Failures such as access denied when opening a key writable are swallowed, and the method
        /// returns null.
        /// </summary>
        private object GetVersionKey(string sKeyName, bool bReadOnly)
        {
            object oKeyValue = null;

            // Get the subkey for the current version
            string sSubKey = @"software\" + _appname + "\\" + _version + "\\" + _subkey; ;

            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(sSubKey, !bReadOnly);
                if (key != null)
                {
                    oKeyValue = key.GetValue(sKeyName);
                    if (oKeyValue != null)
                    {
                        return oKeyValue;
                    }
                }
                // The local machine key is tried only after the current user's key gave no value.
                key = Registry.LocalMachine.OpenSubKey(sSubKey, !bReadOnly);
                if (key != null)
                {
                    oKeyValue = key.GetValue(sKeyName);
                    if (oKeyValue != null)
                    {
                        return oKeyValue;
                    }
                }

                // Doesn't exist.
                // Check in registry for last installed version
                if (GetPreviousVersionKey("solidworks 2012", sKeyName, bReadOnly, ref oKeyValue))
                {
                    return oKeyValue;
                }
                if (GetPreviousVersionKey("solidworks 2011", sKeyName, bReadOnly, ref oKeyValue))
                {
                    return oKeyValue;
                }
                if (GetPreviousVersionKey("solidworks 2010", sKeyName, bReadOnly, ref oKeyValue))
                {
                    return oKeyValue;
                }
                if (GetPreviousVersionKey("solidworks 2009", sKeyName, bReadOnly, ref oKeyValue))
                {
                    return oKeyValue;
                }
                if (GetPreviousVersionKey("solidworks 2008", sKeyName, bReadOnly, ref oKeyValue))
                {
                    return oKeyValue;
                }
                if (GetPreviousVersionKey("solidworks 2007", sKeyName, bReadOnly, ref oKeyValue))
                {
                    return oKeyValue;
                }
                if (GetPreviousVersionKey("solidworks 2006", sKeyName, bReadOnly, ref oKeyValue))
                {
                    return oKeyValue;
                }

            }
            catch (Exception)
            {
                // Ignore
            }

            // Not found
            return null;
        }
        #endregion

        #region Public Functions

        public bool GetStringValue(string sKeyName, ref string sValue)
        {
            // sValue is left untouched when nothing is found, so the caller's initial value acts
            // as a default.
            object oValue = GetVersionKey(sKeyName, true);
            if (oValue != null)
            {
                sValue = oValue.ToString();
                return true;
            }

            return false;
        }

        public bool GetBoolValue(string sKeyName, ref bool bValue)
        {
            object oValue = GetVersionKey(sKeyName, true);
            if (oValue != null)
            {
                // Anything whose text is not "0" is true. For example, "1", "false" and "" all
                // give true, while a DWORD of 0 gives false.
                bValue = (oValue.ToString() != "0");
                return true;
            }

            return false;
        }

        public bool GetIntValue(string sKeyName, ref int nValue)
        {
            object oValue = GetVersionKey(sKeyName, true);
            if (oValue != null)
            {
                try
                {
                    // On a parse failure TryParse sets nValue to 0 and the method returns false,
                    // so the caller's default is overwritten.
                    return int.TryParse(oValue.ToString(), out nValue);
                }
                catch (Exception)
                {
                }
            }

            return false;
        }

        public bool GetDoubleValue(string sKeyName, ref double nValue)
        {
            object oValue = GetVersionKey(sKeyName, true);
            if (oValue != null)
            {
                try
                {
                    // Parsing uses the thread's current culture, which ResourceStringsHelper may
                    // have changed. Under de-DE the text "1.5" does not read back as 1.5.
                    // SetValue(double) formats with the same culture, so values written and read
                    // on one thread under one culture match.
                    return double.TryParse(oValue.ToString(), out nValue);
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Writes always go to the current user's current-version key, so a value that was read
        /// from the local machine or an older version is copied there on the first write.
        /// </summary>
        public void SetValue(string sKeyName, string sValue)
        {
            // Get the subkey
            string sSubKey = @"software\" + _appname + "\\" + _version + "\\" + _subkey;

            RegistryKey key = Registry.CurrentUser.OpenSubKey(sSubKey, true);
            if (key == null)
            {
                key = Registry.CurrentUser.CreateSubKey(sSubKey);
            }

            key.SetValue(sKeyName, sValue);
        }

        public void SetValue(string sKeyName, int nValue)
        {
            // Stored as a string value, which GetIntValue parses back.
            SetValue(sKeyName, nValue.ToString());
        }

        public void SetValue(string sKeyName, double nValue)
        {
            SetValue(sKeyName, nValue.ToString());
        }

        public void SetValue(string sKeyName, bool bValue)
        {
            // "1" and "0" match the rule in GetBoolValue that only "0" means false.
            SetValue(sKeyName, bValue ? "1" : "0");
        }

        /// <summary>
        /// Opens the current-version key writable, or returns null if it does not exist. The caller
        /// owns the returned key.
        /// </summary>
        public RegistryKey GetKey()
        {
            // Get the subkey
            string sSubKey = @"software\" + _appname + "\\" + _version + "\\" + _subkey;

            return Registry.CurrentUser.OpenSubKey(sSubKey, true);
        }

        /// <summary>
        /// Write-only. Every later read, write and GetKey call uses the new subkey.
        /// </summary>
        public string SubKey
        {
            set { _subkey = value; }
        }
        #endregion

    }
}
