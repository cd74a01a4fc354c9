// FTDomainTools, the domain tools library missing from the tree, written from its callers:
// the permitted links between connector kinds (PermittedLinks.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace FTDomainTools
{
    /// <summary>
    /// Which connector kinds may be linked to which.
    /// </summary>
    public class ConnectionKind
    {
        protected readonly Dictionary<string, List<string>> permitted = new Dictionary<string, List<string>>();

        public bool IsPermitted(string kind, string other)
        {
            List<string> l;
            return permitted.TryGetValue(kind ?? "", out l) && l.Contains(other ?? "");
        }
    }

    public class _c210_ : ConnectionKind
    {
        /// <summary>
        /// Reads &lt;link kind="A" to="B;C"/&gt; entries; returns 0, or -1 when the file cannot
        /// be read.
        /// </summary>
        public int intitialize(Stream stream)
        {
            permitted.Clear();
            if (stream == null)
                return -1;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                foreach (XmlElement e in doc.GetElementsByTagName("link"))
                {
                    string kind = e.GetAttribute("kind");
                    List<string> l;
                    if (!permitted.TryGetValue(kind, out l))
                        permitted.Add(kind, l = new List<string>());
                    foreach (string to in e.GetAttribute("to").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                        if (!l.Contains(to.Trim())) l.Add(to.Trim());
                }
                return 0;
            }
            catch (XmlException)
            {
                return -1;
            }
        }

        /// <summary>
        /// The kinds a connector of the given kind may be linked to (empty when none).
        /// </summary>
        public string[] _f3aaf_(string kind)
        {
            List<string> l;
            return permitted.TryGetValue(kind ?? "", out l) ? l.ToArray() : new string[0];
        }
    }
}
