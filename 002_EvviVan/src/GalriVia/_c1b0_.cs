using System.IO;
using System.Xml;

namespace GalriVia
{
    /// <summary>
    /// Product data by ident code: from the local "cds" folder, or from the maker's product data
    /// service.
    /// </summary>
    public static class _c1b0_
    {
        // cds/<code1>.xml, or cds/<code1>_<code2>.xml with a second code; null when missing
        public static XmlDocument _f30e5_(string ident_code1, string ident_code2)
        {
            string file = Path.Combine("cds", ident_code1 + (string.IsNullOrEmpty(ident_code2) ? "" : "_" + ident_code2) + ".xml");
            if (!File.Exists(file)) return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        // the service's address is not part of the program's files, so there is no answer
        public static XmlDocument _f30ea_(string ident_code1, string ident_code2)
        {
            return null;
        }
    }
}
