/*
 * Makes a deep copy of a circuit's components and rewires every cross-reference inside the copy so
 * that it points at the copied objects instead of the source ones. It also provides selection and
 * visibility queries over Components, a cleanup pass that deletes dangling LineEnd components, and
 * a factory for a four-connector component. Clone works in ordered phases: it copies the
 * components and their lines, relinks object references through the _f26c4_ cross-links while
 * holding the lock, then optionally rewrites stored numeric IDs through a lookup table, and
 * finally clears the cross-links. The query methods share one pattern: a non-positive max means no
 * limit, and a positive max stops the scan once that many matches are collected.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Returns a new collection of copied components. Connections, owners, group members and
        /// attribute targets that pointed inside this circuit are redirected to the copies, and
        /// those that pointed outside are cleared. When new_id is set, numeric ID references are
        /// also rewritten to the new IDs. The phases must run in this order, because phase two
        /// reads the _f26c4_ links that the per-object clones carry, and the last phase clears
        /// those links on the copies.
        /// </summary>
        public FTCircuit._cee_<FTComponent> Clone(bool copy_primitives, bool new_id, bool copy_attributes)
        {

            // The attribute flag is set to true before any use, so each later copy_attributes
            // check runs its branch whatever the caller passed in.
            copy_attributes = true;

            FTCircuit._cee_<FTComponent> circuit = null;

            lock (this)
            {
                // The new collection is sized to the source count and takes the same _f1ddc_ value
                // as Components, and the _f201c_ list is copied into a fresh List so that the two
                // circuits do not share it.
                circuit = new FTCircuit._cee_<FTComponent>(Components.Count, Components._f1ddc_);
                circuit._f201c_ = new List<long>(Components._f201c_);

                // Maps each source component ID to its copy. Later phases use it only through
                // ContainsKey, to decide whether a referenced component belongs to this circuit
                // and so should be redirected or cleared. If two components share an ID, Add
                // throws ArgumentException.
                Dictionary<long, FTComponent> dict = new Dictionary<long, FTComponent>(Components.Count);

                foreach (FTComponent c in Components)
                {
                    // copy_primitives is passed only to the component clone. Lines further down
                    // are cloned with new_id and copy_attributes alone.
                    FTComponent c2 = c.Clone(copy_primitives, new_id, copy_attributes);

                    circuit.Add(c2);
                    dict.Add(c.ID, c2);

                    // Layers and connectors are matched by index between source and copy, so this
                    // relies on the component clone producing the same layer count and the same
                    // connector order as its source.
                    for (int i = 0; i < c.GraphProps.Layers.Length; i++)
                    {
                        FTComponent.ComponentGraphics._c12c_ layer1 = c.GraphProps.Layers[i];
                        FTComponent.ComponentGraphics._c12c_ layer2 = c2.GraphProps.Layers[i];

                        if (layer1._f2884_ != null && layer1._f2884_.Length > 0)
                        {
                            for (int j = 0; j < layer1._f2884_.Length; j++)
                            {
                                FTConnector conn1 = layer1._f2884_[j];
                                FTConnector conn2 = layer2._f2884_[j];

                                // A line hangs off one connector. Its clone is attached to the
                                // matching copied connector and given a back reference to it, so
                                // that phase two can reach it through conn2.line.
                                if (conn1.line != null)
                                {
                                    FTLine line2 = conn1.line.Clone(new_id, copy_attributes);
                                    conn2.line = line2;
                                    line2.connector = conn2;
                                }
                            }
                        }
                    }
                }

                // Phase two relinks references on the copies. conn2._f26c4_ is read as the source
                // connector, and _f26c4_ on a source object is read as that object's copy.
                foreach (FTComponent c2 in circuit)
                {
                    foreach (FTConnector conn2 in c2)
                    {
                        FTConnector conn1 = (FTConnector)conn2._f26c4_;

                        // A connection is mirrored on both ends. If the partner has no copy, the
                        // result is null and the back link is skipped, which leaves conn2
                        // unconnected.
                        FTConnector saved_conn = conn1.connection;
                        if (saved_conn != null)
                        {
                            conn2.connection = (FTConnector)saved_conn._f26c4_;
                            if (conn2.connection != null)
                                conn2.connection.connection = conn2;
                        }

                        // A referenced component that is part of this circuit is replaced by its
                        // copy, registered through _f24b7_ under the connector's ID, and given the
                        // connector as its _f2a75_. A reference that points outside the circuit is
                        // dropped.
                        if (conn2._f2b1b_ != null)
                        {
                            if (dict.ContainsKey(conn2._f2b1b_.ID))
                            {
                                conn2._f2b1b_ = (FTComponent)conn2._f2b1b_._f26c4_;
                                _f24b7_(conn2._f2b1b_, conn2.ID);
                                conn2._f2b1b_._f2a75_ = conn2;
                            }
                            else conn2._f2b1b_ = null;
                        }

                        if (conn2.line != null)
                        {
                            FTLine line2 = conn2.line;

                            // Same redirect rule as for the connector, applied to the line's
                            // _f2645_. The owner stored on the copy is the line.
                            if (line2._f2645_ != null)
                            {
                                if (dict.ContainsKey(line2._f2645_.ID))
                                {
                                    line2._f2645_ = (FTComponent)line2._f2645_._f26c4_;
                                    _f24b7_(line2._f2645_, line2.ID);
                                    line2._f2645_._f2a75_ = line2;
                                }
                                else
                                    line2._f2645_ = null;
                            }

                            if (copy_attributes)
                            {
                                foreach (FTComponent.ComponentAttribute attr2 in line2._f2a76_)
                                {
                                    if (attr2._f2a30_ != null)
                                    {
                                        // An attribute target that is in the circuit but has no
                                        // copy is left unchanged. Only a target outside the
                                        // circuit is set to null.
                                        if (dict.ContainsKey(attr2._f2a30_.ID))
                                        {
                                            if (attr2._f2a30_._f26c4_ != null)
                                            {
                                                attr2._f2a30_ = (FTComponent)attr2._f2a30_._f26c4_;
                                                _f24b7_(attr2._f2a30_, attr2.ID);
                                                attr2._f2a30_._f2a75_ = line2;
                                            }
                                        }
                                        else
                                            attr2._f2a30_ = null;
                                    }
                                }
                            }
                        }
                    }

                    // The _f2aeb_ list is rebuilt from copies only, so entries without a copy are
                    // dropped. Each kept copy is given c2 as its _f2a75_.
                    if (c2._f2aeb_ != null)
                    {
                        List<FTComponent> list = new List<FTComponent>(c2._f2aeb_.Count);
                        foreach (FTComponent c in c2._f2aeb_)
                            if (c._f26c4_ != null)
                            {
                                list.Add((FTComponent)c._f26c4_);
                                ((FTComponent)c._f26c4_)._f2a75_ = c2;
                            }
                        c2._f2aeb_ = list;
                    }

                    // _f2a35_ and _f2a39_ are rebuilt the same way but without setting any owner.
                    // Both use this circuit's _f1ddc_.
                    if (c2._f2a35_ != null)
                    {
                        FTCircuit._cee_<FTComponent> items = new FTCircuit._cee_<FTComponent>(c2._f2a35_.Count, _f1ddc_);
                        foreach (FTComponent c in c2._f2a35_)
                            if (c._f26c4_ != null) items.Add((FTComponent)c._f26c4_);
                        c2._f2a35_ = items;
                    }

                    if (c2._f2a37_ != null)
                    {
                        FTCircuit._cee_<FTComponent> items = new FTCircuit._cee_<FTComponent>(c2._f2a37_.Count, _f1ddc_);
                        foreach (FTComponent c in c2._f2a37_)
                            if (c._f26c4_ != null) items.Add((FTComponent)c._f26c4_);
                        c2._f2a37_ = items;
                    }

                    if (c2._f2645_ != null)
                    {
                        if (dict.ContainsKey(c2._f2645_.ID))
                        {
                            c2._f2645_ = (FTComponent)c2._f2645_._f26c4_;
                            _f24b7_(c2._f2645_, c2.ID);
                            c2._f2645_._f2a75_ = c2;
                        }
                        else
                            c2._f2645_ = null;
                    }

                    // _f2a36_ and _f2a3b_ are only redirected or cleared. Neither is registered
                    // through _f24b7_, and neither gets an owner back reference.
                    if (c2._f2a36_ != null)
                    {
                        if (dict.ContainsKey(c2._f2a36_.ID))
                            c2._f2a36_ = (FTComponent)c2._f2a36_._f26c4_;
                        else
                            c2._f2a36_ = null;
                    }

                    if (c2._f2a39_ != null)
                    {
                        FTCircuit._cee_<FTComponent> items = new FTCircuit._cee_<FTComponent>(c2._f2a39_.Count, _f1ddc_);
                        foreach (FTComponent c in c2._f2a39_)
                            if (c._f26c4_ != null) items.Add((FTComponent)c._f26c4_);
                        c2._f2a39_ = items;
                    }

                    if (c2._f2a3b_ != null)
                    {
                        if (dict.ContainsKey(c2._f2a3b_.ID))
                            c2._f2a3b_ = (FTComponent)c2._f2a3b_._f26c4_;
                        else
                            c2._f2a3b_ = null;
                    }

                    if (copy_attributes)
                    {
                        foreach (FTComponent.ComponentAttribute attr2 in c2._f2a76_)
                        {
                            if (attr2._f2a30_ != null)
                            {
                                if (dict.ContainsKey(attr2._f2a30_.ID))
                                {
                                    if (attr2._f2a30_._f26c4_ != null)
                                    {
                                        attr2._f2a30_ = (FTComponent)attr2._f2a30_._f26c4_;
                                        _f24b7_(attr2._f2a30_, attr2.ID);
                                        attr2._f2a30_._f2a75_ = c2;
                                    }
                                }
                                else
                                    attr2._f2a30_ = null;
                            }
                        }
                    }
                }

                // _f2490_ receives the finished copy while the lock is still held. Everything
                // after this point runs outside the lock.
                _f2490_(circuit);
            }

            // Rewrites stored numeric IDs through a table that _f2133_ fills and that is looked up
            // by old ID. An ID found in the table is replaced by the ID of that object's copy. An
            // ID that is missing, or whose object has no copy, keeps its old value.
            if (new_id)
            {
                Hashtable table = new Hashtable();
                _f2133_(table);

                foreach (FTComponent c2 in circuit)
                {
                    // An exception while remapping one component skips the rest of that
                    // component's remapping and moves on to the next component.
                    try
                    {
                        if (c2.GraphProps.text_box != null &&
                            c2.GraphProps.text_box._f278e_ &&
                            c2.GraphProps.text_box._f2785_ != null &&
                            c2.GraphProps.text_box._f2785_.Length > 0)
                        {
                            // The ID list is rewritten into a fresh array. For example, with old
                            // IDs [5, 9], where 5 maps to a component whose copy has ID 105 and 9
                            // is not in the table, the result is [105, 9].
                            long[] old_ids = c2.GraphProps.text_box._f2785_;
                            long[] ids = new long[old_ids.Length];

                            for (int i = 0; i < old_ids.Length; i++)
                            {
                                long id = old_ids[i];
                                ids[i] = id;

                                if (table.ContainsKey(id))
                                {
                                    object obj = table[id];

                                    if (obj is FTComponent)
                                    {
                                        if (((FTComponent)obj)._f26c4_ != null)
                                            ids[i] = ((FTComponent)obj)._f26c4_.ID;
                                    }
                                    else if (obj is FTConnector)
                                    {
                                        if (((FTConnector)obj)._f26c4_ != null)
                                            ids[i] = ((FTConnector)obj)._f26c4_.ID;
                                    }
                                    else if (obj is FTLine)
                                    {
                                        if (((FTLine)obj)._f26c4_ != null)
                                            ids[i] = ((FTLine)obj)._f26c4_.ID;
                                    }
                                    else if (obj is FTComponent.ComponentAttribute &&
                                             ((FTComponent.ComponentAttribute)obj)._f26c4_ != null)
                                    {
                                        ids[i] = ((FTComponent.ComponentAttribute)obj)._f26c4_.ID;
                                    }
                                }
                            }

                            c2.GraphProps.text_box._f2785_ = ids;
                        }

                        // A value of zero or less counts as no reference and is left unchanged.
                        if (c2._f2a86_._f802_ > 0L)
                        {
                            long id = c2._f2a86_._f802_;
                            if (table.ContainsKey(id))
                            {
                                object obj = table[id];
                                if (obj is FTComponent && ((FTComponent)obj)._f26c4_ != null)
                                    c2._f2a86_._f802_ = ((FTComponent)obj)._f26c4_.ID;
                            }
                        }

                        if (c2._f2719_ > 0L)
                        {
                            long id = c2._f2719_;
                            if (table.ContainsKey(id))
                            {
                                object obj = table[id];
                                if (obj is FTComponent && ((FTComponent)obj)._f26c4_ != null)
                                    c2._f2719_ = ((FTComponent)obj)._f26c4_.ID;
                            }
                        }

                        // The per-entry references of terminal strips, _e139_ components and
                        // cables are remapped only when the component's _f26c6_ matches the
                        // corresponding type. Each reference accepts a mapped object only if it is
                        // of the type it expects.
                        if (c2._f26c6_ == FTObject.ObjectType.TerminalStrip &&
                            c2.TerminalStrip != null && c2.TerminalStrip.terminals != null)
                        {
                            foreach (FTComponent._c13b_._c13c_ terminal in c2.TerminalStrip.terminals)
                            {
                                long id = terminal._f7c_;
                                if (table.ContainsKey(id))
                                {
                                    object obj = table[id];
                                    if (obj is FTComponent && ((FTComponent)obj)._f26c4_ != null)
                                        terminal._f7c_ = ((FTComponent)obj)._f26c4_.ID;
                                }
                            }
                        }

                        if (c2._f26c6_ == FTObject.ObjectType._e139_ &&
                            c2._e139_ != null && c2._e139_.cables != null)
                        {
                            foreach (FTComponent._c140_._c141_ cable in c2._e139_.cables)
                            {
                                long id = cable._f7c_;
                                if (table.ContainsKey(id))
                                {
                                    object obj = table[id];
                                    if (obj is FTComponent && ((FTComponent)obj)._f26c4_ != null)
                                        cable._f7c_ = ((FTComponent)obj)._f26c4_.ID;
                                }
                            }
                        }

                        if (c2._f26c6_ == FTObject.ObjectType.Cable &&
                            c2.Cable != null && c2.Cable.wires != null)
                        {
                            // A wire has three references. The first two resolve only to
                            // connectors, and _f104a_ resolves only to a line.
                            foreach (FTComponent._c13e_._c13f_ wire in c2.Cable.wires)
                            {
                                long id = wire._f2aa5_;
                                if (table.ContainsKey(id))
                                {
                                    object obj = table[id];
                                    if (obj is FTConnector && ((FTConnector)obj)._f26c4_ != null)
                                        wire._f2aa5_ = ((FTConnector)obj)._f26c4_.ID;
                                }

                                id = wire._f2aa4_;
                                if (table.ContainsKey(id))
                                {
                                    object obj = table[id];
                                    if (obj is FTConnector && ((FTConnector)obj)._f26c4_ != null)
                                        wire._f2aa4_ = ((FTConnector)obj)._f26c4_.ID;
                                }

                                id = wire._f104a_;
                                if (table.ContainsKey(id))
                                {
                                    object obj = table[id];
                                    if (obj is FTLine && ((FTLine)obj)._f26c4_ != null)
                                        wire._f104a_ = ((FTLine)obj)._f26c4_.ID;
                                }
                            }
                        }

                        foreach (FTConnector conn2 in c2)
                        {
                            if (conn2._f2b19_ != null)
                            {
                                // If either lookup on this connector's _f2b19_ throws, the
                                // exception is swallowed. Only that connector is skipped, and the
                                // other connectors are still processed.
                                try
                                {
                                    long id = conn2._f2b19_._f2b02_;
                                    if (table.ContainsKey(id))
                                    {
                                        object obj = table[id];
                                        if (obj is FTComponent && ((FTComponent)obj)._f26c4_ != null)
                                            conn2._f2b19_._f2b02_ = ((FTComponent)obj)._f26c4_.ID;
                                    }

                                    id = conn2._f2b19_._f82_;
                                    if (table.ContainsKey(id))
                                    {
                                        object obj = table[id];
                                        if (obj is FTConnector && ((FTConnector)obj)._f26c4_ != null)
                                            conn2._f2b19_._f82_ = ((FTConnector)obj)._f26c4_.ID;
                                    }
                                }
                                catch { }
                            }
                        }

                        if (c2._e13c_ != null)
                        {
                            try
                            {
                                // Unlike the other remappings, each slot of this array is first
                                // reset to 0, so an ID that cannot be resolved to a copied
                                // connector ends up as 0 instead of keeping its old value.
                                for (int i = 0; i < c2._e13c_._f2ad2_.Length; i++)
                                {
                                    long id = c2._e13c_._f2ad2_[i];
                                    c2._e13c_._f2ad2_[i] = 0L;

                                    if (table.ContainsKey(id))
                                    {
                                        object obj = table[id];
                                        if (obj is FTConnector && ((FTConnector)obj)._f26c4_ != null)
                                            c2._e13c_._f2ad2_[i] = ((FTConnector)obj)._f26c4_.ID;
                                    }
                                }
                            }
                            catch
                            {
                                // On any failure, for example a null _f2ad2_ array, the array is
                                // replaced with three zero entries.
                                c2._e13c_._f2ad2_ = new long[3];
                            }
                        }
                    }
                    catch { }
                }
            }

            // Clears the _f26c4_ cross-links on the copies, their attributes, connectors, lines
            // and line attributes, and marks each copy as unchanged. The source objects' links are
            // not touched here.
            foreach (FTComponent c2 in circuit)
            {
                c2._f26c4_ = null;
                foreach (FTComponent.ComponentAttribute a in c2._f2a76_)
                    a._f26c4_ = null;

                foreach (FTConnector conn2 in c2)
                {
                    conn2._f26c4_ = null;
                    if (conn2.line != null)
                    {
                        conn2.line._f26c4_ = null;
                        foreach (FTComponent.ComponentAttribute a in conn2.line._f2a76_)
                            a._f26c4_ = null;
                    }
                }

                c2.changed = false;
            }

            return circuit;
        }

        /// <summary>
        /// For each selected component that belongs to a group, calls _f2a63_ with the Selected
        /// state and _f2038_.All on the object that _f2a52_ returns.
        /// </summary>
        public void _f24c2_()
        {
            foreach (FTComponent c in Components)
            {
                if (c.GraphProps.state == FTComponent.ComponentGraphics.State.Selected &&
                    c.GroupParent != null)
                {
                    c._f2a52_()._f2a63_(
                        FTComponent.ComponentGraphics.State.Selected,
                        FTCircuit._f2038_.All,
                        false,
                        0
                    );
                }
            }
        }

        /// <summary>
        /// Tidies the circuit and returns true if at least one component was removed. First, for
        /// each _e133_ component, every connector that is connected to a connector of the same
        /// component calls _f2b41_. Then LineEnd components are repeatedly removed, and components
        /// flagged _f26ef_ are processed through _f2af2_.
        /// </summary>
        public bool _f24c3_()
        {
            foreach (FTComponent c in Components)
            {
                if (c._f26c6_ == FTObject.ObjectType._e133_)
                {
                    foreach (FTConnector conn in c)
                    {
                        if (conn.connection != null && conn.connection.component == c)
                            conn._f2b41_();
                    }
                }
            }

            bool removed = false;

            bool again;
            do
            {
                again = false;

                foreach (FTComponent c in Components)
                {
                    // A LineEnd uses the first two connectors of layer 0. It is removed when
                    // neither connector is connected, when _f24c5_ accepts the pair, or when
                    // reading the pair throws, for example because there are fewer than two
                    // connectors. A LineEnd inside a group is never removed.
                    if (c._f26c6_ == FTObject.ObjectType.LineEnd)
                    {
                        try
                        {
                            FTConnector conn1 = c.GraphProps.Layers[0]._f2884_[0];
                            FTConnector conn2 = c.GraphProps.Layers[0]._f2884_[1];

                            FTConnector set = conn1.connection;
                            FTConnector reset = conn2.connection;

                            if (set == null && reset == null)
                            {
                                if (c.GroupParent == null)
                                {
                                    Components.Remove(c);
                                    removed = true;
                                    again = true;
                                    // The scan breaks right after a removal because Components has
                                    // just changed. The outer do-while then starts a fresh scan,
                                    // and stops once a full pass removes nothing.
                                    break;
                                }
                                continue;
                            }

                            if (c._f24c5_(conn1, conn2))
                            {
                                if (c.GroupParent == null)
                                {
                                    Components.Remove(c);
                                    removed = true;
                                    again = true;
                                    break;
                                }
                                continue;
                            }
                        }
                        catch
                        {
                            if (c.GroupParent == null)
                            {
                                Components.Remove(c);
                                removed = true;
                                again = true;
                                break;
                            }
                            continue;
                        }
                    }

                    try
                    {
                        // After each successful _f2af2_ call on an unconnected own connector, the
                        // connector scan restarts. It stops when a full pass over the connectors
                        // makes no call that returns true. Any exception here is swallowed.
                        if (c._f26ef_)
                        {
                            bool restart;
                            do
                            {
                                restart = false;
                                foreach (FTConnector conn in c)
                                {
                                    if (conn.connection == null &&
                                        conn.component == c &&
                                        c._f2af2_(conn))
                                    {
                                        restart = true;
                                        break;
                                    }
                                }
                            } while (restart);
                        }
                    }
                    catch { }
                }

            } while (again);

            return removed;
        }

        /// <summary>
        /// Collects lines in the Selected state by going through every component's connectors. If
        /// an exception occurs, the lines gathered so far are returned.
        /// </summary>
        public List<FTLine> _f24c7_(int max)
        {
            List<FTLine> selected = new List<FTLine>(Components.Count);

            try
            {
                foreach (FTComponent comp in Components)
                {
                    foreach (FTConnector conn in comp)
                    {
                        if (conn.line != null &&
                            conn.line.GraphProps.state == FTLine._c124_.State.Selected)
                        {
                            selected.Add(conn.line);

                            if (max > 0 && selected.Count >= max)
                                return selected;
                        }
                    }
                }
            }
            catch { }

            return selected;
        }

        /// <summary>
        /// Collects components that are visible and whose layer index lies between 0 and 255. A
        /// missing layer entry counts as visible, so a component on layer 3 with Layers[3] null is
        /// included, while one on layer 300 is skipped.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24c8_(int max)
        {
            try
            {
                FTCircuit._cee_<FTComponent> visible = new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

                foreach (FTComponent comp in Components)
                {
                    if (!comp.GraphProps.visible)
                        continue;

                    int l = comp.GraphProps.layer;
                    if (l < 0 || l > 255) continue;

                    if (Layers[l] == null || Layers[l].visible)
                    {
                        visible.Add(comp);

                        if (max > 0 && visible.Count >= max)
                            return visible;
                    }
                }

                return visible;
            }
            catch { }

            // On an exception, the partial result is discarded and an empty collection is
            // returned.
            return new FTCircuit._cee_<FTComponent>();
        }

        /// <summary>
        /// The parameterless overloads pass -1, which means no limit.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24c8_()
        {
            return _f24c8_(-1);
        }

        /// <summary>
        /// Collects selected connectors across all components. On an exception, the connectors
        /// found so far are returned.
        /// </summary>
        public List<FTConnector> _f24c9_(int max)
        {
            List<FTConnector> selected = new List<FTConnector>(Components.Count);

            try
            {
                foreach (FTComponent comp in Components)
                {
                    foreach (FTConnector conn in comp)
                    {
                        if (conn.GraphProps.state == FTConnector._c145_.State.Selected)
                        {
                            selected.Add(conn);

                            if (max > 0 && selected.Count >= max)
                                return selected;
                        }
                    }
                }
            }
            catch { }

            return selected;
        }

        public List<FTConnector> _f24c9_()
        {
            return _f24c9_(-1);
        }

        /// <summary>
        /// Collects components in the Selected state. There is no exception handling, so an
        /// exception reaches the caller.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24ca_(int max)
        {
            FTCircuit._cee_<FTComponent> selected = new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                if (comp.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                {
                    selected.Add(comp);

                    if (max > 0 && selected.Count >= max)
                        return selected;
                }
            }

            return selected;
        }

        public FTCircuit._cee_<FTComponent> _f24ca_()
        {
            return _f24ca_(-1);
        }

        /// <summary>
        /// As the previous query, but components with _f2a57_ or _f2a4c_ set are left out.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24cb_(int max)
        {
            FTCircuit._cee_<FTComponent> selected = new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                if (comp.GraphProps.state == FTComponent.ComponentGraphics.State.Selected &&
                    !comp._f2a57_ && !comp._f2a4c_)
                {
                    selected.Add(comp);

                    if (max > 0 && selected.Count >= max)
                        return selected;
                }
            }

            return selected;
        }

        public FTCircuit._cee_<FTComponent> _f24cb_()
        {
            return _f24cb_(-1);
        }

        /// <summary>
        /// Collects selected components whose _f26c6_ is _e133_, the type that _f24d7_ creates.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24cc_(int max)
        {
            FTCircuit._cee_<FTComponent> selected = new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                if (comp._f26c6_ == FTObject.ObjectType._e133_ &&
                    comp.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                {
                    selected.Add(comp);

                    if (max > 0 && selected.Count >= max)
                        return selected;
                }
            }

            return selected;
        }

        public FTCircuit._cee_<FTComponent> _f24cc_()
        {
            return _f24cc_(-1);
        }

        /// <summary>
        /// Collects selected components that have a non-empty _f392e_. There is no limit parameter,
        /// and the result is an untyped ArrayList.
        /// </summary>
        public ArrayList _f24ce_()
        {
            ArrayList selected = new ArrayList(Components.Count);

            foreach (FTComponent comp in Components)
            {
                if (comp.GraphProps.state == FTComponent.ComponentGraphics.State.Selected &&
                    comp._f392e_ != null && comp._f392e_.Count > 0)
                {
                    selected.Add(comp);
                }
            }

            return selected;
        }

        /// <summary>
        /// Collects components that have a text box with _f26ea_ set, and that are selected
        /// themselves or whose _f2a36_ is selected. With the flag set, a component owned by a
        /// connector is skipped when that connector's component is selected.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24cf_(int max, bool only_if_owner_is_not_selected)
        {
            FTCircuit._cee_<FTComponent> selected = new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                try
                {
                    if (comp.GraphProps.text_box != null &&
                        comp.GraphProps.text_box._f26ea_)
                    {
                        if (comp.GraphProps.state == FTComponent.ComponentGraphics.State.Selected ||
                           (comp._f2a36_ != null &&
                            comp._f2a36_.GraphProps.state == FTComponent.ComponentGraphics.State.Selected))
                        {
                            bool ok = true;

                            if (only_if_owner_is_not_selected &&
                                comp._f2a75_ != null &&
                                comp._f2a75_ is FTConnector)
                            {
                                FTConnector owner =
                                    (FTConnector)comp._f2a75_;

                                if (owner.component != null &&
                                    owner.component.GraphProps.state ==
                                    FTComponent.ComponentGraphics.State.Selected)
                                    ok = false;
                            }

                            if (ok)
                            {
                                selected.Add(comp);

                                if (max > 0 && selected.Count >= max)
                                    return selected;
                            }
                        }
                    }
                }
                catch { }
            }

            return selected;
        }

        /// <summary>
        /// Collects selected components that are not inside a group.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24d0_(int max)
        {
            FTCircuit._cee_<FTComponent> selected = new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                if (comp.GroupParent == null &&
                    comp.GraphProps.state ==
                    FTComponent.ComponentGraphics.State.Selected)
                {
                    selected.Add(comp);

                    if (max > 0 && selected.Count >= max)
                        return selected;
                }
            }

            return selected;
        }

        public FTCircuit._cee_<FTComponent> _f24d0_()
        {
            return _f24d0_(-1);
        }

        /// <summary>
        /// Pushes each component's current state to related components: to every member of _f2a35_
        /// for _e134_ components, and to _f2a36_ for Table components, through FTComponent's own
        /// _f24d1_.
        /// </summary>
        public void _f24d1_()
        {
            foreach (FTComponent comp in Components)
            {
                FTComponent.ComponentGraphics.State state = comp.GraphProps.state;

                if (comp._f26c6_ == FTObject.ObjectType._e134_ &&
                     comp._f2a35_ != null)
                {
                    foreach (FTComponent comp2 in comp._f2a35_)
                        comp2._f24d1_(state);
                }

                if (comp._f26c6_ == FTObject.ObjectType.Table &&
                    comp._f2a36_ != null)
                {
                    comp._f2a36_._f24d1_(state);
                }
            }
        }

        /// <summary>
        /// Collects top-level selected _e134_ components with _f2a4e_ false and at least one member
        /// in _f2a35_.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24d2_(int max)
        {
            FTCircuit._cee_<FTComponent> selected =
                new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                if (comp._f2a4e_ == false &&
                    comp.GroupParent == null &&
                    comp._f2a35_ != null && comp._f2a35_.Count > 0 &&
                    comp.GraphProps.state ==
                    FTComponent.ComponentGraphics.State.Selected &&
                    comp._f26c6_ ==
                    FTObject.ObjectType._e134_)
                {
                    selected.Add(comp);

                    if (max > 0 && selected.Count >= max)
                        return selected;
                }
            }

            return selected;
        }

        public FTCircuit._cee_<FTComponent> _f24d2_()
        {
            return _f24d2_(-1);
        }

        /// <summary>
        /// Collects selected components without _f2a57_ whose owner is not selected. The owner
        /// counts as not selected when it is absent, when it is an unselected component, or when it
        /// is a connector that is unselected and whose component is also unselected. An owner of
        /// any other type excludes the component. If an owner connector has no component, the
        /// exception is caught and the component is skipped.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24d3_(int max)
        {
            FTCircuit._cee_<FTComponent> selected =
                new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                try
                {
                    if (comp.GraphProps.state ==
                        FTComponent.ComponentGraphics.State.Selected &&
                        comp._f2a57_ == false)
                    {
                        bool ok = false;

                        if (comp._f2a75_ == null)
                            ok = true;

                        else if (comp._f2a75_ is FTComponent &&
                                ((FTComponent)comp._f2a75_).GraphProps.state !=
                                FTComponent.ComponentGraphics.State.Selected)
                            ok = true;

                        else if (comp._f2a75_ is FTConnector &&
                                 ((FTConnector)comp._f2a75_).GraphProps.state !=
                                 FTConnector._c145_.State.Selected &&
                                 ((FTConnector)comp._f2a75_).component.GraphProps.state !=
                                 FTComponent.ComponentGraphics.State.Selected)
                        {
                            ok = true;
                        }

                        if (ok)
                        {
                            selected.Add(comp);

                            if (max > 0 && selected.Count >= max)
                                return selected;
                        }
                    }
                }
                catch { }
            }

            return selected;
        }

        /// <summary>
        /// Same owner test as the previous query, but selection is read from the object that
        /// _f2a52_ returns instead of from comp, and _f2a57_ is not checked.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24d4_(int max)
        {
            FTCircuit._cee_<FTComponent> selected =
                new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                try
                {
                    if (comp._f2a52_().GraphProps.state ==
                        FTComponent.ComponentGraphics.State.Selected)
                    {
                        bool ok = false;

                        if (comp._f2a75_ == null)
                            ok = true;

                        else if (comp._f2a75_ is FTComponent &&
                                ((FTComponent)comp._f2a75_).GraphProps.state !=
                                FTComponent.ComponentGraphics.State.Selected)
                            ok = true;

                        else if (comp._f2a75_ is FTConnector &&
                                 ((FTConnector)comp._f2a75_).GraphProps.state !=
                                 FTConnector._c145_.State.Selected &&
                                 ((FTConnector)comp._f2a75_).component.GraphProps.state !=
                                 FTComponent.ComponentGraphics.State.Selected)
                        {
                            ok = true;
                        }

                        if (ok)
                        {
                            selected.Add(comp);

                            if (max > 0 && selected.Count >= max)
                                return selected;
                        }
                    }
                }
                catch { }
            }

            return selected;
        }

        /// <summary>
        /// Collects selected top-level components with no owner, with _f2a4e_ false, and that are
        /// not Tables. On an exception, an empty collection with capacity 1 is returned.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24d5_(int max)
        {
            try
            {
                FTCircuit._cee_<FTComponent> selected =
                    new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

                foreach (FTComponent comp in Components)
                {
                    if (comp._f2a75_ == null &&
                        comp._f26c6_ != FTObject.ObjectType.Table &&
                        comp.GroupParent == null &&
                        comp._f2a4e_ == false &&
                        comp.GraphProps.state ==
                        FTComponent.ComponentGraphics.State.Selected)
                    {
                        selected.Add(comp);

                        if (max > 0 && selected.Count >= max)
                            return selected;
                    }
                }

                return selected;
            }
            catch { }

            return new FTCircuit._cee_<FTComponent>(1, _f1ddc_);
        }

        /// <summary>
        /// Differs from the previous query in one respect: a Table is accepted even when it has an
        /// owner.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f24d6_(int max)
        {
            FTCircuit._cee_<FTComponent> selected =
                new FTCircuit._cee_<FTComponent>(Components.Count, _f1ddc_);

            foreach (FTComponent comp in Components)
            {
                if ((comp._f2a75_ == null ||
                     comp._f26c6_ == FTObject.ObjectType.Table) &&
                    comp.GroupParent == null &&
                    comp._f2a4e_ == false &&
                    comp.GraphProps.state ==
                    FTComponent.ComponentGraphics.State.Selected)
                {
                    selected.Add(comp);

                    if (max > 0 && selected.Count >= max)
                        return selected;
                }
            }

            return selected;
        }

        public FTCircuit._cee_<FTComponent> _f24d6_()
        {
            return _f24d6_(-1);
        }

        /// <summary>
        /// Creates an _e133_ component as a 12 by 12 box centred on (cx, cy) and adds it to
        /// Components before its geometry is set. For example, a centre of (100, 50) gives an
        /// origin of (94, 44) and the box reaches (106, 56). Four connectors are placed on layer 0,
        /// and a layer named "connectors" is created first if the component has none.
        /// </summary>
        public FTComponent _f24d7_(FTObject._c297_ domain, double cx, double cy,
            FTComponent.ComponentGraphics._f2749_ style, bool flagged, FTComponent parent)
        {
            FTComponent comp =
                new FTComponent(FTObject.ObjectType._e133_, parent);

            comp.GraphProps._f1100_ = style;

            // A flagged component gets attribute FTConst._f2fa9_ with empty strings and has
            // _f26e3_ set to true.
            if (flagged)
            {
                comp.SetAttribute(FTConst._f2fa9_, "", "");
                comp._f26e3_ = true;
            }

            comp._f2633_.MoName =
                FTObject._f26c8_(comp._f26c6_, domain);

            comp._f64e_ = false;
            Components.Add(comp);

            comp.GraphProps.origin =
                new PointD(cx - 6.0, cy - 6.0);

            comp.GraphProps.extent =
                new _s19_(12.0, 12.0);

            FTConnector conn1 = new FTConnector(domain);
            FTConnector conn2 = new FTConnector(domain);
            FTConnector conn3 = new FTConnector(domain);
            FTConnector conn4 = new FTConnector(domain);

            if (comp.GraphProps.Layers.Length < 1)
                comp.GraphProps._f275e_("connectors");

            comp.AddConnector(comp.GraphProps.Layers[0], conn1);
            comp.AddConnector(comp.GraphProps.Layers[0], conn2);
            comp.AddConnector(comp.GraphProps.Layers[0], conn3);
            comp.AddConnector(comp.GraphProps.Layers[0], conn4);

            // Connectors receive _f215e_ values for indexes 0 to 3 only when _f809_ is set.
            // Otherwise _f2b21_ is left as the constructor set it.
            if (_f809_ != null)
            {
                conn1._f2b21_ = _f215e_(domain, 0);
                conn2._f2b21_ = _f215e_(domain, 1);
                conn3._f2b21_ = _f215e_(domain, 2);
                conn4._f2b21_ = _f215e_(domain, 3);
            }

            // All four connectors get a _f2b0c_ of (0, 0) and a 10 by 10 extent.
            conn1.GraphProps._f2b0c_ =
            conn2.GraphProps._f2b0c_ =
            conn3.GraphProps._f2b0c_ =
            conn4.GraphProps._f2b0c_ =
                new PointD(0.0, 0.0);

            conn1.GraphProps.extent =
            conn2.GraphProps.extent =
            conn3.GraphProps.extent =
            conn4.GraphProps.extent =
                new _s19_(10.0, 10.0);

            return comp;
        }

        /// <summary>
        /// Convenience overload that takes the centre as a PointD.
        /// </summary>
        public FTComponent _f24d7_(FTObject._c297_ domain, PointD center,
            FTComponent.ComponentGraphics._f2749_ style, bool flagged, FTComponent parent)
        {
            return _f24d7_(domain, center.X, center.Y,
                           style, flagged, parent);
        }

        /// <summary>
        /// Returns the first attribute whose name equals the given one, compared case-sensitively.
        /// It returns null for a null or empty list, when nothing matches, or when an exception is
        /// thrown.
        /// </summary>
        private FTComponent.ComponentAttribute _f904_(string name,
            FTComponent.ComponentAttribute[] list)
        {
            try
            {
                if (list != null && list.Length > 0)
                {
                    foreach (FTComponent.ComponentAttribute attr in list)
                        if (attr.name == name)
                            return attr;
                }
            }
            catch { }

            return null;
        }
    }
}
