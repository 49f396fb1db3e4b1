/*
 * Starts the program either as a dialog-based GUI or, when the first argument is exactly "cl", as
 * a command-line batch run. In command-line mode, the arguments after "cl" are parsed into log,
 * backup and input directories plus check flags. After validation they configure a FileProcessor
 * and an FPOptions, Run is called, and the application shuts down.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.IO;

namespace AlvaLio
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs eventArgs)
        {
            base.OnStartup(eventArgs);

            // Process command line if available...
            if ((eventArgs.Args.Length == 0)||(eventArgs.Args[0] != "cl"))
            {
                // Closing the main window then ends the application.
                ShutdownMode = ShutdownMode.OnMainWindowClose;
                MainWindow mainWindow = new MainWindow(eventArgs);
                mainWindow.ShowDialog();
            }
            else
            {
                ProcessArgsAndRun(eventArgs);
                // No window is shown on this path, so nothing else would end the application.
                Shutdown();
            }
        }

        private void ProcessArgsAndRun(StartupEventArgs e)
        {
            string logDir = "";
            string backupDir = "";
            bool spaces = false;
            bool spacesNonSW = false;
            bool extend = false;
            bool interconnect = false;
            bool hcConfigRefs = false;
            bool hcFileRefs = false;
            bool hcConfigOutDate = false;
            bool hcFileIncompatibleVersion = false;

            List<string> folderList = new List<string>();
            Dictionary<string,string> customPropChecks = new Dictionary<string,string>();

            // Starts at 1 to skip the "cl" marker.
            for (int i = 1; i < e.Args.Length; i++)
            {
                if (e.Args[i].ToString().StartsWith("-"))
                {
                    // Strips the leading dash; arguments without one, and unrecognised options,
                    // are ignored.
                    string argument = e.Args[i].ToString().Remove(0, 1);
                    switch (argument)
                    {
                        case "log":
                            // The pre-increment consumes the following argument as the value and
                            // skips it in the loop.
                            logDir = e.Args[++i]; break;
                        case "backup":
                            backupDir = e.Args[++i]; break;
                        case "s":
                            spaces = true; break;
                        case "ns":
                            spacesNonSW = true; break;
                        case "e":
                            extend = true; break;
                        case "i":
                            interconnect = true; break;
                        case "inputDir":
                            // A folder is taken only when another argument follows; repeated
                            // -inputDir options add more folders.
                            if (i < e.Args.Length - 1)
                            {
                                string folder = e.Args[++i].ToString();
                                folderList.Add(folder);
                            }
                            break;
                        case "fr":
                            hcFileRefs = true; break;
                        case "cr":
                            hcConfigRefs = true; break;
                        case "co":
                            hcConfigOutDate = true; break;
                        case "fi":
                            hcFileIncompatibleVersion = true; break;
                    }
                }
            }

            // Runs only when the backup and log directories exist, at least one input folder was
            // given and the first exists, and at least one check is enabled; -ns alone does not
            // count. An omitted -log or -backup leaves "", which fails the Directory.Exists test.
            if( (!Directory.Exists(backupDir))
                || (!Directory.Exists(logDir))
                || (folderList.Count == 0)
                || (!Directory.Exists(folderList[0]))
                || (!spaces && !extend && !interconnect && !hcConfigRefs
                && !hcFileRefs && !hcConfigOutDate && !hcFileIncompatibleVersion))
            {
                return;
            }

            FileProcessor fp = new FileProcessor();
            fp.SetLogDirectory(logDir);
            fp.SetBackupDirectory(backupDir);
            fp.AddSourceDirectories(folderList);
            // Duplicate checking is off with file-name matching, and customPropChecks stays empty
            // because no option fills it.
            FPOptions options = new FPOptions(false, DupMatchType_e.FileName, spaces, extend, interconnect, hcFileRefs, 
                                              hcConfigRefs, customPropChecks, hcConfigOutDate, hcFileIncompatibleVersion, 
                                              spacesNonSW);
            fp.Run(options);
        }
    }
}
