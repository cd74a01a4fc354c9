/*
 * Declares a partial form's shared en-US number format and an enum of option tabs numbered 0 to 9.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using GalriVia;
using Microsoft.Win32;


namespace EvviVan
{
	public partial class _c86_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created with user overrides turned off, so it ignores local number settings.
		/// </summary>
		public static System.Globalization.NumberFormatInfo EnUsNumberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

		public enum OptionsTab : int
		{
			TabGeneral = 0,
			TabPaths = 1,
			TabSimulation = 2,
			TabDisplay = 3,
			TabGrid = 4,
			TabPrint = 5,
			TabLanguage = 6,
			TabBasicUnitLength = 7,
			TabEncryption = 8,
			TabMisc = 9,
		}
	}	
}
