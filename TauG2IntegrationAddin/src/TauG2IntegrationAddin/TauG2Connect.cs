/*
 * Connects Visual Studio to running Tau instances found in the COM Running Object Table and adds
 * three named commands, a command bar and debugger, solution and document event hooks.
 * OnConnection wires everything up, and Exec dispatches commands from the menu, the command bar
 * sinks and the break-mode sink. Import/Update uses CTauSelector to choose or start an instance
 * and records its pid for the active document. It then opens or creates the Tau project and has
 * TauG2ConnectUtilities find or create the model package tagged with the Visual Studio project
 * path before invoking an import or update agent. Locate passes the current file, line and column
 * to a Tau agent and shows whatever entity it returns. The trace dialog edits the shared
 * CTauG2DbgExecutableAccess singleton and applies it to the debugged program on a worker thread.
 */
using System;
using System.Collections;
using Extensibility;
using EnvDTE;
using EnvDTE80;

using StudioAccessTypeLib;      // ITtdStudioAcess, ITtdWorkspace, ITtdProject
using U2ModelAccessTypeLib;     // ITtdModel, ITtdEntities
using System.Windows.Forms;
using System.Threading;         // Thread
using Microsoft.VisualStudio.CommandBars;
using System.Collections.Generic;

namespace TauG2IntegrationAddin
{
    #region class TauG2Connect

    /// <summary>
    /// The add-in's start: Visual Studio creates it from the registration file, connects it and sends
    /// it its named commands, which reach Exec as "TauG2IntegrationAddin.TauG2Connect.&lt;name&gt;".
    /// </summary>
    public class TauG2Connect : IDTExtensibility2, IDTCommandTarget
    {
        /// <summary>
        /// QueryStatus and Exec compare against full command names, which are this prefix plus the
        /// short name registered in AddCommand; Exec's case labels are constant concatenations of
        /// it.
        /// </summary>
        private const string CommandPrefix = "TauG2IntegrationAddin.TauG2Connect.";

        /// <summary>
        /// Set in OnConnection; VSDTE, AddCommand and every helper that takes the DTE depend on
        /// OnConnection having run first.
        /// </summary>
        private DTE2 m_applicationObject;
        private AddIn m_addInInstance;
        /// <summary>
        /// Autolocate starts off on each connection and is flipped only by ToggleAutolocate.
        /// </summary>
        private bool m_bToggleTrace = false;

        /// <summary>
        /// Created in OnConnection and deleted in OnDisconnection, so the bar exists only while the
        /// add-in is connected.
        /// </summary>
        private CommandBar m_commandBar;
        private CommandBarButton m_traceButton;
        private CommandBarButton m_seqDiagButton;
        /// <summary>
        /// The sinks are held in fields so the objects the button click delegates point at live as
        /// long as the add-in.
        /// </summary>
        private CCommandBarTraceEventsSink m_traceSink;
        private CCommandBarSeqDiagTraceEventsSink m_seqDiagSink;

        // The event objects are kept, or their handlers would go with them.
        private DebuggerEvents m_debuggerEvents;
        private SolutionEvents m_solutionEvents;
        private DocumentEvents m_documentEvents;
        private CDebuggerEventsSink m_debuggerSink;
        private CSolutionEventSink m_solutionSink;
        private CDocumentEventSink m_documentSink;

        public TauG2Connect()
        {
        }

        /// <summary>
        /// Exposes the same DTE2 object through the _DTE interface that CTauSelector and the
        /// utility helpers take.
        /// </summary>
        public EnvDTE._DTE VSDTE
        {
            get { return m_applicationObject; }
        }

        /// <summary>
        /// On: every debugger break locates the source selection in Tau.
        /// </summary>
        public bool ToggleTrace
        {
            get { return m_bToggleTrace; }
            set { m_bToggleTrace = value; }
        }

        /// <summary>
        /// Order matters: commands first, then the bar and its buttons, then the event hooks, and
        /// last the command-window hookup that SendCommandToExecutable needs before it can reach
        /// the debugged program.
        /// </summary>
        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            m_applicationObject = (DTE2)application;
            m_addInInstance = (AddIn)addInInst;

            AddCommand("ImportOrUpdateProject", "Import/Update Tau Project", "Imports the project into its Tau model, or updates the model");
            AddCommand("LocateInTau", "Locate in Tau", "Shows the model element of the source selection in Tau");
            AddCommand("ToggleAutolocate", "Toggle Autolocate", "Locates in Tau on every debugger break");

            CommandBars commandBars = (CommandBars)m_applicationObject.CommandBars;
            // The bar is added as temporary on every connection, and OnDisconnection removes it
            // again with Delete.
            m_commandBar = commandBars.Add("Elvator Tau", MsoBarPosition.msoBarTop, Type.Missing, true);
            m_traceSink = new CCommandBarTraceEventsSink(this);
            m_traceButton = AddButton("Autolocate", "Toggles locating in Tau on every debugger break");
            // A click on this button goes through the sink to Exec with the ToggleAutolocate
            // command, so the button and the menu command take the same path.
            m_traceButton.Click += new _CommandBarButtonEvents_ClickEventHandler(m_traceSink.OnClick);
            m_seqDiagSink = new CCommandBarSeqDiagTraceEventsSink(this);
            m_seqDiagButton = AddButton("Trace Settings", "Sequence diagram trace and log file of the debugged program");
            m_seqDiagButton.Click += new _CommandBarButtonEvents_ClickEventHandler(m_seqDiagSink.OnClick);
            m_commandBar.Visible = true;

            Events events = m_applicationObject.Events;
            m_debuggerSink = new CDebuggerEventsSink(this);
            m_debuggerEvents = events.DebuggerEvents;
            // Every break reaches the sink, which returns at once unless ToggleTrace is on.
            m_debuggerEvents.OnEnterBreakMode += new _dispDebuggerEvents_OnEnterBreakModeEventHandler(m_debuggerSink.OnEnterBreakMode);
            m_solutionSink = new CSolutionEventSink(this);
            m_solutionEvents = events.SolutionEvents;
            m_solutionEvents.BeforeClosing += new _dispSolutionEvents_BeforeClosingEventHandler(m_solutionSink.BeforeClosing);
            m_documentSink = new CDocumentEventSink(this);
            // Passing null subscribes to save events of all documents, not one in particular.
            m_documentEvents = events.get_DocumentEvents(null);
            m_documentEvents.DocumentSaved += new _dispDocumentEvents_DocumentSavedEventHandler(m_documentSink.OnSave);

            // Hands the command window to the debugger-access singleton and resets its trace
            // settings; if this fails, later trace commands show a message and do nothing.
            TauG2ConnectUtilities.SetupDbgExecutableAccess(m_applicationObject);
        }

        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            // Removing with a fresh delegate works because delegates compare equal when target and
            // method match, so each handler added in OnConnection is taken off here.
            m_debuggerEvents.OnEnterBreakMode -= new _dispDebuggerEvents_OnEnterBreakModeEventHandler(m_debuggerSink.OnEnterBreakMode);
            m_solutionEvents.BeforeClosing -= new _dispSolutionEvents_BeforeClosingEventHandler(m_solutionSink.BeforeClosing);
            m_documentEvents.DocumentSaved -= new _dispDocumentEvents_DocumentSavedEventHandler(m_documentSink.OnSave);
            m_traceButton.Click -= new _CommandBarButtonEvents_ClickEventHandler(m_traceSink.OnClick);
            m_seqDiagButton.Click -= new _CommandBarButtonEvents_ClickEventHandler(m_seqDiagSink.OnClick);
            // Deleting the bar also removes the two buttons added to it.
            m_commandBar.Delete();
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }

        public void QueryStatus(string commandName, vsCommandStatusTextWanted neededText, ref vsCommandStatus status, ref object commandText)
        {
            // Only the three commands of this add-in are reported as supported and enabled, and
            // only when no text is asked for; for any other name the status is left unchanged.
            if (neededText == vsCommandStatusTextWanted.vsCommandStatusTextWantedNone &&
                (commandName == CommandPrefix + "ImportOrUpdateProject" || commandName == CommandPrefix + "LocateInTau" ||
                 commandName == CommandPrefix + "ToggleAutolocate"))
            {
                status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
            }
        }

        /// <summary>
        /// An input of true asks for a silent Locate in Tau, as the debugger sink does.
        /// </summary>
        public void Exec(string commandName, vsCommandExecOption executeOption, ref object varIn, ref object varOut, ref bool handled)
        {
            handled = false;
            // Calls with any option other than DoDefault return with handled still false.
            if (executeOption != vsCommandExecOption.vsCommandExecOptionDoDefault)
                return;
            switch (commandName)
            {
                case CommandPrefix + "ImportOrUpdateProject":
                    ImportOrUpdateProject();
                    handled = true;
                    break;
                case CommandPrefix + "LocateInTau":
                    // Only a boxed bool true makes the locate silent; null, a plain object or
                    // false all let message boxes appear.
                    LocateInTau(varIn is bool && (bool)varIn);
                    handled = true;
                    break;
                case CommandPrefix + "ToggleAutolocate":
                    ToggleAutolocate();
                    handled = true;
                    break;
            }
        }

        /// <summary>
        /// The model of the Tau instance recorded for the active document, found without asking the
        /// user; null when there is none.
        /// </summary>
        public ITtdModel GetDeveloperModel()
        {
            // Passing true makes SelectTauInstance look only for the instance recorded for the
            // active document, so this never shows the selection dialog or starts Tau.
            try
            {
                ITtdStudioAccess instance = CTauSelector.SelectTauInstance(VSDTE, true);
                if (instance == null)
                    return null;
                // Any failure along the workspace, project and model chain is caught below and
                // turns into null, which callers treat as Tau not running.
                return (ITtdModel)instance.GetWorkspace().GetActiveProject().GetModel();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Forgets the Tau instance recorded for the active document.
        /// </summary>
        public void DisconnectTau()
        {
            // Called from the solution's BeforeClosing, so the next Import/Update without a
            // recorded pid goes through the selection dialog.
            TauG2ProjectUtilities.ResetTauInstancePidForActiveDocument(VSDTE);
        }

        /// <summary>
        /// Connects to a Tau instance (the recorded one, else the user's choice) and records its pid,
        /// opens the Tau project recorded for the Visual Studio project or creates one, then imports
        /// the Visual Studio project into the model or updates it.
        /// </summary>
        private void ImportOrUpdateProject()
        {
            // With false the user may be shown the dialog or a new instance may be started; null
            // covers cancel as well as failures already reported there.
            ITtdStudioAccess instance = CTauSelector.SelectTauInstance(VSDTE, false);
            if (instance == null)
                return; // cancelled

            // The recorded pid is the text after the last ':' of the table name, so a name ending
            // ":1234" stores "1234"; FindInstanceByPid later matches the suffix ":1234", so the
            // two round-trip.
            String rotString = CTauSelector.FindTauStringByInterface(instance);
            TauG2ProjectUtilities.SetTauInstancePidForActiveDocument(VSDTE, rotString.Substring(rotString.LastIndexOf(':') + 1));

            // Decides which import, update and stereotype GUIDs are used further on: the C# ones
            // for C# projects and the C++ ones for every other type.
            bool bCSmode = TauG2ProjectUtilities.GetActiveProjectType(VSDTE) == TauG2ProjectUtilities.ProjLanguage.CSharp;
            string slnPath, projPath;
            // Only the project path is used below; it is the key that identifies the Visual Studio
            // project inside the Tau model.
            TauG2ProjectUtilities.GetMSVSProjectAndSolutionPaths(VSDTE, out slnPath, out projPath);

            string tauProject, tauWorkspace;
            // Three outcomes: a recorded Tau project is opened; otherwise a new one is created and
            // recorded; if creation fails tauProject becomes null and the error box below is
            // shown.
            if (TauG2ProjectUtilities.GetTauProjectAndWorkspace(VSDTE, out tauProject, out tauWorkspace))
            {
                // A failure to open is told there.
                if (!TauG2ProjectUtilities.OpenTauProject(instance, tauProject, tauWorkspace, false, false))
                    return;
            }
            else if (TauG2ProjectUtilities.CreateNewProject(instance, bCSmode, out tauProject, out tauWorkspace))
            {
                // Recording the new project makes the next Import/Update take the open branch
                // instead of creating again.
                TauG2ProjectUtilities.SetTauProjectAndWorkspace(VSDTE, tauProject, tauWorkspace);
            }
            else
            {
                tauProject = null;
            }

            // When tauProject is null the short-circuit skips the import and goes straight to the
            // error message.
            if (tauProject == null || !TauG2ConnectUtilities.ImportOrUpdateProject(instance, bCSmode, projPath, tauProject))
            {
                MessageBox.Show("Could not import or update the Tau project.",
                    "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Shows the model element of the source selection in Tau; silent (no message boxes) when the
        /// debugger asks.
        /// </summary>
        private void LocateInTau(bool bSilent)
        {
            // On failure GetTextSelectionInfo yields an empty path and line and column 0, and
            // these are passed on unchanged because its return value is not checked.
            string strPath;
            long lLine, lColumn;
            TauG2ConnectUtilities.GetTextSelectionInfo(VSDTE, out strPath, out lLine, out lColumn);
            TauG2ConnectUtilities.NavigateToTau(this, strPath, lLine, lColumn, bSilent);
        }

        /// <summary>
        /// Turns locating on every debugger break on or off.
        /// </summary>
        private void ToggleAutolocate()
        {
            // This is the flag CDebuggerEventsSink reads on every break, so the change takes
            // effect at the next break.
            ToggleTrace = !ToggleTrace;
        }

        /// <summary>
        /// The command exists already when Visual Studio kept it from an earlier start.
        /// </summary>
        private void AddCommand(string name, string buttonText, string tooltip)
        {
            // An empty context array is passed by ref as AddNamedCommand requires.
            object[] contextGUIDS = new object[] { };
            try
            {
                // Only ArgumentException is swallowed, so any other failure propagates out of
                // OnConnection.
                m_applicationObject.Commands.AddNamedCommand(m_addInInstance, name, buttonText, tooltip, true, 59,
                    ref contextGUIDS, (int)vsCommandDisabledFlags.vsCommandDisabledFlagsGrey);
            }
            catch (ArgumentException) { }
        }

        private CommandBarButton AddButton(string caption, string tooltip)
        {
            // The button is added as temporary and given caption-only style, so it shows its text
            // and no icon.
            CommandBarButton button = (CommandBarButton)m_commandBar.Controls.Add(MsoControlType.msoControlButton,
                Type.Missing, Type.Missing, Type.Missing, true);
            button.Caption = caption;
            button.TooltipText = tooltip;
            button.Style = MsoButtonStyle.msoButtonCaption;
            return button;
        }
    }
    #endregion

    #region class CTauSelector

    /// <summary>
    /// Finds Elvator Tau instances in the COM Running Object Table, matches one to the active
    /// document's process id, or lets the user pick or start an instance.
    /// </summary>
    class CTauSelector
    {

        /// <summary>
        /// Only table entries whose display name starts with this text are treated as Tau
        /// instances.
        /// </summary>
        private const string TauROTName = "!Elvator Tau";
        private const string NewTauString = "<New Elvator Tau instance>";

        /// <summary>
        /// With WaitTimeout, the wait for a new instance lasts at most 50 × 200 ms, about 10
        /// seconds.
        /// </summary>
        private const int MaxWaitCount = 50;
        private const int WaitTimeout = 200;

        /// <summary>
        /// Win32 entry points for the Running Object Table and the bind context needed to read
        /// moniker display names.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ole32.dll")]
        public static extern int GetRunningObjectTable(int reserved, out System.Runtime.InteropServices.ComTypes.IRunningObjectTable prot);

        [System.Runtime.InteropServices.DllImport("ole32.dll")]
        public static extern int CreateBindCtx(int reserved,out System.Runtime.InteropServices.ComTypes.IBindCtx ppbc);

        /// <summary>
        /// Enumerates every running moniker one at a time, reads its display name through a fresh
        /// bind context and keeps the live object for each name starting with FilterPrefix, keyed
        /// by that name.
        /// </summary>
        [STAThread]
        static Hashtable GetRunningObjectTable(String FilterPrefix)
        {
            

            Hashtable result = new Hashtable();

            int fetched = 0;

            System.Runtime.InteropServices.ComTypes.IRunningObjectTable rot;
            System.Runtime.InteropServices.ComTypes.IEnumMoniker monikerEnumerator;
            System.Runtime.InteropServices.ComTypes.IMoniker[] monikers = new System.Runtime.InteropServices.ComTypes.IMoniker[1];

            GetRunningObjectTable(0, out rot);
            rot.EnumRunning(out monikerEnumerator);
            monikerEnumerator.Reset();

            // Next returns 0 while a moniker was fetched and a nonzero value at the end of the
            // table, which ends the loop.
            while (monikerEnumerator.Next(1, monikers, new IntPtr(fetched)) == 0)
            {
                System.Runtime.InteropServices.ComTypes.IBindCtx bindCtx;
                CreateBindCtx(0, out bindCtx);
                string displayName;
                monikers[0].GetDisplayName(bindCtx, null, out displayName);

                if (displayName.StartsWith(FilterPrefix))
                {
                    Object comObject;
                    rot.GetObject(monikers[0], out comObject);
                    // Keyed by display name, so two entries with the same name leave only the
                    // later object.
                    result[displayName] = comObject;
                }

            }

            return result;
        }

        /// <summary>
        /// Matches on the suffix ":" + pid; pid "42" matches a name ending ":42" but not one ending
        /// ":142". The first match is returned, and any exception, such as a failed cast, gives
        /// null.
        /// </summary>
        static ITtdStudioAccess FindInstanceByPid(Hashtable instances, String pid)
        {
            String pidendString = ":";
            pidendString += pid;
            try
            {
                IDictionaryEnumerator enumerator = instances.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    String rotString = (String)enumerator.Key;
                    if (rotString.EndsWith(pidendString))
                    {
                        return (ITtdStudioAccess)enumerator.Value;
                    }
                }
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Takes a fresh snapshot of the table on every call, so it only sees instances running
        /// now.
        /// </summary>
        public static ITtdStudioAccess FindTauByPid(String pid)
        {
            Hashtable instances = GetRunningObjectTable(TauROTName);
            return FindInstanceByPid(instances, pid);
        }

        /// <summary>
        /// Finds the table name of a given instance by reference comparison against a fresh
        /// snapshot; returns null when no entry matches or enumeration throws.
        /// </summary>
        public static String FindTauStringByInterface(ITtdStudioAccess tau)
        {
            Hashtable instances = GetRunningObjectTable(TauROTName);
            try
            {
                IDictionaryEnumerator enumerator = instances.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (tau == (ITtdStudioAccess)enumerator.Value)
                    {
                        return (String)(enumerator.Key);
                    }
                }
            }
            catch (Exception) { }
            return null;
        }

        /*
         * Gets a reference to ITtdStudioAccess. First tries to get the reference from the
         * Tau process owning the model in the active window. If that fails then it shows the
         * Tau selection dialog box giving the user the opportunity to select a Tau Developer
         * instance and return a reference to ITtdStudioAccess. It is also possible for the
         * user to spawn a new Tau Developer instance.
         */
        public static ITtdStudioAccess SelectTauInstance(EnvDTE._DTE dte, bool PidOnly)
        {
            // One snapshot serves both the pid lookup and the choice list, and its count is later
            // compared with a new snapshot to detect a started instance.
            Hashtable instances = GetRunningObjectTable(TauROTName);
            Hashtable instancesMap = new Hashtable(); // Maps choice to Tau interface.
            ITtdStudioAccess Result;

            // Gets the PID of the active document
            String pid = TauG2ProjectUtilities.GetTauInstancePidForActiveDocument(dte);

            // An empty pid means no instance is recorded for the active document.
            if (pid != "")
            {
                // Try to find PID among the running Tau processes
                Result = FindInstanceByPid(instances, pid);
                // A recorded pid with no running instance is cleared, so later calls do not search
                // for it again.
                if (Result == null)
                {
                    // Cancel – NB: this will trigger the Tau selection dialog box!
                    TauG2ProjectUtilities.ResetTauInstancePidForActiveDocument(dte);
                }
                else return Result;
            }

            // Callers that must not prompt the user stop here when no recorded instance was found.
            if (PidOnly)
                return null;

            // Sequence the choices presented in dialog box...
            ArrayList choices = new ArrayList();
            // instancesMap maps each dialog text to its instance; the new-instance entry maps to
            // null, which later sends the code down the launch path.
            instancesMap[NewTauString] = null; // New Tau Developer instance choice shows in combobox list
            // always, even when there are no already running instances.
            choices.Add(NewTauString);
            IDictionaryEnumerator enumerator = instances.GetEnumerator();
            
            while (enumerator.MoveNext())
            {
                try
                {
                    String rotString = (String)enumerator.Key;
                    ITtdStudioAccess tau = enumerator.Value as ITtdStudioAccess;
                    // Shows the active project's path, falls back to the workspace path when that
                    // is empty, and leaves the text empty if either call throws.
                    String projName = "";
                    try
                    {
                        projName = tau.GetWorkspace().GetActiveProject().GetPath();
                        if (projName == "")
                            projName = tau.GetWorkspace().GetPath();
                    }
                    catch (Exception) { }

                    String cmd;

                    // Example: "!Elvator Tau:42" gives "Elvator Tau". A name with no ':' throws
                    // here, and that instance is left out of the list.
                    cmd = rotString.Substring(1, rotString.IndexOf(':') - 1);
                    // Without a project or workspace path the entry shows only the instance's
                    // name.
                    if (projName != "")
                        cmd += " : " + projName;

                    choices.Add(cmd);
                    // The dialog hands back the chosen text, so this map is what turns the choice
                    // into an instance.
                    instancesMap[cmd] = enumerator.Value;
                }
                catch (Exception) { }
            }

            // Ask the user to pick a Tau...
            CTauSelectDialog dlgSelector = new CTauSelectDialog((String[])choices.ToArray(typeof(String)));

            // Only OK goes on; closing or cancelling the dialog returns null.
            dlgSelector.ShowDialog();
            if (dlgSelector.DialogResult != DialogResult.OK)
                return null;

            // Already a running Tau selected ?
            Result = instancesMap[dlgSelector.SelectedString] as ITtdStudioAccess;
            // A running instance was chosen; the launch path is only for the new-instance entry.
            if (Result != null)
            {
                return Result;
            }

            // Get instance from registry
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // Assigned only inside the try below, whose catch returns, so it always holds a path
            // once Start is reached.
            String FileName;

            {
                // Create a new instance of Tau Developer...
                try
                {
                    String regkeyname;
                    // Builds "SOFTWARE\Elvator\Tau\4.2". OpenSubKey returns null for a missing
                    // key, so GetValue throws and the catch below reports Tau as not installed.
                    regkeyname = "SOFTWARE\\Elvator\\Tau\\" + TauG2.VersionInfo.MajorNumber + '.' + TauG2.VersionInfo.MinorNumber;
                    Microsoft.Win32.RegistryKey regkey =
                       Microsoft.Win32.Registry.LocalMachine;
                    // Looks under HKEY_LOCAL_MACHINE for the versioned key that holds
                    // ExecutablesDirectory.
                    regkey = regkey.OpenSubKey(regkeyname);
                    FileName = (String)regkey.GetValue("ExecutablesDirectory");
                    regkey.Close();
                    // The executable name is appended to the directory read from the registry.
                    FileName += @"\vcs.exe";
                    //This will cause an exception when used on a machine wo Tau
                }
                catch (Exception)
                {
                    MessageBox.Show("Elvator Tau is not installed.", 
                        "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                    return null;
                }

            }

            // Output is not redirected; the process only has to start and register itself in the
            // table.
            p.StartInfo.RedirectStandardOutput = false;
            p.StartInfo.FileName = FileName;
            bool started = false;
            // Exceptions from Start, such as a missing file, leave started false, so they end in
            // the same error message.
            try { started = p.Start(); } catch (Exception) { }
            if (!started)
            {
                MessageBox.Show("Error spawning instance of Tau Developer.",
                    "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                return null;
            }
            // Wait for it to enter the ROT ...
            Hashtable newInstances = GetRunningObjectTable(TauROTName);
            // Polls until the filtered table's entry count differs from the first snapshot or
            // MaxWaitCount polls have passed.
            int count=MaxWaitCount;
            while (count>0 && newInstances.Count == instances.Count)
            {
                System.Threading.Thread.Sleep(WaitTimeout);
                newInstances = GetRunningObjectTable(TauROTName);
                count--;
            }

            // An unchanged count after all polls is treated as the new instance never registering.
            if (newInstances.Count == instances.Count)
            {
                MessageBox.Show("Could not find new Tau Developer instance.", 
                   "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                return null;
            }

            // Find the new instance to return a reference to ITtdStudioAccess
            IDictionaryEnumerator e = newInstances.GetEnumerator();

            // The new instance is the first key missing from the first snapshot; if every key was
            // already there, the method falls through to return null.
            while (e.MoveNext())
            {
                if (!instances.ContainsKey(e.Key))
                {
                    return e.Value as ITtdStudioAccess;
                }
            }

            return null;
        }

    } //end class CTauSelector
    #endregion

    #region CTraceDialogBox
    /// <summary>
    /// Edits the trace and log-file settings held in the CTauG2DbgExecutableAccess singleton;
    /// changes reach the debugged program only through OK, on a worker thread.
    /// </summary>
    public class CTraceDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.CheckBox SeqCheck;
        private System.Windows.Forms.CheckBox LogCheck;
        private System.Windows.Forms.TextBox textBox;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// An empty log path, which means showSeqDiagDialog found no Tau project, disables every
        /// control and clears both flags; a null model disables only sequence diagram tracing.
        /// </summary>
        public CTraceDialog(U2ModelAccessTypeLib.ITtdModel model)
        {
            InitializeComponent();

            // Get start values
            CTauG2DbgExecutableAccess pDbg = CTauG2DbgExecutableAccess.getInstance();
            textBox.Text = pDbg.m_strLogFilePath;
            // Disable the settings if no model exixts
            if (pDbg.m_strLogFilePath.Length == 0)
            {
                this.textBox.Enabled = false;
                this.LogCheck.Enabled = false;
                this.SeqCheck.Enabled = false;
                pDbg.m_bLogFileActivated = false;
                pDbg.m_bSeqDiagTraceActivated = false;
            }
            else if (model == null)
            {
                pDbg.m_bSeqDiagTraceActivated = false;
                this.SeqCheck.Enabled = false;
            }
            // The text box is enabled exactly when logging is on; setting Checked can also raise
            // LogCheck_CheckedChanged, which sets the same value again.
            LogCheck.Checked = textBox.Enabled = pDbg.m_bLogFileActivated;
            SeqCheck.Checked = pDbg.m_bSeqDiagTraceActivated;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region VS generated
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTraceDialog));
            this.SeqCheck = new System.Windows.Forms.CheckBox();
            this.LogCheck = new System.Windows.Forms.CheckBox();
            this.textBox = new System.Windows.Forms.TextBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SeqCheck
            // 
            this.SeqCheck.AccessibleDescription = null;
            this.SeqCheck.AccessibleName = null;
            resources.ApplyResources(this.SeqCheck, "SeqCheck");
            this.SeqCheck.BackgroundImage = null;
            this.SeqCheck.Font = null;
            this.SeqCheck.Name = "SeqCheck";
            // 
            // LogCheck
            // 
            this.LogCheck.AccessibleDescription = null;
            this.LogCheck.AccessibleName = null;
            resources.ApplyResources(this.LogCheck, "LogCheck");
            this.LogCheck.BackgroundImage = null;
            this.LogCheck.Font = null;
            this.LogCheck.Name = "LogCheck";
            this.LogCheck.CheckedChanged += new System.EventHandler(this.LogCheck_CheckedChanged);
            // 
            // textBox
            // 
            this.textBox.AccessibleDescription = null;
            this.textBox.AccessibleName = null;
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.BackgroundImage = null;
            this.textBox.Font = null;
            this.textBox.Name = "textBox";
            // 
            // OK_Button
            // 
            this.OK_Button.AccessibleDescription = null;
            this.OK_Button.AccessibleName = null;
            resources.ApplyResources(this.OK_Button, "OK_Button");
            this.OK_Button.BackgroundImage = null;
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Font = null;
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.AccessibleDescription = null;
            this.Cancel_Button.AccessibleName = null;
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.BackgroundImage = null;
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Font = null;
            this.Cancel_Button.Name = "Cancel_Button";
            // 
            // CTraceDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.LogCheck);
            this.Controls.Add(this.SeqCheck);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTraceDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Copies both check boxes into the singleton and then has updateExecutable send the
        /// matching commands to the debugged program; it is called only from UpdateChanges.
        /// </summary>
        private void applyValues()
        {
            CTauG2DbgExecutableAccess pDbg = CTauG2DbgExecutableAccess.getInstance();
            pDbg.m_bLogFileActivated=LogCheck.Checked;
            pDbg.m_bSeqDiagTraceActivated=SeqCheck.Checked;
            pDbg.updateExecutable();
        }

        /// <summary>
        /// Keeps the path box editable only while logging is checked.
        /// </summary>
        private void LogCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            textBox.Enabled = LogCheck.Checked;
        }

        /// <summary>
        /// The path is stored even when empty, and an empty path returns before any thread starts;
        /// the button's DialogResult closes the form either way.
        /// </summary>
        private void OK_Button_Click(object sender, System.EventArgs e)
        {
            CTauG2DbgExecutableAccess pDbg = CTauG2DbgExecutableAccess.getInstance();
            pDbg.m_strLogFilePath=textBox.Text;
            if (pDbg.m_strLogFilePath.Length == 0)
                    return;// Nothing here to do

            // Start a thread since this operation may be very time consuming
            System.Threading.Thread t = new System.Threading.Thread(new ThreadStart(UpdateChanges));
            // The dialog closes while this thread runs, and each command sent can poll the
            // debugger for up to 100 × 50 ms before failing.
            t.Start();
        }

        /// <summary>
        /// Settings are applied only while debugging an instrumented program; a DllMismatch status
        /// is also applied, with m_bDllMode set so every command carries the "{,,TOR} " module
        /// prefix. The other statuses show a message and change nothing.
        /// </summary>
        private void UpdateChanges()
        {
            CTauG2DbgExecutableAccess pDbg = CTauG2DbgExecutableAccess.getInstance();
            CTauG2DbgExecutableAccess.DebugStatus pStat=pDbg.CheckDebuggingAndInstrumentationState();
            switch(pStat){
                case CTauG2DbgExecutableAccess.DebugStatus.DebuggingAndInstr:
                    pDbg.m_bDllMode = false;
                    applyValues();
                    break;
            case CTauG2DbgExecutableAccess.DebugStatus.DebuggingNoInstr:
                    MessageBox.Show("Sequence diagram tracing or logging to file is not possible without the instrumentation features. \nTo enable instrumentation, check the box in the Build Artifact C++ Application Generation properties in Tau before regenerating the code.", 
                        "Elvator Tau Integration Add-in", MessageBoxButtons.OK);        
                    break;
                case CTauG2DbgExecutableAccess.DebugStatus.NotDebugging:
                    MessageBox.Show("Activating and deactivating the trace settings can only be performed while debugging.\nChanges ignored.", 
                        "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                    break;
                case CTauG2DbgExecutableAccess.DebugStatus.ErrorGettingStatus:
                    MessageBox.Show("Error executing command. Can not get the debugging status and settings.", 
                        "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                    break;
                case CTauG2DbgExecutableAccess.DebugStatus.DllMismatch:
                    pDbg.m_bDllMode = true;
                    applyValues();
                    break;
                default: break;
            }
        }

    }
    #endregion

    #region class to handle debug events
    /// <summary>
    /// Runs Locate in Tau on each debugger break while autolocate is on.
    /// </summary>
    internal class CDebuggerEventsSink
    {
        TauG2Connect _addinInstance; // Pointer back to owner

        public CDebuggerEventsSink(TauG2Connect addin)
        {
            _addinInstance = addin;
        }

        public void OnEnterBreakMode(EnvDTE.dbgEventReason reason, ref EnvDTE.dbgExecutionAction executionAction)
        {
            if (!_addinInstance.ToggleTrace) {
                return;
            }

            // With autolocate on, execution resumes once the location is shown.
            executionAction = EnvDTE.dbgExecutionAction.dbgExecutionActionGo;

            // 1. Switch to Tau Developer
            // 2. Invoke 'Locate in Tau' agent
            bool handled = false;
            // true makes the locate silent, so a break with no model element shows no message
            // boxes.
            object varIn = true;
            object varOut = new object();
            _addinInstance.Exec("TauG2IntegrationAddin.TauG2Connect.LocateInTau", vsCommandExecOption.vsCommandExecOptionDoDefault, 
                ref varIn, ref varOut, ref handled);
        }
    }
    #endregion

    /// <summary>
    /// Turns a click on the Autolocate button into the ToggleAutolocate command.
    /// </summary>
    internal class CCommandBarTraceEventsSink
    {
        TauG2Connect _addinInstance; // Pointer back to owner

        public CCommandBarTraceEventsSink(TauG2Connect addin)
        {
            _addinInstance = addin;
        }
        public void OnClick(CommandBarButton ctrl, ref bool cancelDefault) {
            bool handled=false;
            // The input is a plain object; ToggleAutolocate ignores it.
            object varIn=new object();
            object varOut=new object();
            _addinInstance.Exec("TauG2IntegrationAddin.TauG2Connect.ToggleAutolocate", vsCommandExecOption.vsCommandExecOptionDoDefault,
                ref varIn, ref varOut, ref handled);
        }
    }

    /// <summary>
    /// Opens the trace settings dialog when its command bar button is clicked.
    /// </summary>
    internal class CCommandBarSeqDiagTraceEventsSink
    {
        TauG2Connect _addinInstance; // Pointer back to owner

        public CCommandBarSeqDiagTraceEventsSink(TauG2Connect addin)
        {
            _addinInstance = addin;
        }
        public void OnClick(CommandBarButton ctrl, ref bool cancelDefault)
        {
            // The dialog is modal, so the click handler returns only after it is closed.
            TauG2ConnectUtilities.showSeqDiagDialog(_addinInstance);
        }
    }

    // Outgoing events from the VS.NET Solution

    internal class CSolutionEventSink
    {
        TauG2Connect _addinInstance; // Pointer back to owner

        public CSolutionEventSink(TauG2Connect addin)
        {
            _addinInstance = addin;
        }

        /// <summary>
        /// Forgets the Tau instance pid recorded for the active document before the solution
        /// closes.
        /// </summary>
        public void BeforeClosing()
        {
            _addinInstance.DisconnectTau();
        }
    }

    // Outgoing events from VS.NET Document

    internal class CDocumentEventSink
    {
        TauG2Connect _addinInstance; // Pointer back to owner

        public CDocumentEventSink(TauG2Connect addin)
        {
            _addinInstance = addin;
        }

        public void OnSave(EnvDTE.Document document)
        {
        }
    }

    /// <summary>
    /// Static helpers shared by the add-in and its sinks: debugger access setup, trace dialog, text
    /// selection, agent calls, navigation and project import.
    /// </summary>
    internal class TauG2ConnectUtilities
    {
        public TauG2ConnectUtilities(){}

        /// <summary>
        /// Derives the log path only while none is stored, so a path set once is kept for later
        /// dialogs.
        /// </summary>
        static public void showSeqDiagDialog(TauG2Connect addin)
        {
            CTauG2DbgExecutableAccess pDbg = CTauG2DbgExecutableAccess.getInstance();
            // find out if a model exist at the moment
            if (pDbg.m_strLogFilePath.Length == 0)
            {
                // no model exist -> the user has not selected a trace output yet
                // Note that the empty path is also set when no Tau is present when
                // the execiutable is started.
                String logFilePath=TauG2ProjectUtilities.GetTauProjectForActiveDocument(addin.VSDTE);
                // Drops the last three characters and appends the log file name: "proj.xyz" gives
                // "proj.DebugLog.u2p". Paths of two characters or fewer, including "", are kept as
                // they are.
                if (logFilePath.Length > 2)
                {
                    logFilePath = logFilePath.Remove(logFilePath.Length - 3, 3);
                    logFilePath += "DebugLog.u2p";	// .u2 works aswell
                }
                pDbg.m_strLogFilePath = logFilePath;
            }
            // GetDeveloperModel gives null when no instance is recorded, and the dialog then
            // disables sequence diagram tracing.
            CTraceDialog dlgTrace = new CTraceDialog(addin.GetDeveloperModel());
            dlgTrace.ShowDialog();
        }

        /// <summary>
        /// Each step that finds no object throws with its own message, and the catch shows that
        /// message; an exception with an empty message is dropped silently.
        /// </summary>
        static public void SetupDbgExecutableAccess(EnvDTE._DTE dte)
        {
            try
            {
                EnvDTE.Windows vsWindows = dte.Windows;
                if (vsWindows == null)
                {
                    throw new System.Exception( "Command window connection not possible. (Windows collection)" );
                }
                // The window with this GUID is looked up and its Object cast to CommandWindow in
                // the next steps.
                EnvDTE.Window cmdWindow = vsWindows.Item("{28836128-FC2C-11D2-A433-00C04F72D18A}");
                if (cmdWindow == null)
                {
                    throw new System.Exception( "Command window connection not possible. (Command window)" );
                }
                EnvDTE.CommandWindow vsCommandWindow = (EnvDTE.CommandWindow)cmdWindow.Object;
                if (vsCommandWindow == null)
                {
                    throw new System.Exception( "Command window connection not possible. (Global command window)" );
                }

                CTauG2DbgExecutableAccess pDbg = CTauG2DbgExecutableAccess.getInstance();
                // setWindow also resets both trace flags, DLL mode and the log path to their
                // defaults.
                pDbg.setWindow(vsCommandWindow);
            }
            catch (System.Exception ex)
            {
                // some errors could cause an empty string. Others are handeled and the connection
                // is made at another way.
                if (ex.Message.Length != 0)
                    MessageBox.Show(ex.Message, "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                else return;
            }

        }

        /// <summary>
        /// Returns the active document's lowercased full path and the selection's current line and
        /// column; with no active document or a selection that is not text it returns "", 0, 0 and
        /// false.
        /// </summary>
        public static bool GetTextSelectionInfo(EnvDTE._DTE dte, out  String strIDEPath, out long lIDELine, out long lIDEColumn)
        {
            try
            {
                EnvDTE.Document vsDocument = dte.ActiveDocument;
                EnvDTE.TextSelection vsTextSelection = (TextSelection)vsDocument.Selection;

                // .Lower() !?!
                strIDEPath = vsDocument.FullName.ToLower();
                lIDELine = vsTextSelection.CurrentLine;
                lIDEColumn = vsTextSelection.CurrentColumn;

            }
            catch (Exception )
            {
                strIDEPath = "";
                lIDEColumn = lIDELine = 0;
                return false;
            }
            return true;
        }


        private static void InternalErrorInTau()
        {
            MessageBox.Show("Internal error in Tau. Please contact Elvator support!", 
                "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Looks the agent up by GUID string in the model and invokes it on the context;
        /// agentParams is passed by ref so the agent can hand results back through it. A failed
        /// invocation is rethrown as a generic message without the original exception.
        /// </summary>
        public static void InvokeAgent(String AgentGUID, ITtdModel session, ITtdEntity context, ref object agentParams)
        {
            ITtdEntity agent = session.FindByGuid(AgentGUID);
            if (agent == null)
            {
                throw new Exception("Cannot find agent '" + AgentGUID + "'.\nWas the Tau installation tampered with?");
            }
            else try
                {
                    session.InvokeAgent(agent, context, ref agentParams);
                }
                catch (Exception)
                {
                    throw new Exception("Internal error in Tau. Please contact Elvator support!");
                }
        }

        /// <summary>
        /// Packs the request into five slots: [0] path, [1] line, [2] column, [3] model entity, [4]
        /// error text. Afterwards a non-null slot 3 is the entity to locate; otherwise slot 4 may
        /// carry the agent's error.
        /// </summary>
        private static bool NavigateToTau(EnvDTE._DTE dte, ITtdModel sessionModel,
            string strIDEPath, long lIDELine, long lIDEColumn, bool bSilent)
        {
            // Go via strings to prepare for v2.0 integration add-in which need not use the vs command window.
            Array arrParams = Array.CreateInstance(typeof(object), 5);

            ITtdEntity model = sessionModel as ITtdEntity;
            string strError="";

            arrParams.SetValue(strIDEPath,0);
			arrParams.SetValue(lIDELine,1);
			arrParams.SetValue(lIDEColumn,2);
			arrParams.SetValue(model,3);
			arrParams.SetValue(strError,4);
            

            // Boxed as object so it can go by ref through InvokeAgent, and the agent may replace
            // it.
            object agentParams = arrParams;
            

            try
            {
                InvokeAgent("@TTDFileModel@GetEntityFromFilePosition",
                    sessionModel, sessionModel as ITtdEntity, ref agentParams);
            }
            catch (System.Exception ex)
            {
                if (!bSilent)
                    MessageBox.Show(ex.ToString(), "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                return false;
            }

            // Read back from the reference because the agent may have returned a different array.
            arrParams = (Array)agentParams;
            // A result with fewer than five slots cannot be read and counts as an internal error.
            if (arrParams.Length < 5)
            {
                if (!bSilent)
                    InternalErrorInTau();
                return false;
            }
            try
            {
                // A non-null entity here is shown in Tau, and that ends navigation with success.
                model = (ITtdEntity)arrParams.GetValue(3);
                if (model != null)
                {
                    model.Locate();
                    return true;
                }
                // Reached only when no entity came back; a non-string value in slot 4 throws and
                // counts as an internal error.
                strError = (string)arrParams.GetValue(4);
            }
            catch (System.Exception)
            {
                if (!bSilent)
                    InternalErrorInTau();
                return false;
            }

            EnvDTE.StatusBar vsStatusBar = dte.StatusBar;
            // In silent mode a failed lookup returns false without touching the status bar or
            // showing a message.
            if (vsStatusBar != null && !bSilent)
            {
                vsStatusBar.Clear();
                vsStatusBar.Text = "Cannot resolve source reference";
                vsStatusBar.Highlight(true);
                // An empty error text gets the generic no-model-element message; otherwise the
                // agent's text is shown.
                if (strError.Length == 0)
                {
                    MessageBox.Show("A model representation of the source code selection does not exist in the corresponding Tau project.", "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show(strError, "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                }
            }

            return false;
        }


        /// <summary>
        /// Uses only the Tau instance recorded for the active document; with none, it reports Tau
        /// not running unless silent.
        /// </summary>
        public static bool NavigateToTau(TauG2Connect addin, string strIDEPath, long lIDELine, long lIDEColumn, bool bSilent)
        {
            ITtdModel model = addin.GetDeveloperModel();

            if (model == null) // not running, -> exit
            {
                if (!bSilent)
                    MessageBox.Show("Tau Developer is not running", "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                return false;
            }
            if (NavigateToTau(addin.VSDTE,model, strIDEPath, lIDELine, lIDEColumn, bSilent))
                return true;
            return false;
        }


        //
        // Import or update Tau Project
        //
        static public bool ImportOrUpdateProject( ITtdStudioAccess instance, bool bCSmode, String VSProjPath, String TauProjectPath)
        {
            // Any exception in the lookup, creation or agent call, including a missing stereotype
            // entity, makes the method return false, which the caller reports with a message box.
            try
            {

                ITtdModel model = (ITtdModel)instance.GetWorkspace().GetActiveProject().GetModel();
                // The entity under this GUID is the stereotype whose instances tag packages with a
                // Visual Studio project path; C# and C++ use different GUIDs.
                ITtdEntity spec = model.FindByGuid( bCSmode ? "@TTDCSharp@cSharpMSVCProject" : "@TTDCppImport@cppImportSpecification");
                ITtdEntities instances = spec.GetReferringEntities("InstanceOf");
                IEnumerator enumerator = instances.GetEnumerator();
                ITtdEntity rootPackage = null;
                // Walks every instance of the stereotype, looking for the one whose project value
                // equals VSProjPath.
                while(enumerator.MoveNext()) {
                    ITtdEntity stereo = (ITtdEntity) enumerator.Current;
                    if(bCSmode) {
                        ITtdEntity csvalue=stereo.GetTaggedValue("cSharpMSVCProject (. project .)", null);
                        if(csvalue!=null && csvalue.IsKindOf("CharstringValue"))
                        {
                            // Matching is an exact, case-sensitive string compare with the path
                            // passed in.
                            String path=csvalue.GetValue("ValueString", 0);
                            // Check if it is the right instance
                            if(path==VSProjPath){
                                // Found!
                                rootPackage=stereo.GetEntity("Element", 0);
                                //Fallback, if the stereotype instance is not actually referred to
                                if(rootPackage==null){
                                    // When the instance has no Element, its owner is taken as the
                                    // root package.
                                    rootPackage=stereo.GetOwner();
                                }
                                    break;
                            }
                        }
                    } else {
                        // C++ no longer registered
                    }
                }

                // Each agent below gets a one-element parameter array.
                Array parArray=Array.CreateInstance(typeof(object),1);
                
                
                // In C++ mode no instance is ever matched above, so this creation and import
                // branch always runs there.
                if(rootPackage==null) {
                    // Not found, create it...
                    rootPackage = model.New("Package");
                    // The new package becomes an owned member of the model root.
                    ITtdEntity models = (ITtdEntity) model;
                    // Add custom structure
                    models.SetEntity("OwnedMember", rootPackage, 0);
                    // Builds the stereotype instance as the expression project = VSProjPath: a
                    // BinaryExpr with an Ident on the left and a CharstringValue on the right.
                    ITtdEntity newStereotype = model.New("InstanceExpr");
                    newStereotype.SetEntity("InstanceOf", spec, 0);
                    ITtdEntity newBinop = model.New("BinaryExpr");
                    ITtdEntity newLeftOp = model.New("Ident");
                    ITtdEntity newRightOp = model.New("CharstringValue");
                    newLeftOp.SetValue("Name", "project", 0);
                    newRightOp.SetValue("ValueString", VSProjPath, 0);
                    // Use ref: to set value type (operator is not yet bound!!)
                    newBinop.SetValue("Operation", "ref:'\\='", 0);
                    newBinop.SetEntity( "LeftOperand", newLeftOp, 0);
                    newBinop.SetEntity( "RightOperand", newRightOp, 0);
                    newStereotype.SetEntity("Expression", newBinop, 0);
                    rootPackage.SetEntity("StereotypeInstance", newStereotype, 0);
                    // The model is already up to date....
                    newBinop.Bind("Operation");
                    // The package is named after the project path.
                    rootPackage.SetValue("Name", VSProjPath, 0);
                    // The resource file name is the project path plus ".u2", so "a.csproj" gives
                    // "a.csproj.u2"; the package becomes its root only when CreateResource returns
                    // an entity.
                    ITtdEntity enti = model.CreateResource(VSProjPath + ".u2") as ITtdEntity;
                    if (enti != null)
                        enti.SetEntity("Root", rootPackage, 0);

                    parArray.SetValue("dummy value to workaround empty parameters bug",0);
                    object parObject=parArray;
                    // The import agent runs on the new package, which now carries the tag that
                    // lets later calls find it and take the update branch.
                    InvokeAgent(bCSmode ? "@TTDCSharp@ImportCSProject" : "@TTDCppImport@ImportCppProject", model, rootPackage, ref parObject);
                } else {
                    /*
                     * There is a mapping to this VS.NET project...
                     * Launch specific agent to update
                     */
                    parArray.SetValue(TauProjectPath, 0);
                    // The update agent receives the Tau project path as its single parameter.
                    object parObject=parArray;
                    InvokeAgent(bCSmode ? "@TTDCSharp@UpdateCSModel" : "@TTDCppImport@UpdateCppModel", model, rootPackage, ref parObject);
                }
               
            }
            catch (System.Exception)
            {       
                // Every failure ends here, so callers learn only that the import or update did not
                // succeed.
                return false;
            }
            
            return true;
        }
       
    }
    //end TauG2ConnectUtilities
}
