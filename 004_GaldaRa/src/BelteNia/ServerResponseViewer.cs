using System.Drawing;
using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Shows the raw reply of a server that answered with something other than the expected JSON.
	/// </summary>
	public class ServerResponseViewer : Form
	{
		public ServerResponseViewer(ServerResponse response, string title)
		{
			Text = title;
			ClientSize = new Size(600, 400);
			StartPosition = FormStartPosition.CenterParent;
			var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
			box.Text = response.ContentType + "\r\n\r\n" + response.Content;
			Controls.Add(box);
		}
	}
}
