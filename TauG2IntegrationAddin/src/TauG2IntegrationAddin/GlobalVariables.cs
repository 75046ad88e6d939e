using EnvDTE80;
using System;
using EnvDTE;

namespace TauG2IntegrationAddin
{
    class GlobalVariables
    {
        public static string Get(_DTE dte, Project proj, string name)
        {
            string val = "";
            try
            {
                Globals vGlobals = proj.Globals;
                // A non-string value fails this cast, and the catch then leaves val as the empty
                // string. A variable never set reads as null, which is kept as the empty string too.
                val = (string)vGlobals[name] ?? "";
            }
            catch(Exception e)
            {
                //flow-through
            }
            return val;
        }

        public static void Set(_DTE dte, Project proj, string name, string val, bool bPersists)
        {
            try {
                Globals vGlobals = proj.Globals;
                vGlobals[name] = val;            
                vGlobals.set_VariablePersists(name, bPersists);
            }
            catch(Exception e)
            {
                //flow-through
            }
        }
        public static void Set(_DTE dte, Project proj, string name, string val)
        {
            // Values set without a flag are kept across sessions.
            Set(dte, proj, name, val, true);
        }

        public static void Reset(_DTE dte, Project proj, string name)
        {
            try
            {
                Globals vGlobals = proj.Globals;
                // Returning early means Reset never creates a missing variable.
                if (!vGlobals.get_VariableExists(name))
                    return;

                // The variable is blanked rather than removed, so Get then reads it as empty.
                vGlobals[name] = "";
            }
            catch (Exception e)
            {
                //flow-through
            }
        }
    }
}
