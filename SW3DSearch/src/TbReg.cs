/*
 * Reads and writes settings under software\<root>\solidworks 2026\<subkey>. The root defaults to
 * "solidworks", but an OEMREGISTRYNAME entry in a reg.ini next to the running executable can
 * replace it. Reads try the current user, then the local machine, then the current user's keys for
 * a fixed list of older versions. Writes always go to the current user's key for the current
 * version and store every value as a string, so the typed getters parse what the setters wrote.
 * Test checks a round trip against settings expected to exist.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace SW3DSearch
{
  internal class TbReg
  {
    private string _appname;
    private string _version;
    private string _subkey;

    /// <summary>
    /// Shared by all instances and resolved once per process; an empty value means it has not been
    /// looked up yet.
    /// </summary>
    private static string sRootRegistryName = "";

    /// <summary>
    /// Reads one INI entry, copying at most size characters into retVal, and returns def when the
    /// entry is missing.
    /// </summary>
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section, string key, string def, 
      System.Text.StringBuilder retVal, int size, string filePath);

    public TbReg(string sSubKey)
    {
      _appname = getRootRegistryName();
      _version = "solidworks 2026";
      _subkey = sSubKey;
    }

    string getRootRegistryName()
    {
      if (string.IsNullOrEmpty(sRootRegistryName))
      {
        // The default is set before the file check, so it remains when reg.ini is absent or its
        // value is rejected.
        sRootRegistryName = "solidworks";

        var sExeDir = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
        var sPath = sExeDir + @"\reg.ini";
        var bFound = File.Exists(sPath);
        if (bFound)
        {
          var sb = new System.Text.StringBuilder(255);
          var n = GetPrivateProfileString("OEMNAME", "OEMREGISTRYNAME", "", sb, 255, sPath);
          var s = sb.ToString();
          // Only values longer than three characters replace the default, so the empty string
          // returned for a missing entry is ignored.
          if (s.Length > 3)
            sRootRegistryName = s;
        }
      }

      return sRootRegistryName;
    }

    /// <summary>
    /// Expects existing values "Description", 1 and false. It writes temporary values, checks them
    /// and then writes back those expected values. Each mismatch logs a line and makes the result
    /// false; an exception logs its message, returns false and skips any remaining restore steps.
    /// </summary>
    internal bool Test(StreamWriter sw)
    {
      var bRet = true;
      try
      {
        // Test get and set of registry values
        var s = "";
        var bb = GetStringValue("Custom property used as description", ref s);
        if (!bb || string.Compare(s, "Description") != 0)
        {
          bRet = false;
          sw.WriteLine(@"ERROR:  Didn't get expected string value from registry");
        }

        var n = 0;
        bb = GetIntValue("Modal Commands", ref n);
        if (!bb || n != 1)
        {
          bRet = false;
          sw.WriteLine(@"ERROR:  Didn't get expected int value from registry");
        }

        var bl = false;
        bb = GetBoolValue("Ask Regen", ref bl);
        // GetBoolValue reads anything except "0" as true, so this check passes only when "0" is
        // stored.
        if (!bb || bl)
        {
          bRet = false;
          sw.WriteLine(@"ERROR:  Didn't get expected bool value from registry");
        }

        SetValue("Custom property used as description", "Description2");
        bb = GetStringValue("Custom property used as description", ref s);
        if (!bb || string.Compare(s, "Description2") != 0)
        {
          bRet = false;
          sw.WriteLine(@"ERROR:  Didn't get expected set string value from registry");
        }
        SetValue("Custom property used as description", "Description");

        SetValue("Modal Commands", 2);
        bb = GetIntValue("Modal Commands", ref n);
        if (!bb || n != 2)
        {
          bRet = false;
          sw.WriteLine(@"ERROR:  Didn't get expected set int value from registry");
        }
        SetValue("Modal Commands", 1);

        SetValue("Ask Regen", true);
        bb = GetBoolValue("Ask Regen", ref bl);
        if (!bb || !bl)
        {
          bRet = false;
          sw.WriteLine(@"ERROR:  Didn't get expected set bool value from registry");
        }
        SetValue("Ask Regen", false);
      }
      catch (Exception e)
      {
        sw.WriteLine(@"ERROR:  Caught exception in TbReg, " + e.Message);
        bRet = false;
      }

      return bRet;
    }
      
    private bool GetPreviousVersionKey(string sPreviousVersion, string sKeyName, bool bReadOnly, 
      ref object oKeyValue)
    {
      // Keeps the root name and subkey but swaps in the older version name.
      var sPath = @"software\" + _appname + @"\" + sPreviousVersion + @"\" + _subkey;
      // The flag is passed as OpenSubKey's writable argument, so true asks for write access.
      var oSubKey = Registry.CurrentUser.OpenSubKey(sPath, bReadOnly);
      if (oSubKey != null)
      {
        oKeyValue = oSubKey.GetValue(sKeyName);
        if (oKeyValue != null)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Returns the first non-null value in this order: current user for this version, local machine
    /// for this version, then current user for versions 2011 down to 2006. Any exception, such as
    /// denied access, is swallowed and gives null, the same result as a missing value. For example,
    /// a value stored only under solidworks 2009 is found after 2011 and 2010 miss.
    /// </summary>
    private object GetVersionKey(string sKeyName, bool bReadOnly)
    {
      RegistryKey oSubKey = null;
      object oKeyValue = null;
      var sPath = @"software\" + _appname + @"\" + _version + @"\" + _subkey;

      try
      {
        // Check current user
        oSubKey = Registry.CurrentUser.OpenSubKey(sPath, bReadOnly);
        if (oSubKey != null)
        {
          // Retrieves the value associated with the specified name (sKeyValue). 
          // Returns null if the name/value pair does not exist in the registry.
          oKeyValue = oSubKey.GetValue(sKeyName);
          if (oKeyValue != null)
            return oKeyValue;
        }

        // Check local machine
        oSubKey = Registry.LocalMachine.OpenSubKey(sPath);
        if (oSubKey != null)
        {
          oKeyValue = oSubKey.GetValue(sKeyName);
          if (oKeyValue != null)
            return oKeyValue;
        }

        // Check previous solidworks versions
        if (GetPreviousVersionKey(@"solidworks 2011", sKeyName, bReadOnly, ref oKeyValue))
          return oKeyValue;

        if (GetPreviousVersionKey(@"solidworks 2010", sKeyName, bReadOnly, ref oKeyValue))
          return oKeyValue;

        if (GetPreviousVersionKey(@"solidworks 2009", sKeyName, bReadOnly, ref oKeyValue))
          return oKeyValue;

        if (GetPreviousVersionKey(@"solidworks 2008", sKeyName, bReadOnly, ref oKeyValue))
          return oKeyValue;

        if (GetPreviousVersionKey(@"solidworks 2007", sKeyName, bReadOnly, ref oKeyValue))
          return oKeyValue;

        if (GetPreviousVersionKey(@"solidworks 2006", sKeyName, bReadOnly, ref oKeyValue))
          return oKeyValue;
      }
      catch (Exception ex)
      {
      }

      return null;
    }

    /// <summary>
    /// Returns false and leaves sValue untouched when no version holds the name.
    /// </summary>
    public bool GetStringValue(string sKeyName, ref string sValue)
    {
      var o = GetVersionKey(sKeyName, true);
      if (o != null)
      {
        sValue = o.ToString();
        return true;
      }

      return false;
    }

    public bool GetBoolValue(string sKeyName, ref bool bValue)
    {
      var o = GetVersionKey(sKeyName, true);
      if (o != null)
      {
        // Uses the text form of the stored value: "0" or a DWORD 0 gives false, while "1", "false"
        // or any other text gives true.
        bValue = o.ToString() == @"0" ? false : true;
        return true;
      }
      return false;
    }

    public bool GetIntValue(string sKeyName, ref int nValue)
    {
      var o = GetVersionKey(sKeyName, true);
      if (o != null)
      {
        try
        {
          // TryParse writes 0 to nValue when parsing fails, so the caller's value is overwritten
          // even though the method returns false.
          return int.TryParse(o.ToString(), out nValue);
        }
        catch (Exception ex) { }
      }

      return false;
    }

    public bool GetDoubleValue(string sKeyName, ref double nValue)
    {
      var o = GetVersionKey(sKeyName, true);
      if (o != null)
      {
        try
        {
          // Parsing uses the current culture, as SetValue(double) does when formatting, so a round
          // trip holds within one culture.
          return double.TryParse(o.ToString(), out nValue);
        }
        catch (Exception ex) { }
      }

      return false;
    }

    /// <summary>
    /// Opens the current-version key with write access, creating it if missing, and stores the
    /// value as a registry string.
    /// </summary>
    public void SetValue(string sKeyName, string sValue)
    {
      // make sure the specified registry key exists
      var sKeyPath = @"software\" + _appname + @"\" + _version + @"\" + _subkey;
      var rkKey = Registry.CurrentUser.OpenSubKey(sKeyPath, true);
      if (rkKey == null)
        rkKey = Registry.CurrentUser.CreateSubKey(sKeyPath);

      // the registry key now is garenteed to exist - set the value
      rkKey.SetValue(sKeyName, sValue);
    }

    public void SetValue(string sKeyName, int nValue)
    {
      // Stored as decimal text, which GetIntValue parses back.
      SetValue(sKeyName, nValue.ToString());
    }

    public void SetValue(string sKeyName, double nValue)
    {
      SetValue(sKeyName, nValue.ToString());
    }

    public void SetValue(string sKeyName, bool bValue)
    {
      // Stored as "1" or "0" to match the "0" test in GetBoolValue.
      SetValue(sKeyName, bValue ? "1" : "0");
    }

    public RegistryKey GetKey()
    {
      var subKey = @"software\" + _appname + @"\" + _version + @"\" + _subkey;
      // Returns the current-user key opened with write access, or null when it does not exist; no
      // fallback to other versions or hives is tried.
      return Registry.CurrentUser.OpenSubKey(subKey, true);
    }

    /// <summary>
    /// Write-only; the new subkey changes the path for every later read and write on this instance.
    /// </summary>
    public string SubKey
    {
      set => _subkey = value;
    }
  }
}
