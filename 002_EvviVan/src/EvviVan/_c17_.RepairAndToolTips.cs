/*
 * Supports the circuit drawing form with repair menus, component selection, status text, label
 * placement, line rerouting and hover tips. A repair menu is built for a defective object, and
 * each clickable entry carries the object and the chosen code in its Tag for the click handler.
 * Other methods add connected components to a list, show the cursor position in the status line,
 * and move a component label along a line. Obstacle rectangles are gathered around connectors and
 * passed to line rerouting, and a timer opens and later closes a tooltip panel. Most methods catch
 * every exception and then return false or leave things as they are.
 */
namespace EvviVan {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using GalriVia;

    public partial class _c17_ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Entfernt ein fehlerhaftes Bauteil aus einer Schaltung
        /// Rückgabe ist true wenn das Bauteil korrekt gelöscht wurde.
        /// </summary>
        public bool _f450_() {
            // Only an object whose _f26c6_ is _e13c_ is removed from _f288_.Components. A null
            // _f2b9_, any other type, or an exception during removal all give false.
            try {
                if (_f2b9_ != null && _f2b9_._f26c6_ == FTObject.ObjectType._e13c_) {
                    _f288_.Components.Remove(_f2b9_);
                    return true;
                }
            } catch {}
            return false;
        }

        /// Verbindungen an einem Fehlerhafte Objekt(tube/Component-Pin) neu abriegeln bzw löschen
        public bool _f453_(FTObject obj, int _f451_, string[] _f25_, int[] _f1667_)
        {
            try {
                // Entries from the previous call are cleared first, so they don't pile up when the
                // menu is opened again.
                contextMenuRepair.Items.Clear();
                string prefix = "";
                if (obj is FTComponent)
                    prefix = ((FTComponent)obj).designation;
                else if (obj is FTLine)
                    prefix = ((FTLine)obj).designation;
                // For example, a designation "R1" gives the prefix "R1 : ". An empty designation,
                // or an object that is neither a component nor a line, gets no prefix.
                if (!String.IsNullOrEmpty(prefix))
                    prefix += " : ";
                // Index 0 only produces the disabled bold header and a separator, so _f25_[0] and
                // _f1667_[0] are never read. Three texts give a header and two clickable items.
                // _f1667_ must be at least as long as _f25_, or the exception makes the method
                // return false.
                for (int j=0; j < _f25_.Length; j++) {
                    ToolStripMenuItem mnu = new ToolStripMenuItem();
                    if (j == 0) {
                        mnu.Text = prefix + GalriVia.SharedResources.TransProg("~SelectSuspectedDefect");
                        mnu.Font = new System.Drawing.Font(contextMenuRepair.Font, FontStyle.Bold);
                        mnu.Enabled = false;
                        contextMenuRepair.Items.Add(mnu);
                        contextMenuRepair.Items.Add(new ToolStripSeparator());
                    } else {
                        mnu.Text = GalriVia.SharedResources.TransProg(_f25_[j], true);
                        // The tag records the object, the _f451_ value and the code for this
                        // entry, so one shared handler can tell the entries apart.
                        _s1_ tag = new _s1_();
                        tag.obj = obj;
                        tag._f451_ = _f451_;
                        tag._f452_ = _f1667_[j];
                        mnu.Tag = tag;
                        // Each item's Click goes to _f5a3_, which receives that item, and its Tag,
                        // as the sender.
                        mnu.Click += _f5a3_;
                        contextMenuRepair.Items.Add(mnu);
                    }
                }
                contextMenuRepair.Show(this, DrawPanel.PointToClient(Cursor.Position));

            } catch {
                return(false);
            }
            return(true);
        }

        /// <summary>
        /// Appends to the list the components reached through connectors whose partner component is
        /// already in the list: the line's _f2645_ and the _f2a30_ of each attribute on the line.
        /// </summary>
        static void _f454_(FTCircuit._cee_<FTComponent> list) {
            try {
                // The dictionary is used as an ID set built from the original members only.
                // Components added by this call are not expanded, so the search goes one level
                // deep.
                Dictionary<long,bool> ids = new Dictionary<long,bool>(list.Count);
                foreach (FTComponent c in list)
                    ids[c.ID] = true;
                // Alle abhängigen Tubes und ConnectedComps hinzufügen:
                List<FTComponent> neu = new List<FTComponent>();
                foreach (FTComponent c in list) {
                    foreach (FTConnector conn in c) {
                        if (conn.line == null || conn.connection == null || conn.connection.component == null || !ids.ContainsKey(conn.connection.component.ID))
                            continue;  // ist nicht an einem Listenelement angeschlossen
                        if (conn.line._f2645_ != null && !ids.ContainsKey(conn.line._f2645_.ID))
                            neu.Add(conn.line._f2645_);
                        if (conn.line._f2ae9_ != null) {
                            foreach (FTComponent.ComponentAttribute atr in conn.line._f2ae9_)
                                if (atr._f2a30_ != null && !ids.ContainsKey(atr._f2a30_.ID))
                                    neu.Add(atr._f2a30_);
                        }
                    }
                }
                // New entries are collected in neu and appended only after both loops, so the list
                // is not changed while it is being enumerated.
                list.AddRange(neu);
            } catch {
            }
        }

        /// <summary>
        /// Writes the cursor position to the status line in the chosen length unit.
        /// </summary>
        void _f456_() {      // ändert den Statustext auf Position der Maus in der eingestellten Längeneinheit
            try {
                // Nothing is written while _f203a_ is set to anything other than None.
                if (_f288_._f203a_ != GalriVia.FTCircuit._f2039_.None)
                    return;
                // The stored point _f29a_ is the default. The current _f29e_ mode replaces it with
                // draw_point2, 3 or 4.
                double x = _f29a_.X, y = _f29a_.Y;
                if (_f29e_ == _f298_._e30_) {
                    x = draw_point2.X; y = draw_point2.Y;
                } else if (_f29e_ == _f298_._e31_) {
                    x = draw_point3.X; y = draw_point3.Y;
                } else if (_f29e_ == _f298_._e32_) {
                    x = draw_point4.X; y = draw_point4.Y;
                }
                // When FTCompare._f2fe1_ accepts the chosen point, the live mouse position is used
                // instead. Its client pixels minus the origin _f2fb_ are divided by zoom, so mouse
                // X 250, origin X 50 and zoom 2 give X = 100.
                if (FTCompare._f2fe1_(new PointD(x, y))) {
                    Point origin = _f2fb_;
                    Point mouse = DrawPanel.PointToClient(Cursor.Position);
                    x = (mouse.X - origin.X) / zoom;
                    y = (mouse.Y - origin.Y) / zoom;
                }
                FTUnitLength unit = ParentWnd._f11e2_._f1119_;
                if(unit == FTUnitLength.Unit_Modul) unit = FTUnitLength.Unit_mm;    // Keine Modulanzeige als Zeilenstatus
                // Both values get three decimals, each followed by the unit text, using the _f3a_
                // format provider.
                string text = String.Format(_f3a_, "X={0:F3} {2}  Y={1:F3} {2}", FTConvert._f3003_(x, unit),
                    FTConvert._f3003_(y, unit),FTConvert.GetUnitLengthStr(unit));
                ParentWnd._f1355_(text);
            } catch {}
        }

        // Verschiebt den Label-Text eines Bauteils in Abhängigkeit von den vorgegebenen x- und y-Abständen und dem von der Maus selektierten Bauteil.
        void _f458_(double dx, double dy, FTComponent attrib_obj) {
            // The label centre is _f2720_ plus half of the _f2721_ size. The mouse-side
            // half-segment found for it decides which axis the label may move on.
            try {
                // Mittelpunkt des Labels:
                PointD labelmid = new PointD(attrib_obj.GraphProps._f2720_);
                labelmid.Offset(attrib_obj.GraphProps._f2721_.Width / 2, attrib_obj.GraphProps._f2721_.Height / 2);
                // Halbsegment des Labels, auf das die Maus zeigt:
                GalriVia._s17_ labelhalfsegs = FTLine._f268f_(labelmid, _f2af_._f268e_());
                // A degenerate half-segment, with both ends equal under _f2c54_, leaves the label
                // where it is.
                if (!FTCompare._f2c54_(labelhalfsegs.p1, labelhalfsegs.p2)) {
                    // Pruefung, ob das Halbsegment, auf das die Maus zeigt, horizontal verlaeuft
                    // falls ja, werden nur noch Bewegungen auf der y-Achse zugelassen, wenn nicht,
                    // werden nur noch Bewegungen auf der x-Achse zugelassen:
                    GalriVia._s17_ seg = _f2af_._f2692_(_f2b5_);
                    // The new Y is _f2720_.Y plus dy, not the current origin plus dy. The X
                    // coordinate is kept.
                    if (seg.IsHorizontal)
                        if (FTCompare._f2c54_(labelhalfsegs.p1.X, seg.p1.X))
                            if (FTCompare._f2c54_(labelhalfsegs.p2.X, seg.p2.X)) {
                                attrib_obj.GraphProps.origin.Y = attrib_obj.GraphProps._f2720_.Y + dy;
                                return;
                            }
                    if (seg.IsVertical)
                        if (FTCompare._f2c54_(labelhalfsegs.p1.Y, seg.p1.Y))
                            if (FTCompare._f2c54_(labelhalfsegs.p2.Y, seg.p2.Y)) {
                                attrib_obj.GraphProps.origin.X = attrib_obj.GraphProps._f2720_.X + dx;
                                return;
                            }

                    // gibt es benachbarte Halbsegmente, die sich im selben Bereich wie das der Maus befinden,
                    // kann ggf. die Koordinate des Labels auf eine der beiden Seiten verschoben werden:
                    for (int i = -1; i <= 1; i+=2) {
                        // The neighbour index must be at least 1 and below the point count, so
                        // segment 0 is never used as a neighbour.
                        if (_f2b5_ + i > 0 && _f2b5_ + i < _f2af_.GraphProps.point.Count) {
                            GalriVia._s17_ neighbour = _f2af_._f2692_(_f2b5_ + i);
                            if (neighbour.IsHorizontal && FTCompare._f2c54_(labelhalfsegs.p2.Y, neighbour.p2.Y)) {
                                double lx1 = labelhalfsegs.p1.X, lx2 = labelhalfsegs.p2.X;
                                double labelMin = Math.Min(lx1 , lx2), labelMax = Math.Max(lx1 , lx2);
                                double nx1 = neighbour.p1.X, nx2 = neighbour.p2.X;
                                double segMin = Math.Min(nx1 , nx2), segMax = Math.Max(nx1 , nx2);

                                // For example, take a label half-segment from 0 to 100 with its
                                // centre at X 60, a neighbour from 0 to 40, and width 20. Then
                                // origin.X becomes 30, which puts the label centre at the
                                // neighbour's end, 40.
                                if (FTCompare._f2c54_(labelMin , segMin)) {
                                    if (labelMax > labelmid.X && segMax < labelmid.X)
                                    {
                                        attrib_obj.GraphProps.origin.X = segMax - attrib_obj.GraphProps._f2721_.Width / 2;
                                    }
                                } else if (FTCompare._f2c54_(labelMax , segMax)) {
                                    if (labelMin < labelmid.X && segMin > labelmid.X)
                                    {
                                        attrib_obj.GraphProps.origin.X = segMin - attrib_obj.GraphProps._f2721_.Width / 2;
                                    }
                                }
                            }
                            else if (neighbour.IsVertical && FTCompare._f2c54_(labelhalfsegs.p2.X, neighbour.p2.X)) {
                                double ly1 = labelhalfsegs.p1.Y, ly2 = labelhalfsegs.p2.Y;
                                double labelMin = Math.Min(ly1 , ly2), labelMax = Math.Max(ly1 , ly2);
                                double ny1 = neighbour.p1.Y, ny2 = neighbour.p2.Y;
                                double segMin = Math.Min(ny1 , ny2), segMax = Math.Max(ny1 , ny2);

                                if (FTCompare._f2c54_(labelMin , segMin)) {
                                    if (labelMax > labelmid.Y && segMax < labelmid.Y)
                                    {
                                        attrib_obj.GraphProps.origin.Y = segMax - attrib_obj.GraphProps._f2721_.Height / 2;
                                    }
                                } else if (FTCompare._f2c54_(labelMax , segMax)) {
                                    if (labelMin < labelmid.Y && segMin > labelmid.Y)
                                    {
                                        attrib_obj.GraphProps.origin.Y = segMin - attrib_obj.GraphProps._f2721_.Height / 2;
                                    }
                                }
                            }
                        }
                    }
                }
            } catch {}
        }

        /// <summary>
        /// For each connector, its line adds obstacle rectangles and is then rerouted within an
        /// area from _f288_._f24b2_.
        /// </summary>
        void _f461_(List<RectangleD> rects, List<FTConnector> connectors) {
            foreach (FTConnector connector in connectors) {
                FTConnector conn = connector;
                if (conn.line == null || conn.line.GraphProps.point == null) // An der Kante ein com-Port ohne eigene Leitung?
                    if (conn.connection != null)
                        conn = connector.connection;
                // The rectangle list only grows while it holds fewer than 200 entries. Adding
                // happens both before and after the reroute.
                if (rects != null && rects.Count < 200 && conn.line != null) conn.line._f269a_(rects);
                if (conn != null && conn.line != null && conn.line.GraphProps.point != null) {
                    conn.line._f26b0_();
                    // The group ID is that of the component's _f2a3b_, or 0 when the component or
                    // _f2a3b_ is null.
                    long groupId = conn.component != null && conn.component._f2a3b_ != null? conn.component._f2a3b_.ID : 0;
                    List<RectangleD> area = _f288_._f24b2_(conn, false, true, groupId);
                    // ParentWnd._f1354_ is passed as the status-text callback, together with the
                    // allowed area.
                    conn._f2b70_(new SetStatusTextDelegate(ParentWnd._f1354_), area);
                    conn.line._f26b0_();
                    if (rects != null && rects.Count < 200) conn.line._f269a_(rects);
                }
            }
        }

        /// <summary>"Unverschiebbarkeitsrahmen" ergänzen...</summary>
        void _f463_(FTComponent c, List<RectangleD> rects) {
            // Each connector origin adds an 18×18 rectangle with the origin 4 units inside it.
            // Origin (100,50) gives the box from (96,46) to (114,64).
            foreach (FTConnector ca in c) {
                PointD p = ca.Origin;
                RectangleD rect = new RectangleD(p.X - 4, p.Y - 4, 18, 18);
                if (rects.Count < 200) rects.Add(rect);
                FTConnector caa = ca;
                // A connector without a usable line uses its partner's line instead, if it has
                // one.
                if (caa .line == null || caa .line.GraphProps.point == null) // An der Kante ein com-Port ohne eigene Leitung?
                    if (caa .connection != null)
                        caa = ca.connection;
                if (caa != null && caa.line != null && caa.line.GraphProps.point != null)
                    caa.line._f269a_(rects);
            }
        }

        /// <summary>
        /// The timer tick builds the tooltip panel on the first call and then either shows the
        /// pending text or closes the tip.
        /// </summary>
        void _f467_(object state, EventArgs myEventArgs) {
            try {
                if (_f465_ == null) {
                    _f465_ = new Panel();
                    _f465_.AutoSize = true;
                    _f465_.BorderStyle = BorderStyle.FixedSingle;
                    _f466_ = new Label();
                    _f466_.AutoSize = true;
                    _f466_.ForeColor = Color.FromKnownColor(KnownColor.InfoText);
                    _f466_.BackColor = Color.FromKnownColor(KnownColor.Info);
                    _f465_.Controls.Add(_f466_);
                    _f466_.Dock = DockStyle.Fill;
                    // Mouse clicks on the tooltip label go to _f4db_.
                    _f466_.MouseDown += new MouseEventHandler(_f4db_);
                    _f465_.Visible = false;
                    DrawPanel.Controls.Add(_f465_);
                }
                _f465_.Hide();
                Timer t = (Timer)state;
                // The timer Tag holds the text, the display point and a fallback point. Nothing is
                // shown unless the Tag is set and ParentWnd._f1203_ maps the cursor to this form.
                if (t.Tag != null && ParentWnd._f1203_(Cursor.Position) == this) {
                    object[] tag = (object[])t.Tag;
                    string bem = (string)tag[0];
                    Point pt = (Point)tag[1];
                    Point ptC = (Point)tag[2];
                    // The panel shrinks to 10×10 before the text is set, so AutoSize can fit it to
                    // the new text.
                    _f465_.Size = new Size(10, 10);
                    _f466_.Text = bem;
                    int w = _f466_.Width;
                    int dashPos =bem.IndexOf('—');
                    // A dash at index 0 is ignored. Insertion stops once the measured width
                    // differs from w, so at least one dash is added.
                    if (dashPos > 0) {
                        while (_f466_.Width == w)
                            _f466_.Text = _f466_.Text.Insert(dashPos,"—");  // 'Geviertstrich' einsetzen zum Erweitern bei doppelter Leerzeile.
                    }
                    // With a client height of 300, pt.Y of 260 and a panel height of 20, 260 + 20
                    // + 32 exceeds 300. The panel then goes above the fallback point.
                    if (pt.Y +_f465_.Height + 32 > DrawPanel.ClientRectangle.Height) pt.Y = ptC.Y - _f465_.Height;
                    if (pt.X < 0) pt.X = 0;
                    if (pt.X + _f465_.Width + 32 > DrawPanel.ClientRectangle.Width) pt.X = DrawPanel.ClientRectangle.Width - _f465_.Width;
                    _f465_.Location = pt;
                    _f465_.Show();
                    // Clearing the Tag means the next tick, 5 seconds later, reaches _f469_ and
                    // closes the tip.
                    t.Interval = 5000;
                    t.Tag = null;
                } else _f469_();
            } catch {}
        }
        /// <summary>
        /// Stops _f464_, hides the panel and clears the Tag, so a later tick cannot show the old
        /// text again.
        /// </summary>
        public void _f469_() {
            try {
                if (_f464_ != null) {
                    _f464_.Stop();
                    if (_f465_ != null)
                        _f465_.Hide();
                    _f464_.Tag = null;
                }
            } catch {}
        }
    }
}
