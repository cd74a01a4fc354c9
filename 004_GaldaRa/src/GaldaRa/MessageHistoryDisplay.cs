using BelteNia;
using System;
using System.Windows.Forms;

namespace GaldaRa
{
    /// <summary>
    /// This window object display a list if messages that have been 
    /// sent to this user by administrators. New messages will be
    /// displayed at the bottom when received.
    /// </summary>
    public sealed partial class MessageHistoryDisplay : Form
    {
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public MessageHistoryDisplay()
        {
            InitializeComponent();
            ASLang.Translate(this);
        }


        /// <summary>
        /// Adds a text message to the message history display window.
        /// </summary>
        /// <param name="senderName">Sender name.</param>
        /// <param name="richText">Text message.</param>
        public void AddMessage(string senderName, string richText)
        {
            // Each message is a new control added at the end, so the panel keeps messages in the
            // order they arrive.
            MessageControl msgBox = new MessageControl(senderName, richText);
            msgBox.Margin = new Padding(0);
            msgBox.BorderStyle = BorderStyle.None;
            msgBox.CloseButtonClicked += msgBox_CloseButtonClicked;
            messagesPanel.Controls.Add(msgBox);

            // The width is set after the control is added, so it matches the panel's current
            // client width.
            msgBox.Width = messagesPanel.ClientSize.Width;

            // scroll to last.
            NativeMethods.SendMessage(messagesPanel.Handle, Globals.WM_VSCROLL, (IntPtr)
                Globals.SB_PAGEBOTTOM, IntPtr.Zero);
        }

        private void msgBox_CloseButtonClicked(object sender, EventArgs e)
        {
            // The control is only taken out of the panel; it is not disposed here.
            messagesPanel.Controls.Remove((sender as MessageControl));
        }


        /// <summary>
        /// Called when the form is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageHistoryDisplay_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Default handler for the FormClosing event that simply hides
        /// the form.
        /// </summary>
        private void MessageHistoryDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing for any reason other than the user, such as shutdown, goes ahead as normal.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                e.Cancel = false;
                return;
            }

            // When the user closes the window it is only hidden, so the history is kept until the
            // form is reopened.
            e.Cancel = true;
            Hide();
        }

        private void messagesPanel_Resize(object sender, EventArgs e)
        {
            // Layout is held back while every message is resized, so the panel lays out once
            // instead of once per control.
            messagesPanel.SuspendLayout();
            foreach (Control c in messagesPanel.Controls)
            {
                // One pixel narrower than the client area, unlike the width set in AddMessage.
                c.Width = messagesPanel.ClientSize.Width - 1;
            }
            messagesPanel.ResumeLayout();
        }
    }
}
