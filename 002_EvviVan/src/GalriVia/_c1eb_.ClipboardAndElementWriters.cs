/*
 * Converts schematic data between the in-memory model and XML. One method reads a clipboard
 * payload back into components, graphics layers, primitives and connectors. The others write a
 * label list, connectors, connector mappings, connections with their lines, and single drawing
 * primitives. Reading goes through the shared input reader field and writing through the shared
 * output writer field, so every writer helper must run while output is open and inside an element
 * its caller has started. Two small helpers turn double arrays into raw bytes and back for the
 * compact binary form of line and polyline coordinates.
 */
using System.Collections.Generic;

namespace GalriVia
{
    public partial class _c1eb_
    {
        /// <summary>
        /// Rebuilds pasted objects from the clipboard and returns them as a flat list. Depending on
        /// the payload, the list holds either a whole circuit's components, a single
        /// ComponentGraphics object, or a layer followed by its primitives and freshly cloned
        /// connectors. It returns null when the precheck fails, when there is no usable clipboard
        /// text, or when reading a circuit yields nothing. Any exception ends parsing, and the list
        /// built so far is returned.
        /// </summary>
        public System.Collections.ArrayList _f387f_()
        {
            // Nothing is read unless _f387d_ reports true; callers get null, not an empty list, in
            // that case.
            if (!_f387d_()) return null;

            System.Collections.ArrayList result = new System.Collections.ArrayList();

            try
            {
                // The clipboard entry for this custom format is expected to be a string; any other
                // type makes the cast throw, which the outer catch turns into a return of the
                // empty result list.
                string cb = (string)System.Windows.Forms.Clipboard.GetData(FTClipBoardDataFormat);
                // Five characters is the length of the XML declaration checked next, so anything
                // shorter cannot be a payload.
                if (cb == null || cb.Length < 5) return null;

                // The shared input field is assigned only here, so the reading loop below works on
                // this reader only when the text begins with an XML declaration.
                if (cb.StartsWith("<?xml", System.StringComparison.OrdinalIgnoreCase))
                {
                    System.IO.StringReader sr = new System.IO.StringReader(cb);
                    input = System.Xml.XmlReader.Create(sr);
                }

                try
                {
                    // Advances to the first element; an end element at this level stops the outer
                    // scan.
                    while (input.Read())
                    {
                        if (input.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            // Only when _f372b_ accepts the current element are its children
                            // scanned; otherwise the outer loop keeps reading.
                            if (_f372b_())
                            {
                                while (input.Read())
                                {
                                    if (input.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        // Only a child whose name is _f359b_ and whose _f3577_
                                        // attribute equals _f35cf_ is treated as pasted content;
                                        // any other child element is passed to _f3873_.
                                        if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f35cf_)
                                        {
                                            // The kind of payload is chosen by searching the raw
                                            // clipboard text for marker strings: _f358e_ is tested
                                            // before _f358d_, so text containing both is read as a
                                            // circuit.
                                            if (cb.Contains(_f358e_))
                                            {
                                                // Reads a full circuit from the shared reader; a
                                                // null result makes the whole paste return null.
                                                FTCircuit pasted_circuit = _f384a_(null, null);
                                                if (pasted_circuit == null) return null;
                                                result.AddRange(pasted_circuit.Components);
                                                // The pasted circuit gets an empty file name, so it
                                                // is not tied to the file it was copied from.
                                                pasted_circuit.file_name = "";
                                                return result;
                                            }
                                            else if (cb.Contains(_f358d_))
                                            {
                                                // These collections are filled by _f37b4_ and then
                                                // dropped; only the returned graphics object goes
                                                // into the result.
                                                List<_s4e_> text_components = new List<_s4e_>();
                                                Dictionary<string, string> variants = new Dictionary<string, string>();
                                                Dictionary<string, string> versions = new Dictionary<string, string>();
                                                FTComponent.ComponentGraphics nag = _f37b4_(text_components, variants, versions);
                                                result.Add(nag);
                                                return result;
                                            }
                                            else
                                            {
                                                // Fallback: builds a throwaway graphics object and a
                                                // layer named with the placeholder "tmp$$$", so
                                                // _f379c_ has a target to read primitives and
                                                // connectors into.
                                                FTComponent.ComponentGraphics nag = new FTComponent.ComponentGraphics();
                                                FTComponent.ComponentGraphics._c12c_ pt = nag._f275e_("tmp$$$");

                                                List<_s4e_> text_components = new List<_s4e_>();
                                                // Fills pt from the shared reader; if the payload
                                                // names the layer, pt.name no longer equals the
                                                // placeholder.
                                                _f379c_(nag, pt, text_components, null, null);
                                                System.Collections.ArrayList new_cons = new System.Collections.ArrayList();
                                                if (pt._f2884_ != null)
                                                {
                                                    // Each connector is cloned so the pasted copies get
                                                    // new IDs (Clone(true)) rather than sharing IDs with
                                                    // the originals.
                                                    foreach (FTConnector con in pt._f2884_)
                                                    {
                                                        FTConnector new_con = con.Clone(true);

                                                        // Primitives point at connectors through _fac6_. The
                                                        // first primitive whose _fac6_ matches the old ID is
                                                        // redirected to the clone, so a connector at ID 7
                                                        // cloned to ID 42 leaves that primitive holding 42.
                                                        // The break means later primitives with the same ID
                                                        // keep the old one.
                                                        if (pt.get_prim_count > 0)
                                                        {
                                                            for (int i = 0; i < pt._f28a7_.Length; i++)
                                                            {
                                                                if (pt._f28a7_[i]._fac6_ == con.ID)
                                                                {
                                                                    pt._f28a7_[i]._fac6_ = new_con.ID;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        // Only the clones go into the result; the connectors
                                                        // read into pt stay in pt._f2884_.
                                                        new_cons.Add(new_con);
                                                    }
                                                }

                                                // The layer is returned only when reading replaced
                                                // the placeholder name. Otherwise only its
                                                // primitives and connectors are returned, without a
                                                // containing layer.
                                                if (pt.name != "tmp$$$") result.Add(pt);
                                                // Primitives come after the layer and before the
                                                // connectors. The fallback branch does not return,
                                                // so later matching children add to the same list.
                                                if (pt._f28a7_ != null) result.AddRange(pt._f28a7_);
                                                result.AddRange(new_cons);
                                            }
                                        }
                                        else _f3873_();
                                    }
                                    else if (input.NodeType == System.Xml.XmlNodeType.EndElement) break;
                                }
                            }
                        }
                        else if (input.NodeType == System.Xml.XmlNodeType.EndElement) break;
                    }
                }
                finally
                {
                    // Runs on every exit from the reading loop, including the early returns, so
                    // the shared reader is closed and cleared before the next read.
                    input.Close();
                    input = null;
                }
            }
            catch
            {
            }

            // May be empty if nothing matched, or partial if an exception stopped parsing.
            return result;
        }

        /// <summary>
        /// Copies the raw bytes of the first doubles of array into a new buffer. bytes must not
        /// exceed array.Length * 8, or BlockCopy throws; for example, 4 doubles give 32 bytes.
        /// </summary>
        private byte[] _f3881_(double[] array, int bytes)
        {
            byte[] buffer = new byte[bytes];
            // BlockCopy copies the machine representation of the doubles, so the byte order is
            // that of the running platform.
            System.Buffer.BlockCopy(array, 0, buffer, 0, bytes);

            return buffer;
        }

        /// <summary>
        /// Inverse of _f3881_: offset and count are measured in doubles, not bytes. With offset 2
        /// and count 3, bytes 16 to 39 of buffer become the three returned values.
        /// </summary>
        private double[] _f3882_(byte[] buffer, int count, int offset)
        {
            double[] array = new double[count];
            System.Buffer.BlockCopy(buffer, offset * 8, array, 0, count * 8);

            return array;
        }

        /// <summary>
        /// Writes an indented XML document listing every label that belongs to the given components
        /// and returns it in a memory stream. It returns null if the background worker asks for
        /// cancellation between components.
        /// </summary>
        public System.IO.MemoryStream _f3883_(FTComponent[] all_label_comps, System.ComponentModel.BackgroundWorker worker)
        {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;

            System.IO.MemoryStream out_stream = new System.IO.MemoryStream();
            // The writer goes into the shared output field, which the attribute helpers below
            // write through; the caller owns the returned stream.
            output = System.Xml.XmlWriter.Create(out_stream, settings);
            output.WriteStartDocument();
            // Opens the root element that the WriteEndElement after the loop closes.
            _f376e_(_f3594_);

            foreach (FTComponent comp in all_label_comps)
            {
                // Checked once per component, so cancellation takes effect between components, not
                // partway through one.
                if (worker != null && worker.CancellationPending) return null;

                try
                {
                    FTComponent._c134_ ci = comp._f2ade_;
                    // A missing info object is replaced by a default one, so the type attribute
                    // can still be written for every component; the null test below therefore
                    // always passes.
                    if (ci == null) ci = new FTComponent._c134_();

                    if (ci != null)
                    {
                        // One _f3571_ element per component carries its ID, a type and a
                        // designation; the labels found on the component are written inside it as
                        // _f3570_ child elements.
                        _f376e_(_f3571_);
                        _f375e_(_f35d1_, comp.ID);
                        // Type precedence: a component flagged _f2a25_ is always "solenoid-coil";
                        // otherwise the info name is used, and "_unknown" is written when that is
                        // empty.
                        if (ci._f2a25_) _f376b_(_f3577_, "solenoid-coil");
                        else if (!string.IsNullOrEmpty(ci._fe8a_)) _f376b_(_f3577_, ci._fe8a_);
                        else _f376b_(_f3577_, "_unknown");

                        // An empty designation attribute is still written, so every component
                        // element carries one.
                        if (!string.IsNullOrEmpty(comp.designation)) _f376b_(_f35ff_, _f2042_(comp.designation));
                        else _f376b_(_f35ff_, "");

                        if (comp._f2a26_) _f3744_(_f360d_, comp._f2a26_);

                        // labels from switches
                        if (comp._f2a47_)
                        {
                            // Every switch returned by _f29e7_(false) gets its own child element,
                            // typed "cylinder-switch" and carrying the component's ID, not a
                            // switch ID.
                            FTComponent._s26_[] sws = comp._f29e7_(false);
                            if (sws != null && sws.Length > 0)
                            {
                                foreach (FTComponent._s26_ s in sws)
                                {
                                    _f376e_(_f3570_);
                                    _f375e_(_f35d1_, comp.ID);
                                    _f376b_(_f3577_, "cylinder-switch");
                                    _f376b_(_f35ff_, _f2042_(s.label));
                                    output.WriteEndElement();
                                }
                            }
                        }

                        // labels from multiple switches
                        if (comp._f2a3f_)
                        {
                            // Labels are read from properties named "label1" up to "labelN", where
                            // N is _f29ed_(). Empty entries are skipped, so N = 3 with only
                            // "label2" set writes one element.
                            for (int i = 1; i <= comp._f29ed_(); i++)
                            {
                                // Looks up each numbered property by name in the component's
                                // _f2633_ data.
                                string label = comp._f2633_._f2a22_("label" + i.ToString());
                                if (!string.IsNullOrEmpty(label))
                                {
                                    _f376e_(_f3570_);
                                    _f375e_(_f35d1_, comp.ID);
                                    _f376b_(_f3577_, "cylinder-switch");
                                    _f376b_(_f35ff_, _f2042_(label));
                                    output.WriteEndElement();
                                }
                            }
                        }

                        // labels from position sensor
                        if (comp._f2a40_ || comp._f2a43_)
                        {
                            // One optional "pos_label" property covers both sensor variants.
                            string pos_label = comp._f2633_._f2a22_("pos_label");
                            if (!string.IsNullOrEmpty(pos_label))
                            {
                                _f376e_(_f3570_);
                                _f375e_(_f35d1_, comp.ID);
                                _f376b_(_f3577_, "position-sensor");
                                _f376b_(_f35ff_, _f2042_(pos_label));
                                output.WriteEndElement();
                            }
                        }

                        // labels in connectors
                        foreach (FTConnector con in comp)
                        {
                            // Only connectors with a _f2b19_ object produce a label element, keyed
                            // by the connector's own ID.
                            if (con._f2b19_ != null)
                            {
                                _f376e_(_f3570_);
                                _f375e_(_f35d1_, con.ID);

                                // Connectors whose _f2b19_ has _f2b01_ set are written as an
                                // ID-only element, except those typed "rotational-drive", which
                                // always carry their type and designation.
                                if (!con._f2b19_._f2b01_ || con._f2b19_._f8e2_ == "rotational-drive")
                                {
                                    if (!string.IsNullOrEmpty(con._f2b19_._f8e2_)) _f376b_(_f3577_, con._f2b19_._f8e2_);
                                    if (!string.IsNullOrEmpty(con.designation))
                                    {
                                        string descr = _f2042_(con.designation);
                                        if (con.component != null)
                                        {
                                            // When the owning component's _f2a86_._f2a7f_ flag is
                                            // set, the component designation is prefixed. For
                                            // example, component "1A" with connector "2" gives
                                            // "1A2".
                                            if (con.component._f2a86_._f2a7f_ && !string.IsNullOrEmpty(con.component.designation))
                                                descr = _f2042_(con.component.designation) + descr;
                                        }

                                        _f376b_(_f35ff_, descr);
                                    }
                                    else _f376b_(_f35ff_, "");
                                }

                                // Closes the connector's label element whether or not attributes
                                // were written.
                                output.WriteEndElement();
                            }
                        }

                        // Closes the component element. An exception inside one component is
                        // swallowed, so writing moves on to the next component.
                        output.WriteEndElement();
                    }
                }
                catch
                {
                }
            }

            output.WriteEndElement();
            output.WriteEndDocument();
            output.Flush();
            // CloseOutput is left at its default in these settings, so out_stream stays open after
            // the writer closes. Its position is at the end, and a reader must seek back to 0
            // first.
            output.Close();

            return out_stream;
        }

        /// <summary>
        /// Writes one connector as a circle-like element: its type, an optional numeric id, its
        /// label and designation, its centre and radius, and only the flags that differ from their
        /// defaults.
        /// </summary>
        private void _f3884_(FTConnector con, int id, bool save_selection_flag)
        {
            // The radius is half the extent width; a connector 6 units wide gets radius 3.
            double radius = con.GraphProps.extent.Width / 2;

            _f376e_(_f3570_);
            _f3766_(_f3577_, con._f1d68_);

            // The connector's _f8e2_ type is stored only while the mode string _f254a_ is "Symbol
            // Editor".
            if (_f254a_ == "Symbol Editor" && con._f2b19_ != null && !string.IsNullOrEmpty(con._f2b19_._f8e2_))
                _f376b_(_f35f6_, con._f2b19_._f8e2_);

            // IDs of zero or less are not written. The selection ID attribute depends on both a
            // positive id and save_selection_flag.
            if (id > 0)
            {
                _f3747_(_f35d0_, id);
                if (save_selection_flag)
                    _f375e_(_f35d1_, con.ID);
            }

            if (con.label != null) _f376b_(_f3585_, con.label);
            if (con.designation != null) _f376b_(_f35ff_, con.designation);
            _f3743_(_f355c_, con.GraphProps._f2b0c_.X);
            _f3743_(_f355d_, con.GraphProps._f2b0c_.Y);
            _f3743_(_f355e_, radius);

            // The _f36f3_ attribute is written, as false, only for pneumatic connectors with
            // _f2b1e_ set.
            if (con._f1d68_ == FTObject._c297_.Pneumatic && con._f2b1e_)
                _f3744_(_f36f3_, false);
            if (!con.GraphProps.visible) _f3744_(_f3630_, false);
            // Selection state is saved only when asked for and only for a selected connector.
            if (save_selection_flag && con.GraphProps.state == FTConnector._c145_.State.Selected)
                _f3744_(_f3631_, true);

            // References to _f2b1b_ are written as "O" followed by its ID, the same prefix used
            // for line and object references elsewhere in this file.
            if (con._f2b1b_ != null) output.WriteAttributeString(_f35d4_, "O" + con._f2b1b_.ID.ToString());

            output.WriteEndElement();
        }

        /// <summary>
        /// Writes the mapping element for one connector of a component layer and registers the
        /// connector in mo_mappings under its mapping name. Nothing is written if the connector has
        /// no component or no layer.
        /// </summary>
        private void _f3885_(FTConnector con, int id, System.Collections.Generic.Dictionary<string, FTConnector> mo_mappings, bool save_selection_flag)
        {
            FTComponent comp = con.component;
            if (comp != null)
            {
                FTComponent.ComponentGraphics._c12c_ graph = con.layer;
                if (graph != null)
                {
                    _f376e_(_f3570_);

                    // A connector without a mapping name gets "layer.number", starting at id and
                    // counting up past names already in mo_mappings. With layer "L", id 3 and
                    // "L.3" taken, it becomes "L.4". The name is stored back on the connector.
                    if (con._f2b21_ == null || con._f2b21_.Length < 1)
                    {
                        int ii = id;
                        do
                        {
                            con._f2b21_ = graph.name + "." + ii.ToString();
                            ii++;
                        }
                        while (mo_mappings.ContainsKey(con._f2b21_));
                    }

                    // A connector that already had a name which is already registered is not added
                    // again; the first connector with a name stays its owner.
                    if (!mo_mappings.ContainsKey(con._f2b21_)) mo_mappings.Add(con._f2b21_, con);
                    _f376b_(_f35d0_, con._f2b21_);
                    // This reference is always built from id, even when the mapping name above had
                    // to be moved to a higher number.
                    _f376b_(_f35d5_, graph.name + "." + id.ToString());

                    // Visibility bits: 1 for _f2b09_, 2 for _f2b0a_, so both set gives 3. Zero is
                    // left out.
                    int show = 0;
                    if (con._f2b09_) show |= 1;
                    if (con._f2b0a_) show |= 2;
                    if (show != 0) _f3747_(_f35af_, show);

                    if (con._f2b19_ != null)
                    {
                        // The nested _f3611_ block is written only when the connector object has a
                        // type, is editable or has _f2b01_ set. Each child inside carries its
                        // value in the _f35e1_ attribute.
                        if (con._f2b19_._f8e2_ != null || con._f2b19_.editable || con._f2b19_._f2b01_)
                        {
                            _f376e_(_f3611_);
                            if (con._f2b19_._f8e2_ != null)
                            {
                                output.WriteStartElement(_f3577_);
                                _f376b_(_f35e1_, con._f2b19_._f8e2_);
                                output.WriteEndElement();
                            }

                            // The _f3523_ child is written with the fixed value _f3526_ only when
                            // _f2b04_ is false.
                            if (!con._f2b19_._f2b04_)
                            {
                                output.WriteStartElement(_f3523_);
                                _f376b_(_f35e1_, _f3526_);
                                output.WriteEndElement();
                            }

                            if (con._f2b19_.description != null)
                            {
                                output.WriteStartElement(_f3613_);
                                _f376b_(_f35e1_, con._f2b19_.description);
                                output.WriteEndElement();
                            }

                            if (con._f2b19_.editable)
                            {
                                output.WriteStartElement(_f362f_);
                                _f3744_(_f35e1_, con._f2b19_.editable);
                                output.WriteEndElement();
                            }

                            if (con._f2b19_._f2b01_)
                            {
                                output.WriteStartElement(_f3612_);
                                _f3744_(_f35e1_, con._f2b19_._f2b01_);
                                output.WriteEndElement();
                            }

                            // _f2431_ is written only when it is false, which makes true the value
                            // assumed when the child is absent.
                            if (!con._f2b19_._f2431_)
                            {
                                output.WriteStartElement(_f3603_);
                                _f3744_(_f35e1_, con._f2b19_._f2431_);
                                output.WriteEndElement();
                            }

                            // The _f36cc_ child holds _f85_, plus an optional number (_f82_) and a
                            // reference "O" + _f2b02_, each written only when greater than zero.
                            if (con._f2b19_._f85_ != null)
                            {
                                output.WriteStartElement(_f36cc_);
                                if (con._f2b19_._f85_ != null) output.WriteAttributeString(_f35e1_, con._f2b19_._f85_);
                                if (con._f2b19_._f82_ > 0)
                                    _f375e_(_f36ca_, con._f2b19_._f82_);
                                if (con._f2b19_._f2b02_ > 0)
                                    _f376b_(_f36cd_, "O" + con._f2b19_._f2b02_.ToString());
                                output.WriteEndElement();
                            }

                            output.WriteEndElement();
                        }
                    }

                    output.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes the connection from con to its partner connector as a line element, when one is
        /// attached, followed by a connection element naming both endpoints. Nothing is written
        /// unless both connectors, both components and con's layer exist.
        /// </summary>
        private void _f3887_(FTConnector con, bool save_selection_flag)
        {
            FTComponent comp = con.component;
            FTConnector con2 = con.connection;
            FTComponent comp2 = con2 != null ? con2.component : null;

            if (comp != null && con2 != null && comp2 != null)
            {
                FTComponent.ComponentGraphics._c12c_ graph = con.layer;
                if (graph != null)
                {
                    // The line's own data (ID, name, flags, DKI block, attributes, tube or wire
                    // type, wire details and parameters) is written as a separate element before
                    // the connection element, not inside it.
                    if (con.line != null)
                    {
                        FTLine line = con.line;

                        _f376e_(_f3542_);
                        _f376b_(_f35d0_, "O" + line.ID.ToString());
                        if (line._f2633_ != null && !string.IsNullOrEmpty(line._f2633_.MoName))
                            _f376b_(_f35d3_, line._f2633_.MoName);

                        if (line._f2633_ != null)
                        {
                            // The flag block appears only when some flag differs from its default;
                            // inside it, each flag is written only when _f91e_ is true or _f29f5_
                            // or _f920_ is false.
                            if (line._f2633_._f91e_ || !line._f2633_._f29f5_ || !line._f2633_._f920_)
                            {
                                _f376e_(_f3668_);
                                if (line._f2633_._f91e_) _f3744_(_f35ef_, line._f2633_._f91e_);
                                if (!line._f2633_._f29f5_) _f3744_(_f3687_, line._f2633_._f29f5_);
                                if (!line._f2633_._f920_) _f3744_(_f3686_, line._f2633_._f920_);
                                output.WriteEndElement();
                            }
                        }

                        // The DKI block collects the part number, the _f1344_ value, the
                        // designation, the description and every DKI attribute. Each element is
                        // written only when it has a value.
                        if (line.DKI != null)
                        {
                            _f376e_(_f35fb_);

                            if (!string.IsNullOrEmpty(line.DKI.part_nr))
                            {
                                output.WriteStartElement(_f35fd_);
                                output.WriteAttributeString(_f35e1_, line.DKI.part_nr);
                                output.WriteEndElement();
                            }

                            if (line.DKI._f1344_ != null)
                            {
                                output.WriteStartElement(_f35ac_);
                                output.WriteAttributeString(_f35e1_, line.DKI._f1344_);
                                output.WriteEndElement();
                            }

                            if (line.designation != null || line._f21e4_)
                            {
                                output.WriteStartElement(_f35ff_);
                                if (line.designation != null) output.WriteAttributeString(_f35e1_, line.designation);
                                // A designation reference is written as "O" + the referenced
                                // object's ID, inside the same designation element.
                                if (line._f2645_ != null) output.WriteAttributeString(_f35d4_,
                                    "O" + line._f2645_.ID.ToString());
                                if (line._f21e4_) _f3744_(_f36ea_, line._f21e4_);
                                output.WriteEndElement();
                            }

                            if (!string.IsNullOrEmpty(line.DKI.description))
                            {
                                output.WriteStartElement(_f3613_);
                                output.WriteAttributeString(_f35e1_, line.DKI.description);
                                output.WriteEndElement();
                            }

                            foreach (FTComponent.ComponentAttribute attr in line.DKI)
                                _f388b_(attr, save_selection_flag);

                            output.WriteEndElement();
                        }

                        // An empty attribute collection writes no element at all.
                        if (line._f2ae9_ != null && line._f2ae9_.Count > 0)
                        {
                            _f376e_(_f35fc_);
                            foreach (FTComponent.ComponentAttribute attr in line._f2ae9_)
                                _f388b_(attr, save_selection_flag);
                            output.WriteEndElement();
                        }

                        if(line._f2687_ != null)
                        {
                            _f376e_(_f35aa_);
                            // Wire type writes the _f35ab_ type marker. Any other type writes its
                            // level, but only when the level is not 1.
                            if (line._f2687_.type == FTLine._c125_._f2685_.Wire) _f376b_(_f3577_, _f35ab_);
                            else if(line._f2687_.level != 1) _f3747_(_f3582_, line._f2687_.level);
                            output.WriteEndElement();
                        }

                        if (line.Wire != null)
                        {
                            // The wire block is skipped unless one of the two counts is positive.
                            // Each count-guarded child then carries its matching string value.
                            if (line.Wire._f2649_ > 0 || line.Wire._f264f_ > 0)
                            {
                                _f376e_(_f365f_);
                                if (line.Wire._f1d88_)
                                {
                                    output.WriteStartElement(_f36ce_);
                                    _f3744_(_f35e1_, line.Wire._f1d88_);
                                    output.WriteEndElement();
                                }

                                if (line.Wire._f2649_ > 0)
                                {
                                    output.WriteStartElement(_f36ca_);
                                    output.WriteAttributeString(_f35d5_, line.Wire._f264c_);
                                    output.WriteEndElement();
                                }

                                if (line.Wire._f264f_ > 0)
                                {
                                    output.WriteStartElement(_f36cb_);
                                    output.WriteAttributeString(_f35d5_, line.Wire._f2652_);
                                    output.WriteEndElement();
                                }

                                output.WriteEndElement();
                            }
                        }

                        // Each parameter of the line is written by _f3889_ after all other line
                        // children.
                        if (line._f2633_ != null)
                        {
                            if (line._f2633_.Parameter != null)
                            {
                                foreach (_c166_._c167_._c194_ parameter in line._f2633_.Parameter.Values)
                                {
                                    _f3889_(parameter);
                                }
                            }
                        }

                        output.WriteEndElement();
                    }

                    // The connection element is always written once the guards pass, even when con
                    // has no line.
                    _f376e_(_f35d6_);
                    // Endpoints are "O" + component ID + "." + connector mapping name (_f2b21_),
                    // the names that _f3885_ assigns when they are empty. Component 12 with
                    // connector "L.1" gives "O12.L.1".
                    string n = _f35d7_, s = "O" + comp.ID + "." + con._f2b21_;
                    string name = s;
                    _f376b_(n, s);
                    n = _f35d8_;
                    s = "O" + comp2.ID + "." + con2._f2b21_;
                    string name2 = s;
                    _f376b_(n, s);
                    // The connection ID joins both endpoints with "_": "O12.L.1" and "O7.L.2" give
                    // "O12.L.1_O7.L.2". Swapping the two connectors would produce a different ID.
                    _f376b_(_f35d0_, name + "_" + name2);

                    // The line reference, selection and geometry are written only when the line
                    // has at least one point.
                    if (con.line != null && con.line.GraphProps.point.Count > 0)
                    {
                        FTLine line = con.line;
                        _f376b_(_f3590_, "O" + line.ID.ToString());
                        if (save_selection_flag) _f375e_(_f35d1_, line.ID);

                        // Points are written as space-separated "x,y" pairs in G format through
                        // the _f3a_ format provider. (0,0) followed by (10,5) gives "0,0 10,5".
                        System.Text.StringBuilder sb = new System.Text.StringBuilder(line.GraphProps.point.Count * 20);
                        for (int i = 0; i < line.GraphProps.point.Count; i++)
                        {
                            PointD point = line.GraphProps.point[i];
                            if (i > 0) sb.Append(" ");
                            sb.AppendFormat(_f3a_, "{0:G},{1:G}", point.X, point.Y);
                        }
                        _f376b_(_f3568_, sb.ToString());

                        if (line.GraphProps._f2673_)
                            _f3744_(_f36cf_, line.GraphProps._f2673_);
                        if (line._f64e_)
                            _f3744_(_f3646_, line._f64e_);
                        // This flag is always written, unlike the attributes around it, which
                        // appear only when they differ from their defaults.
                        _f3744_(_f365a_, line.display_in_tube_or_wiring_lists);
                        // Colors are compared by ARGB value, so black is omitted whether or not it
                        // came from the named Color.Black.
                        if (line.GraphProps.color.ToArgb() != System.Drawing.Color.Black.ToArgb())
                            _f3749_(_f3549_, line.GraphProps.color);
                        if (line.GraphProps.style != LineStyle.STY_STDLINE)
                            _f374a_(_f3551_, line.GraphProps.style);
                        // Thickness is omitted when _f2c54_ reports it equal to the default
                        // _f2545_.
                        if (!FTCompare._f2c54_(line.GraphProps.thickness, _f2545_))
                            _f3743_(_f3555_, line.GraphProps.thickness);
                        if (line.GraphProps.layer != 1)
                            _f3747_(_f362e_, line.GraphProps.layer);
                        if (line.GraphProps._f266d_)
                            _f3744_(_f36ce_, line.GraphProps._f266d_);
                        if (line.GraphProps._f2675_ != _f2e9c_.CAP_NONE)
                            _f3767_(_f3552_, line.GraphProps._f2675_);
                        if (line.GraphProps._f2676_ != _f2e9c_.CAP_NONE)
                            _f3767_(_f3553_, line.GraphProps._f2676_);

                        // For a selected line, the _f104b_ index is also saved, but only when it
                        // points inside the point list; a value of -1 or one past the end is
                        // dropped.
                        if (save_selection_flag && line.GraphProps.state == FTLine._c124_.State.Selected)
                        {
                            _f3744_(_f3631_, true);
                            if (line.GraphProps._f104b_ >= 0 && line.GraphProps._f104b_ < line.GraphProps.point.Count)
                                _f3747_(_f3632_, line.GraphProps._f104b_);
                        }
                    }

                    // Closes the connection element opened by _f376e_(_f35d6_).
                    output.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes one drawing primitive as an element chosen by its kind, mostly as attributes,
        /// with most style values left out when they equal their defaults. bin_ref maps image links
        /// to binary-store indexes, and id_map maps text _fac6_ values to the reference names that
        /// are written. Kinds not listed in the switch write nothing.
        /// </summary>
        private void _f3888_(FTComponent.ComponentGraphics._c12c_._s23_ prim, System.Collections.Generic.Dictionary<string, int> bin_ref, System.Collections.Hashtable id_map)
        {
            switch (prim._f27ba_)
            {
                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line:
                    _f376e_(_f3542_);

                    // Coordinates go into attributes unless both _f371a_ and _f371c_ are set; in
                    // that case they are written as binary content further down instead.
                    if (!_f371a_ || !_f371c_)
                    {
                        _f3743_(_f3544_, prim.x1);
                        _f3743_(_f3545_, prim.y1);
                        // An end coordinate equal to its start, by _f2c54_, is omitted, so a
                        // point-like horizontal line keeps only x1 and y1.
                        if (!FTCompare._f2c54_(prim.x1, prim.x2)) _f3743_(_f3546_, prim.x2);
                        if (!FTCompare._f2c54_(prim.y1, prim.y2)) _f3743_(_f3547_, prim.y2);
                    }

                    if (!FTCompare._f2c54_(prim.thickness, _f2545_)) _f3743_(_f3548_, prim.thickness);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                    if (prim.style != LineStyle.STY_STDLINE) _f374a_(_f3551_, prim.style);
                    if (prim._f2675_ != _f2e9c_.CAP_NONE) _f3767_(_f3552_, prim._f2675_);
                    if (prim._f2676_ != _f2e9c_.CAP_NONE) _f3767_(_f3553_, prim._f2676_);
                    if (prim._f27bb_) _f3744_(_f36dd_, true);

                    // The binary form follows the attributes because an XmlWriter cannot add
                    // attributes once element content has been written.
                    if (_f371a_ && _f371c_)
                    {
                        double[] values = new double[4];
                        values[0] = prim.x1;
                        values[1] = prim.x2;
                        values[2] = prim.y1;
                        values[3] = prim.y2;
                        // Four doubles of 8 bytes each, in the order x1, x2, y1, y2; a reader must
                        // use the same order.
                        int bytes = 32;
                        output.WriteBinHex(_f3881_(values, bytes), 0, bytes);
                    }

                    output.WriteEndElement();
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Marker:
                    _f376e_(_f355b_);
                    _f3743_(_f3544_, prim.x1);
                    _f3743_(_f3545_, prim.y1);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                    if (prim.comment != null && prim.comment.Length > 0) _f376b_(_f3625_, prim.comment);
                    output.WriteEndElement();
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Rectangle:
                    _f376e_(_f3554_);
                    _f3743_(_f3544_, prim.x1);
                    _f3743_(_f3545_, prim.y1);
                    _f3743_(_f3555_, prim.w);
                    _f3743_(_f3556_, prim.h);
                    if (!FTCompare._f2c54_(prim.thickness, _f2545_)) _f3743_(_f3548_, prim.thickness);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);

                    if (prim._f20c7_.ToArgb() != System.Drawing.Color.Transparent.ToArgb())
                        _f3749_(_f3557_, prim._f20c7_);
                    // A second background color is kept only when it is visible and differs from
                    // the first. The _f27bc_ value below is likewise dropped when the two colors
                    // match.
                    if (prim.bg_color2.ToArgb() != System.Drawing.Color.Transparent.ToArgb() && prim._f20c7_.ToArgb() != prim.bg_color2.ToArgb())
                        _f3749_(_f36fd_, prim.bg_color2);
                    if (prim.style != LineStyle.STY_STDLINE) _f374a_(_f3551_, prim.style);
                    if (prim._f27bc_ != 0 && prim._f20c7_.ToArgb() != prim.bg_color2.ToArgb())
                        _f374b_(_f36fb_, prim._f27bc_);

                    output.WriteEndElement();
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15f_:
                    _f376e_(_f359d_);

                    _f3743_(_f3544_, prim.x1);
                    _f3743_(_f3545_, prim.y1);
                    _f3743_(_f3555_, prim.w);
                    _f3743_(_f3556_, prim.h);

                    // A linked image stores its link text. Otherwise an embedded image stores
                    // _f3681_ followed by its bin_ref index (index 2 gives _f3681_ + "2"), and
                    // nothing is written when the link is not in bin_ref.
                    if (prim._f90f_) _f376b_(_f359e_, prim.image_link); // is external or link image

                    else if (bin_ref != null && prim.image_link != null && bin_ref.ContainsKey(prim.image_link))
                        _f376b_(_f367e_, _f3681_ + bin_ref[prim.image_link].ToString());

                    output.WriteEndElement();
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_:
                    // Polylines need at least two entries in both coordinate arrays; otherwise no
                    // element is written at all.
                    if (prim._f27c3_.Length > 1 && prim._f27c4_.Length > 1)
                    {
                        _f376e_(_f3567_);
                        // In text form each point becomes an "x,y" pair, using the X array's
                        // length for both arrays.
                        if (!_f371a_ || !_f371c_)
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder(prim._f27c3_.Length * 20);
                            for (int i = 0; i < prim._f27c3_.Length; i++)
                            {
                                if (i > 0) sb.Append(" ");
                                sb.AppendFormat(_f3a_, "{0:G},{1:G}", prim._f27c3_[i], prim._f27c4_[i]);
                            }
                            _f376b_(_f3568_, sb.ToString());
                        }

                        if (!FTCompare._f2c54_(prim.thickness, _f2545_)) _f3743_(_f3548_, prim.thickness);
                        if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                        if (prim._f20c7_.ToArgb() != System.Drawing.Color.Transparent.ToArgb())
                            _f3749_(_f3557_, prim._f20c7_);
                        if (prim.style != LineStyle.STY_STDLINE)
                            _f374a_(_f3551_, prim.style);

                        if (prim._f2675_ != _f2e9c_.CAP_NONE)
                            _f3767_(_f3552_, prim._f2675_);
                        if (prim._f2676_ != _f2e9c_.CAP_NONE)
                            _f3767_(_f3553_, prim._f2676_);

                        // In binary form the point count is written first, then all X values, then
                        // all Y values. Five points give two 40-byte blocks. BlockCopy throws if
                        // the Y array is shorter than the X array.
                        if (_f371a_ && _f371c_)
                        {
                            int bytes = prim._f27c3_.Length * 8;

                            _f3747_(_f3618_, prim._f27c3_.Length);
                            output.WriteBinHex(_f3881_(prim._f27c3_, bytes), 0, bytes);
                            output.WriteBinHex(_f3881_(prim._f27c4_, bytes), 0, bytes);
                        }

                        output.WriteEndElement();
                    }
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Circle:
                    _f376e_(_f355a_);
                    _f3743_(_f355c_, prim.x1);
                    _f3743_(_f355d_, prim.y1);
                    _f3743_(_f355e_, prim.r1);
                    if (!FTCompare._f2c54_(prim.thickness, _f2545_)) _f3743_(_f3548_, prim.thickness);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                    if (prim._f20c7_.ToArgb() != System.Drawing.Color.Transparent.ToArgb()) _f3749_(_f3557_, prim._f20c7_);
                    if (prim.style != LineStyle.STY_STDLINE) _f374a_(_f3551_, prim.style);
                    // Circle, arc and both ellipse kinds write _f36e4_ as false whenever _f27bf_
                    // is set.
                    if (prim._f27bf_) _f3744_(_f36e4_, false);
                    output.WriteEndElement();
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Arc:
                    _f376e_(_f355f_);
                    _f3743_(_f355c_, prim.x1);
                    _f3743_(_f355d_, prim.y1);
                    _f3743_(_f355e_, prim.r1);
                    _f3743_(_f3560_, prim._f21bf_);
                    _f3743_(_f3561_, prim.end);
                    if (!FTCompare._f2c54_(prim.thickness, _f2545_)) _f3743_(_f3548_, prim.thickness);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                    if (prim._f20c7_.ToArgb() != System.Drawing.Color.Transparent.ToArgb()) _f3749_(_f3557_, prim._f20c7_);
                    if (prim.style != LineStyle.STY_STDLINE) _f374a_(_f3551_, prim.style);

                    if (prim._f2675_ != _f2e9c_.CAP_NONE) _f3767_(_f3552_, prim._f2675_);
                    if (prim._f2676_ != _f2e9c_.CAP_NONE) _f3767_(_f3553_, prim._f2676_);

                    if (prim._f27bf_) _f3744_(_f36e4_, false);
                    output.WriteEndElement();
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Ellipse:
                    _f376e_(_f3562_);
                    _f3743_(_f355c_, prim.x1);
                    _f3743_(_f355d_, prim.y1);
                    _f3743_(_f3563_, prim.r1);
                    _f3743_(_f3564_, prim._f27b0_);
                    // _f27be_ is written only when it is non-zero, and ellipses always write both
                    // radii, r1 and _f27b0_.
                    if (!FTCompare._f2c54_(prim._f27be_, 0)) _f3743_(_f3565_, prim._f27be_);
                    if (!FTCompare._f2c54_(prim.thickness, _f2545_)) _f3743_(_f3548_, prim.thickness);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                    if (prim._f20c7_.ToArgb() != System.Drawing.Color.Transparent.ToArgb()) _f3749_(_f3557_, prim._f20c7_);
                    if (prim.style != LineStyle.STY_STDLINE) _f374a_(_f3551_, prim.style);
                    if (prim._f27bf_) _f3744_(_f36e4_, false);
                    output.WriteEndElement();
                    break;

                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e160_:
                    _f376e_(_f3566_);
                    _f3743_(_f355c_, prim.x1);
                    _f3743_(_f355d_, prim.y1);
                    _f3743_(_f3563_, prim.r1);
                    _f3743_(_f3564_, prim._f27b0_);
                    _f3743_(_f3560_, prim._f21bf_);
                    _f3743_(_f3561_, prim.end);
                    if (!FTCompare._f2c54_(prim._f27be_, 0)) _f3743_(_f3565_, prim._f27be_);
                    if (!FTCompare._f2c54_(prim.thickness, _f2545_)) _f3743_(_f3548_, prim.thickness);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                    if (prim._f20c7_.ToArgb() != System.Drawing.Color.Transparent.ToArgb()) _f3749_(_f3557_, prim._f20c7_);
                    if (prim.style != LineStyle.STY_STDLINE) _f374a_(_f3551_, prim.style);

                    if (prim._f2675_ != _f2e9c_.CAP_NONE) _f3767_(_f3552_, prim._f2675_);
                    if (prim._f2676_ != _f2e9c_.CAP_NONE) _f3767_(_f3553_, prim._f2676_);

                    if (prim._f27bf_) _f3744_(_f36e4_, false);
                    output.WriteEndElement();
                    break;

                // Text is placed by _f5dc_ and _f5eb_, not x1 and y1. Left horizontal and Center
                // vertical alignment are defaults and are not written, nor is a value of 1 for
                // _f279e_ or _f27c2_.
                case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text:
                    _f376e_(_f3569_);
                    _f3743_(_f3544_, prim._f5dc_);
                    _f3743_(_f3545_, prim._f5eb_);
                    _f3743_(_f3556_, prim._f97_);
                    _f376b_(_f356b_, prim.font_name);
                    if (prim._fae0_ != System.Drawing.FontStyle.Regular) _f3761_(_f3551_, prim._fae0_);
                    if (prim._f278c_ != FTComponent.ComponentGraphics._f273a_.Left) _f3763_(_f356d_, prim._f278c_);
                    if (prim._f278d_ != FTComponent.ComponentGraphics._f273b_.Center) _f3764_(_f356e_, prim._f278d_);
                    if (!FTCompare._f2c54_(prim._f27be_, 0)) _f3743_(_f3565_, prim._f27be_);
                    if (!FTCompare._f2c54_(prim._f279e_, 1)) _f3743_(_f356f_, prim._f279e_);
                    if (!FTCompare._f2c54_(prim._f27c2_, 1)) _f3743_(_f3705_, prim._f27c2_);
                    if (prim._f2503_.ToArgb() != System.Drawing.Color.Black.ToArgb()) _f3749_(_f3549_, prim._f2503_);
                    if (prim._f20c7_.ToArgb() != System.Drawing.Color.Transparent.ToArgb()) _f3749_(_f3557_, prim._f20c7_);
                    // A text linked to an object (_fac6_ > 0) writes the reference name that
                    // id_map holds for it; IDs missing from the map write nothing.
                    if (id_map != null && prim._fac6_ > 0 && id_map.ContainsKey(prim._fac6_))
                        _f376b_(_f35d5_, (string)id_map[prim._fac6_]);
                    if (prim._f27c1_) _f3744_(_f36ef_, prim._f27c1_);
                    // The text content is handed to _f376d_ under the same _f3569_ name as the
                    // element.
                    if (prim._f2230_ != null) _f376d_(_f3569_, prim._f2230_);
                    output.WriteEndElement();
                    break;
            }
        }
    }
}
