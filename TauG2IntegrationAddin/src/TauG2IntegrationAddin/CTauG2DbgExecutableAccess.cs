using System;
using System.Windows.Forms;
using System.Threading;

namespace TauG2IntegrationAddin
{
    /// <summary>
    /// Single shared bridge that runs statements in the debugged program through the command window
    /// and reads their printed results back from it.
    /// </summary>
    class CTauG2DbgExecutableAccess
    {
        public enum DebugStatus  { 	NotDebugging, DebuggingAndInstr, DebuggingNoInstr, DllMismatch, ErrorGettingStatus };
        
        public bool m_bSeqDiagTraceActivated;
	    public bool m_bLogFileActivated;
	    public bool m_bDllMode;
	    public string m_strLogFilePath;
        private EnvDTE.CommandWindow m_pCommandWindow;

        private static CTauG2DbgExecutableAccess m_pInstance = null;
        public static CTauG2DbgExecutableAccess getInstance()
        {
            if (m_pInstance == null)
            {
               m_pInstance=new CTauG2DbgExecutableAccess();
            }
            return m_pInstance;
        }

        /// <summary>
        /// Also resets both trace flags to off and empties the log path. The trace dialog treats an
        /// empty path as "no model yet".
        /// </summary>
        public void setWindow(EnvDTE.CommandWindow wndIn)
        {
            m_pCommandWindow = wndIn;
            // Initiate start settings for log file and seq diag trace
            m_bSeqDiagTraceActivated = false;
            m_bLogFileActivated = false;
            m_bDllMode = false;
            m_strLogFilePath = "";
        }

        /// <summary>
        /// Polls every 50 ms, at most 100 times (about 5 s), while the debuggee is in run mode, and
        /// treats a timeout as failure. Failures are reported here, so callers only need the bool.
        /// </summary>
        public bool SendCommandToExecutable(string command)
        {
            // Check that the command window was initialized correctly
            if (m_pCommandWindow == null)
            {
                    MessageBox.Show("Sending commands to executable not possible. (Command window)", 
                        "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                    return false;
            }
            // Send the command to the executable
            try
            {
                m_pCommandWindow.DTE.ExecuteCommand("Debug.EvaluateStatement", command);
                // Wait while the executable is running the statement
                int iter = 100;

                while (m_pCommandWindow.DTE.Debugger.CurrentMode == EnvDTE.dbgDebugMode.dbgRunMode && iter > 0)
                {
                    System.Threading.Thread.Sleep(50);
                    iter--;
                }
                if (iter == 0)
                    throw new System.Exception();
            }
            // Catch any errors while trying to evaluate the command
            catch (System.Exception)
            {
                MessageBox.Show("Sending commands to executable failed.", "Elvator Tau Integration Add-in", MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the result of the setActive call decides whether the log-file step runs; the delete
        /// and create results are not checked.
        /// </summary>
        public void updateExecutable()
        {
            // The commands, destroy hosttracers, create new hosttracer, etc., should not use
            // the "AND_PRINT" counterparts, because this can mess up the high level client.
            // Therefore, the commands should not be used by applications that produces hmi traces.
            // ("AND_PRINT" commands = print trace messages in op.err).
            //
            // Both a log file _and_ a sequence diagram can be produced, these are both
            // informations that the item "HostTracer" handles. First delete all HostTracers.
            string command = "";
            // First thing, destroy and create new HostTracer
	        if (m_bSeqDiagTraceActivated){//activate tracing
                // The "{,,TOR}" context operator makes the debugger resolve the symbol in the TOR
                // module. m_bDllMode is set after a DllMismatch status.
                command = m_bDllMode ? "{,,TOR} " : "";
		        command = command + "tor::meta::eventManager.deleteAllHostTracers()";
                SendCommandToExecutable(command);
                command = m_bDllMode ? "{,,TOR} " : "";
                command = command + "tor::meta::eventManager.createNewHostTracer()";
	            SendCommandToExecutable(command);
                command = m_bDllMode ? "{,,TOR} " : "";
                command = command + "tor::meta::eventManager.setActive(true)";
	        }
            else{
                command = m_bDllMode ? "{,,TOR} " : "";
                command = command + "tor::meta::eventManager.setActive(false)";
            }
            if (!SendCommandToExecutable(command))
                return;


            // Update the log file settings
            if (m_bLogFileActivated)
	        {
                command = m_bDllMode ? "{,,TOR} " : "";
                command = command + "tor::meta::eventManager.createNewLogFile(\"";
		        // Backslashes must be doubled before quotes are escaped, or the backslash added
		        // for each quote would be doubled too. Example: C:\a"b becomes C:\\a\"b.
		        command = command + m_strLogFilePath.Replace("\\", "\\\\").Replace("\"", "\\\"");
                command = command + "\")";
	        }
	        else{ // deactivate the log file
                command = m_bDllMode ? "{,,TOR} " : "";
                command = command + "tor::meta::eventManager.deleteAllLogFiles()";
	        }
            SendCommandToExecutable(command);

            // Clear output
            m_pCommandWindow.Clear(); 
        }

        public DebugStatus CheckDebuggingAndInstrumentationState()
        {
	        m_pCommandWindow.Clear();
	        // This is sent without the module prefix; the DllMismatch result is how the caller
	        // learns the prefix is needed.
	        if (!SendCommandToExecutable("tor::meta::theApplication->isInstrumented()"))
            {
                return DebugStatus.ErrorGettingStatus;
            }
	        string commandOutput = getCommandWindowText();
	        m_pCommandWindow.Clear();

	        if (commandOutput.IndexOf("cannot be evaluated while in design mode") > -1){
                // Clear output
                m_pCommandWindow.Clear(); 
		        return DebugStatus.NotDebugging;
	        }
	        // Any "true" anywhere in the output counts as instrumented.
	        if (commandOutput.IndexOf("true") > -1){
		        return DebugStatus.DebuggingAndInstr;
            }
            if (commandOutput.IndexOf("CXX0017") > -1)
            {
                return DebugStatus.DllMismatch;
            }
	        return DebugStatus.DebuggingNoInstr;
        }

        private CTauG2DbgExecutableAccess()
        {
        }
        
        /// <summary>
        /// Returns null if the start or end point cannot be obtained.
        /// </summary>
        private string getCommandWindowText()
        {
            EnvDTE.TextDocument textDoc = m_pCommandWindow.TextDocument;
            EnvDTE.TextPoint start = textDoc.StartPoint;
            EnvDTE.TextPoint end = textDoc.EndPoint;
            if (start == null || end == null)
	            return null;
            EnvDTE.EditPoint startpos = start.CreateEditPoint();
	        EnvDTE.EditPoint endpos = end.CreateEditPoint();

            if (startpos == null || endpos==null)
              return null;

	        return startpos.GetText(endpos);
        }

    }//end class CTauG2DbgExecutableAccess
}
