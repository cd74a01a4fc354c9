/*
 * Enables visual styles and GDI text rendering, then returns without showing any form.
 */
using System.Windows.Forms;

namespace GrafcetUserControl
{
	static class Program
	{
		[System.STAThreadAttribute()]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}
	}
}
