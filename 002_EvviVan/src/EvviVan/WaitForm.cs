using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// The window shown while the program starts: one line of text, no buttons.
    /// </summary>
    public class WaitForm : Form
    {
        private Label textLabel;

        public WaitForm(string text)
        {
            textLabel = new Label();
            textLabel.Dock = DockStyle.Fill;
            textLabel.TextAlign = ContentAlignment.MiddleCenter;
            textLabel.Text = text;
            Controls.Add(textLabel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);
        }
    }
}
