using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Translates "~Key" texts. A key without an entry in the table of the target language reads
	/// as its words: "_" parts become spaces, a number N becomes the format item {N}, "n" a line
	/// break and a trailing "_" a full stop.
	/// </summary>
	public static class ASLang
	{
		public static string TargetLanguage { get; set; } = "ENUS";

		static readonly Dictionary<string, string> fTexts = new Dictionary<string, string>
		{
			{ "~LANGUAGE_ISO_ENUS", "English" },
			{ "~LANGUAGE_ISO_DE", "Deutsch" },
		};

		public sealed class LanguageItem
		{
			public string ISO_lang { get; private set; }

			public LanguageItem(string iso)
			{
				ISO_lang = iso;
			}

			public override string ToString()
			{
				return Translate(ISO_lang);
			}
		}

		public static string Translate(string key)
		{
			if (string.IsNullOrEmpty(key) || key[0] != '~') { return key; }
			string text;
			if (fTexts.TryGetValue(key, out text)) { return text; }

			var sb = new StringBuilder();
			string[] parts = key.Substring(1).Split('_');
			for (int i = 0; i < parts.Length; i++)
			{
				string p = parts[i];
				if (p.Length == 0)
				{
					if (i == parts.Length - 1) { sb.Append('.'); }
					else if (i > 0) { sb.Append(' '); }
					continue;
				}
				if (sb.Length > 0 && sb[sb.Length - 1] != ' ' && sb[sb.Length - 1] != '\n') { sb.Append(' '); }
				if (p == "n") { sb.Append('\n'); }
				else if (char.IsDigit(p[0]) && p.Length < 3) { sb.Append('{').Append(p).Append('}'); }
				else { sb.Append(p); }
			}
			return sb.ToString();
		}

		public static void Translate(Control control)
		{
			control.Text = Translate(control.Text);
			if (control is ToolStrip)
				foreach (ToolStripItem item in ((ToolStrip)control).Items)
					fTranslate(item);
			if (control.ContextMenuStrip != null)
				Translate(control.ContextMenuStrip);
			foreach (Control child in control.Controls)
				Translate(child);
		}

		static void fTranslate(ToolStripItem item)
		{
			item.Text = Translate(item.Text);
			if (item is ToolStripDropDownItem)
				foreach (ToolStripItem sub in ((ToolStripDropDownItem)item).DropDownItems)
					fTranslate(sub);
		}
	}
}
