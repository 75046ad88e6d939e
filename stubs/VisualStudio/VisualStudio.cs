// Stand-in for Visual Studio as it hosts an add-in: one solution with its projects, add-ins loaded
// from their registration files (.AddIn), and the automation objects the add-in calls (DTE, solution,
// projects and their globals, active document and selection, command window, debugger, status bar,
// commands, command bars and events). The host's actions raise what Visual Studio would. Behind
// Debug.EvaluateStatement is a stand-in for the debugged program: the command window shows what the
// debugger prints for each statement, and the statements the program ran are kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using EnvDTE;
using EnvDTE80;
using Extensibility;
using Microsoft.VisualStudio.CommandBars;

namespace VisualStudio
{
    public class CVisualStudio
    {
        const string CommandWindowKind = "{28836128-FC2C-11D2-A433-00C04F72D18A}";

        CAutomationObject m_cDTE = new CAutomationObject(typeof(DTE2));
        CAutomationObject m_cCommandWindow = new CAutomationObject(typeof(CommandWindow));
        CAutomationObject m_cDebuggerEvents = new CAutomationObject(typeof(DebuggerEvents));
        CAutomationObject m_cSolutionEvents = new CAutomationObject(typeof(SolutionEvents));
        CAutomationObject m_cDocumentEvents = new CAutomationObject(typeof(DocumentEvents));
        List<Project> m_lProjects = new List<Project>();
        Document m_cActiveDocument;
        string m_strStatusText = "";
        dbgDebugMode m_eDebugMode = dbgDebugMode.dbgDesignMode;
        bool m_bInstrumented;
        bool m_bDllRuntime;
        StringBuilder m_sbCommandWindowText = new StringBuilder();
        /// <summary>The add-ins' named commands by full name.</summary>
        Dictionary<string, IDTCommandTarget> m_mapCommands = new Dictionary<string, IDTCommandTarget>();
        /// <summary>The toolbar buttons by caption.</summary>
        Dictionary<string, CAutomationObject> m_mapButtons = new Dictionary<string, CAutomationObject>();
        List<IDTExtensibility2> m_lAddIns = new List<IDTExtensibility2>();

        /// <summary>
        /// Opens the solution with its projects; a project's kind follows its file's extension.
        /// </summary>
        public CVisualStudio(string solution, params string[] projects)
        {
            foreach (string project in projects)
                m_lProjects.Add(NewProject(project));
            object projectsObject = new CAutomationObject(typeof(Projects))
                .On("Item", a => m_lProjects[Convert.ToInt32(a[0]) - 1])
                .On("get_Count", a => m_lProjects.Count).Object;
            object solutionObject = new CAutomationObject(typeof(Solution))
                .On("get_FullName", a => solution)
                .On("get_Projects", a => projectsObject).Object;
            object windowsObject = new CAutomationObject(typeof(Windows))
                .On("Item", a => {
                    if ((string)a[0] != CommandWindowKind)
                        throw new ArgumentException("Value does not fall within the expected range.");
                    return new CAutomationObject(typeof(Window)).On("get_Object", b => m_cCommandWindow.Object).Object;
                }).Object;
            object debuggerObject = new CAutomationObject(typeof(Debugger))
                .On("get_CurrentMode", a => m_eDebugMode).Object;
            object statusBarObject = new CAutomationObject(typeof(StatusBar))
                .On("get_Text", a => m_strStatusText)
                .On("set_Text", a => m_strStatusText = (string)a[0])
                .On("Clear", a => m_strStatusText = "")
                .On("Highlight", a => null).Object;
            object eventsObject = new CAutomationObject(typeof(Events))
                .On("get_DebuggerEvents", a => m_cDebuggerEvents.Object)
                .On("get_SolutionEvents", a => m_cSolutionEvents.Object)
                .On("get_DocumentEvents", a => m_cDocumentEvents.Object).Object;
            m_cDTE.On("get_Solution", a => solutionObject)
                .On("get_ActiveDocument", a => m_cActiveDocument)
                .On("get_Windows", a => windowsObject)
                .On("get_Debugger", a => debuggerObject)
                .On("get_StatusBar", a => statusBarObject)
                .On("get_Events", a => eventsObject)
                .On("get_Commands", a => new CAutomationObject(typeof(Commands)).On("AddNamedCommand", AddNamedCommand).Object)
                .On("get_CommandBars", a => new CAutomationObject(typeof(CommandBars)).On("Add", AddCommandBar).Object)
                .On("ExecuteCommand", a => { ExecuteCommand((string)a[0], (string)a[1]); return null; });
            object textDocumentObject = new CAutomationObject(typeof(TextDocument))
                .On("get_StartPoint", a => CommandWindowPoint(0))
                .On("get_EndPoint", a => CommandWindowPoint(m_sbCommandWindowText.Length)).Object;
            m_cCommandWindow.On("get_DTE", a => DTE)
                .On("get_TextDocument", a => textDocumentObject)
                .On("Clear", a => m_sbCommandWindowText.Length = 0);
        }

        public DTE2 DTE { get { return (DTE2)m_cDTE.Object; } }

        public string StatusBarText { get { return m_strStatusText; } }

        /// <summary>The statements the debugged program ran, in order.</summary>
        public readonly List<string> EvaluatedStatements = new List<string>();

        /// <summary>
        /// Loads the add-in its registration file names (the assembly beside the file) and connects it.
        /// </summary>
        public IDTExtensibility2 LoadAddIn(string registrationFile)
        {
            XmlDocument registration = new XmlDocument();
            registration.Load(registrationFile);
            XmlNamespaceManager ns = new XmlNamespaceManager(registration.NameTable);
            ns.AddNamespace("e", "http://schemas.microsoft.com/AutomationExtensibility");
            string assembly = registration.SelectSingleNode("/e:Extensibility/e:Addin/e:Assembly", ns).InnerText;
            string className = registration.SelectSingleNode("/e:Extensibility/e:Addin/e:FullClassName", ns).InnerText;
            string folder = Path.GetDirectoryName(Path.GetFullPath(registrationFile));
            IDTExtensibility2 addIn = (IDTExtensibility2)Assembly.LoadFrom(Path.Combine(folder, assembly)).CreateInstance(className);
            object addInObject = new CAutomationObject(typeof(AddIn))
                .On("get_ProgID", a => className)
                .On("get_Object", a => addIn).Object;
            Array custom = new object[0];
            addIn.OnConnection(DTE, ext_ConnectMode.ext_cm_AfterStartup, addInObject, ref custom);
            m_lAddIns.Add(addIn);
            return addIn;
        }

        /// <summary>
        /// Runs a named command as DTE.ExecuteCommand does: the add-in that added it is asked for its
        /// status, then executes it with the arguments as its input.
        /// </summary>
        public void ExecuteCommand(string name, string args)
        {
            if (name == "Debug.EvaluateStatement")
            {
                EvaluateStatement(args);
                return;
            }
            if (!m_mapCommands.ContainsKey(name))
                throw new ArgumentException("Command \"" + name + "\" is not valid.");
            IDTCommandTarget target = m_mapCommands[name];
            vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
            object text = null;
            target.QueryStatus(name, vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
            if ((status & vsCommandStatus.vsCommandStatusEnabled) == 0)
                throw new InvalidOperationException("Command \"" + name + "\" is not available.");
            object input = args;
            object output = null;
            bool handled = false;
            target.Exec(name, vsCommandExecOption.vsCommandExecOptionDoDefault, ref input, ref output, ref handled);
        }

        /// <summary>
        /// Makes the file the active document of the first project, the caret at the line and column.
        /// </summary>
        public void OpenDocument(string path, int line, int column)
        {
            object selection = new CAutomationObject(typeof(TextSelection))
                .On("get_CurrentLine", a => line)
                .On("get_CurrentColumn", a => column).Object;
            object projectItem = new CAutomationObject(typeof(ProjectItem))
                .On("get_ContainingProject", a => m_lProjects[0]).Object;
            m_cActiveDocument = (Document)new CAutomationObject(typeof(Document))
                .On("get_FullName", a => path)
                .On("get_ProjectItem", a => projectItem)
                .On("get_Selection", a => selection).Object;
        }

        public void ClickButton(string caption)
        {
            m_mapButtons[caption].Raise("Click", m_mapButtons[caption].Object, false);
        }

        /// <summary>
        /// Debugging starts; the program, instrumented or not and built with the DLL runtime or not,
        /// stops where statements can be evaluated.
        /// </summary>
        public void StartDebugging(bool instrumented, bool dllRuntime)
        {
            m_bInstrumented = instrumented;
            m_bDllRuntime = dllRuntime;
            m_eDebugMode = dbgDebugMode.dbgBreakMode;
        }

        /// <summary>
        /// The debugger breaks; gives the execution action the handlers chose.
        /// </summary>
        public dbgExecutionAction EnterBreakMode()
        {
            object[] args = { dbgEventReason.dbgEventReasonBreakpoint, dbgExecutionAction.dbgExecutionActionDefault };
            m_cDebuggerEvents.Raise("OnEnterBreakMode", args);
            return (dbgExecutionAction)args[1];
        }

        public void CloseSolution()
        {
            m_cSolutionEvents.Raise("BeforeClosing");
        }

        /// <summary>
        /// Visual Studio shuts down: the solution closes and the add-ins are disconnected.
        /// </summary>
        public void Quit()
        {
            CloseSolution();
            Array custom = new object[0];
            foreach (IDTExtensibility2 addIn in m_lAddIns)
                addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            m_lAddIns.Clear();
        }

        /// <summary>
        /// A project whose globals keep the values set while Visual Studio runs.
        /// </summary>
        Project NewProject(string path)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            object globals = new CAutomationObject(typeof(Globals))
                .On("get_VariableValue", a => {
                    if (!values.ContainsKey((string)a[0]))
                        values[(string)a[0]] = null;
                    return values[(string)a[0]];
                })
                .On("set_VariableValue", a => values[(string)a[0]] = a[1])
                .On("get_VariableExists", a => values.ContainsKey((string)a[0]))
                .On("set_VariablePersists", a => null).Object;
            string kind = path.EndsWith(".csproj") ? "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}"
                : path.EndsWith(".vcproj") ? "{8BC9CEB8-8B4A-11D0-8D11-00A0C91BC942}" : "";
            return (Project)new CAutomationObject(typeof(Project))
                .On("get_Kind", a => kind)
                .On("get_FullName", a => path)
                .On("get_Globals", a => globals).Object;
        }

        /// <summary>
        /// The command window shows the command and what the debugger prints for the statement; the
        /// statement runs in the debugged program only while debugging and, for a program built with
        /// the DLL runtime, only in the TOR module's context ("{,,TOR} ").
        /// </summary>
        void EvaluateStatement(string statement)
        {
            m_sbCommandWindowText.AppendLine(">Debug.EvaluateStatement " + statement);
            if (m_eDebugMode == dbgDebugMode.dbgDesignMode)
                m_sbCommandWindowText.AppendLine("The expression cannot be evaluated while in design mode.");
            else if (m_bDllRuntime && !statement.StartsWith("{,,TOR} "))
                m_sbCommandWindowText.AppendLine("CXX0017: Error: symbol \"" + statement.Split(':')[0] + "\" not found");
            else
            {
                EvaluatedStatements.Add(statement);
                if (statement.EndsWith("isInstrumented()"))
                    m_sbCommandWindowText.AppendLine(m_bInstrumented ? "true" : "false");
            }
        }

        /// <summary>
        /// A point in the command window's text at the offset; GetText gives the text up to another.
        /// </summary>
        object CommandWindowPoint(int offset)
        {
            CAutomationObject point = new CAutomationObject(typeof(EditPoint));
            return point.On("CreateEditPoint", a => point.Object)
                .On("get_AbsoluteCharOffset", a => offset + 1)
                .On("GetText", a => m_sbCommandWindowText.ToString(offset, ((EditPoint)a[0]).AbsoluteCharOffset - 1 - offset)).Object;
        }

        object AddNamedCommand(object[] a)
        {
            AddIn addIn = (AddIn)a[0];
            string name = addIn.ProgID + "." + a[1];
            if (m_mapCommands.ContainsKey(name))
                throw new ArgumentException("Command \"" + name + "\" already exists.");
            m_mapCommands[name] = (IDTCommandTarget)addIn.Object;
            return new CAutomationObject(typeof(Command)).Object;
        }

        /// <summary>
        /// A command bar whose controls are buttons, known by their caption.
        /// </summary>
        object AddCommandBar(object[] a)
        {
            List<string> captions = new List<string>();
            object controls = new CAutomationObject(typeof(CommandBarControls))
                .On("Add", b => {
                    CAutomationObject button = new CAutomationObject(typeof(CommandBarButton));
                    button.On("set_Caption", c => { captions.Add((string)c[0]); return m_mapButtons[(string)c[0]] = button; })
                        .On("set_TooltipText", c => null)
                        .On("set_Style", c => null);
                    return button.Object;
                }).Object;
            return new CAutomationObject(typeof(CommandBar))
                .On("get_Controls", b => controls)
                .On("set_Visible", b => null)
                .On("Delete", b => { captions.ForEach(c => m_mapButtons.Remove(c)); return null; }).Object;
        }
    }
}
