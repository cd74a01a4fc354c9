using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Opens a topic of the help in HelpLanguage. The help files are not part of the project, so
	/// the request is only logged.
	/// </summary>
	public static class ASHtmlHelp
	{
		public static string HelpLanguage { get; set; } = "ENUS";

		public static void OpenHelp(Control parent, string topic, bool showContents)
		{
			Log.WriteLine("Help topic '{0}' ({1}) is not installed.", topic, HelpLanguage);
		}
	}
}
