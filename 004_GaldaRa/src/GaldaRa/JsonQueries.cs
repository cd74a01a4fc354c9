using Newtonsoft.Json;
using BelteNia;
using System.Collections.Generic;

namespace GaldaRa
{
    /// <summary>
    /// Common base class for JSON queries sent to the RENVEVIA Web server via sendmessage.pl.
    /// </summary>
    public class JsonSendMessageQuery : JsonEventQuery
    {
        /// <summary>
        /// List of receiver UUIDs.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Users { get; set; }

        /// <summary>
        /// User name of the sender.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SenderName { get; set; }

        /// <summary>
        /// Text message.
        /// </summary>
        public string Message { get; set; }


        /// <summary>
        /// Created a queryobject with guids. Event must be set by derived class.
        /// </summary>
        /// <param name="event_">Event for direct sending.</param>
        /// <param name="guids">uuids of users to receive message.</param>
        protected JsonSendMessageQuery(string event_, List<string> guids, string senderName, string message) : 
            base(event_)
        {
            // A null list is left out of the JSON because of the Ignore handling on Users.
            Users = guids;
            SenderName = senderName;
            Message = message;
        }
    }


    /// <summary>
    /// Query class for sending a text message box to certain users.
    /// </summary> 
    public class JsonSendMessageToUsersQuery : JsonSendMessageQuery
    {
        /// <summary>
        /// Creates an object that sends a text message to the list of uuids.
        /// </summary>
        /// <param name="guids"></param>
        public JsonSendMessageToUsersQuery(List<string> guids, string senderName, string message) :
            base("SendMessageToUsers", guids, senderName, message)
        {
        }
    }


    /// <summary>
    /// Query class for sending a chat message to certain users.
    /// </summary>
    public class JsonSendChatQuery : JsonSendMessageQuery
    {
        /// <summary>
        /// Creates an object that sends a chat message to the list of uuids.
        /// </summary>
        /// <param name="guids"></param>
        public JsonSendChatQuery(List<string> guids, string senderName, string message) :
            base("SendChatMessage", guids, senderName, message)
        {
        }
    }


    /// <summary>
    /// Query class for sending a chat message with a file attachment to certain users.
    /// </summary>
    public class JsonSendChatAttachmentQuery : JsonSendChatQuery
    {

        /// <summary>
        /// Name of the attached file as sent to the server; the local path is kept apart in
        /// FilePath.
        /// </summary>
        public string FileAttachment { get; set; }

        /// <summary>
        /// Size of the attachment, serialized next to the file name.
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// Kept out of the JSON so the local path of the file is never sent to the server.
        /// </summary>
        [JsonIgnore]
        public string FilePath { get; set; }

        /// <summary>
        /// Creates an object that sends a chat message to the list of uuids.
        /// </summary>
        /// <param name="guids"></param>
        public JsonSendChatAttachmentQuery(List<string> guids, string senderName, string message, 
            string fileName, string filePath, long fileSize) :
            base(guids, senderName, message)
        {
            // The file name and size go into the query; the path stays on the client only.
            FileAttachment = fileName;
            FileSize = fileSize;
            FilePath = filePath;
        }
    }
}
