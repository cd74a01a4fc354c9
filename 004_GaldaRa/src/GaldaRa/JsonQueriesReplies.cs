using BelteNia;
using System.Collections.Generic;

namespace GaldaRa
{
    /// <summary>
    /// Query class for getting new messages from the web server.
    /// </summary>
    public class JsonGetMessagesQuery : JsonEventQuery
    {
        /// <summary>
        /// How many messages does the client contain. Since it is constant,
        /// it can be filled here directly.
        /// </summary>
        public int MessageCount { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public JsonGetMessagesQuery() : base("GetMessages")
        {
            // Always zero, so every query asks with the same count regardless of what the client
            // has shown.
            MessageCount = 0;
        }
    }


    /// <summary>
    /// Reply class for getting new messages from the web server.
    /// </summary>
    public class JsonGetMessagesReply : JsonReply
    {

        /// <summary>
        /// Message received by an administrator.
        /// </summary>
        public class Message
        {
            /// <summary>
            /// The sender UUID.
            /// May be empty and cannot be safely used for replying even if is valid.
            /// </summary>
            public string Sender { get; set; }

            /// <summary>
            /// The sender name.
            /// </summary>
            public string SenderName { get; set; }

            /// <summary>
            /// The contents of the message box to be shown.
            /// </summary>
            public string MessageBox { get; set; }

            /// <summary>
            /// The contents of the chat to be shown.
            /// </summary>
            public string ChatMessage { get; set; }

            /// <summary>
            /// Only read by MessageMonitor for chat messages; may be null when a message has no
            /// files.
            /// </summary>
            public List<FileAttachment> FileAttachments { get; set; }
        }

        /// <summary>
        /// Attachment description as received from the server; MessageMonitor copies each one into
        /// an BelteNia FileAttachment.
        /// </summary>
        public class FileAttachment
        {
            public string ID { get; set; }

            public string Server { get; set; }

            public string Name { get; set; }

            public long Size { get; set; }
        }

        /// <summary>
        /// How many administrators are online.
        /// </summary>
        public int AdminOnline { get; set; }

        /// <summary>
        /// List of unseen messages for an administrator, or an empty list.
        /// </summary>
        public List<Message> Messages { get; set; }
    }
}
