using System;
using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Rich text box of the chat: Ctrl+mouse wheel asks the window to zoom, pasting takes plain
	/// text only.
	/// </summary>
	public class ChatRichTextBox : RichTextBox
	{
		public event EventHandler ZoomInEvent;
		public event EventHandler ZoomOutEvent;

		public void PastePlainText()
		{
			if (Clipboard.ContainsText())
				SelectedText = Clipboard.GetText(TextDataFormat.UnicodeText);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if ((ModifierKeys & Keys.Control) == 0)
			{
				base.OnMouseWheel(e);
				return;
			}
			EventHandler handler = e.Delta > 0 ? ZoomInEvent : ZoomOutEvent;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}
}
