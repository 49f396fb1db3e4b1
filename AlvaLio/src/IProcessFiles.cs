/*
 * Declares the internal IProcessFiles contract for file processing: folder setup, clearing, a Run
 * that takes FPOptions as a read-only in reference, duplicate copying and merging, and cleanup.
 */
using System.Collections.Generic;

namespace AlvaLio
{
    interface IProcessFiles
    {
        void AddSourceDirectories(List<string> dirList);
        void SetBackupDirectory(string dirName);
        void SetLogDirectory(string dirName);
        void ClearAll();
        void Run(in FPOptions fPOptions);
        void CopyFiles(List<DupesGridEntry> dupesList);
        int MergeFiles(List<DupesGridEntry> dupesList, DupesGridEntry master, string strAdornment);
        void CleanUp();
    }
}
