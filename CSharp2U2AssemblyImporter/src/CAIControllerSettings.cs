using System;
using System.IO;
using CSharp2U2AssemblyImporter.AssemblyImporter.Properties;

namespace CSharp2U2AssemblyImporter
{
    /// <summary>
    /// Settings of one import run: where the log and the model files go, and the message
    /// strings.
    /// </summary>
    class CAIControllerSettings
    {
        private static CAIControllerSettings m_cInstance = new CAIControllerSettings();

        private string m_strLogPath;
        private string m_strOutputU2Path;
        private bool m_bAddToRoot;

        public static CAIControllerSettings Instance
        {
            get
            {
                return m_cInstance;
            }
        }

        private CAIControllerSettings()
        {
            m_strLogPath = ".";
            m_strOutputU2Path = ".";
            m_bAddToRoot = false;
        }

        /// <summary>
        /// No settings file is read (the caller passes ""); the values set from the command line
        /// stay as they are.
        /// </summary>
        public void Initialise(string settingsFilePath)
        {
        }

        /// <summary>
        /// Folder of the log file
        /// </summary>
        public string LogPath
        {
            get
            {
                return m_strLogPath;
            }
            set
            {
                m_strLogPath = value;
            }
        }

        /// <summary>
        /// The log file inside LogPath
        /// </summary>
        public string LogFileName
        {
            get
            {
                return Path.Combine(m_strLogPath, "CSharp2U2AssemblyImporter.log");
            }
        }

        /// <summary>
        /// Folder of the created u2 files
        /// </summary>
        public string OutputU2Path
        {
            get
            {
                return m_strOutputU2Path;
            }
            set
            {
                m_strOutputU2Path = value;
            }
        }

        /// <summary>
        /// Put the top-level elements in the model root under an assembly artifact
        /// </summary>
        public bool AddToRoot
        {
            get
            {
                return m_bAddToRoot;
            }
            set
            {
                m_bAddToRoot = value;
            }
        }

        /// <summary>
        /// Name of the file listing the created u2 files, appended to the -out value
        /// </summary>
        public string OutputFileName
        {
            get
            {
                return "U2Files.txt";
            }
        }

        /// <summary>
        /// Message string by its IDS_ name
        /// </summary>
        public string GetString(string id)
        {
            return Resources.ResourceManager.GetString(id, Resources.Culture);
        }
    }
}
