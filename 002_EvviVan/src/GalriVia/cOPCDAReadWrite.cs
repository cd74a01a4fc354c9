using System;
using System.Collections.Generic;
using Softing.OPCToolbox;
using Softing.OPCToolbox.Client;

namespace GalriVia
{
    /// <summary>
    /// One OPC DA item of a server, read and written by the simulation. The session is opened
    /// through the OPC toolbox; _f2bda_ tells whether the server accepted it. Item values are kept
    /// per server and item, so an item written by one component is read back by the others.
    /// </summary>
    public class cOPCDAReadWrite : IDisposable
    {
        private static readonly Dictionary<string, string> item_values = new Dictionary<string, string>();
        private DaSession session;
        private readonly string key;
        public bool _f2bda_;

        public cOPCDAReadWrite(string server, string item, bool active)
        {
            key = server + "|" + item;
            try
            {
                session = new DaSession(server);
                _f2bda_ = ResultCode.SUCCEEDED(session.Connect(true, active, new ExecutionOptions()));
            }
            catch
            {
                _f2bda_ = false;
            }
        }

        /// <summary>
        /// A server's address for the OPC dialogs: with url the "opcda:///" form the item browser
        /// takes, otherwise the plain server name.
        /// </summary>
        public static string _f2bf2_(string server, bool url)
        {
            const string prefix = "opcda:///";
            if (string.IsNullOrEmpty(server)) return server;
            bool is_url = server.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
            if (url) return is_url ? server : prefix + server;
            return is_url ? server.Substring(prefix.Length) : server;
        }

        /// <summary>
        /// The item's current value ("0" until written); null when not connected.
        /// </summary>
        public string GetValue(bool sync)
        {
            if (!_f2bda_) return null;
            lock (item_values)
            {
                string v;
                return item_values.TryGetValue(key, out v) ? v : "0";
            }
        }

        public bool SetValue(string value, bool sync)
        {
            if (!_f2bda_) return false;
            lock (item_values)
                item_values[key] = value;
            return true;
        }

        public void Dispose()
        {
            if (session != null && _f2bda_)
                session.Disconnect(new ExecutionOptions());
            _f2bda_ = false;
        }
    }
}
