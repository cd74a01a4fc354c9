using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Data;

namespace TortaTro
{
    /// <summary>
    /// Holds a wordbook that maps tilde keys to the text of one language and applies it to a tree
    /// of controls. The wordbook is filled at construction, either by parsing language.xml or from
    /// a caller's dictionary. ReloadWordbook rebuilds it, and Translate can then run again on the
    /// same controls to switch their language.
    /// </summary>
    public class cTranslator : Form 
    {
        /// <summary>
        /// GetXMLTranslations sets this when it reaches the closing tag of the element it is
        /// reading, so it names the language actually loaded, including the first listed one when
        /// none was asked for. It becomes null when parsing throws, and the dictionary constructor
        /// never sets it.
        /// </summary>
        public string LanguageShortcutSelected { get; set; }

        #region Translate

        /// <summary>
        /// Searches for tildevariables in a windows form control and replaces the text of the tildevariable
        /// with a translation.
        /// In the designer code tildevariables are introduced to translate a control with the name _name_.
        /// To translate a control just mark it with the text "~name~".
        /// </summary>
        public void Translate(object obj, ToolTip toolTip)
        {
            // Each branch first copies the control's current text into an empty Tag, then always
            // translates from the Tag. Because the Tag keeps the key, a second call after
            // ReloadWordbook finds "~name~" again instead of the previous translation. A Tag that
            // already holds something non-empty is used as the key in place of the text. Branch
            // order matters where types derive from each other, since the first matching type
            // wins.
            if (obj is Form)
            {
                Form f = (Form)obj;
                if (TagIsEmpty(f.Tag)) f.Tag = f.Text;
                f.Text = GetMessageText(f.Tag.ToString());
                foreach (Control control in f.Controls) Translate(control, toolTip);
            }
            else if (obj is Button)
            {
                Button button = (Button)obj;
                if (TagIsEmpty(button.Tag)) button.Tag = button.Text;
                button.Text = GetMessageText(button.Tag.ToString()); 
                
                // Button has an image and a text -> use text property for tooltip text
                if (toolTip != null && button.Image != null)
                {
                    toolTip.SetToolTip(button, GetMessageText(button.Tag.ToString()));
                }
            }
            else if (obj is Label)
            {
                Label label = (Label)obj;
                if (TagIsEmpty(label.Tag)) label.Tag = label.Text;
                string text = GetMessageText(label.Tag.ToString());

                //Line changes
                text = Regex.Replace(text, @"\\n", Environment.NewLine);

                label.Text = text;
            }
            else if (obj is RichTextBox)
            {
                RichTextBox richTextBox = (RichTextBox)obj;
                if (TagIsEmpty(richTextBox.Tag)) richTextBox.Tag = richTextBox.Text;
                richTextBox.Text = GetMessageText(richTextBox.Tag.ToString());
            }
            else if (obj is GroupBox)
            {
                GroupBox groupBox = (GroupBox)obj;
                if (TagIsEmpty(groupBox.Tag)) groupBox.Tag = groupBox.Text;
                groupBox.Text = GetMessageText(groupBox.Tag.ToString());
                foreach (Control control in groupBox.Controls) Translate(control, toolTip);
            }
            else if (obj is Panel)
            {
                // Panels carry no text of their own, so only their children are translated.
                Panel p = (Panel)obj;
                foreach (Control control in p.Controls) Translate(control, toolTip);
            }
            else if (obj is ToolStrip) // Menu or tool strip object
            {
                // Menu strips, status strips and context menu strips all derive from ToolStrip and
                // take this branch. Separators are skipped because they have no text to translate.
                ToolStrip tsobj = (ToolStrip)obj;
                if (TagIsEmpty(tsobj.Tag)) tsobj.Tag = tsobj.Text;
                tsobj.Text = GetMessageText(tsobj.Tag.ToString());

                foreach (ToolStripItem item in tsobj.Items)
                    if ((item is ToolStripSeparator) == false) Translate(item, toolTip);
            }
            else if (obj is ToolStripButton)
            {
                ToolStripButton tsButton = (ToolStripButton)obj;
                if (TagIsEmpty(tsButton.Tag)) tsButton.Tag = tsButton.Text;
                tsButton.Text = GetMessageText(tsButton.Tag.ToString());
            }
            else if (obj is ToolStripLabel)
            {
                ToolStripLabel label = (ToolStripLabel)obj;
                if (TagIsEmpty(label.Tag)) label.Tag = label.Text;
                label.Text = GetMessageText(label.Tag.ToString());
            }
            else if (obj is ComboBox)
            {
                ComboBox box = (ComboBox)obj;
                // A set ValueMember means the items are data-bound and their labels come from a
                // member, so the items are left untouched. Otherwise each item goes through
                // Translate on its own, and DataRowView items end in the ignore list below.
                if ((String.IsNullOrEmpty(box.ValueMember) == false))
                {
                    return; // combobox has a valuemember defined (keys for labels)
                }
                foreach (object item in box.Items)
                    Translate(item, toolTip);
            }
            else if (obj is ToolStripDropDownButton)
            {
                // This branch must stay above the ToolStripDropDownItem branch.
                // ToolStripDropDownButton derives from it, and placed below it would never have
                // its drop-down items walked.
                ToolStripDropDownButton btn = (ToolStripDropDownButton)obj;
                if (TagIsEmpty(btn.Tag)) btn.Tag = btn.Text;
                btn.Text = GetMessageText(btn.Tag.ToString());
                foreach (Object item in btn.DropDownItems)  if((item is ToolStripSeparator) == false) Translate(item, toolTip);
            }
            else if (obj is ToolStripDropDownItem)
            {
                ToolStripDropDownItem item = (ToolStripDropDownItem)obj;
                if (TagIsEmpty(item.Tag)) item.Tag = item.Text;
                item.Text = GetMessageText(item.Tag.ToString());
            }
            else if (obj is ToolStripMenuItem)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)obj;
                if (TagIsEmpty(item.Tag)) item.Tag = item.Text;
                item.Text = GetMessageText(item.Tag.ToString());
            }
            else if (obj is ContextMenuStrip)
            {
                ContextMenuStrip item = (ContextMenuStrip)obj;
                if (TagIsEmpty(item.Tag)) item.Tag = item.Text;
                item.Text = GetMessageText(item.Tag.ToString());
                foreach (ToolStripMenuItem obj1 in item.Items) Translate(obj1, toolTip);
            }
            else if (obj is NotifyIcon)
            {
                NotifyIcon notify = (NotifyIcon)obj;
                if (TagIsEmpty(notify.Tag)) notify.Tag = notify.Text;
                notify.Text = GetMessageText(notify.Tag.ToString());
                // Only the menu items of the tray icon's context menu are translated. Separators
                // and other item types are passed over.
                if (notify.ContextMenuStrip != null)
                {
                    foreach (Object item in notify.ContextMenuStrip.Items) if (item is ToolStripMenuItem) Translate(item, toolTip);                    
                }
            }
            else if (obj is DataGridView)
            {
                DataGridView dgView = (DataGridView)obj;
                foreach (DataGridViewColumn dgColumn in dgView.Columns) Translate(dgColumn, toolTip);
            }
            else if (obj is DataGridViewColumn)
            {
                DataGridViewColumn dgColumn = (DataGridViewColumn)obj;
                // Columns are keyed by their HeaderText. The same backslash-n rule as for labels
                // lets a header span two lines.
                if (TagIsEmpty(dgColumn.Tag)) dgColumn.Tag = dgColumn.HeaderText;

                string text = GetMessageText(dgColumn.Tag.ToString());

                //Line changes
                text = Regex.Replace(text, @"\\n", Environment.NewLine);

                dgColumn.HeaderText = text;
            }
            else if (obj is CheckBox)
            {
                CheckBox checkBox = (CheckBox)obj;
                if (TagIsEmpty(checkBox.Tag)) checkBox.Tag = checkBox.Text;
                checkBox.Text = GetMessageText(checkBox.Tag.ToString());
            }
            else if (obj is ListView)
            {
                ListView listView = (ListView)obj;

                // ListView columns are ColumnHeader objects, not controls, so they are translated
                // here by index rather than through the general dispatch.
                for (int y = 0; y < listView.Columns.Count; y++)
                {
                    if (TagIsEmpty(listView.Columns[y].Tag))
                        listView.Columns[y].Tag = listView.Columns[y].Text;

                    string text = GetMessageText(listView.Columns[y].Tag.ToString());

                    //Line changes
                    text = Regex.Replace(text, @"\\n", Environment.NewLine);

                    listView.Columns[y].Text = text;
                }
                // Translate the context menu items
                if (listView.ContextMenuStrip != null) Translate(listView.ContextMenuStrip, toolTip);
            }
            else if (obj is TabControl)
            {
                TabControl tabControl = (TabControl)obj;

                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    if (TagIsEmpty(tabPage.Tag)) tabPage.Tag = tabPage.Text;
                    tabPage.Text = GetMessageText(tabPage.Tag.ToString());
                    foreach (object obj1 in tabPage.Controls) Translate(obj1, toolTip);
                }
            }
            else // No translation object exist!
            {
                // The types listed here return without any change. Any other type is reported
                // through AlroVor.ERROR with its ToString text, so a control type without a branch
                // shows up in the log.
                if (obj is WebBrowser) return;  
                if (obj is DateTimePicker) return;
                if (obj is ListBox) return;
                if (obj is CheckedListBox) return;
                if (obj is ToolStripSeparator) return;
                if (obj is ToolStripComboBox) return;
                if (obj is DataRowView) return;
                if (obj is TextBox) return;
                if (obj is TreeView) return;
                if (obj is ProgressBar) return;
                if (obj is PictureBox) return;

                AlroVor.ERROR("No translation object type found: " + obj.ToString());
            }
        }

        /// <summary>
        /// Returns true for a null Tag or one whose ToString is empty. If ToString throws, the Tag
        /// counts as filled and is not overwritten.
        /// </summary>
        private bool TagIsEmpty(object tag)
        {
            try
            {
                return ((tag == null) || String.IsNullOrEmpty(tag.ToString()));
            }
            catch
            {
                return false;
            }
        }
        #endregion

        const string FILENAME_LANGUAGE = "language.xml";
        /// <summary>
        /// Keys are the ident attributes of the XML text elements, and values are the translation
        /// in the selected language only; other languages are not kept.
        /// </summary>
        private Dictionary<string, string> m_dicTranslations = new Dictionary<string, string>();
        public Hashtable LanguageCodes = new Hashtable();
        
        /// <summary>
        /// The wordbooks are loaded from the language.xml in the startup folder or else from the resources.
        /// </summary>
        public cTranslator(string languageShortcut)
        {
            // The language is read at once. A null or empty shortcut selects the first language
            // listed in the file.
            LoadLanguage(languageShortcut);
        }

        /// <summary>
        /// The file for the translations is given as dictionary, the languageShort - member will be null.
        /// </summary>
        public cTranslator(Dictionary<string, string> dicTranslations)
        {
            // The caller's dictionary instance is stored, not copied, so a later ReloadWordbook
            // clears that same dictionary. LanguageShortcuts stays null on this path.
            m_dicTranslations = dicTranslations;
        }

        public void ReloadWordbook(string languageShortcut)
        {
            // Clearing first is required because GetXMLTranslations skips keys that already exist.
            // Without it, the old language's texts would survive a reload.
            m_dicTranslations.Clear();
            LoadLanguage(languageShortcut);
        }
        
        public void ReloadWordbook()
        {
            // A null shortcut makes the parser fall back to the first language in the file's
            // languages attribute.
            String languageShortcut = null;

            m_dicTranslations.Clear();
            LoadLanguage(languageShortcut);
        }

      
        private void LoadLanguage(string languageShortcut)
        {
            try
            {
                XmlReader xr = null;

                // takes the language.xml in thw bin folder as WORDBOOK !!! else the ressource
                string xmlfilePath = Path.Combine(Application.StartupPath, FILENAME_LANGUAGE);
                // A language.xml next to the executable takes precedence over the one embedded in
                // the assembly, so translations can change without a rebuild.
                if (File.Exists(xmlfilePath)) 
                {
                    xr = XmlReader.Create(xmlfilePath, new XmlReaderSettings());
                }
                else // take the builds in language.xml regarding the namespace
                {
                    Assembly assLanguage = Assembly.GetExecutingAssembly();
                    // If no resource with this name exists, GetManifestResourceStream returns null
                    // and XmlReader.Create throws, which ends in the message box below.
                    Stream streamLanguage = assLanguage.GetManifestResourceStream("ZalleviaRepair." + FILENAME_LANGUAGE);
                    xr = XmlReader.Create(streamLanguage);
                }

                // The list is reset before parsing so repeated loads do not append the languages
                // again.
                LanguageShortcuts = new List<string>();
                GetXMLTranslations(xr, m_dicTranslations, languageShortcut);
            }
            catch (Exception ex)
            {
                // Errors from opening the file or resource are shown and logged here. Errors
                // during parsing are handled inside GetXMLTranslations.
                MessageBox.Show(ex.Message, "TranslatorInitialisation", MessageBoxButtons.OK);
                AlroVor.ERROR("cTranslator: " + ex.Message);
            }
        }

        public string GetMessageText(string tildeVariable)
        {
            if ( (m_dicTranslations != null) && (m_dicTranslations.ContainsKey(tildeVariable)))
            {
                AlroVor.ASSERT(m_dicTranslations[tildeVariable] != null, "GetMessageText: KeyValue is null");
                return m_dicTranslations[tildeVariable].ToString();
            }
            // An unknown key comes back unchanged, so a control without a translation keeps its
            // original text, for example "~save~" stays "~save~".
            return tildeVariable;
        }

        public List<string> LanguageShortcuts
        {
            get; set;
        }

        public int Count
        {
            get { return m_dicTranslations.Count; }
        }

        /// <summary>
        /// Recursive use of GetXMLTranslations to parse a xml file. Returns true if all went right.
        /// </summary>
        private bool GetXMLTranslations(XmlReader xr, Dictionary<string, string> dicTranslations, string languageShortCut)
        {
            try
            {
                // This is true when the reader sits on a self-closing element such as <translation
                // languages="de"/>, which has no content, so nothing is consumed. On the first
                // call the reader has not read anything yet, and this is false.
                if (xr.IsEmptyElement)
                {
                    return false;
                }

                // All recursion levels share one reader. Each nested call reads the children of
                // the element that started it and returns at the first EndElement, which is that
                // element's closing tag. The caller's loop then resumes after it.
                while (xr.Read())
                {
                    switch (xr.NodeType)
                    {
                        case XmlNodeType.Element: // Get XML translations again if the node is an element
                            if (xr.Name == "text")
                            {
                                // Example: with languages="de,en" and no shortcut given, "de" is
                                // chosen, and <text ident="~save~" de="Speichern" en="Save"/> adds
                                // "~save~" -> "Speichern". A text element without an attribute for
                                // the selected language adds nothing.
                                string tildetext = xr.GetAttribute("ident");
                                string translation = xr.GetAttribute(languageShortCut);

                                AlroVor.ASSERT((String.IsNullOrEmpty(tildetext) == false) && (translation != null), "GetXMLTranslation: Tildetext or translation is null or empty");
                                AlroVor.ASSERT(!dicTranslations.ContainsKey(tildetext), "Double definition for translation: " + tildetext);

                                // For a duplicate ident the first definition is kept, and later
                                // ones are only reported by the assert.
                                if (translation != null && !dicTranslations.ContainsKey(tildetext)) dicTranslations.Add(tildetext, translation);
                            }
                            else if (xr.Name == "translation")
                            {
                                string s = xr.GetAttribute("languages");
                                // Only commas separate the codes, so "de, en" would yield " en"
                                // with a leading space, which would not match any attribute name.
                                string[] l = s.Split(','); // strings are in form of: <translation languages="de,en">

                                if (l != null) LanguageShortcuts.AddRange(l); // get languages

                                // The chosen language is passed into the nested call, so every
                                // text element inside this element uses it.
                                if (String.IsNullOrEmpty(languageShortCut))  // Else load the language, takes the first as standard if no one is given
                                    if (LanguageShortcuts.Count > 0) languageShortCut = LanguageShortcuts[0];
                                    else throw new Exception("No wordbooks was defined in translation file.");

                                GetXMLTranslations(xr, dicTranslations, languageShortCut);
                            }
                            else GetXMLTranslations(xr, dicTranslations, languageShortCut);
                            break;
                        case XmlNodeType.EndElement:
                            // This is reached at the closing tag of the element that started this
                            // level. Recording the shortcut here makes the language picked in the
                            // translation branch visible after parsing.
                            LanguageShortcutSelected = languageShortCut;
                            return true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception is handled at the level where it occurs: it is shown and logged,
                // the selected language is cleared and false is returned, while the caller's loop
                // goes on reading. A missing languages attribute throws through s.Split on null.
                MessageBox.Show(ex.Message, "Reading translations", MessageBoxButtons.OK);
                AlroVor.ERROR("GetXMLTranslations: " + ex.Message);
                LanguageShortcutSelected = null;
                return false;
            }
        }

        /// <summary>
        /// Necessary to run the form in VisualStudio
        /// </summary>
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
    }


    /// <summary>
    /// A small fixed dialog showing a caption, a one-line message and a second, wrapping message,
    /// with an OK button that closes it.
    /// </summary>
    public class frmMsg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblMsg1;
        private System.Windows.Forms.Label lblMsg2;

        public frmMsg(string formText, string msg1, string msg2)
        {
            // This must run first, since it creates the labels that the next lines fill.
            InitializeComponent();
            this.Text = formText;
            lblMsg1.Text = msg1;
            lblMsg2.Text = msg2;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        protected override void Dispose(bool disposing)
        {
            // components is only ever null here, so only the base disposal does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(66, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMsg1
            // 
            this.lblMsg1.AutoSize = true;
            this.lblMsg1.Location = new System.Drawing.Point(12, 21);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(43, 13);
            this.lblMsg1.TabIndex = 2;
            this.lblMsg1.Text = "lblMsg1";
            // 
            // lblMsg2
            // 
            this.lblMsg2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblMsg2.Location = new System.Drawing.Point(12, 45);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(186, 47);
            this.lblMsg2.TabIndex = 3;
            this.lblMsg2.Text = "lblMsg2";
            // 
            // frmMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 130);
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.lblMsg1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Holds the data of one update check or download: the remote and local locations, what the
    /// server returned, whether the download happened and any error.
    /// </summary>
    public class cUpdate
    {
        public string URL = "";             //Updateserver
        public string LocalFullPath = ""; // LOCAL filesystem
        public string FileName = ""; //FileName
        public string ProductString = "";
        public string VersionString = "";
        public string DateString = "";
        public string UpdateServerReturnString = "";
        public bool Downloaded;
        public System.Exception Error;
        public string ExpectedChecksum = "";
        /// <summary>
        /// Set when the object is created, as a UTC Windows file time counted in 100-nanosecond
        /// intervals from the file-time epoch.
        /// </summary>
        public long timestamp = DateTime.UtcNow.ToFileTimeUtc();
    }

    /// <summary>
    /// Groups two template strings and a download flag so they can be passed on as one object; the
    /// constructor only copies them.
    /// </summary>
    public class cCheckUpdateArgs
    {
        public string Url_Template = "";
        public string ReturnValues_Template = "";
        public bool StartDownload = false;
        public cCheckUpdateArgs(string url_template, string returnValues_template, bool startDownload)
        {
            Url_Template = url_template;
            ReturnValues_Template = returnValues_template;
            StartDownload = startDownload;
        }
    }
}
