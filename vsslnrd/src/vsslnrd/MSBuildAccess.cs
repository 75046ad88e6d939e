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
        string str = original;
        string str2 = "";
        while (str.Length > 0)
        {
          // Each "%XX" is replaced by the character whose code is the two hex digits, so "a%20b"
          // becomes "a b".
          int length = str.IndexOf('%');
          string str3 = (length <= 0) ? ((length < 0) ? str : "") : str.Substring(0, length);
          str2 = str2 + str3;
          // Fewer than two characters after '%' or non-hex digits throw, and the input is then
          // returned unchanged.
          string str4 = (length >= 0) ? ((char)short.Parse(str.Substring(length + 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier)).ToString() : "";
          str2 = str2 + str4;
          // Skips '%' and both digits.
          str = ((length >= 0) ? str.Substring(length + 3) : "");
        }
        return str2;
      }
      catch (Exception)
      {
        return original;
      }
    }
    private static unsafe string ToString(char* pszString)
    {
      return new string(pszString);
    }
  }
}
