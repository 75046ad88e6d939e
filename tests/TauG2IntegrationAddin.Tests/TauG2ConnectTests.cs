/*
 * Drives the add-in inside a CVisualStudio whose solution and C# project sit in a fresh folder,
 * next to a TtdStudioAccessClass, and runs its commands by name. Answering answers the dialogs and
 * message boxes a command opens from a timer and records what each showed in m_said. The tests
 * then check that list, the project globals the add-in writes, and the Tau model's agent calls and
 * located entities. Dispose quits Visual Studio and exits the studio.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using StudioAccessTypeLib;
using TauG2IntegrationAddin;
using U2ModelAccessTypeLib;
using VisualStudio;
using Xunit;

// The add-in keeps the recorded instance and Tau project in statics, and the dialogs share one screen.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TauG2.Tests
{
    /// <summary>
    /// Visual Studio with a C# project and a running Tau; the add-in loaded from its registration file.
    /// </summary>
    public class TauG2ConnectTests : IDisposable
    {
        const string NewTau = "<New Elvator Tau instance>";
        readonly string m_folder = UserRun.NewTempFolder();
        readonly CVisualStudio m_vs;
        readonly TtdStudioAccessClass m_studio;
        readonly TauG2Connect m_addin;
        /// <summary>What each dialog (its choices, else its title) or message box (its text) showed.</summary>
        readonly List<string> m_said = new List<string>();

        public TauG2ConnectTests()
        {
            m_vs = new CVisualStudio(Path.Combine(m_folder, "App.sln"), Path.Combine(m_folder, "App.csproj"));
            m_studio = new TtdStudioAccessClass(m_folder);
            // Cast to TauG2Connect so tests can call GetDeveloperModel on it directly.
            m_addin = (TauG2Connect)m_vs.LoadAddIn(Path.Combine(UserRun.Folder, "TauG2IntegrationAddin.AddIn"));
            // A new Visual Studio session: the add-in has not read the project's Tau paths yet.
            foreach (string name in new[] { "_TAU_ProjPath", "_TAU_WrkPath" })
                typeof(TauG2Connect).Assembly.GetType("TauG2IntegrationAddin.TauG2ProjectUtilities")
                    .GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
        }

        public void Dispose()
        {
            m_vs.Quit();
            m_studio.Exit();
        }

        void ImportOrUpdate(params Action<Form>[] answers)
        {
            // No until condition is given, so only forms shown before ExecuteCommand returns are
            // answered.
            Answering(() => m_vs.ExecuteCommand("TauG2IntegrationAddin.TauG2Connect.ImportOrUpdateProject", ""), null, answers);
        }

        /// <summary>
        /// Does the action; the forms that show get the answers in turn, any further one is closed. Goes on
        /// answering until the condition holds (at most 10 s), for what a worker thread shows.
        /// </summary>
        void Answering(Action action, Func<bool> until, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it also fires inside the message
            // loop of a modal dialog the action opens. It can therefore answer that dialog while
            // action() is still blocked.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // seen.Add is true only for a form not handled before, so each visible form is
                    // recorded and answered once. Invisible forms short-circuit and are not
                    // marked.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && seen.Add(f));
                    if (form == null)
                        return;
                    ComboBox list = form.Controls.OfType<ComboBox>().FirstOrDefault();
                    // Mono's message box keeps its text in a private field.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // A form with a combo box is recorded as its items joined with "|", the
                    // new-instance entry first. Otherwise the record is the message box text, else
                    // the form title, as for the trace dialog.
                    m_said.Add(list != null ? string.Join("|", list.Items.Cast<string>()) : text != null ? (string)text.GetValue(form) : form.Text);
                    (queue.Count > 0 ? queue.Dequeue() : Close)(form);
                };
                timer.Start();
                action();
                // With a null condition this loop never runs. Otherwise DoEvents keeps the timer
                // ticking every 10 ms until the condition holds or 10 s pass. Leaving the using
                // block disposes the timer, so later forms go unanswered.
                for (DateTime end = DateTime.Now.AddSeconds(10); until != null && !until() && DateTime.Now < end; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Closing a modal dialog without a button acts as Cancel.
        /// </summary>
        static readonly Action<Form> Close = form => form.Close();

        static Action<Form> Choose(string choice)
        {
            // Needs a ComboBox and an AcceptButton of type Button, as CTauSelectDialog has.
            return form => { form.Controls.OfType<ComboBox>().First().SelectedItem = choice; ((Button)form.AcceptButton).PerformClick(); };
        }

        /// <summary>
        /// OK is found by control name, so the trace dialog's button must be named OK_Button.
        /// </summary>
        static readonly Action<Form> CheckBothAndOK = form =>
        {
            foreach (CheckBox box in form.Controls.OfType<CheckBox>())
                box.Checked = true;
            ((Button)form.Controls["OK_Button"]).PerformClick();
        };

        /// <summary>
        /// Records the running Tau, with a new project, for the Visual Studio project; gives its model.
        /// </summary>
        TtdModel Connect()
        {
            m_studio.ExecuteNamedCommand("New.Project");
            // Projects.Item is one-based, so this is the project's global. The pid is stored as
            // text, the form the tests compare against.
            m_vs.DTE.Solution.Projects.Item(1).Globals["TauPid"] = m_studio.Pid.ToString();
            return (TtdModel)m_studio.GetWorkspace().GetActiveProject().GetModel();
        }

        /// <summary>
        /// A class in the model as the import makes it from a line of a source file.
        /// </summary>
        static ITtdEntity Imported(TtdModel model, string source, int line)
        {
            ITtdEntity entity = model.New("Class");
            entity.SetValue("File", source);
            entity.SetValue("Line", line.ToString());
            model.SetEntity("OwnedMember", entity);
            return entity;
        }

        void Locate()
        {
            m_vs.ExecuteCommand("TauG2IntegrationAddin.TauG2Connect.LocateInTau", "");
        }

        object Global(string name)
        {
            return m_vs.DTE.Solution.Projects.Item(1).Globals[name];
        }

        static string[] Agents(TtdModel model)
        {
            // Each call reads as the agent, a space, then its parameters joined by commas, e.g.
            // "@TTDCSharp@UpdateCSModel " plus the project path.
            return model.AgentCalls.Select(c => c.Agent + " " + string.Join(",", (object[])c.Parameters)).ToArray();
        }

        [Fact]
        public void FirstImportMakesTheTauProjectThenUpdatesItUntilTheSolutionCloses()
        {
            string tauProject = Path.Combine(m_folder, "Project1.ttp");
            // With no pid recorded the instance dialog shows. Choosing the running studio records
            // its pid and the project and workspace paths in the folder.
            ImportOrUpdate(Choose("Elvator Tau"));

            Assert.Equal(new[] { NewTau + "|Elvator Tau" }, m_said);
            Assert.Equal(new object[] { m_studio.Pid.ToString(), tauProject, Path.Combine(m_folder, "Workspace.ttw") },
                new[] { Global("TauPid"), Global("TauProjectLocation"), Global("TauWorkspaceLocation") });
            TtdModel model = (TtdModel)m_studio.GetWorkspace().GetActiveProject().GetModel();
            ITtdEntity root = model.GetEntity("OwnedMember", 0);
            Assert.Equal(Path.Combine(m_folder, "App.csproj"), root.GetValue("Name"));
            Assert.Equal("cSharpMSVCProject", root.GetEntity("StereotypeInstance", 0).GetEntity("InstanceOf", 0).GetValue("Name"));
            Assert.Equal(new[] { "@TTDAgent@ActivateCGAddins C#", "@TTDCSharp@ImportCSProject dummy value to workaround empty parameters bug" },
                Agents(model));

            // m_said stays at one entry, so no dialog shows; the recorded project path goes to
            // UpdateCSModel.
            ImportOrUpdate();

            Assert.Single(m_said);
            Assert.Equal("@TTDCSharp@UpdateCSModel " + tauProject, Agents(model).Last());
            Assert.Same(model, m_addin.GetDeveloperModel());

            m_vs.CloseSolution();

            Assert.Null(m_addin.GetDeveloperModel());
        }

        [Fact]
        public void CancelChangesNothingAndANewInstanceNeedsTauInstalled()
        {
            // The first run is cancelled by closing the dialog; the second asks for a new
            // instance, which yields the message instead.
            ImportOrUpdate(Close);
            ImportOrUpdate(Choose(NewTau));

            Assert.Equal(new[] { NewTau + "|Elvator Tau", NewTau + "|Elvator Tau", "Elvator Tau is not installed." }, m_said);
            Assert.Null(Global("TauPid"));
            Assert.Null(m_studio.GetWorkspace());
        }

        [Fact]
        public void RecordedPidOfAStudioNoLongerRunningIsResetAndTheDialogShows()
        {
            TtdStudioAccessClass ended = new TtdStudioAccessClass(m_folder);
            ended.Exit();
            m_vs.DTE.Solution.Projects.Item(1).Globals["TauPid"] = ended.Pid.ToString();

            // Even after a cancel the stale pid is cleared to "", unlike the null of a global
            // never set.
            ImportOrUpdate(Close);

            Assert.Equal(new[] { NewTau + "|Elvator Tau" }, m_said);
            Assert.Equal("", Global("TauPid"));
        }

        [Fact]
        public void LocateInTauLocatesTheEntityMadeFromTheCaretsLineElseSaysWhyNot()
        {
            string source = Path.Combine(m_folder, "Form1.cs");
            m_vs.OpenDocument(source, 12, 5);
            Answering(Locate, null);

            Assert.Equal(new[] { "Tau Developer is not running" }, m_said);

            TtdModel model = Connect();
            ITtdEntity entity = Imported(model, source, 12);
            Answering(Locate, null);
            m_vs.OpenDocument(source, 13, 1);
            Answering(Locate, null);

            Assert.Equal(new[] { entity }, model.LocatedEntities);
            Assert.Equal("Cannot resolve source reference", m_vs.StatusBarText);
            Assert.Equal(((object[])model.AgentCalls.Last().Parameters)[4], m_said.Last());
            Assert.Equal(2, m_said.Count);
        }

        [Fact]
        public void WithAutolocateOnEveryBreakLocatesSilentlyAndExecutionGoesOn()
        {
            TtdModel model = Connect();
            string source = Path.Combine(m_folder, "Form1.cs");
            ITtdEntity entity = Imported(model, source, 12);
            m_vs.OpenDocument(source, 12, 1);
            m_vs.ExecuteCommand("TauG2IntegrationAddin.TauG2Connect.ToggleAutolocate", "");

            EnvDTE.dbgExecutionAction action = 0;
            // Both breaks happen inside Answering, so any dialog would be recorded. The first, on
            // the entity's line, returns Go; the second, on a line without an entity, adds nothing
            // and shows nothing.
            Answering(() => { action = m_vs.EnterBreakMode(); m_vs.OpenDocument(source, 13, 1); m_vs.EnterBreakMode(); }, null);

            Assert.Equal(EnvDTE.dbgExecutionAction.dbgExecutionActionGo, action);
            Assert.Equal(new[] { entity }, model.LocatedEntities);
            Assert.Empty(m_said);
            Assert.Equal("", m_vs.StatusBarText);

            // Clicking Autolocate turns it off again, so a break on the entity's line returns
            // Default and locates nothing more.
            m_vs.ClickButton("Autolocate");
            m_vs.OpenDocument(source, 12, 1);
            Assert.Equal(EnvDTE.dbgExecutionAction.dbgExecutionActionDefault, m_vs.EnterBreakMode());
            Assert.Single(model.LocatedEntities);
        }

        [Fact]
        public void TraceSettingsAreSentToAnInstrumentedProgramWithTheTorPrefixForTheDllRuntime()
        {
            Connect();
            // The log path below comes from this value: ".ttp" becomes ".DebugLog.u2p" and each
            // backslash is doubled for the string literal, giving C:\\Tau\\App.DebugLog.u2p.
            m_vs.DTE.Solution.Projects.Item(1).Globals["TauProjectLocation"] = @"C:\Tau\App.ttp";
            string[] settings = { "tor::meta::eventManager.deleteAllHostTracers()", "tor::meta::eventManager.createNewHostTracer()",
                "tor::meta::eventManager.setActive(true)", @"tor::meta::eventManager.createNewLogFile(""C:\\Tau\\App.DebugLog.u2p"")" };

            m_vs.StartDebugging(true, false);
            // The statements may arrive after the click returns, so the wait is for five: the
            // instrumentation check, then the four settings.
            Answering(() => m_vs.ClickButton("Trace Settings"), () => m_vs.EvaluatedStatements.Count == 5, CheckBothAndOK);
            Assert.Equal(new[] { "tor::meta::theApplication->isInstrumented()" }.Concat(settings), m_vs.EvaluatedStatements);

            m_vs.EvaluatedStatements.Clear();
            m_vs.StartDebugging(true, true);
            Answering(() => m_vs.ClickButton("Trace Settings"), () => m_vs.EvaluatedStatements.Count == 4, CheckBothAndOK);
            // With the second debugging flag true, each setting gets the "{,,TOR} " prefix and no
            // instrumentation check is sent.
            Assert.Equal(settings.Select(s => "{,,TOR} " + s), m_vs.EvaluatedStatements);
        }

        [Fact]
        public void TraceDialogIsDisabledWithoutATauProjectAndSendsNothingInDesignMode()
        {
            string enabled = null;
            // Enabled control names are joined in Controls order. Without a project location only
            // the two buttons are enabled, so the check boxes are not.
            Answering(() => m_vs.ClickButton("Trace Settings"), null,
                form => { enabled = string.Join(" ", form.Controls.Cast<Control>().Where(c => c.Enabled).Select(c => c.Name)); form.Close(); });
            Assert.Equal("Cancel_Button OK_Button", enabled);

            m_vs.DTE.Solution.Projects.Item(1).Globals["TauProjectLocation"] = @"C:\Tau\App.ttp";
            // m_said still holds the first dialog's title, so waiting for three entries covers the
            // second title and the message box.
            Answering(() => m_vs.ClickButton("Trace Settings"), () => m_said.Count == 3, CheckBothAndOK);

            Assert.Equal(new[] { "Trace Settings", "Trace Settings",
                "Activating and deactivating the trace settings can only be performed while debugging.\nChanges ignored." }, m_said);
            Assert.Empty(m_vs.EvaluatedStatements);
        }
    }
}
