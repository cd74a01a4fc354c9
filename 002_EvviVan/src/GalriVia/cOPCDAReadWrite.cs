using System;
using Softing.OPCToolbox;
using Softing.OPCToolbox.Client;

namespace GalriVia
{
    /// <summary>
    /// One OPC DA item of a server, read and written by the simulation. The session is opened
    /// through the OPC toolbox; _f2bda_ tells whether the server accepted it. The values are the
    /// server's, so an item written by one client is read back by the others.
    /// </summary>
    public class cOPCDAReadWrite : IDisposable
    {
        private DaSession session;
        private readonly string item;
        public bool _f2bda_;

        public cOPCDAReadWrite(string server, string item, bool active)
        {
            this.item = item;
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
        /// The item's current value as the server reads it; null when not connected or not read.
        /// </summary>
        public string GetValue(bool sync)
        {
            ValueQT[] values;
            int[] results;
            if (!_f2bda_ || !ResultCode.SUCCEEDED(session.Read(0, new[] { item }, null, out values, out results, new ExecutionOptions()))) return null;
            return Convert.ToString(values[0].Data, System.Globalization.CultureInfo.InvariantCulture);
        }

        public bool SetValue(string value, bool sync)
        {
            int[] results;
            return _f2bda_ && ResultCode.SUCCEEDED(session.Write(new[] { item }, null, new[] { new ValueQT(value, EnumQuality.GOOD, DateTime.Now) }, out results, new ExecutionOptions()));
        }

        public void Dispose()
        {
            if (session != null && _f2bda_)
                session.Disconnect(new ExecutionOptions());
            if (session != null) Application.Instance.RemoveDaSession(session);
            _f2bda_ = false;
        }
    }
}
