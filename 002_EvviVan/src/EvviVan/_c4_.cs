/*
 * A modal dialog that shows one pre-checked row per entry of the caller's list. The row text is
 * the file name for projects and circuits, otherwise ToString. Pressing OK removes the unchecked
 * entries from that same list in place, before the dialog closes. The caller reads the
 * DialogResult to tell OK, No and Cancel apart.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Lists changed circuits and projects with a check box each. OK keeps only the checked
    /// entries in the list the caller passed; the second button (No) leaves all of them.
    /// </summary>
    public class _c4_ : Form
    {
        /// <summary>
        /// This is the caller's own list, not a copy. Row i of the check list matches entry i here,
        /// because rows are added in list order.
        /// </summary>
        private ArrayList items;
        private CheckedListBox checkedListBoxItems = new CheckedListBox();

        /// <summary>
        /// Uses the default save-changes resource keys for the title, message and button texts.
        /// </summary>
        public _c4_(ArrayList list)
            : this(list, "~TitleSaveChanges", "~MessageSaveChanges", "~ButtonSaveSelected", "~ButtonSaveNone")
        {
        }

        public _c4_(ArrayList list, string title, string message, string ok_text, string none_text)
        {
            items = list;
            Text = SharedResources.TransProg(title);
            Label label = new Label { Text = SharedResources.TransProg(message), Dock = DockStyle.Top, AutoSize = true };
            checkedListBoxItems.Dock = DockStyle.Fill;
            checkedListBoxItems.CheckOnClick = true;
            foreach (object o in list)
            {
                string text = o is FTProject ? ((FTProject)o).file_name : o is FTCircuit ? ((FTCircuit)o).file_name : o.ToString();
                checkedListBoxItems.Items.Add(text, true);
            }
            Button ok = new Button { Text = SharedResources.TransProg(ok_text), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button none = new Button { Text = SharedResources.TransProg(none_text), DialogResult = DialogResult.No, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // Only OK is wired to a handler; No and Cancel just close the dialog through their
            // DialogResult.
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(checkedListBoxItems);
            Controls.Add(label);
            Controls.Add(cancel);
            Controls.Add(none);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // The loop runs backwards so each RemoveAt only shifts entries already checked. For
            // example, with three entries and rows 0 and 2 unchecked, it removes index 2, keeps 1,
            // then removes 0, leaving one entry.
            for (int i = items.Count - 1; i >= 0; i--)
                if (!checkedListBoxItems.GetItemChecked(i))
                    items.RemoveAt(i);
        }
    }
}
