using System;
using System.IO;
using CSharp2U2AssemblyImporter.AIErrors;
using CSharp2U2AssemblyImporter.AIExceptions;

namespace CSharp2U2AssemblyImporter
{
    /// <summary>
    /// Writes the import log, one line a message with its type and source. Until a log is
    /// created, and after it is closed, messages go to the console.
    /// </summary>
    class CAILogWriter
    {
        private static CAILogWriter m_cInstance = new CAILogWriter();
        /// <summary>
        /// The log file, or null when messages go to the console
        /// </summary>
        private StreamWriter m_cLog;

        public static CAILogWriter Instance
        {
            get
            {
                return m_cInstance;
            }
        }

        private CAILogWriter()
        {
            m_cLog = null;
        }

        /// <summary>
        /// Creates the log file, replacing an older one, and its folder if needed.
        /// </summary>
        public void CreateNewLog(string fileName)
        {
            Close();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            m_cLog = new StreamWriter(fileName, false);
            m_cLog.AutoFlush = true;
        }

        public void WriteStartMessage()
        {
            WriteLine("Elvator TAU .NET Assembly Importer " + TauG2.VersionInfo.VersionString + ": import started " + DateTime.Now);
        }

        public void WriteFinishMessage()
        {
            WriteLine("Import finished " + DateTime.Now);
        }

        public void WriteMessage(CAIMessage message)
        {
            WriteLine(message.Type + " (" + message.Source + "): " + message.Message);
        }

        public void WriteException(CAIException exception)
        {
            WriteMessage(new CAIMessage(exception.TextMessage, MessageTypes.Exception, MessageSource.System));
        }

        public void WriteException(Exception exception)
        {
            WriteMessage(new CAIMessage(exception.ToString(), MessageTypes.Exception, MessageSource.System));
        }

        /// <summary>
        /// Closes the log; a second call does nothing.
        /// </summary>
        public void Close()
        {
            if (m_cLog != null)
            {
                m_cLog.Close();
                m_cLog = null;
            }
        }

        private void WriteLine(string line)
        {
            if (m_cLog != null)
                m_cLog.WriteLine(line);
            else
                Console.WriteLine(line);
        }
    }
}
