using System;
using System.Reflection;
using Microsoft.Win32;
using SW3DSearch;
using Xunit;

namespace Tests.SW3DSearch
{
    /// <summary>
    /// The add-in's registry settings, kept under a root of their own (the one a reg.ini beside the
    /// host would name) so that no real setting is touched.
    /// </summary>
    public class TbRegTests : IDisposable
    {
        internal const string Root = "SW3DSearch tests";

        internal static void UseTestRoot()
        {
            typeof(TbReg).GetField("sRootRegistryName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Root);
        }

        public TbRegTests()
        {
            UseTestRoot();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"software\" + Root, false);
        }

        [Fact]
        public void ValuesWrittenAreReadBackAndOlderVersionsAnswerWhatTheCurrentOneLacks()
        {
            var reg = new TbReg("General");
            reg.SetValue("Sticky Bookmark ID", "B1");
            reg.SetValue("Count", 3);
            reg.SetValue("Ask Regen", false);

            string id = "";
            int count = 0;
            bool ask = true;
            Assert.True(reg.GetStringValue("Sticky Bookmark ID", ref id));
            Assert.Equal("B1", id);
            Assert.True(reg.GetIntValue("Count", ref count));
            Assert.Equal(3, count);
            Assert.True(reg.GetBoolValue("Ask Regen", ref ask));
            Assert.False(ask);

            // A value that is nowhere keeps the caller's default.
            int missing = 5;
            Assert.False(reg.GetIntValue("Missing", ref missing));
            Assert.Equal(5, missing);

            // A value that only an older version holds is read from there; the current one wins.
            using (var old = Registry.CurrentUser.CreateSubKey(@"software\" + Root + @"\solidworks 2009\General"))
            {
                old.SetValue("Old", "from 2009");
                old.SetValue("Count", "9");
            }
            string oldValue = "";
            Assert.True(reg.GetStringValue("Old", ref oldValue));
            Assert.Equal("from 2009", oldValue);
            Assert.True(reg.GetIntValue("Count", ref count));
            Assert.Equal(3, count);

            // Text that is not a number reads as false, with 0.
            reg.SetValue("Text", "abc");
            int text = 9;
            Assert.False(reg.GetIntValue("Text", ref text));
            Assert.Equal(0, text);
        }
    }
}
