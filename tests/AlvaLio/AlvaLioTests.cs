using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using AlvaLio;
using Microsoft.Win32;
using Xunit;

namespace Tests.AlvaLio
{
    public class AlvaLioTests
    {
        [Fact]
        public void DuplicateKeySplitsBackIntoFileNameAndAdornment()
        {
            // Keys are built as "name[adornment]" by the duplicate matching; the review grid splits
            // them back and MergeFiles rebuilds the same key from the two parts.
            string fileName = "", adornment = "";
            Assert.True(ConfigMap.GetUnadornedFileName("bracket.sldprt[-12345]", ref fileName, ref adornment));
            Assert.Equal("bracket.sldprt", fileName);
            Assert.Equal("-12345", adornment);
            Assert.Equal("bracket.sldprt[-12345]", fileName + "[" + adornment + "]");

            // A key matched by file name alone has no adornment: the one passed in is kept.
            adornment = "kept";
            Assert.True(ConfigMap.GetUnadornedFileName("bracket.sldasm", ref fileName, ref adornment));
            Assert.Equal("bracket.sldasm", fileName);
            Assert.Equal("kept", adornment);
        }

        [Fact]
        public void OptionsKeepTheirOwnCopyOfThePropertyChecks()
        {
            var checks = new Dictionary<string, string> { { "Title", "String" } };
            var options = new FPOptions(true, DupMatchType_e.StrictMatch, true, false, false, true, false, checks, false, false, false);
            checks["Weight"] = "Real";

            Assert.Equal(new[] { "Title" }, options.CusPropChecks.Keys.ToArray());
            Assert.Equal(DupMatchType_e.StrictMatch, options.DupeMatchType);
            // The old format repair and the configuration count always run.
            Assert.True(options.OldFileFormat && options.ConfigCount);
            Assert.Throws<ArgumentNullException>(() => new FPOptions(false, DupMatchType_e.FileName, false, false, false, false, false, null, false, false, false));
        }

        private static string Root(string version, string subKey)
        {
            return @"software\solidworks\" + version + @"\" + subKey;
        }

        [Fact]
        public void RegistrySettingsReadBackWhatWasWrittenAndFallBackToOlderVersions()
        {
            string subKey = "AlvaLioTests" + Guid.NewGuid().ToString("N");
            var reg = new TbReg(subKey);
            try
            {
                reg.SetValue("Use English language", 1);
                reg.SetValue("Flag", false);
                reg.SetValue("Name", "x");
                int n = 0; bool b = true; string s = "";
                Assert.True(reg.GetIntValue("Use English language", ref n));
                Assert.Equal(1, n);
                Assert.True(reg.GetBoolValue("Flag", ref b));
                Assert.False(b);
                Assert.True(reg.GetStringValue("Name", ref s) && s == "x");

                // A value that is no number reads as false and zero.
                n = 7;
                Assert.False(reg.GetIntValue("Name", ref n));
                Assert.Equal(0, n);
                Assert.False(reg.GetIntValue("Missing", ref n));

                // Missing under the current version, found under an older one.
                Registry.CurrentUser.CreateSubKey(Root("solidworks 2010", subKey)).SetValue("Old", "5");
                Assert.True(reg.GetIntValue("Old", ref n));
                Assert.Equal(5, n);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(Root("solidworks 2000", subKey), false);
                Registry.CurrentUser.DeleteSubKeyTree(Root("solidworks 2010", subKey), false);
            }
        }

        [Fact]
        public void EnglishDictionaryNamesResourceStringsAndKeepsThePlaceholders()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "CADAddins.sln")))
                dir = Path.GetDirectoryName(dir);
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            var strings = XDocument.Load(Path.Combine(dir, "AlvaLio", "src", "lang", "english", "sldbuppdictionary.xaml"))
                                   .Root.Elements().ToDictionary(e => (string)e.Attribute(x + "Key"), e => e.Value);

            foreach (var key in strings.Keys)
                Assert.True(Enum.TryParse(key, out ResourceStrings _), key);
            // The log lines are formatted with one path, or with two values.
            foreach (var key in new[] { "ErrorLog", "ErrorRO", "BackupLog", "BackupErrorLog", "UpdateLog", "MergeLog", "RenameLog" })
                Assert.Equal(key.StartsWith("Error") ? 1 : 2, Regex.Matches(strings[key], @"\{\d\}").Count);
            // The property length rules compare property names with these two strings.
            Assert.Equal("Title", strings["Title"]);
            Assert.Equal("Description", strings["Description"]);
            Assert.EndsWith("\n", strings["LockedFiles"]);
        }
    }
}
