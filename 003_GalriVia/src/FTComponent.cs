/*
 * Models a drawable component that sits in a parent/children tree, carries graphics, text fields
 * and connector data, and enumerates as a sequence of _c9c_ connectors. Connectors flow through
 * several paths: CreateConnectorDesignations builds linked text components for them, Flatten folds
 * every layer and its connectors into one "default" layer and can merge overlapping lines, and
 * AddToCircuitItems registers the component and its parts in a circuit hashtable. Placement
 * helpers search for a designation point that clears circuit_origin and connection obstacles.
 * Rotation walks the children tree so every descendant turns about the same pivot. TextRotation
 * keeps owned text readable, and the text-container helpers locate reference and target text by
 * searching the tree depth-first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    public partial class FTComponent : _c84_, IEnumerable
    {
        public string annotation;
        public bool reduce_me;
        public bool rotate_me;
        public ArrayList items;
        /// <summary>
        /// Tree links: children is counted and indexed, for example children[1], and walked
        /// recursively by rotate, number_of_inputs, find_text_container and IsEditable, while
        /// parent is followed upward by TopMaster, TopGroup and is_child.
        /// </summary>
        public _c64_._c65_<FTComponent> children;
        public FTComponent parent;
        public FTComponent partner;
        public bool is_group;
        public bool is_text_module;
        public bool marked;
        public bool processed;
        /// <summary>
        /// Checked at runtime as either an FTComponent or a _c9c_ connector; TextRotation takes the
        /// rotation from whichever one it is, and CreateConnectorDesignations sets it to the
        /// connector whose text it creates.
        /// </summary>
        public _c84_ owner;
        private string info;
        public FTComponent._c8d_ properties;
        public FTComponent._c9b_ Text;
        public FTComponent._c94_ element_data;
        public FTComponent._c95_ circuit_data;
        public FTComponent._c99_ module_data;
        public FTComponent._c92_ device_data;
        public FTComponent._c97_ part_data;
        public List<FTComponent._c90_> connections;
        /// <summary>
        /// When set, its bounds are an obstacle that DesignationPosition moves the designation
        /// point away from.
        /// </summary>
        public FTComponent circuit_origin;
        /// <summary>
        /// Read by component_frame: _f15c8_ enables the check and _f15c7_ selects which caller flag
        /// is returned.
        /// </summary>
        public FTComponent._c91_ frame_info = new FTComponent._c91_();
        public bool active = true;
        public FTComponent._c87_ graphics = new FTComponent._c87_();
        public FTComponent._c8c_ layout = new FTComponent._c8c_();
        /// <summary>
        /// Default placement choice, _e9a_, which DesignationPosition(_f179e_) maps to start
        /// fractions (0, 0) with an offset of -15 in x.
        /// </summary>
        public _f179e_ designation_position = _f179e_._e9a_;

        public override string ToString()
        {
            return ID.ToString();
        }

        #region user changeable parts
        /// <summary>
        /// The designation starts as "?" followed by the ID, for example "?42" for ID 42. Text is
        /// created here so callers such as CreateConnectorDesignations can read Text.sym_name
        /// without a null check.
        /// </summary>
        public FTComponent(_c84_._f13cd_ type)
        {
            _f13cf_ = type;
            designation = "?" + ID.ToString();
            Text = new FTComponent._c9b_();
        }
        /// <summary>
        /// Builds one text component per eligible connector and returns only the components made in
        /// this call. A connector is eligible when it has no designation text yet, is not flagged
        /// through _f1624_._f161f_, both the connector's MoGateMapping and this component's symbol
        /// name are set, and the symbol is a key of _c5b_.SymbolSpecification. Because each new
        /// text is stored in the connector's _f1625_, a second call skips connectors that already
        /// have one. copy_positions is only passed on to the new text's _f13e9_ flag.
        /// </summary>
        public FTComponent[] CreateConnectorDesignations(double text_size, bool copy_positions)
        {
            List<FTComponent> components = new List<FTComponent>();
            foreach(_c9c_ conn in this)
            {
                if (conn._f1625_ != null) continue;
                if (conn._f1624_ != null)
                {
                    // is a floor attach
                    if (conn._f1624_._f161f_)
                        continue; // already withdrawn
                }
                // Both strings must be non-empty; a null or empty value on either side means no
                // text is made for this connector.
                if (!String.IsNullOrEmpty(conn.MoGateMapping) && !String.IsNullOrEmpty(Text.sym_name))
                {
                    // The lookup uses the uppercased symbol name, so a sym_name of "v1" is looked
                    // up as "V1".
                    string symbol = Text.sym_name.ToUpper();
                    if (_c5b_.SymbolSpecification != null &&
                        _c5b_.SymbolSpecification.ContainsKey(symbol))
                    {
                        string con_designation = "";
                        // These are starting values only: the out parameters are always
                        // overwritten by the call below, and size may be changed through ref.
                        double size = text_size;
                        FTComponent._c87_._f13ee_ anchor_hor = FTComponent._c87_._f13ee_.Right;
                        FTComponent._c87_._f13ef_ anchor_ver = FTComponent._c87_._f13ef_.Center;
                        PointD p = DesignationPosition(conn, out anchor_hor, out anchor_ver, ref size, ref con_designation, true);

                        // A designation the connector already has is kept; the computed one fills
                        // in only an empty value.
                        if (String.IsNullOrEmpty(conn.designation)) conn.designation = con_designation;

                        // Only a designation that is exactly "?" is rejected; a value such as "?3"
                        // passes this test.
                        if (!String.IsNullOrEmpty(conn.designation) && conn.designation != "?")
                        {
                            FTComponent desig_comp = new FTComponent(_c84_._f13cd_.Text);
                            // The new text gets a nominal 10 by 10 extent and copies the layer and
                            // state of this component, so it is shown and selected together with
                            // it.
                            desig_comp.graphics.extent.Width = 10;
                            desig_comp.graphics.extent.Height = 10;
                            desig_comp.graphics.layer = graphics.layer;
                            desig_comp.graphics.origin = p;
                            desig_comp.graphics.state = graphics.state;

                            desig_comp.graphics._f13e9_ = copy_positions;

                            // The displayed string joins the component and connector designations
                            // with a dot and appends _cbf_._f181d_; for example "K1" and "3" give
                            // "K1.3" followed by that suffix. It uses Arial, regular style, black,
                            // and the _e81_ text kind, which IsConnectorText and IsLabelText test
                            // for.
                            desig_comp.graphics._f1562_ = new FTComponent._c87_._c88_(new string[] { designation + "." + conn.designation + _cbf_._f181d_ },
                                "Arial", size, System.Drawing.FontStyle.Regular, 0, Color.Black, anchor_hor, anchor_ver, FTComponent._c87_._c88_._f1433_._e81_);

                            // The link goes both ways: the connector points to its text through
                            // _f1625_, and the text points back through owner, which TextRotation
                            // relies on.
                            conn._f1625_ = desig_comp;
                            desig_comp.owner = conn;
                            components.Add(desig_comp);

                            // _f1232_ holds the connector designation by itself, for example "3",
                            // while the displayed string above holds the full combined form.
                            // _f13f8_ is called only after every text field is set.
                            desig_comp.graphics._f1562_._f1232_ = new string[1] { conn.designation };
                            desig_comp.graphics._f13f8_();
                        }
                    }
                }
            }
            return components.ToArray();
        }
        #endregion
        #region 3S/IDES-specific
        /// <summary>
        /// Is this a master compressor/pump  im pneumatic/hydraulic circuit
        /// </summary>
        public bool IsMasterCompressor
        {
            // True only for components of type _e67_ whose graphics anchor is one of the 16
            // three-letter direction values listed below; any other type or anchor gives false.
            get
            {
                FTComponent._c87_._f13f2_ anchor = graphics._f89c_;
                return (_f13cf_ == _c84_._f13cd_._e67_) && (anchor == FTComponent._c87_._f13f2_.SNW || anchor == FTComponent._c87_._f13f2_.SNE ||
                anchor == FTComponent._c87_._f13f2_.SWE || anchor == FTComponent._c87_._f13f2_.SEW ||
                anchor == FTComponent._c87_._f13f2_.NSW || anchor == FTComponent._c87_._f13f2_.NSE || anchor == FTComponent._c87_._f13f2_.NWE ||
                anchor == FTComponent._c87_._f13f2_.NEW || anchor == FTComponent._c87_._f13f2_.WES || anchor == FTComponent._c87_._f13f2_.WEN ||
                anchor == FTComponent._c87_._f13f2_.WSN || anchor == FTComponent._c87_._f13f2_.WNS || anchor == FTComponent._c87_._f13f2_.EWS ||
                anchor == FTComponent._c87_._f13f2_.EWN || anchor == FTComponent._c87_._f13f2_.ESN || anchor == FTComponent._c87_._f13f2_.ENS);
            }
        }

        public bool IsBranch
        {
            get
            {
                FTComponent._c87_._f13f2_ anchor = graphics._f89c_;
                // True only for type _e67_ with one of the four BR anchors, BRE, BRN, BRS or BRW.
                return (_f13cf_ == _c84_._f13cd_._e67_) && (anchor == FTComponent._c87_._f13f2_.BRE || anchor == FTComponent._c87_._f13f2_.BRN ||
                anchor == FTComponent._c87_._f13f2_.BRS || anchor == FTComponent._c87_._f13f2_.BRW);
            }
        }

        /// <summary>
        /// Reduces the component to one layer named "default". It moves the origin to (0, 0) and
        /// sizes the extent to the current bounds, then rebases every non-empty layer against the
        /// bounds' top-left corner. It gathers all connectors, reassigning them to this component,
        /// and copies the primitives, dropping markers and reporting duplicates. Optionally it
        /// merges collinear lines. Finally it replaces Layers with the single collected layer. The
        /// ignore flags only silence _cc4_.Error reports; duplicates are dropped from the primitive
        /// list either way.
        /// </summary>
        public void Flatten(bool ignore_double_prims, bool ignore_double_connectors, bool optimize_lines)
        {

            FTComponent s = this;
            // The bounds are read again after the origin reset, and that second result drives the
            // layer rebasing and the final extent.
            _se_ bounds = s.graphics._f11d2_();
            s.graphics.extent = bounds._fffd_;
            s.graphics.origin = new PointD(0, 0);
            bounds = s.graphics._f11d2_();

            // One table holds three kinds of keys: connector positions, the text key from
            // prim._f11d2_(0, 1, 1), and the primitives themselves. A key of one kind that equals
            // a key of another kind therefore also counts as a duplicate. The stored nr values are
            // not read back in this method.
            Hashtable drawn = new Hashtable();
            List<FTComponent._c87_._c89_._s1f_> prims = new List<FTComponent._c87_._c89_._s1f_>();
            List<_c9c_> connectors = new List<_c9c_>();
            // Counts only the non-marker primitives that are visited; connectors are stored with
            // the current value and do not advance it.
            int nr = 0; // primitive count
            foreach (FTComponent._c87_._c89_ layer in s.graphics.Layers)
            {
                // A layer where both counts are zero is skipped completely, its connectors
                // included.
                if ((layer._f1523_ > 0) || (layer._f1524_ > 0))
                {
                    // The layer's own reference point is passed relative to the bounds' top-left
                    // and then zeroed, so a later pass does not apply the same shift twice.
                    layer._f14f3_(layer.reference_x - bounds.Left, layer.reference_y - bounds.Top);
                    layer.reference_x = 0;
                    layer.reference_y = 0;

                    if (layer._f150a_ != null)
                    {
                        foreach (_c9c_ conn in layer._f150a_)
                        {
                            conn.component = s;
                            // A repeated connector position is reported unless
                            // ignore_double_connectors is set, and only the first position is
                            // recorded. The AddRange below still appends every connector of the
                            // layer, duplicates included.
                            if (drawn.ContainsKey(conn._f138f_._f1623_))
                            {
                                if (!ignore_double_connectors)
                                    _cc4_.Error("Doubly defined connector " + conn._febf_ + " at " + conn._f138f_._f1623_.ToString());
                            }
                            else
                            {
                                drawn.Add(conn._f138f_._f1623_, nr);
                            }
                        }
                        connectors.AddRange(layer._f150a_);
                    }
                    if (layer._f1523_ > 0)
                    {
                        foreach (FTComponent._c87_._c89_._s1f_ orgprim in layer._f1525_)
                        {
                            // Markers are dropped without advancing nr.
                            if (orgprim._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Marker) continue;

                            // The clone keeps the source layer's primitive untouched; for text,
                            // _f81_ and _f1440_ are then copied again directly from the original.
                            FTComponent._c87_._c89_._s1f_ prim = orgprim.Clone();

                            if (prim._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Text)
                            {
                                prim._f81_ = orgprim._f81_;
                                prim._f1440_ = orgprim._f1440_;
                                if (drawn.ContainsKey(prim._f11d2_(0, 1, 1)))
                                {
                                    if (!ignore_double_prims)
                                        _cc4_.Error("Doubly defined text " + prim.text + " at " + new PointD(prim._f31f_, prim._f32e_).ToString());
                                }
                                else
                                {
                                    drawn.Add(prim._f11d2_(0, 1, 1), nr);
                                }
                                // The same ignore_double_prims flag also silences the empty-text
                                // report; empty text is still kept if it is not a duplicate.
                                if (!ignore_double_prims && (prim.text == null || prim.text.Length < 1))
                                    _cc4_.Error("Empty text at " + new PointD(prim._f31f_, prim._f32e_).ToString());
                            }
                            // Text primitives pass this check as well, so a text can be rejected
                            // either by its text key or by equality of the primitive itself.
                            if (drawn.ContainsKey(prim))
                            {
                                if (!ignore_double_prims)
                                    _cc4_.Error("Doubly defined element " + prim._f1455_ + " at " + new PointD(prim.x1, prim.y1).ToString());
                            }
                            else
                            {
                                drawn.Add(prim, nr);
                                prims.Add(prim);
                            }
                            nr++;
                        }
                    }
                }
            }

            // When optimize_lines is false, this list goes unchanged into the new default layer.
            List<FTComponent._c87_._c89_._s1f_> layer_prims = prims;
            if (optimize_lines)
            {

                // Coordinates and thicknesses are scaled and rounded to long so that equal
                // positions compare exactly on a fixed grid; for example, x = 12.34567 becomes
                // 123457.
                double mult = 10000; 
                // Any exception during merging falls back to prims. That is the original list, or
                // the result of the last completed pass, since prims is replaced at the end of
                // each pass.
                try
                {
                    // Passes repeat until one pass leaves the primitive count unchanged, because
                    // merges made in one pass can enable further merges in the next.
                    while (true)
                    {
                        layer_prims = new List<FTComponent._c87_._c89_._s1f_>(prims.Count);

                        // h groups horizontal segments by scaled y, and v groups vertical segments
                        // by scaled x; each value is a list of _c8b_ runs on that line.
                        Hashtable h = new Hashtable();
                        Hashtable v = new Hashtable();

                        foreach (FTComponent._c87_._c89_._s1f_ prim in prims)
                        {

                            // Only lines with no cap at either end are merged; every other
                            // primitive, including capped lines, passes through unchanged.
                            if (prim._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Line && prim._f1452_ == _f17b6_.CAP_NONE && prim._f21bf_ == _f17b6_.CAP_NONE)
                            {
                                long x1 = (long)Math.Round(prim.x1 * mult);
                                long y1 = (long)Math.Round(prim.y1 * mult);
                                long x2 = (long)Math.Round(prim.x2 * mult);
                                long y2 = (long)Math.Round(prim.y2 * mult);

                                long minx = Math.Min(x1, x2);
                                long maxx = Math.Max(x1, x2);
                                long miny = Math.Min(y1, y2);
                                long maxy = Math.Max(y1, y2);

                                // A zero-length line, with both ends equal, also lands in this
                                // vertical branch.
                                if (minx == maxx) // vertical
                                {
                                    List<FTComponent._c8b_> l = (List<FTComponent._c8b_>)v[minx];
                                    if (l == null)
                                    {
                                        l = new List<FTComponent._c8b_>();
                                        v.Add(minx, l);
                                    }

                                    bool add = true;
                                    bool recheck = true;
                                    // The list is rescanned after every merge, because the widened
                                    // run may now touch further runs that were checked earlier.
                                    // Each branch breaks out of the foreach right after l.Remove,
                                    // since the list cannot be changed while it is being
                                    // enumerated.
                                    while (recheck)
                                    {
                                        recheck = false;
                                        foreach (FTComponent._c8b_ vert in l)
                                        {
                                            // Runs merge only when the scaled thickness and the
                                            // style are equal and _cc1_._f1857_ accepts the two
                                            // colors.
                                            if ((long)Math.Round(prim.thickness * mult) == vert._f156d_ && prim.style == vert.style && _cc1_._f1857_(prim.color, vert.color))
                                            {
                                                // The new line lies inside an existing run, for
                                                // example 20..50 within 0..100, so it is discarded.
                                                if (miny >= vert._ffef_ && maxy <= vert.end)
                                                {
                                                    // do nothing
                                                    add = false;
                                                    break;
                                                }

                                                // Overlap at the run's end: existing 0..100 and new
                                                // 50..150 become 0..150. Touching ends also qualify,
                                                // because the tests include equality, so 0..100 and
                                                // 100..200 join into 0..200.
                                                if (miny >= vert._ffef_ && miny <= vert.end && maxy >= vert.end)
                                                {
                                                    // extend vert, recheck
                                                    l.Remove(vert);
                                                    miny = vert._ffef_;
                                                    recheck = true;
                                                    break;
                                                }

                                                // Mirror case at the run's start: existing 50..150
                                                // and new 0..100 become 0..150.
                                                if (miny <= vert._ffef_ && maxy >= vert._ffef_ && maxy <= vert.end)
                                                {
                                                    // extend vert, recheck
                                                    l.Remove(vert);
                                                    maxy = vert.end;
                                                    recheck = true;
                                                    break;
                                                }

                                                // The new line covers the whole run, for example
                                                // 0..200 over 50..100, so the old run is removed and
                                                // the new range is kept.
                                                if (miny <= vert._ffef_ && maxy >= vert.end)
                                                {
                                                    // swallow, recheck
                                                    l.Remove(vert);
                                                    recheck = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // The possibly widened range is stored as one run, so every
                                    // overlapping or touching run is replaced by a single entry.
                                    if (add)
                                        l.Add(new FTComponent._c8b_(miny, maxy, (long)Math.Round(prim.thickness * mult), prim.color, prim.style));
                                }
                                else if (miny == maxy) // horizontal
                                {
                                    // Same merging rules as the vertical case, applied along x for
                                    // lines with a constant scaled y.
                                    List<FTComponent._c8b_> l = (List<FTComponent._c8b_>)h[miny];
                                    if (l == null)
                                    {
                                        l = new List<FTComponent._c8b_>();
                                        h.Add(miny, l);
                                    }

                                    bool add = true;
                                    bool recheck = true;
                                    while (recheck)
                                    {
                                        recheck = false;
                                        foreach (FTComponent._c8b_ hor in l)
                                        {
                                            if ((long)Math.Round(prim.thickness * mult) == hor._f156d_ && prim.style == hor.style && _cc1_._f1857_(prim.color, hor.color))
                                            {
                                                if (minx >= hor._ffef_ && maxx <= hor.end)
                                                {
                                                    // do nothing
                                                    add = false;
                                                    break;
                                                }

                                                if (minx >= hor._ffef_ && minx <= hor.end && maxx >= hor.end)
                                                {
                                                    // extend hor, recheck
                                                    l.Remove(hor);
                                                    minx = hor._ffef_;
                                                    recheck = true;
                                                    break;
                                                }

                                                if (minx <= hor._ffef_ && maxx >= hor._ffef_ && maxx <= hor.end)
                                                {
                                                    // extend hor, recheck
                                                    l.Remove(hor);
                                                    maxx = hor.end;
                                                    recheck = true;
                                                    break;
                                                }

                                                if (minx <= hor._ffef_ && maxx >= hor.end)
                                                {
                                                    // swallow, recheck
                                                    l.Remove(hor);
                                                    recheck = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (add)
                                        l.Add(new FTComponent._c8b_(minx, maxx, (long)Math.Round(prim.thickness * mult), prim.color, prim.style));
                                }
                                else
                                {
                                    // Diagonal uncapped lines cannot be merged and are kept as
                                    // they are.
                                    layer_prims.Add(prim);
                                }
                            }
                            else
                            {
                                layer_prims.Add(prim);
                            }
                        }

                        // copy optimized lines to new layer
                        foreach (long x1 in v.Keys)
                        {
                            // Each merged run becomes one new line. Coordinates and thickness are
                            // divided by mult again, so 1234567 returns as 123.4567; the caps stay
                            // none.
                            List<FTComponent._c8b_> l = (List<FTComponent._c8b_>)v[x1];
                            foreach (FTComponent._c8b_ vert in l)
                            {
                                FTComponent._c87_._c89_._s1f_ prim = new FTComponent._c87_._c89_._s1f_();
                                prim.AddLine(x1 / mult, vert._ffef_ / mult, x1 / mult, vert.end / mult, vert._f156d_ / mult,
                                                        vert.color, vert.style, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                                layer_prims.Add(prim);
                            }
                        }

                        foreach (long y1 in h.Keys)
                        {
                            List<FTComponent._c8b_> l = (List<FTComponent._c8b_>)h[y1];

                            foreach (FTComponent._c8b_ hor in l)
                            {
                                FTComponent._c87_._c89_._s1f_ prim = new FTComponent._c87_._c89_._s1f_();
                                prim.AddLine(hor._ffef_ / mult, y1 / mult, hor.end / mult, y1 / mult, hor._f156d_ / mult,
                                                        hor.color, hor.style, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);

                                layer_prims.Add(prim);
                            }
                        }

                        // Each merge lowers the count, so an equal count means the last pass
                        // changed nothing and the loop ends.
                        if (layer_prims.Count == prims.Count) break;
                        else prims = layer_prims;
                    }
                }
                catch
                {
                    layer_prims = prims;
                }
            }
            // The absolute size is used so the extent is never negative, whatever the sign of the
            // bounds' size.
            s.graphics.extent = new _sd_(Math.Abs(bounds._fffd_.Width), Math.Abs(bounds._fffd_.Height));
            // Clearing Layers before _f1404_("default") leaves exactly the layer that the next two
            // lines fill with the primitives and connectors.
            s.graphics.Layers = null;
            s.graphics._f1404_("default");
            s.graphics.Layers[0]._f1529_(layer_prims);
            s.graphics.Layers[0]._f150a_ = connectors.ToArray();

            bounds = s.graphics._f11d2_();
        }
        #endregion
        /// <summary>
        /// Registers the component under its ID and the containing circuit under the negated ID,
        /// then lets each connector and each _c90_ entry of _f15bd_ add its own entries. Connectors
        /// receive the circuit, while _c90_ entries receive this component. Hashtable.Add throws on
        /// an existing key, so registering the same component twice fails.
        /// </summary>
        public void AddToCircuitItems(Hashtable circ_items, _c64_ containing_circ)
        {
            circ_items.Add(this.ID, this);
            circ_items.Add(-this.ID, containing_circ);
            foreach (_c9c_ prim in this)
            {
                prim._f109e_(circ_items, containing_circ);
            }
            foreach (FTComponent._c90_ s in _f15bd_)
            {
                s._f109e_(circ_items, this);
            }
        }
        #region 3S
        /// <summary>
        /// Only when frame_info._f15c8_ is set does the frame type select one of the first three
        /// flags or the free-input flag. An unrecognised type is reported through _cc4_.Error and
        /// then falls through to do_frame_free_input, which is also the result when the check is
        /// disabled.
        /// </summary>
        public bool component_frame(bool do_frame_fluidic, bool do_frame_electric, bool do_frame_user_defined, bool do_frame_free_input)
        {
            if (frame_info._f15c8_)
            {
                if (frame_info._f15c7_ == FTComponent._f15be_._e8f_) return do_frame_fluidic;
                else if (FTComponent._f15be_.Electric == frame_info._f15c7_) return do_frame_electric;
                else if (frame_info._f15c7_ == FTComponent._f15be_._e90_) return do_frame_user_defined;
                else if (frame_info._f15c7_ == FTComponent._f15be_.No_frame) return do_frame_free_input;
                else _cc4_.Error(" unknown pcs type");
            }
            return do_frame_free_input;
        }

        /// <summary>
        /// Passes the format's four flags in the fluidic, electric, user-defined and free-input
        /// order that the overload above expects.
        /// </summary>
        public bool component_frame(DesignationFormat fmt)
        {
            return component_frame(fmt._f907_, fmt._f908_, fmt._f974_, fmt._f975_);
        }
        #endregion
        public void highlight()
        {
            graphics.state = FTComponent._c87_.State.Selected;
        }
        /// <summary>
        /// Delegates the whole move to _f15ab_ with this component, the displacement, a zero third
        /// value, the reference point, and two true flags.
        /// </summary>
        public void move(double dx, double dy, double init_x, double init_y, bool mirror_owned_text)
        {
            _f15ab_(this, dx, dy, 0, init_x, init_y, true, true);
        }
        /// <summary>
        /// Finds the rotation to use for text and folds it into the range that reads upright. An
        /// owner that is an FTComponent must be of type _e71_, otherwise 0 is returned; an owner
        /// that is a connector supplies the rotation of its component. The normalization adds 360
        /// until the value is not negative, then subtracts 180 if it lies strictly between 90 and
        /// 270. For example, 200 gives 20, -45 gives 315, and 90 or 270 stay unchanged. Values of
        /// 360 or more are not reduced here, so 450 is returned unchanged.
        /// </summary>
        public double TextRotation(double deg)
        {
            try
            {
                // for element parts
                if (owner != null && owner is FTComponent)
                {
                    if (owner._f13cf_ != _c84_._f13cd_._e71_) return 0;

                    FTComponent comp = (FTComponent)this.owner;
                    deg = comp.graphics.rotation;
                }
                if (owner != null && owner is _c9c_)
                {
                    // for text fields of elements, return parent rotation
                    _c9c_ c = owner as _c9c_;
                    FTComponent comp = c.component;
                    if (comp != null)
                    {
                        deg = comp.graphics.rotation;
                    }
                }

                while (deg < 0)
                    deg += 360;
                if (deg > 90 && deg < 270)
                    deg -= 180; // for text
            }
            catch
            {
                // On an exception, the value reached so far is returned as it is.
                return deg;
            }
            return deg;
        }

        /// <summary>
        /// Rotates the component's center about the pivot (init_x, init_y) through _c84_._f13d4_,
        /// where the call with 1 gives the new x and the call with 0 gives the new y. The origin is
        /// then set back by half the extent so the extent stays centered on the rotated point.
        /// </summary>
        public void rotate(double deg, double init_x, double init_y, bool rotate_owned_text)
        {
            double tx = _c84_._f13d4_(1, deg,
				graphics.origin.X + graphics.extent.Width / 2 - init_x,
				graphics.origin.Y + graphics.extent.Height / 2 - init_y) +
                init_x -
				graphics.extent.Width / 2;
            
            double ty = _c84_._f13d4_(0, deg,
				graphics.origin.X + graphics.extent.Width / 2 - init_x,
				graphics.origin.Y + graphics.extent.Height / 2 - init_y) +
                init_y -
				graphics.extent.Height / 2;


            graphics.origin.X = tx;
            graphics.origin.Y = ty;

            graphics.rotation += deg;

            // Owned text, meaning text with an owner or a child of a text module, is kept readable
            // through TextRotation unless rotate_owned_text asks to rotate it freely.
            if ((graphics._f1562_ != null) && !rotate_owned_text && ((owner != null) || ((parent != null) && parent.is_text_module)))
            {
                graphics.rotation = TextRotation(graphics.rotation);
            }

            // Only values of 360 or more are reduced here; for example, 350 plus 30 becomes 20.
            // Negative rotations are left as they are.
            while (graphics.rotation >= 360)
                graphics.rotation -= 360;

            // Children turn by the same angle about the same pivot, and always with
            // rotate_owned_text false, so owned texts below the top component are always
            // normalized.
            if (children != null)
                foreach (FTComponent t in children)
                {
                    t.rotate(deg, init_x, init_y, false);
                }
        }

        /// <summary>
        /// Copies a localization record into Text. Each entry is written with _f137a_ as key, label
        /// translated through _c5b_._f105f_ for lang, value and an empty last argument. Part
        /// number, type and the _faef_, _faec_, _faed_ and _faee_ values are always written; the
        /// other entries depend on the record or on fill_price.
        /// </summary>
        public void FillFromLocalization(_cda_._cdd_ loc, string lang, bool fill_price) // fill from pn_info and document.pds_localisation
        {
            FTComponent txt = this;

            txt.Text._f9e5_ = loc._f15f1_;
            txt.Text.part_nr = loc._f1b2c_;
            txt.Text._f137a_(_cbf_._f1808_, _c5b_._f105f_(_cbf_._f1808_, lang), loc._f1b2c_, "");
            // Written only when the list holds exactly one entry; a null list, an empty list or
            // several entries leave this field out.
            if (loc._f6f0_ != null && loc._f6f0_.Count == 1)
            {
                txt.Text._f137a_(_cbf_._f1809_, _c5b_._f105f_(_cbf_._f1809_, lang), loc._f6f0_[0].ToString(), "");
            }
            if (loc.sym != null && loc.sym.Length > 0)
            {
                txt.Text._f137a_(_cbf_._f1807_, _c5b_._f105f_(_cbf_._f1807_, lang), loc.sym, "");
            }
            // The amount of items is written only when _fae6_ is false.
            if (!loc._fae6_)
            {
                txt.Text._f137a_("~DKIAmountOfItems", _c5b_._f105f_("~DKIAmountOfItems", lang), loc.count.ToString(), "");
            }
            if (loc._fae4_ != null && loc._fae4_.Length > 0)
            {
                txt.Text._f137a_(_cbf_._f1812_, _c5b_._f105f_(_cbf_._f1812_, lang), loc._fae4_, "");
            }
            // The price text comes from _cc2_.Price, which also receives the translated
            // "~DKIOnRequest" label.
            if (fill_price)
            {
                txt.Text._f137a_(_cbf_._f1818_, _c5b_._f105f_(_cbf_._f1818_, lang), _cc2_.Price(loc._f1b2e_, _c5b_._f105f_("~DKIOnRequest", lang)), "");
            }
            txt.Text._f137a_(_cbf_._f180a_, _c5b_._f105f_(_cbf_._f180a_, lang), loc.type, "");
            txt.Text._f137a_(_cbf_._f180e_, _c5b_._f105f_(_cbf_._f180e_, lang), loc._faef_.ToString(), "");
            txt.Text._f137a_(_cbf_._f180f_, _c5b_._f105f_(_cbf_._f180f_, lang), loc._faec_, "");
            txt.Text._f137a_(_cbf_._f1810_, _c5b_._f105f_(_cbf_._f1810_, lang), loc._faed_, "");
            txt.Text._f137a_(_cbf_._f1811_, _c5b_._f105f_(_cbf_._f1811_, lang), loc._faee_, "");
            if (loc._f801_ != null && loc._f801_.Length > 0)
            {
                txt.Text._f137a_(_cbf_._f1814_, _c5b_._f105f_(_cbf_._f1814_, lang), loc._f801_, "");
            }

            // _f9e5_ was copied from loc._f15f1_ at the start, so this runs only when the record
            // had no such value; the call then goes to this component's own _f137a_, not to Text.
            if (txt.Text._f9e5_ == null)
                _f137a_(_cbf_._f1805_, "Zallevia", "");

        }

        /// <summary>
        /// Calls _f1426_ on every graphics layer and then on the text graphic when one exists.
        /// </summary>
        public void UpdateLayers()
        {

            foreach (FTComponent._c87_._c89_ layer in graphics.Layers)
                layer._f1426_();
            if (graphics._f1562_ != null)
                graphics._f1562_._f1426_();
            
        }

        /// <summary>
        /// Default placement: the middle of the bounds along x, the far y edge, 10 units further
        /// along y, and moved further along y when blocked.
        /// </summary>
        public PointD DesignationPosition()
        {
            return DesignationPosition(0.5, 1, 0, 10, 0, +1);
        }
        /// <summary>
        /// Adds 1 for each flagged connector whose origin Y is below m and subtracts 1 for each one
        /// at or above m, then adds the results of all descendants. A negative total means more
        /// flagged connectors lie on the far side of the midline.
        /// </summary>
        int number_of_inputs(double m)
        {
            int o = 0;
            foreach (_c9c_ conn in this)
            {
                if (conn._f162b_)
                {
                    if (conn.Origin.Y < m)
                        o += 1;
                    else
                        o -= 1;
                }
            }
            if (children != null)
                foreach (FTComponent c in children)
                    o += c.number_of_inputs(m);
            return o;
        }
        /// <summary>
        /// The midline comes from the top master's _f140b_ bounds, while the final position is
        /// computed from this component's own bounds. A negative balance selects the N placement;
        /// otherwise, or on any exception, the default placement from DesignationPosition() is
        /// used.
        /// </summary>
        public PointD AutoDesignationPosition()
        {
            try
            {
                FTComponent master = TopMaster();
                _se_ r = master.graphics._f140b_();
                double m = (r.Top + r.Bottom) / 2;
                int o = number_of_inputs(m);
                if (o < 0) return DesignationPosition(_f179e_.N);
            }
            catch
            {
            }
            return DesignationPosition();
        }

        /// <summary>
        /// Maps a named placement to start fractions, offsets and escape directions. _e9a_ and
        /// _e9c_ start at x fraction 0 with y fraction 0 or 1 and move toward smaller x. _e99_ and
        /// _e9b_ do the same at x fraction 1 and move toward larger x. N starts at the middle of
        /// the y = 0 edge, 10 units back, and moves toward smaller y. Any other value uses x
        /// fraction 0 at y fraction 0.5.
        /// </summary>
        public PointD DesignationPosition(_f179e_ position)
        {
            if (position == _f179e_._e9a_)
                return DesignationPosition(0, 0, -15, 0, -1, 0);
            if (position == _f179e_._e9c_)
                return DesignationPosition(0, 1, -15, 0, -1, 0);
            if (position == _f179e_._e99_)
                return DesignationPosition(1, 0, +15, 0, +1, 0);
            if (position == _f179e_._e9b_)
                return DesignationPosition(1, 1, +15, 0, +1, 0);
            if (position == _f179e_.N)
                return DesignationPosition(0.5, 0, 0, -10, 0, -1);
            return DesignationPosition(0, 0.5, -15, 0, -1, 0);
        }
        /// <summary>
        /// Starts at the bounds position given by the fractions plus the offsets, then repeatedly
        /// tests a 100 by 20 probe rectangle there. The obstacles are circuit_origin and the
        /// _f1595_ component of each _c90_ in _f15bd_. On a hit the point jumps past that
        /// obstacle's edge in the dx/dy direction, adding the offset again, and the test repeats.
        /// With dx and dy both zero the point never moves, so a blocked start runs until the pass
        /// limit.
        /// </summary>
        public PointD DesignationPosition(double x_start, double y_start, double offset_x, double offset_y, int dx, int dy)
        {
            _se_ bounds = graphics._f11d2_();
            double tx = bounds.X + (bounds.Width) * x_start + offset_x;
            double ty = bounds.Y + (bounds.Height) * y_start + offset_y;

            bool nof = false;
            int nr=0;

            while (!nof)
            {
                // At most 101 passes run; if the point is still blocked after that, it is returned
                // anyway.
                if (nr++ > 100) break;

                nof = true;
                // The probe extends away from the anchor side: with x_start 0.5 and tx 60 it spans
                // x 10..110. With 0 it ends at tx, and with 1 it starts at tx. When dy is negative
                // it is shifted back by its width, 100, rather than by its height.
                _se_ q = new _se_(tx-(100*(1-x_start)), ty, 100, 20);
                if (dy < 0) q.Offset(0, -q.Width);

                // check vs circuit origin
                if (circuit_origin != null)
                {
                    _se_ c = circuit_origin.graphics._f11d2_();
                    if (c.IntersectsWith(q)) {
                        if (dx > 0)
                        {
                            tx = c.X + c.Width + offset_x;
                        }
                        else if (dx < 0)
                        {
                            tx = c.X + offset_x;
                        }
                        if (dy > 0)
                        {
                            ty = c.Y + c.Height + offset_y;
                        }
                        else if (dy < 0)
                        {
                            ty = c.Y + offset_y;
                        }
                        nof = false;
                    }
                }
                // check vs connectors of circuit origin

                
                    foreach (FTComponent._c90_ s in _f15bd_)
                    {
                        if (s._f1595_ != null)
                        {
                            _se_ c = s._f1595_.graphics._f11d2_();
                            if (c.IntersectsWith(q)) {
                                if (dx > 0)
                                {
                                    tx = c.X + c.Width + offset_x;
                                }
                                else if (dx < 0)
                                {
                                    tx = c.X + offset_x;
                                }
                                if (dy > 0)
                                {
                                    ty = c.Y + c.Height + offset_y;
                                }
                                else if (dy < 0)
                                {
                                    ty = c.Y + offset_y;
                                }
                                nof = false;
                            }
                        }
                    }
            }
            return new PointD(tx, ty);
        }
        /// <summary>
        /// Returns the default placement with both anchors centered; text_size and con_designation
        /// are returned as they were passed in.
        /// </summary>
        public PointD DesignationPosition(_c9c_ con, out FTComponent._c87_._f13ee_ anchor_hor, out FTComponent._c87_._f13ef_ anchor_ver,
                               ref double text_size, ref string con_designation,
                               bool consider_exceptions)
        {
            anchor_hor = FTComponent._c87_._f13ee_.Center;
            anchor_ver = FTComponent._c87_._f13ef_.Center;

                    return DesignationPosition();
        }

        #region helper to retrieve text containers
        /// <summary>
        /// Searches depth-first, checking this component's own text before its children and
        /// returning the first match. A text flagged by _f1435_ whose first _f142b_ entry is
        /// "Target" or ends with either _cbf_ suffix matches a target search, and exactly
        /// "Reference" matches a reference search. Only when no descendant matches does a text
        /// module with exactly three children fall back to child 1 as reference and child 2 as
        /// target, provided both have text. Otherwise the result is null.
        /// </summary>
        private FTComponent find_text_container(bool get_target)
        {
            if (graphics._f1562_ != null && graphics._f1562_._f1435_ && graphics._f1562_._f142b_ != null && graphics._f1562_._f142b_.Length > 0)
            {
                if (get_target &&
                        (graphics._f1562_._f142b_[0] == "Target" ||
                                graphics._f1562_._f142b_[0].EndsWith(_cbf_._f1820_) ||
                                graphics._f1562_._f142b_[0].EndsWith(_cbf_._f1822_)
                        ))
                {
                    return this;
                }
                if (!get_target && graphics._f1562_._f142b_[0] == "Reference")
                {
                    return this;
                }
            }
            if (children != null && children.Count > 0)
            {
                foreach (FTComponent f in children)
                {
                    FTComponent c = f.find_text_container(get_target);
                    if (c != null)
                        return c;
                }
                if (is_text_module && children.Count == 3)
                {
                    FTComponent c = children[1];
                    FTComponent t = children[2];
                    if (c.graphics._f1562_ != null && t.graphics._f1562_ != null)
                    {
                        if (!get_target)
                            return c;
                        return t;

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// return the compont for the reference resp. taget text
        /// written for CDS electror module representation
        /// </summary>
        public FTComponent ReferenceTextComponent()
        {
            return find_text_container(false);
        }
        /// <summary>
        /// return the compont for the reference resp. taget text
        /// written for CDS electror module representation
        /// </summary>
        public FTComponent TargetTextComponent()
        {
            return find_text_container(true);
        }
        #endregion
        /// <summary>
        /// The result is offset by 5 in both axes: connectors at (0, 0) and (20, 10) give a
        /// rectangle at (5, 5) with size 20 by 10. With no connectors the sentinel values remain,
        /// giving (1005, 1005) with width and height -2000.
        /// </summary>
        public _se_ ConnectorBounds()
        {
            double x1 = 1000;
            double y1 = 1000;
            double x2 = -1000;
            double y2 = -1000;
            foreach (_c9c_ conn in this)
            {
                if (conn.Origin.X < x1) x1 = conn.Origin.X;
                if (conn.Origin.X > x2) x2 = conn.Origin.X;
                if (conn.Origin.Y < y1) y1 = conn.Origin.Y;
                if (conn.Origin.Y > y2) y2 = conn.Origin.Y;
            }
            return new _se_(x1 + 5, y1 + 5, x2 - x1, y2 - y1);
        }

        #region helper
        /// <summary>
        /// True for any non-group component with a children list, even if the list is empty.
        /// </summary>
        public bool IsGroupMaster
        {
            get { return children != null && !is_group; }
        }
        public bool IsNormalText
        {
            get
            {
                return graphics._f1562_ != null && graphics._f1562_._f1434_ == FTComponent._c87_._c88_._f1433_.Normal;
            }
        }
        public bool IsConnectorText
        {
            get
            {
                return graphics._f1562_ != null && graphics._f1562_._f1434_ == FTComponent._c87_._c88_._f1433_._e81_;
            }
        }
        /// <summary>
        /// Covers both text kinds: Normal, and _e81_, the kind that CreateConnectorDesignations
        /// gives to connector texts.
        /// </summary>
        public bool IsLabelText
        {
            get
            {
                return graphics._f1562_ != null && (graphics._f1562_._f1434_ == FTComponent._c87_._c88_._f1433_.Normal || graphics._f1562_._f1434_ == FTComponent._c87_._c88_._f1433_._e81_);
            }
        }
        /// <summary>
        /// Return topmost master if this is child, or this if already master.
        /// </summary>
        public FTComponent TopMaster()
        {


            // try find master
            if (parent == null)
                return this;
            else
                return parent.TopMaster();

        }
        /// <summary>
        /// Walks up to the root and remembers the highest ancestor marked is_group. If no ancestor
        /// is a group, the component passed in, which is this one, is returned.
        /// </summary>
        private FTComponent TopGroup(FTComponent comp)
        {
            if (parent == null)
                return comp;
            else
            {
                if (parent.is_group)
                    comp = parent;
                return parent.TopGroup(comp);
            }
        }
        /// <summary>
        /// If this is no child, return this. If this is a child, return topmost master
        /// </summary>
        public FTComponent TopGroup()
        {
            return TopGroup(this);
        }
        /// <summary>
        /// A non-group component with children is editable when any leaf child sits on a layer from
        /// 0 to 255 whose entry is null or editable, or when any child with children is editable
        /// itself. A child group counts as editable at once, because the recursive call returns
        /// true for groups. Leaf children with layers outside 0..255 are ignored, and layers must
        /// be long enough for every index in use. Components without children, and groups, are
        /// always editable.
        /// </summary>
        public bool IsEditable(_c64_._c66_[] layers)
        {
            if (children != null && children.Count > 0 && !is_group)
            {

                bool update = false;
                foreach (FTComponent c in children)
                {
                    if (c.children != null && c.children.Count > 0)
                    {
                        if (c.IsEditable(layers))
                        {
                            update = true;// no need for deeper scans
                            break;
                        }
                        continue;
                    }
                    // Checked only for leaf children, since children that have their own children
                    // are handled by the recursive branch above.
                    int layer = c.graphics.layer;
                    if ((layer >= 0) && (layer <= 255) &&
                        ((layers[layer] == null) || layers[layer].editable))
                    {
                        update = true;
                        break;
                    }
                }
                return update;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// True as soon as any ancestor is a group; a component without a parent is never a child.
        /// </summary>
        public bool is_child
        {
            get
            {
                if (parent == null) return false;
                if (parent.is_group) return true;
                return parent.is_child;
            }
        }
        /// <summary>
        /// Turns child c by d and places its center on the vector from c's center to this
        /// component's center, rotated by this component's negative rotation. The recursion stays
        /// on this, so grandchildren are also positioned around this component's center and
        /// rotation, not their parent's.
        /// </summary>
        void rotate_child(FTComponent c, double d)
        {
            double x = this.graphics.origin.X + this.graphics.extent.Width / 2;
            double y = this.graphics.origin.Y + this.graphics.extent.Height / 2;

            double tx = c.graphics.origin.X + c.graphics.extent.Width / 2;
            double dx = x - tx;
            double ty = c.graphics.origin.Y + c.graphics.extent.Height / 2;
            double dy = y - ty;

            double ddx = _c84_._f13d4_(1, -this.graphics.rotation, dx, dy);
            double ddy = _c84_._f13d4_(0, -this.graphics.rotation, dx, dy);

            c.graphics.rotation += d;
            c.graphics.origin.X = x - ddx - c.graphics.extent.Width / 2;
            c.graphics.origin.Y = y - ddy - c.graphics.extent.Height / 2;

            if (c.children != null)
                foreach (FTComponent t in c.children)
                {
                    rotate_child(t, d);
                }
        }
    }
}
