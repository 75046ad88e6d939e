/*
 * Runs the importer from the command line. Main parses the in, out, log and root options and
 * passes them to InternalMain. InternalMain copies the supplied values into the shared
 * CAIControllerSettings singleton and opens a log when a log path is given. It then runs
 * CAssemblyImporterController.InitateController on a worker thread and waits for it before writing
 * the finish message. The settings are filled before the controller is built, and CAIException
 * failures are written to the log, which is closed in the finally block.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CSharp2U2AssemblyImporter.AIExceptions;

namespace CSharp2U2AssemblyImporter
{
    public class AppInstance
    {
        #region Main Program Entry Point

        [STAThread]
        public static void InternalMain(string InputFile, string OutputU2Path, string LogPath, bool AddToRoot)
        {
            // LogWriter is fetched before the try, so the catch and finally blocks can use it even
            // when reading the settings throws.
            CAILogWriter LogWriter = CAILogWriter.Instance;
            CAIControllerSettings cSettings = null;
            try
            {
                cSettings = CAIControllerSettings.Instance;

                // Each setting is overwritten only when its argument was supplied; otherwise the
                // value the settings singleton already holds stays in effect.
                if (LogPath != null)
                {
                    cSettings.LogPath = LogPath;
                    LogWriter.CreateNewLog(cSettings.LogFileName);
                }
                if (OutputU2Path != null)
                {
                    cSettings.OutputU2Path = OutputU2Path;
                }
                if (AddToRoot)
                {
                    cSettings.AddToRoot = true;
                }

                CAssemblyImporterController cAIController = new CAssemblyImporterController("");
                LogWriter.WriteStartMessage();

                Thread thrRun = new Thread(new ParameterizedThreadStart(cAIController.InitateController));
                RunTreadParams threadParams = new RunTreadParams();
                threadParams.inputPath = InputFile;
                // Plain string concatenation: OutputU2Path "C:\out\" with OutputFileName
                // "list.txt" gives C:\out\list.txt. A null OutputU2Path concatenates as empty,
                // leaving only the file name.
                threadParams.outputPath = OutputU2Path + cSettings.OutputFileName;
                thrRun.Start(threadParams);

                // Join blocks until the whole import has finished, so the finish message and Close
                // come after all of the worker's logging.
                thrRun.Join();

                LogWriter.WriteFinishMessage();
                LogWriter.Close();
            }
            catch (CAIException exc)
            {
                LogWriter.WriteException(exc);
            }
            finally
            {
                LogWriter.Close();
            }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            // With no arguments only the usage text is printed, and the exit code is still 0.
            if (args == null || args.Length == 0)
            {
                PrintUsage();
                return 0;
            }

            CAICommandLineParser opt = new CAICommandLineParser();
            opt.Parse(args);

            // Options that were not set pass null (false for root), which InternalMain treats as
            // "keep the current setting".
            InternalMain(
                              opt.Options["in"].IsSet ? opt.Options["in"].Value : null,
                              opt.Options["out"].IsSet ? opt.Options["out"].Value : null,
                              opt.Options["log"].IsSet ? opt.Options["log"].Value : null,
                              opt.Options["root"].IsSet);

            // The exit code is 0 whatever happened during the import; problems are reported only
            // through the log.
            return 0;

        }

        #endregion

        #region Additional functions

        /// <summary>
        /// Shows a modal error box that points the user to the given log file.
        /// </summary>
        private static void ErrorResultMessage(string logFile)
        {
            MessageBox.Show("There are errors during program.\nSee log file:" + logFile + " for more information.", "Elvator TAU .NET Assembly Importer", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void PrintUsage()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("Elvator Assembly Importer");
            str.AppendLine("Parameters:");
            str.AppendLine("   -in:FileName  File consists file list with input assembly, TypeLib etc.");
            str.AppendLine("                 File string format prefix:");
            str.AppendLine("                 a: - for GAC assembly name(Ex: a: System.Data, Version=...)");
            str.AppendLine("                 p: - for path to assembly(Ex: p: D:\\MyFolder\\MyAsm.dll)");
            str.AppendLine("                 c: - for TypeLib(Ex: c: D:\\MyFolder\\MyTypeLib.tlb)");
            str.AppendLine("   -out:FileNaae File consists full path to result u2 files");
            str.AppendLine("   -log:Path     Path for log file");
            str.AppendLine("   -root:        Add this option, if you want to add every imported element to model root");

            System.Console.WriteLine(str);
        }

        #endregion
    }

    /// <summary>
    /// Carries the input list path and the full output file path to InitateController, which
    /// receives them as a plain object through ParameterizedThreadStart.
    /// </summary>
    public class RunTreadParams
    {
        public string inputPath;
        public string outputPath;
    };

}
