/*
 * Tests the assembly importer end to end. Each test writes an input list whose lines name
 * assemblies, "a: " by display name and "p: " by path, then runs CSharp2U2AssemblyImporter.exe
 * under Mono. It then reads back the console output, the .u2 model files and the U2Files.txt index
 * in a per-test folder. A fixture assembly, compiled once from source, holds one example of each
 * kind of type and member, and the expected text pins both the element each becomes and its
 * nesting.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Microsoft.CSharp;
using Xunit;

namespace TauG2.Tests
{
    public class CSharp2U2AssemblyImporterTests
    {
        /// <summary>
        /// Each declaration has an expectation below. Top lies outside any namespace for the root
        /// test, Hidden is internal, and Box constrains T to class and IShape. Widget carries a
        /// property, a protected property, an indexer, an event and two operators.
        /// </summary>
        const string FixtureSource = @"
public class Top { }
namespace Fixture
{
    public interface IShape { void Draw(); }
    public interface ISquare : IShape { }
    internal class Hidden { }
    public struct Point { public int X; }
    public enum Color { Red, Green }
    public delegate void Handler(int code);
    public class NoteAttribute : System.Attribute { }
    public class Box<T> where T : class, IShape { }
    public class Widget
    {
        public int Size { get; set; }
        protected string Label { get; set; }
        public int this[int index] { get { return index; } }
        public event Handler Changed;
        public static bool operator ==(Widget a, Widget b) { return true; }
        public static bool operator !=(Widget a, Widget b) { return false; }
    }
}";
        const string FixtureU2 = "Fixture__Version=0.0.0.0__Culture=neutral__PublicKeyToken=null.u2";
        const string SystemXml = "System.Xml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

        /// <summary>
        /// Being static, the fixture is compiled once and shared by all tests. m_folder is fresh
        /// for each test because xUnit makes a new instance per test.
        /// </summary>
        static readonly string s_fixture = Compile("Fixture", FixtureSource);
        readonly string m_folder = UserRun.NewTempFolder();

        /// <summary>Compiles the source into a folder of its own, without the references beside it.</summary>
        static string Compile(string name, string source, params string[] references)
        {
            string assembly = Path.Combine(UserRun.NewTempFolder(), name + ".dll");
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters(new[] { "System.dll" }.Concat(references).ToArray(), assembly), source);
            // A compile error stops the test here, before the importer is run on a file that was
            // never written.
            Assert.False(results.Errors.HasErrors);
            return assembly;
        }

        /// <summary>Runs the importer on the input lines, the model files going to the test folder.</summary>
        string Import(string options, params string[] lines)
        {
            string list = Path.Combine(m_folder, "list.txt");
            File.WriteAllLines(list, lines);
            // The out folder ends with "/" and the listed paths read m_folder + "/\\" + name, so
            // the importer adds a backslash before each file name.
            UserRun.Mono("CSharp2U2AssemblyImporter.exe", "-in:" + list + " -out:" + m_folder + "/ " + options, out string output);
            return output;
        }

        string Model(string file) => File.ReadAllText(Path.Combine(m_folder, file));

        [Fact]
        public void NoArgumentsPrintsTheUsage()
        {
            // Printing the usage still counts as success, with exit value 0.
            Assert.Equal(0, UserRun.Mono("CSharp2U2AssemblyImporter.exe", "", out string output));
            Assert.Contains("-in:FileName", output);
            Assert.Contains("-root:", output);
        }

        [Fact]
        public void GacAndPathAssembliesGiveOneModelFileEach()
        {
            Import("", "a: " + SystemXml, "p: " + s_fixture);

            string systemXmlU2 = "System.Xml__Version=4.0.0.0__Culture=neutral__PublicKeyToken=b77a5c561934e089.u2";
            // One line per imported assembly, in the order of the input lines.
            Assert.Equal(new[] { m_folder + "/\\" + systemXmlU2, m_folder + "/\\" + FixtureU2 },
                File.ReadAllLines(Path.Combine(m_folder, "U2Files.txt")));
            Assert.Contains("OwnedMember: Class Name=\"XmlDocument\"", Model(systemXmlU2));
            string model = Model(FixtureU2);
            // Without -root the model's root is a Package named by the assembly's file URL.
            Assert.StartsWith("Package Name=\"file://" + s_fixture + "\"\n", model);
            // Each fragment starts at a line break, and its indentation shows depth at two spaces
            // per level: the namespace at 2, its types at 4, members and literals at 6, parameters
            // at 8. Struct and enum become DataType and the attribute class a Stereotype.
            // Properties become derived Attributes, the indexer a derived Operation "[]", and the
            // event an Attribute of Event<Handler>.
            foreach (string line in new[] {
                "\n  OwnedMember: Package Name=\"Fixture\"",
                "\n    OwnedMember: Interface Name=\"IShape\" Visibility=\"VkPublic\" IsAbstract=\"true\"\n      OwnedMember",
                "\n    OwnedMember: Interface Name=\"ISquare\" Visibility=\"VkPublic\" IsAbstract=\"true\"\n      Generalization: Generalization Parent=\"ref: Fixture::IShape\"\n",
                "\n    OwnedMember: Class Name=\"Hidden\"\n      Generalization: Generalization Parent=\"ref: ::System::Object\"\n      StereotypeInstance: InstanceExpr InstanceOf=\"ref:internal\"\n",
                "\n    OwnedMember: Class Name=\"Widget\" Visibility=\"VkPublic\"\n      Generalization: Generalization Parent=\"ref: ::System::Object\"\n      OwnedMember",
                "\n    OwnedMember: DataType Name=\"Point\"",
                "\n    OwnedMember: DataType Name=\"Color\"",
                "\n      Literal: Literal Name=\"Green\"",
                "\n    OwnedMember: Delegate Name=\"Handler\"",
                "\n    OwnedMember: Stereotype Name=\"NoteAttribute\"",
                "\n      FormalTemplateParameter: TypeTemplateParameter Name=\"T\" Metaclass=\"class\" Atleast=\"ref: Fixture::IShape\"",
                "\n      OwnedMember: Operation Name=\"==\" Visibility=\"VkPublic\" OwnerScope=\"OskClassifier\"",
                "\n        Parameter: Parameter Direction=\"DkReturn\" Type=\"ref: ::System::Boolean\"",
                "\n      OwnedMember: Operation Name=\"[]\" Derived=\"true\" Visibility=\"VkPublic\"\n",
                "\n      OwnedMember: Attribute Name=\"Label\" Derived=\"true\" Type=\"ref: ::System::String\"\n",
                "\n        Parameter: Parameter Name=\"index\" Type=\"ref: ::System::Int32\"",
                "\n      OwnedMember: Attribute Name=\"Size\" Derived=\"true\" Type=\"ref: ::System::Int32\"",
                "\n      OwnedMember: Attribute Name=\"Changed\" Type=\"ref: Event<Fixture::Handler>\"" })
                Assert.Contains(line, model);
        }

        [Fact]
        public void RootOptionPutsTopLevelElementsUnderAnAssemblyArtifact()
        {
            // "-root:" has an empty value here. The root becomes an Artifact named by the display
            // name, with one ClientDependency per top-level element, and those elements then stand
            // at column zero.
            Import("-root:", "p: " + s_fixture);

            string model = Model(FixtureU2);
            Assert.StartsWith("Artifact Name=\"Fixture, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null\"\n", model);
            Assert.Contains("\n  ClientDependency: Dependency Supplier->\"Top\"\n    StereotypeInstance: InstanceExpr InstanceOf=\"ref:manifest\"\n", model);
            Assert.Contains("\n  ClientDependency: Dependency Supplier->\"Fixture\"\n", model);
            Assert.Contains("\nClass Name=\"Top\"", model);
            Assert.Contains("\nPackage Name=\"Fixture\"", model);
        }

        [Fact]
        public void LogFileHoldsStartFinishAndTheRunMessages()
        {
            // missing.txt is never created, so the run fails on its input. With -log the messages
            // go only to the log file and the console stays empty.
            UserRun.Mono("CSharp2U2AssemblyImporter.exe", "-in:" + m_folder + "/missing.txt -log:" + m_folder + "/log", out string output);

            Assert.Equal("", output);
            string[] log = File.ReadAllLines(Path.Combine(m_folder, "log", "CSharp2U2AssemblyImporter.log"));
            Assert.StartsWith("Elvator TAU .NET Assembly Importer ", log[0]);
            Assert.Equal("Error (System): The input file does not exist or cannot be read.", log[1]);
            Assert.StartsWith("Import finished ", log[2]);
        }

        [Fact]
        public void FailingLinesAreReportedAndTheOthersStillImport()
        {
            // The list file itself is not an assembly, so it is reused as a path that cannot load.
            string notAssembly = Path.Combine(m_folder, "list.txt");
            // The model of an assembly whose dependency is missing cannot be made; the last line does not load.
            string user = Compile("User", "public class User { public Dependency Field; }", Compile("Dependency", "public class Dependency { }"));
            // Each line but the first fixture line fails in its own way: a missing dependency, a
            // type library run through tlbimp, the fixture a second time, a skipped assembly name
            // and a non-assembly.
            string output = Import("", "p: " + user, "c: " + m_folder + "/My.tlb", "p: " + s_fixture, "p: " + s_fixture,
                "a: Microsoft.VisualStudio.EnterpriseTools.TypeSystem", "p: " + notAssembly);

            Assert.Contains("Warning (Parser): Cannot read the assembly " + notAssembly + "\nError (System): " + notAssembly + " cannot be loaded.\n", output);
            Assert.Contains("Error (Parser): Cannot run tlbimp.exe of the .NET Framework SDK.\n", output);
            Assert.Contains("Exception (Parser): System.ArgumentException: An item with the same key has already been added.", output);
            Assert.Contains("Error (System): " + s_fixture + " cannot be loaded.\n", output);
            Assert.Contains("Warning (Parser): The assembly Microsoft.VisualStudio.EnterpriseTools.TypeSystem cannot be imported and is skipped.\n", output);
            Assert.Contains("Error (System): Cannot create the model of the assembly file://" + user + "\n", output);
            // User's file is still listed although its model reports an error, and the repeated
            // fixture is listed once.
            Assert.Equal(new[] { m_folder + "/\\User__Version=0.0.0.0__Culture=neutral__PublicKeyToken=null.u2", m_folder + "/\\" + FixtureU2 },
                File.ReadAllLines(Path.Combine(m_folder, "U2Files.txt")));
        }
    }
}
