/*
 * Loads the assemblies named in the import list and turns their top-level types into one
 * CAIProject each, kept in a map keyed by assembly full name for the controller. Each entry starts
 * with a two-character prefix and one separator character. a: loads by display name, p: loads by
 * file path, and c: first converts a COM type library into an interop assembly. The conversion
 * runs the SDK's tlbimp.exe in a fresh temporary folder, and the resulting file is recorded for
 * later deletion. Type loading keeps whichever types did load, and an AssemblyResolve handler
 * registered in the constructor only logs names it cannot account for.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;

using CSharp2U2AssemblyImporter.AIErrors;
using CSharp2U2AssemblyImporter.DataStructure;
using CSharp2U2AssemblyImporter.AssemblyImporter.Tools;
using Microsoft.Win32;

namespace CSharp2U2AssemblyImporter
{
    class CAssemblyParser
    {
        private CAILogWriter logWriter = CAILogWriter.Instance;
        private CAIControllerSettings Settings = CAIControllerSettings.Instance;

        /// <summary>
        /// Interop DLLs produced from type libraries; the controller deletes their folders after
        /// the model has been saved.
        /// </summary>
        private List<FileInfo> _filesToBeDeleted = new System.Collections.Generic.List<FileInfo>();

        /// <summary>
        /// Holds the name read for the most recent p: or c: entry and is overwritten on each such
        /// load.
        /// </summary>
        private AssemblyName m_cAssemblyName;
        private Assembly m_cAssembly;
        public Assembly Assembly
        {
            get
            {
                return m_cAssembly;
            }
        }
        /// <summary>
        /// Filled by LoadAssembly only after a project is fully built. A second load of the same
        /// full name makes Dictionary.Add throw, and the outer catch turns that into a logged
        /// exception and a false result.
        /// </summary>
        private Dictionary<string, CAIProject> m_dAsmNametoProject;
        public Dictionary<string, CAIProject> AssemblyNameToProjectMap
        {
            get
            {
                return m_dAsmNametoProject;
            }
        }
        public List<FileInfo> FilesToBeDeleted
        {
            get
            {
                return _filesToBeDeleted;
            }
        }

        private CAIAssemblyResolver dlgResolver;

        public CAssemblyParser()
        {
            m_cAssembly = null;
            m_dAsmNametoProject = new Dictionary<string, CAIProject>();
            dlgResolver = new CAIAssemblyResolver();
            // Attached to the whole AppDomain, so it fires for every failed assembly resolution in
            // the domain, not only during LoadAssembly.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(m_cCurrentAppDomain_AssemblyResolve);
        }

        private Assembly m_cCurrentAppDomain_AssemblyResolve(object sender, ResolveEventArgs e)
        {
            try
            {
                // Both branches return null, so the runtime's own resolution result stands. The
                // handler only decides whether to log a warning, which happens when
                // CheckAssemblyName returns false.
                if (dlgResolver.CheckAssemblyName(e.Name))
                {
                    return null;
                }
                else
                {
                    logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_UNRESOLVEDASM") + e.Name, CSharp2U2AssemblyImporter.AIErrors.MessageTypes.Warning,
                        CSharp2U2AssemblyImporter.AIErrors.MessageSource.Parser));
                    return null;
                }
            }
            catch (Exception exp)
            {
                // Exceptions inside the handler are logged and swallowed here, so they do not
                // propagate out of the AssemblyResolve event.
                logWriter.WriteMessage(new CAIMessage(exp.Message, CSharp2U2AssemblyImporter.AIErrors.MessageTypes.Error,
                        CSharp2U2AssemblyImporter.AIErrors.MessageSource.Parser));
            }
            return null;
        }

        public bool LoadAssembly(string strPath)
        {
            try
            {
                // Cleared first so that a failed or unrecognised entry cannot leave the previous
                // assembly in place for the null check below.
                m_cAssembly = null;
                try
                {
                    // Entries of three characters or fewer, or with any other prefix, load nothing
                    // and return false through the null check, with no log entry of their own.
                    // Substring(3) skips the prefix and separator, so "a: System.Data" loads
                    // "System.Data".
                    if(strPath.Length > 3)
                    {
                        if (strPath.Substring(0, 2).Equals("a:"))
                        {
                            m_cAssembly = AppDomain.CurrentDomain.Load(strPath.Substring(3));
                        }
                        else if (strPath.Substring(0, 2).Equals("p:"))
                        {
                            m_cAssemblyName = AssemblyName.GetAssemblyName(strPath.Substring(3));
                            if (m_cAssemblyName == null)
                                return false;
                            m_cAssembly = AppDomain.CurrentDomain.Load(m_cAssemblyName);
                        }
                        else if (strPath.Substring(0, 2).Equals("c:"))
                        {
                            string samplDLL;
                            // If conversion fails, the returned string is not a loadable assembly
                            // file, so GetAssemblyName throws and the catch below logs it.
                            samplDLL = ConvertComToAssembly(strPath.Substring(3));
                            m_cAssemblyName = AssemblyName.GetAssemblyName(samplDLL);
                            if (m_cAssemblyName == null)
                                return false;
                            m_cAssembly = AppDomain.CurrentDomain.Load(m_cAssemblyName);
                        }
                    }
                }
                catch
                {
                    // Any exception while resolving the entry, such as a missing file or a bad
                    // image, becomes a warning and a false result.
                    logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_READASMERROR") + strPath.Substring(3), 
                        MessageTypes.Warning, MessageSource.Parser));
                    return false;
                }

                

                if (m_cAssembly == null)
                {
                    return false;
                }

                // The project is built from all loaded types before it is stored, so a failure
                // here leaves the map without this assembly.
                CAIProject cProject =  new CAIProject(m_cAssembly.GetName());
                Type[] availableTypes;
                CAIMember cCurrentMember;
                try
                {
                    // GetAvalableTypes returns null when no type loads; the foreach then throws,
                    // and the catch below logs a warning and returns false.
                    availableTypes = GetAvalableTypes(m_cAssembly);

                    foreach (Type t in availableTypes)
                    {
                        // Only top-level types are attached, each to the member GetCurrentMember
                        // returns for it; a null member drops the type.
                        if (t.IsNested)
                            continue;
                        cCurrentMember =  cProject.GetCurrentMember(t);
                        if(cCurrentMember != null)
                        {
                            // Delegates are tagged aiDelegate and every other top-level type
                            // aiStructure, classes and interfaces included.
                            if (!cCurrentMember.IsDelegate(t))
                                cCurrentMember.Members.Add(new CAIMember(t, MemberTypesList.aiStructure));
                            else
                                cCurrentMember.Members.Add(new CAIMember(t, MemberTypesList.aiDelegate));
                        }
                    }
                }
                catch
                {
                    logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_LOADASMTYPESWRN") + m_cAssembly.FullName, 
                        MessageTypes.Warning, MessageSource.Parser));
                    return false;
                }
                m_dAsmNametoProject.Add(m_cAssembly.FullName, cProject);
                return true;
            }
            catch (Exception exc)
            {
                logWriter.WriteMessage(new CAIMessage(exc.ToString(), MessageTypes.Exception, MessageSource.Parser));
                return false;
            }
        }

        /// <summary>
        /// Returns the path of the first .dll that tlbimp wrote into a new randomly named folder
        /// under the temp path. When tlbimp fails, the folder is deleted and an empty string is
        /// returned. When it produces no .dll, the folder is deleted, the conversion error is
        /// logged and the now-deleted folder path is returned.
        /// </summary>
        private string ConvertComToAssembly(string inputTypeLibPath)
        {
            string samplDLL = "";

            if (inputTypeLibPath != null)
            {
                // GetTempPath ends with a directory separator, so plain concatenation yields a
                // child folder path.
                samplDLL = Path.GetTempPath() + Path.GetRandomFileName();
                DirectoryInfo info = Directory.CreateDirectory(samplDLL);
                if (info != null)
                {
                    if (!StartTlbImp(inputTypeLibPath, samplDLL))
                    {
                        info.Delete(true);
                        logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_TLBIMPERROR"), MessageTypes.Error,
                            MessageSource.Parser));
                        return "";
                    }

                    // Only the first .dll is used and recorded for deletion; any others stay in
                    // the folder until the controller removes the whole folder.
                    FileInfo[] fi = info.GetFiles("*.dll");

                    if (fi.Length >= 1)
                    {
                        samplDLL = fi[0].FullName;

                        _filesToBeDeleted.Add(fi[0]);

                        return samplDLL;
                    }
                    info.Delete(true);
                }
            }
            logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_TLBIMPCONVERTERROR"), MessageTypes.Error, MessageSource.Parser));

            return samplDLL;

        }

        /// <summary>
        /// ReflectionTypeLoadException.Types holds null wherever a type failed to load, and those
        /// entries are dropped. For example, [A, null, B] gives [A, B], while an all-null array
        /// gives null rather than an empty array.
        /// </summary>
        private Type[] GetAvalableTypes(Assembly cAssembly)
        {
            Type[] types;
            try
            {
                types = cAssembly.GetTypes();
                return types;
            }
            catch (ReflectionTypeLoadException e)
            {
                logWriter.WriteMessage(new CAIMessage(Settings.GetString("IDS_DEPENDENCYPROBLEM"), MessageTypes.Warning,
                    MessageSource.Parser));
                List<Type> tcol = new List<Type>();
                foreach (Type t in e.Types)
                    if (t != null)    // Damn; fail to find dependencies => types array has [null,null,...]
                        tcol.Add(t);
                if (tcol.Count == 0)
                    return null;
                return tcol.ToArray();
            }
        }

        /// <summary>
        /// Locates tlbimp.exe through the .NET Framework registry key. It tries the
        /// sdkInstallRootv2.0 path first and sdkInstallRootv1.1 only when no Bin\tlbimp.exe exists
        /// under the first. A missing registry value makes GetValueKind throw, which is logged and
        /// leads to false.
        /// </summary>
        private bool StartTlbImp(string inputTypeLibPath, string result)
        {
            RegistryValueKind valueKind;
            RegistryKey frameworkKey = null;

            try
            {
                frameworkKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETFramework");

                if (frameworkKey == null)
                {
                    return false;
                }
                
                valueKind = frameworkKey.GetValueKind("sdkInstallRootv2.0");
                if (valueKind != RegistryValueKind.String
                    && valueKind != RegistryValueKind.ExpandString)
                {
                    return false;
                }

                // The path is joined directly with Bin\tlbimp.exe, so it must end with a
                // backslash: C:\SDK\ gives C:\SDK\Bin\tlbimp.exe.
                string sSDKInstallationPath = (string)frameworkKey.GetValue("sdkInstallRootv2.0");
                if (sSDKInstallationPath == null)
                {
                    return false;
                }
                if (!File.Exists(sSDKInstallationPath + @"Bin\tlbimp.exe"))
                {
                    valueKind = frameworkKey.GetValueKind("sdkInstallRootv1.1");
                    if (valueKind != RegistryValueKind.String
                        && valueKind != RegistryValueKind.ExpandString)
                    {
                        return false;
                    }

                    sSDKInstallationPath = (string)frameworkKey.GetValue("sdkInstallRootv1.1");
                    if (sSDKInstallationPath == null)
                    {
                        return false;
                    }
                    if (!File.Exists(sSDKInstallationPath + @"Bin\tlbimp.exe"))
                    {
                        return false;
                    }
                }


                Process tlbimpProcess = new Process();
                // Quotes are stripped from the type library path and it is wrapped in one pair, so
                // a path with spaces passes as a single argument. The working directory is the
                // temporary folder, which is where ConvertComToAssembly looks for the generated
                // .dll.
                tlbimpProcess.StartInfo = new ProcessStartInfo(sSDKInstallationPath + @"Bin\tlbimp.exe", "\"" + inputTypeLibPath.Replace("\"", "") + "\"");
                tlbimpProcess.StartInfo.WorkingDirectory = result;
                tlbimpProcess.StartInfo.RedirectStandardOutput = true;
                tlbimpProcess.StartInfo.CreateNoWindow = true;
                tlbimpProcess.StartInfo.UseShellExecute = false;
                // Output is read asynchronously, line by line, into the log. The handler is
                // attached before Start, and BeginOutputReadLine is called after it.
                tlbimpProcess.OutputDataReceived += new DataReceivedEventHandler(tlbimp_OutputDataReceived);
                tlbimpProcess.Start();
                tlbimpProcess.BeginOutputReadLine();
                // Returns true once the tool has exited, whatever its exit code;
                // ConvertComToAssembly judges success by whether a .dll appeared.
                tlbimpProcess.WaitForExit();
                tlbimpProcess.Close();

                return true;
            }
            catch (Exception e)
            {
                logWriter.WriteException(e);
            }
            finally
            {
                // The registry key is closed on every path out of the method, including the early
                // false returns.
                if (frameworkKey != null)
                    frameworkKey.Close();
            }

            return false;

        }

        /// <summary>
        /// Every non-empty line of tlbimp output, informational or not, is logged as an Error with
        /// a "TlbImp: " prefix. The final null Data that marks the end of the stream is skipped.
        /// </summary>
        private void tlbimp_OutputDataReceived(object sendingProcess, DataReceivedEventArgs outLine)
        {
            if (outLine.Data != null && outLine.Data != "")
            {
                logWriter.WriteMessage(new CAIMessage("TlbImp: " + outLine.Data, MessageTypes.Error,
                    MessageSource.Parser));
            }
        }

    }
}
