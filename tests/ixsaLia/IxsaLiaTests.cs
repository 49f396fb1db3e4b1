/*
 * Exercises the diagnostics tool's registry wrapper and its report view models. The registry tests
 * read values back through typed getters that return whether a value was found, and check the
 * fallback from the current-user hive to the local machine. The element tests feed report text,
 * table rows and rebuild timings in and check how they are split, labelled and turned into
 * percentages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ixsaLia;
using Microsoft.Win32;
using Xunit;

namespace Tests.IxsaLia
{
    // Each test works in its own subkey, removed from both hives afterwards.
    public class PerfDiagRegTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so a fresh GUID gives every test its own
        /// subkey and no values leak between runs.
        /// </summary>
        private readonly PerfDiagReg _reg = new PerfDiagReg("Tests.IxsaLia " + Guid.NewGuid().ToString("N"));
        private readonly string _path;

        public PerfDiagRegTests()
        {
            // A value is written first so that the subkey exists before its name is taken.
            _reg.SetValue("Created", "1");
            // The key name starts with the hive, as in HKEY_CURRENT_USER\...; cutting through the
            // first backslash leaves a relative path that can be deleted from either hive.
            using (RegistryKey key = _reg.GetKey())
                _path = key.Name.Substring(key.Name.IndexOf('\\') + 1);
        }

        /// <summary>
        /// Both hives are cleaned because one test writes under the local machine; the false
        /// argument means a hive lacking the subkey raises no error.
        /// </summary>
        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(_path, false);
            Registry.LocalMachine.DeleteSubKeyTree(_path, false);
        }

        [Fact]
        public void WindowPositionValuesAreWrittenAndReadBack()
        {
            _reg.SetValue("ConfigureWindowPositionTop", 120.5);
            _reg.SetValue("ConfigureWindowState", 2);
            _reg.SetValue("Name", "drawing");
            double top = 0;
            int state = 0;
            string name = null;
            Assert.True(_reg.GetDoubleValue("ConfigureWindowPositionTop", ref top));
            Assert.True(_reg.GetIntValue("ConfigureWindowState", ref state));
            Assert.True(_reg.GetStringValue("Name", ref name));
            Assert.Equal(120.5, top);
            Assert.Equal(2, state);
            Assert.Equal("drawing", name);
            // The int was stored as the text "2", not as a DWORD.
            using (RegistryKey key = _reg.GetKey())
                Assert.Equal("2", key.GetValue("ConfigureWindowState"));
        }

        [Fact]
        public void ReadsFallBackToTheLocalMachineUntilTheCurrentUserHoldsTheValue()
        {
            // Only the machine hive holds Height here, so the first read must come from there; the
            // later write to the current user then takes precedence.
            using (RegistryKey machine = Registry.LocalMachine.CreateSubKey(_path))
                machine.SetValue("Height", "300");
            int height = 0;
            Assert.True(_reg.GetIntValue("Height", ref height));
            Assert.Equal(300, height);

            _reg.SetValue("Height", 450);
            Assert.True(_reg.GetIntValue("Height", ref height));
            Assert.Equal(450, height);
        }

        [Fact]
        public void MissingValuesReportFalseAndUnparsableNumbersReadAsZero()
        {
            int width = 7;
            string name = "kept";
            Assert.False(_reg.GetIntValue("Width", ref width));
            Assert.False(_reg.GetStringValue("Width", ref name));
            Assert.Equal(7, width);
            Assert.Equal("kept", name);

            // A non-numeric string counts as not found, but unlike a missing value it overwrites
            // the caller's default with zero.
            _reg.SetValue("Width", "wide");
            double wide = 7;
            Assert.False(_reg.GetIntValue("Width", ref width));
            Assert.False(_reg.GetDoubleValue("Width", ref wide));
            Assert.Equal(0, width);
            Assert.Equal(0, wide);
        }

        [Fact]
        public void BoolsReadFalseOnlyForZeroAndUseSqliteDbIsAlwaysTrue()
        {
            bool flag = true;
            _reg.SetValue("Flag", false);
            Assert.True(_reg.GetBoolValue("Flag", ref flag));
            Assert.False(flag);
            // Stored text other than zero reads as true, as "yes" does here.
            _reg.SetValue("Flag", "yes");
            Assert.True(_reg.GetBoolValue("Flag", ref flag));
            Assert.True(flag);

            // UseSQLITEDB is special-cased: setting it false stores nothing, and reading it
            // reports true regardless.
            _reg.SetValue("UseSQLITEDB", false);
            using (RegistryKey key = _reg.GetKey())
                Assert.Null(key.GetValue("UseSQLITEDB"));
            flag = false;
            Assert.True(_reg.GetBoolValue("UseSQLITEDB", ref flag));
            Assert.True(flag);
        }
    }

    public class DiagnosticElementTests
    {
        [Fact]
        public void FinalReportSplitsKeysFromValuesAndSetsTheLastLineApart()
        {
            var element = new AssemDiagnosticElement();
            element.SetFinalReportData("");
            Assert.Empty(element.StatisticsInfoCollection);

            // Worked through: "Open time: 2.5 s" splits after the colon into key and value; the
            // blank line after it becomes a tab pair; "Components:" has nothing after its colon,
            // so its value is empty; and the last line gets a tab pair before it even though no
            // blank line precedes it, keeping its whole text as key.
            element.SetFinalReportData("Open time: 2.5 s\r\n\r\nComponents:\r\nThe assembly was checked.");
            var tab = new KeyValuePair<string, string>("\t", "\t");
            Assert.Equal(new[]
            {
                new KeyValuePair<string, string>("Open time:", "2.5 s"),
                tab,
                new KeyValuePair<string, string>("Components:", ""),
                tab,
                new KeyValuePair<string, string>("The assembly was checked.", "")
            }, element.StatisticsInfoCollection);
        }

        [Fact]
        public void TableRowsFollowTheFourColumnHeadersWithTrimmedBarData()
        {
            var table = new TableElement();
            // Headers get fixed keys for the four columns; the last is keyed BarColumn while its
            // value keeps the given text.
            table.SetColumnHeaders("File", "Configuration", "Quantity", "Time");
            // The bar text arrives padded with spaces and is stored trimmed.
            Assert.True(table.SetRowContent("action_open_file", "https://example.com", "a.part", "Default", "2", "  3.1 s ", 80));

            Assert.Equal(new[] { "FileName", "Configuration", "Quantity", "BarColumn" }, new[] { table.Headers[0].Key, table.Headers[1].Key, table.Headers[2].Key, table.Headers[3].Key });
            Assert.Equal("Time", table.Headers[3].Value);
            Assert.Equal("3.1 s", table.Rows[0].BarData);
        }
    }

    public class RebuildTimingTests
    {
        [Fact]
        public void TimesUnderATenthOfASecondGetNoPercentage()
        {
            // Percentage is the time over the total times 100, so 2.5 of 10 gives 25; a time below
            // a tenth of a second, like 0.05, gets 0 and a dash tooltip.
            var quick = new RebuildTimingElement("Note1", 0.05, 10);
            var slow = new RebuildTimingElement("Drawing View1", 2.5, 10);
            Assert.Equal(0, quick.Percentage);
            Assert.Equal("-", quick.PercentageToolTip);
            Assert.Equal(25, slow.Percentage);
            Assert.Equal("25%", slow.PercentageToolTip);

            // Master rows apply the same rule to their own time (5 of 10 gives 50%, 0.09 gets a
            // dash) and count their children.
            var sheet = new RebuildTimingMasterElement("Sheet1", 5, 10, true, new ObservableCollection<RebuildTimingElement> { quick, slow });
            var opening = new RebuildTimingMasterElement("File opening", 0.09, 10, false, new ObservableCollection<RebuildTimingElement>());
            Assert.Equal(50, sheet.TitlePercentage);
            Assert.Equal("50%", sheet.TitlePercentageToolTip);
            Assert.Equal(2, sheet.CountOfItems);
            Assert.Equal("-", opening.TitlePercentageToolTip);
        }
    }
}
