// Stand-in for the Softing OPC Toolbox .NET (namespaces Softing.OPCToolbox and
// Softing.OPCToolbox.Client), the OPC DA client toolkit used by the OPC browser controls.
// It serves one OPC DA server of its own on this machine, with a small address space whose items
// keep the values their clients write; only the members the controls and the simulation's OPC
// link call are here. Without a licence key the toolkit runs in its demo mode,
// as the real one does: Activate refuses every key.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Softing.OPCToolbox
{
    public enum EnumFeature { DA_CLIENT }

    public enum EnumOPCSpecification { DEFAULT, DA10, DA20, DA30 }

    [Flags]
    public enum EnumAccessRights { READABLE = 1, WRITEABLE = 2, READWRITEABLE = 3 }

    public enum EnumQuality { GOOD = 0xC0 }

    /// <summary>A value with its quality and time stamp (only the value is read here).</summary>
    public class ValueQT
    {
        public object Data { get; }

        /// <summary>
        /// Quality and time stamp are dropped here, while the Softing ValueQT keeps them in its
        /// Quality and TimeStamp properties.
        /// </summary>
        public ValueQT(object data, EnumQuality quality, DateTime timeStamp) { Data = data; }
    }

    public static class ResultCode
    {
        public const int S_OK = 0;
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int E_INVALIDARG = unchecked((int)0x80070057);

        public static bool SUCCEEDED(int result) { return result >= 0; }
    }
}

namespace Softing.OPCToolbox.Client
{
    public enum EnumServerBrowserData { ALL }

    public enum EnumObjectState { DISCONNECTED, CONNECTED, ACTIVATED }

    public enum EnumAddressSpaceElementType { BRANCH, LEAF }

    public enum EnumPropertyData { NONE }

    /// <summary>
    /// The Softing class also has an ExecutionType for asynchronous calls; this stub has none, and
    /// every call in it completes before returning.
    /// </summary>
    public class ExecutionOptions
    {
        public uint ExecutionContext { get; set; }
    }

    public class Application
    {
        public static Application Instance { get; } = new Application();

        private readonly List<DaSession> m_sessions = new List<DaSession>();

        /// <summary>No licence key is valid here.</summary>
        public int Activate(EnumFeature feature, string licenseKey) { return ResultCode.E_FAIL; }

        public int Initialize() { return ResultCode.S_OK; }

        internal void AddDaSession(DaSession session) { lock (m_sessions) m_sessions.Add(session); }

        public int RemoveDaSession(DaSession session)
        {
            lock (m_sessions) return m_sessions.Remove(session) ? ResultCode.S_OK : ResultCode.E_INVALIDARG;
        }
    }

    /// <summary>The server this machine serves: its identity and its address space.</summary>
    internal static class LocalServer
    {
        public const string ClsId = "{6B1F0E7A-4C5D-4B8E-9A31-2F7D0C5E8A10}";
        public const string ProgId = "StandIn.OPCDA.1";
        public const string Url = "opcda:///" + ProgId + "/" + ClsId;
        public static readonly EnumOPCSpecification[] Specifications = { EnumOPCSpecification.DA20, EnumOPCSpecification.DA30 };

        public class Node
        {
            public string Name, Description;
            public Type DataType;
            public EnumAccessRights Rights;
            public Node[] Children;
            public object Value;
            public bool IsItem { get { return Children == null; } }
        }

        static Node Branch(string name, params Node[] children) { return new Node { Name = name, Children = children }; }
        static Node Item(string name, Type type, EnumAccessRights rights, string description)
        {
            return new Node { Name = name, DataType = type, Rights = rights, Description = description, Value = Activator.CreateInstance(type) };
        }

        public static readonly Node Root = Branch("",
            Branch("Plant",
                Branch("Tank",
                    Item("Level", typeof(double), EnumAccessRights.READABLE, "Fill level in percent"),
                    Item("Inlet", typeof(bool), EnumAccessRights.READWRITEABLE, "Inlet valve open")),
                Item("Pump", typeof(bool), EnumAccessRights.WRITEABLE, "Pump on"),
                Item("Speed", typeof(short), EnumAccessRights.READWRITEABLE, "Pump speed setpoint")),
            Item("Counter", typeof(int), EnumAccessRights.READABLE, "Cycle counter"));

        /// <summary>The node at a dotted item id ("" is the root), or null.</summary>
        public static Node Find(string itemId)
        {
            Node node = Root;
            if (string.IsNullOrEmpty(itemId)) return node;
            foreach (string name in itemId.Split('.'))
            {
                node = node.Children?.FirstOrDefault(c => c.Name == name);
                if (node == null) return null;
            }
            return node;
        }

        /// <summary>True when a session URL names this server ("opcda:///ProgId[/{ClsId}]" or the ProgId).</summary>
        public static bool IsServedUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            string s = url.StartsWith("opcda:///") ? url.Substring(9) : url;
            int slash = s.IndexOf('/');
            if (slash >= 0 && s.Substring(slash + 1) != ClsId) return false;
            return (slash >= 0 ? s.Substring(0, slash) : s) == ProgId;
        }

        public static bool IsThisMachine(string host)
        {
            if (string.IsNullOrEmpty(host)) return true;
            string h = host.TrimStart('\\');
            return h == "localhost" || h == "127.0.0.1" || string.Equals(h, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ServerBrowserData
    {
        public string ClsId { get; internal set; }
        public string ProgId { get; internal set; }
        public string Description { get; internal set; }
        public string Url { get; internal set; }
        public EnumOPCSpecification OPCSpecification { get; internal set; }
    }

    public class ServerBrowser
    {
        private readonly string m_host;

        public ServerBrowser(string ipAddress) { m_host = ipAddress; }

        /// <summary>Lists the servers of the host that speak the given specification (DEFAULT: any).</summary>
        public int Browse(EnumOPCSpecification specification, EnumServerBrowserData whatData, out ServerBrowserData[] serverData, ExecutionOptions executionOptions)
        {
            serverData = null;
            if (!LocalServer.IsThisMachine(m_host)) return ResultCode.E_FAIL;
            serverData = LocalServer.Specifications
                .Where(s => specification == EnumOPCSpecification.DEFAULT || s == specification)
                .Take(1)
                .Select(s => new ServerBrowserData
                {
                    ClsId = LocalServer.ClsId, ProgId = LocalServer.ProgId, Url = LocalServer.Url,
                    Description = "OPC DA stand-in server", OPCSpecification = s
                })
                .ToArray();
            return ResultCode.S_OK;
        }
    }

    public class DaSession
    {
        public string Url { get; }
        public EnumOPCSpecification ForcedOpcSpecification { get; set; }
        public EnumObjectState CurrentState { get; private set; }

        public DaSession(string url)
        {
            Url = url;
            Application.Instance.AddDaSession(this);
        }

        public int Connect(bool deep, bool active, ExecutionOptions executionOptions)
        {
            if (!LocalServer.IsServedUrl(Url)) return ResultCode.E_FAIL;
            if (ForcedOpcSpecification != EnumOPCSpecification.DEFAULT && !LocalServer.Specifications.Contains(ForcedOpcSpecification))
                return ResultCode.E_FAIL;
            CurrentState = active ? EnumObjectState.ACTIVATED : EnumObjectState.CONNECTED;
            return ResultCode.S_OK;
        }

        public int Disconnect(ExecutionOptions executionOptions)
        {
            CurrentState = EnumObjectState.DISCONNECTED;
            return ResultCode.S_OK;
        }

        /// <summary>Reads the items' values; an item that is not there or not readable fails.</summary>
        public int Read(uint maxAge, string[] itemIDs, string[] itemPaths, out ValueQT[] values, out int[] results, ExecutionOptions executionOptions)
        {
            values = new ValueQT[itemIDs.Length];
            results = new int[itemIDs.Length];
            if (CurrentState == EnumObjectState.DISCONNECTED) return ResultCode.E_FAIL;
            for (int i = 0; i < itemIDs.Length; i++)
            {
                LocalServer.Node node = LocalServer.Find(itemIDs[i]);
                if (node == null || !node.IsItem || (node.Rights & EnumAccessRights.READABLE) == 0) { results[i] = ResultCode.E_FAIL; continue; }
                lock (node) values[i] = new ValueQT(node.Value, EnumQuality.GOOD, DateTime.Now);
            }
            return results.All(ResultCode.SUCCEEDED) ? ResultCode.S_OK : ResultCode.E_FAIL;
        }

        /// <summary>Writes the values, converted to the items' data types; an item that is not there,
        /// not writable or cannot take the value fails.</summary>
        public int Write(string[] itemIDs, string[] itemPaths, ValueQT[] values, out int[] results, ExecutionOptions executionOptions)
        {
            results = new int[itemIDs.Length];
            if (CurrentState == EnumObjectState.DISCONNECTED) return ResultCode.E_FAIL;
            for (int i = 0; i < itemIDs.Length; i++)
            {
                LocalServer.Node node = LocalServer.Find(itemIDs[i]);
                if (node == null || !node.IsItem || (node.Rights & EnumAccessRights.WRITEABLE) == 0) { results[i] = ResultCode.E_FAIL; continue; }
                try { lock (node) node.Value = Convert.ChangeType(values[i].Data, node.DataType, System.Globalization.CultureInfo.InvariantCulture); }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { results[i] = ResultCode.E_INVALIDARG; }
            }
            return results.All(ResultCode.SUCCEEDED) ? ResultCode.S_OK : ResultCode.E_FAIL;
        }

        public int RemoveDaSubscription(DaSubscription subscription)
        {
            // The subscription is only disconnected; the Softing session also drops it from the
            // session.
            subscription.Disconnect(null);
            return ResultCode.S_OK;
        }
    }

    public class DaSubscription
    {
        private readonly List<DaItem> m_items = new List<DaItem>();

        public EnumObjectState CurrentState { get; private set; }

        public int Disconnect(ExecutionOptions executionOptions)
        {
            CurrentState = EnumObjectState.DISCONNECTED;
            return ResultCode.S_OK;
        }

        public int RemoveDaItem(DaItem item) { return m_items.Remove(item) ? ResultCode.S_OK : ResultCode.E_INVALIDARG; }
    }

    /// <summary>
    /// Empty here, while the Softing DaItem carries its item id, its subscription and its latest
    /// value.
    /// </summary>
    public class DaItem
    {
    }

    public class DaAddressSpaceElementBrowseOptions
    {
        public EnumAddressSpaceElementType ElementTypeFilter { get; set; }
        public EnumAccessRights AccessRightsFilter { get; set; } = EnumAccessRights.READWRITEABLE;
    }

    public class DaGetPropertiesOptions
    {
        public EnumPropertyData WhatPropertyData { get; set; }
    }

    public class DaProperty
    {
        public int Id { get; internal set; }
        public string Name { get; internal set; }
        public string Description { get; internal set; }
    }

    public class DaAddressSpaceElement
    {
        public EnumAddressSpaceElementType Type { get; }
        public string Name { get; }
        public string ItemId { get; }
        public string ItemPath { get; }
        public DaSession Session { get; set; }
        public bool IsItem { get { return LocalServer.Find(ItemId)?.IsItem ?? false; } }

        public DaAddressSpaceElement(EnumAddressSpaceElementType type, string name, string itemId, string itemPath, IntPtr handle, DaSession session)
        {
            Type = type;
            Name = name;
            ItemId = itemId;
            ItemPath = itemPath;
            Session = session;
        }

        private bool Connected
        {
            get { return Session != null && Session.CurrentState != EnumObjectState.DISCONNECTED; }
        }

        /// <summary>The children of this branch of the given type whose items have the filter's rights.</summary>
        public int Browse(DaAddressSpaceElementBrowseOptions browseOptions, out DaAddressSpaceElement[] addressSpaceElements, ExecutionOptions executionOptions)
        {
            addressSpaceElements = null;
            LocalServer.Node node = LocalServer.Find(ItemId);
            if (!Connected || node == null || node.IsItem) return ResultCode.E_FAIL;
            bool leaves = browseOptions.ElementTypeFilter == EnumAddressSpaceElementType.LEAF;
            addressSpaceElements = node.Children
                .Where(c => c.IsItem == leaves && (!c.IsItem || (c.Rights & browseOptions.AccessRightsFilter) == browseOptions.AccessRightsFilter))
                .Select(c => new DaAddressSpaceElement(browseOptions.ElementTypeFilter, c.Name,
                    string.IsNullOrEmpty(ItemId) ? c.Name : ItemId + "." + c.Name, string.Empty, IntPtr.Zero, Session))
                .ToArray();
            return ResultCode.S_OK;
        }

        /// <summary>The OPC DA properties of an item: data type (1), access rights (5), description (101).</summary>
        public int GetDaProperties(DaGetPropertiesOptions options, out DaProperty[] properties, ExecutionOptions executionOptions)
        {
            properties = null;
            LocalServer.Node node = LocalServer.Find(ItemId);
            if (!Connected || node == null) return ResultCode.E_FAIL;
            // Only three properties come back, with the content of each in Description; a Softing
            // call carries each property's value in the property itself.
            properties = node.IsItem
                ? new[]
                {
                    new DaProperty { Id = 1, Name = "dataType", Description = node.DataType.Name },
                    new DaProperty { Id = 5, Name = "accessRights", Description = node.Rights.ToString() },
                    new DaProperty { Id = 101, Name = "description", Description = node.Description },
                }
                : new DaProperty[0];
            return ResultCode.S_OK;
        }
    }
}
