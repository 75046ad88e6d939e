/*
 * Reads a Visual Studio project file through the MSBuild engine and writes a plain text summary of
 * it. Main stores the four command line arguments in static fields, and the nested generator reads
 * those fields directly, so they must be assigned before the generator is built. The generator
 * first gets an in-memory project: the converter's result if it returns one, otherwise the file
 * loaded as is. It then collects compile items, references and configuration names, and writes
 * them as three sections.
 */
using System;
using Microsoft.Build.BuildEngine;
using Microsoft.Build.Conversion;
using System.Collections.Generic;
using System.IO;

namespace VSProjectReader
{
    class Program
    {
        static string _msbuildBin;
        static string _projectFile;
        static string _outputFile;
        static string _logFile;

        /// <summary>
        /// Only runs with exactly four arguments (MSBuild bin path, project file, output file, log
        /// file); any other count exits silently. A failure leaves no output file, writes the
        /// exception to the log file and exits with code 1.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                if (args.Length == 4)
                {
                    _msbuildBin = args[0];
                    _projectFile = args[1];
                    _outputFile = args[2];
                    _logFile = args[3];

                    // The constructor reads _msbuildBin, so the static fields must already be set
                    // when this runs.
                    VSProjectInfoGenerator generateInfo = new VSProjectInfoGenerator();
                    generateInfo.Generate();
                }
            }
            catch (Exception e)
            {
                Environment.ExitCode = 1;
                File.WriteAllText(_logFile, e.ToString());
            }
        }

        class VSProjectInfoGenerator
        {
            Engine _buildEngine;
            Project _project;
            /// <summary>
            /// DoGenerate fills these lists in item order. Duplicates are kept, and each list
            /// becomes one output section.
            /// </summary>
            List<string> _compileInclude = new List<string>();
            List<string> _dependencies = new List<string>();
            List<string> _configurations = new List<string>();

            public VSProjectInfoGenerator()
            {
                _buildEngine = new Engine();
                
                _buildEngine.BinPath = _msbuildBin;
                // DoConvert replaces this project, assigning either the converted result or a
                // freshly loaded project.
                _project = new Project(_buildEngine);
            }

            public void Generate()
            {
                DoConvert();
                DoGenerate();
            }

            private void DoConvert()
            {
                ProjectFileConverter converter = new ProjectFileConverter();
                converter.OldProjectFile = _projectFile;
                // A null result leaves no converted project to use, so the file is loaded directly
                // below.
                _project = converter.ConvertInMemory(_buildEngine);
                if (_project == null)
                {
                    _project = new Project(_buildEngine);
                    _project.Load(_projectFile);
                }
            }

            /// <summary>
            /// Turns each %XX hex escape into its character and copies other text unchanged. For
            /// "a%20b", the text before '%' gives "a", "20" gives a space, and with no '%' left "b"
            /// is appended, giving "a b". A malformed escape such as a trailing "%2" or non-hex
            /// digits throws, and the original string is returned instead.
            /// </summary>
            private string DecodeFileName(string original)
            {
                try
                {
                	string decoded = "";
	                string remaining = original;

                    while (remaining.Length > 0)
                    {
                        int percentSignIndex = remaining.IndexOf('%');
                        // When '%' is at index 0 nothing is copied here, and when there is no '%'
                        // the whole remaining text is copied.
                        decoded += (percentSignIndex > 0 || percentSignIndex < 0 ?
                            remaining.Substring(0, percentSignIndex > 0 ? percentSignIndex : remaining.Length) : "");

                        if (percentSignIndex >= 0)
                        {
                            decoded += (char) Int16.Parse(remaining.Substring(percentSignIndex + 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        }

                        // Skips the '%' and its two hex digits. When no '%' is left this empties
                        // the string and ends the loop.
                        remaining = (percentSignIndex >= 0 ? remaining.Substring(percentSignIndex + 3) : "");
                    }                	
					
                    return decoded;
                }
                catch (Exception)
                {
                    return original;
                }
            }

            private void DoGenerate()
            {
                foreach (BuildItemGroup group in _project.ItemGroups)
                {
                    foreach (BuildItem content in group)
                    {
                        if (content.Name == "Compile" && content.Include != null)
                        {
                            // Item paths are taken as relative to the project's full directory and
                            // joined with a backslash.
                            _compileInclude.Add(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(_projectFile)) + "\\" + DecodeFileName(content.Include));
                        }
                        if (content.Name == "Reference" && content.Include != null)
                        {
                            _dependencies.Add(content.Include);
                        }
                    }
                }

                // Values come from conditions on the Configuration property. A null result leaves
                // the section with only its header.
                if (_project.GetConditionedPropertyValues("Configuration") != null)
                {
                    foreach (string configuration in _project.GetConditionedPropertyValues("Configuration"))
                    {
                        _configurations.Add(configuration);
                    }
                }

                // Sections are written in a fixed order, and each header is written even when its
                // list is empty.
                using (StreamWriter sw = new StreamWriter(_outputFile))
                {
                    GenerateSection(sw, "[Compile Include]", _compileInclude);
                    GenerateSection(sw, "[Dependencies]", _dependencies);
                    GenerateSection(sw, "[Configurations]", _configurations);
                }
            }

            /// <summary>
            /// Writes the header line and then one line per entry, with no blank line between
            /// sections.
            /// </summary>
            private void GenerateSection(StreamWriter sw, string sectionName, List<string> content)
            {
                sw.WriteLine(sectionName);
                foreach (string s in content)
                {
                    sw.WriteLine(s);
                }
            }
        }
    }
}
