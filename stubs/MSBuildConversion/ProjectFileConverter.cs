// Stand-in for Microsoft.Build.Conversion (the MSBuild project converter), which Mono lacks and no
// registry serves. It has only the members the project reader calls.
using System.Xml;
using Microsoft.Build.BuildEngine;

namespace Microsoft.Build.Conversion
{
    /// <summary>
    /// Converts an older Visual Studio project file in memory. An MSBuild project (root element
    /// "Project") needs no conversion and gives null, so the caller loads the file unchanged.
    /// </summary>
    public class ProjectFileConverter
    {
        public string OldProjectFile;

        /// <summary>
        /// Turns a "VisualStudioProject" file into a project holding its Compile items
        /// (Files/Include/File with BuildAction Compile) and its References.
        /// </summary>
        public Project ConvertInMemory(Engine engine)
        {
            XmlDocument oldProject = new XmlDocument();
            oldProject.Load(OldProjectFile);
            if (oldProject.DocumentElement.Name == "Project")
                return null;

            Project project = new Project(engine);
            foreach (XmlElement file in oldProject.SelectNodes("//Files/Include/File[@BuildAction='Compile']"))
            {
                project.AddNewItem("Compile", file.GetAttribute("RelPath"));
            }
            foreach (XmlElement reference in oldProject.SelectNodes("//References/Reference"))
            {
                project.AddNewItem("Reference", reference.GetAttribute("AssemblyName"));
            }
            return project;
        }
    }
}
