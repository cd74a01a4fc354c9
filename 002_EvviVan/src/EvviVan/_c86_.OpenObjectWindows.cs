/*
 * Imports a parts list from a shopping basket into the current drawing, and opens or brings
 * forward the property and editor windows for circuit objects, connectors and lines. The import
 * reads basket rows and part lines through _cec_, lets the user pick parts in a _c73_ dialog,
 * turns the picked parts into _s8_ records with translated attributes and hands them to _f14e2_.
 * Each window opener first checks the circuit state. It then searches the shared open-window
 * collection _f10f1_ for a window of its own type whose _f5d_ matches the object ID, and activates
 * that window instead of creating a second one. If none is found, it creates the window and shows
 * it modeless or modal depending on SharedResources.ModelessDialogs. _f4ed_ is the central
 * dispatcher: it picks the right opener from the component's flags and object type, and drawing
 * windows are found or created through _f10b2_ and _f1364_.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlTypes;
using System.Drawing.Drawing2D;
using GalriVia;
using System.Xml.Serialization;

namespace EvviVan {
    /// <summary>
    /// Hauptfenster der Anwendung
    /// </summary>
    public partial class _c86_ : Form {

        /// <summary>
        /// ArtikelListe 2016
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _f1539_(object sender, EventArgs e) {
            // Any exception in the whole import is caught by the empty outer catch, so a failure
            // at any step ends the handler without a message.
            try {
                // The handler stops at once when the feature check for the product catalog returns
                // false.
                if (!SharedResources._f2517_(SharedResources._f2511_.ProductCatalog)) {
                    return;
                }
                // Artikelliste aus Warenkorb verwenden
                _cec_ imp1 = new _cec_();
                // basket stays null when _f1fe6_ returns no path, and the check below then treats
                // that exactly like an empty basket.
                List<string> basket = null;
                // The same path is read twice: once by _f1fe7_ for the basket rows, and once by
                // _f1fe9_ for the part lines below.
                string basketPath = imp1._f1fe6_();
                if (!string.IsNullOrEmpty(basketPath))
                    basket = imp1._f1fe7_(basketPath);
                // A missing or empty basket shows the translated warning and ends the import
                // before any dialog opens.
                if (basket == null || basket.Count < 1) {
                    MessageBox.Show((SharedResources.TransProg("~MessageNoShoppingBasketAvailable")), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // This test always passes here, because the previous block already returned for
                // counts below one.
                if (basket.Count > 0) {
                    _cec_ imp = new _cec_();
                    // basketParts[0] is treated as the header line that names the columns; every
                    // entry, including that header, is later scanned for matching part lines.
                    List<string> basketParts = imp._f1fe9_(basketPath);
                    if (basketParts.Count > 0) {
                        // There is one slot per basket row, but i only advances for rows with more
                        // than two columns. For example, with three rows where the middle one has
                        // only two columns, slots 0 and 1 are filled and slot 2 keeps default
                        // values when it goes into the sort and the dialog.
                        _s9_[] rs9 = new _s9_[basket.Count];
                        int i = 0;
                        foreach (string s in basket) {
                            // A fresh list is assigned to slot i before the column check, so a
                            // skipped short row's list is simply replaced when the next row reuses
                            // the same slot.
                            rs9[i].lines = new List<GalriVia._c1eb_._c1f1_>();
                            string[] columns = s.Split(new char[] {
                                '\t'
                            });
                            // Only rows with more than two tab-separated columns are used; the
                            // fifth column is read only when present, otherwise it stays empty.
                            if (columns.Length > 2) {
                                // Column 0 is the key used below to find the row's part lines;
                                // columns 1 and 3 are never read.
                                rs9[i]._f1537_ = columns[0];
                                rs9[i].descr = columns[2];
                                rs9[i]._f1538_ = columns.Length > 4 ? columns[4] : string.Empty;
                                // Artikelliste parsen
                                string[] fields = basketParts[0].Split(new char[] {
                                    '\t'
                                });
                                // The hashtable maps each header column name to its index and is
                                // rebuilt for every basket row. When a name repeats, the first
                                // index wins: a header "PARTNO_\tQUANTITY_\tPARTNO_" gives PARTNO_
                                // to 0 and QUANTITY_ to 1.
                                Hashtable ht = new Hashtable();
                                for (int index = 0; index < fields.Length; index++) {
                                    if (!ht.ContainsKey(fields[index]))
                                        ht.Add(fields[index], index);
                                }
                                // Every part line is compared against every qualifying basket row,
                                // so the work grows with rows times lines.
                                foreach (string line in basketParts) {
                                    // Parts are matched to the basket row by their first column,
                                    // which must equal the key followed by a tab.
                                    // The header line itself is also tested here.
                                    if (line.StartsWith(rs9[i]._f1537_ + "\t")) {
                                        // A part line that fails to parse, for instance a header
                                        // index past the end of a short line or a non-numeric
                                        // quantity, is dropped by the empty catch, and the other
                                        // lines of the row are still added.
                                        try {
                                            GalriVia._c1eb_._c1f1_ part = new GalriVia._c1eb_._c1f1_();
                                            String[] values = line.Split(new char[] {
                                                '\t'
                                            });
                                            // Each field is filled only when the header names its
                                            // column; otherwise the part keeps the default value
                                            // of a new _c1f1_.
                                            if (ht.ContainsKey("QUANTITY_"))
                                                part.count = uint.Parse(values[(int)ht["QUANTITY_"]]);
                                            if (ht.ContainsKey("PARTNO_"))
                                                part.partno = values[(int)ht["PARTNO_"]];
                                            // A customer entry is created only when the column
                                            // exists and its value is non-empty, and it becomes
                                            // the single element of _fbf9_.
                                            if (ht.ContainsKey("CUSTNO_") && values[(int)ht["CUSTNO_"]] != null && values[(int)ht["CUSTNO_"]].Length > 0) {
                                                part._fbf9_ = new List<GalriVia._c1eb_._c1f1_._c1f2_>(1);
                                                GalriVia._c1eb_._c1f1_._c1f2_ customer = new GalriVia._c1eb_._c1f1_._c1f2_();
                                                customer._f37f3_ = values[(int)ht["CUSTNO_"]];
                                                part._fbf9_.Add(customer);
                                            }
                                            if (ht.ContainsKey("TYPE_"))
                                                part.type = values[(int)ht["TYPE_"]];
                                            if (ht.ContainsKey("DESIGNATION_"))
                                                part._f14c9_ = values[(int)ht["DESIGNATION_"]];
                                            if (ht.ContainsKey("QUANTITYUNIT_"))
                                                part._f14cc_ = values[(int)ht["QUANTITYUNIT_"]];
                                            if (ht.ContainsKey("PRICE_PERUNIT_LIST_"))
                                                part._f37fd_ = (float)long.Parse(values[(int)ht["PRICE_PERUNIT_LIST_"]]) / 100.0f;
                                            if (ht.ContainsKey("PRICE_TOTAL_LIST_"))
                                                part._f3818_ = (float)long.Parse(values[(int)ht["PRICE_TOTAL_LIST_"]]) / 100.0f;
                                            if (ht.ContainsKey("ID1_"))
                                                part._f942_ = values[(int)ht["ID1_"]];
                                            if (ht.ContainsKey("ID2_"))
                                                part._f943_ = values[(int)ht["ID2_"]];
                                            if (ht.ContainsKey("XITEM_"))
                                                part._ffd6_ = values[(int)ht["XITEM_"]];

                                            // When _f11e2_._f10f8_ is set, the type is copied into
                                            // ID1 only if ID1 is still empty and the type is not;
                                            // an existing ID1 is never overwritten.
                                            if (_f11e2_._f10f8_ && string.IsNullOrEmpty(part._f942_) && !string.IsNullOrEmpty(part.type))
                                                part._f942_ = part.type; // *.did-DP1 in out.txt als ID1, sonst wird *.did-DP1 nicht erkannt
                                            rs9[i].lines.Add(part);
                                        } catch {
                                        }
                                    }
                                }
                                // The slot advances after all part lines are scanned, even when no
                                // line matched, so a row without parts still reaches the dialog
                                // with an empty list.
                                i++;
                            }
                        }
                        try {
                            // The rows are ordered with the _c93_ comparer; if the sort throws,
                            // the exception is ignored and the dialog receives the array in file
                            // order.
                            Array.Sort(rs9, new EvviVan._c86_._c93_());
                        } catch {
                        }

                        // The language comes from _f2141_, applied to _f1202_._f288_ with the
                        // project that _f7d6_ returns for the same object. It is used for the
                        // dialog and for every attribute label below.
                        string language = _f1202_._f288_._f2141_(_f7d6_(_f1202_._f288_));

                        // The dialog receives the parsed rows, _f806_, the language and _f11e2_;
                        // nothing is inserted unless it closes with OK.
                        _c73_ form = new _c73_(rs9, _f806_, language, _f11e2_);
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                            // A false result from _f1434_ for this language ends the import after
                            // the dialog has been confirmed.
                            if (!_f1434_(language))
                                return;
                            try {
                                // The import ends when _f10e5_ has no entry for the language; if
                                // that lookup throws, the empty catch lets the import continue.
                                if (!_f10e5_.ContainsKey(language))
                                    return;

                            }
                            catch {
                            }

                            // _ff85_ holds the parts picked in the dialog, and each element is
                            // used as a _c1f1_. A null or empty selection inserts nothing.
                            ArrayList basket_ins = form._ff85_;
                            if (basket_ins != null && basket_ins.Count > 0) {
                                List<_s8_> list = new List<_s8_>();
                                foreach (GalriVia._c1eb_._c1f1_ p in basket_ins) {
                                    try {
                                        // Each picked part becomes one _s8_ record; _f14c4_ starts
                                        // true and is cleared only by the master-data branch
                                        // further down.
                                        _s8_ cs = new _s8_();
                                        cs._f14c4_ = true;
                                        cs.part_nr = p.partno;
                                        cs.count = p.count;
                                        cs.attribs = new List<FTComponent.ComponentAttribute>();
                                        // The customer-number attribute is added only when the
                                        // part carries exactly one customer entry with a non-empty
                                        // number.
                                        if (p._fbf9_ != null && p._fbf9_.Count == 1) {
                                            GalriVia._c1eb_._c1f1_._c1f2_ customer = p._fbf9_[0];
                                            string custno = customer._f37f3_;
                                            if (custno != null && custno.Length > 0)
                                                cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f75_, SharedResources._f25b8_(FTConst._f2f75_, language), custno, ""));
                                        }
                                        // Each optional attribute is added only when its value is
                                        // non-empty. Its label is the translation of the FTConst
                                        // key in the import language, and the unit field is left
                                        // empty.
                                        string designation = p._f14c9_;
                                        if (designation != null && designation.Length > 0)
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7b_, SharedResources._f25b8_(FTConst._f2f7b_, language), designation, ""));
                                        string quantityunit = p._f14cc_;
                                        if (quantityunit != null && quantityunit.Length > 0)
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7d_, SharedResources._f25b8_(FTConst._f2f7d_, language), quantityunit, ""));
                                        string type = p.type;
                                        if (type != null && type.Length > 0)
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f76_, SharedResources._f25b8_(FTConst._f2f76_, language), type, ""));
                                        // The price attribute depends only on _f11e2_._f1115_, not
                                        // on whether a price column existed. _c1a8_.Price formats
                                        // _f37fd_ and receives the translated "~DKIOnRequest" text
                                        // as its second argument.
                                        if (_f11e2_._f1115_)
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f96_, SharedResources._f25b8_(FTConst._f2f96_, language), _c1a8_.Price(p._f37fd_, SharedResources._f25b8_("~DKIOnRequest", language)), ""));
                                        // ID1 and ID2 are stored both in the record's own fields
                                        // and as visible attributes.
                                        string id1 = p._f942_;
                                        if (id1 != null && id1.Length > 0) {
                                            cs._f942_ = id1;
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7e_, SharedResources._f25b8_(FTConst._f2f7e_, language), id1, ""));
                                        }
                                        string id2 = p._f943_;
                                        if (id2 != null && id2.Length > 0) {
                                            cs._f943_ = id2;
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7f_, SharedResources._f25b8_(FTConst._f2f7f_, language), id2, ""));
                                        }
                                        string xitem = p._ffd6_;
                                        if (xitem != null && xitem.Length > 0)
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f80_, SharedResources._f25b8_(FTConst._f2f80_, language), xitem, ""));
                                        // Artikelstammdaten suchen, partno passt zu xitem in out.txt
                                        GalriVia._c1eb_._c1f1_ sdata = _f149d_(cs.part_nr);
                                        // When _f149d_ finds master data for the part number, the
                                        // symbol name, symbol, FTP path and article number are
                                        // added. Without master data the record keeps only the
                                        // basket attributes and still goes into the list.
                                        if (sdata != null) {
                                            // Symbolname
                                            cs.sym_name = sdata.sym;
                                            // Symbol
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f73_, SharedResources._f25b8_(FTConst._f2f73_, language), sdata.sym, ""));
                                            // FTP-Pfad
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7a_, SharedResources._f25b8_(FTConst._f2f7a_, language), sdata._f380b_, ""));
                                            // ZALLEVIA-Artikelnummer
                                            cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7c_, SharedResources._f25b8_(FTConst._f2f7c_, language), sdata._f14ca_, ""));
                                            //Einmalig
                                            if (!sdata._f14c4_) {
                                                // For master data with _f14c4_ false, the picked
                                                // count is added as an "~DKIAmountOfItems" attribute
                                                // and the record's flag is cleared. Master data with
                                                // the flag set leaves the record's flag true and
                                                // adds no count attribute.
                                                cs.attribs.Add(new GalriVia.FTComponent.ComponentAttribute("~DKIAmountOfItems", SharedResources._f25b8_("~DKIAmountOfItems", language), p.count.ToString(), ""));
                                                cs._f14c4_ = false; // #1970 FluidSIM 5.6 wiederholbare Komponentenkatalognummern nicht übertragen
                                            }
                                        }
                                        // An exception while building one record skips only that
                                        // part, because the empty catch sits inside the loop.
                                        list.Add(cs);
                                    } catch {
                                    }
                                }
                                // The records are passed to _f14e2_ together with _f1202_ and the
                                // flags true and false. A true result shows the notice that the
                                // number of insertable parts is limited.
                                if(_f14e2_(list, _f1202_, true, false))
                                ShowInsertCountLimitedMessage();

                            }
                        }

                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Hinweismeldung, dass die Anzahl einfügbarer Bauteile begrenzt ist
        /// </summary>

        private void ShowInsertCountLimitedMessage() {
            // The message is built from a translated template whose placeholders are replaced one
            // after another.
            string str = SharedResources.TransProg("~MessageInsertCountLimited");
            // Each ". " becomes a period plus line break, so each sentence of the template sits on
            // its own line in the message box.
            str = str.Replace(". ", ".\n");
            // #Count# is replaced by the limit _f11e2_._f11ab_; a template "At most #Count# parts.
            // See #MenuItemTools#" with limit 50 becomes "At most 50 parts.\nSee " followed by the
            // translated Tools menu name.
            str = str.Replace("#Count#", _f11e2_._f11ab_.ToString());
            str = str.Replace("#MenuItemTools#", SharedResources.TransProg("~MenuItemTools"));
            str = str.Replace("#MenuItemOptions#", SharedResources.TransProg("~MenuItemOptions"));
            str = str.Replace("#TabOptionsDKI#", SharedResources.TransProg("~TabOptionsDKI"));
            MessageBox.Show(str, "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Öffnet die Online-Hilfe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _f153d_(object sender, EventArgs e) {
            // The help is opened with this form as owner and index 0.
            SharedResources.OpenHelp(this, 0);
        }
        /// <summary>
        /// Öffnen des Sequential-Fensters
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="comp">Sequential</param>
        public void _f153e_(GalriVia.FTCircuit circ, GalriVia.FTComponent comp) {
            // Property windows open only while the circuit is edited (None); while it simulates
            // the call does nothing.
            if (circ._f203a_ != FTCircuit._f2039_.None)
                return;
            // Only components with _f26ec_ set get this window; a null component opens nothing.
            if (comp != null && comp._f26ec_) {
                // At most one _c67_ window exists per component: a window whose _f5d_ equals the
                // component ID is brought forward, and the method returns without creating
                // another.
                foreach (Form form in _f10f1_) {
                    if (form is _c67_) {
                        _c67_ frmComp = (_c67_)form;
                        if (frmComp._f5d_ == comp.ID) {
                            frmComp.Activate();
                            return;
                        }
                    }
                }
                // The new window receives the circuit, the component ID and this main form, and
                // _f72_ is called on it before it is shown.
                _c67_ frm = new _c67_(circ, comp.ID, this);
                frm._f72_();
                // In modeless mode Show returns immediately and the window stays in use alongside
                // the drawing; otherwise ShowDialog blocks this call until the window closes.
                if (SharedResources.ModelessDialogs)
                    frm.Show();
                else
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// Öffnen des Step-Fensters
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="comp">Stepelement</param>
        public void _f153f_(GalriVia.FTCircuit circ, GalriVia.FTComponent comp) {
            // Like the other openers, this one does nothing unless the circuit state is None.
            if (circ._f203a_ != FTCircuit._f2039_.None)
                return;
            // Only components with _f26ed_ set are handled here.
            if (comp != null && comp._f26ed_) {
                foreach (Form form in _f10f1_) {
                    // This method and the two that follow all search for GrafcetPropsDlg by
                    // SubcircuitComponentID, so an already open dialog for the same ID is reused
                    // by any of the three.
                    if (form is GrafcetPropsDlg) {
                        GrafcetPropsDlg frmComp = (GrafcetPropsDlg)form;
                        if (frmComp.SubcircuitComponentID == comp.ID) {
                            frmComp.Activate();
                            return;
                        }
                    }
                }
                // Unlike the _c67_ window above, GrafcetPropsDlg is shown without a prior _f72_
                // call.
                GrafcetPropsDlg frm = new GrafcetPropsDlg(circ, comp.ID, this);
                if (SharedResources.ModelessDialogs)
                    frm.Show();
                else
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// Öffnen des Grafcet-Bedingungsfensters
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="comp">Grafcet-Bedingung</param>
        public void _f1540_(GalriVia.FTCircuit circ, GalriVia.FTComponent comp) {
            // Nothing opens unless the circuit state is None.
            if (circ._f203a_ != FTCircuit._f2039_.None)
                return;
            // Only components with _f26ee_ set are handled here; they use the same GrafcetPropsDlg
            // window type as _f153f_.
            if (comp != null && comp._f26ee_) {
                foreach (Form form in _f10f1_) {
                    if (form is GrafcetPropsDlg) {
                        GrafcetPropsDlg frmComp = (GrafcetPropsDlg)form;
                        if (frmComp.SubcircuitComponentID == comp.ID) {
                            frmComp.Activate();
                            return;
                        }
                    }
                }
                // As with the step window, the dialog is shown directly without an _f72_ call.
                GrafcetPropsDlg frm = new GrafcetPropsDlg(circ, comp.ID, this);
                if (SharedResources.ModelessDialogs)
                    frm.Show();
                else
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// Öffnen des Grafcet-Aktionsfensters
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="comp">Grafcet-Aktion</param>
        public void _f1541_(GalriVia.FTCircuit circ, GalriVia.FTComponent comp) {
            // Nothing opens unless the circuit state is None.
            if (circ._f203a_ != FTCircuit._f2039_.None)
                return;
            // Only components with _f26f0_ set are handled here.
            if (comp != null && comp._f26f0_) {
                foreach (Form form in _f10f1_) {
                    if (form is GrafcetPropsDlg) {
                        GrafcetPropsDlg frmComp = (GrafcetPropsDlg)form;
                        if (frmComp.SubcircuitComponentID == comp.ID) {
                            frmComp.Activate();
                            return;
                        }
                    }
                }
                // The same dialog class is created here as in the two openers above, again without
                // an _f72_ call.
                GrafcetPropsDlg frm = new GrafcetPropsDlg(circ, comp.ID, this);
                if (SharedResources.ModelessDialogs)
                    frm.Show();
                else
                    frm.ShowDialog();
            }

        }

        /// <summary>
        /// Öffnet das zugehörige Eigenschaftenfenster des Bauteils
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="comp">Bauteil</param>
        public void _f1542_(GalriVia.FTCircuit circ, GalriVia.FTComponent comp) {
            // Nothing opens unless the circuit state is None.
            if (circ._f203a_ != FTCircuit._f2039_.None)
                return;
            // Only components with _f2a47_ set get a _c36_ window; an open one with the same ID is
            // reused.
            if (comp != null && comp._f2a47_) {
                foreach (Form form in _f10f1_) {
                    if (form is _c36_) {
                        _c36_ frmComp = (_c36_)form;
                        if (frmComp._f5d_ == comp.ID) {
                            frmComp.Activate();
                            return;
                        }
                    }
                }
                // As with the other windows of this kind, _f72_ runs before the window is shown.
                _c36_ frm = new _c36_(circ, comp.ID, this);
                frm._f72_();
                if (SharedResources.ModelessDialogs)
                    frm.Show();
                else
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the _ce6_ window for a component of object type _e13c_, but only when the
        /// Diagnosis feature check passes and the circuit state is None; any exception is
        /// swallowed.
        /// </summary>
        public void _f1543_(GalriVia.FTCircuit circ, GalriVia.FTComponent comp) {
            try {
                // The feature check comes first, so without the Diagnosis feature not even the
                // circuit state is inspected.
                if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis)) {
                    if (circ._f203a_ != FTCircuit._f2039_.None) return;
                    if (comp != null && comp._f26c6_ == FTObject.ObjectType._e13c_) {

                        foreach (Form form in _f10f1_) {
                            if (form is _ce6_) {
                                _ce6_ frmComp = (_ce6_)form;
                                if (frmComp._f5d_ == comp.ID) {
                                    frmComp.Activate();
                                    return;
                                }
                            }
                        }
                        // The window receives the main form, the circuit, the component ID,
                        // Point(-1, -1), false and _f1202_._f557_, and is shown without an _f72_
                        // call.
                        _ce6_ frm = new _ce6_(this, circ, comp.ID, new Point(-1, -1), false, _f1202_._f557_);
                        if (SharedResources.ModelessDialogs)
                            frm.Show();
                        else
                            frm.ShowDialog();
                    }
                }

            } catch {
            }
        }

        /// <summary>
        /// Öffnet die AnschlussfensterProperties
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="con">Anschluss</param>
        public void _f4ee_(GalriVia.FTCircuit circ, GalriVia.FTConnector con) {
            // Nothing opens unless the circuit state is None.
            if (circ._f203a_ != FTCircuit._f2039_.None)
                return;
            // Connectors that belong to a Terminal component get no connector window. The check
            // reads con.component, so the connector is expected to have an owning component.
            if (con != null && con.component._f26c6_ != FTObject.ObjectType.Terminal) {
                // Connectors of the Grafcet kind are also excluded.
                if (con._f1d68_ == FTObject._c297_.Grafcet)
                    return;
                foreach (Form form in _f10f1_) {
                    if (form is _c25_) {
                        _c25_ frmConn = (_c25_)form;
                        if (frmConn._f5d_ == con.ID) {
                            frmConn.Activate();
                            return;
                        }
                    }
                }
                // A new _c25_ window is created only when no open _c25_ already has this
                // connector's ID.
                _c25_ frm = new _c25_(circ, con.ID, this);
                frm._f72_();
                if (SharedResources.ModelessDialogs)
                    frm.Show();
                else
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// Öffnet die AnschlussfensterProperties
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="con">Anschluss</param>
        public void _f1544_(GalriVia.FTCircuit circ, GalriVia.FTConnector con) {
            // This opener follows the same rules as _f4ee_ but uses the _c4e_ window; _f4ed_ picks
            // between the two from the owning component's _f2ade_._f2a27_ flag.
            if (circ._f203a_ != FTCircuit._f2039_.None)
                return;
            // Terminal connectors are excluded here as well.
            if (con != null && con.component._f26c6_ != FTObject.ObjectType.Terminal) {
                if (con._f1d68_ == FTObject._c297_.Grafcet)
                    return;
                foreach (Form form in _f10f1_) {
                    if (form is _c4e_) {
                        _c4e_ frmConn = (_c4e_)form;
                        if (frmConn._f5d_ == con.ID) {
                            frmConn.Activate();
                            return;
                        }
                    }
                }
                // A new _c4e_ window is created only when no open _c4e_ already has this
                // connector's ID.
                _c4e_ frm = new _c4e_(circ, con.ID, this);
                frm._f72_();
                if (SharedResources.ModelessDialogs)
                    frm.Show();
                else
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// Erzeugt bzw aktiviert ein Fenster für einen Stromlaufplan
        /// </summary>
        /// <param name="circ">Der Stromlaufplan</param>
        /// <param name="c">Komponente (nicht verwendet)</param>
        public void _f1545_(GalriVia.FTCircuit circ, GalriVia.FTComponent c) {
            // Only drawing windows showing this circuit with _f2a7_ below 1 count as matches.
            // Windows tied to a component ID by _f1546_ are skipped, so the circuit gets its own
            // plain window.
            foreach (_c17_ drwWin in _f10b2_) {
                if ((object)drwWin._f288_ == circ && drwWin._f2a7_ < 1) {
                    drwWin.BringToFront();
                    return;
                }
            }
            // Without a match, _f1364_ creates the window; its return value is not used, and the
            // component parameter plays no part.
            _f1364_();
        }

        /// <summary>
        /// macht ein Fenster für die Komponente aus einem anderen Stromlaufplan auf
        /// </summary>
        /// <param name="comp"></param>
        public void _f1546_(GalriVia.FTComponent comp) {
            try {
                // Windows are matched by the component ID stored in _f2a7_, whatever circuit they
                // show, so each component has at most one such window.
                foreach (_c17_ openWin in _f10b2_) {
                    if (openWin._f2a7_ == comp.ID) {
                        openWin.BringToFront();
                        return;
                    }
                }
                // A null result from _f1364_ ends the method without further action.
                _c17_ drwWin = _f1364_();
                if (drwWin != null) {
                    // Storing the component ID marks the window, so later calls to this method
                    // find it and _f1545_ ignores it.
                    drwWin._f2a7_ = comp.ID;
                    // The new window is fitted to its contents with argument 1 right after
                    // creation.
                    drwWin.FitToWindow(1);
                    FTProject project = _f7d6_(drwWin._f288_);
                    if (project != null) {
                        if (project._f32a9_ != null) {
                            // Only when the project's _f32a9_ exists and _f20b8_ accepts the
                            // window's circuit is _f13e9_ called with that circuit and the
                            // component ID.
                            if (project._f32a9_._f20b8_(drwWin._f288_))
                                _f13e9_(drwWin._f288_, drwWin._f2a7_);
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Öffnen von Fenstern für Komponenten
        /// </summary>
        /// <param name="circ">Der Stromlaufplan</param>
        /// <param name="c">Die Komponente</param>
        public void _f4ed_(GalriVia.FTCircuit circ, GalriVia.FTComponent c) {
            // This overload uses the default tab _e49_, with no extra circuit and no insert
            // component.
            _f4ed_(circ, c, _c22_._f82d_._e49_);
        }
        /// <summary>
        /// Chooses and opens the window for a clicked component by testing its flags and type in a
        /// fixed order, and only the first matching branch runs. The whole body is wrapped in an
        /// empty catch.
        /// </summary>
        public void _f4ed_(GalriVia.FTCircuit circ, GalriVia.FTComponent c, _c22_._f82d_ activated_tab, GalriVia.FTCircuit _f805_ = null, GalriVia.FTComponent insert_comp = null) {

            try {
                // Components with _f26ef_ set open nothing at all, not even the drawing window
                // below.
                if (c._f26ef_)
                    return;

                // These components also open their own drawing window, before the edit-state check and
                // the other windows below.
                if (c._f37f_ || c._f380_)
                    if (circ._f203a_ == FTCircuit._f2039_.None) {
                        _f1546_(c);
                    }

                // After the optional drawing window, every property window requires the circuit
                // state None.
                if (circ._f203a_ != FTCircuit._f2039_.None)
                    return;

                if (c != null)
                {
                    // Statische Grafik ist nicht anklickbar
                    if ((c.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) != 0)
                        return;

                    // When _f2a57_ is set, c is replaced by the result of _f2a52_, and all
                    // following tests and windows use that replacement.
                    if (c._f2a57_)
                        c = c._f2a52_();

                    // A component with _f2a26_ and a connector from _f2afd_ opens a connector
                    // window instead of a component window.
                    if (c._f2a26_ && c._f2afd_() != null) {
                        if (c._f2ade_ != null && c._f2ade_._f2a27_)
                            _f1544_(circ, c._f2afd_());
                        else
                            _f4ee_(circ, c._f2afd_());
                    }
                    else if (c._f26ec_) {
                        // The four Grafcet branches need the Grafcet feature. If the check fails,
                        // nothing opens, because the else-chain does not continue to the generic
                        // window.
                        if (SharedResources._f2517_(SharedResources._f2511_.Grafcet))
                            _f153e_(circ, c);
                    }
                    else if (c._f26ed_) {
                        if (SharedResources._f2517_(SharedResources._f2511_.Grafcet))
                            _f153f_(circ, c);
                    }
                    else if (c._f26ee_) {
                        if (SharedResources._f2517_(SharedResources._f2511_.Grafcet))
                            _f1540_(circ, c);
                    }
                    else if (c._f26f0_) {
                        if (SharedResources._f2517_(SharedResources._f2511_.Grafcet))
                            _f1541_(circ, c);
                    }
                    else if (c._f2a47_) {
                        // _f2a47_ components go to _f1542_, which checks the same flag again.
                        _f1542_(circ, c);
                    }
                    else if (c._f26c6_ == FTObject.ObjectType._e13c_) {
                        // Type _e13c_ goes to _f1543_, which also requires the Diagnosis feature.
                        _f1543_(circ, c);
                    }
                    else if (c._f2a4b_ && c._f2a35_ != null && c._f2a35_.Cast<GalriVia.FTComponent>().Any(cmp => cmp._f26c6_ == GalriVia.FTObject.ObjectType.FunctionalDiagram)) {

                        // The Any test above guarantees that this loop finds at least one
                        // FunctionalDiagram child; only the first one is opened.
                        foreach (GalriVia.FTComponent cmp in c._f2a35_) {
                            if (cmp._f26c6_ == GalriVia.FTObject.ObjectType.FunctionalDiagram) {
                                _f1555_(circ, cmp);
                                break;
                            }
                        }

                    }
                    else if (c._f26c6_ == GalriVia.FTObject.ObjectType.FunctionalDiagram) {
                        _f1555_(circ, c);
                    }
                    else if (c._f26c6_ == FTObject.ObjectType._ea6_) {
                        // Objects of type _ea6_ are handed to _f553_.
                        _f553_(circ, c);
                    }
                    else if (c._f26c6_ == FTObject.ObjectType.Table) {
                        // For tables, the first set text_box flag in this order decides the
                        // editor. _f2795_ and _f2796_ both lead to _f154d_, and a table with none
                        // of these flags set opens nothing.
                        if (c.GraphProps.text_box._f2790_)
                            _f154a_(circ, c);
                        else if (c.GraphProps.text_box._f2793_)
                            _f154b_(circ, c, activated_tab);
                        else if (c.GraphProps.text_box._f2794_)
                            _f154c_(circ, c, activated_tab);
                        else if (c.GraphProps.text_box._f2795_)
                            _f154d_(circ, c, activated_tab);
                        else if (c.GraphProps.text_box._f2796_)
                            _f154d_(circ, c, activated_tab);
                        else if (c.GraphProps.text_box._f26ea_)
                            _f154e_(circ, c);
                        else if (c.GraphProps.text_box._f2791_)
                            _f154f_(circ, c);
                        else if (c.GraphProps.text_box._f2792_)
                            _f1551_(circ, c);
                    }
                    else {
                        // For the generic path, any open window of eight types with the
                        // component's ID is activated. The match does not depend on which window
                        // type would be created for the component now.
                        foreach (Form form in _f10f1_) {
                            if (form is _c22_) {
                                _c22_ frmComp = (_c22_)form;

                                if (frmComp._f5d_ != c.ID)
                                    continue;

                                frmComp.Activate();
                                return;
                            }
                            else if (form is _cdb_) {
                                _cdb_ frmTerm = (_cdb_)form;

                                if (frmTerm._f5d_ != c.ID)
                                    continue;

                                frmTerm.Activate();
                                return;
                            }
                            else if (form is _c5_) {
                                _c5_ frmTube = (_c5_)form;

                                if (frmTube._f5d_ != c.ID)
                                    continue;

                                frmTube.Activate();
                                return;
                            }
                            else if (form is _c35_) {
                                _c35_ frmLead = (_c35_)form;

                                if (frmLead._f5d_ != c.ID)
                                    continue;

                                frmLead.Activate();
                                return;
                            }
                            else if (form is _c2a_) {
                                _c2a_ frmText = (_c2a_)form;

                                if (frmText._f5d_ != c.ID)
                                    continue;

                                frmText.Activate();
                                return;
                            }
                            else if (form is _c33_) {
                                _c33_ frmDim = (_c33_)form;

                                if (frmDim._f5d_ != c.ID)
                                    continue;

                                frmDim.Activate();
                                return;
                            }
                            else if (form is _caa_) {
                                _caa_ frmLcc = (_caa_)form;

                                if (frmLcc._f5d_ != c.ID)
                                    continue;

                                frmLcc.Activate();
                                return;
                            }
                            else if (form is _cd5_) {
                                _cd5_ frmGrp = (_cd5_)form;

                                if (frmGrp._f5d_ == c.ID) {
                                    frmGrp.Activate();
                                    return;
                                }
                            }
                        }

                        // The category name feeds only the catalogue lookup in the final branch.
                        // It reads c._f2633_ without a null check, unlike the line opener below.
                        string category = c._f2633_.MoName;

                        // Components with _f2a75_ set that are not cross-reference objects go
                        // straight to the _c35_ window at the end; all others are sorted by object
                        // type.
                        if (c._f2a75_ == null || c.is_cross_reference_object) {
                            // Cross-reference objects of type _e134_ or Text get a _c2a_ window. A
                            // Text object that is not a cross-reference falls through to the
                            // generic component window.
                            if (c._f26c6_ == FTObject.ObjectType._e134_ && c.is_cross_reference_object) {
                                _c2a_ frmText = new _c2a_(circ, c.ID, this);
                                frmText._f72_();
                                if (SharedResources.ModelessDialogs)
                                    frmText.Show();
                                else
                                    frmText.ShowDialog();
                            }
                            else if (c._f26c6_ == FTObject.ObjectType.Text && c.is_cross_reference_object) {
                                _c2a_ frmText = new _c2a_(circ, c.ID, this);
                                frmText._f72_();
                                if (SharedResources.ModelessDialogs)
                                    frmText.Show();
                                else
                                    frmText.ShowDialog();
                            }
                            else if (c._f26c6_ == FTObject.ObjectType._e13a_) {
                                // The dimension window is given the component's "~DimensionUnit"
                                // attribute value.
                                _c33_ frmDim = new _c33_(circ, c.ID, this, c.GetAttributeValue("~DimensionUnit"));
                                frmDim._f72_();
                                if (SharedResources.ModelessDialogs)
                                    frmDim.Show();
                                else
                                    frmDim.ShowDialog();
                            }
                            else if (c._f26c6_ == FTObject.ObjectType.Terminal) {
                                _cdb_ frmTerm = new _cdb_(circ, c.ID, this);
                                frmTerm._f72_();
                                if (SharedResources.ModelessDialogs)
                                    frmTerm.Show();
                                else
                                    frmTerm.ShowDialog();
                            }
                            else if (c._f26c6_ == FTObject.ObjectType.Cable) {
                                // The cable window is the only window in this type chain that
                                // receives the requested tab.
                                _c5_ frmTube = new _c5_(circ, c.ID, this, activated_tab);
                                frmTube._f72_();
                                if (SharedResources.ModelessDialogs)
                                    frmTube.Show();
                                else
                                    frmTube.ShowDialog();

                            }
                            else if (c._f26c6_ == FTObject.ObjectType._e133_ && c._f26e3_) {
                                _caa_ frmLcc = new _caa_(circ, c.ID, this);
                                frmLcc._f72_();
                                if (SharedResources.ModelessDialogs)
                                    frmLcc.Show();
                                else
                                    frmLcc.ShowDialog();

                            }
                            else if (c._f26c6_ == FTObject.ObjectType._e13b_) {
                                _cd5_ frmGrp = new _cd5_(circ, c.ID, this);
                                frmGrp._f72_();
                                if (SharedResources.ModelessDialogs)
                                    frmGrp.Show();
                                else
                                    frmGrp.ShowDialog();

                            }
                            else {


                                // The catalogue category is looked up in circ._f809_ and stays
                                // null when the component has no category name.
                                GalriVia._c166_._c167_ cmpCat = category != null ? circ._f809_._f2e07_(category) : null;

                                ManageDataBase._c98_ mdbs = null;
                                // The language comes from _f25ae_ for this component, circuit and
                                // project, and is null when no result is found.
                                SharedResources._c11f_ curCat = SharedResources._f25ae_(c, circ, _f7d6_(circ));
                                string language = curCat != null ? curCat._f25a6_ : null;
                                // The database helper is built for every generic window from
                                // fields of this form, _f806_ and _f11e2_, together with the
                                // circuit and the language found above.
                                mdbs = new ManageDataBase._c98_(_f809_, _f11eb_, _f130f_, _f1310_, _f806_._f71c_, _f806_._f72e_, _f806_._f71a_, _f10c0_, true, _f80d_, language, "FluidSIM", _f10ad_, circ, _f11e2_._f1155_, _f806_._f6cb_, _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_);

                                // The optional circuit _f805_ and the insert component are passed
                                // on, the latter as its ID or 0L when none is given.
                                _c22_ frmComp = new _c22_(circ, c.ID, cmpCat, _f809_, this, _f806_, _f80d_, activated_tab, mdbs, _f805_, (insert_comp != null ? insert_comp.ID : 0L));

                                // Unlike the other windows here, this one is shown only when _f72_
                                // returns true.
                                if (frmComp._f72_()) {
                                    if (SharedResources.ModelessDialogs)
                                        frmComp.Show();
                                    else
                                        frmComp.ShowDialog();
                                }
                            }
                        }
                        else {


                            // This window is reached for components with _f2a75_ set that are not
                            // cross-reference objects.
                            _c35_ frmLead = new _c35_(circ, c.ID, this);
                            frmLead._f72_();
                            if (SharedResources.ModelessDialogs)
                                frmLead.Show();
                            else
                                frmLead.ShowDialog();
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Öffnet Fenster für Leitungen
        /// </summary>
        /// <param name="circ">Stromlaufplan</param>
        /// <param name="l">Leitung</param>
        public void _f552_(GalriVia.FTCircuit circ, GalriVia.FTLine l) {
            // This overload opens the line window with the default tab _e49_.
            _f552_(circ, l, _c7b_._f82d_._e49_);
        }
        public void _f552_(GalriVia.FTCircuit circ, GalriVia.FTLine l, _c7b_._f82d_ tab) {
            try {
                // Nothing opens unless the circuit state is None, and any exception is swallowed
                // by the empty catch.
                if (circ._f203a_ != FTCircuit._f2039_.None)
                    return;
                if (l != null) {
                    // Lines with _f2658_ or _f2659_ get a _c7c_ window; all other lines get a
                    // _c7b_ window with a database helper.
                    if (l._f2658_ || l._f2659_) {
                        foreach (Form form in _f10f1_) {
                            if (form is _c7c_) {
                                _c7c_ frmFunc = (_c7c_)form;
                                if (frmFunc._f5d_ == l.ID) {
                                    frmFunc.Activate();
                                    return;
                                }
                            }
                        }

                        // Here the category object is null-checked, so a line without one gets a
                        // null catalogue entry.
                        string category = l._f2633_ != null ? l._f2633_.MoName : null;
                        GalriVia._c166_._c167_ cmpCat = category != null ? circ._f809_._f2e07_(category) : null;


                        _c7c_ frm = new _c7c_(circ, l.ID, cmpCat, this);
                        frm._f72_();
                        if (SharedResources.ModelessDialogs)
                            frm.Show();
                        else
                            frm.ShowDialog();

                    }
                    else {
                        foreach (Form form in _f10f1_) {
                            if (form is _c7b_) {
                                _c7b_ frmLine = (_c7b_)form;
                                if (frmLine._f5d_ == l.ID) {
                                    frmLine.Activate();
                                    return;
                                }
                            }
                        }

                        ManageDataBase._c98_ mdbs = null;
                        // For lines, _f25ae_ is called with only the circuit and its project,
                        // without the line itself.
                        SharedResources._c11f_ curCat = SharedResources._f25ae_(circ, _f7d6_(circ));
                        string language = curCat != null ? curCat._f25a6_ : null;
                        mdbs = new ManageDataBase._c98_(_f809_, _f11eb_, _f130f_, _f1310_, _f806_._f71c_, _f806_._f72e_, _f806_._f71a_, _f10c0_, true, _f80d_, language, "FluidSIM", _f10ad_, circ, _f11e2_._f1155_, _f806_._f6cb_, _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_);
                        string category = l._f2633_ != null ? l._f2633_.MoName : null;
                        GalriVia._c166_._c167_ cmpCat = category != null ? circ._f809_._f2e07_(category) : null;

                        // The requested tab and the database helper are passed to the new line
                        // window, and _f72_ is called before showing it.
                        _c7b_ frm = new _c7b_(circ, l.ID, cmpCat, this, tab, mdbs);
                        frm._f72_();
                        if (SharedResources.ModelessDialogs)
                            frm.Show();
                        else
                            frm.ShowDialog();
                    }
                }
            } catch {
            }
        }
    }
}
