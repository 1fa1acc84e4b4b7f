/*
 * Holds the product, company and version strings as const values, so the compiler copies each
 * value into any code that uses it at build time.
 */
namespace VisualGDBVersion
{
	class Constants
	{
		public const string Copyright = "Copyright (c) 2012-2018 Dravidor OU";
		public const string CompanyName = "Dravidor OU";
		public const string ProductName = "VisualKernel";

		public const string UserFriendlyVisualKernelVersion = "3.0";
		public const string UserFriendlyVersion = "3.0";
		/// <summary>
		/// BetaInformation and VersionSuffix are null, so any code that uses them must handle a
		/// null string.
		/// </summary>
		public const string BetaInformation = null;

		public const string VisualKernelFileVersion = "3.0.2.2166";
		public const string FileVersion = "3.0.2.2166";
		public const string VersionSuffix = null;

		public const string AssemblyVersion = "3.0.2.1";
		public const int VersionInt = 0x03000000;
		
		public const string CodeSenseIdentificationMacro = "__DRAVIDOR_CODESENSE__";
	}
}
