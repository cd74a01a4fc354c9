// FTDomainTools, the domain tools library missing from the tree, written from its callers:
// designations used twice among serialized components.
using System;
using System.Collections.Generic;

namespace FTDomainTools
{
    public class DesignationChecker : _c211_
    {
        /// <summary>
        /// Connectors whose designation another component's connector also carries.
        /// </summary>
        public long[] GetConflictingConnectors(_c210_ kb)
        {
            return Conflicts(true);
        }

        /// <summary>
        /// Components whose designation another component also carries.
        /// </summary>
        public long[] GetConflictingComponents(_c210_ kb)
        {
            return Conflicts(false);
        }

        private long[] Conflicts(bool connectors)
        {
            Dictionary<string, List<Node>> by_designation = new Dictionary<string, List<Node>>();
            foreach (Node n in nodes.Values)
            {
                string d = n.Find("designation");
                if ((n.owner != 0) != connectors || string.IsNullOrEmpty(d)) continue;
                List<Node> l;
                if (!by_designation.TryGetValue(d, out l))
                    by_designation.Add(d, l = new List<Node>());
                l.Add(n);
            }
            List<long> result = new List<long>();
            foreach (List<Node> l in by_designation.Values)
                foreach (Node n in l)
                    foreach (Node m in l)
                        if (m != n && (!connectors || m.owner != n.owner))
                        {
                            result.Add(n.id);
                            break;
                        }
            return result.ToArray();
        }
    }
}
