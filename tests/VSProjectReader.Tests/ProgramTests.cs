/*
 * Runs VSProjectReader.exe under Mono against a project file written into a fresh temporary
 * folder, then compares the text file it writes. That file has a [Compile Include] section of
 * absolute, percent-decoded paths, a [Dependencies] section and an empty [Configurations] section.
 * Both the MSBuild format and the older VisualStudioProject format are covered, as are a malformed
 * escape and a call with one argument fewer.
 */
using System.IO;
using Xunit;

namespace TauG2.Tests
{
    public class VSProjectReaderTests
    {
        readonly string m_folder = UserRun.NewTempFolder();

        string Read(string projectXml, params string[] extraArguments)
        {
            string project = Path.Combine(m_folder, "App.csproj");
            string output = Path.Combine(m_folder, "out.txt");
            File.WriteAllText(project, projectXml);
            // The first argument is the Mono path, and the project and output paths are quoted so
            // that folders with spaces survive.
            string arguments = "/usr/lib/mono \"" + project + "\" \"" + output + "\"";
            UserRun.Mono("VSProjectReader.exe", arguments + " " + string.Join(" ", extraArguments), out _);
            // Returns null when no output file was written. Carriage returns are stripped, so
            // expectations can use plain \n.
            return File.Exists(output) ? File.ReadAllText(output).Replace("\r", "") : null;
        }

        [Fact]
        public void MSBuildProjectGivesDecodedCompileItemsAndReferences()
        {
            string output = Read(
                "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">" +
                "<ItemGroup><Compile Include=\"My%20File.cs\" /><Compile Include=\"Other.cs\" /></ItemGroup>" +
                "<ItemGroup><Reference Include=\"System\" /><Reference Include=\"System.Xml\" /></ItemGroup></Project>", "log.txt");

            // Paths are joined to the folder with a backslash, and My%20File.cs is decoded to My
            // File.cs.
            Assert.Equal("[Compile Include]\n" + m_folder + "\\My File.cs\n" + m_folder + "\\Other.cs\n" +
                "[Dependencies]\nSystem\nSystem.Xml\n[Configurations]\n", output);
        }

        [Fact]
        public void OlderProjectFormatIsReadThroughTheConverter()
        {
            string output = Read(
                "<VisualStudioProject><CSHARP><Build><References>" +
                "<Reference Name=\"System\" AssemblyName=\"System\" /><Reference Name=\"System.Data\" AssemblyName=\"System.Data\" />" +
                "</References></Build><Files><Include>" +
                "<File RelPath=\"My%20File.cs\" BuildAction=\"Compile\" /><File RelPath=\"App.ico\" BuildAction=\"Content\" />" +
                "</Include></Files></CSHARP></VisualStudioProject>", "log.txt");

            // Only the file with BuildAction Compile is listed, so App.ico does not appear.
            Assert.Equal("[Compile Include]\n" + m_folder + "\\My File.cs\n" +
                "[Dependencies]\nSystem\nSystem.Data\n[Configurations]\n", output);
        }

        [Fact]
        public void MalformedEscapeKeepsTheNameUndecoded()
        {
            string output = Read(
                "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">" +
                "<ItemGroup><Compile Include=\"a%4\" /></ItemGroup></Project>", "log.txt");

            // %4 has only one hex digit, so the name is kept exactly as written.
            Assert.StartsWith("[Compile Include]\n" + m_folder + "\\a%4\n", output);
        }

        [Fact]
        public void ThreeArgumentsWriteNothing()
        {
            // With no extra argument only three arguments are passed, and no output file appears.
            Assert.Null(Read("<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\" />"));
        }
    }
}
