/*
 * Builds printable cable-map tables for the components in a list and sorts id arrays by
 * designation. For each component whose text box carries an enabled cable map, _f2264_ collects
 * one tab-separated row per wire of the cables listed on the component referenced by the map. It
 * sorts those rows, cuts out the page given by ref_circ._f1570_, and rewrites the cable-map.xml
 * template line by line, swapping its style section for generated styles and repeating the
 * template row once per data row. The rewritten XML goes through _c221_ and _c1eb_ to become a
 * circuit, which _f2249_ turns into new components appended to the input list. _f2274_ reorders an
 * id array in place using the same digit-normalised designation key as the row builder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using static GalriVia.FTConst;
using static GalriVia.FTTable;
using static GalriVia.SharedResources;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Returns the same comps instance with any generated table components appended. It returns
        /// null only when the worker asks for cancellation. An exception while handling one
        /// component drops just that component's table, and an exception outside the loop still
        /// returns comps.
        /// </summary>
        private static _cee_<FTComponent> _f2264_(
            _cee_<FTComponent> comps,
            FTCircuit ref_circ,
            FTProject prj,
            Hashtable objects,
            _c11f_ settings,
            BackgroundWorker worker)
        {
            try
            {
                // The ARGB value of _f37a_.Color; it is only used as the fill colour of the
                // wire-number cell when the referenced wire count is below the number of rows on
                // the page.
                Color col = _f37a_.Color;
                int iColBlack = col.ToArgb();

                // Generated components are collected here and only appended after the loop, so the
                // collection being enumerated is not changed while the loop runs.
                _cee_<FTComponent> new_comps = new _cee_<FTComponent>();
                foreach (FTComponent comp in comps)
                {
                    try
                    {
                        // Only text boxes with the _f2793_ flag set and a cable map attached
                        // produce a table; every other component passes through untouched.
                        if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2793_ && comp.GraphProps.text_box.CableMap != null)
                        {
                            // Cancellation is checked once per cable map, and it discards the
                            // whole result rather than just this table.
                            if (worker != null && worker.CancellationPending) return null;

                            _cf8_ current_cable_map_layout = comp.GraphProps.text_box.CableMap;
                            // These header values stay empty or zero when the map references no
                            // component, and the header cells are then filled with them.
                            int iConCount = 0;
                            string sCableType = "";
                            string sCompDescr = "";
                            string sCableLen = "";
                            string sCrossSection = "";

                            // Each row has ten tab-separated fields: a sort key, the line
                            // designation, then connector, component, description and
                            // path-plus-page for end 1, followed by the same four for end 2. A
                            // wire whose line cannot be found adds a two-field placeholder row
                            // instead.
                            List<string> list = new List<string>();
                            FTComponent fixed_comp = null;
                            // A referenced id of zero or less, or an id that does not map to an
                            // FTComponent, leaves the row list empty and the header fields blank.
                            if (comp.GraphProps.text_box.CableMap._f20b1_ > 0)
                            {
                                object o = objects[comp.GraphProps.text_box.CableMap._f20b1_];
                                if (o != null && o is FTComponent)
                                {
                                    fixed_comp = (FTComponent)o;
                                    // The layout keeps the referenced designation in _f20b0_,
                                    // which later fills the cable-ident cell.
                                    current_cable_map_layout._f20b0_ = fixed_comp.designation;
                                    // _e139_._f18ff_ is shown in the wire-number cell and is
                                    // compared with the row count on the page.
                                    iConCount = fixed_comp._e139_._f18ff_;
                                    sCableType = fixed_comp._f2aec_(_f2f97_);
                                    sCompDescr = fixed_comp.DKI._f2aac_(settings);
                                    sCableLen = fixed_comp._f2aec_(_f2f99_);
                                    sCrossSection = fixed_comp._f2aec_(_f2f98_);

                                    // Each cable entry is resolved through the objects table by
                                    // its _f7c_ id, and entries that are missing or are not
                                    // FTComponents add no rows.
                                    foreach (FTComponent._c140_._c141_ cable in fixed_comp._e139_.cables)
                                    {
                                        long id_cable = cable._f7c_;
                                        if (objects.ContainsKey(id_cable))
                                        {
                                            object o1 = objects[id_cable];
                                            if (o1 is FTComponent)
                                            {
                                                FTComponent f1 = (FTComponent)o1;
                                                foreach (FTComponent._c13e_._c13f_ wire in f1.Cable.wires)
                                                {
                                                    FTCircuit circ = ref_circ;
                                                    // The line is searched in ref_circ first and then
                                                    // across the project. The project lookup also
                                                    // reports which circuit holds the line through circ,
                                                    // so connectors are then resolved in that circuit.
                                                    FTLine line = ref_circ._f3f4_(wire._f104a_);
                                                    if (line == null && prj != null) line = prj._f3f4_(wire._f104a_, out circ);

                                                    if (line != null)
                                                    {
                                                        string conn1 = "";
                                                        string comp1 = "";
                                                        string descr1 = "";
                                                        string path1 = "";
                                                        string page1 = "";

                                                        // End 1 is filled only when its connector id _f2649_
                                                        // is one of the ids in _f264d_. Otherwise all five
                                                        // end-1 fields stay empty, but the row is still
                                                        // added.
                                                        bool bConnect1Valid = false;
                                                        if (line.Wire._f264d_ != null)
                                                        {
                                                            foreach (long l in line.Wire._f264d_)
                                                                if (line.Wire._f2649_ == l)
                                                                {
                                                                    bConnect1Valid = true;
                                                                    break;
                                                                }
                                                        }
                                                        if (bConnect1Valid)
                                                        {
                                                            // The connector is looked up in the line's circuit
                                                            // and, failing that, in the objects table, provided
                                                            // the entry there is an FTConnector.
                                                            FTConnector con1 = circ._f3f8_(line.Wire._f2649_);
                                                            if (con1 == null && objects.ContainsKey(line.Wire._f2649_) && objects[line.Wire._f2649_] is FTConnector)
                                                                con1 = (FTConnector)objects[line.Wire._f2649_];
                                                            if (con1 != null)
                                                            {
                                                                FTComponent c1 = con1.component;
                                                                if (c1 != null)
                                                                {
                                                                    // When _f2a57_ is set, the component returned by
                                                                    // _f2a52_() is reported in its place.
                                                                    if (c1._f2a57_) c1 = c1._f2a52_();
                                                                    comp1 = c1.designation;
                                                                    // A terminal with a non-null Terminal._f2a9b_ shows
                                                                    // that value instead of its own designation.
                                                                    if (c1._f26c6_ == FTObject.ObjectType.Terminal && c1.Terminal != null && c1.Terminal._f2a9b_ != null)
                                                                        comp1 = c1.Terminal._f2a9b_;
                                                                    descr1 = _f2251_(c1, objects, settings);
                                                                    conn1 = line.Wire._f2648_;
                                                                    page1 = line.Wire._f264a_;
                                                                    // The path gets a trailing dot so that it reads
                                                                    // before the page in field 5. For example, path "3"
                                                                    // and page "12" become "3." and "12" before both
                                                                    // pass through _f2252_. An empty path adds no dot.
                                                                    path1 = line.Wire._f264b_ + ".";
                                                                    if (string.IsNullOrEmpty(line.Wire._f264b_)) path1 = "";
                                                                }
                                                            }
                                                        }

                                                        string conn2 = "";
                                                        string comp2 = "";
                                                        string descr2 = "";
                                                        string path2 = "";
                                                        string page2 = "";

                                                        // End 2 follows the same rules as end 1, using
                                                        // _f264f_ checked against _f2653_ and the second set
                                                        // of wire fields.
                                                        bool bConnect2Valid = false;
                                                        if (line.Wire._f2653_ != null)
                                                        {
                                                            foreach (long l in line.Wire._f2653_)
                                                                if (line.Wire._f264f_ == l)
                                                                {
                                                                    bConnect2Valid = true;
                                                                    break;
                                                                }
                                                        }
                                                        if (bConnect2Valid)
                                                        {
                                                            FTConnector con2 = circ._f3f8_(line.Wire._f264f_);
                                                            if (con2 == null && objects.ContainsKey(line.Wire._f264f_) && objects[line.Wire._f264f_] is FTConnector)
                                                                con2 = (FTConnector)objects[line.Wire._f264f_];
                                                            if (con2 != null)
                                                            {
                                                                FTComponent c2 = con2.component;
                                                                if (c2 != null)
                                                                {
                                                                    if (c2._f2a57_) c2 = c2._f2a52_();
                                                                    comp2 = c2.designation;
                                                                    if (c2._f26c6_ == FTObject.ObjectType.Terminal && c2.Terminal != null && c2.Terminal._f2a9b_ != null)
                                                                        comp2 = c2.Terminal._f2a9b_;
                                                                    descr2 = _f2251_(c2, objects, settings);
                                                                    conn2 = line.Wire._f264e_;
                                                                    page2 = line.Wire._f2650_;
                                                                    path2 = line.Wire._f2651_ + ".";
                                                                    if (string.IsNullOrEmpty(line.Wire._f2651_)) path2 = "";
                                                                }
                                                            }
                                                        }

                                                        // A wire whose line has no designation adds no row
                                                        // at all.
                                                        if (line.designation != null)
                                                        {
                                                            string designation = line.designation;
                                                            try
                                                            {
                                                                // The pattern splits a designation with exactly one
                                                                // run of digits, such as "W12A", into pre "W",
                                                                // digits "12" and post "A". When it yields four
                                                                // groups, the digits pass through _f2263_ to build
                                                                // the sort key, while field 1 keeps the raw
                                                                // designation.
                                                                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(line.designation, "^(?<pre>[^\\d]*)(?<d>\\d+)(?<post>[^\\d]*)$");
                                                                if (m.Groups.Count == 4) designation = m.Groups[1]+_f2263_(m.Groups[2].ToString())+m.Groups[3];
                                                            }
                                                            catch
                                                            {
                                                                designation = line.designation;
                                                            }
                                                            // Fields 1 to 9 each go through _f2252_. Their order
                                                            // here fixes the word indexes that the template
                                                            // filler reads later.
                                                            list.Add(designation + "\t" + 
                                                                _f2252_(line.designation) + "\t" + 
                                                                _f2252_(conn1) + "\t" + 
                                                                _f2252_(comp1) + "\t" + 
                                                                _f2252_(descr1) + "\t" + 
                                                                _f2252_(path1) + _f2252_(page1) + "\t" + 
                                                                _f2252_(conn2) + "\t" +
                                                                _f2252_(comp2) + "\t" +
                                                                _f2252_(descr2) + "\t" +
                                                                _f2252_(path2) + _f2252_(page2)
                                                                );
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Placeholder rows use the key "zz" plus eight nines
                                                        // and a "-" as their only value. During filling they
                                                        // have fewer than ten fields, so only the
                                                        // wire-conductor-ident cell gets "-" and the other
                                                        // row cells are blanked.
                                                        string page1 = "-";
                                                        list.Add(string.Format("zz{0:D8}", 99999999) + "\t" + page1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Rows sort as whole strings, so the order is decided first by the
                            // normalised designation key in field 0.
                            list.Sort();
                            bool bAddEmptyCables = false;
                            // The total row count is stored before paging removes any rows.
                            current_cable_map_layout._f20ac_ = list.Count;
                            // With a page size in _f1b2f_, page index ref_circ._f1570_ skips
                            // earlier rows. For example, size 10 and index 2 skip 20 rows, so 15
                            // rows leave none and 25 leave 5. The rest is then cut to at most one
                            // page, and any page after the first is marked for the empty-table
                            // fallback.
                            if (current_cable_map_layout._f1b2f_ > 0)
                            {
                                if (ref_circ._f1570_ > 0)
                                {
                                    int iStart = ref_circ._f1570_ * current_cable_map_layout._f1b2f_;
                                    if (iStart > list.Count) list.Clear();
                                    else list.RemoveRange(0, iStart);
                                    bAddEmptyCables = true;
                                }
                                if (list.Count > current_cable_map_layout._f1b2f_)
                                    list.RemoveRange(current_cable_map_layout._f1b2f_, list.Count - current_cable_map_layout._f1b2f_);
                            }

                            // The component's scale values are taken as magnitudes and feed both
                            // the table's exp-scale attributes and _f2249_.
                            double cScaleX = Math.Abs(comp.GraphProps._f0_);
                            double cScaleY = Math.Abs(comp.GraphProps._f1_);

                            string styleFile = Path.Combine(_f2597_, "cable-map.xml");
                            FTCircuit fix = null;
                            // ldf is the second argument for every ~token replacement in the
                            // template.
                            string ldf = ref_circ._f2141_(prj);
                            // iFormat is the index of the data row being written, or -1 when no
                            // row is repeating. iTableRow is the line index the loop jumps back to
                            // when it starts the next row.
                            int iFormat = -1;
                            int i = 0;
                            int iTableRow = -1;

                            // lines[i] is read before the bounds check at the loop's end, so the
                            // template must contain at least one line.
                            string[] lines = _f25a4_(styleFile);
                            using (MemoryStream ms1 = new MemoryStream())
                            {
                                using (StreamWriter w = new StreamWriter(ms1))
                                {
                                    // The template's own styles section is dropped completely,
                                    // including its opening and closing lines. Generated styles
                                    // are written in its place just before the tables section.
                                    bool bStyleSection = false;
                                    while (true)
                                    {
                                        string l = lines[i];
                                        if (bStyleSection && l.Contains("</section>")) { bStyleSection = false; ++i; continue; }
                                        else if (bStyleSection || l.Contains("<section type=\"styles\"")) { bStyleSection = true; ++i; continue; }
                                        else
                                        {
                                            // Only the first ~word token on a line is matched, and
                                            // every occurrence of that token text is replaced by
                                            // _f25b8_'s result.
                                            if (l.Contains("~"))
                                            {
                                                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(l, @"(~\w*)");
                                                if (m.Success && m.Groups.Count > 1)
                                                    l = l.Replace(m.Groups[1].ToString(), _f25b8_(m.Groups[1].ToString(), ldf));
                                            }
                                            // Two styles are written: "head", which also gets the
                                            // header_bg_color fill, and "default". Both use a
                                            // fixed height of 8, the layout font, and colours
                                            // written as eight hex digits of ARGB.
                                            if (l.Contains("<section type=\"tables\""))
                                            {
                                                w.WriteLine("<section type=\"styles\">");

                                                StringBuilder s1 = new StringBuilder();
                                                w.Write("<style name=\"head\" ");
                                                s1.Append("font=\"" + current_cable_map_layout.font_name + "\" ");
                                                s1.Append("height=\"8\" ");
                                                s1.Append("style=\"" + _c1eb_._f3760_(current_cable_map_layout._fae0_) + "\" ");
                                                s1.Append("color=\"" + string.Format("#{0:X8}", current_cable_map_layout._fae1_.ToArgb()) + "\" ");
                                                s1.Append("fill-color=\"" + string.Format("#{0:X8}", current_cable_map_layout.header_bg_color.ToArgb()) + "\" ");
                                                s1.Append("grid-color=\"" + string.Format("#{0:X8}", current_cable_map_layout._f1b2b_.ToArgb()) + "\" ");
                                                s1.Append("auto-wrap=\"true\" ");
                                                w.Write(s1);
                                                w.WriteLine("/>");

                                                s1 = new StringBuilder();
                                                w.Write("<style name=\"default\" ");
                                                s1.Append("font=\"" + current_cable_map_layout.font_name + "\" ");
                                                s1.Append("height=\"8\" ");
                                                s1.Append("style=\"" + _c1eb_._f3760_(current_cable_map_layout._fae0_) + "\" ");
                                                s1.Append("color=\"" + string.Format("#{0:X8}", current_cable_map_layout._fae1_.ToArgb()) + "\" ");
                                                s1.Append("grid-color=\"" + string.Format("#{0:X8}", current_cable_map_layout._f1b2b_.ToArgb()) + "\" ");
                                                s1.Append("auto-wrap=\"true\" ");
                                                w.Write(s1);
                                                w.WriteLine("/>");

                                                w.WriteLine("</section>");
                                                w.WriteLine(l);
                                                ++i;
                                                continue;
                                            }
                                            else if (l.Contains("<table "))
                                            {
                                                // Sizes are relative to the fixed style height of 8.
                                                // For example, _fadf_ 10 gives an exp-scaling of
                                                // 1.25, so a component scale of 2 writes 2.5. Cell
                                                // and line spacing are the layout factors _f1b2a_
                                                // and _f1b29_ multiplied by _fadf_, and they are
                                                // formatted with _f3a_.
                                                SizeF sizef = new SizeF((float)current_cable_map_layout._fadf_, (float)current_cable_map_layout._fadf_);
                                                double fCellSpace = current_cable_map_layout._f1b2a_ * sizef.Width;
                                                double fLineSpace = current_cable_map_layout._f1b29_ * sizef.Height;
                                                double fExpScaling = current_cable_map_layout._fadf_ / 8.0;

                                                l = l.Replace("<table ", "<table " +
                                                    string.Format(_f3a_, "exp-scale-x=\"{0}\" exp-scale-y=\"{1}\" line-space=\"{2}\" cell-space=\"{3}\" ",
                                                        cScaleX * fExpScaling, cScaleY * fExpScaling, fLineSpace, fCellSpace));

                                                w.WriteLine(l);
                                                ++i;
                                                continue;
                                            }
                                            else
                                            {
                                                // The first line carrying template="cable-map"
                                                // starts repetition, but only when there are rows.
                                                // Without rows, that line goes through the header
                                                // branch instead.
                                                if (iTableRow < 0 && l.Contains("template=\"cable-map\"") && list != null && list.Count > 0)
                                                {
                                                    iFormat = 0;
                                                    iTableRow = i - 1;
                                                }

                                                // At a closing row line, i moves back to iTableRow,
                                                // and the ++i after writing lands on the template
                                                // line again. Lines from the template line through
                                                // </row are therefore written once per row. After
                                                // the last row, the closing line is handled as a
                                                // header line.
                                                if (iFormat >= 0 && l.Contains("</row"))
                                                {
                                                    if (++iFormat >= list.Count) iFormat = -1;
                                                    else i = iTableRow;
                                                }

                                                if (iFormat >= 0)
                                                {
                                                    // The current row is split on tabs, and a line is
                                                    // only filled when the row has more than one field.
                                                    string[] words = list[iFormat].Split(new char[] { '\t' });
                                                    if (words.Length > 1)
                                                    {
                                                        // The text replaced is the line's var attribute
                                                        // value, or "#" when the line has none. Every
                                                        // occurrence of it in the line is replaced.
                                                        string sVar = "#";
                                                        if (l.Contains("var=\""))
                                                        {
                                                            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(l, @"var\s*=\s*""(.*?)""");
                                                            if (m.Success && m.Groups.Count > 1) sVar = m.Groups[1].ToString();
                                                        }

                                                        if (l.Contains("content=\""))
                                                        {
                                                            // wire-conductor-ident takes field 1, the raw line
                                                            // designation, not the normalised sort key.
                                                            if (l.Contains("content=\"wire-conductor-ident\"")) l = l.Replace(sVar, words[1]);

                                                            if (words.Length <= 9)
                                                                l = l.Replace(sVar, "");
                                                            else
                                                            {
                                                                if (l.Contains("content=\"int-con-ident\"")) l = l.Replace(sVar, words[2]);
                                                                else if (l.Contains("content=\"int-comp-ident\"")) l = l.Replace(sVar, words[3]);
                                                                else if (l.Contains("content=\"int-comp-descr\"")) l = l.Replace(sVar, words[4]);
                                                                else if (l.Contains("content=\"int-page-path\"")) l = l.Replace(sVar, words[5]);

                                                                else if (l.Contains("content=\"ext-con-ident\"")) l = l.Replace(sVar, words[6]);
                                                                else if (l.Contains("content=\"ext-comp-ident\"")) l = l.Replace(sVar, words[7]);
                                                                else if (l.Contains("content=\"ext-comp-descr\"")) l = l.Replace(sVar, words[8]);
                                                                else if (l.Contains("content=\"ext-page-path\"")) l = l.Replace(sVar, words[9]);
                                                            }
                                                            // Once a line with content has been filled, its var
                                                            // attribute is removed, so the output holds only the
                                                            // value.
                                                            l = System.Text.RegularExpressions.Regex.Replace(l, @"var\s*=\s*"".*?""", "");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        // Lines outside row repetition get the cable-level
                                                        // values, which are identical on every page.
                                                        string sVar = "#";
                                                        if (l.Contains("var=\""))
                                                        {
                                                            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(l, @"var\s*=\s*""(.*?)""");
                                                            if (m.Success && m.Groups.Count > 1) sVar = m.Groups[1].ToString();
                                                        }

                                                        if (l.Contains("content=\""))
                                                        {
                                                            if (l.Contains("content=\"cable-ident\"")) l = l.Replace(sVar, current_cable_map_layout._f20b0_);
                                                            if (l.Contains("content=\"cable-type\"")) l = l.Replace(sVar, sCableType);
                                                            if (l.Contains("content=\"comp-descr\"")) l = l.Replace(sVar, sCompDescr);
                                                            if (l.Contains("content=\"cross-section\"")) l = l.Replace(sVar, sCrossSection);
                                                            if (l.Contains("content=\"cable-len\"")) l = l.Replace(sVar, sCableLen);
                                                            // The wire-number cell shows iConCount. When a
                                                            // referenced component has fewer wires in _f18ff_
                                                            // than there are rows left on this page, the text
                                                            // also gets _f37a_'s colour as its fill. For
                                                            // example, 4 wires against 6 rows triggers this.
                                                            if (l.Contains("content=\"wire-number\"")) { 
                                                                l = l.Replace(sVar, iConCount.ToString());
                                                                if(fixed_comp != null && fixed_comp._e139_._f18ff_ < list.Count)
                                                                    l = l.Replace("<text ", string.Format("<text fill-color=\"#{0:X8}\" ", iColBlack));
                                                            }
                                                            l = System.Text.RegularExpressions.Regex.Replace(l, @"var\s*=\s*"".*?""", "");
                                                        }
                                                    }
                                                }

                                                w.WriteLine(l);
                                                ++i;
                                            }
                                        }
                                        // The loop stops after the last template line has been
                                        // handled.
                                        if (i >= lines.Length) break;
                                    }
                                    w.Flush();
                                    // The stream is rewound so that _f3bf5_ reads the rewritten
                                    // XML from its start.
                                    ms1.Position = 0;

                                    _c221_ p2 = new _c221_();

                                    // A null result from _f3bf5_, or a failed _f3740_ load, leaves
                                    // fix null, so this component adds nothing.
                                    MemoryStream ms3 = p2._f3bf5_(ms1, false);
                                    if (ms3 != null)
                                    {
                                        _c1eb_ table_reader = new _c1eb_(null);
                                        table_reader._f3723_ = true;

                                        if (table_reader._f3740_(ms3))
                                            fix = table_reader._f384a_(null, null);
                                    }
                                }
                            }

                            if (fix != null)
                            {
                                // On a later page with no rows left, the table circuit's
                                // components are replaced by one group holding a single new
                                // component. Both collections are created with comps' _f1ddc_
                                // value.
                                if (bAddEmptyCables && list.Count < 1)
                                {
                                    FTComponent grp = new FTComponent(FTObject.ObjectType._e134_);
                                    grp._f2a4b_ = true;
                                    FTComponent fco = new FTComponent(FTObject.ObjectType.Component);
                                    grp._f2a35_ = new _cee_<FTComponent>(1, comps._f1ddc_);
                                    grp._f2a35_.Add(fco);
                                    fco.GroupParent = grp;
                                    fix.Components = new _cee_<FTComponent>(2, comps._f1ddc_);
                                    fix.Components.Add(fco);
                                    fix.Components.Add(grp);
                                }
                                // _f2249_ receives the table circuit, the source component, its
                                // scales and new_comps; whatever lands in new_comps is appended to
                                // comps after the loop.
                                _f2249_(ref_circ, new_comps, comp, cScaleX, cScaleY, fix, false);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (new_comps.Count > 0) comps.AddRange(new_comps);
            }
            catch
            {
            }
            return comps;
        }

        /// <summary>
        /// Reorders ids in place by pairing each id with a designation key and sorting the keys and
        /// ids together, then returns the same array. Ids that are missing, or that are neither
        /// FTComponent nor FTLine, keep a null key, and the default comparer puts null keys first.
        /// A null ids array throws inside the try, so null is returned.
        /// </summary>
        private static long[] _f2274_(long[] ids, Hashtable objects)
        {
            try
            {
                string[] cables = new string[ids.Length];
                for (int i = 0; i < ids.Length; ++i)
                    if (objects.ContainsKey(ids[i]))
                        if (objects[ids[i]] is FTComponent)
                        {
                            FTComponent ft_comp = (FTComponent)objects[ids[i]];
                            string designation = ft_comp.designation;
                            try
                            {                            
                                // Components use the same digit-normalised key as the cable-map
                                // rows, while lines use their raw designation.
                                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(ft_comp.designation, "^(?<pre>[^\\d]*)(?<d>\\d+)(?<post>[^\\d]*)$");
                                if (m.Groups.Count == 4) designation = m.Groups[1] + _f2263_(m.Groups[2].ToString()) + m.Groups[3];
                            }
                            catch
                            {
                                designation = ft_comp.designation;
                            }

                            cables[i] = designation;
                        }
                        else if (objects[ids[i]] is FTLine)
                        {
                            FTLine ff_line = (FTLine)objects[ids[i]];
                            string designation = ff_line.designation;

                            cables[i] = designation;
                        }
                Array.Sort<string, long>(cables, ids);
            }
            catch
            {
            }
            return ids;
        }
    }
}
