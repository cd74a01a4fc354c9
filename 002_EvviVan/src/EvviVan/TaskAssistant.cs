using System.Collections.Generic;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// The task assistant beside the circuit windows (MainFrame): it lists the file errors of the
    /// debug circuit check and remembers whether file names are shown with their extensions.
    /// </summary>
    public class TaskAssistant : Form
    {
        public bool show_file_extensions;
        public MessageLists Messages = new MessageLists();

        public class MessageLists
        {
            public List<string> FileErrors = new List<string>();
        }

        public TaskAssistant()
        {
            Text = GalriVia.SharedResources.TransProg("~TitleTaskAssistant");
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            ListBox errors = new ListBox { Dock = DockStyle.Fill };
            Controls.Add(errors);
            VisibleChanged += (s, e) => { errors.Items.Clear(); foreach (string m in Messages.FileErrors) errors.Items.Add(m); };
        }
    }
}
