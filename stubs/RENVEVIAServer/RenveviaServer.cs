// Stands in for the RENVEVIA server that RENVEVIAClient.exe talks to: the scripts getservers.pl,
// updatelicense.pl, getmessage.pl, sendmessage.pl and getfile.pl under
// /software/fluidsim_{p5|h5|e5|m6}/lic/ on http://127.0.0.1:PORT. Licence and sign-in requests
// (updatelicense.pl) are always refused, so no token is ever handed out. The chat part works for
// sessions (token and secret) given on the command line: it stores the messages and files sent
// and returns them to their receivers. A user's chat message goes to the administrators of its
// technology; an administrator's message goes to the users named in Users (their tokens).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using BelteNia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RENVEVIAServer
{
    public sealed class RenveviaServer : IDisposable
    {
        sealed class Session
        {
            public string Tech, Token, Secret;
            public bool IsAdmin;
            public DateTime LastPoll = DateTime.MinValue;
            public List<JObject> Inbox = new List<JObject>();
        }

        readonly HttpListener fListener = new HttpListener();
        readonly Dictionary<string, Session> fSessions = new Dictionary<string, Session>();
        readonly Dictionary<string, KeyValuePair<string, byte[]>> fFiles = new Dictionary<string, KeyValuePair<string, byte[]>>();

        public string Url { get; private set; }

        public RenveviaServer(int port)
        {
            Url = "http://127.0.0.1:" + port;
            fListener.Prefixes.Add(Url + "/");
        }

        /// <summary>
        /// tech is the path key of the technology: p5, h5, e5 or m6.
        /// </summary>
        public void AddSession(string tech, string token, string secret, bool isAdmin)
        {
            lock (fSessions)
                fSessions[token] = new Session { Tech = tech, Token = token, Secret = secret, IsAdmin = isAdmin };
        }

        public void Start()
        {
            fListener.Start();
            new Thread(() =>
            {
                while (fListener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = fListener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => fServe(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            fListener.Close();
        }

        void fServe(HttpListenerContext ctx)
        {
            try
            {
                string[] path = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
                string script = path[path.Length - 1];
                string tech = path.Length > 1 && path[1].StartsWith("fluidsim_") ? path[1].Substring(9) : null;
                byte[] reply;
                if (script == "getfile.pl")
                {
                    KeyValuePair<string, byte[]> file;
                    lock (fSessions)
                        if (!fFiles.TryGetValue(ctx.Request.QueryString["fileid"] ?? "", out file)) { ctx.Response.StatusCode = 404; ctx.Response.Close(); return; }
                    reply = file.Value;
                }
                else if (script == "getservers.pl")
                {
                    var list = new JObject(
                        new JProperty("Timers", new JObject(new JProperty("InactiveChat", 3000), new JProperty("ActiveChat", 1000), new JProperty("TimeOut", 16000),
                            new JProperty("Update", 60000), new JProperty("GetActiveUsers", 60000), new JProperty("GetAllUsers", 300000))),
                        new JProperty("Upload", new JObject(new JProperty("MaxFileSize", 10 * 1024 * 1024))),
                        new JProperty("ServerList", new JObject(new JProperty("License", new JArray(Url)), new JProperty("Chat", new JArray(Url)))));
                    reply = Encoding.UTF8.GetBytes(list.ToString(Formatting.None));
                }
                else
                {
                    Session s;
                    lock (fSessions) fSessions.TryGetValue(ctx.Request.QueryString["token"] ?? "", out s);
                    JObject answer = (script == "getmessage.pl" || script == "sendmessage.pl") && s != null && s.Tech == tech
                        ? fChat(s, script, JObject.Parse(Encryptor.DecryptText(ctx.Request.QueryString["json"], s.Secret)), ctx.Request)
                        : new JObject(new JProperty("Status", 1));
                    reply = Encoding.UTF8.GetBytes(Encryptor.EncryptText(answer.ToString(Formatting.None), s == null ? null : s.Secret));
                }
                ctx.Response.KeepAlive = false;
                ctx.Response.ContentType = "text/plain";
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
            }
        }

        JObject fChat(Session s, string script, JObject query, HttpListenerRequest request)
        {
            string ev = (string)query["Event"];
            lock (fSessions)
            {
                if (script == "getmessage.pl" && ev == "GetMessages")
                {
                    s.LastPoll = DateTime.UtcNow;
                    var messages = new JArray(s.Inbox);
                    s.Inbox.Clear();
                    int admins = fSessions.Values.Count(a => a.IsAdmin && a.Tech == s.Tech && (DateTime.UtcNow - a.LastPoll).TotalSeconds < 10);
                    return new JObject(new JProperty("Status", 0), new JProperty("AdminOnline", admins), new JProperty("Messages", messages));
                }
                if (script != "sendmessage.pl" || (ev != "SendChatMessage" && ev != "SendMessageToUsers"))
                    return new JObject(new JProperty("Status", 1));

                var message = new JObject();
                if (!s.IsAdmin) { message["Sender"] = s.Token; }
                message["SenderName"] = (string)query["SenderName"] ?? (s.IsAdmin ? "Administrator" : s.Token);
                message[ev == "SendMessageToUsers" ? "MessageBox" : "ChatMessage"] = (string)query["Message"] ?? "";
                if (query["FileAttachment"] != null)
                {
                    string id = (fFiles.Count + 1).ToString();
                    fFiles[id] = new KeyValuePair<string, byte[]>((string)query["FileAttachment"], fReadUploadedFile(request));
                    message["FileAttachments"] = new JArray(new JObject(new JProperty("ID", id), new JProperty("Server", Url),
                        new JProperty("Name", fFiles[id].Key), new JProperty("Size", fFiles[id].Value.Length)));
                }

                var users = query["Users"] as JArray;
                IEnumerable<Session> receivers = s.IsAdmin
                    ? fSessions.Values.Where(r => users != null && users.Any(u => (string)u == r.Token))
                    : fSessions.Values.Where(r => r.IsAdmin && r.Tech == s.Tech);
                foreach (Session r in receivers.ToList())
                    r.Inbox.Add(message);
                return new JObject(new JProperty("Status", 0));
            }
        }

        // The file of a multipart/form-data upload: the bytes between the part's header and the
        // closing boundary.
        static byte[] fReadUploadedFile(HttpListenerRequest request)
        {
            var ms = new MemoryStream();
            request.InputStream.CopyTo(ms);
            string body = Encoding.GetEncoding(28591).GetString(ms.ToArray());
            string boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"');
            int start = body.IndexOf("\r\n\r\n", body.IndexOf(boundary)) + 4;
            int end = body.IndexOf("\r\n" + boundary, start);
            return Encoding.GetEncoding(28591).GetBytes(body.Substring(start, end - start));
        }

        /// <summary>
        /// RENVEVIAServer.exe [--port N] [--session TECH:TOKEN:SECRET]... [--admin TECH:TOKEN:SECRET]...
        /// </summary>
        static void Main(string[] args)
        {
            int port = 8090;
            var sessions = new List<string[]>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") { port = int.Parse(args[i + 1]); }
                else { sessions.Add((args[i] + ":" + args[i + 1]).Split(':')); }
            }
            var server = new RenveviaServer(port);
            foreach (string[] s in sessions)
                server.AddSession(s[1], s[2], s[3], s[0] == "--admin");
            server.Start();
            Console.WriteLine("RENVEVIA stand-in server on {0}", server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
