// Does Visual Studio's part for the add-in, and no more: opens the solution and project given on the
// command line in the Visual Studio stand-in, starts a Tau studio stand-in, loads the add-in from its
// registration file and runs the add-in's commands and the host's actions given (the caret at a line
// of a source file, debugging a program, a debugger break, a toolbar button's click), printing after
// each what the host saw. Dialogs and message boxes show on the screen.
using System;
using System.IO;
using EnvDTE;
using StudioAccessTypeLib;
using U2ModelAccessTypeLib;
using VisualStudio;

namespace AddinHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: AddinHost <solution file> <project file> <command>...");
                Console.WriteLine("commands: ImportOrUpdateProject, LocateInTau, ToggleAutolocate,");
                Console.WriteLine("  Caret:<source file>:<line>, Debug:Instrumented|NotInstrumented|DllRuntime, Break,");
                Console.WriteLine("  Click:Autolocate, \"Click:Trace Settings\"");
                return 1;
            }
            string solution = Path.GetFullPath(args[0]);
            CVisualStudio vs = new CVisualStudio(solution, Path.GetFullPath(args[1]));
            TtdStudioAccessClass studio = new TtdStudioAccessClass(Path.GetDirectoryName(solution));
            Console.WriteLine("Tau running as pid " + studio.Pid);
            vs.LoadAddIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TauG2IntegrationAddin.AddIn"));
            // The trace settings are applied on a worker thread: what the debugged program ran is printed
            // when the host ends, after that thread.
            AppDomain.CurrentDomain.ProcessExit += delegate {
                foreach (string statement in vs.EvaluatedStatements)
                    Console.WriteLine("debugged program ran: " + statement);
            };

            TtdModel model = null;
            int nAgentsShown = 0;
            for (int i = 2; i < args.Length; i++)
            {
                Console.WriteLine("> " + args[i]);
                string action = args[i].Substring(0, args[i].IndexOf(':') + 1);
                string value = args[i].Substring(action.Length);
                if (action == "Caret:")
                    vs.OpenDocument(Path.GetFullPath(value.Substring(0, value.LastIndexOf(':'))),
                        int.Parse(value.Substring(value.LastIndexOf(':') + 1)), 1);
                else if (action == "Debug:")
                    vs.StartDebugging(value != "NotInstrumented", value == "DllRuntime");
                else if (action == "Click:")
                    vs.ClickButton(value);
                else if (args[i] == "Break")
                    Console.WriteLine("execution: " + vs.EnterBreakMode());
                else
                    vs.ExecuteCommand("TauG2IntegrationAddin.TauG2Connect." + args[i], "");
                Console.WriteLine("status bar: " + vs.StatusBarText);
                Globals globals = vs.DTE.Solution.Projects.Item(1).Globals;
                foreach (string name in new string[] { "TauPid", "TauProjectLocation", "TauWorkspaceLocation" })
                    Console.WriteLine(name + ": " + globals[name]);
                ITtdProject project = studio.GetWorkspace() != null ? studio.GetWorkspace().GetActiveProject() : null;
                if (project == null)
                    continue;
                if (project.GetModel() != model)
                {
                    model = (TtdModel)project.GetModel();
                    nAgentsShown = 0;
                }
                for (; nAgentsShown < model.AgentCalls.Count; nAgentsShown++)
                {
                    TtdAgentCall call = model.AgentCalls[nAgentsShown];
                    Console.WriteLine("agent " + call.Agent + "(" + string.Join(", ", (object[])call.Parameters) + ")");
                }
            }
            vs.Quit();
            studio.Exit();
            return 0;
        }
    }
}
