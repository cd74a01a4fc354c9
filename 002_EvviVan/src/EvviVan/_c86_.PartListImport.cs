/*
 * Reads a part list file in one of several layouts, turns it into `_c86_._s8_` items, and places
 * those items as components in a drawing window. `_f14d2_` first chooses a text encoding. It then
 * converts an XML file, a headed semicolon table, or a file of key/value blocks into one common
 * semicolon record per part. A final loop parses those records into items and matches them against
 * symbol-library parts. `_f14e2_` takes such items and may filter them through a selection dialog,
 * then repeats each by its count. It builds components from ident codes, from a library circuit or
 * as a text placeholder, lays them out in rows and adds them to the window's circuit. `_f14e0_`
 * and `_f14e1_` are small lookups shared by the two main methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EvviVan
{
    public partial class _c86_ : Form
    {
        /// <summary>
        /// Builds the item list for `_f14d2_`. Returns null when the file is missing, when its
        /// first line still holds a NUL character after re-reading, when more than a hundred parse
        /// errors pile up, or when an exception reaches the outer catch. Otherwise it returns a
        /// list, which may be empty. The XML, headed-table and key/value branches each rewrite
        /// `lines` into the same record layout, so the final loop only ever sees one shape of data.
        /// </summary>
        private List<_c86_._s8_> _f14d2_(string file_name)
        {
            try
            {
                if (!File.Exists(file_name))
                {
                    return null;
                }
                // The project language is passed to `_f133e_` to get the symbol list and is also
                // used for localized supplier attribute names during matching. `symbols` may be
                // null, which is checked before matching.
                string language = this._f11e2_._f1112_;
                GalriVia._c1eb_._c1f0_[] symbols = _f133e_(language);
                // `errorCount` is shared by every parsing phase below. Each caught row failure
                // increments it, and the check `errorCount++ > 100` returns null on the 102nd
                // failure, because the comparison uses the value before the increment.
                int errorCount = 0;
                // The file is read first with the system default code page. A UTF-16 file read
                // this way shows a zero character as the second character of its first line,
                // because of the high byte of each ASCII character.
                string[] lines = File.ReadAllLines(file_name, Encoding.Default);
                // An empty file, or a first line shorter than two characters, is also re-read as
                // UTF-16 little-endian (`Encoding.Unicode`), so very short files always take the
                // second read.
                if (lines.Length < 1 || lines[0].Length < 2 || lines[0][1] == '\0')
                {
                    lines = File.ReadAllLines(file_name, Encoding.Unicode);
                }
                // A NUL that survives the re-read marks the file as unreadable text, and the
                // method falls through to return null.
                if (lines.Length > 0 && !lines[0].Contains("\0"))
                {
                    List<_c86_._s8_> list = new List<_c86_._s8_>();
                    // `lineTrimChars` strips quotes from whole lines, and `fieldTrimChars` strips
                    // quotes and blanks from each field in the final loop. The XML branch replaces
                    // both sets so that quotes inside XML attribute values are kept.
                    char[] lineTrimChars = new char[]
                    {
                        '"',
                        '\''
                    };
                    char[] fieldTrimChars = new char[]
                    {
                        '"',
                        '\'',
                        ' ',
                        '\t'
                    };
                    // XML is recognized only by `<?xml` appearing on the first line. The document
                    // is then loaded again from the file itself rather than from the lines already
                    // read.
                    if (lines.Length > 0 && lines[0].Contains("<?xml"))
                    {
                        lineTrimChars = new char[0];
                        fieldTrimChars = new char[]
                        {
                            ' ',
                            '\t'
                        };
                        try
                        {
                            List<string> xmlLines = new List<string>();
                            XmlDataDocument xmlDocument = new XmlDataDocument();
                            // With no resolver, external DTDs and entities referenced by the
                            // document are not fetched while loading.
                            xmlDocument.XmlResolver = null;
                            xmlDocument.Load(file_name);
                            // Child 1 is taken as the root element, which expects the XML
                            // declaration to be child 0. With fewer than two top-level nodes the
                            // raw XML text stays in `lines`.
                            if (xmlDocument.ChildNodes != null && xmlDocument.ChildNodes.Count > 1)
                            {
                                XmlNode rootNode = xmlDocument.ChildNodes[1];
                                XmlNodeList partNodes = rootNode.ChildNodes;
                                // `index` numbers the accepted parts from 1 and grows only when a
                                // record is written, so skipped nodes leave no gaps in the
                                // numbering.
                                int index = 1;
                                for (int i = 0; i <= partNodes.Count - 1; i++)
                                {
                                    XmlNode partNode = partNodes[i];
                                    // Child elements carrying both a name and a value attribute
                                    // become extra attributes, written as alternating name and
                                    // value separated by `&`. For example, children (color, red)
                                    // and (size, 4) give `color&red&size&4&`, and the trailing `&`
                                    // is trimmed when the record is built.
                                    StringBuilder extraAttributes = new StringBuilder();
                                    if (partNode.ChildNodes != null && partNode.ChildNodes.Count > 0)
                                    {
                                        foreach (XmlNode attributeNode in partNode.ChildNodes)
                                        {
                                            if (attributeNode.Attributes != null && attributeNode.Attributes.Count > 0 && attributeNode.Attributes["name"] != null && attributeNode.Attributes["value"] != null)
                                            {
                                                try
                                                {
                                                    string name = _f14c7_(attributeNode, "name");
                                                    // The plain `supplier` name is mapped to the
                                                    // `FTConst._f2f71_` attribute id, so the final
                                                    // matching loop can find it under that id.
                                                    if (name == "supplier")
                                                    {
                                                        name = GalriVia.FTConst._f2f71_;
                                                    }
                                                    string value = _f14c7_(attributeNode, "value");
                                                    // Pairs containing `;`, `&` or a tab are dropped.
                                                    // `;` and tab separate record fields in the final
                                                    // split and `&` separates the pairs, so any of them
                                                    // would shift or break the columns.
                                                    if (!name.Contains(";") && !value.Contains(";") && !name.Contains("&") && !value.Contains("&") && !name.Contains("\t") && !value.Contains("\t"))
                                                    {
                                                        extraAttributes.Append(name + "&" + value + "&");
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    // Only part nodes that have a `part-no` attribute produce
                                    // records. All other children of the root are ignored without
                                    // counting as errors.
                                    if (partNode.Attributes != null && partNode.Attributes.Count > 0 && partNode.Attributes["part-no"] != null)
                                    {
                                        try
                                        {
                                            string partNo = _f14c7_(partNode, "part-no");
                                            string custPartNo = _f14c7_(partNode, "cust-part-no");
                                            string symbol = _f14c7_(partNode, "symbol");
                                            string type = _f14c7_(partNode, "type");
                                            string id1 = _f14c7_(partNode, "id1");
                                            string id2 = _f14c7_(partNode, "id2");
                                            string stroke = _f14c7_(partNode, "x-stroke");
                                            string designation = _f14c7_(partNode, "designation");
                                            string description = _f14c7_(partNode, "description");
                                            int quantity = 0;
                                            // The quantity must parse as an integer from 1 to 999.
                                            // A node outside that range is skipped silently rather
                                            // than counted as an error.
                                            if (int.TryParse(_f14c7_(partNode, "quantity"), out quantity) && quantity > 0 && quantity < 1000)
                                            {
                                                // This twelve-field layout is what the final loop
                                                // reads back by position: 1 part number, 2 count, 3
                                                // customer part number, 4 id1, 5 id2, 6 stroke, 7
                                                // type, 8 designation, 9 symbol, 10 description and
                                                // 11 the `&` extras. Field 0 is only a running
                                                // number.
                                                string record = string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11}", index++, partNo, quantity, custPartNo, id1, id2, stroke, type, designation, symbol, description, extraAttributes.ToString().Trim(new char[] { '&' }));
                                                xmlLines.Add(record);
                                            }
                                        }
                                        catch
                                        {
                                            // A failure while reading one part node counts toward
                                            // the shared error limit and moves on to the next
                                            // node.
                                            if (errorCount++ > 100)
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                                // `lines` is replaced by the converted records, so the table
                                // checks below see the record format rather than XML.
                                lines = xmlLines.ToArray();
                                // Only a file with a `.TMP` extension, compared
                                // case-insensitively, is deleted after conversion. Any other file
                                // is left on disk.
                                if (Path.GetExtension(file_name).ToUpper() == ".TMP")
                                {
                                    File.Delete(file_name);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Detects a table whose first line is a semicolon header containing the
                    // lower-case column name `part-no`. Because `part-no` upper-cases to
                    // `PART-NO`, which does not contain `PARTNO`, this check separates such a
                    // header from the key/value block format tested further down.
                    if (lines[0].Contains("part-no") && lines[0].Contains(";") && !lines[0].ToUpperInvariant().Contains("PARTNO"))
                    {
                        List<string> csvLines = new List<string>();
                        // A column index of -1 means the header lacks that column, and `_f14e0_`
                        // then returns an empty string for it.
                        int partNoColumn = -1;
                        int custPartNoColumn = -1;
                        int symbolColumn = -1;
                        int typeColumn = -1;
                        int id1Column = -1;
                        int id2Column = -1;
                        int strokeColumn = -1;
                        int quantityColumn = -1;
                        int designationColumn = -1;
                        int descriptionColumn = -1;
                        // Every non-empty header that is not a known column name is kept here by
                        // its column index and later becomes an extra `name&value` attribute.
                        Dictionary<int, string> extraColumns = new Dictionary<int, string>();
                        int index = 1;
                        int lineNumber = 0;
                        foreach (string line in lines)
                        {
                            // Only the first line is treated as the header. `lineNumber` is
                            // incremented on every line so the test fails from the second line on.
                            if (lineNumber++ == 0)
                            {
                                string[] headers = line.Split(new char[]
                                {
                                    ';'
                                });
                                for (int column = 0; column < headers.Length; column++)
                                {
                                    string header = headers[column].Trim(new char[]
                                    {
                                        '"',
                                        '\''
                                    });
                                    if (!string.IsNullOrEmpty(header))
                                    {
                                        // Each assignment overwrites the one before, so if a known
                                        // header appears twice the later column wins.
                                        if (header == "part-no")
                                        {
                                            partNoColumn = column;
                                        }
                                        else if (header == "cust-part-no")
                                        {
                                            custPartNoColumn = column;
                                        }
                                        else if (header == "symbol")
                                        {
                                            symbolColumn = column;
                                        }
                                        else if (header == "type")
                                        {
                                            typeColumn = column;
                                        }
                                        else if (header == "id1")
                                        {
                                            id1Column = column;
                                        }
                                        else if (header == "id2")
                                        {
                                            id2Column = column;
                                        }
                                        else if (header == "x-stroke")
                                        {
                                            strokeColumn = column;
                                        }
                                        else if (header == "designation")
                                        {
                                            designationColumn = column;
                                        }
                                        else if (header == "description")
                                        {
                                            descriptionColumn = column;
                                        }
                                        else if (header == "quantity")
                                        {
                                            quantityColumn = column;
                                        }
                                        else
                                        {
                                            extraColumns.Add(column, header);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                string[] fields = line.Split(new char[]
                                {
                                    ';'
                                });
                                // Data rows with fewer than three fields, such as blank lines, are
                                // skipped without counting as errors.
                                if (fields.Length >= 3)
                                {
                                    try
                                    {
                                        // `int.TryParse` sets `quantity` to 0 when it fails,
                                        // including when there is no quantity column (index -1
                                        // gives ""). Such rows then fail the 1..999 check below
                                        // and are dropped, so the starting value of 1 is always
                                        // overwritten.
                                        int quantity = 1;
                                        StringBuilder extraAttributes = new StringBuilder();
                                        string partNo = _f14e0_(partNoColumn, fields);
                                        string custPartNo = _f14e0_(custPartNoColumn, fields);
                                        string symbol = _f14e0_(symbolColumn, fields);
                                        string type = _f14e0_(typeColumn, fields);
                                        string id1 = _f14e0_(id1Column, fields);
                                        string id2 = _f14e0_(id2Column, fields);
                                        string stroke = _f14e0_(strokeColumn, fields);
                                        string designation = _f14e0_(designationColumn, fields);
                                        string description = _f14e0_(descriptionColumn, fields);
                                        int.TryParse(_f14e0_(quantityColumn, fields), out quantity);
                                        if (extraColumns.Count > 0)
                                        {
                                            foreach (int column in extraColumns.Keys)
                                            {
                                                try
                                                {
                                                    // Empty extra cells are skipped, so a row adds only
                                                    // the attributes it actually fills.
                                                    string value = _f14e0_(column, fields);
                                                    if (!string.IsNullOrEmpty(value))
                                                    {
                                                        string name = extraColumns[column];
                                                        if (name == "supplier")
                                                        {
                                                            name = GalriVia.FTConst._f2f71_;
                                                        }
                                                        // Uses the same separator rule as the XML branch, so
                                                        // that extra values cannot add or shift fields in
                                                        // the record.
                                                        if (!name.Contains(";") && !value.Contains(";") && !name.Contains("&") && !value.Contains("&") && !name.Contains("\t") && !value.Contains("\t"))
                                                        {
                                                            extraAttributes.Append(name + "&" + value + "&");
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        // A row needs a non-empty part number and a quantity from
                                        // 1 to 999 to produce a record. Otherwise it is skipped
                                        // without counting as an error.
                                        if (quantity > 0 && quantity < 1000 && !string.IsNullOrEmpty(partNo))
                                        {
                                            string record = string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11}", index++, partNo, quantity, custPartNo, id1, id2, stroke, type, designation, symbol, description, extraAttributes.ToString().Trim(new char[] { '&' }));
                                            csvLines.Add(record);
                                        }
                                    }
                                    catch
                                    {
                                        if (errorCount++ > 100)
                                        {
                                            return null;
                                        }
                                    }
                                }
                            }
                        }
                        // The converted rows replace `lines`. Their first line no longer holds the
                        // header, which keeps the key/value check below from matching a table
                        // header.
                        lines = csvLines.ToArray();
                    }
                    // Detects key/value blocks. The first line mentions PARTNO, and the second
                    // mentions SYMBOLID or KTN, compared case-insensitively. Each line carries a
                    // key in field 0 and a value in field 2, and a line whose first field is
                    // shorter than two characters ends a block.
                    if (lines[0].ToUpperInvariant().Contains("PARTNO") && (lines[1].ToUpperInvariant().Contains("SYMBOLID") || lines[1].ToUpperInvariant().Contains("KTN")))
                    {
                        // The extra `;;` line splits into three empty fields with an empty key,
                        // which emits the last block even when the file does not end with a
                        // separator line.
                        List<string> lineList = new List<string>(lines)
                        {
                            ";;"
                        };
                        lines = lineList.ToArray();
                        List<string> records = new List<string>();
                        string partNo = "";
                        string custPartNo = "";
                        string type = "";
                        string id1 = "";
                        string id2 = "";
                        string stroke = "";
                        int quantity = 0;
                        int index = 1;
                        foreach (string line in lines)
                        {
                            string text = line.Trim(new char[]
                            {
                                '"',
                                '\''
                            });
                            // Fields written as a quote followed by a comma are turned into a
                            // quote followed by a semicolon, so that the split on `;` can also see
                            // them. Quotes left on values are trimmed where each value is stored.
                            text = text.Replace("\",", "\";");
                            text = text.Replace("',", "';");
                            string[] fields = text.Split(new char[]
                            {
                                ';'
                            });
                            if (fields.Length >= 3)
                            {
                                try
                                {
                                    string key = fields[0].ToUpperInvariant();
                                    // A short key, whether from a blank separator line or the
                                    // sentinel, writes the values gathered so far as one record
                                    // and clears the text fields. For example, the lines
                                    // `PARTNO;;A1`, `MENGE;;2` and `;;` yield a record with part
                                    // A1 and quantity 2.
                                    if (key.Length < 2)
                                    {
                                        // This record has only eight fields. `index` is not
                                        // advanced in this branch, and the final loop ignores
                                        // field 0. Designation, symbol, description and extras
                                        // come out empty, because the final loop defaults fields 8
                                        // to 11 to "".
                                        string record = string.Format("{0};{1};{2};{3};{4};{5};{6};{7}", index, partNo, quantity, custPartNo, id1, id2, stroke, type);
                                        records.Add(record);
                                        string empty = "";
                                        stroke = empty;
                                        id2 = empty;
                                        id1 = empty;
                                        type = empty;
                                        custPartNo = empty;
                                        partNo = empty;
                                    }
                                    else if (key == "PARTNO")
                                    {
                                        partNo = fields[2].Trim(new char[] { '"' });
                                    }
                                    else if (key == "TYP")
                                    {
                                        type = fields[2].Trim(new char[] { '"' });
                                    }
                                    else if (key == "ID1")
                                    {
                                        id1 = fields[2].Trim(new char[] { '"' });
                                    }
                                    else if (key == "ID2")
                                    {
                                        id2 = fields[2].Trim(new char[] { '"' });
                                    }
                                    else if (key == "XHUB")
                                    {
                                        stroke = fields[2].Trim(new char[] { '"' });
                                    }
                                    else if (key == "KTN")
                                    {
                                        custPartNo = fields[2].Trim(new char[] { '"' });
                                    }
                                    else if (key == "MENGE")
                                    {
                                        // `int.Parse` throws on a non-numeric MENGE value, and
                                        // that line then counts toward the shared error limit.
                                        quantity = int.Parse(fields[2].Trim(new char[]
                                        {
                                            ' ',
                                            '\t',
                                            '"'
                                        }));
                                    }
                                }
                                catch
                                {
                                    if (errorCount++ > 100)
                                    {
                                        return null;
                                    }
                                }
                            }
                        }
                        lines = records.ToArray();
                    }
                    // Final parse of the common record layout. Splitting on tabs as well as
                    // semicolons also lets tab-separated files in the same column order be read
                    // directly. Lines with fewer than seven fields are ignored.
                    foreach (string line in lines)
                    {
                        string text = line.Trim(lineTrimChars);
                        text = text.Replace("\",", "\";");
                        text = text.Replace("',", "';");
                        string[] fields = text.Split(new char[]
                        {
                            '\t',
                            ';'
                        });
                        if (fields.Length >= 7)
                        {
                            try
                            {
                                _c86_._s8_ item = default(_c86_._s8_);
                                // Items created here set `_f14c4_`. `_f14e2_` checks this flag
                                // before repeating an item by its count.
                                item._f14c4_ = true;
                                item.part_nr = fields[1].Trim(fieldTrimChars);
                                try
                                {
                                    // `uint.Parse` rejects negative and non-numeric counts. The
                                    // count then becomes 0, which drops the line, and the failure
                                    // counts toward the error limit.
                                    item.count = uint.Parse(fields[2].Trim(fieldTrimChars));
                                }
                                catch
                                {
                                    item.count = 0u;
                                    if (errorCount++ > 100)
                                    {
                                        return null;
                                    }
                                }
                                // Counts above 1000 are cleared to 0 and the line is dropped. A
                                // count of exactly 1000 passes here, although the XML and table
                                // branches accept only up to 999.
                                if (item.count > 1000u)
                                {
                                    item.count = 0u;
                                }
                                if (item.count != 0u)
                                {
                                    // Columns 3 to 6 always exist after the seven-field check.
                                    // Columns 7 to 11 are optional and default to "" when a
                                    // shorter record, such as an eight-field key/value record, is
                                    // read.
                                    _c86_._c92_ attributes = new _c86_._c92_();
                                    attributes._f14c8_ = fields[3].Trim(fieldTrimChars);
                                    attributes.type = ((fields.Length >= 8) ? fields[7].Trim(fieldTrimChars) : "");
                                    attributes.designation = ((fields.Length >= 9) ? fields[8].Trim(fieldTrimChars) : "");
                                    attributes.sym_name = ((fields.Length >= 10) ? fields[9].Trim(fieldTrimChars) : "");
                                    attributes.description = ((fields.Length >= 11) ? fields[10].Trim(fieldTrimChars) : "");
                                    attributes._f14cd_ = ((fields.Length >= 12) ? fields[11].Trim(fieldTrimChars) : "");
                                    attributes._f942_ = fields[4].Trim(fieldTrimChars);
                                    attributes._f943_ = fields[5].Trim(fieldTrimChars);
                                    attributes._ffd6_ = fields[6].Trim(fieldTrimChars);
                                    item.sym_name = attributes.sym_name;
                                    item.description = attributes.description;
                                    item.attribs = new List<GalriVia.FTComponent.ComponentAttribute>();
                                    // The part number is looked up through `_f149d_`, and the
                                    // result may be null; that case is checked in the matching
                                    // condition below. The string returned by `_f14ce_`, which
                                    // also receives `item` by reference, is treated as the
                                    // supplier name in the symbol matching that follows.
                                    GalriVia._c1eb_._c1f1_ part = _f149d_(item.part_nr);
                                    List<_c86_._s8_> variants = new List<_c86_._s8_>();
                                    string supplier = _f14ce_(attributes, part, ref item, list, language);
                                    try
                                    {
                                        // Symbol matching runs only when a symbol list exists and
                                        // the item has a part number. It also needs either a
                                        // supplier other than the fixed supplier name written to
                                        // every placed component, or no part found by `_f149d_`.
                                        if (symbols != null && !string.IsNullOrEmpty(item.part_nr) && (supplier.ToLower() != "zallevia" || part == null))
                                        {
                                            foreach (GalriVia._c1eb_._c1f0_ symbol in symbols)
                                            {
                                                foreach (GalriVia._c1eb_._c1f1_ symbolPart in symbol.list)
                                                {
                                                    // Library parts without an attribute list cannot
                                                    // carry a supplier, so they are skipped.
                                                    if (symbolPart._f14cd_ == null)
                                                    {
                                                        continue;
                                                    }
                                                    foreach (string[] partAttribute in symbolPart._f14cd_)
                                                    {
                                                        // A library part matches when it has a supplier
                                                        // attribute under the constant or the localized
                                                        // name, its `_f37f6_` equals the upper-cased part
                                                        // number, and the supplier names agree
                                                        // case-insensitively. An empty supplier on either
                                                        // side also matches.
                                                        if ((partAttribute[0] == GalriVia.FTConst._f2f71_ || partAttribute[0] == GalriVia.SharedResources._f25b8_(GalriVia.FTConst._f2f71_, language)) && symbolPart._f37f6_ == item.part_nr.ToUpper() && (string.IsNullOrEmpty(supplier) || string.IsNullOrEmpty(partAttribute[1]) || partAttribute[1].ToLower() == supplier.ToLower()))
                                                        {
                                                            _c86_._s8_ variant = default(_c86_._s8_);
                                                            variant._f14c4_ = true;
                                                            variant.attribs = new List<GalriVia.FTComponent.ComponentAttribute>();
                                                            variant.designation = item.designation;
                                                            variant.part_nr = item.part_nr;
                                                            variant.count = item.count;
                                                            // A symbol name given in the file wins over the
                                                            // library part's own symbol.
                                                            if (!string.IsNullOrEmpty(attributes.sym_name))
                                                            {
                                                                variant.sym_name = attributes.sym_name;
                                                            }
                                                            else
                                                            {
                                                                variant.sym_name = symbolPart.sym;
                                                            }
                                                            _f14ce_(attributes, symbolPart, ref variant, list, language);
                                                            variant._f1344_ = symbolPart._f2aab_;
                                                            // The first match with a real supplier replaces
                                                            // `item` itself while `item` still has no variant
                                                            // list. Setting `_f14c5_` right after makes every
                                                            // further match go into `variants`. With an empty
                                                            // supplier, or the fixed supplier name, all matches
                                                            // become variants and `item` keeps its imported
                                                            // values. The `break` leaves only the attribute
                                                            // loop, so later library parts can still match.
                                                            if (!string.IsNullOrEmpty(supplier) && supplier.ToLower() != "zallevia" && item._f14c5_ == null)
                                                            {
                                                                item = variant;
                                                            }
                                                            else
                                                            {
                                                                variants.Add(variant);
                                                            }
                                                            item._f14c5_ = variants;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Items without a part number are never added. A replaced item
                                    // keeps the part number, because each variant copies it.
                                    if ((object)item.part_nr != null && item.part_nr.Length > 0)
                                    {
                                        list.Add(item);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Lines that fail to parse are skipped inside their own catch, so the list
                    // holds only the lines that parsed.
                    return list;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the field at `index` with surrounding double and single quotes removed. An index
        /// of -1 (an absent column), an index past the end of a short row, or a null row all give
        /// "". For example, index 5 in a three-field row returns "".
        /// </summary>
        private static string _f14e0_(int index, string[] fields)
        {
            try
            {
                if (index >= 0 && index < fields.Length)
                {
                    return fields[index].Trim(new char[]
                    {
                        '"',
                        '\''
                    });
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Returns true when any attribute with the given id has a non-empty value. An earlier
        /// entry with the same id but an empty value does not stop a later filled one from
        /// matching. A null list is caught and gives false.
        /// </summary>
        private bool _f14e1_(List<GalriVia.FTComponent.ComponentAttribute> attribs, string id)
        {
            try
            {
                foreach (GalriVia.FTComponent.ComponentAttribute current in attribs)
                {
                    if (current.id == id)
                    {
                        if (!string.IsNullOrEmpty(current.value))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Places `items` into window `cwnd`, or into `_f1202_` when `cwnd` is null. Returns true
        /// only when at least one item's repetitions were cut short by the `_f11ab_` limit. Returns
        /// false when nothing is left to place, when the dialog is cancelled, or when an exception
        /// occurs, even if the limit had been hit before the exception.
        /// </summary>
        private bool _f14e2_(List<_c86_._s8_> items, _c17_ cwnd, bool enter_mouse_move, bool show_selection_dialog)
        {
            bool result = false;
            try
            {
                if (cwnd == null)
                {
                    cwnd = this._f1202_;
                }
                GalriVia.FTProject project = _f7d6_(cwnd._f288_);
                string project_language = cwnd._f288_._f2141_(project);
                GalriVia.FTComponent objectText = null;
                GalriVia.FTComponent childComponent = null;
                GalriVia.FTCircuit projectCircuits = null;
                // The selection dialog is shown only when both the `FluidDrawV6` check and
                // `show_selection_dialog` pass. Cancelling clears the caller's own list, because
                // `Clear` acts on the list object that was passed in.
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6) && show_selection_dialog)
                {
                    _c77_ selectDialog = new _c77_(items.ToArray(), project_language, this._f11e2_);
                    if (selectDialog.ShowDialog() == DialogResult.OK)
                    {
                        items = selectDialog.SelectedItems;
                    }
                    else
                    {
                        items.Clear();
                    }
                }
                if (items.Count < 1)
                {
                    return false;
                }
                // Items flagged `_f14c4_` are repeated by their count, and a count of 0 still
                // yields one copy through `Math.Max`. Other items are placed once. Items without a
                // part number are dropped here.
                List<_c86_._s8_> expanded = new List<_c86_._s8_>();
                foreach (_c86_._s8_ item in items)
                {
                    if ((object)item.part_nr == null || item.part_nr.Length <= 0)
                    {
                        continue;
                    }
                    if (item._f14c4_)
                    {
                        // An ident code counts only when `_f942_` or `_f943_` has more than one
                        // character.
                        bool hasIdentCode = !(string.IsNullOrEmpty(item._f942_) || item._f942_.Length <= 1) || (!string.IsNullOrEmpty(item._f943_) && item._f943_.Length > 1);
                        for (int n = 0; n < Math.Max(1u, item.count); n++)
                        {
                            // Copies beyond `_f11ab_` are refused only for items with neither an
                            // ident code nor a symbol name. For example, with a limit of 2 and a
                            // count of 5, two copies are inserted and the method reports true.
                            if (n >= this._f11e2_._f11ab_ && !hasIdentCode && ((object)item.sym_name == null || item.sym_name.Length < 1))
                            {
                                result = true;
                                break;
                            }
                            expanded.Add(item);
                        }
                    }
                    else
                    {
                        expanded.Add(item);
                    }
                }
                items = expanded;
                cwnd._f288_._f21d5_();
                cwnd._f3fb_();
                // `insertX` and `insertY` mark the top-left corner of the next placement.
                // `rowBottom` tracks the lowest edge in the current row, which is used for
                // wrapping.
                double insertX = 20.0;
                double insertY = 20.0;
                double rowBottom = 10.0;
                // In mouse-move mode the cursor position, converted to panel coordinates, becomes
                // the offset. Otherwise a fixed point of (10, 10) is used. Both coordinates are
                // divided by `cwnd._f28d_()` before being applied to each component.
                Point point = Cursor.Position;
                point = cwnd.DrawPanel.PointToClient(point);
                if (!enter_mouse_move)
                {
                    point = new Point(10, 10);
                }
                double offsetX = point.X / cwnd._f28d_();
                double offsetY = point.Y / cwnd._f28d_();
                // Collects the part numbers whose database entry has `_f3816_` set. Items with an
                // ident code whose part is in this set skip the library circuit fallback. If
                // reading the list fails, the set stays empty.
                Dictionary<string, bool> dbParts = new Dictionary<string, bool>();
                try
                {
                    List<GalriVia._c1eb_._c1f1_> dbList = GetDKIDBList(project_language);
                    if (dbList != null)
                    {
                        foreach (GalriVia._c1eb_._c1f1_ dbPart in dbList)
                        {
                            if (dbPart._f3816_ && !string.IsNullOrEmpty(dbPart.partno))
                            {
                                dbParts[dbPart.partno] = true;
                            }
                        }
                    }
                }
                catch
                {
                }
                GalriVia.FTCircuit._cee_<GalriVia.FTComponent> newComponents = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>();
                Dictionary<GalriVia.FTComponent, string> designations = new Dictionary<GalriVia.FTComponent, string>();
                // The attempt loop runs from -1 to `attempts - 1`. With 2 attempts it tries
                // `_f942_` at 0 and `_f943_` at 1, with the fallback on attempt 1. When `sym5.lib`
                // exists there are 7 attempts, the `M` and `S` variants are added at attempts 2 to
                // 5, and the fallback runs on attempt 6.
                int attempts = 2;
                if (File.Exists(Path.Combine(GalriVia.SharedResources._f257c_, Path.Combine("sym", "sym5.lib"))))
                {
                    attempts = 7;
                }
                foreach (_c86_._s8_ item in items)
                {
                    // An item with no symbol name still runs the loop once, with a null name.
                    // Names joined by semicolons give one placement per name.
                    string[] symbolNames = new string[1];
                    if (!string.IsNullOrEmpty(item.sym_name))
                    {
                        symbolNames = item.sym_name.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    }
                    string identcode = "";
                    foreach (string symbolName in symbolNames)
                    {
                        bool assembled = false;
                        // When `_f11ac_` is off and the library knows the symbol, all ident-code
                        // attempts are skipped, and only the fallback on the last attempt produces
                        // components.
                        bool hasSymbol = !this._f11e2_._f11ac_ && this._f806_._f750_(symbolName) != null;
                        // `attributeId` starts from the `_f11aa_` setting and is replaced by the
                        // id of whichever ident code produced the components. It is then passed to
                        // `_f14e7_` and `_f14aa_`.
                        string attributeId = this._f11e2_._f11aa_;
                        for (int attempt = -1; attempt < attempts; attempt++)
                        {
                            GalriVia.FTCircuit._cee_<GalriVia.FTComponent> components = null;
                            // Attempt -1 applies only when `_f11ac_` is on and the item has no
                            // ident codes. The `break` statements leave the attribute loop after
                            // the first `_f2f76_` attribute, whether or not assembly succeeded.
                            if (attempt == -1 && this._f11e2_._f11ac_ && string.IsNullOrEmpty(item._f942_) && string.IsNullOrEmpty(item._f943_))
                            {
                                foreach (GalriVia.FTComponent.ComponentAttribute attribute in item.attribs)
                                {
                                    if (attribute.id == GalriVia.FTConst._f2f76_)
                                    {
                                        if ((components = this._f806_.AssembleIdentCode(attribute.value, false, cwnd._f288_._f1ddc_, null, out identcode, true)) == null)
                                        {
                                            break;
                                        }
                                        assembled = true;
                                        attributeId = GalriVia.FTConst._f2f76_;
                                        break;
                                    }
                                }
                            }
                            // Each attempt that yields components places them. `assembled` records
                            // whether any attempt succeeded, and a success prevents the fallback
                            // on the last attempt.
                            if (!hasSymbol)
                            {
                                if (attempt == 0 && item._f942_ != null && (components = this._f806_.AssembleIdentCode(item._f942_, false, cwnd._f288_._f1ddc_, null, out identcode, true)) != null)
                                {
                                    assembled = true;
                                    attributeId = GalriVia.FTConst._f2f7e_;
                                }
                                if (attempt == 1 && item._f943_ != null && (components = this._f806_.AssembleIdentCode(item._f943_, false, cwnd._f288_._f1ddc_, null, out identcode, true)) != null)
                                {
                                    assembled = true;
                                    attributeId = GalriVia.FTConst._f2f7f_;
                                }
                                if (attempt == 2 && item._f942_ != null && (components = this._f806_.AssembleIdentCode(item._f942_, false, cwnd._f288_._f1ddc_, "M", out identcode, true)) != null)
                                {
                                    assembled = true;
                                    attributeId = GalriVia.FTConst._f2f7e_;
                                }
                                if (attempt == 3 && item._f943_ != null && (components = this._f806_.AssembleIdentCode(item._f943_, false, cwnd._f288_._f1ddc_, "M", out identcode, true)) != null)
                                {
                                    assembled = true;
                                    attributeId = GalriVia.FTConst._f2f7f_;
                                }
                                if (attempt == 4 && item._f942_ != null && (components = this._f806_.AssembleIdentCode(item._f942_, false, cwnd._f288_._f1ddc_, "S", out identcode, true)) != null)
                                {
                                    assembled = true;
                                    attributeId = GalriVia.FTConst._f2f7e_;
                                }
                                if (attempt == 5 && item._f943_ != null && (components = this._f806_.AssembleIdentCode(item._f943_, false, cwnd._f288_._f1ddc_, "S", out identcode, true)) != null)
                                {
                                    assembled = true;
                                    attributeId = GalriVia.FTConst._f2f7f_;
                                }
                            }
                            // On the last attempt with nothing assembled, the library circuit is
                            // used when the item has no ident codes or its part is not in
                            // `dbParts`. Otherwise, or when the circuit is missing or empty, a
                            // text placeholder is built.
                            if (attempt + 1 == attempts && !assembled)
                            {
                                GalriVia.FTCircuit circuit = null;
                                if ((string.IsNullOrEmpty(item._f942_) && string.IsNullOrEmpty(item._f943_)) || !dbParts.ContainsKey(item.part_nr))
                                {
                                    circuit = this._f806_._f750_(symbolName);
                                }
                                if (circuit != null && circuit.Components.Count > 0)
                                {
                                    components = circuit.Clone(true, true, true);
                                }
                                else
                                {
                                    // The placeholder is a 150×10 text box that shows the
                                    // designation followed by the first attribute id that has a
                                    // value: `_f2f7e_`, `_f2f7f_` or `_f2f76_`. When none of these
                                    // has a value it falls back to `_f2f74_`, the id that later
                                    // receives the part number.
                                    GalriVia.FTComponent textComponent = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType.Text, this._f1202_._f288_._f3e2_(this._f1202_._f2a7_));
                                    GalriVia.FTComponent.ComponentGraphics._f273a_ horizontalAlignment = GalriVia.FTComponent.ComponentGraphics._f273a_.Center;
                                    GalriVia.FTComponent.ComponentGraphics._f273b_ verticalAlignment = GalriVia.FTComponent.ComponentGraphics._f273b_.Top;
                                    textComponent.GraphProps.extent.Width = 150.0;
                                    textComponent.GraphProps.extent.Height = 10.0;
                                    if (!string.IsNullOrEmpty(item.designation))
                                    {
                                        textComponent.designation = item.designation;
                                    }
                                    string[] textLines = new string[1];
                                    if (item.attribs.Count > 0 && this._f14e1_(item.attribs, GalriVia.FTConst._f2f7e_))
                                    {
                                        textLines[0] = textComponent.designation + "." + GalriVia.FTConst._f2f7e_;
                                    }
                                    else if (item.attribs.Count > 0 && this._f14e1_(item.attribs, GalriVia.FTConst._f2f7f_))
                                    {
                                        textLines[0] = textComponent.designation + "." + GalriVia.FTConst._f2f7f_;
                                    }
                                    else if (item.attribs.Count > 0 && this._f14e1_(item.attribs, GalriVia.FTConst._f2f76_))
                                    {
                                        textLines[0] = textComponent.designation + "." + GalriVia.FTConst._f2f76_;
                                    }
                                    else
                                    {
                                        textLines[0] = textComponent.designation + "." + GalriVia.FTConst._f2f74_;
                                    }
                                    textComponent.GraphProps.text_box = new GalriVia.FTComponent.ComponentGraphics.FTTextBox(textLines, "Arial", this._f11e2_._f118f_, FontStyle.Regular, 0.0, System.Drawing.Color.Black, horizontalAlignment, verticalAlignment, GalriVia.FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                                    components = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>(1, cwnd._f288_._f1ddc_);
                                    components.Add(textComponent);
                                }
                            }
                            if (components != null)
                            {
                                double right = 10.0;
                                bool dkiSet = false;
                                GalriVia.FTCircuit._cee_<GalriVia.FTComponent> extraComponents = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>();
                                // The smallest origin among the components is found so that the
                                // group can be moved as one unit, with its top-left corner landing
                                // at (`insertX`, `insertY`).
                                double minX = double.MaxValue;
                                double minY = double.MaxValue;
                                foreach (GalriVia.FTComponent component in components)
                                {
                                    if (component.GraphProps.origin.X < minX)
                                    {
                                        minX = component.GraphProps.origin.X;
                                    }
                                    if (component.GraphProps.origin.Y < minY)
                                    {
                                        minY = component.GraphProps.origin.Y;
                                    }
                                }
                                int componentCount = _f14e5_(components);
                                foreach (GalriVia.FTComponent component in components)
                                {
                                    // `right` and `rowBottom` are measured after the move to the
                                    // insert point but before the cursor offset is added. The
                                    // offset terms on this line are multiplied by zero and add
                                    // nothing, so the row layout does not depend on the cursor.
                                    // For example, a component at (100, 50) that is the minimum
                                    // moves to (20, 20), and with a width of 30 `right` becomes
                                    // 50.
                                    component.GraphProps.origin.Offset(-minX, -minY);
                                    component.GraphProps.origin.Offset(insertX + offsetX * 0.0, insertY + offsetY * 0.0);
                                    if (component.GraphProps.origin.X + component.GraphProps.extent.Width > right)
                                    {
                                        right = component.GraphProps.origin.X + component.GraphProps.extent.Width;
                                    }
                                    if (component.GraphProps.origin.Y + component.GraphProps.extent.Height > rowBottom)
                                    {
                                        rowBottom = component.GraphProps.origin.Y + component.GraphProps.extent.Height;
                                    }
                                    component.GraphProps.origin.Offset(offsetX, offsetY);
                                    component.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Selected;
                                    // The circuit's `_f2097_` layer is applied only when `_f2098_`
                                    // is false; otherwise each component keeps its own layer.
                                    if (!cwnd._f288_._f2098_)
                                    {
                                        component.GraphProps.layer = cwnd._f288_._f2097_;
                                    }
                                    // Only the first component of each placement that has no
                                    // `_f2a75_` and no `_f2a57_` receives the part data. `dkiSet`
                                    // stops later components of the same placement from receiving
                                    // it.
                                    if (component._f2a75_ == null && !component._f2a57_ && !dkiSet)
                                    {
                                        dkiSet = true;
                                        component.DKI.sym_name = symbolName;
                                        component.DKI.part_nr = item.part_nr;
                                        component.DKI.description = item.description;
                                        component.DKI._f1344_ = item._f1344_;
                                        if (!string.IsNullOrEmpty(item.designation))
                                        {
                                            component.designation = item.designation;
                                            // The designation is remembered so that it can be
                                            // written back after the `_f21df_` call at the end of
                                            // the method.
                                            designations.Add(component, item.designation);
                                        }
                                        if ((object)item.part_nr != null && item.part_nr.Length > 0)
                                        {
                                            component.DKI.SetAttribute(GalriVia.FTConst._f2f74_, GalriVia.SharedResources._f25b8_(GalriVia.FTConst._f2f74_, project_language), item.part_nr, "");
                                        }
                                        if ((object)symbolName != null && symbolName.Length > 0)
                                        {
                                            component.DKI.SetAttribute(GalriVia.FTConst._f2f73_, GalriVia.SharedResources._f25b8_(GalriVia.FTConst._f2f73_, project_language), symbolName, "");
                                        }
                                        foreach (GalriVia.FTComponent.ComponentAttribute attribute in item.attribs)
                                        {
                                            if ((object)attribute.value != null)
                                            {
                                                component.DKI.SetAttribute(attribute.id, attribute.name, attribute.value, attribute.comment);
                                            }
                                        }
                                        // This supplier value is set on the component itself,
                                        // unlike the attributes above, which go into `DKI`.
                                        component.SetAttribute(GalriVia.FTConst._f2f71_, "Zallevia", "");
                                        if (item._f14cd_ != null)
                                        {
                                            foreach (GalriVia.FTComponent.ComponentAttribute attribute in item._f14cd_)
                                            {
                                                try
                                                {
                                                    // Entries from `_f14cd_` are copied only when they
                                                    // have a name and a value and `_f2f8a_` does not
                                                    // reject the name. A failure on one entry is caught
                                                    // and skips only that entry.
                                                    if (!string.IsNullOrEmpty(attribute.name) && (object)attribute.value != null && !GalriVia.FTConst._f2f8a_(attribute.name))
                                                    {
                                                        component.SetAttribute(attribute.name, attribute.value, attribute.comment);
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        // Single-component placements get this extra handling only
                                        // when `_f11a9_` is set, and components that have a text
                                        // box never get it. After `_f14e7_` has grown `right` and
                                        // `rowBottom`, a child is built only when `_f10f7_` is off
                                        // and an ident code was assembled.
                                        if ((this._f11e2_._f11a9_ || componentCount > 1) && component.GraphProps.text_box == null)
                                        {
                                            _f14e7_(ref right, ref rowBottom, extraComponents, component, this._f11e2_._f118f_, cwnd._f288_._f2098_ ? component.GraphProps.layer : cwnd._f288_._f2097_, attributeId);
                                            if (this._f11e2_._f10f7_ || !assembled)
                                            {
                                                continue;
                                            }
                                            // `objectText`, `projectCircuits` and `childComponent`
                                            // are declared outside all loops, so a value set for
                                            // one item carries over to later items when these
                                            // conditions fail.
                                            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ObjectBrowser))
                                            {
                                                GalriVia.FTProject fTProject = _f7d6_(this._f1202_._f288_);
                                                if (fTProject != null)
                                                {
                                                    projectCircuits = fTProject._f32c1_(true);
                                                    if (projectCircuits != null)
                                                    {
                                                        objectText = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType.Text);
                                                    }
                                                }
                                            }
                                            childComponent = _f14e6_(component, this._f1202_._f288_._f213d_(project), this._f11e2_._f118f_, objectText);
                                            if (childComponent == null)
                                            {
                                                continue;
                                            }
                                            // The child is linked both ways, as a member of
                                            // `component._f2a35_` and through its own
                                            // `GroupParent`, and it is added to the new components
                                            // ahead of the group's own components.
                                            newComponents.Add(childComponent);
                                            childComponent.GroupParent = component;
                                            component._f2a35_.Add(childComponent);
                                            continue;
                                        }
                                        if (assembled)
                                        {
                                            _f14e4_(project, newComponents, component);
                                        }
                                    }
                                }
                                // The group's components are appended after any children, and
                                // extra components follow only after `_f14aa_` has processed them.
                                newComponents.AddRange((IEnumerable<GalriVia.FTComponent>)components);
                                if (extraComponents.Count > 0)
                                {
                                    _f14aa_(ref rowBottom, newComponents, ref objectText, childComponent, attributeId, components, ref right, extraComponents);
                                    newComponents.AddRange((IEnumerable<GalriVia.FTComponent>)extraComponents);
                                }
                                // The next placement starts 20 units right of the widest
                                // component. Past x = 500 the layout wraps to a new row 20 units
                                // below `rowBottom`. For example, `right` = 490 gives 510, so the
                                // next item starts at (10, `rowBottom` + 20).
                                insertX = right + 20.0;
                                if (insertX > 500.0)
                                {
                                    insertX = 10.0;
                                    insertY = rowBottom + 20.0;
                                    rowBottom = 10.0;
                                }
                            }
                        }
                    }
                }
                // All collected components are handed to `_f21df_` together with the settings. The
                // designations are reapplied afterwards, and `_f2a7a_` is also set when
                // `_f2a86_._f2a7f_` is on.
                cwnd._f288_._f21df_(newComponents, true, this._f11e2_._f1109_, this._f11e2_._f110a_, true, true, project, this._f11e2_._f118b_, this._f11e2_._f118d_, this._f11e2_._f1190_, true);
                foreach (GalriVia.FTComponent component in designations.Keys)
                {
                    if (component._f2a86_._f2a7f_)
                    {
                        component._f2a86_._f2a7a_ = designations[component];
                    }
                    component.designation = designations[component];
                }
                // The new components are added to the circuit only after `_f21df_` and the
                // designation pass, and the action name and the changed flag are set afterwards.
                cwnd._f288_.Components.AddRange((IEnumerable<GalriVia.FTComponent>)newComponents);
                GalriVia.FTCircuit._f744_(cwnd._f288_, project, this._f809_);
                cwnd._f288_._f220a_("~ActionInsertObjects", true);
                cwnd._f288_.SetChangedFlag();
                // Mouse-move mode hands the client point to `_f48f_`. Otherwise `_f3fb_` is called
                // on the window.
                if (enter_mouse_move)
                {
                    cwnd._f48f_(point);
                }
                else
                {
                    cwnd._f3fb_();
                }
                // When the circuit description equals `_f2fad_`, ignoring case, `_f2174_` is
                // cleared.
                if (string.Compare(cwnd._f288_.description, GalriVia.FTConst._f2fad_, true) == 0)
                {
                    cwnd._f288_._f2174_ = false;
                }
                InvalidateAllViews(cwnd._f288_, false);
            }
            catch
            {
                // Any exception during placement makes the method report false, even when the copy
                // limit had already set `result` to true.
                result = false;
            }
            return result;
        }
    }
}
