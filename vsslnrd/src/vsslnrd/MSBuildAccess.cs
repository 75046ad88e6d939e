/*
 * Holds MSBuild engine and project state, the project's configurations, files and dependencies,
 * and a reporter pointer, plus helpers that percent-decode file names and turn native wide strings
 * into managed ones.
 */
using System;
using System.Collections.Generic;

namespace vsslnrd
{
  class MSBuildAccess
  {
    private Microsoft.Build.BuildEngine.Engine m_buildEngine;
    private Microsoft.Build.BuildEngine.Project m_project;
    private List<string> m_configurations;
    private Dictionary<string, string> m_config2OutputTypeMap;
    private List<string> m_files;
    private List<string> m_dependencies;
    private string m_strProjectName;
    private string m_strProjectPath;
    private unsafe IReporter* m_pReporter;

    private string DecodeFileName(string original)
    {
      try
      {
        string remaining = original;
        string decoded = "";
        while (remaining.Length > 0)
        {
          int percentSignIndex = remaining.IndexOf('%');
          // A '%' at index 0 yields an empty prefix, and no '%' takes the whole remainder.
          string prefix = (percentSignIndex <= 0) ? ((percentSignIndex < 0) ? remaining : "") : remaining.Substring(0, percentSignIndex);
          decoded = decoded + prefix;
          // Each '%' needs two hex digits after it: "a%20b" gives "a", a space, then "b". Any
          // parse or substring failure returns the original unchanged.
          string decodedChar = (percentSignIndex >= 0) ? ((char)short.Parse(remaining.Substring(percentSignIndex + 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier)).ToString() : "";
          decoded = decoded + decodedChar;
          remaining = ((percentSignIndex >= 0) ? remaining.Substring(percentSignIndex + 3) : "");
        }
        return decoded;
      }
      catch (Exception)
      {
        return original;
      }
    }
    /// <summary>
    /// Copies characters up to the first null.
    /// </summary>
    private static unsafe string ToString(char* pszString)
    {
      return new string(pszString);
    }
  }
}
