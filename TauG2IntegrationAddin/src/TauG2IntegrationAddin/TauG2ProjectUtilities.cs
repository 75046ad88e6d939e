/*
 * Connects the Visual Studio solution to Tau settings and drives a Tau studio instance. Static
 * helpers find the relevant Visual Studio project: the active document's project, a project by
 * name, or the first in the solution. Three static string fields cache the Tau project path,
 * workspace path and instance PID, which are stored as project globals through GlobalVariables.
 * Getters read a global only while its cache is empty, and setters write both, so one cached value
 * is shared by all projects. The remaining methods open or create a Tau project and workspace
 * through the studio access interface.
 */
using System;
using Microsoft.VisualStudio.CommandBars;
using StudioAccessTypeLib;
using Microsoft.Win32;
using System.Windows.Forms;

namespace TauG2IntegrationAddin
{
    class TauG2ProjectUtilities
    {
        //--------------------------------------------------------
        // Get Project type
        //
        public enum ProjLanguage { Unknown, CPP, CSharp };
        //
        public static ProjLanguage GetActiveProjectType(EnvDTE._DTE dte)
        {
            try
            {
                // Only the first project in the solution is checked, because DTE collections are
                // 1-based; any exception while reading it yields Unknown.
                EnvDTE.Project prj = dte.Solution.Projects.Item(1);
                string vsprjguid = prj.Kind;
                // The kind GUID is compared as an exact string, braces and upper case included:
                // the first GUID returns CPP, the second CSharp, anything else Unknown.
                switch (vsprjguid)
                {
                    case "{8BC9CEB8-8B4A-11D0-8D11-00A0C91BC942}":
                        return ProjLanguage.CPP;
                    case "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}":
                        return ProjLanguage.CSharp;
                    default:
                        return ProjLanguage.Unknown;
                }
            }
            catch (Exception) { return ProjLanguage.Unknown; }
        }

  //--------------------------------------------------------
        // Get Project for Active Document
        public static EnvDTE.Project GetActiveDocumentProject(EnvDTE._DTE dte)
        {
            try
            {
                // With no active document, or a document without a project item, this dereference
                // throws, and the empty catch moves on to the fallback below.
                return dte.ActiveDocument.ProjectItem.ContainingProject;
            }
            catch (Exception) { }
            try
            {
                // The fallback applies only when the solution holds exactly one project, so with
                // several projects and no active document the result is null.
                if (dte.Solution.Projects.Count == 1)
                    return dte.Solution.Projects.Item(1);
            }
            catch (Exception) { }
            return null;
        }
        //
        public static EnvDTE.Project GetProjectByName(EnvDTE._DTE dte, string name)
        {
            try
            {
                EnvDTE.Projects prjs = dte.Solution.Projects;
                // The index runs from 1 to Count inclusive because DTE collections are 1-based;
                // the first project whose FullName equals name exactly (case-sensitive) wins, and
                // null is returned if none matches or enumeration throws.
                for (int i = 1; i <= prjs.Count; i++)
                {
                    EnvDTE.Project prj = prjs.Item(i);
                    if (prj.FullName == name)
                        return prj;
                }
            }
            catch (Exception) { }
            return null;
        }

        //
        public static bool GetMSVSProjectAndSolutionPaths(EnvDTE._DTE dte, out string Sln_path, out string Proj_path)
        {
            // Both outputs start empty so callers see defined values on failure; if the solution
            // path is read but the project lookup throws, Sln_path keeps its value while false is
            // returned.
            Sln_path = Proj_path = "";
            try
            {
                Sln_path = dte.Solution.FullName;
                // Only the first project is used, whatever document is active.
                EnvDTE.Project prj = dte.Solution.Projects.Item(1);
                Proj_path = prj.FullName;
            }
            catch (Exception) { return false; }
            return true;
        }


        // Tau Project
        //
        static string _TAU_ProjPath = ""; // for compatability with old Add-ins we need to remember Tau Project path
        //
        static string _TAU_WrkPath = "";  // ... and Tau Workspace path
        //
        //
        // Using TauPid from GlobalVariables
        static string _TAU_Pid = ""; // for compatability with old Add-ins we keep TauPid localy
        //
        public static string GetTauProjectForActiveDocument(EnvDTE._DTE dte)
        {
            // An empty cache means not loaded: an empty global causes a fresh lookup on every
            // call, while a non-empty cached path is returned without consulting the globals
            // again, whatever project is active.
            if (_TAU_ProjPath == "")
            {
                // load from Project globals
                _TAU_ProjPath = GlobalVariables.Get(dte, GetActiveDocumentProject(dte), "TauProjectLocation");
            }
            return _TAU_ProjPath;
        }
        //
        public static string GetTauProject(EnvDTE._DTE dte, EnvDTE.Project proj)
        {
            // This shares the cache with the active-document getter, so proj is only consulted
            // while the cached path is empty.
            if (_TAU_ProjPath == "")
            {
                // load from Project globals
                _TAU_ProjPath = GlobalVariables.Get(dte, proj, "TauProjectLocation");
            }
            return _TAU_ProjPath;
        }

        //
        public static void SetTauProjectForActiveDocument(EnvDTE._DTE dte, string val)
        {
            // The cache is set first, so later getters return val without reading the globals
            // back.
            _TAU_ProjPath = val;
            // save in Project globals
            GlobalVariables.Set(dte, GetActiveDocumentProject(dte), "TauProjectLocation", val);
        }
        //
        public static void SetTauProject(EnvDTE._DTE dte, EnvDTE.Project proj, string val)
        {
            _TAU_ProjPath = val;
            // save in Project globals
            GlobalVariables.Set(dte, proj, "TauProjectLocation", val);
        }

        //
        // Tau Workspace
        //
        public static string GetTauWorkspaceForActiveDocument(EnvDTE._DTE dte)
        {
            // The workspace cache follows the same rule as the project path: it is loaded from the
            // TauWorkspaceLocation global only while empty.
            if (_TAU_WrkPath == "")
            {
                // load from Project globals
                _TAU_WrkPath = GlobalVariables.Get(dte, GetActiveDocumentProject(dte), "TauWorkspaceLocation");
            }
            return _TAU_WrkPath;
        }
        //
        public static string GetTauWorkspace(EnvDTE._DTE dte, EnvDTE.Project proj)
        {
            if (_TAU_WrkPath == "")
            {
                // load from Project globals
                _TAU_WrkPath = GlobalVariables.Get(dte, proj, "TauWorkspaceLocation");
            }
            return _TAU_WrkPath;
        }
        //
        public static void SetTauWorkspaceForActiveDocument(EnvDTE._DTE dte, string val)
        {
            _TAU_WrkPath = val;
            // save in Project globals
            GlobalVariables.Set(dte, GetActiveDocumentProject(dte), "TauWorkspaceLocation", val);
        }
        //
        public static void SetTauWorkspace(EnvDTE._DTE dte, EnvDTE.Project proj, string val)
        {
            // As with the project path, setting a value for one project replaces the single cached
            // workspace used by every getter.
            _TAU_WrkPath = val;
            // save in Project globals
            GlobalVariables.Set(dte, proj, "TauWorkspaceLocation", val);
        }

        //
        // For compatibility with old Add-ins we keep Instance PID in project globals
        //
        public static string GetTauInstancePidForActiveDocument(EnvDTE._DTE dte)
        {
            // The PID is kept as a string; an empty value means unknown and triggers a reload from
            // the TauPid global on each call until a value is found.
            if (_TAU_Pid == "")
            {
                // load from Project globals
                _TAU_Pid = GlobalVariables.Get(dte, GetActiveDocumentProject(dte), "TauPid");
            }
            return _TAU_Pid;
        }
        //
        public static string GetTauInstancePid(EnvDTE._DTE dte, EnvDTE.Project proj)
        {
            if (_TAU_Pid == "")
            {
                // load from Project globals
                _TAU_Pid = GlobalVariables.Get(dte, proj, "TauPid");
            }
            return _TAU_Pid;
        }
        //
        public static void SetTauInstancePidForActiveDocument(EnvDTE._DTE dte, string val)
        {
            _TAU_Pid = val;
            // save in Project globals
            GlobalVariables.Set(dte, GetActiveDocumentProject(dte), "TauPid", val);
        }
        //
        public static void SetTauInstancePid(EnvDTE._DTE dte, EnvDTE.Project proj, string val)
        {
            _TAU_Pid = val;
            // save in Project globals
            GlobalVariables.Set(dte, proj, "TauPid", val);
        }
        //
        public static void ResetTauInstancePidForActiveDocument(EnvDTE._DTE dte)
        {
            // Both the cache and the global are cleared, so the next getter reloads from the
            // globals instead of returning the old PID.
            _TAU_Pid = "";
            // save in Project globals
            GlobalVariables.Reset(dte, GetActiveDocumentProject(dte), "TauPid");
        }
        //
        public static void ResetTauInstancePid(EnvDTE._DTE dte, EnvDTE.Project proj)
        {
            _TAU_Pid = "";
            // save in Project globals
            GlobalVariables.Reset(dte, proj, "TauPid");
        }
        //

        //---------------------------
        // Combined Tau Project and Workspace
        //
        public static bool GetTauProjectAndWorkspace(EnvDTE._DTE dte, out string project, out string workspace)
        {
            project = GetTauProjectForActiveDocument(dte);
            workspace = GetTauWorkspaceForActiveDocument(dte);
            // The call succeeds if at least one path is known; the missing one is derived by
            // swapping the last letter of the other's extension.
            if (project.Length == 0 && workspace.Length == 0)
                return false;
            if (workspace.Length == 0)
            {
                if (!project.EndsWith(".ttp"))
                    return false;
                // Example: C:\m\a.ttp drops its final 'p' and gains 'w', giving C:\m\a.ttw; a
                // project path with any other extension makes the call fail.
                workspace = project.Substring(0, project.Length-1) + 'w';
            }
            if (project.Length == 0)
            {
                if (!workspace.EndsWith(".ttw"))
                    return false;
                // Mirror case: a.ttw becomes a.ttp. Because an empty workspace was filled above,
                // this branch runs only when the project path alone is missing.
                project = workspace.Substring(0, workspace.Length-1) + 'p';
            }
            // Derived paths are only returned; neither the cache nor the globals are updated here.
            return true;
        }
        //
        public static void SetTauProjectAndWorkspace(EnvDTE._DTE dte, string project, string workspace)
        {
            // The project is saved before the workspace, and both go to the active document's
            // project.
            SetTauProjectForActiveDocument(dte, project);
            SetTauWorkspaceForActiveDocument(dte, workspace);
        }

        //
        //--------------------------------------------------------
        //
        //---------------------------------------
        // open tau project invoked from outside
        //
        public static bool OpenTauProject(ITtdStudioAccess instance, string strTauProject, string strTauWorkspace,
                                          bool bCreateProject, bool bSilent)

        {
            // A null instance returns false without a message, even when bSilent is false.
            if (instance == null)
                return false;
            //---------------------------
            strTauProject = strTauProject.Replace('/', '\\');
            // Both paths are converted to backslashes before the exact string comparisons below
            // with paths reported by the instance.
            strTauWorkspace = strTauWorkspace.Replace('/', '\\');
            // 
            // Open Workspace and Project
            //
            try
            {
                //
                // Open/New WS
                //
                try
                {
                    string wrk = "";
                    // If reading the current workspace path throws, wrk stays empty and
                    // OpenWorkspace is tried.
                    try { wrk = instance.GetWorkspace().GetPath(); }
                    catch (Exception) { }
                    // The workspace is reopened only when the current path differs exactly from
                    // the requested one.
                    if (wrk != strTauWorkspace)
                        instance.OpenWorkspace(strTauWorkspace);
                }
                catch (Exception)
                {
                    // Any failure in the open step falls back to creating a workspace at that
                    // path; if that also throws, the outer catch reports failure.
                    instance.NewWorkspace(strTauWorkspace);
                }
                ITtdWorkspace wsp = instance.GetWorkspace();
                //
                // Add/Set PR and model from PR to activate tracer
                //
                try
                {
                    string prj = "";
                    try { prj = wsp.GetActiveProject().GetPath(); }
                    catch (Exception) { }
                    // A project already in the workspace is made active; otherwise OpenProject is
                    // called with the path.
                    if (prj != strTauProject)
                    {
                        ITtdProject project = wsp.GetProject(strTauProject);
                        if (project != null)
                            wsp.SetActiveProject(project);
                        else
                            instance.OpenProject(strTauProject);
                    }
                }
                catch (Exception e)
                {
                    // With bCreateProject set, a failure to activate or open the project is
                    // ignored and the method still returns true; otherwise the exception is
                    // rethrown to the outer handler.
                    if (!bCreateProject)
                        throw e;
                }
            }
            catch (Exception) // Could not open workspace and/or project
            {
                // bSilent only suppresses the message box; the result is false either way.
                if (!bSilent)
                    MessageBox.Show("Could not open Tau project!");
                return false;
            }
            return true;
        }

        //
        public static bool CreateNewProject(ITtdStudioAccess instance, bool bCSmode, 
                                            out string strTauProject, out string strTauWorkspace)
        {
            strTauProject = strTauWorkspace = "";
            //
            try
            {
                // The model of the workspace's active project is read right after the command, so
                // any failure there returns false without a message.
                instance.ExecuteNamedCommand("New.Project");
                U2ModelAccessTypeLib.ITtdModel mdl = (U2ModelAccessTypeLib.ITtdModel) 
                                                      instance.GetWorkspace().GetActiveProject().GetModel();
                //
                Array par = Array.CreateInstance(typeof(object), 1);
                // The agent receives a one-element object array holding C# or C++, depending on
                // bCSmode, boxed into vpar so it can be passed by reference.
                par.SetValue(bCSmode ? "C#" : "C++", 0);
                object vpar = par;
                try
                {
                    TauG2ConnectUtilities.InvokeAgent("@TTDAgent@ActivateCGAddins", mdl, (U2ModelAccessTypeLib.ITtdEntity)mdl, ref vpar);
                }
                catch (Exception e)
                {
                    // Unlike other failures in this method, an agent failure is shown to the user
                    // with the full exception text before false is returned.
                    System.Windows.Forms.MessageBox.Show(e.ToString(), "Elvator Tau Integration Add-in", System.Windows.Forms.MessageBoxButtons.OK);
                    return false;
                }
                //
                ITtdWorkspace wsp = instance.GetWorkspace();
                // Paths are read only after the agent succeeds, so non-empty outputs mean the
                // method returned true.
                strTauWorkspace = wsp.GetPath();
                strTauProject = wsp.GetActiveProject().GetPath();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        //
    }
    //
}
