// FTDomainTools, the domain tools library missing from the tree, written from its callers:
// where a component's designation label goes, by the domain rules of domain-kb.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace FTDomainTools
{
    public class _c209_
    {
        public enum _f3a6a_ { P, E, H, _e1dc_ }

        [Flags]
        public enum Alignment
        {
            Left = 1,
            Right = 2,
            CenterH = 4,
            Top = 8,
            Bottom = 16,
            CenterV = 32
        }

        public class FTConnector
        {
            public long ID;
            public _f3a6a_ domain;
            public double x, y;
            public string MoGateMapping;
        }

        public class FTComponent
        {
            public long ID;
            public _f3a6a_ domain;
            public double width, height;
            public string _f3a6d_;
            public string _f3a6e_;
            public string _f3a6f_;
            public FTConnector[] connectors;
        }

        /// <summary>
        /// A label position relative to the symbol's top-left corner; ID is the connector it
        /// belongs to (0 for the component).
        /// </summary>
        public class _c20a_
        {
            public long ID;
            public double x, y;
            public Alignment alignment;
            public string _f3a6c_;
        }

        /// <summary>
        /// Per domain: the side the label goes to ("left", "right", "top", "bottom") and the
        /// distance; a symbol name may have its own rule.
        /// </summary>
        class Rule
        {
            public string side = "right";
            public double distance;
            public string anchor;
        }

        private readonly Dictionary<string, Rule> rules = new Dictionary<string, Rule>();

        /// <summary>
        /// Reads rules of the form &lt;label domain="E" symbol="..." side="left" distance="4"
        /// anchor="..."/&gt;; without a file, electric labels go left, the others right.
        /// </summary>
        public _c209_(Stream stream)
        {
            rules["E"] = new Rule { side = "left" };
            if (stream == null)
                return;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                foreach (XmlElement e in doc.GetElementsByTagName("label"))
                {
                    Rule r = new Rule();
                    if (e.HasAttribute("side")) r.side = e.GetAttribute("side");
                    if (e.HasAttribute("distance")) r.distance = XmlConvert.ToDouble(e.GetAttribute("distance"));
                    if (e.HasAttribute("anchor")) r.anchor = e.GetAttribute("anchor");
                    rules[e.GetAttribute("domain") + "|" + e.GetAttribute("symbol")] = r;
                    if (!e.HasAttribute("symbol")) rules[e.GetAttribute("domain")] = r;
                }
            }
            catch (XmlException)
            {
            }
        }

        /// <summary>
        /// The label positions for a component: one for the component, then one beside each
        /// connector on the same side. Positions are tolerance further out than the rule's
        /// distance; consider_exceptions enables per-symbol rules.
        /// </summary>
        public _c20a_[] _f3a70_(FTComponent c, double tolerance, bool consider_exceptions)
        {
            Rule rule;
            string domain = c.domain.ToString();
            if (!(consider_exceptions && c._f3a6d_ != null && rules.TryGetValue(domain + "|" + c._f3a6d_, out rule))
                && !rules.TryGetValue(domain, out rule))
                rule = new Rule();
            List<_c20a_> result = new List<_c20a_>();
            result.Add(Place(rule, tolerance, 0, 0, 0, c.width, c.height));
            if (c.connectors != null)
                foreach (FTConnector con in c.connectors)
                    result.Add(Place(rule, tolerance, con.ID, con.x, con.y, 0, 0));
            return result.ToArray();
        }

        private static _c20a_ Place(Rule rule, double tolerance, long id, double x, double y, double w, double h)
        {
            double d = rule.distance + tolerance;
            _c20a_ p = new _c20a_ { ID = id, _f3a6c_ = rule.anchor };
            switch (rule.side)
            {
                case "left":
                    p.x = x - d; p.y = y + h / 2; p.alignment = Alignment.CenterV | Alignment.Right;
                    break;
                case "top":
                    p.x = x + w / 2; p.y = y - d; p.alignment = Alignment.CenterH | Alignment.Bottom;
                    break;
                case "bottom":
                    p.x = x + w / 2; p.y = y + h + d; p.alignment = Alignment.CenterH | Alignment.Top;
                    break;
                default:
                    p.x = x + w + d; p.y = y + h / 2; p.alignment = Alignment.CenterV | Alignment.Left;
                    break;
            }
            return p;
        }
    }
}
