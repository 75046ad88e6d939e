// Stand-in for StudioAccessTypeLib, the modelling tool's studio automation API (a COM type library
// that comes only with the tool), and for the running studio behind it. It has only the members the
// add-in calls. Workspaces (.ttw) and projects (.ttp) are kept in memory per path, with their files on
// disk; each project has its own model. A running studio registers itself in the running object table
// as "!Elvator Tau:<pid>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using RunningObjectTable;
using U2ModelAccessTypeLib;

namespace StudioAccessTypeLib
{
    public interface ITtdStudioAccess
    {
        ITtdWorkspace GetWorkspace();
        void OpenWorkspace(string path);
        void NewWorkspace(string path);
        void OpenProject(string path);
        void ExecuteNamedCommand(string name);
    }

    public interface ITtdWorkspace
    {
        string GetPath();
        ITtdProject GetActiveProject();
        ITtdProject GetProject(string path);
        void SetActiveProject(ITtdProject project);
    }

    public interface ITtdProject
    {
        string GetPath();
        object GetModel();
    }

    public class TtdProject : ITtdProject
    {
        string m_strPath;
        TtdModel m_cModel;

        public TtdProject(string path)
        {
            m_strPath = path;
            m_cModel = new TtdModel();
        }

        public string GetPath() { return m_strPath; }
        public object GetModel() { return m_cModel; }
    }

    /// <summary>
    /// Its file lists the paths of its projects, one a line.
    /// </summary>
    public class TtdWorkspace : ITtdWorkspace
    {
        string m_strPath;
        List<ITtdProject> m_lProjects = new List<ITtdProject>();
        ITtdProject m_cActiveProject;

        public TtdWorkspace(string path)
        {
            m_strPath = path;
        }

        public string GetPath() { return m_strPath; }
        public ITtdProject GetActiveProject() { return m_cActiveProject; }
        public void SetActiveProject(ITtdProject project) { m_cActiveProject = project; }

        public ITtdProject GetProject(string path)
        {
            return m_lProjects.Find(delegate(ITtdProject p) { return TtdStudioAccessClass.SamePath(p.GetPath(), path); });
        }

        /// <summary>
        /// Adds the project, makes it the active one and writes the file.
        /// </summary>
        public void AddProject(ITtdProject project)
        {
            if (GetProject(project.GetPath()) == null)
                m_lProjects.Add(project);
            m_cActiveProject = project;
            File.WriteAllLines(TtdStudioAccessClass.Key(m_strPath), m_lProjects.ConvertAll(delegate(ITtdProject p) { return p.GetPath(); }).ToArray());
        }
    }

    /// <summary>
    /// A running studio with at most one open workspace. Its process id is a number of its own, so that
    /// several studios can run side by side in one host. Paths compare as on Windows, either separator
    /// alike.
    /// </summary>
    public class TtdStudioAccessClass : ITtdStudioAccess
    {
        static int s_nNextPid = System.Diagnostics.Process.GetCurrentProcess().Id;
        /// <summary>What the tool made of each file it opened or wrote, by full path.</summary>
        static Dictionary<string, object> s_mapOpened = new Dictionary<string, object>();

        string m_strFolder;
        TtdWorkspace m_cWorkspace;
        int m_nPid;
        int m_nRotCookie;

        /// <summary>
        /// Starts the studio; its new-project flow puts new files in the folder.
        /// </summary>
        public TtdStudioAccessClass(string folder)
        {
            m_strFolder = folder;
            m_nPid = s_nNextPid++;
            IRunningObjectTable rot;
            IMoniker moniker;
            Ole32.GetRunningObjectTable(0, out rot);
            Ole32.CreateItemMoniker("!", "Elvator Tau:" + m_nPid, out moniker);
            m_nRotCookie = rot.Register(0, this, moniker);
        }

        public int Pid { get { return m_nPid; } }

        /// <summary>
        /// The studio ends: it leaves the running object table.
        /// </summary>
        public void Exit()
        {
            IRunningObjectTable rot;
            Ole32.GetRunningObjectTable(0, out rot);
            rot.Revoke(m_nRotCookie);
        }

        public ITtdWorkspace GetWorkspace() { return m_cWorkspace; }

        public void OpenWorkspace(string path)
        {
            m_cWorkspace = Opened(path, delegate { return new TtdWorkspace(path); });
        }

        public void NewWorkspace(string path)
        {
            File.WriteAllText(Key(path), "");
            s_mapOpened.Remove(Key(path));
            OpenWorkspace(path);
        }

        public void OpenProject(string path)
        {
            if (m_cWorkspace == null)
                throw new InvalidOperationException("No workspace is open.");
            m_cWorkspace.AddProject(Opened(path, delegate { return new TtdProject(path); }));
        }

        /// <summary>
        /// "New.Project" stands for the tool's new-project flow: a new project in the studio's folder,
        /// in a new workspace there when none is open, made the active project.
        /// </summary>
        public void ExecuteNamedCommand(string name)
        {
            if (name != "New.Project")
                throw new ArgumentException("Unknown command " + name);
            if (m_cWorkspace == null)
                NewWorkspace(Path.Combine(m_strFolder, "Workspace.ttw"));
            int n = 1;
            while (File.Exists(Path.Combine(m_strFolder, "Project" + n + ".ttp")))
                n++;
            string path = Path.Combine(m_strFolder, "Project" + n + ".ttp");
            File.WriteAllText(path, "");
            OpenProject(path);
        }

        /// <summary>
        /// The file must exist, as the tool can open only what is on disk.
        /// </summary>
        T Opened<T>(string path, Func<T> open) where T : class
        {
            string key = Key(path);
            if (!File.Exists(key))
                throw new FileNotFoundException("Cannot open " + path, path);
            if (!s_mapOpened.ContainsKey(key))
                s_mapOpened[key] = open();
            return (T)s_mapOpened[key];
        }

        public static string Key(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
        }

        public static bool SamePath(string a, string b)
        {
            return Key(a) == Key(b);
        }
    }
}
