namespace TauG2
{

	/// <summary>
	/// Provides build version information.
	/// </summary>
	public static class VersionInfo
	{
		/// <summary>
		/// Major version number.  Display as first part of product version.
		/// </summary>
		public const int MajorNumber = 4;

		/// <summary>
		/// Minor version number.  Display as second part of product version.
		/// </summary>
		public const int MinorNumber = 2;

		/// <summary>
		///  Service pack number, number 0 through 9.
		/// </summary>
		public const int SPNumber = 0;

		/// <summary>
		///  Patch number, displayed as part 3.
		///  DO NOT SET TO 0.
		/// </summary>
		public const int PatchNumber = 2;

		/// <summary>
		/// DO NOT SET TO 0.
		/// </summary>
		public const int BuildNumber = 13231;

		/// <summary>
		/// Version string is the product version / file version to display.
		/// </summary>

		public const string VersionString  = "4.2.2.13231";

		/// <summary>
		/// Display names for the product. The registry names below are separate constants, so
		/// changing a display name leaves registry locations as they were.
		/// </summary>
		public const string CompanyName = "IBM Corporation";
		public const string ProductName = "Elvator Tau";
		/// <summary>
		/// Names used for registry keys. Changing these moves where settings are read and written.
		/// </summary>
		public const string RegistryCompanyName = "Elvator";
		public const string RegistryProductName = "Tau";
		/// <summary>
		/// Legal notice text shown as-is with version information.
		/// </summary>
		public const string LEGALCOPYRIGHT = "Licensed Materials - Property of IBM © Copyright IBM Corporation 2002,2008.  All Rights Reserved.  US Goverment Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	}
}
