using System;
using System.IO;
using System.Xml.Serialization;
using swfeedback;

// Usage: swfeedback-example <text> <special folder> <sub path> <file name> [<folder name>]
// Prints the checksum of the text, the full names of the file and folder specs, and an IdInfo
// that lists the file, written as XML.
internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: swfeedback-example <text> <special folder> <sub path> <file name> [<folder name>]");
            return 2;
        }
        Console.WriteLine("checksum: " + new CheckSum().getChecksum(args[0]));

        var file = new FileSpec { BasePath = args[1], SubPath = args[2], FileName = args[3] };
        Console.WriteLine("file:     " + file.GetFullyQualifiedName());
        var folder = new FolderSpec { BasePath = args[1], SubPath = args[2], FolderName = args.Length > 4 ? args[4] : "" };
        Console.WriteLine("folder:   " + folder.GetFullyQualifiedName());

        var info = new IdInfo { UserName = Environment.UserName, MachineName = Environment.MachineName };
        info.FileInfoDataList.Add(new FileInfoData { FileName = args[3], Path = file.GetPath(), FileInfoType = "log" });
        var xml = new StringWriter();
        new XmlSerializer(typeof(IdInfo)).Serialize(xml, info);
        Console.WriteLine(xml);
        return 0;
    }
}
