/*
 * Localizes a Windows Forms user interface from an XML wordbook. A cTranslator loads a dictionary
 * that maps text keys to translations for one language, either from language.xml beside the
 * executable, from an embedded resource, or from a dictionary handed in by the caller. Translate
 * walks a control tree by runtime type, recursing through containers, and replaces each visible
 * text with its translation. On the first pass it stores the original text in an empty Tag, so the
 * same controls can be translated again after ReloadWordbook switches language. Text with no
 * dictionary entry is shown unchanged.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;

namespace OPCDAItemSearchControl
{
    /// <summary>
    /// Holds one loaded wordbook at a time. Every Translate call reads it through GetMessageText,
    /// so reloading changes the output of later calls but not controls that were already
    /// translated.
    /// </summary>
    public class cTranslator : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// The loader looks for this file first in the application's startup folder. The same name
        /// is also the suffix of the embedded resource used as fallback.
        /// </summary>
        private const string FILENAME_LANGUAGE = "language.xml";
        /// <summary>
        /// Set by the XML parser to the language whose attribute was read. It stays null when the
        /// instance is built from a ready dictionary.
        /// </summary>
        public string LanguageShortcutSelected { get; set; }
        #endregion

        #region Public methods

        /// <summary>
        /// Same as the three-argument overload with no tooltip and no extra context menu.
        /// </summary>
        public void Translate(object obj)
        {
            Translate(obj, null, null);
        }

        public void Translate(object obj, ToolTip toolTip)
        {
            Translate(obj, toolTip, null);
        }

        /// <summary>
        /// Dispatches on the runtime type of obj, and the first matching branch wins, so a type
        /// deriving from one tested earlier is handled by that earlier branch. Objects that match
        /// no branch, such as plain strings, are left untouched. Recursive calls pass the tooltip
        /// on but never the context menu, so a context menu is translated only when given together
        /// with the top-level Form.
        /// </summary>
        public void Translate(object obj, ToolTip toolTip, ContextMenuStrip contextMenuStrip)
        {
            // OPCDAItemSearchControl
            if (obj is OPCDAItemSearchControl)
            {
                OPCDAItemSearchControl ucSearchControl = (OPCDAItemSearchControl)obj;

                // Only the children are visited; the user control's own Text is not translated.
                foreach (Control control in ucSearchControl.Controls)
                    Translate(control, toolTip);
            }

            // Form
            else if (obj is Form)
            {
                Form frm = (Form)obj;

                // Translate title
                frm.Text = GetMessageText(frm.Text);

                // Translate children
                foreach (Control control in frm.Controls)
                    Translate(control, toolTip); // recursive calling

                // Translate context menu
                if (contextMenuStrip != null)
                {
                    // Unlike controls, context-menu items are translated only when their key
                    // starts with a tilde; other items keep their text. For example, an item whose
                    // Text is "~mnuCopy" gets that string as its Tag, and its Text becomes the
                    // dictionary value for that key.
                    foreach (ToolStripItem item in contextMenuStrip.Items)
                    {
                        if (TagIsEmpty(item.Tag))
                            item.Tag = item.Text;

                        if (!string.IsNullOrEmpty(item.Tag.ToString()) && item.Tag.ToString().StartsWith("~"))
                            item.Text = GetMessageText(item.Tag.ToString());
                    }
                }
            }

            // Button
            else if (obj is Button)
            {
                Button btn = (Button)obj;

                // Storing the original text in an empty Tag makes the Tag a stable lookup key.
                // Without it, a second Translate after a language reload would look up the already
                // translated text and find no entry.
                if (TagIsEmpty(btn.Tag))
                    btn.Tag = btn.Text;

                btn.Text = GetMessageText(btn.Tag.ToString());

                // The tooltip gets the same translated text as the caption and replaces any
                // tooltip set earlier.
                if (toolTip != null)
                    toolTip.SetToolTip(btn, GetMessageText(btn.Tag.ToString()));
            }

            // RadioButton
            else if (obj is RadioButton)
            {
                RadioButton rdBtn = (RadioButton)obj;
                if (TagIsEmpty(rdBtn.Tag))
                    rdBtn.Tag = rdBtn.Text;

                rdBtn.Text = GetMessageText(rdBtn.Tag.ToString());

                if (toolTip != null)
                    toolTip.SetToolTip(rdBtn, GetMessageText(rdBtn.Tag.ToString()));
            }

            // Label
            else if (obj is Label)
            {
                Label lbl = (Label)obj;

                if (TagIsEmpty(lbl.Tag))
                    lbl.Tag = lbl.Text;

                string lblText = GetMessageText(lbl.Tag.ToString());
                // Turns each literal backslash-n pair in the translated text into a real line
                // break, so a wordbook entry written as First\nSecond shows on two lines. The Tag
                // keeps the untouched key.
                lblText = Regex.Replace(lblText, @"\\n", Environment.NewLine); // special characters

                lbl.Text = lblText;
            }

            // RichTextBox
            else if (obj is RichTextBox)
            {
                RichTextBox rch = (RichTextBox)obj;

                if (TagIsEmpty(rch.Tag))
                    rch.Tag = rch.Text;

                rch.Text = GetMessageText(rch.Tag.ToString());
            }

            // GroupBox
            else if (obj is GroupBox)
            {
                GroupBox grb = (GroupBox)obj;

                if (TagIsEmpty(grb.Tag))
                    grb.Tag = grb.Text;

                // The caption is translated first, then every child control in the group.
                grb.Text = GetMessageText(grb.Tag.ToString());

                foreach (Control control in grb.Controls)
                    Translate(control, toolTip); // recursive calling
            }

            // Panel
            else if (obj is Panel)
            {
                // Panels have no text of their own here; only their children are visited. TabPage
                // and the two halves of a SplitContainer are panels as well, so they reach this
                // branch when passed in directly.
                Panel panel = (Panel)obj;

                foreach (Control control in panel.Controls)
                    Translate(control, toolTip); // recursive calling
            }

            // ToolStrip
            else if (obj is ToolStrip)
            {
                ToolStrip toolStrip = (ToolStrip)obj;

                if (TagIsEmpty(toolStrip.Tag))
                    toolStrip.Tag = toolStrip.Text;

                // ContextMenuStrip and other ToolStrip descendants also land in this branch.
                // Separators are skipped because they carry no text.
                toolStrip.Text = GetMessageText(toolStrip.Tag.ToString());

                foreach (ToolStripItem item in toolStrip.Items)
                    if (!(item is ToolStripSeparator))
                        Translate(item, toolTip); // recursive calling
            }

            // ToolStripButton
            else if (obj is ToolStripButton)
            {
                ToolStripButton toolStripButton = (ToolStripButton)obj;

                if (TagIsEmpty(toolStripButton.Tag))
                    toolStripButton.Tag = toolStripButton.Text;

                toolStripButton.Text = GetMessageText(toolStripButton.Tag.ToString());
            }

            // ToolStripLabel
            else if (obj is ToolStripLabel)
            {
                ToolStripLabel toolStripLabel = (ToolStripLabel)obj;

                if (TagIsEmpty(toolStripLabel.Tag))
                    toolStripLabel.Tag = toolStripLabel.Text;

                toolStripLabel.Text = GetMessageText(toolStripLabel.Tag.ToString());
            }

            // ComboBox
            else if (obj is ComboBox)
            {
                ComboBox cbx = (ComboBox)obj;

                // only when is a static combobox, not when binded by data
                if (!string.IsNullOrEmpty(cbx.ValueMember))
                    return;

                // Items are passed to Translate as they are. String items match no branch, so they
                // stay as written.
                foreach (object subObj in cbx.Items)
                    Translate(subObj, toolTip); // recursive calling
            }

            // ToolStripDropDownButton
            else if (obj is ToolStripDropDownButton)
            {
                ToolStripDropDownButton toolDropDownBtn = (ToolStripDropDownButton)obj;

                if (TagIsEmpty(toolDropDownBtn.Tag))
                    toolDropDownBtn.Tag = toolDropDownBtn.Text;

                toolDropDownBtn.Text = GetMessageText(toolDropDownBtn.Tag.ToString());

                // Each drop-down child recurses. A nested drop-down button is handled by this same
                // branch, so the whole menu tree is walked.
                foreach (object subObj in toolDropDownBtn.DropDownItems)
                    if (!(subObj is ToolStripSeparator))
                        Translate(subObj, toolTip); // recursive calling
            }

            // ToolStripDropDownItem
            else if (obj is ToolStripDropDownItem)
            {
                // ToolStripMenuItem derives from this type, so menu items are translated here.
                // Only the item's own text changes; its DropDownItems are not visited.
                ToolStripDropDownItem toolDropDownItem = (ToolStripDropDownItem)obj;

                if (TagIsEmpty(toolDropDownItem.Tag))
                    toolDropDownItem.Tag = toolDropDownItem.Text;

                toolDropDownItem.Text = GetMessageText(toolDropDownItem.Tag.ToString());
            }

            // ToolStripMenuItem
            else if (obj is ToolStripMenuItem)
            {
                ToolStripMenuItem toolMenuItem = (ToolStripMenuItem)obj;

                if (TagIsEmpty(toolMenuItem.Tag))
                    toolMenuItem.Tag = toolMenuItem.Text;

                toolMenuItem.Text = GetMessageText(toolMenuItem.Tag.ToString());
            }

            // TabMenu
            else if (obj is ContextMenuStrip)
            {
                ContextMenuStrip cntMenuContext = (ContextMenuStrip)obj;

                if (TagIsEmpty(cntMenuContext.Tag))
                    cntMenuContext.Tag = cntMenuContext.Text;

                cntMenuContext.Text = GetMessageText(cntMenuContext.Tag.ToString());

                foreach (object subItem in cntMenuContext.Items)
                    if (subItem is ToolStripMenuItem)
                        Translate(subItem, toolTip);
            }

            // NotifyIcon
            else if (obj is NotifyIcon)
            {
                NotifyIcon notifyIcon = (NotifyIcon)obj;

                if (TagIsEmpty(notifyIcon.Tag))
                    notifyIcon.Tag = notifyIcon.Text;

                notifyIcon.Text = GetMessageText(notifyIcon.Tag.ToString());

                // Only ToolStripMenuItem entries of the tray icon's menu are translated.
                if (notifyIcon.ContextMenuStrip != null)
                {
                    foreach (object subObj in notifyIcon.ContextMenuStrip.Items)
                        if (subObj is ToolStripMenuItem)
                            Translate(subObj, toolTip);
                }
            }

            // DataGridView
            else if (obj is DataGridView)
            {
                // Only column headers are translated; cell values stay as they are.
                DataGridView dataGridView = (DataGridView)obj;
                foreach (DataGridViewColumn col in dataGridView.Columns)
                    Translate(col, toolTip);
            }

            // DataGridViewColumn
            else if (obj is DataGridViewColumn)
            {
                DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)obj;
                // For grid columns the HeaderText, not Text, becomes the lookup key.
                if (TagIsEmpty(dataGridViewColumn.Tag))
                    dataGridViewColumn.Tag = dataGridViewColumn.HeaderText;

                string headerText = GetMessageText(dataGridViewColumn.Tag.ToString());
                headerText = Regex.Replace(headerText, @"\\n", Environment.NewLine); // special characters
                dataGridViewColumn.HeaderText = headerText;
            }

            // CheckBox
            else if (obj is CheckBox)
            {
                CheckBox checkBox = (CheckBox)obj;

                if (TagIsEmpty(checkBox.Tag))
                    checkBox.Tag = checkBox.Text;

                checkBox.Text = GetMessageText(checkBox.Tag.ToString());
            }

            // ListView
            else if (obj is ListView)
            {
                ListView listView = (ListView)obj;

                // header contents
                for (int i = 0; i < listView.Columns.Count; i++)
                {
                    if (TagIsEmpty(listView.Columns[i].Tag))
                        listView.Columns[i].Tag = listView.Columns[i].Text;

                    string headerText = GetMessageText(listView.Columns[i].Tag.ToString());
                    headerText = Regex.Replace(headerText, @"\\n", Environment.NewLine); // special characters

                    listView.Columns[i].Text = headerText;
                }

                // The list view's menu is passed as a plain object, so it is handled by the
                // ToolStrip branch.
                if (listView.ContextMenuStrip != null)
                    Translate(listView.ContextMenuStrip, toolTip);
            }

            // TabControl
            else if (obj is TabControl)
            {
                TabControl tabControl = (TabControl)obj;

                // Each page's caption is translated first, then the controls placed on it.
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    if (TagIsEmpty(tabPage.Tag))
                        tabPage.Tag = tabPage.Text;

                    tabPage.Text = GetMessageText(tabPage.Tag.ToString());

                    foreach (object subObj in tabPage.Controls)
                        Translate(subObj, toolTip);
                }
            }

            #region objetos que ainda nao sao traduzidos

            // WebBrowser
            else if (obj is WebBrowser)
            {
                // The types listed from here on are left as they are; returning ends the call
                // without changing anything.
                return;
            }

            // DateTimePicker
            else if (obj is DateTimePicker)
            {
                return;
            }

            // ListBox
            else if (obj is ListBox)
            {
                return;
            }

            // CheckedListBox
            else if (obj is CheckedListBox)
            {
                return;
            }

            // ToolStripSeparator
            else if (obj is ToolStripSeparator)
            {
                return;
            }

            // ToolStripComboBox
            else if (obj is ToolStripComboBox)
            {
                return;
            }

            else if (obj is DataRowView)
            {
                return;
            }

            // TextBox
            else if (obj is TextBox)
            {
                TextBox txtBox = (TextBox)obj;

                // A TextBox's content is user data and stays unchanged; only its existing tooltip
                // is looked up. No Tag is stored, so a second call looks up the already translated
                // tooltip text.
                if (toolTip != null)
                    toolTip.SetToolTip(txtBox, GetMessageText(toolTip.GetToolTip(txtBox)));
            }

            // TreeView
            else if (obj is TreeView)
            {
                return;
            }

            // ProgressBar
            else if (obj is ProgressBar)
            {
                return;
            }

            // PictureBox
            else if (obj is PictureBox)
            {
                return;
            }

            // SplitContainer
            else if (obj is SplitContainer)
            {
                SplitContainer splitContainer = (SplitContainer)obj;

                // The container's children are its two SplitterPanels, which recurse into the
                // Panel branch.
                foreach (Control control in splitContainer.Controls)
                    Translate(control, toolTip); // recursive calling
            }

            #endregion
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Treats a null Tag, or one whose ToString is empty, as empty. If ToString throws, it
        /// returns false and the existing Tag is left in place.
        /// </summary>
        private bool TagIsEmpty(object tag)
        {
            try
            {
                return (tag == null || String.IsNullOrEmpty(tag.ToString()));
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Cosntructors

        /// <summary>
        /// Each key is the text as written in the designer, and each value is its translation in
        /// the loaded language. GetXMLTranslations fills the dictionary and GetMessageText reads
        /// it.
        /// </summary>
        private Dictionary<string, string> m_dicTranslations = new Dictionary<string, string>();
        public Hashtable LanguageCodes = new Hashtable();

        public cTranslator(string languageShortcut)
        {
            LoadLanguage(languageShortcut);
        }

        /// <summary>
        /// Uses the caller's dictionary instance as it is, without reading any file.
        /// LanguageShortcuts stays null, and a later ReloadWordbook clears this same instance
        /// before loading from XML.
        /// </summary>
        public cTranslator(Dictionary<string, string> dicTranslations)
        {
            m_dicTranslations = dicTranslations;
        }

        /// <summary>
        /// Call this method after changed runtime language file.xml to reload dictionary.
        /// </summary>
        public void ReloadWordbook(string languageShortcut)
        {
            // Clearing first matters because the parser only adds keys that are not yet present;
            // without it, old translations would win over the new language.
            m_dicTranslations.Clear();
            LoadLanguage(languageShortcut);
        }

        /// <summary>
        /// Call this method after changed runtime language file.xml to reload dictionary.
        /// </summary>
        public void ReloadWordbook()
        {
            // A null shortcut makes the parser pick the first language listed in the file's
            // languages attribute.
            string languageShortcut = null;
            m_dicTranslations.Clear();
            LoadLanguage(languageShortcut);
        }

        private void LoadLanguage(string languageShortcut)
        {
            try
            {
                XmlReader xr = null;
                // A file next to the executable overrides the embedded copy, so translations can
                // change without a rebuild.
                string file = Path.Combine(Application.StartupPath, FILENAME_LANGUAGE);
                if (File.Exists(file))
                    xr = XmlReader.Create(file, new XmlReaderSettings());
                else
                {
                    //load from resource

                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // GetManifestResourceStream returns null for an unknown resource name, and
                    // XmlReader.Create then throws. The empty catch below swallows that, leaving
                    // the dictionary empty so every text is shown unchanged.
                    Stream languageStream = assembly.GetManifestResourceStream(typeof(OPCDAItemSearchControl).Namespace + ".OPCDAServerSearchControl." + FILENAME_LANGUAGE);
                    xr = XmlReader.Create(languageStream);
                }


                // Add wordbook to a list of LanguageShortcuts
                this.LanguageShortcuts = new List<string>();

                // LanguageShortcuts is recreated just before this call because the parser appends
                // to it; reusing the old list would repeat languages from an earlier load.
                GetXMLTranslations(xr, m_dicTranslations, languageShortcut);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the translation for an exact, case-sensitive key, or the key itself when it is
        /// absent, so untranslated texts stay readable. For example, with "~ok" mapped to "OK",
        /// "~ok" returns "OK" and "Cancel" returns "Cancel".
        /// </summary>
        public string GetMessageText(string tildeVariable)
        {
            if (m_dicTranslations.ContainsKey(tildeVariable))
                return m_dicTranslations[tildeVariable].ToString();
            else
                return tildeVariable;
        }

        /// <summary>
        /// Language codes listed by the file's translation element, in file order, replaced by a
        /// new list on each load.
        /// </summary>
        public List<string> LanguageShortcuts
        {
            get;
            set;
        }

        /// <summary>
        /// Number of loaded entries, which is zero after a failed load.
        /// </summary>
        public int Count
        {
            get { return m_dicTranslations.Count; }
        }

        /// <summary>
        /// Recursive-descent reader in which each call reads nodes until the end tag of the element
        /// it was entered for, returning true there. Any other nested element starts a deeper call.
        /// The language shortcut is passed down by value, so a choice made at the translation
        /// element reaches every text element inside it. Any exception, including a missing
        /// languages attribute, ends parsing with false and keeps the entries already added.
        /// </summary>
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
                            // A text element supplies its ident attribute as the key and the
                            // attribute named by the language code as the value. For example, a
                            // text element with ident "~ok" and en "OK" stores ~ok as OK when the
                            // language is "en". Elements lacking that language attribute are
                            // skipped, and a repeated ident keeps its first value.
                            if (xr.Name == "text")
                            {
                                string ident = xr.GetAttribute("ident");
                                string msgTranslated = xr.GetAttribute(languageShortCut);

                                if (msgTranslated != null && !dicTranslations.ContainsKey(ident))
                                    dicTranslations.Add(ident, msgTranslated);

                            }
                            else
                            if (xr.Name == "translation")
                            {
                                //Get the languages define in file
                                string availableWordbooks = xr.GetAttribute("languages");
                                // Split does not trim, so "en,de" yields "en" and "de", while "en,
                                // de" yields " de" as the second code.
                                string[] wordbooks = availableWordbooks.Split(',');
                                if (wordbooks != null) this.LanguageShortcuts.AddRange(wordbooks);

                                // With no requested language, the first listed code is used, for
                                // example "en" for the list above.
                                if (string.IsNullOrEmpty(languageShortCut))
                                    if (this.LanguageShortcuts.Count > 0)
                                        languageShortCut = this.LanguageShortcuts[0];
                                    else
                                        throw new Exception("No wordbooks was defined in translation file.");

                                // The chosen shortcut is also kept in this call's parameter, so
                                // text elements read later at this level use it too.
                                GetXMLTranslations(xr, dicTranslations, languageShortCut);
                            }
                            else
                                GetXMLTranslations(xr, dicTranslations, languageShortCut);
                            break;
                        case XmlNodeType.EndElement:

                            // Recorded at every end tag, so after parsing it holds the language
                            // actually used, including one picked from the list.
                            this.LanguageShortcutSelected = languageShortCut;

                            return true;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Designer layout for the form side of this class, setting only the client size and name
        /// inside a suspended layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(292, 266);
            this.Name = "cTranslator";
            this.ResumeLayout(false);
        }
    }
}
