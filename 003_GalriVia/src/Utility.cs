/*
 * Holds shared text constants as public static string fields: keys with a leading tilde, dotted
 * suffix forms of some keys, bracketed format templates built from %XX% tokens, state words, and
 * page placeholders starting with %. Four boolean option flags sit alongside them. None is
 * readonly or const, so any code can reassign them, and every reader then sees the new value.
 */
namespace GalriVia
{
	public static class Utility
	{
		/// <summary>
		/// Up to PotentialTargetSuffix, every field not ending in Suffix holds its own name with a
		/// leading tilde; for example, Words is "~Words".
		/// </summary>
		public static string Words = "~Words";
		public static string TextID = "~TextID";
		public static string DKISupplier = "~DKISupplier";
		public static string Products = "~Products";

		public static string DKISymbolName = "~DKISymbolName";
		public static string DKIPartNumber = "~DKIPartNumber";
		public static string DKICustomPartNumber = "~DKICustomPartNumber";
		public static string DKIType = "~DKIType";
		public static string DKIProductName = "~DKIProductName";
		public static string DKIRemark = "~DKIRemark";
		public static string DKIDescription = "~DKIDescription";
		public static string DKIPackagingUnit = "~DKIPackagingUnit";
		public static string DKIArticleDesignation = "~DKIArticleDesignation";
		public static string DKIOther = "~DKIOther";

		public static string DKIUnit = "~DKIUnit";
		public static string DKIIdentCode1 = "~DKIIdentCode1";
		public static string DKIIdentCode2 = "~DKIIdentCode2";
		public static string DKIxStroke = "~DKIxStroke";
		public static string ColumnHeaderFindTarget = "~ColumnHeaderFindTarget";
		public static string ColumnHeaderNumberOfItems = "~ColumnHeaderNumberOfItems";
		public static string ColumnHeaderItemPos = "~ColumnHeaderItemPos";
		public static string DKIListPriceUnitEUR = "~DKIListPriceUnitEUR";
		public static string DKICableType = "~DKICableType";
		public static string DKICableCrossSection = "~DKICableCrossSection";
		public static string DKICableLength = "~DKICableLength";

		public static string ObjectID = "~ObjectID";
		/// <summary>
		/// Each Suffix field is the matching key with a dot in front; for example, ObjectIDSuffix
		/// equals "." + ObjectID.
		/// </summary>
		public static string ObjectIDSuffix = ".~ObjectID";
		public static string ObjectsToBePlaced = "~ObjectsToBePlaced";
		public static string RefLocation = "~RefLocation";
		public static string RefLocationSuffix = ".~RefLocation";
		public static string RefDescription = "~RefDescription";
		public static string RefDescriptionSuffix = ".~RefDescription";
		public static string TerminalDesignation = "~TerminalDesignation";
		public static string TerminalDesignationSuffix = ".~TerminalDesignation";
		public static string TerminalStripDesignation = "~TerminalStripDesignation";
		public static string TerminalStripDesignationSuffix = ".~TerminalStripDesignation";
		public static string CableBundleDesignation = "~CableBundleDesignation";
		public static string CableBundleDesignationSuffix = ".~CableBundleDesignation";
		public static string PotentialDesignation = "~PotentialDesignation";
		public static string PotentialDesignationSuffix = ".~PotentialDesignation";
		public static string PotentialTarget = "~PotentialTarget";
		public static string PotentialTargetSuffix = ".~PotentialTarget";

		/// <summary>
		/// Unlike the keys above, this value has no tilde.
		/// </summary>
		public static string SupplierName = "SupplierName";

		/// <summary>
		/// The two device tag templates share %IN%, %CM% and %CN% in the same order but use
		/// different separators; the first adds %CT% and the second %LC%. Each token sits in its
		/// own square-bracketed group with its separator.
		/// </summary>
		public static string DeviceTagFormat = "[%IN%-][%CT%][%CM%][:%CN%]";
		public static string DeviceTagFormatIec = "[=%IN%][+%LC%][-%CM%][:%CN%]";

		public static string ComponentFormat = "[%CM%]";

		/// <summary>
		/// All four flags start false, and nothing in this class changes them.
		/// </summary>
		public static bool OptionFlag1 = false;
		public static bool OptionFlag2 = false;
		public static bool OptionFlag3 = false;
		public static bool OptionFlag4 = false;

		public static string PageColumnFormat = "[/%PN%][.%CL%]";

		/// <summary>
		/// Plain lowercase words with no prefix, unlike the keys above.
		/// </summary>
		public static string StateChangeover = "changeover";
		public static string StateReady = "ready";
		public static string StateBusy = "busy";

		/// <summary>
		/// These placeholders use a single leading % and no closing %, unlike the %XX% tokens in
		/// the templates.
		/// </summary>
		public static string PageNumber = "%PageNumber";
		public static string PageDescription = "%PageDescription";
		public static string PageCircuit = "%PageCircuit";
		public static string PageLocation = "%PageLocation";
		public static string PageInstallation = "%PageInstallation";
		public static string PageFileDateTime = "%PageFileDateTime";
		public static string PageFileName = "%PageFileName";
		public static string PageFullFilePath = "%PageFullFilePath";
		public static string PageFileDate = "%PageFileDate";
		public static string PageFileTime = "%PageFileTime";
	}
}
