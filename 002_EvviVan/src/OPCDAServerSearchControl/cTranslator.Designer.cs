using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Messaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace OPCDAServerSearchControl
{
	/// <summary>
	/// Summary description for cTranslator.
	/// Controls are translated according to the following rules:
	/// - The given language is set in the constructor or with ReloadWordbook
	/// - Any object giving language-specific output can be translated with the Translate(object, ToolTip) routine
	/// - Leave properties you wish to have translated as blank in your main program. They will be set to the current text (untranslated version) when being translated.
	/// </summary>
	public class cTranslator : System.Windows.Forms.Form
	{
		//Members
		// Control.Name = unique name for Control. Giving the control this name will denote it is to be translated
		// Control.Text = language-independend default text. Translated through the 
		// Control.Tag = previously used language-dependent text 
		private Dictionary<string, string> m_dicTranslations = new Dictionary<string, string>();

		public System.Collections.Hashtable LanguageCodes = new System.Collections.Hashtable();

		// XML-file that contains the translations
		private const string FILENAME_LANGUAGE = "language.xml";

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="languageShortcut">Desired language (shortcut of two letters), i.e. 'fi', 'es', 'sv' or 'en' (default)</param>
		public cTranslator(string languageShortcut)
		{
			LoadLanguage(languageShortcut);
		}

		//
		// Constructor passing dictionary with language id/translations. Ease of translation for existing Dictionaries.
		//
		public cTranslator(Dictionary<string, string> dicTranslations)
		{
			m_dicTranslations = dicTranslations;
		}

		//
		// Method for re-setting the language. 
		// Use this when you wish to swap between e.g. French/English at runtime.
		//
		public void ReloadWordbook(string languageShortcut)
		{
			m_dicTranslations.Clear();
			LoadLanguage(languageShortcut);
		}

		public void ReloadWordbook()
		{
			string lang = null;
			m_dicTranslations.Clear();
			LoadLanguage(lang);
		}


		//
		// Reads the language.xml file and loads a language.
		// languageShortcut: the shortcut you wish to use, e.g.'sv','es','fr' or 'en'. If not set, the first language in the file is used.
		//
		private void LoadLanguage(string languageShortcut)
		{
			try
			{
				XmlReader xr = null;
				// The wordbook file (language.xml) does not exist: use resource!
				string fileOnDisk = Path.Combine(Application.StartupPath, FILENAME_LANGUAGE);
				if (File.Exists(fileOnDisk))
					{
						xr = XmlReader.Create(fileOnDisk, new XmlReaderSettings());
					}
				else
				{
					Assembly sample = Assembly.GetExecutingAssembly();
					Stream xmlStream = sample.GetManifestResourceStream(typeof(OPCDAServerSearchControl).Namespace + ".language.xml");
					xr = XmlReader.Create(xmlStream);
				}

				LanguageShortcuts = new List<string>();
				GetXMLTranslations(xr, m_dicTranslations, languageShortcut);
			}
			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// Translates a parameter of the form ~tildevariableName19 
		/// into everyday speech in the selected dictionary language.
		/// Langauge is determined by constructor.
		/// </summary>
		/// <param name="tildeVariable">tilde-separated variable name (e.g. "~GeneralDone19")</param>
		/// <returns>Translation</returns>
		public string GetMessageText(string tildeVariable)
		{
			if (m_dicTranslations.ContainsKey(tildeVariable))
				{
				return m_dicTranslations[tildeVariable] ?? tildeVariable;
				}
			else
				{
				return tildeVariable;
				}
		}

		#region VERSION2.5-Methods

		//Translate an object and all its child objects (for a Form)
		public void Translate(object obj) { Translate(obj, null, null); }

		//Translate an object and all its child objects (for a Form) - ToolTip specified
		public void Translate(object obj, ToolTip toolTip) { Translate(obj, toolTip, null); }

		/// <summary>
		/// Translate an object and all its child objects (for a Form) - ToolTip and context menu specified
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="toolTip"></param>
		/// <param name="contextMenuStrip"></param>
		public void Translate(object obj, ToolTip toolTip, ContextMenuStrip contextMenuStrip)
		{
			// Handle OPCDAServerSearchControl
			if (obj is OPCDAServerSearchControl)
				{
				OPCDAServerSearchControl frm = (OPCDAServerSearchControl)obj;
				//Handle control
				foreach (Control ctl in frm.Controls)
					Translate(ctl, toolTip);
				}
			//Handle form
			else if (obj is Form)
			{
				Form frm = (Form)obj;
				frm.Text = GetMessageText(frm.Text);
				foreach (Control ctl in frm.Controls)
					Translate(ctl, toolTip);
				//ContextMenuStrip
				if (contextMenuStrip != null)
				{
					foreach (ToolStripItem item in contextMenuStrip.Items)
					{
						if (TagIsEmpty(item.Tag))
							item.Tag = item.Text;
						string itemTag = item.Tag.ToString();
						if (!String.IsNullOrEmpty(itemTag))
							if (itemTag.StartsWith("~")
)								item.Text = GetMessageText(item.Tag.ToString());
					}
				}
			}

			//Handle button
			else if (obj is Button)
			{
				Button btn = (Button)obj;
				if (TagIsEmpty(btn.Tag))
					btn.Tag = btn.Text;
				btn.Text = GetMessageText(btn.Tag.ToString());
				if (toolTip != null)
					toolTip.SetToolTip(btn, GetMessageText(btn.Tag.ToString()));
			}

			//Handle radiobutton
			else if (obj is RadioButton)
			{
				RadioButton rdb = (RadioButton)obj;
				if (TagIsEmpty(rdb.Tag))
					rdb.Tag = rdb.Text;
				rdb.Text = GetMessageText(rdb.Tag.ToString());
				if (toolTip != null)
					toolTip.SetToolTip(rdb, GetMessageText(rdb.Tag.ToString()));
			}

			//Handle label
			else if (obj is Label)
			{
				Label lbl = (Label)obj;
				if (TagIsEmpty(lbl.Tag))
					lbl.Tag = lbl.Text;
				string s = GetMessageText(lbl.Tag.ToString());
				s = Regex.Replace(s, @"\\n", Environment.NewLine);
				lbl.Text = s;
			}


			//Handle textbox
			else if (obj is RichTextBox)
			{
				RichTextBox rtb = (RichTextBox)obj;
				if (TagIsEmpty(rtb.Tag))
					rtb.Tag = rtb.Text;
				rtb.Text = GetMessageText(rtb.Tag.ToString());
			}

			//Handle groupbox
			else if (obj is GroupBox)
			{
				GroupBox grb = (GroupBox)obj;
				if (TagIsEmpty(grb.Tag))
					grb.Tag = grb.Text;
				grb.Text = GetMessageText(grb.Tag.ToString());	
				
				foreach (Control ctl in grb.Controls)
					Translate(ctl, toolTip);
			}

			//Handle panel
			else if (obj is Panel)
			{
				Panel pnl = (Panel)obj;
				//Handle panel controls
				foreach (Control ctl in pnl.Controls)
					Translate(ctl, toolTip);
			}

			//Handle toolstrip
			else if (obj is ToolStrip)
			{
				ToolStrip ts = (ToolStrip)obj;
				if (TagIsEmpty(ts.Tag))
					ts.Tag = ts.Text;
				ts.Text = GetMessageText(ts.Tag.ToString());
				//Handle toolstrip items
				foreach (ToolStripItem item in ts.Items)
					if (!(item is ToolStripSeparator))
					Translate(item, toolTip);
			}

			//Handle toolstrip button
			else if (obj is ToolStripButton)
			{
				ToolStripButton tsb = (ToolStripButton)obj;
				if (TagIsEmpty(tsb.Tag))
					tsb.Tag = tsb.Text;
				tsb.Text = GetMessageText(tsb.Tag.ToString());
			}

			//Handle toolstrip label
			else if (obj is ToolStripLabel)
			{
				ToolStripLabel tsl = (ToolStripLabel)obj;
				if (TagIsEmpty(tsl.Tag))
					tsl.Tag = tsl.Text;
				tsl.Text = GetMessageText(tsl.Tag.ToString());
			}

			//Handle combobox
			else if (obj is ComboBox)
			{
				ComboBox cb = (ComboBox)obj;
				if (!String.IsNullOrEmpty(cb.ValueMember))
					return;
				foreach (object item in cb.Items)
					Translate(item, toolTip);
			}

			//Handle ToolStripDropDownButton
			else if (obj is ToolStripDropDownButton)
			{
				ToolStripDropDownButton tsb = (ToolStripDropDownButton)obj;
				if (TagIsEmpty(tsb.Tag))
					tsb.Tag = tsb.Text;
				tsb.Text = GetMessageText(tsb.Tag.ToString());
				foreach (object item in tsb.DropDownItems)
					if (!(item is ToolStripSeparator))
						Translate(item, toolTip);
			}

			//Handle ToolStripDropDownItem
			else if (obj is ToolStripDropDownItem)
			{
				ToolStripDropDownItem tsb = (ToolStripDropDownItem)obj;
				if (TagIsEmpty(tsb.Tag))
					tsb.Tag = tsb.Text;
				tsb.Text = GetMessageText(tsb.Tag.ToString());
			}

			//Handle ToolStripMenuItem
			else if (obj is ToolStripMenuItem)
			{
				ToolStripMenuItem tsmi = (ToolStripMenuItem)obj;
				if (TagIsEmpty(tsmi.Tag))
					tsmi.Tag = tsmi.Text;
				tsmi.Text = GetMessageText(tsmi.Tag.ToString());
			}

			//Handle ContextMenuStrip
			else if (obj is ContextMenuStrip)
			{
				ContextMenuStrip cms = (ContextMenuStrip)obj;
				//translate title
				if (TagIsEmpty(cms.Tag))
					cms.Tag = cms.Text;
				cms.Text = GetMessageText(cms.Tag.ToString());
				//translate items
				foreach (ToolStripMenuItem tsmi in cms.Items)
					Translate(tsmi, toolTip);
			}

			//Handle NotifyIcon
			else if (obj is NotifyIcon)
			{
				NotifyIcon ni = (NotifyIcon)obj;
				//translate title
				if (TagIsEmpty(ni.Tag))
					ni.Tag = ni.Text;
				ni.Text = GetMessageText(ni.Tag.ToString());
				//translate items
				if (ni.ContextMenuStrip != null)
				{
					foreach (object item in ni.ContextMenuStrip.Items)
						if (item is ToolStripMenuItem)
							Translate(item, toolTip);
				}
			}

			//Handle DataGridView
			else if (obj is DataGridView)
			{
				DataGridView dgv = (DataGridView)obj;
				//Handle columns
				foreach (DataGridViewColumn dgvc in dgv.Columns)
					Translate(dgvc, toolTip);
			}

			//Handle DataGridViewColumn
			else if (obj is DataGridViewColumn)
			{
				DataGridViewColumn dgvc = (DataGridViewColumn)obj;
				if (TagIsEmpty(dgvc.Tag))
					dgvc.Tag = dgvc.HeaderText;
				string s = GetMessageText(dgvc.Tag.ToString());
				s = Regex.Replace(s, @"\\n", Environment.NewLine);
				dgvc.HeaderText = s;
			}

			//Handle checkbox
			else if (obj is CheckBox)
			{
				CheckBox cb = (CheckBox)obj;
				if (TagIsEmpty(cb.Tag))
					cb.Tag = cb.Text;
				cb.Text = GetMessageText(cb.Tag.ToString());
			}

			//Handle ListView
			else if (obj is ListView)
			{
				ListView lv = (ListView)obj;
				//Handle columns
				for (int i = 0; i < lv.Columns.Count; i++)
				{
					if (TagIsEmpty(lv.Columns[i].Tag))
						lv.Columns[i].Tag = lv.Columns[i].Text;
					string s = GetMessageText(lv.Columns[i].Tag.ToString());
					s = Regex.Replace(s, @"\\n", Environment.NewLine);
					lv.Columns[i].Text = s;
				}
				//Handle ContextMenuStrip
				if (lv.ContextMenuStrip != null)
					Translate(lv.ContextMenuStrip, toolTip);
			}

			//Handle TabControl
			else if (obj is TabControl)
			{
				TabControl tc = (TabControl)obj;
				//Handle tabs
				foreach (TabPage tp in tc.TabPages)
				{
					if (TagIsEmpty(tp.Tag))
						tp.Tag = tp.Text;
					tp.Text = GetMessageText(tp.Tag.ToString());
					//Handle subcontrols
					foreach (object item in tp.Controls)
						Translate(item, toolTip);
				}
			}

			//Dump unhandled conrols
			else if (obj is WebBrowser) { }
			else if (obj is DateTimePicker) { }
			else if (obj is ListBox) { }
			else if (obj is CheckedListBox) { }
			else if (obj is ToolStripSeparator) { }
			else if (obj is ToolStripComboBox) { }
			else if (obj is DataRowView) { }
			//Dump tooltips
			else if (obj is TextBox)
			{
				TextBox txt = (TextBox)obj;
				if (toolTip != null)
					toolTip.SetToolTip(txt, GetMessageText(toolTip.GetToolTip(txt)));
			}
			else if (obj is TreeView) { }
			else if (obj is ProgressBar) { }
			else if (obj is PictureBox) { }
			else if (obj is SplitContainer)
			{
				SplitContainer sc = (SplitContainer)obj;
				foreach (Control item in sc.Controls)
					Translate(item, toolTip);
			}
			else { }
		}

		#endregion



		private void InitializeComponent()
		{
         this.SuspendLayout();
         // 
         // cTranslator
         // 
         this.ClientSize = new System.Drawing.Size(292, 266);
         this.Name = "cTranslator";
         this.ResumeLayout(false);

		}

		private bool TagIsEmpty(object tag)
		{
			try
			{
				if (tag == null)
					return true;
				else if (String.IsNullOrEmpty(tag.ToString()))
					return true;
				return false;
			}
			catch
			{
				return false;
			}
		}

		#region VERSION2.5-Properties


      /// <summary>
      /// Gets or sets the language shortcut selected for translation (if any).
      /// </summary>
      public string LanguageShortcutSelected
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the possible (supported) language shortcuts for translation.
      /// </summary>
      public List<string> LanguageShortcuts
      {
         get;
         set;
      }

		/// <summary>
		/// Getter for the amount of wordbook entries in wordbook.
		/// </summary>
		public int Count
		{
			get
			{
				return m_dicTranslations.Count;
			}
		}

		#endregion

		#region Local mothods


		//Read the XML and return the choosable languages
		private bool GetXMLTranslations(XmlReader xr, Dictionary<string, string> dicTranslations, string languageShortCut)
		{
			try
			{
				if (xr.IsEmptyElement)
					return false;
				while (xr.Read())
				{
					switch (xr.NodeType)
					{
						case XmlNodeType.Element:
							switch (xr.Name)
							{
								// lies sanat talteen ~tunnuksilla indekseerattuna kieltunnuksen osoittamassa kielessä.
								case "text":
									string id = xr.GetAttribute("ident");
									string translation = xr.GetAttribute(languageShortCut);
									if (!dicTranslations.ContainsKey(id))
										dicTranslations.Add(id, translation);
									break;
								// mitkä kielet - talteen
								case "translation":
									string languages = xr.GetAttribute("languages");
									string[] kielinimet = languages.Split(',');
									if (kielinimet != null)
										LanguageShortcuts.AddRange(kielinimet);

									if (String.IsNullOrEmpty(languageShortCut))
										if (LanguageShortcuts.Count > 0)
											languageShortCut = LanguageShortcuts[0];
										else
											throw new Exception("No wordbooks was defined in translation file.");

									GetXMLTranslations(xr, dicTranslations, languageShortCut);
									break;
								default:
									GetXMLTranslations(xr, dicTranslations, languageShortCut);
									break;
							}
							break;
						case XmlNodeType.EndElement:
							LanguageShortcutSelected = languageShortCut;
							return true;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}



		#endregion
	}
}
