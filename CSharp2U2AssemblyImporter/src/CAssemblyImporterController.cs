/*
 * Drives one import run. InitateController reads a list file of prefixed assembly references,
 * skips entries naming one specific assembly, and asks CAssemblyParser to load each of the rest.
 * CreateAndSaveModel matches the assemblies loaded in the current AppDomain against the parser's
 * name-to-project map, so only assemblies that LoadAssembly registered reach CAIU2Creator. The
 * names of the files it produces are written to the output path. Temporary folders left by type
 * library conversion are removed last, after the model is saved, and input problems are logged
 * through the shared CAILogWriter rather than thrown.
 */
using System;
using System.IO;
using System.Collections.Generic;

using System.Reflection;
using System.Reflection.Emit;

using CSharp2U2AssemblyImporter.AIErrors;
using CSharp2U2AssemblyImporter.U2Creator;
using CSharp2U2AssemblyImporter.DataStructure;


namespace CSharp2U2AssemblyImporter
{
    class CAssemblyImporterController
    {
        private CAssemblyParser m_cParser;
        private CAIControllerSettings Settings;
        private CAILogWriter logWriter = CAILogWriter.Instance;

        public CAssemblyImporterController(string settingFilePath)
        {
            Settings = CAIControllerSettings.Instance;
            // The settings singleton is initialised here, after InternalMain has already written
            // the command-line values into it.
            Settings.Initialise(settingFilePath);
            m_cParser = new CAssemblyParser();
        }

        public void InitateController(object inputParam)
        {
            // The thread entry receives an object; anything other than a RunTreadParams ends the
            // run without a log entry.
            RunTreadParams param = inputParam as RunTreadParams;
            if(param == null)
                return;

            if (param.inputPath == null)
            {
                logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_EMPTYINPUTFILE"), MessageTypes.Error, MessageSource.System));
                return;
            }
            
            List<string >fileNameList = ReadPathFile(param.inputPath);

            // A null list means the file is missing or could not be opened; ReadPathFile itself
            // logs only the access-error case.
            if (fileNameList == null)
            {
                logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_CORRUPTINPUTFILE"), MessageTypes.Error, MessageSource.System));
                return;
            }

            foreach (string asmName in fileNameList)
            {
                // Case-insensitive substring match, so any entry containing this assembly name,
                // whatever its prefix or version text, is skipped with a warning.
                if (asmName.ToLower().Contains("Microsoft.VisualStudio.EnterpriseTools.TypeSystem".ToLower()))
                {
                    logWriter.WriteMessage(new CAIMessage(string.Format(Settings.GetString("IDS_BAD_ASSEMBLY_DETECTED"),
                        "Microsoft.VisualStudio.EnterpriseTools.TypeSystem"), CSharp2U2AssemblyImporter.AIErrors.MessageTypes.Warning,
                        CSharp2U2AssemblyImporter.AIErrors.MessageSource.Parser));
                    continue;
                }
                // A failed load is logged and the loop continues; the model is still built from
                // the entries that did load.
                if (!m_cParser.LoadAssembly(asmName))
                { 
                    string inputName;
                    // Drops the two-character prefix and its separator for the message, e.g. "p:
                    // D:\Lib\A.dll" becomes "D:\Lib\A.dll". Entries of three characters or fewer
                    // are shown whole.
                    if(asmName.Length > 3)
                        inputName = asmName.Substring(3);
                    else
                        inputName = asmName;

                    logWriter.WriteMessage(new CAIMessage(inputName + Settings.GetString("IDS_LOADASMERROR"), 
                        MessageTypes.Error, MessageSource.System));
                }
            }

            WriteOutputFiles(CreateAndSaveModel(), param.outputPath);

            // Runs after the model is saved. For each file the parser recorded, its whole
            // containing folder is deleted recursively unless the file is read-only, and any error
            // is ignored.
            foreach (FileInfo file in m_cParser.FilesToBeDeleted)
            {
                try
                {
                    if (!file.IsReadOnly)
                        Directory.Delete(file.DirectoryName, true);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Builds one model pool per registered assembly, saves them all with a single SaveModel
        /// call and returns the list of files the creator reports.
        /// </summary>
        private List<string> CreateAndSaveModel()
        {
            CAIU2Creator cU2Creator = null;
            List<string> FileList = new List<string>();
            try
            {
                cU2Creator = new CAIU2Creator();
                // Rebinding is switched off for the whole build and back on in the finally block
                // even if creation or saving throws; the exceptions themselves are not caught
                // here.
                cU2Creator.SetRebinding(false);

                // The map holds only projects keyed by FullName, so the Assembly objects come from
                // the AppDomain list, filtered by those keys.
                Assembly[] asmCollection = AppDomain.CurrentDomain.GetAssemblies();

                foreach (Assembly asm in asmCollection)
                {
                    if (m_cParser.AssemblyNameToProjectMap.ContainsKey(asm.FullName))
                    {
                        cU2Creator.SetProject(asm, m_cParser.AssemblyNameToProjectMap[asm.FullName]);
                        // A failed pool is logged with the assembly's CodeBase, and the remaining
                        // assemblies are still processed.
                        if (!cU2Creator.CreateModelPool())
                        {
                            logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_U2MODELERROR") + asm.CodeBase,
                                MessageTypes.Error, MessageSource.System));
                        }
                    }
                }

                cU2Creator.SaveModel();

                return cU2Creator.OutputFiles;
            }
            finally
            {
                if (cU2Creator != null)
                {
                    cU2Creator.SetRebinding(true);
                }
            }

        }

        /// <summary>
        /// Returns every line of the file as-is, blank lines included, or null when the file does
        /// not exist or cannot be opened. An empty file gives an empty list: nothing is loaded, but
        /// the model is still saved and the output file written.
        /// </summary>
        private List<string> ReadPathFile(string path)
        {
            if (!File.Exists(path))
                return null;
            TextReader Reader;
            try
            {
                Reader = new StreamReader(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                CAILogWriter.Instance.WriteMessage(new CAIMessage(Settings.GetString("IDS_INPUTFILEACCESSERROR"), MessageTypes.Error, MessageSource.System));
                return null;
            }
            List<string> fileNameList = new List<string>();
            string fileName = Reader.ReadLine();
            while (fileName != null)
            {                
                fileNameList.Add(fileName);
                fileName = Reader.ReadLine();
            }
            Reader.Close();

            return fileNameList;

        }

        /// <summary>
        /// Replaces any existing file at path with one line per output file name. Any failure,
        /// including a null path, is logged as a single error.
        /// </summary>
        private void WriteOutputFiles(List<string> fileNameList, string path)
        {
            try
            {
                if (File.Exists(path))
                    File.Delete(path);

                File.WriteAllLines(path, fileNameList.ToArray());
            }
            catch
            {
                logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_COMFILEACCESSERROR"),
                        MessageTypes.Error, MessageSource.System));
            }

        }

    }
}
