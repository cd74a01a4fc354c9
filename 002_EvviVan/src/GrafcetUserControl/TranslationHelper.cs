/*
 * Applies translations to WinForms captions by key. getControlDictionary walks a control and all
 * its descendants, recording each one whose Text starts with "~" together with that original text.
 * Translate then looks up each recorded key and sets the translated caption. Because the original
 * keys are kept, translating again with another dictionary still works after the captions have
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GrafcetUserControl
{
	public static class TranslationHelper
	{
		public static void Translate(Dictionary<Control, string> dicControls, Dictionary<string, string> dicTranslations) {
			foreach (KeyValuePair<Control, string> kvpControl in dicControls) {
				string translation;
				if (dicTranslations.TryGetValue(kvpControl.Value, out translation))
					kvpControl.Key.Text = translation;
			}
		}
		
		/// <summary>
		/// Uses the control's current Text as the key, so it finds a match only while the caption
		/// is still untranslated.
		/// </summary>
		public static void Translate(Control kvpControl, Dictionary<string, string> dicTranslations) {
			string translation;
			if (dicTranslations.TryGetValue(kvpControl.Text, out translation))
				kvpControl.Text = translation;
		}
		
		public static Dictionary<Control, string> getControlDictionary(Control control) {
			Dictionary<Control, string> dicControls = new Dictionary<Control, string>();
			if (dicControls == null || control == null) return null;
			if (control.Text.StartsWith("~", StringComparison.OrdinalIgnoreCase)) dicControls.Add(control, control.Text);
			getControlDictionary(control, dicControls);
			return dicControls;
		}

		private static void getControlDictionary(Control control, Dictionary<Control, string> dicControls) {
			if (dicControls == null || control == null) return;
			foreach (Control c in control.Controls) {
				if (c.Text.StartsWith("~", StringComparison.OrdinalIgnoreCase)) dicControls.Add(c, c.Text);
				getControlDictionary(c, dicControls);
			}
		}
	}
}
