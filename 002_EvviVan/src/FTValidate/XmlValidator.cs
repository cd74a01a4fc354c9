using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.IO.Compression;

namespace FTValidate
{
    public class XmlValidator
    {
        private string m_ResourcePath;
        private List<string> m_ValidationResults;

        public XmlValidator(string resourcePath)
        {
            m_ResourcePath = resourcePath;
            m_ValidationResults = null;
        }

        /// <summary>
        /// Returns one entry per schema violation, each formatted as "message Line: n Position: m".
        /// A null stream gives an empty array. Any exception, such as an unloadable schema or
        /// malformed XML, stops validation without a throw and returns the errors collected so far
        /// followed by one entry with the exception message.
        /// </summary>
        public string[] Validate(MemoryStream ms)
        {
            m_ValidationResults = new List<string>();
            try
            {
                if (ms == null) return m_ValidationResults.ToArray();

                // Rewind so validation starts at the first byte even if the caller just wrote into
                // the stream.
                ms.Seek(0, SeekOrigin.Begin);
                string path = Path.Combine(m_ResourcePath, "kb");
                path = Path.Combine(path, "circ_files.xsd");

                using (Stream stream = GetEmbeddedFileStream(path))
                {
                    using (XmlReader schemaDocument = XmlReader.Create(stream))
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.IgnoreComments = true;
                        settings.IgnoreProcessingInstructions = true;
                        settings.IgnoreWhitespace = true;
                        // With CloseInput the reader also closes ms when it is disposed, so the
                        // caller cannot read the stream after Validate returns.
                        settings.CloseInput = true;
                        settings.ValidationType = ValidationType.Schema;
                        settings.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
                        settings.Schemas.Add(null, schemaDocument);
                        settings.Schemas.Compile();

                        using (XmlReader reader = XmlReader.Create(ms, settings))
                        {
                            reader.MoveToContent();
                            // Reading drives validation: ValidationHandler receives each error
                            // while this loop advances, so the body stays empty.
                            while (reader.Read()) { /* read the entire document */ }
                        }
                    }
                }

            }
            catch (System.Exception ex) { m_ValidationResults.Add(ex.Message); }

            return m_ValidationResults.ToArray();
        }

        private void ValidationHandler(object sender, ValidationEventArgs args)
        {   // gets called for xml validation errors
            if (m_ValidationResults == null) m_ValidationResults = new List<string>();
            string m = args.Message;
            m += string.Format(" Line: {0} Position: {1}", args.Exception.LineNumber, args.Exception.LinePosition);
            m_ValidationResults.Add(m);
        }

        /// <summary>
        /// A file on disk at full_path takes precedence. Otherwise the gzip-compressed embedded
        /// resource is used, named after the file with a ".db" extension, e.g. circ_files.xsd
        /// becomes "FTValidate.kb.circ_files.db". Returns null if the resource cannot be opened.
        /// </summary>
        private Stream GetEmbeddedFileStream(string full_path)
        {
            if (File.Exists(full_path))
            {   // load file from custom location. This is only done by users trying to customize and active implementing the
                // xml schema file. usually the schema comes embedded with the exe and does not exist in any other path.
                return new FileStream(full_path, FileMode.Open, FileAccess.Read);
            }

            try
            {   // file does not exist: find embedded resource with same name
                string filename = Path.GetFileNameWithoutExtension(full_path);
                filename += ".db";

                // load embedded resource stream 
                var assembly = Assembly.GetExecutingAssembly();
                var resourceStream = assembly.GetManifestResourceStream("FTValidate.kb." + filename);
                // Disposing the GZipStream also disposes the resource stream underneath it.
                var gz = new GZipStream(resourceStream, CompressionMode.Decompress);
                return gz;
            }
            catch { /* do nothing */ }
            return null;
        }        
    }
}
