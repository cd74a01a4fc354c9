/*
 * Talks to per-technology license and chat servers. UpdateServerLists first asks each central
 * address for four server lists and keeps them under fSrvListsLock; the list setters adjust them,
 * and QueryServer sends an encrypted JSON query through a copy of the matching list, retrying and
 * moving to the next server on network or parse errors. Plain queries go through the shared
 * InternalWebClient, which adds a timeout and can be aborted. Queries with a file go through a
 * second WebClient whose asynchronous upload is awaited on a monitor. fServerUseLock lets only one
 * list update or query use the network at a time, and ServerResponse carries a raw reply that
 * could not be parsed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace BelteNia
{
  /// <summary>
  /// Each instance owns two web clients and must be disposed; a new instance has no server lists
  /// until UpdateServerLists or CopyServerLists fills them.
  /// </summary>
  public sealed class RENVEVIAWebClient : IDisposable
    {
        /// <summary>
        /// Forwarded from the upload client with this instance as sender.
        /// </summary>
        public event UploadProgressChangedEventHandler UploadProgressChanged;
        /// <summary>
        /// Raised after the waiting query thread has been woken, outside fUploadLock.
        /// </summary>
        public event UploadFileCompletedEventHandler UploadCompleted;

        /// <summary>
        /// Hand-off slot between the upload-completed handler and fGetServerReply; written and read
        /// only while holding fUploadLock.
        /// </summary>
        private UploadFileCompletedEventArgs fUploadCompletedArgs;

        /// <summary>
        /// Used only when the registry value below is missing or empty.
        /// </summary>
        private static readonly string[] DEFAULT_CENTRAL_SERVER_LIST = new string[] { "http://www.licensehub-de.example",
                                                                              "http://www.licensehub-us.example/cgi",
                                                                              "http://www.licensehub-ru.example/cgi"
                                                                            };

        // A setting: the value "Servers" of the RENVEVIA key (addresses separated by ';') replaces
        // the fixed list, so that runs can point at a server on 127.0.0.1.
        private static string[] CENTRAL_SERVER_LIST
        {
            // The registry is read again on every access, so a changed value takes effect on the
            // next UpdateServerLists call without a restart.
            get {
                string error = null;
                string servers = RegistryIO.Read<string>(@"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA", "Servers", null, ref error);
                // Empty entries are dropped, so "a;b;;c;" gives the three addresses a, b and c.
                return string.IsNullOrEmpty(servers) ? DEFAULT_CENTRAL_SERVER_LIST : servers.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Sent as the "version" query parameter, and only when a token is present.
        /// </summary>
        const int RENVEVIA_VERSION = 2;
        /// <summary>
        /// Each path is appended to a server address, and then a function name is appended to the
        /// path.
        /// </summary>
        const string URLPATH_P = "/software/fluidsim_p5/lic/";
        const string URLPATH_H = "/software/fluidsim_h5/lic/";
        const string URLPATH_E = "/software/fluidsim_e5/lic/";
        const string URLPATH_M = "/software/fluidsim_m6/lic/";
        /// <summary>
        /// Function name used by UpdateServerLists on every central address.
        /// </summary>
        const string SRV_GETSERVERS_FUNC = "getservers.pl";

        /// <summary>
        /// Number of attempts per server in QueryServer, not the number of extra retries.
        /// </summary>
        private int retriesOnError = 3;

        /// <summary>
        /// Pause between attempts on the same server; no pause follows the last attempt.
        /// </summary>
        private int retryDelayInMilliseconds = 2000;

        /// <summary>
        /// Plain value holder built by GetTimeValues from the Timers section of a stored server
        /// list.
        /// </summary>
        public sealed class TimeValues
        {
            // Musi sa zhodovat s C++ typom PC_RENVEVIAClient::TimeValues.

            public int InactiveChat { get; set; }
            /// <summary>
            /// Copied field for field from JsonServerListReply.TimerFields.
            /// </summary>
            public int ActiveChat { get; set; }
            public int TimeOut { get; set; }
            public int Update { get; set; }
            public int GetActiveUsers { get; set; }
            public int GetAllUsers { get; set; }

            /// <summary>
            /// Arguments follow the same order as the properties, and the constructor stores each
            /// one unchanged.
            /// </summary>
            public TimeValues(int inactiveChat, int activeChat, int timeout, int update, int getActiveUsers, int getAllUsers)
            {
                InactiveChat    = inactiveChat;
                ActiveChat      = activeChat;
                TimeOut         = timeout;
                Update          = update;
                GetActiveUsers  = getActiveUsers;
                GetAllUsers     = getAllUsers;
            }
        }

        /// <summary>
        /// Held for the whole of a list update or query, so the shared fWebCl never runs two
        /// requests at once.
        /// </summary>
        private readonly object fServerUseLock = new object();
        /// <summary>
        /// Pairs the upload start in fGetServerReply with the completion handler through
        /// Monitor.Wait and Monitor.Pulse.
        /// </summary>
        private readonly object fUploadLock = new object();
        /// <summary>
        /// Guards the four stored server lists. QueryServer takes it inside fServerUseLock when it
        /// reorders a list, and CopyServerLists takes this instance's lock before the source's
        /// lock.
        /// </summary>
        private readonly object fSrvListsLock = new object();


        /// <summary>
        /// The timeout is given in milliseconds, so each request on this client may wait up to 16
        /// seconds.
        /// </summary>
        InternalWebClient fWebCl = new InternalWebClient(16000);

        /// <summary>
        /// A separate client is needed because uploads run asynchronously and report progress and
        /// completion through events.
        /// </summary>
        WebClient fUploadWebCl = new WebClient();

        /// <summary>
        /// One stored reply per technology. A null value means that no list is loaded for that
        /// technology.
        /// </summary>
        JsonServerListReply fPnServers;
        JsonServerListReply fHyServers;
        JsonServerListReply fElServers;
        JsonServerListReply fMecLabServers;

        /// <summary>
        /// Set once by Dispose; afterwards the public methods return early with false, 0, null or
        /// default.
        /// </summary>
        bool fDisposed;



        /// <summary>
        /// Sent as the user-agent header on every request when it is not null or empty.
        /// </summary>
        public string UserAgent { get; set; } = "FluidSIM RENVEVIA Client";


        /// <summary>
        /// Both clients use UTF-8. The upload events are wired once here and forwarded by the
        /// handlers below.
        /// </summary>
        public RENVEVIAWebClient()
        {
            fWebCl.Encoding = Encoding.UTF8;

            fUploadWebCl.Encoding = Encoding.UTF8;
            fUploadWebCl.UploadFileCompleted += fUploadWebCl_UploadFileCompleted;
            fUploadWebCl.UploadProgressChanged += fUploadWebCl_UploadProgressChanged;
        }


        /// <summary>
        /// Gives a fresh client with its own web connections that starts from deep copies of
        /// another client's server lists.
        /// </summary>
        public RENVEVIAWebClient(RENVEVIAWebClient other)
        : this()
        {
            CopyServerLists(other);
        }


        /// <summary>
        /// Key shared by fUpdateServerList, which stores the raw reply in an exception's Data, and
        /// UpdateServerLists, which reads it back.
        /// </summary>
        private readonly string responseDictionaryKey = "Server-Response";


        /// <summary>
        /// Returns 0 when disposed, for an unknown technology, or when no list is loaded.
        /// </summary>
        public long GetMaxUploadSize(Technology tech)
        {
            if (fDisposed) { return 0; }

            lock (fSrvListsLock) {
                JsonServerListReply o = null;

                switch (tech) {
                    case Technology.Electrical : o = fElServers; break;
                    case Technology.Hydraulics : o = fHyServers; break;
                    case Technology.Pneumatics : o = fPnServers; break;
                    case Technology.MecLab     : o = fMecLabServers; break;
                }

                return (o == null || o.Timers == null) ? 0 : o.Upload.MaxFileSize;
            }
        }

        /// <summary>
        /// Returns a new TimeValues snapshot, so later list updates do not change values a caller
        /// already holds.
        /// </summary>
        public TimeValues GetTimeValues(Technology tech)
        {
            if (fDisposed) { return null; }

            lock (fSrvListsLock) {
                JsonServerListReply o = null;

                switch (tech) {
                    case Technology.Electrical : o = fElServers; break;
                    case Technology.Hydraulics : o = fHyServers; break;
                    case Technology.Pneumatics : o = fPnServers; break;
                    case Technology.MecLab     : o = fMecLabServers; break;
                }

                // A missing list or a list without timers gives null rather than zero values.
                if (o == null || o.Timers == null) { return null; }

                JsonServerListReply.TimerFields tf = o.Timers;

                return new TimeValues(tf.InactiveChat, tf.ActiveChat, tf.TimeOut, tf.Update, tf.GetActiveUsers, tf.GetAllUsers);
            }
        }

        /// <summary>
        /// Setting a negative number stores 0, which makes QueryServer try no server at all.
        /// </summary>
        public int MaxRetriesOnError 
        {
            get { 
                return retriesOnError; 
            }
            set {
                retriesOnError = value>=0? value : 0;
            }
        }

        /// <summary>
        /// Negative values are stored as 0, so -500 means no pause between attempts.
        /// </summary>
        public int RetryDelayInMilliseconds 
        {
            get { 
                return retryDelayInMilliseconds; 
            }
            set 
            {
                retryDelayInMilliseconds = value>=0? value : 0;
            }
        }

        /// <summary>
        /// Asks each central address for the four lists in order; a technology is skipped on later
        /// addresses once it has a list. Example: if the first address fails only for one
        /// technology and the second address answers it, the call returns true. Error keeps the
        /// message of the last failure even when a later address succeeded.
        /// </summary>
        public bool UpdateServerLists(ref string error, ref ServerResponse invalidServerResponse)
        {
            if (fDisposed) { return false; }

            // Error is cleared, but invalidServerResponse is only written on failure, so it keeps
            // whatever value the caller passed in.
            error = null;

            JsonServerListReply pn = null, hy = null, el = null, mecLab = null;


            // Only network and parse work runs under fServerUseLock; the results are stored
            // afterwards under fSrvListsLock.
            lock (fServerUseLock) {
                Log.WriteLine("Querying available servers.");

                // The property is evaluated once here, so one registry read covers the whole loop.
                foreach (string addr in CENTRAL_SERVER_LIST) {
                    if (pn == null) {
                        try {
                            Log.WriteLine("Getting FluidSIM-P list from {0}.", addr);
                            // A reply that deserializes to null leaves pn null, so the next
                            // address is asked as well.
                            fUpdateServerList(addr + URLPATH_P + SRV_GETSERVERS_FUNC, ref pn);
                            Log.WriteLine("Reply: {0}", JsonConvert.SerializeObject(pn, Formatting.Indented));
                        }
                        catch (Exception e) { 
                            // Only these three exception types count as a failed address; anything
                            // else leaves the method at once and nothing is stored.
                            if (e is JsonException || e is WebException || e is NotSupportedException) {
                                Log.WriteLine("Failed getting reply from {0}: {1}", addr, e);
                                error = e.Message;

                                // Only the JsonException thrown by fUpdateServerList carries the
                                // raw reply under this key.
                                if (e.Data != null && e.Data.Contains(responseDictionaryKey)) {
                                    invalidServerResponse = (ServerResponse)e.Data[responseDictionaryKey];
                                }
                            } else {
                                throw;
                            }
                        }
                    }

                    // Same fetch and error handling as the first block, for the hydraulic list.
                    if (hy == null) {
                        try {
                            Log.WriteLine("Getting FluidSIM-H list from {0}.", addr);
                            fUpdateServerList(addr + URLPATH_H + SRV_GETSERVERS_FUNC, ref hy);
                            Log.WriteLine("Reply: {0}", JsonConvert.SerializeObject(hy, Formatting.Indented));
                        } catch (Exception e) {
                            if (e is JsonException || e is WebException || e is NotSupportedException) {
                                Log.WriteLine("Failed getting reply from {0}: {1}", addr, e);
                                error = e.Message;

                                if (e.Data != null && e.Data.Contains(responseDictionaryKey)) {
                                    invalidServerResponse = (ServerResponse)e.Data[responseDictionaryKey];
                                }
                            } else {
                                throw;
                            }
                        }
                    }

                    // Same handling for the electrical list.
                    if (el == null) {
                        try {
                            Log.WriteLine("Getting FluidSIM-E list from {0}.", addr);
                            fUpdateServerList(addr + URLPATH_E + SRV_GETSERVERS_FUNC, ref el);
                            Log.WriteLine("Reply: {0}", JsonConvert.SerializeObject(el, Formatting.Indented));
                        } catch (Exception e) {
                            if (e is JsonException || e is WebException || e is NotSupportedException) {
                                Log.WriteLine("Failed getting reply from {0}: {1}", addr, e);
                                error = e.Message;

                                if (e.Data != null && e.Data.Contains(responseDictionaryKey)) {
                                    invalidServerResponse = (ServerResponse)e.Data[responseDictionaryKey];
                                }
                            } else {
                                throw;
                            }
                        }
                    }
                    

                    // Same handling for the MecLab list.
                    if (mecLab == null) {
                        try {
                            Log.WriteLine("Getting FluidSIM-M list from {0}.", addr);
                            fUpdateServerList(addr + URLPATH_M + SRV_GETSERVERS_FUNC, ref mecLab);
                            Log.WriteLine("Reply: {0}", JsonConvert.SerializeObject(mecLab, Formatting.Indented));
                        } catch (Exception e) {
                            if (e is JsonException || e is WebException || e is NotSupportedException) {
                                Log.WriteLine("Failed getting reply from {0}: {1}", addr, e);
                                error = e.Message;

                                if (e.Data != null && e.Data.Contains(responseDictionaryKey)) {
                                    invalidServerResponse = (ServerResponse)e.Data[responseDictionaryKey];
                                }
                            } else {
                                throw;
                            }
                        }
                    }

                }
            }


            // All four fields are replaced, including with null, so a technology that no address
            // answered loses any list loaded earlier.
            lock (fSrvListsLock) {
                fPnServers = pn;
                fHyServers = hy;
                fElServers = el;
                fMecLabServers = mecLab;

                // True only when every technology now has a list.
                return fPnServers != null && fHyServers != null && fElServers != null && fMecLabServers != null;
            }
        }


        /// <summary>
        /// Copying from itself changes nothing and only reports whether all four lists are present.
        /// </summary>
        public bool CopyServerLists(RENVEVIAWebClient renveviaWebClient) {
            if (fDisposed) { return false; }

            lock (fSrvListsLock) {
                if (renveviaWebClient == this)
                    return fPnServers != null && fHyServers != null && fElServers != null && fMecLabServers != null;

                // Deep copies keep the two clients from sharing list objects, so reordering in one
                // does not affect the other.
                lock (renveviaWebClient.fSrvListsLock) {
                    fPnServers = renveviaWebClient.fPnServers.DeepCopy();
                    fHyServers = renveviaWebClient.fHyServers.DeepCopy();
                    fElServers = renveviaWebClient.fElServers.DeepCopy();
                    fMecLabServers = renveviaWebClient.fMecLabServers.DeepCopy();
                }

                return fPnServers != null && fHyServers != null && fElServers != null && fMecLabServers != null;
            }
        }

        /// <summary>
        /// Creates a default list for the technology if none is loaded, then replaces the chat or
        /// license entries with a single address. Example: for isChatServer false and address "x",
        /// the license list becomes ["x"] and the chat list is kept.
        /// </summary>
        public bool OverrideServer(Technology technology, string serverAddress, bool isChatServer)
        {
            try {
                if (fDisposed) { return false; }

                lock (fSrvListsLock) {
                    JsonServerListReply sv = null;

                    switch (technology) {
                    case Technology.Pneumatics:
                        if (fPnServers == null) { fPnServers = JsonServerListReply.CreateWithDefaultValues(); }
                        sv = fPnServers;
                        break;

                    case Technology.Hydraulics:
                        if (fHyServers == null) { fHyServers = JsonServerListReply.CreateWithDefaultValues(); }
                        sv = fHyServers;
                        break;

                    case Technology.Electrical:
                        if (fElServers == null) { fElServers = JsonServerListReply.CreateWithDefaultValues(); }
                        sv = fElServers;
                        break;

                    case Technology.MecLab:
                        if (fMecLabServers == null) { fMecLabServers = JsonServerListReply.CreateWithDefaultValues(); }
                        sv = fMecLabServers;
                        break;

                    }

                    // Reached with null only for a technology value that none of the cases
                    // handles.
                    if (sv == null) { return false; }

                    if (isChatServer)
                        sv.ServerList.Chat = new List<string> { serverAddress };
                    else
                        sv.ServerList.License = new List<string> { serverAddress };

                    // Any exception inside is written to Trace and the method returns false.
                    return true;
                }
            }
            catch (Exception e){ Trace.WriteLine("Exception in RENVEVIAWebClient.OverrideServer: " + e.Message); }
            return false;
        }

        /// <summary>
        /// Compares the stored license list with the given list by count, then entry by entry in
        /// order with OrdinalIgnoreCase. Example: ["a","b"] and ["A","B"] are the same, but
        /// ["a","b"] and ["b","a"] differ.
        /// </summary>
        public bool IsDifferentLicenseServerList(Technology technology, List<string> licenseServers)
        {
            try {
                if (fDisposed) { return false; }

                lock (fSrvListsLock) {
                    JsonServerListReply.ServerFields sv = null;
                    switch (technology) {
                    case Technology.Pneumatics:
                        sv = fPnServers.ServerList;
                        break;

                    case Technology.Hydraulics:
                        sv = fHyServers.ServerList;
                        break;

                    case Technology.Electrical:
                        sv = fElServers.ServerList;
                        break;

                    case Technology.MecLab:
                        sv = fMecLabServers.ServerList;
                        break;
                    }

                    // A null list on either side counts as length 0, so null and an empty list are
                    // treated as equal.
                    int currentLength = sv.License == null ? 0 : sv.License.Count;
                    int delta = licenseServers == null ? 0 : licenseServers.Count;

                    if (currentLength != delta)
                        return true;
                    // Indexing both lists with i is within range because the counts were found
                    // equal just before.
                    if (currentLength > 0) {
                        for (int i = 0; i < currentLength; i++) 
                            if (!string.Equals(licenseServers[i], sv.License[i], System.StringComparison.OrdinalIgnoreCase))
                                return true;
                    }
                }
            }
            catch (Exception e){ Trace.WriteLine("Exception in RENVEVIAWebClient.IsDifferentLicenseServerList: " + e.Message); }
            // Also reached when an exception was caught, for example when no list is loaded for
            // the technology, so such a case reports no difference.
            return false;
        }

        /// <summary>
        /// Stores the caller's list object itself, so later changes to it by the caller or by
        /// fChangePrimaryServer show up on both sides.
        /// </summary>
        public void SetLicenseServers(Technology technology, List<string> licenseServers)
        {
            try {
                if (fDisposed) { return; }

                lock (fSrvListsLock) {
                    JsonServerListReply.ServerFields sv = null;
                    switch (technology) {
                    case Technology.Pneumatics:
                        sv = fPnServers.ServerList;
                        break;

                    case Technology.Hydraulics:
                        sv = fHyServers.ServerList;
                        break;

                    case Technology.Electrical:
                        sv = fElServers.ServerList;
                        break;

                    case Technology.MecLab:
                        sv = fMecLabServers.ServerList;
                        break;
                    }

                    // A null or empty list leaves the current license servers unchanged.
                    if (licenseServers != null && licenseServers.Count>0)
                        sv.License = licenseServers;
                }
            }
            catch (Exception e){ Trace.WriteLine("Exception in RENVEVIAWebClient.SetLicenseServers: " + e.Message); }
        }

        /// <summary>
        /// Unlike SetLicenseServers, a null or empty list is stored too, which leaves the
        /// technology without chat servers.
        /// </summary>
        public void SetChatServers(Technology technology, List<string> chatServers)
        {
            try {
                if (fDisposed) { return; }

                lock (fSrvListsLock) {
                    JsonServerListReply.ServerFields sv = null;
                    switch (technology) {
                    case Technology.Pneumatics:
                        sv = fPnServers.ServerList;
                        break;

                    case Technology.Hydraulics:
                        sv = fHyServers.ServerList;
                        break;

                    case Technology.Electrical:
                        sv = fElServers.ServerList;
                        break;

                    case Technology.MecLab:
                        sv = fMecLabServers.ServerList;
                        break;
                    }

                    sv.Chat = chatServers;
                }
            }
            catch (Exception e){ Trace.WriteLine("Exception in RENVEVIAWebClient.SetChatServers: " + e.Message); }
        }

        /// <summary>
        /// When true, each query carries no_sync=1.
        /// </summary>
        public bool SendNoSyncFlag { get; set; }

        /// <summary>
        /// Convenience overload for callers that do not need the content type or the raw reply
        /// text.
        /// </summary>
        public ReturnT QueryServer<ReturnT>(Form parentWin, object jsonQuery, Technology technology, string function, string token, string secret, string fileToUpload, bool isChatQuery, ref string error)
            where ReturnT : JsonReply
        {
            string dummy1;
            string dummy2;

            return QueryServer<ReturnT>(parentWin, jsonQuery, technology, function, token, secret, fileToUpload, isChatQuery, ref error, out dummy1, out dummy2);
        }

        /// <summary>
        /// Tries each server in order, MaxRetriesOnError times each, and returns the first reply; a
        /// cancelled request stops at once. Example: with 3 servers, 3 attempts and 2000 ms delay,
        /// a full failure makes 9 attempts with 6 pauses, 12 seconds of sleep plus up to 16 seconds
        /// timeout per plain attempt. Returns default when nothing succeeds, with error set.
        /// </summary>
        public ReturnT QueryServer<ReturnT>(Form parentWin, object jsonQuery, Technology technology, string function, string token, string secret, string fileToUpload, bool isChatQuery, ref string error, out string replyContentType, out string rawReply)
            where ReturnT : JsonReply
        {
            error = null;
            rawReply = null;
            replyContentType = null;

            // The out values are already set above, so a disposed client returns without leaving
            // them unassigned.
            if (fDisposed) { return default(ReturnT); }

            JsonServerListReply serverList;
            JsonServerListReply serverListCopy;
            string urlPath;

            // Any technology not matched below falls to the electrical list and path.
            lock (fSrvListsLock) {
                switch (technology)
                {
                    case Technology.Pneumatics: 
                        serverList = fPnServers;
                        urlPath = URLPATH_P;
                        break;

                    case Technology.Hydraulics: 
                        serverList = fHyServers;
                        urlPath = URLPATH_H;
                        break;

                    case Technology.MecLab: 
                        serverList = fMecLabServers;
                        urlPath = URLPATH_M;
                        break;

                    default:
                        serverList = fElServers;
                        urlPath = URLPATH_E;
                        break;
                }

                // The copy is taken under fSrvListsLock so the loop below keeps working even if
                // the stored lists are replaced or reordered meanwhile.
                serverListCopy = serverList.DeepCopy(); 
            }

            // Missing lists and empty lists give different translated messages, and the license
            // check applies only to non-chat queries.
            if (serverListCopy == null || serverListCopy.ServerList == null) { error = ASLang.Translate("~No_available_license_servers_"); return default(ReturnT);} 
            if (isChatQuery)
            {
                if (serverListCopy.ServerList.Chat==null || serverListCopy.ServerList.Chat.Count == 0) { error=ASLang.Translate("~There_are_no_chat_servers_available_"); return default(ReturnT);} 
            }                           
            else if (serverListCopy.ServerList.License==null || serverListCopy.ServerList.License.Count == 0) { error=ASLang.Translate("~There_are_no_license_servers_available_"); return default(ReturnT);}

            var queryString = new System.Collections.Specialized.NameValueCollection();

            // Token and version are sent together, and only when a token is given.
            if (!string.IsNullOrEmpty(token)) {
                queryString.Add("token", token);
                queryString.Add("version", RENVEVIA_VERSION.ToString());
            }

            try {
                string rawJson = JsonConvert.SerializeObject(jsonQuery);
                // The JSON is encrypted with the same secret later used to decrypt the reply.
                queryString.Add("json", Encryptor.EncryptText(rawJson, secret));
            } catch (JsonException) {
                error = ASLang.Translate("~An_internal_application_error_occurred_Json_query_could_not_be_prepared");
                return default(ReturnT);
            }

            if (this.SendNoSyncFlag){
                queryString.Add("no_sync", "1");
            }

            lock (fServerUseLock) {
                ReturnT r = null;

                // Iterates the copy, while successes reorder the stored list, so the next query
                // starts with the server that answered.
                foreach (string server in isChatQuery ? serverListCopy.ServerList.Chat : serverListCopy.ServerList.License) {
                    for (int i = 0; i < MaxRetriesOnError; ++i) {
                        try {
                            r = fGetServerReply<ReturnT>(server + urlPath + function,
                                                         queryString, 
                                                         secret, 
                                                         fileToUpload,
                                                         out replyContentType,
                                                         out rawReply);
                            // A null reply is logged but still returned right away without trying
                            // other servers; error then keeps whatever an earlier failed attempt
                            // wrote.
                            if (r == null) { 
                                Log.WriteLine("{0}: invalid server reply for {1} query: (token: {2}) {3}", server, technology, token, JsonConvert.SerializeObject(jsonQuery, Formatting.Indented));
                            } else {
                                fChangePrimaryServer(server, serverList, isChatQuery);
                            }

                            // Status messages in the reply are shown without blocking this thread.
                            fShowStatusMessageBox(parentWin, r);

                            return r;
                        }
                        catch (Exception e) {
                            if (e is TargetInvocationException) { // ak Json deserialization vrati exception z vlastneho konstruktora
                                e = e.InnerException;
                                if (e == null) { throw; }
                            }
                       
                            // A parse error and a network error set different messages, but both
                            // lead to the next attempt.
                            if (e is JsonException)
                            {
                                error = ASLang.Translate("~The_license_server_has_sent_an_erroneous_reply_");
                            }
                            else if (e is WebException || e is NotSupportedException)
                            {
                                // A cancelled request ends the whole query, with no retry and no
                                // other server tried.
                                if (e is WebException && ((WebException)e).Status == WebExceptionStatus.RequestCanceled) {
                                    Log.WriteLine("{0}: {1} query was aborted: (token: {2}) {3}", server, technology, token, JsonConvert.SerializeObject(jsonQuery, Formatting.Indented));
                                    error = ASLang.Translate("~The_request_was_aborted_");
                                    return default(ReturnT);
                                }

                                error = e.Message;
                            } else {
                                // Any other exception type leaves the query and goes to the
                                // caller.
                                throw;
                            }
                        }

                        Log.WriteLine("{0}: failed getting reply for {1} query: (token: {2}) {3}\n{4}", server, technology, token, JsonConvert.SerializeObject(jsonQuery, Formatting.Indented), error);

                        // Sleeps only between attempts on the same server; the first attempt on
                        // the next server starts at once.
                        if (i < MaxRetriesOnError - 1) {
                            Thread.Sleep(RetryDelayInMilliseconds);
                        }
                    }
                }

                // Reached when every attempt failed or MaxRetriesOnError is 0.
                return default(ReturnT);
            }
        }

        /// <summary>
        /// Cancels the request in progress on the plain client and any running upload, which lets a
        /// blocked QueryServer on another thread return.
        /// </summary>
        public void Abort()
        {
            if (fDisposed) { return; }

            fWebCl.Abort();
            fUploadWebCl.CancelAsync();
        }

        /// <summary>
        /// Abort runs before the flag is set so running requests end first; a second call does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            Abort();
            if (fDisposed) { return; }

            fDisposed = true;

            fWebCl.Dispose();
            fUploadWebCl.Dispose();
        }


        /// <summary>
        /// Stores the parsed list in serverList. A WebException from the download goes to the
        /// caller unchanged, while a parse error saves the reply and attaches it to the exception
        /// before rethrowing.
        /// </summary>
        private void fUpdateServerList(string url, ref JsonServerListReply serverList)
        {

            if (!string.IsNullOrEmpty(UserAgent)) {
                fWebCl.Headers["user-agent"] = UserAgent;
            }

            string serverReply = fWebCl.DownloadString(url);
            // Set by InternalWebClient.GetWebResponse during the download above.
            string contentType = fWebCl.ResponseContentType;

            try {
                serverList = JsonConvert.DeserializeObject<JsonServerListReply>(serverReply);
            } catch (JsonException ex) {
                // Log.SaveToFile returns null when the reply was not saved, and then no path is
                // logged.
                string repliesFolder = Log.SaveToFile(serverReply);
                if (repliesFolder!=null)
                {
                    Log.WriteLine("Server response of type {0} saved to {1}.", contentType, repliesFolder);
                }
                // Rethrowing keeps the original exception, which now also carries the raw reply
                // for UpdateServerLists.
                ex.Data.Add(responseDictionaryKey, new ServerResponse(contentType, serverReply));
                throw;
            }
        }


        /// <summary>
        /// Sends a GET when fileToUpload is null, or otherwise uploads the file and waits for
        /// completion. It then decrypts and deserializes the reply. rawReply is filled only on the
        /// GET path and holds the still encrypted text.
        /// </summary>
        private ReturnT fGetServerReply<ReturnT>(string url, System.Collections.Specialized.NameValueCollection queryString, string secret, string fileToUpload, out string replyContentType, out string rawReply)
            where ReturnT : JsonReply
        {
            string serverReply=null;
            rawReply = null; replyContentType = null;

            if (fileToUpload == null) {
                // The same query collection is reused for every server and attempt of one query.
                fWebCl.QueryString = queryString;

                if (!string.IsNullOrEmpty(UserAgent)) {
                    fWebCl.Headers["user-agent"] = UserAgent;
                }

                rawReply = serverReply = fWebCl.DownloadString(url);
                replyContentType = fWebCl.ResponseContentType;
            }
            else {
                // Holding fUploadLock across the start of the upload ensures the completion
                // handler cannot store its result before this thread waits for it.
                lock (fUploadLock) {
                    fUploadWebCl.QueryString = queryString;

                    if (!string.IsNullOrEmpty(UserAgent)) {
                        fUploadWebCl.Headers["user-agent"] = UserAgent;
                    }

                    Uri ServerURL = new Uri(url);

                    // Cleared so a result from an earlier upload cannot be taken for this one.
                    fUploadCompletedArgs = null;
                    fUploadWebCl.UploadFileAsync(ServerURL, null, fileToUpload);

                    // Wait releases fUploadLock until fUploadWebCl_UploadFileCompleted pulses it.
                    // There is no timeout, so this returns only after the upload completes, fails
                    // or is cancelled.
                    Monitor.Wait(fUploadLock);

                    // A cancelled upload, or one with no result bytes, gives a null reply here and
                    // no exception.
                    if (fUploadCompletedArgs == null || fUploadCompletedArgs.Result == null || fUploadCompletedArgs.Cancelled){
                        serverReply = null;
                    }
                    else {
                        try {
                            // The reply bytes are read as ASCII, unlike the UTF-8 used on the GET
                            // path.
                            serverReply = Encoding.ASCII.GetString(fUploadCompletedArgs.Result);
                        } catch (Exception e){ 
                            serverReply = null;

                            // Only decoding errors are swallowed; any other exception goes to the
                            // caller.
                            if (!(e is ArgumentException || e is DecoderFallbackException)) {
                                throw;
                            }
                        }
                    }
                }
            }

            // A null reply from either path is also passed to DecryptText. A null from it gives a
            // null result rather than an exception.
            serverReply = Encryptor.DecryptText(serverReply, secret);
            if (serverReply == null) { return null; }

            return JsonConvert.DeserializeObject<ReturnT>(serverReply);
        }

        /// <summary>
        /// Shows a reply's status message as a box owned by parentWin; no box is shown without a
        /// window or without a message.
        /// </summary>
        private void fShowStatusMessageBox(Form parentWin, JsonReply reply)
        {
            if (reply == null) { return; }
            if (string.IsNullOrEmpty(reply.StatusMessage)) { return; }
            
            MessageBoxIcon icon;
            // Any icon name other than these three, including null, shows no icon.
            switch (reply.StatusIcon) {
                case "Info"   : icon = MessageBoxIcon.Asterisk; break;
                case "Warning": icon = MessageBoxIcon.Exclamation; break;
                case "Error"  : icon = MessageBoxIcon.Hand; break;
                default       : icon = MessageBoxIcon.None; break;
            }

            if (parentWin != null) {
                try {
                    // BeginInvoke posts the box to the window's UI thread and returns without
                    // waiting. Any exception from posting, such as for a window without a handle,
                    // is ignored.
                    parentWin.BeginInvoke((MethodInvoker)delegate {
                        MessageBox.Show(parentWin, reply.StatusMessage, parentWin.Text, MessageBoxButtons.OK, icon);
                    });
                } catch {}
            }
        }

        /// <summary>
        /// Runs when the asynchronous upload ends, whether it succeeded, failed or was cancelled,
        /// and wakes the thread waiting in fGetServerReply.
        /// </summary>
        private void fUploadWebCl_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            if (e.Error != null) {
                Log.WriteLine("Error during file upload: {0}", e.Error);
            }

            lock (fUploadLock) {
                // Storing and pulsing under the same lock as the wait gives the waiting thread
                // these exact arguments.
                fUploadCompletedArgs = e;
                Monitor.Pulse(fUploadLock);
            }

            // Copying the delegate first avoids a race with a handler being removed between the
            // check and the call.
            UploadFileCompletedEventHandler handler = UploadCompleted;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Forwards progress with this instance as sender, so subscribers never see the inner
        /// client.
        /// </summary>
        private void fUploadWebCl_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            UploadProgressChangedEventHandler handler = UploadProgressChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Moves the server that answered to the front of the stored list. Example: [A, B, C]
        /// becomes [B, A, C] after B answers; nothing changes when A answers.
        /// </summary>
        private void fChangePrimaryServer(string server, JsonServerListReply serverList, bool isChat)
        {
            lock (fSrvListsLock) {
                List<string> srv = isChat ? serverList.ServerList.Chat : serverList.ServerList.License;
 
                if (srv[0] != server)
                {
                    Log.WriteLine("Changing primary {0} url to {1}", isChat ? "chat" : "license", server);
                    // Remove takes out only the first match, so the list keeps its length.
                    srv.Remove(server);
                    srv.Insert(0, server);
                }
            }
        }
    }


  /// <summary>
  /// This subclass allows setting the timeout.
  /// </summary>
  [DesignerCategory("")]
  internal sealed class InternalWebClient : WebClient
  {
      /// <summary>
      /// Raw content-type header of the last successful response, including any parameters such as
      /// a charset.
      /// </summary>
      public string ResponseContentType { get; private set; }

      /// <summary>
      /// Timeout in milliseconds applied to each request created by this client.
      /// </summary>
      private int fTimeout;

      /// <summary>
      /// Guards fWebRequest, which Abort reads from another thread while a request is being
      /// created.
      /// </summary>
      private readonly object fWebRequestLock = new object();
      /// <summary>
      /// The most recent request. It stays set after the request ends, so Abort on an already
      /// finished request does nothing harmful.
      /// </summary>
      private WebRequest fWebRequest;

      private bool fDisposed;


      /// <summary>
      /// The timeout is applied in GetWebRequest, so it covers every later request of this client.
      /// </summary>
      public InternalWebClient(int timeout)
      {
          fTimeout = timeout;
      }

      /// <summary>
      /// Aborting makes the running download fail with a WebException whose status is
      /// RequestCanceled, which QueryServer treats as a user abort.
      /// </summary>
      public void Abort()
      {
          lock (fWebRequestLock) {
              if (fWebRequest != null) { fWebRequest.Abort(); }
          }
      }

      /// <summary>
      /// Called by WebClient for each request. It adds proxy credentials when both a user name and
      /// a password are set, applies the timeout and records the request for Abort.
      /// </summary>
      protected override WebRequest GetWebRequest(Uri uri)
      {
          // Returning null after Dispose makes WebClient fail the request instead of opening a
          // connection.
          if (fDisposed) { return null; }

          WebRequest r = base.GetWebRequest(uri);
          if (ProxyCredentials.proxyUserName != null && ProxyCredentials.proxyPassword != null)
          {
              r.Proxy.Credentials = new NetworkCredential(ProxyCredentials.proxyUserName, ProxyCredentials.proxyPassword);
          }
          r.Timeout = fTimeout;

          lock (fWebRequestLock) {
              fWebRequest = r;
          }

          return r;
      }

      /// <summary>
      /// Runs only when a response arrives, so after a failed request ResponseContentType still
      /// holds the previous value.
      /// </summary>
      protected override WebResponse GetWebResponse(WebRequest request)
      {
          WebResponse r = base.GetWebResponse(request);
          ResponseContentType = r.Headers["content-type"];

          return r;
      }

      /// <summary>
      /// Sets the flag first so GetWebRequest refuses new requests while disposal runs.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          fDisposed = true;

          base.Dispose(disposing);
      }
  }

    /// <summary>
    /// Serializable so it can travel in an exception's Data dictionary.
    /// </summary>
    [Serializable]
    public class ServerResponse
    {
        /// <summary>
        /// Stored exactly as received and may be null.
        /// </summary>
        public string ContentType { get; private set; }
        public string Content { get; private set; }

        public ServerResponse(string contentType, string content)
        {
            ContentType = contentType;
            Content = content;
        }

        /// <summary>
        /// Compares the whole header value, ignoring case. Example: "text/html" and "Text/HTML"
        /// give true, but "text/html; charset=utf-8" gives false because of the parameter.
        /// </summary>
        public bool IsHtmlResponse()
        {
            // A null or empty content type is never treated as HTML.
            if (string.IsNullOrEmpty(ContentType)) { return false; }

            if (string.Equals(ContentType, "TEXT/HTML", StringComparison.OrdinalIgnoreCase)) {
                return true;
            }

            if (string.Equals(ContentType, "APPLICATION/XHTML+XML", StringComparison.OrdinalIgnoreCase)) {
                return true;
            }

            return false;
        }
    }
}
