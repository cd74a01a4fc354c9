using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Message box for a list of lines (the validation messages of a loaded file, _f13d9_): the
    /// file name above, the lines in a read-only text box, and OK.
    /// </summary>
    public class MessageTextBox : Form
    {
        public MessageTextBox(string caption, string file_name, string[] lines, MessageBoxIcon icon)
        {
            Text = caption;
            Width = 480;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            Label name = new Label();
            name.Text = file_name;
            name.Dock = DockStyle.Top;
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            box.Lines = lines;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            AcceptButton = ok;
            Controls.Add(box);
            Controls.Add(name);
            Controls.Add(ok);
        }
    }
}
