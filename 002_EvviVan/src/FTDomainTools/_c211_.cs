// FTDomainTools, the domain tools library missing from the tree, written from its callers:
// the connection graph of serialized components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace FTDomainTools
{
    public class _c211_
    {
        /// <summary>
        /// One element of the stream that carries an id: its attributes, and the id of the
        /// nearest enclosing element with an id (0 for a component).
        /// </summary>
        protected class Node
        {
            public long id, owner;
            public Dictionary<string, string> attributes = new Dictionary<string, string>();

            public string Find(string part)
            {
                foreach (KeyValuePair<string, string> a in attributes)
                    if (a.Key.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0) return a.Value;
                return null;
            }
        }

        protected readonly Dictionary<long, Node> nodes = new Dictionary<long, Node>();

        /// <summary>
        /// Reads the serialized components; returns 0, or -1 when the stream is no XML.
        /// </summary>
        public int intitialize(Stream stream)
        {
            nodes.Clear();
            if (stream == null)
                return -1;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                Read(doc.DocumentElement, 0);
                return 0;
            }
            catch (XmlException)
            {
                return -1;
            }
        }

        private void Read(XmlElement e, long owner)
        {
            long id;
            string sid = null;
            foreach (XmlAttribute a in e.Attributes)
                if (string.Equals(a.Name, "id", StringComparison.OrdinalIgnoreCase)) sid = a.Value;
            if (sid != null && long.TryParse(sid, out id) && !nodes.ContainsKey(id))
            {
                Node n = new Node { id = id, owner = owner };
                foreach (XmlAttribute a in e.Attributes)
                    if (!string.Equals(a.Name, "id", StringComparison.OrdinalIgnoreCase)) n.attributes[a.Name] = a.Value;
                nodes.Add(id, n);
                owner = id;
            }
            foreach (XmlNode child in e.ChildNodes)
                if (child is XmlElement) Read((XmlElement)child, owner);
        }

        /// <summary>
        /// Whether a refers to b by id in one of its attributes; with kb, only where the
        /// connector kinds of both may be linked.
        /// </summary>
        private bool Links(Node a, Node b, ConnectionKind kb)
        {
            string sid = b.id.ToString();
            if (!a.attributes.ContainsValue(sid)) return false;
            string ka = a.Find("kind"), kb2 = b.Find("kind");
            return kb == null || ka == null || kb2 == null || kb.IsPermitted(ka, kb2) || kb.IsPermitted(kb2, ka);
        }

        /// <summary>
        /// The ids of all connectors reached from connectorId over references, without itself;
        /// null when the id is unknown.
        /// </summary>
        public long[] _f3ac9_(long connectorId, _c210_ kb)
        {
            if (!nodes.ContainsKey(connectorId))
                return null;
            List<long> found = new List<long>();
            Queue<long> todo = new Queue<long>();
            HashSet<long> seen = new HashSet<long> { connectorId };
            todo.Enqueue(connectorId);
            while (todo.Count > 0)
            {
                Node n = nodes[todo.Dequeue()];
                foreach (Node m in nodes.Values)
                    if (m.owner != 0 && !seen.Contains(m.id) && (Links(n, m, kb) || Links(m, n, kb)))
                    {
                        seen.Add(m.id);
                        found.Add(m.id);
                        todo.Enqueue(m.id);
                    }
            }
            return found.ToArray();
        }
    }
}
