/*
 * Tests the feedback tool's checksum, its special-folder path builders and the XML round trip of
 * its identity record. Paths are built from a special folder name, a sub path and a file or folder
 * name, and three log file names get one extra folder level.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using swfeedback;
using Xunit;

namespace Tests.SwFeedback
{
    public class SwFeedbackTests
    {
        [Fact]
        public void ChecksumMixesEachCharLowByteThenHighByte()
        {
            // The expected 260 for "A" and 0 for an empty string pin the current output; comparing
            // AB with BA shows that the result depends on character order, not just on which
            // characters appear.
            var checkSum = new CheckSum();
            Assert.Equal(260u, checkSum.getChecksum("A"));
            Assert.Equal(0u, checkSum.getChecksum(""));
            // The state is reset on each call, so the same string gives the same value again.
            Assert.Equal(checkSum.getChecksum("feedback"), checkSum.getChecksum("feedback"));
            Assert.NotEqual(checkSum.getChecksum("AB"), checkSum.getChecksum("BA"));
        }

        private static string Folder(Environment.SpecialFolder folder)
        {
            // Expected prefix: the folder path with a single trailing backslash; Replace collapses
            // the doubled backslash that appears if the path already ended with one.
            return (Environment.GetFolderPath(folder) + @"\").Replace(@"\\", @"\");
        }

        [Fact]
        public void FileSpecJoinsSpecialFolderSubPathAndName()
        {
            // BasePath is matched to a special folder name regardless of case, as the lowercase
            // applicationdata shows.
            var spec = new FileSpec { BasePath = "applicationdata", SubPath = "Vendor", FileName = "swx.log" };
            Assert.Equal(Folder(Environment.SpecialFolder.ApplicationData) + @"Vendor\swx.log", spec.GetFullyQualifiedName());
        }

        [Theory]
        [InlineData("SolidWorksPerformance.log")]
        [InlineData("graphicslog.json")]
        [InlineData("3dexperience-log.json")]
        public void FileSpecPutsTheThreeLogsOneFolderDeeper(string name)
        {
            var spec = new FileSpec { BasePath = "LocalApplicationData", SubPath = "Vendor", FileName = name };
            Assert.Equal(Folder(Environment.SpecialFolder.LocalApplicationData) + @"Vendor\SolidWorks 2026\" + name, spec.GetFullyQualifiedName());
        }

        [Fact]
        public void FolderSpecJoinsSpecialFolderSubPathAndFolder()
        {
            IPathSpec spec = new FolderSpec { BasePath = "Personal", SubPath = @"A\B", FolderName = "Logs" };
            Assert.Equal(Folder(Environment.SpecialFolder.Personal) + @"A\B\Logs", ((FolderSpec)spec).GetFullyQualifiedName());
            // A BasePath naming no special folder throws ArgumentException rather than yielding a
            // path.
            Assert.Throws<ArgumentException>(() => new FolderSpec { BasePath = "NoSuchFolder" }.GetFullyQualifiedName());
        }

        [Fact]
        public void IdInfoFileListRoundTripsThroughXml()
        {
            var info = new IdInfo { SerialNumber = "1234", UserName = "user" };
            info.FileInfoDataList.Add(new FileInfoData { FileName = "a.log", Path = @"C:\logs", FileInfoType = "log" });
            info.FileInfoDataList.Add(new FileInfoData { FileName = "b.xml", Path = @"C:\x", FileInfoType = "settings" });

            var serializer = new XmlSerializer(typeof(IdInfo));
            var writer = new StringWriter();
            serializer.Serialize(writer, info);
            // The list is written under a FileInfoDataArray element, and reading it back must
            // rebuild the entries in the same order.
            Assert.Contains("<FileInfoDataArray>", writer.ToString());

            var back = (IdInfo)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal("1234", back.SerialNumber);
            Assert.Equal(new[] { "a.log", "b.xml" }, back.FileInfoDataList.ConvertAll(f => f.FileName));
            Assert.Equal("settings", back.FileInfoDataList[1].FileInfoType);
        }
    }
}
