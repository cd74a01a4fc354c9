/*
 * Lets the user pick one presentation file found beside the database given to the constructor. On
 * load, every file path found is paired with a preview bitmap and a title, both read from side
 * files of the same name. The entries are listed sorted, and the first one is selected. Changing
 * the selection shows that entry's preview. OK, Enter or a double-click copies the chosen path
 * into SelectedFile. Any exception while loading, previewing or choosing is swallowed, leaving the
 * dialog usable but possibly empty.
 */
using GalriVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvviVan
{
    public class ExtendedPresentationDialog : Form
    {
        private _c1bb_ database;
        public string SelectedFile;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button buttonHelp;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.ListBox listBoxPresentations;

        /// <summary>
        /// Holds one list row: a file path, an optional title and an optional preview. ToString
        /// supplies the text the sorted list box shows and sorts by, preferring the title and
        /// falling back to the path.
        /// </summary>
        private class PresentationEntry
        {
            public string file;
            public string title;
            public Bitmap preview;

            public override string ToString()
            {
                if (this.title == null)
                {
                    return this.file;
                }
                return this.title;
            }

            public PresentationEntry(string f, string t, Bitmap bmp)
            {
                this.file = f;
                this.title = t;
                this.preview = bmp;
            }
        }

        public ExtendedPresentationDialog(_c1bb_ bdb)
        {
            this.InitializeComponent();
            GalriVia.SharedResources.TranslateControls(this);
            GalriVia.SharedResources.ReplaceHelpButton(this, this.buttonHelp, new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked));
            this.database = bdb;
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Text = this.Text.TrimEnd(".".ToCharArray());
            this.listBoxPresentations.Items.Clear();
            try
            {
                List<PresentationEntry> list = new List<PresentationEntry>();
                // Paths are looked up in the folder that holds the database's _f3158_ path. A null
                // or empty result leaves the list empty.
                string[] list2 = Didactic._fbc3_(Path.GetDirectoryName(this.database._f3158_), null);
                if (list2 != null && list2.Length > 0)
                {
                    string[] array = list2;
                    foreach (string path in array)
                    {
                        string text = path;
                        string text2 = null;
                        // Side files differ only in extension: for a path ending in demo.abc, the
                        // preview is read from demo.bmp and the title from the first element read
                        // from demo.txt. A null or empty title array leaves the title null, so the
                        // path is shown.
                        Bitmap item = this.database._ffd8_(Path.ChangeExtension(text, ".bmp"));
                        string[] array2 = this.database._f3161_(Path.ChangeExtension(text, ".txt"));
                        if (array2 != null && array2.Length > 0)
                        {
                            text2 = array2[0];
                        }
                        PresentationEntry item2 = new PresentationEntry(text, text2, item);
                        list.Add(item2);
                    }
                    // Entries are added only after the whole loop finishes, so an exception on any
                    // one file leaves the list box empty through the catch below. Setting index 0
                    // raises SelectedIndexChanged, which shows the first preview.
                    if (list.Count > 0)
                    {
                        this.listBoxPresentations.Items.AddRange(list.ToArray());
                        this.listBoxPresentations.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An entry whose preview is null leaves the picture box showing the previous image. The
        /// catch clears the picture if the assignment throws.
        /// </summary>
        private void listBoxPresentations_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.listBoxPresentations.SelectedItem != null && this.listBoxPresentations.SelectedItem is PresentationEntry)
            {
                try
                {
                    PresentationEntry entry = (PresentationEntry)this.listBoxPresentations.SelectedItem;
                    if (entry.preview != null)
                    {
                        this.pictureBoxPreview.Image = entry.preview;
                    }
                }
                catch
                {
                    this.pictureBoxPreview.Image = null;
                }
            }
        }

        /// <summary>
        /// Runs on a click or on Enter through AcceptButton, and the form then closes with the OK
        /// result set on ButtonOK. With no selection, SelectedFile keeps its earlier value, which
        /// is null on first use.
        /// </summary>
        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.listBoxPresentations.SelectedItem != null && this.listBoxPresentations.SelectedItem is PresentationEntry)
                {
                    PresentationEntry entry = (PresentationEntry)this.listBoxPresentations.SelectedItem;
                    this.SelectedFile = entry.file;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-clicking a valid entry does what OK does and closes with OK. With no selection
        /// nothing happens.
        /// </summary>
        private void listBoxPresentations_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (this.listBoxPresentations.SelectedItem != null && this.listBoxPresentations.SelectedItem is PresentationEntry)
                {
                    this.ButtonOK_Click(sender, e);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                    base.Close();
                }
            }
            catch
            {
            }
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            GalriVia.SharedResources.OpenHelp(this, "dialog-select-extended-presentation");
        }

        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the event stops the default help handling, and this dialog's help topic
            // opens instead.
            e.Cancel = true;
            this.buttonHelp_Click(sender, new System.EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.listBoxPresentations = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxPreview).BeginInit();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonHelp.Location = new System.Drawing.Point(420, 391);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 11;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(339, 391);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 10;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(258, 391);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 9;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPreview.Location = new System.Drawing.Point(12, 264);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 8;
            this.pictureBoxPreview.TabStop = false;
            // 
            // listBoxPresentations
            // 
            this.listBoxPresentations.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listBoxPresentations.FormattingEnabled = true;
            this.listBoxPresentations.HorizontalScrollbar = true;
            this.listBoxPresentations.Location = new System.Drawing.Point(12, 12);
            this.listBoxPresentations.Name = "listBoxPresentations";
            this.listBoxPresentations.Size = new System.Drawing.Size(483, 238);
            this.listBoxPresentations.Sorted = true;
            this.listBoxPresentations.TabIndex = 7;
            this.listBoxPresentations.SelectedIndexChanged += new System.EventHandler(this.listBoxPresentations_SelectedIndexChanged);
            this.listBoxPresentations.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxPresentations_MouseDoubleClick);
            // 
            // ExtendedPresentationDialog
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(507, 426);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.listBoxPresentations);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(478, 345);
            this.Name = "ExtendedPresentationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "~MenuItemExtPresentation";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxPreview).EndInit();
            this.ResumeLayout(false);
        }
    }
}
