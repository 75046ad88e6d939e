using System;
using System.Diagnostics;
using System.IO;

namespace TauG2.Tests
{
    /// <summary>
    /// Starts a program of the product as a user does: under Mono, from the test's output folder.
    /// </summary>
    static class UserRun
    {
        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        public static string NewTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Runs the exe with the arguments and gives its exit code and standard output.</summary>
        public static int Mono(string exe, string arguments, out string output, string workingDirectory = null)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, exe) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = workingDirectory ?? Folder,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
