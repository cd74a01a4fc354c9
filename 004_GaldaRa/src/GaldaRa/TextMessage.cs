/*
 * Plain data carriers: TextMessage bundles one received message with its sender, reply token,
 * secret and technology; MessagesArrivedEventArgs hands a batch of these to event handlers, and
 * AdminStatusEventArgs pairs a Technology with an online flag.
 */
using System;
using System.Collections.Generic;
using BelteNia;

namespace GaldaRa
{
    /// <summary>
    /// A message received from the server, with the token and secret of the technology it came
    /// through, so that a reply can be sent the same way.
    /// </summary>
    public class TextMessage
    {
        public string SenderGuid { get; private set; }
        /// <summary>
        /// SenderName is the only property with a public setter, so the sender's name can be filled
        /// in or changed after construction; every other value stays as the constructor set it.
        /// </summary>
        public string SenderName { get; set; }
        public string Text { get; private set; }
        public string Token { get; private set; }
        public string Secret { get; private set; }
        public Technology Tech { get; private set; }
        public List<FileAttachment> FileAttachments { get; private set; }

        public TextMessage(string senderGuid, string senderName, string text, string token, string secret, Technology tech, List<FileAttachment> fileAttachments)
        {
            SenderGuid = senderGuid;
            SenderName = senderName;
            Text = text;
            Token = token;
            Secret = secret;
            Tech = tech;
            // The list is kept by reference, so later changes by the caller show through here, and
            // a null argument stays null.
            FileAttachments = fileAttachments;
        }
    }

    public class MessagesArrivedEventArgs : EventArgs
    {
        public List<TextMessage> Messages { get; private set; }

        public MessagesArrivedEventArgs(List<TextMessage> messages)
        {
            // Stored as given, with no copy and no null check.
            Messages = messages;
        }
    }

    public class AdminStatusEventArgs : EventArgs
    {
        public Technology Tech { get; private set; }
        public bool IsOnline { get; private set; }

        public AdminStatusEventArgs(Technology tech, bool isOnline)
        {
            Tech = tech;
            IsOnline = isOnline;
        }
    }
}
