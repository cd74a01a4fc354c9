/*
 * Builds table graphics for components whose text box carries a terminal assignment diagram or a
 * Table2D table, and appends the generated components to the list it was given. _f223c_ resolves
 * every terminal of the strip component it finds in objectMap and turns each into a tab-separated
 * row of internal and external connection data. It then fills an XML template line by line,
 * repeating the row block once per row and writing a generated styles section and a links section,
 * and converts the result through FTTable._c221_ and _c1eb_ into an FTCircuit that goes to
 * _f2249_. _f225e_ does the same for Table2D text boxes through Table2D.ToCirc, but only when the
 * table is flagged for update or the page index has changed. Both methods page their rows by
 * ref_circ._f1570_ times the rows per page, swallow exceptions, and return null when cancelled;
 * _f2261_ maps a component's horizontal centre to a page division label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using System.IO;
using System.Drawing;
using System.ComponentModel;

using ValdeVan.EvviVan.Table.Base;

using System.Text.RegularExpressions;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Aktualisiert die Klemmenbelegungspläne.
        /// </summary>
        private static FTCircuit._cee_<FTComponent> _f223c_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ,
            FTProject prj, System.Collections.Hashtable objectMap,
            SharedResources._c11f_ resources, BackgroundWorker worker)
        {
            // Any exception escaping the per-component handler is swallowed, and comps is returned
            // as passed in. A null return only ever signals cancellation.
            try
            {
                // New components are collected here and appended after the loop, so comps is not
                // changed while the foreach enumerates it.
                FTCircuit._cee_<FTComponent> generated = new FTCircuit._cee_<FTComponent>();
                foreach (FTComponent comp in comps)
                {
                    // A failure on one component drops only that component's table, and the loop
                    // goes on with the next one.
                    try
                    {
                        // Only text boxes with _f2790_ set and a diagram attached are processed.
                        // All other components pass through unchanged.
                        if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2790_ &&
                            comp.GraphProps.text_box.TerminalAssignmentDiagram != null)
                        {
                            // Cancellation is checked once per diagram component. Returning null
                            // aborts the whole pass and drops anything generated so far.
                            if (worker != null && worker.CancellationPending)
                                return null;
                            FTCircuit._cf7_ diagram = comp.GraphProps.text_box.TerminalAssignmentDiagram;
                            List<string> rows = new List<string>();
                            // _f20af_ is the objectMap key of the strip component. If the key is
                            // missing or does not map to an FTComponent, rows stays empty and the
                            // template is still rendered, just without data rows.
                            if (objectMap.ContainsKey(comp.GraphProps.text_box.TerminalAssignmentDiagram._f20af_))
                            {
                                object obj = objectMap[comp.GraphProps.text_box.TerminalAssignmentDiagram._f20af_];
                                if (obj is FTComponent)
                                {
                                    FTComponent component = (FTComponent)obj;
                                    // Row numbers start at 1 and are written zero-padded to eight
                                    // digits as field 0, so the third row gets "00000003".
                                    int rowNumber = 1;
                                    foreach (FTComponent._c13b_._c13c_ stripTerminal in component.TerminalStrip.terminals)
                                    {
                                        // termCircuit starts as ref_circ. It is replaced by the
                                        // circuit in which the project lookup found the terminal,
                                        // so the connector lookups below search that same circuit.
                                        FTCircuit termCircuit = ref_circ;
                                        FTComponent terminalComp = ref_circ._f3e2_(stripTerminal._f7c_);
                                        if (terminalComp == null && prj != null)
                                            terminalComp = prj._f3e2_(stripTerminal._f7c_, out termCircuit);
                                        // Entries that do not resolve to a Terminal object still
                                        // produce a row, but it holds only the number and the
                                        // strip entry's text (see the else branch).
                                        if (terminalComp != null && terminalComp._f26c6_ == FTObject.ObjectType.Terminal)
                                        {
                                            string intCompIdent = "";
                                            string intCompDescr = "";
                                            string intConIdent = "";
                                            string intPage = "";
                                            string intPagePrefix = "";
                                            bool intConnected = false;
                                            // The internal side counts as connected only when
                                            // connector id _f2649_ appears in the id list _f264d_.
                                            // A null list leaves it unconnected, and every
                                            // internal field stays empty.
                                            if (terminalComp.Terminal._f264d_ != null)
                                                foreach (long id in terminalComp.Terminal._f264d_)
                                                    if (terminalComp.Terminal._f2649_ == id)
                                                    {
                                                        intConnected = true;
                                                        break;
                                                    }
                                            if (intConnected)
                                            {
                                                // The terminal's own _f2648_ is the default
                                                // connector identifier. It is overwritten below when
                                                // the component on the other end is itself a
                                                // terminal.
                                                intConIdent = terminalComp.Terminal._f2648_;
                                                // The connector is looked up first in termCircuit
                                                // and then in objectMap, which also finds connectors
                                                // held only in the map.
                                                FTConnector intConnector = termCircuit._f3f8_(terminalComp.Terminal._f2649_);
                                                if (intConnector == null && objectMap.ContainsKey(terminalComp.Terminal._f2649_) && objectMap[terminalComp.Terminal._f2649_] is FTConnector)
                                                    intConnector = (FTConnector)objectMap[terminalComp.Terminal._f2649_];
                                                if (intConnector != null)
                                                {
                                                    FTComponent intComp = intConnector.component;
                                                    if (intComp != null)
                                                    {
                                                        // When _f2a57_ is set, the component returned by
                                                        // _f2a52_() is described instead of the connector's
                                                        // own component.
                                                        if (intComp._f2a57_)
                                                            intComp = intComp._f2a52_();
                                                        intPage = terminalComp.Terminal._f264a_;
                                                        // The page path cell is the prefix, a dot and the
                                                        // page: prefix "A" with page "3" gives "A.3", and an
                                                        // empty prefix gives just "3".
                                                        intPagePrefix = terminalComp.Terminal._f264b_ + ".";
                                                        if (string.IsNullOrEmpty(terminalComp.Terminal._f264b_))
                                                            intPagePrefix = "";
                                                        // A terminal on the far side is described by its
                                                        // designation, _f2a9b_ and _f2a9c_. Any other
                                                        // component uses its designation, or attribute
                                                        // FTConst._f2fa9_ when _f26e3_ is set, with the
                                                        // description from _f2251_.
                                                        if (intComp._f26c6_ == FTObject.ObjectType.Terminal && intComp.Terminal != null)
                                                        {
                                                            intConIdent = intComp.Terminal.designation;
                                                            intCompIdent = intComp.Terminal._f2a9b_;
                                                            if (!string.IsNullOrEmpty(intComp.Terminal._f2a9c_))
                                                                intCompDescr = intComp.Terminal._f2a9c_;
                                                        }
                                                        else
                                                        {
                                                            intCompIdent = intComp.designation;
                                                            if (intComp._f26e3_)
                                                                intCompIdent = intComp.GetAttributeValue(FTConst._f2fa9_);
                                                            // GetAttributeValue can yield null here. The
                                                            // identifier is normalised to "" so no row field is
                                                            // built from null.
                                                            if (intCompIdent == null)
                                                                intCompIdent = "";
                                                            intCompDescr = _f2251_(intComp, objectMap, resources);
                                                        }
                                                    }
                                                }
                                            }

                                            // The external side mirrors the internal one field for
                                            // field, using list _f2653_, connector id _f264f_,
                                            // identifier _f264e_ and page fields _f2650_ and
                                            // _f2651_.
                                            string extCompIdent = "";
                                            string extCompDescr = "";
                                            string extConIdent = "";
                                            string extPage = "";
                                            string extPagePrefix = "";
                                            bool extConnected = false;
                                            if (terminalComp.Terminal._f2653_ != null)
                                                foreach (long id in terminalComp.Terminal._f2653_)
                                                    if (terminalComp.Terminal._f264f_ == id)
                                                    {
                                                        extConnected = true;
                                                        break;
                                                    }
                                            if (extConnected)
                                            {
                                                extConIdent = terminalComp.Terminal._f264e_;
                                                FTConnector conn = termCircuit._f3f8_(terminalComp.Terminal._f264f_);
                                                if (conn == null && objectMap.ContainsKey(terminalComp.Terminal._f264f_) && objectMap[terminalComp.Terminal._f264f_] is FTConnector)
                                                    conn = (FTConnector)objectMap[terminalComp.Terminal._f264f_];
                                                if (conn != null)
                                                {
                                                    FTComponent comp2 = conn.component;
                                                    if (comp2 != null)
                                                    {
                                                        if (comp2._f2a57_)
                                                            comp2 = comp2._f2a52_();
                                                        extPage = terminalComp.Terminal._f2650_;
                                                        extPagePrefix = terminalComp.Terminal._f2651_ + ".";
                                                        if (string.IsNullOrEmpty(terminalComp.Terminal._f2651_))
                                                            extPagePrefix = "";
                                                        if (comp2._f26c6_ == FTObject.ObjectType.Terminal && comp2.Terminal != null)
                                                        {
                                                            extConIdent = comp2.Terminal.designation;
                                                            extCompIdent = comp2.Terminal._f2a9b_;
                                                            if (!string.IsNullOrEmpty(comp2.Terminal._f2a9c_))
                                                                extCompDescr = comp2.Terminal._f2a9c_;
                                                        }
                                                        else
                                                        {
                                                            extCompIdent = comp2.designation;
                                                            if (comp2._f26e3_)
                                                                extCompIdent = comp2.GetAttributeValue(FTConst._f2fa9_);
                                                            if (extCompIdent == null)
                                                                extCompIdent = "";
                                                            extCompDescr = _f2251_(comp2, objectMap, resources);
                                                        }
                                                    }
                                                }
                                            }

                                            // A terminal without a designation adds no row and
                                            // uses no row number. Each row has twelve
                                            // tab-separated fields: number, designation, level,
                                            // then connector, component, description and page path
                                            // for the internal side, the same four for the
                                            // external side, and the raw _f2a9d_ text that the
                                            // links pass parses from field 11.
                                            if (terminalComp.Terminal.designation != null)
                                                rows.Add(string.Format("{0:D8}", rowNumber++) + '\t' +
                                                        _f2252_(terminalComp.Terminal.designation) + '\t' +
                                                        _f2252_(terminalComp.Terminal.level.ToString()) + '\t' +
                                                        _f2252_(intConIdent) + '\t' +
                                                        _f2252_(intCompIdent) + '\t' +
                                                        _f2252_(intCompDescr) + '\t' +
                                                        _f2252_(intPagePrefix) + _f2252_(intPage) + '\t' +
                                                        _f2252_(extConIdent) + '\t' +
                                                        _f2252_(extCompIdent) + '\t' +
                                                        _f2252_(extCompDescr) + '\t' +
                                                        _f2252_(extPagePrefix) + _f2252_(extPage) + '\t' +
                                                        terminalComp.Terminal._f2a9d_);
                                        }
                                        else
                                        {
                                            // An unresolved entry yields a two-field row,
                                            // "number<tab>text", with "?" when the entry has no
                                            // text. The row template shows that text in the
                                            // identifier cells and blanks the rest, and the links
                                            // pass skips the row.
                                            string text = stripTerminal._f2a9e_;
                                            if (string.IsNullOrEmpty(text))
                                                text = "?";
                                            rows.Add(string.Format("{0:D8}\t", rowNumber++) + text);
                                        }
                                    }

                                }
                            }


                            // firstRow and lastRow bound the visible window of rows. Without
                            // paging, the window covers every row.
                            int firstRow = 0;
                            int lastRow = rows.Count - 1;
                            bool paged = false;
                            // _f20ac_ receives the total row count, taken before any paging cut.
                            comp.GraphProps.text_box.TerminalAssignmentDiagram._f20ac_ = rows.Count;
                            // _f1b2f_ is the number of rows per page, and a value of 0 or less
                            // disables paging. For example, with 50 rows, 20 rows per page and
                            // page index 2, startRow is 40 and lastRow 59, so rows 40 to 49 are
                            // visible.
                            if (comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_ > 0)
                            {
                                if (ref_circ._f1570_ > 0)
                                {
                                    int startRow = ref_circ._f1570_ * comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_;
                                    // A start beyond the last row clears all rows, which later
                                    // triggers the empty-page group. A start equal to the count
                                    // keeps the rows but leaves none inside the window.
                                    if (startRow > rows.Count)
                                        rows.Clear();
                                    else
                                        firstRow = startRow;
                                    // paged is set only for page indices above 0, so page 0 never
                                    // receives the empty placeholder group.
                                    paged = true;
                                }
                                if (rows.Count > comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_)
                                    lastRow = firstRow + comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_ - 1;
                            }

                            // Absolute values are taken so a mirrored component still yields
                            // positive scale factors for the table attributes and for _f2249_.
                            double scaleX = Math.Abs(comp.GraphProps._f0_);
                            double scaleY = Math.Abs(comp.GraphProps._f1_);

                            // The default template lies in SharedResources._f2597_, and a
                            // diagram-specific template name replaces it. An exception from
                            // Path.Combine, for example on invalid path characters, keeps the
                            // default.
                            string templatePath = Path.Combine(SharedResources._f2597_, "terminal-assignment-diagram.xml");
                            try
                            {
                                if (comp.GraphProps.text_box.TerminalAssignmentDiagram.template != null)
                                    templatePath = Path.Combine(SharedResources._f2597_, comp.GraphProps.text_box.TerminalAssignmentDiagram.template);
                            }
                            catch { }
                            FTCircuit tableCircuit = null;
                            // pagePath is the context handed to _f25b8_ when "~" tokens in the
                            // template are expanded.
                            string pagePath = ref_circ._f2141_(prj);
                            // curTableRowNumber is -1 outside the repeated row block; inside it,
                            // it is the index of the row being written. rowTemplateStart remembers
                            // where to jump back to repeat the block.
                            int curTableRowNumber = -1;
                            int lineIdx = 0;
                            int rowTemplateStart = -1;
                            string[] lines = SharedResources._f25a4_(templatePath);
                            using (MemoryStream stream = new MemoryStream())
                            {
                                using (StreamWriter writer = new StreamWriter(stream))
                                {
                                    // Template styles sections are skipped from their opening tag
                                    // through the closing "</section>". A generated styles section
                                    // is written in front of the tables section instead.
                                    bool inStyles = false;
                                    while (true)
                                    {
                                        string line = lines[lineIdx];
                                        if (inStyles && line.Contains("</section>"))
                                        {
                                            inStyles = false;
                                            lineIdx++;
                                            continue;
                                        }
                                        if (inStyles || line.Contains("<section type=\"styles\""))
                                        {
                                            inStyles = true;
                                            lineIdx++;
                                            continue;
                                        }
                                        if (line.Contains("~"))
                                        {
                                            // A token is a tilde followed by any word characters,
                                            // so a bare "~" is also replaced. Each token is
                                            // swapped for what _f25b8_ returns for it and
                                            // pagePath.
                                            MatchCollection matches = Regex.Matches(line, "(~\\w*)");
                                            foreach (Match match in matches)
                                                if (match.Success && match.Groups.Count > 1)
                                                    line = line.Replace(match.Groups[1].ToString(), SharedResources._f25b8_(match.Groups[1].ToString(), pagePath));
                                        }
                                        // The generated "head" and "default" styles share the
                                        // diagram's font, style, colour and grid colour, and only
                                        // "head" gets a fill colour. Height is fixed at 8, and the
                                        // real font size is applied through scale factors on the
                                        // table element.
                                        if (line.Contains("<section type=\"tables\""))
                                        {
                                            writer.WriteLine("<section type=\"styles\">");
                                            StringBuilder headStyle = new StringBuilder();
                                            writer.Write("<style name=\"head\" ");
                                            headStyle.Append("font=\"" + diagram.font_name + "\" ");
                                            headStyle.Append("height=\"8\" ");
                                            headStyle.Append("style=\"" + _c1eb_._f3760_(diagram._fae0_) + "\" ");
                                            // Colours are written as eight hex digits of ARGB, so
                                            // opaque red becomes "#FFFF0000".
                                            headStyle.Append("color=\"" + string.Format("#{0:X8}", new object[] { diagram._fae1_.ToArgb() }) + "\" ");
                                            headStyle.Append("fill-color=\"" + string.Format("#{0:X8}", new object[] { diagram.header_bg_color.ToArgb() }) + "\" ");
                                            headStyle.Append("grid-color=\"" + string.Format("#{0:X8}", new object[] { diagram._f1b2b_.ToArgb() }) + "\" ");
                                            headStyle.Append("auto-wrap=\"true\" ");
                                            writer.Write(headStyle);
                                            writer.WriteLine("/>");
                                            StringBuilder defaultStyle = new StringBuilder();
                                            writer.Write("<style name=\"default\" ");
                                            defaultStyle.Append("font=\"" + diagram.font_name + "\" ");
                                            defaultStyle.Append("height=\"8\" ");
                                            defaultStyle.Append("style=\"" + _c1eb_._f3760_(diagram._fae0_) + "\" ");
                                            defaultStyle.Append("color=\"" + string.Format("#{0:X8}", new object[] { diagram._fae1_.ToArgb() }) + "\" ");
                                            defaultStyle.Append("grid-color=\"" + string.Format("#{0:X8}", new object[] { diagram._f1b2b_.ToArgb() }) + "\" ");
                                            defaultStyle.Append("auto-wrap=\"true\" ");
                                            writer.Write(defaultStyle);
                                            writer.WriteLine("/>");
                                            writer.WriteLine("</section>");
                                            writer.WriteLine(line);
                                            lineIdx++;
                                        }
                                        else
                                        {
                                            // fontFactor relates the font size _fadf_ to the fixed
                                            // height 8: font size 10 with scaleX 1 gives
                                            // exp-scale-x 1.25. Cell and line space are the
                                            // diagram's factors times the font size, formatted
                                            // with SharedResources._f3a_ as format provider.
                                            if (line.Contains("<table "))
                                            {
                                                SizeF fontSize = new SizeF((float)diagram._fadf_, (float)diagram._fadf_);
                                                double cellSpace = diagram._f1b2a_ * fontSize.Width;
                                                double lineSpace = diagram._f1b29_ * fontSize.Height;
                                                double fontFactor = diagram._fadf_ / 8.0;
                                                line = line.Replace("<table ", "<table " + string.Format(SharedResources._f3a_, "exp-scale-x=\"{0}\" exp-scale-y=\"{1}\" line-space=\"{2}\" cell-space=\"{3}\" ", new object[] { scaleX * fontFactor, scaleY * fontFactor, lineSpace, cellSpace }));
                                                writer.WriteLine(line);

                                                // Right after the table element, a links section is
                                                // written with one element per distinct link
                                                // definition. Only rows with all twelve fields
                                                // contribute.
                                                if (rows != null && rows.Count > 0)
                                                {
                                                    writer.WriteLine("<links>");
                                                    Hashtable writtenLinks = new Hashtable();
                                                    List<FTCircuit._c105_> linkGroups = new List<FTCircuit._c105_>(rows.Count);
                                                    bool overlap = false;
                                                    for (int rowIdx = 0; rowIdx < rows.Count; rowIdx++)
                                                    {
                                                        string rowText = rows[rowIdx];
                                                        string[] fields = rowText.Split(new char[] { '\t' });
                                                        if (fields.Length > 10)
                                                        {
                                                            // Field 11 is split on '-', '>', ' ', '(' and ')'
                                                            // into alternating level and position tokens, so "2
                                                            // --> (3;4;)" gives "2" and "3;4;". Level 0 writes a
                                                            // cable link; any other level writes a plug link
                                                            // carrying that level.
                                                            string[] linkParts = fields[11].Split("--> ()".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                            if (linkParts.Length > 1)
                                                            {
                                                                for (int linkIdx = 0; linkIdx < linkParts.Length / 2; linkIdx++)
                                                                {
                                                                    string positions = linkParts[2 * linkIdx + 1].TrimEnd(new char[] { ';' });
                                                                    // A non-numeric level or position makes int.Parse
                                                                    // throw, which drops this component's diagram
                                                                    // through the per-component catch.
                                                                    int level = int.Parse(linkParts[2 * linkIdx]);
                                                                    string link = "<link type=\"plug\" level=\"" + linkParts[2 * linkIdx] + "\"";
                                                                    if (level == 0)
                                                                        link = "<link type=\"cable\"";
                                                                    else
                                                                    {
                                                                        // Each plug link records its level and positions in
                                                                        // a _c105_ group. A position overlaps when an
                                                                        // earlier group on the same level lacks it but it
                                                                        // lies strictly between that group's _f223a_ and
                                                                        // _f2064_.
                                                                        FTCircuit._c105_ linkGroup = new FTCircuit._c105_();
                                                                        linkGroup.level = level;
                                                                        string[] positionItems = positions.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                                        foreach (string item in positionItems)
                                                                        {
                                                                            int position = int.Parse(item);
                                                                            // A position repeated within one link is stored only
                                                                            // once.
                                                                            if (!linkGroup._f2239_.Contains(position))
                                                                                linkGroup._f2239_.Add(position, true);
                                                                            foreach (FTCircuit._c105_ other in linkGroups)
                                                                                if (level == other.level && !other._f2239_.ContainsKey(position) && position > other._f223a_ && position < other._f2064_)
                                                                                    overlap = true;
                                                                        }
                                                                        linkGroups.Add(linkGroup);
                                                                    }
                                                                    link += " positions=\"" + positions + "\"";
                                                                    // overlap is never reset within a diagram. After the
                                                                    // first overlap, every later link, cable or plug, is
                                                                    // written in red.
                                                                    if (overlap)
                                                                        link += " color=\"#FFFF0000\"";
                                                                    link += " />";

                                                                    // Identical link elements coming from different rows
                                                                    // are written only once.
                                                                    if (!writtenLinks.ContainsKey(link))
                                                                    {
                                                                        writer.WriteLine(link);
                                                                        writtenLinks.Add(link, true);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    writer.WriteLine("</links>");
                                                }
                                                lineIdx++;
                                            }
                                            else
                                            {
                                                // The marker is expected on the opening row line.
                                                // rowTemplateStart points one line earlier because
                                                // lineIdx is incremented after "</row" is written,
                                                // so each repetition resumes at the marked line; the
                                                // < 0 check stops the marker from restarting the
                                                // block.
                                                if (rowTemplateStart < 0 && line.Contains("template=\"terminal-assignment-diagram\"") &&
                                                    rows != null && rows.Count > 0)
                                                {
                                                    curTableRowNumber = 0;
                                                    rowTemplateStart = lineIdx - 1;
                                                }
                                                // Each closing row advances the row index. For 3
                                                // rows the block is written for rows 0, 1 and 2, and
                                                // then curTableRowNumber returns to -1 and writing
                                                // continues past the block.
                                                if (curTableRowNumber >= 0 && line.Contains("</row"))
                                                    if (++curTableRowNumber >= rows.Count)
                                                        curTableRowNumber = -1;
                                                    else
                                                        lineIdx = rowTemplateStart;
                                                if (curTableRowNumber >= 0)
                                                {
                                                    // Rows outside the page window are still written,
                                                    // but their row element gets visible="false".
                                                    if (line.Contains("<row"))
                                                        if (curTableRowNumber < firstRow || curTableRowNumber > lastRow)
                                                            line = line.Replace("<row", "<row visible=\"false\"");
                                                    string rowText = rows[curTableRowNumber];
                                                    string[] cells = rowText.Split(new char[] { '\t' });
                                                    if (cells.Length > 1)
                                                    {
                                                        // "#" is the placeholder unless the line names
                                                        // another one in a var attribute. The var attribute
                                                        // is removed once the content has been substituted.
                                                        string placeholder = "#";
                                                        if (line.Contains("var=\""))
                                                        {
                                                            Match varMatch = Regex.Match(line, "var\\s*=\\s*\"(.*?)\"");
                                                            if (varMatch.Success && varMatch.Groups.Count > 1)
                                                                placeholder = varMatch.Groups[1].ToString();
                                                        }
                                                        if (line.Contains("content=\""))
                                                        {
                                                            // The level is shown only when it is not "1":
                                                            // designation "X5" at level 2 becomes "X5 / 2",
                                                            // while at level 1 it stays "X5".
                                                            if (line.Contains("content=\"term-ident-and-level\""))
                                                            {
                                                                if (cells.Length > 2 && cells[2] != "1")
                                                                    line = line.Replace(placeholder, cells[1] + " / " + cells[2]);
                                                                else
                                                                    line = line.Replace(placeholder, cells[1]);
                                                            }
                                                            else
                                                                if (line.Contains("content=\"term-ident\""))
                                                                line = line.Replace(placeholder, cells[1]);
                                                            // Content names map to row fields 2 to 10 in the
                                                            // order the rows were built. A short row from an
                                                            // unresolved entry blanks any placeholder still
                                                            // left.
                                                            if (cells.Length > 10)
                                                            {
                                                                if (line.Contains("content=\"term-level\""))
                                                                    line = line.Replace(placeholder, cells[2]);
                                                                else if (line.Contains("content=\"int-con-ident\""))
                                                                    line = line.Replace(placeholder, cells[3]);
                                                                else if (line.Contains("content=\"int-comp-ident\""))
                                                                    line = line.Replace(placeholder, cells[4]);
                                                                else if (line.Contains("content=\"int-comp-descr\""))
                                                                    line = line.Replace(placeholder, cells[5]);
                                                                else if (line.Contains("content=\"int-page-path\""))
                                                                    line = line.Replace(placeholder, cells[6]);
                                                                else if (line.Contains("content=\"ext-con-ident\""))
                                                                    line = line.Replace(placeholder, cells[7]);
                                                                else if (line.Contains("content=\"ext-comp-ident\""))
                                                                    line = line.Replace(placeholder, cells[8]);
                                                                else if (line.Contains("content=\"ext-comp-descr\""))
                                                                    line = line.Replace(placeholder, cells[9]);
                                                                else if (line.Contains("content=\"ext-page-path\""))
                                                                    line = line.Replace(placeholder, cells[10]);
                                                            }
                                                            else
                                                                line = line.Replace(placeholder, "");
                                                            // var attributes are stripped only from lines that
                                                            // carry a content attribute; other lines keep them.
                                                            line = Regex.Replace(line, "var\\s*=\\s*\".*?\"", "");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Outside the row block, only the strip identifier
                                                    // _f65b_ is substituted, for content
                                                    // "term-strip-ident".
                                                    string placeholder = "#";
                                                    if (line.Contains("var=\""))
                                                    {
                                                        Match varMatch = Regex.Match(line, "var\\s*=\\s*\"(.*?)\"");
                                                        if (varMatch.Success && varMatch.Groups.Count > 1)
                                                            placeholder = varMatch.Groups[1].ToString();
                                                    }
                                                    if (line.Contains("content=\""))
                                                    {
                                                        if (line.Contains("content=\"term-strip-ident\""))
                                                            line = line.Replace(placeholder, diagram._f65b_);
                                                        line = Regex.Replace(line, "var\\s*=\\s*\".*?\"", "");
                                                    }
                                                }
                                                writer.WriteLine(line);
                                                // The loop ends after the last template line has
                                                // been written.
                                                if (++lineIdx >= lines.Length)
                                                    break;
                                            }
                                        }
                                    }
                                    // The writer is flushed before rewinding, so all buffered text
                                    // is in the stream when the converter reads it from position
                                    // 0.
                                    writer.Flush();
                                    stream.Position = 0L;
                                    FTTable._c221_ converter = new FTTable._c221_();
                                    // A null result from _f3bf5_ means no table circuit for this
                                    // diagram. Otherwise _c1eb_ reads the stream with _f3723_ set,
                                    // and _f384a_ builds the FTCircuit.
                                    MemoryStream circStream = converter._f3bf5_(stream, false);
                                    if (circStream != null)
                                    {
                                        _c1eb_ reader = new _c1eb_(null);
                                        reader._f3723_ = true;
                                        if (reader._f3740_(circStream))
                                            tableCircuit = reader._f384a_(null, null);
                                    }
                                }
                            }
                            if (tableCircuit != null)
                            {
                                // For a page past the end of the rows, the table's components are
                                // replaced by a single new component inside a new _e134_ group
                                // with _f2a4b_ set.
                                if (paged && rows.Count < 1)
                                {
                                    FTComponent emptyGroup = new FTComponent(FTObject.ObjectType._e134_);
                                    emptyGroup._f2a4b_ = true;
                                    FTComponent placeholderComp = new FTComponent(FTObject.ObjectType.Component);
                                    emptyGroup._f2a35_ = new FTCircuit._cee_<FTComponent>(1, comps._f1ddc_);
                                    emptyGroup._f2a35_.Add(placeholderComp);
                                    placeholderComp.GroupParent = emptyGroup;
                                    tableCircuit.Components = new FTCircuit._cee_<FTComponent>(2, comps._f1ddc_);
                                    tableCircuit.Components.Add(placeholderComp);
                                    tableCircuit.Components.Add(emptyGroup);
                                }
                                // generated is passed to _f2249_ together with the table circuit
                                // and scales. Whatever it adds is appended to comps after the
                                // loop; false here contrasts with true in the Table2D path.
                                _f2249_(ref_circ, generated, comp, scaleX, scaleY, tableCircuit, false);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (generated.Count > 0)
                    comps.AddRange(generated);

            }
            catch { }
            return comps;
        }


        /// <summary>
        /// Rebuilds the graphics of Table2D text boxes using the same loop, paging and empty-page
        /// handling as _f223c_, but builds the circuit through Table2D.ToCirc. changed is only ever
        /// set to true here, never reset.
        /// </summary>
        private static FTCircuit._cee_<FTComponent> _f225e_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ,
            FTProject prj, System.Collections.Hashtable objectMap,
            SharedResources._c11f_ resources, ref bool changed, BackgroundWorker worker)
        {
            try
            {
                FTCircuit._cee_<FTComponent> generated = new FTCircuit._cee_<FTComponent>();
                foreach (FTComponent comp in comps)
                {
                    try
                    {
                        // With _f2a36_ present, a black text box colour combined with a
                        // non-transparent _f2a36_ colour forces the table to update.
                        if (comp._f2a36_ != null && FTCompare._f2fe3_(comp.GraphProps.text_box.color, Color.Black) &&
                            !FTCompare._f2fe3_(comp._f2a36_.GraphProps.color, Color.Transparent))
                            comp.GraphProps.text_box._f2788_.update = true;
                        if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2792_ &&
                            comp.GraphProps.text_box._f2788_ != null)
                        {
                            // The table is rebuilt when it is flagged, when the page index differs
                            // from the one last rendered (_f20a8_), or when _f2a36_ is null.
                            if ((comp.GraphProps.text_box._f2788_.update ||
                                comp.GraphProps.text_box._f2788_._f20a8_ != ref_circ._f1570_ || comp._f2a36_ == null))
                            {
                                if (worker != null && worker.CancellationPending)
                                    return null;
                                Table2D table = comp.GraphProps.text_box._f2788_._f20a9_;
                                double scaleX = Math.Abs(comp.GraphProps._f0_);
                                double scaleY = Math.Abs(comp.GraphProps._f1_);

                                // The export parameters come from the text box table settings, and
                                // NumberOfRows carries the rows per page.
                                ToCircExportParams exportParams = new ToCircExportParams();

                                exportParams.AdditionalCellSpaceFactor = comp.GraphProps.text_box._f2788_._f1b2a_;
                                exportParams.AdditionalLineSpaceFacor = comp.GraphProps.text_box._f2788_._f1b29_;
                                exportParams.ScaleX = scaleX;
                                exportParams.ScaleY = scaleY;
                                exportParams.FontSizeFactor = comp.GraphProps.text_box._f2788_._f20ab_;
                                exportParams.NumberOfRows = comp.GraphProps.text_box._f2788_._f1b2f_;

                                // The default start row is the page index times the page size, so
                                // page 3 with 15 rows per page starts at 45.
                                // CalculateStartRowsForExportOf overrides it, and an index past
                                // its result gives int.MaxValue; if that call throws, the product
                                // stays.
                                if (comp.GraphProps.text_box._f2788_._f1b2f_ > 0)
                                {
                                    int startRow = ref_circ._f1570_ * comp.GraphProps.text_box._f2788_._f1b2f_;
                                    exportParams.StartRow = startRow;

                                    try
                                    {
                                        int[] startRows = table.CalculateStartRowsForExportOf(comp.GraphProps.text_box._f2788_._f1b2f_);
                                        if (ref_circ._f1570_ < startRows.Length)
                                            exportParams.StartRow = startRows[ref_circ._f1570_];
                                        else
                                            exportParams.StartRow = int.MaxValue;
                                    }
                                    catch { }
                                }

                                // The page index is recorded before the export. update is cleared
                                // only after a successful build, so a failed build is retried on
                                // the next pass.
                                comp.GraphProps.text_box._f2788_._f20a8_ = ref_circ._f1570_;

                                // exportParams is passed by ref. Its NumberOfExportedRows, read
                                // afterwards, decides whether this page is empty.
                                MemoryStream circStream = table.ToCirc(ref exportParams);
                                FTCircuit tableCircuit = null;
                                if (circStream != null)
                                {
                                    // _f20ac_ receives the table's total row count, not the number
                                    // of exported rows.
                                    comp.GraphProps.text_box._f2788_._f20ac_ = table.Rows.Count;
                                    _c1eb_ reader = new _c1eb_(null);
                                    reader._f3723_ = true;
                                    // Unlike the terminal diagram path, the reader also gets
                                    // _f371f_ set.
                                    reader._f371f_ = true;
                                    if (reader._f3740_(circStream))
                                        tableCircuit = reader._f384a_(null, null);
                                }

                                if (tableCircuit != null)
                                {
                                    // A page after the first that exports no rows gets the same
                                    // placeholder component and group as in _f223c_.
                                    if (ref_circ._f1570_ > 0 && exportParams.NumberOfExportedRows < 1)
                                    {
                                        FTComponent emptyGroup = new FTComponent(FTObject.ObjectType._e134_);
                                        emptyGroup._f2a4b_ = true;
                                        FTComponent placeholderComp = new FTComponent(FTObject.ObjectType.Component);
                                        emptyGroup._f2a35_ = new FTCircuit._cee_<FTComponent>(1, comps._f1ddc_);
                                        emptyGroup._f2a35_.Add(placeholderComp);
                                        placeholderComp.GroupParent = emptyGroup;
                                        tableCircuit.Components = new FTCircuit._cee_<FTComponent>(2, comps._f1ddc_);
                                        tableCircuit.Components.Add(placeholderComp);
                                        tableCircuit.Components.Add(emptyGroup);
                                    }
                                    _f2249_(ref_circ, generated, comp, scaleX, scaleY, tableCircuit, true);
                                    // generated accumulates across components, so _f2787_ is set
                                    // again on tables added for earlier components in this pass.
                                    foreach (FTComponent added in generated)
                                        if (added.GraphProps.text_box != null)
                                            added.GraphProps.text_box._f2787_ = true;
                                    // update is cleared and changed is reported only when a table
                                    // circuit was actually built.
                                    comp.GraphProps.text_box._f2788_.update = false;
                                    changed = true;
                                }

                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (generated.Count > 0)
                    comps.AddRange(generated);

            }
            catch { }
            return comps;

        }

        private static FTCircuit._cee_<FTComponent> _f2260_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ,
            FTProject prj, System.Collections.Hashtable objectMap,
            SharedResources._c11f_ resources, BackgroundWorker worker)
        {
            // Returns comps unchanged and ignores all the other arguments.
            return comps;
        }


        /// <summary>
        /// Ermittlungt des Verwendungsortes für die Seitennummer basierend auf den Seitenumbrüchen.
        /// </summary>
        public static String _f2261_(FTComponent comp, PageDivisionData pageDivision)
        {
            // _f25e1_ holds ascending boundaries, and _f25e2_ holds one label per interval between
            // them. With boundaries {0, 100, 200}, a centre at 150 returns _f25e2_[1]. A centre
            // exactly on a boundary matches the earlier interval, and no match, a null division or
            // an exception gives "".
            if (pageDivision != null)
            {
                try
                {
                    double centerX = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2.0;
                    for (int i = 1; i < pageDivision._f25e1_.Length; i++)
                        if (centerX >= pageDivision._f25e1_[i - 1] && centerX <= pageDivision._f25e1_[i])
                            return pageDivision._f25e2_[i - 1];
                }
                catch { }
            }
            return "";
        }
        private static string _f2263_(string str)
        {
            int value;
            // An integer string is zero-padded to eight digits like the row numbers: "42" becomes
            // "00000042" and "-5" becomes "-00000005". Any other text is returned unchanged.
            if (int.TryParse(str, out value))
                str = string.Format("{0:D8}", value);
            return str;
        }

    }
}
