/*
 * Parses command-line arguments of the form -name:value against a fixed table of six options built
 * by the constructor, storing each recognised option's value and marking it set. Callers construct
 * the parser, call Parse with the argument array, then read Options by key to see what was
 * supplied. Arguments that do not start with '-', lack a ':', or name an unknown option are
 * skipped without error.
 */
using System;
using System.Collections.Generic;

namespace CSharp2U2AssemblyImporter
{
    /// <summary>
    /// Simple command line parser class
    /// </summary>
    class CAICommandLineParser
    {
        /// <summary>
        /// Collection of known options
        /// </summary>
        private Dictionary<string, CAICommandLineOption> m_mapOptions;

        /// <summary>
        /// Collection of initialized known options
        /// </summary>
        public Dictionary<string, CAICommandLineOption> Options
        {
            get
            {
                return m_mapOptions;
            }
        }

        /// <summary>
        /// Option description class
        /// </summary>
        public class CAICommandLineOption
        {
            // Fields
            /// <summary>
            /// Option name (with '-' prefix)
            /// </summary>
            private string m_strNmae;
            /// <summary>
            /// flag of setting of the option
            /// </summary>
            private bool m_bIsSet;
            /// <summary>
            /// option value, if any
            /// </summary>
            private string m_strValue;
            /// <summary>
            /// flag of needing of value setting
            /// </summary>
            private bool m_bHasAgrs;

            // Public properties
            /// <summary>
            /// Option name
            /// </summary>
            public string Name
            {
                get
                {
                    return m_strNmae;
                }
            }
           
            /// <summary>
            /// Flag of initialisation
            /// </summary>
            public bool IsSet
            {
                get
                {
                    return m_bIsSet;
                }
            }
            
            /// <summary>
            /// Provide access to option value
            /// </summary>
            public string Value
            {
                get
                {
                    return m_strValue;
                }
                set
                {
                    // Any assignment marks the option as set, even null or an empty string; Parse
                    // relies on this to flag value-less options by assigning an empty string.
                    m_bIsSet = true;
                    m_strValue = value;
                }
            }
            
            /// <summary>
            /// check for value requirements
            /// </summary>
            public bool HasArgs
            {
                get
                {
                    return m_bHasAgrs;
                }
            }
            
            /// <summary>
            /// Provide symple constructor
            /// </summary>
            public CAICommandLineOption(string name, bool args)
            {
                m_strNmae = name;
                m_bIsSet = false;
                m_strValue = null;
                m_bHasAgrs = args;
            }
        }

        public CAICommandLineParser()
	    {
            m_mapOptions = new Dictionary<string, CAICommandLineOption>();

            // Keys equal the option names and the dictionary uses the default case-sensitive
            // comparer, so "-IN:x" matches nothing.
            m_mapOptions.Add("in", new CAICommandLineOption("in", true));
            m_mapOptions.Add("log", new CAICommandLineOption("log", true));
            m_mapOptions.Add("out", new CAICommandLineOption("out", true));
            // root takes no value but still needs the colon form, e.g. "-root:", because Parse
            // skips arguments without ':'.
            m_mapOptions.Add("root", new CAICommandLineOption("root", false));
            m_mapOptions.Add("settings", new CAICommandLineOption("settings", true));
            m_mapOptions.Add("pid", new CAICommandLineOption("pid", true));
            
	    }
        /// <summary>
        /// A later occurrence of an option overwrites an earlier one, and nothing is reset here, so
        /// repeated calls keep state from earlier calls.
        /// </summary>
        public void Parse(string[] args)
        {
            int nIndex;
            string name, value;

            foreach (string arg in args)
            {
                if (!string.IsNullOrEmpty(arg) && arg[0] == '-')
                {
                    // Since arg[0] is '-', a found colon has index at least 1, so the test below
                    // only rejects arguments with no colon.
                    nIndex = arg.IndexOf(':');
                    if (nIndex > 0)
                    {
                        // Example: "-out:result.xml" gives nIndex 4, name "out" and value
                        // "result.xml"; "-:x" gives an empty name, which matches no option.
                        name = arg.Substring(1, nIndex - 1);
                        if ((name != null) && (m_mapOptions.ContainsKey(name)))
                        {
                            value = arg.Substring(nIndex + 1).Trim();
                            if (!m_mapOptions[name].HasArgs)
                            {
                                // Any text after the colon is discarded for a value-less option.
                                m_mapOptions[name].Value = "";
                            }
                            else
                            {
                                // An empty or all-whitespace value leaves a value-taking option
                                // unchanged, so IsSet keeps its earlier state.
                                if ((value != null) && (value != ""))
                                {
                                    m_mapOptions[name].Value = value;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
