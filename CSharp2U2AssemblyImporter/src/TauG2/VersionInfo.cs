/*
 * Fixed version numbers, together with display and registry naming strings, are kept as constants
 * for the program to read.
 */
namespace TauG2
{
    public static class VersionInfo
    {
        public const int MajorNumber = 4;     // major number  
        public const int MinorNumber = 2;                // minor number  
        public const int SPNumber = 0;                   // service pack number  
        public const int PatchNumber = 2;       // patch number  
        public const int BuildNumber = 13231;          // build number  
        /// <summary>
        /// This is static readonly rather than const because joining ints into a string is not a
        /// compile-time constant. It yields "4.2.2.13231", and SPNumber is not part of it.
        /// </summary>
        public static readonly string VersionString   
            = MajorNumber + "." +  MinorNumber + "." +  PatchNumber + "." +  BuildNumber;  // full version  
        public const string CompanyName = "IBM Corporation";  
        public const string ProductName = "Elvator Tau";  
        /// <summary>
        /// The registry key names are kept separately from the display company and product names
        /// above.
        /// </summary>
        public const string RegistryCompanyName = "Elvator";      // name of registry key  
        public const string RegistryProductName = "Tau";            //  
        public const string LEGALCOPYRIGHT = "Licensed Materials - Property of IBM " +  
            "© Copyright IBM Corporation 2002,2008.  All Rights Reserved.  US Goverment Users Restricted Rights - Use, duplication or disclosure " +
            "restricted by GSA ADP Schedule Contract with IBM Corp.";
    }
}
