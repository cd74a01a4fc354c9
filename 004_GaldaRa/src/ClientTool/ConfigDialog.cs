/*
 * A modal preferences form where the user picks English or German and edits chat settings through
 * an embedded ChatConfigControl tied to the given ChatWindow. On load the combo box gets two
 * language items and preselects German only when ASLang.TargetLanguage is "DE". Picking an item
 * only previews this form in that language and then restores the global language. OK commits the
 * language, applies the chat settings and saves Globals.Settings, while Cancel closes without
 * applying or saving anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelteNia;
using GaldaRa;

namespace ClientTool
{
    public class ConfigDialog : Form
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;
        private ComboBox langComboBox;
        private Label label2;
        private Button okButton;
        private Button cancelButton;
        private ChatConfigControl chatConfigControl;

        public ConfigDialog(ChatWindow chatWindow)
        {
            InitializeComponent();

            // Runs after InitializeComponent so the tilde keys that the designer code put into
            // captions are replaced with translated text.
            ASLang.Translate(this);

            // Must follow InitializeComponent, which sets MainChatWindow to null.
            this.chatConfigControl.MainChatWindow = chatWindow;
        }

        /// <summary>
        /// Makes the protected Form.CenterToParent callable by whoever owns the dialog.
        /// </summary>
        public void CenterToParent()
        {
            base.CenterToParent();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ConfigDialog_Load(object sender, EventArgs e)
        {
            // init language
            langComboBox.Items.Clear();
            ASLang.LanguageItem liEN = new ASLang.LanguageItem("~LANGUAGE_ISO_ENUS");
            ASLang.LanguageItem liDE = new ASLang.LanguageItem("~LANGUAGE_ISO_DE");
            langComboBox.Items.Add(liEN);
            langComboBox.Items.Add(liDE);
            // Any other language value, including "ENUS", selects English.
            if (ASLang.TargetLanguage == "DE") langComboBox.SelectedItem = liDE;
            else langComboBox.SelectedItem = liEN;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Runs first so TargetLanguage holds the committed choice before it is copied into the
            // settings.
            fChangeLanguage();
            Globals.Settings.Language = ASLang.TargetLanguage;

            this.chatConfigControl.ApplySettings();
            Globals.Settings.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void fChangeLanguage()
        {
            // Compares the item's ISO key; any item other than the German key falls back to
            // English.
            if (string.Equals(((ASLang.LanguageItem)this.langComboBox.SelectedItem).ISO_lang, "~LANGUAGE_ISO_DE"))
            {
                ASHtmlHelp.HelpLanguage = "DE";
                ASLang.TargetLanguage = "DE";
            }
            else
            {
                ASHtmlHelp.HelpLanguage = "ENUS";
                ASLang.TargetLanguage = "ENUS";
            }

            ASLang.Translate(this);
        }

        private void langComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saves the global language, retranslates this form in the chosen one, then restores
            // it, so only this dialog changes until OK is pressed.
            string lng = ASLang.TargetLanguage;
            fChangeLanguage();
            ASHtmlHelp.HelpLanguage = lng;
            ASLang.TargetLanguage = lng;
        }
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDialog));
            this.langComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.chatConfigControl = new GaldaRa.ChatConfigControl();
            this.SuspendLayout();
            // 
            // langComboBox
            // 
            this.langComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.langComboBox.FormattingEnabled = true;
            this.langComboBox.Location = new System.Drawing.Point(12, 25);
            this.langComboBox.Name = "langComboBox";
            this.langComboBox.Size = new System.Drawing.Size(175, 21);
            this.langComboBox.Sorted = true;
            this.langComboBox.TabIndex = 1;
            this.langComboBox.SelectionChangeCommitted += new System.EventHandler(this.langComboBox_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "~Application_language";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(146, 164);
            this.okButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "~ButtonOK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(227, 164);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 3, 5, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "~ButtonCancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // chatConfigControl
            // 
            this.chatConfigControl.AutoSize = true;
            this.chatConfigControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chatConfigControl.Location = new System.Drawing.Point(12, 60);
            this.chatConfigControl.MainChatWindow = null;
            this.chatConfigControl.Name = "chatConfigControl";
            this.chatConfigControl.Size = new System.Drawing.Size(295, 94);
            this.chatConfigControl.TabIndex = 2;
            // 
            // ConfigDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(316, 201);
            this.Controls.Add(this.chatConfigControl);
            this.Controls.Add(this.langComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~FluidSIM_RENVEVIA_Preferences";
            this.Load += new System.EventHandler(this.ConfigDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
    }
}
