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
            // Windows resizes the panel when its vertical scroll bar comes or goes; Mono only lays
            // it out, so the messages follow the bar from there too.
            messagesPanel.Layout += messagesPanel_Resize;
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

            // The width is set after the control is added, so it matches the width the panel
            // shows now.
            msgBox.Width = ShownWidth;

            // scroll to last.
            NativeMethods.SendMessage(messagesPanel.Handle, Globals.WM_VSCROLL, (IntPtr)
                Globals.SB_PAGEBOTTOM, IntPtr.Zero);
        }

        private void msgBox_CloseButtonClicked(object sender, EventArgs e)
        {
            // The control is only taken out of the panel; it is not disposed here.
            messagesPanel.Controls.Remove((sender as MessageControl));
            // Mono raises Layout before it hides a scroll bar that is no longer needed.
            messagesPanel_Resize(messagesPanel, EventArgs.Empty);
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

        // The width the panel shows beside its vertical scroll bar: Windows leaves the bar out of
        // the client size, Mono counts it in; the panel has no border.
        int ShownWidth => messagesPanel.Width - (messagesPanel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0);

        private void messagesPanel_Resize(object sender, EventArgs e)
        {
            // Layout is held back while every message is resized, so the panel lays out once
            // instead of once per control.
            messagesPanel.SuspendLayout();
            foreach (Control c in messagesPanel.Controls)
            {
                // One pixel narrower than the width shown, unlike the width set in AddMessage.
                c.Width = ShownWidth - 1;
            }
            messagesPanel.ResumeLayout();
        }
    }
}
