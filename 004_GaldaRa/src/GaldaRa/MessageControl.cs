using System;
using System.Windows.Forms;
using BelteNia;

namespace GaldaRa
{
    /// <summary>
    /// User control used for displaying single text messages in the
    /// MessageHistoryDisplay window.
    /// </summary>
    public partial class MessageControl : UserControl
    {
        /// <summary>
        /// Raised when the close button of the message is clicked.
        /// </summary>
        public event EventHandler CloseButtonClicked;

        /// <summary>
        /// Gets or sets whether the close button is visible.
        /// </summary>
        public bool CloseButtonVisible
        {
            // The close button's own visibility is the stored state, so no separate field is kept.
            get { return closeButton.Visible; }
            set { closeButton.Visible = value; }
        }

        /// <summary>
        /// Creates an empty instance of this class.
        /// </summary>
        public MessageControl()
        {
            InitializeComponent();
            // The parameterless constructor wires no click handler, so the button would do nothing
            // if shown.
            CloseButtonVisible = false;
        }
        

        /// <summary>
        /// Creates an instance of this class, initialized with the specified
        /// contents.
        /// </summary>
        public MessageControl(string sender, string message)
        {
            InitializeComponent();
            // Translation runs before the label text is set, so the sender line built below is not
            // overwritten by it.
            ASLang.Translate(this);

            // The time shown is when the control is built on this client, not when the server
            // received the message.
            senderLabel.Text = ASLang.Translate("~From") + " " + sender + ", " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
            messageBox.Text = message;

            // CloseButtonClicked is only raised by controls built with this constructor.
            closeButton.Click += closeButton_Click;
        }

        

        private void closeButton_Click(object sender, EventArgs e)
        {
            EventHandler handler = CloseButtonClicked;
            if (handler != null) handler(this, e);
        }

        private void messageBox_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // Grows the read-only box to fit its text, since its scroll bars are turned off.
            messageBox.Height = e.NewRectangle.Height;

            // The 24 pixels make room for the message box margin of 8 above and below plus a
            // little slack; for example, 40 pixels of text and a 23 pixel label give a control 87
            // pixels high.
            this.Height = e.NewRectangle.Height + senderLabel.Height + 24;
            tableLayoutPanel1.Height = this.Height;
        }
    }
}
