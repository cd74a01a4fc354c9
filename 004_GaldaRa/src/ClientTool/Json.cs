/*
 * Request and reply payloads for the license server, built on JsonEventQuery and JsonReply. Each
 * query passes its event name to the base constructor, either fixed ("UploadLog", "Update") or
 * given by the caller for user queries, and exposes read-only properties. Replies have public
 * setters. JsonStartReply extends the license-info reply with an online time.
 */
using System;
using System.Collections.Generic;
using BelteNia;

namespace ClientTool
{
    public class JsonUserQuery : JsonEventQuery
    {
        public string User { get; private set; }
        public string Name { get; private set; }
        public string Group { get; private set; }
        public string Password { get; private set; }
        public string Proc { get; private set; }
        public string Hash { get; private set; }

        /// <summary>
        /// event_ becomes the base event name, and fsimProcId is stored as Proc.
        /// </summary>
        public JsonUserQuery(string event_, string user, string name, string group, string password, string fsimProcId, string hash)
            : base(event_)
        {
            this.User = user;
            this.Name = name;
            this.Group = group;
            this.Password = password;
            this.Proc = fsimProcId;
            this.Hash = hash;
        }
    }

    public class JsonUploadLogQuery : JsonEventQuery
    {
        public string Filename { get; private set; }
        public long FileSize { get; private set; }

        /// <summary>
        /// LicenseUpdater passes the gzipped temp file's name with ".gz" and that compressed file's
        /// length, not the original log's.
        /// </summary>
        public JsonUploadLogQuery(string filename, long filesize)
            : base("UploadLog")
        {
            this.Filename = filename;
            this.FileSize = filesize;
        }
    }

    public class JsonUpdateQuery : JsonEventQuery
    {
        public string Data { get; private set; }

        /// <summary>
        /// LicenseUpdater passes the raw string it read from the UPDATE registry value.
        /// </summary>
        public JsonUpdateQuery(string data)
            : base("Update")
        {
            this.Data = data;
        }
    }

    public class JsonLicenseInfoReply : JsonReply
    {
        public int FreeLicenses { get; set; }
        public bool IsHomeUse { get; set; }
        public ServerFields ServerList { get; set; }

        /// <summary>
        /// Holds separate server lists for licensing and for chat.
        /// </summary>
        public class ServerFields
        {
            public List<String> License { get; set; }
            public List<String> Chat { get; set; }
        }
    }

    public class JsonStartReply : JsonLicenseInfoReply
    {
        public int OnlineTime { get; set; }

        public JsonStartReply()
        {
            // -1 is the value left in place when nothing assigns OnlineTime.
            this.OnlineTime = -1;
        }
    }

    public class JsonUpdateReply : JsonReply
    {
        public String Data { get; set; }
        public bool Logging { get; set; }
    }
}
