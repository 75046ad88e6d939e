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
        /// <summary>What each dialog (its choices) or message box (its text) showed.</summary>
        readonly List<string> m_said = new List<string>();

        public TauG2ConnectTests()
        {
            m_vs = new CVisualStudio(Path.Combine(m_folder, "App.sln"), Path.Combine(m_folder, "App.csproj"));
            m_studio = new TtdStudioAccessClass(m_folder);
            m_addin = (TauG2Connect)m_vs.LoadAddIn(Path.Combine(UserRun.Folder, "TauG2IntegrationAddin.AddIn"));
        }

        public void Dispose()
        {
            m_vs.Quit();
            m_studio.Exit();
        }

        /// <summary>
        /// Runs Import/Update; the forms that show get the answers in turn, any further one is closed.
        /// </summary>
        void ImportOrUpdate(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && seen.Add(f));
                    if (form == null)
                        return;
                    ComboBox list = form.Controls.OfType<ComboBox>().FirstOrDefault();
                    // Mono's message box keeps its text in a private field.
                    m_said.Add(list != null ? string.Join("|", list.Items.Cast<string>())
                        : (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    (queue.Count > 0 ? queue.Dequeue() : Close)(form);
                };
                timer.Start();
                m_vs.ExecuteCommand("TauG2IntegrationAddin.TauG2Connect.ImportOrUpdateProject", "");
            }
        }

        static readonly Action<Form> Close = form => form.Close();

        static Action<Form> Choose(string choice)
        {
            return form => { form.Controls.OfType<ComboBox>().First().SelectedItem = choice; ((Button)form.AcceptButton).PerformClick(); };
        }

        object Global(string name)
        {
            return m_vs.DTE.Solution.Projects.Item(1).Globals[name];
        }

        static string[] Agents(TtdModel model)
        {
            return model.AgentCalls.Select(c => c.Agent + " " + string.Join(",", (object[])c.Parameters)).ToArray();
        }

        [Fact]
        public void FirstImportMakesTheTauProjectThenUpdatesItUntilTheSolutionCloses()
        {
            string tauProject = Path.Combine(m_folder, "Project1.ttp");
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

            ImportOrUpdate(Close);

            Assert.Equal(new[] { NewTau + "|Elvator Tau" }, m_said);
            Assert.Equal("", Global("TauPid"));
        }
    }
}
