using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelteNia;

namespace GaldaRa
{
    /// <summary>
    /// Informs the user that a message has been sent, or that an error occured.
    /// </summary>
    public sealed partial class SendMessageDialog : Form
    {
        // RENVEVIA server function for sending messages.
        private const string SRV_SENDMESSAGE_FUNC = "sendmessage.pl";

        // uuids to send the message to.
        private List<string> fGuids;

        /// <summary>
        /// The RENVEVIA web client used for sending.
        /// </summary>
        private RENVEVIAWebClient fRenveviaWebCl;

        private string fSenderName;
        private Technology fTech;
        private string fToken;
        private string fSecret;
        

        /// <summary>
        /// Creates an instance of this dialog class.
        /// </summary>
        /// <param name="guids">List of uuids to send message to.</param>
        /// <param name="tech">Technology for RENVEVIA web interface.</param>
        /// <param name="token">Token for RENVEVIA web interface.</param>
        /// <param name="secret">Secret for RENVEVIA web interface.</param>
        /// <param name="webClient">RENVEVIA web client to use.</param>
        public SendMessageDialog(string senderName, Icon icon, List<string> guids, Technology tech, 
            string token, string secret, RENVEVIAWebClient webClient)
        {
            InitializeComponent();
            Icon = icon;
            ASLang.Translate(this);
            fGuids = guids;
            fRenveviaWebCl = webClient;
            fTech = tech;
            fToken = token;
            fSecret = secret;
            fSenderName = senderName;
        }


        /// <summary>
        /// Send the message to the web server and exit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // The text is trimmed once, so leading and trailing whitespace is never sent.
            JsonSendMessageToUsersQuery jq = new JsonSendMessageToUsersQuery(fGuids, fSenderName, editor.Text.Trim());
            string error = null;
            bool repeat = false;
            do
            {
                repeat = false;
                // A null reply means failure; the user may retry the same query as often as they
                // like.
                if (fRenveviaWebCl.QueryServer<JsonReply>(
                    this, jq, fTech, SRV_SENDMESSAGE_FUNC, fToken, fSecret, null, true, ref error) == null)
                {
                    // Declining the retry still ends with the OK result below, so the caller
                    // cannot tell a failed send from a successful one.
                    repeat = ErrorDialog.ShowRetryMessage(ASLang.Translate("~The_message_could_not_be_sent_n_n_0_"), error);
                }
            } while (repeat);
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Activates or deactivates the okbutton according to whether there is
        /// text to be sent or not.
        /// </summary>
        private void message_TextChanged(object sender, System.EventArgs e)
        {
            // Text made only of whitespace cannot be sent, which matches the trim done when
            // sending.
            okButton.Enabled = editor.Text.Trim().Length > 0;
        }


        /// <summary>
        /// Shows the help itself. This way, the help index is shown too.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendMessageDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The default help cursor mode is cancelled and the help file opens at once.
            e.Cancel = true;
            ASHtmlHelp.OpenHelp(this, "message", true);
        }

        /// <summary>
        /// Shows a desired topic.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void SendMessageDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ASHtmlHelp.OpenHelp(this, "message", true);
        }
    }
}
