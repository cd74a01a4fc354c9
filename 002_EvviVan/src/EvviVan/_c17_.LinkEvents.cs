/*
 * Routes link events to the tree view and the current project's circuits, and keeps a
 * browser-style history of visited names. _f4e7_ records names into the list _f4e5_, whose cursor
 * is _f4e6_; _f4e9_ moves back and forward through the same list for BACK and FORE. _f4e9_ first
 * tries text commands while the tree panel is visible. If none is handled, it looks for circuit
 * names in the project that ParentWnd returns for _f288_. The remaining methods pass selection,
 * connector and settings work on to ParentWnd and _f288_.
 */
namespace EvviVan
{
    using GalriVia;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public partial class _c17_ : Form
    {
        /// <summary>
        /// Pushes a name onto the history; a null str means "use the file name of the selected
        /// node's string Tag".
        /// </summary>
        private void _f4e7_(string str)
        {
            try
            {
                // An empty or unresolved name leaves the history untouched.
                string name = str;
                if ((object)str == null && treeViewDida.SelectedNode != null && treeViewDida.SelectedNode.Tag != null
                    && treeViewDida.SelectedNode.Tag is string)
                    name = Path.GetFileNameWithoutExtension((string)treeViewDida.SelectedNode.Tag);
                if (!string.IsNullOrEmpty(name))
                {
                    // Skips a repeat of the entry under the cursor, so reselecting the same page
                    // adds nothing.
                    if (_f4e6_ >= 0 && _f4e6_ < _f4e5_.Count && _f4e5_[_f4e6_] == name) return;
                    // Drops the forward entries, as a browser does after BACK. Example: [a,b,c]
                    // with cursor 1 plus d becomes [a,b] and then [a,b,d] with cursor 2.
                    if (_f4e5_.Count >= _f4e6_ + 1) _f4e5_.RemoveRange(_f4e6_ + 1, _f4e5_.Count - _f4e6_ - 1);
                    _f4e5_.Add(name);
                    _f4e6_++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true once the event is handled. If the tree commands do not handle it, the
        /// project circuit lookup below still runs.
        /// </summary>
        private bool _f4e9_(FTComponent._c135_ ev)
        {
            if (DidaTreeViewPanel.Visible && treeViewDida != null && treeViewDida.Nodes != null)
            {
                FTComponent._c135_._f2a2a_ eventType = ev._fe81_;
                if (eventType == FTComponent._c135_._f2a2a_._e167_)
                {
                    try
                    {
                        // Expects text such as "goto NEXT", "search x" or "help x". Any other word
                        // count falls through.
                        string[] parts = ev.obj.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length == 2 && parts[0] == "goto")
                        {
                            // blätter prev
                            if (parts[1] == "PREV")
                            {
                                TreeNode prevNode = treeViewDida.SelectedNode;
                                if (prevNode != null)
                                {
                                    // Steps backwards in depth-first order. When the previous
                                    // sibling has children, it descends to that sibling's deepest
                                    // last descendant; otherwise it takes the sibling itself, or
                                    // else the parent.
                                    if (prevNode.PrevNode != null && prevNode.PrevNode.Nodes != null && prevNode.PrevNode.Nodes.Count > 0)
                                    {
                                        prevNode = prevNode.PrevNode.LastNode;
                                        while (prevNode.Nodes != null && prevNode.Nodes.Count > 0) prevNode = prevNode.LastNode;
                                        treeViewDida.SelectedNode = prevNode;
                                    }
                                    else if (prevNode.PrevNode != null) treeViewDida.SelectedNode = prevNode.PrevNode;
                                    else if (prevNode.Parent != null) treeViewDida.SelectedNode = prevNode.Parent;
                                    // Counts as handled even when there is no previous node and
                                    // the selection stays.
                                    return true;
                                }
                            }
                            else
                            {
                                if (parts[1] == "NEXT")
                                {
                                    TreeNode nextNode = treeViewDida.SelectedNode;
                                    if (nextNode != null)
                                    {
                                        // Steps forwards in depth-first order: the first child,
                                        // else the next sibling, else the next sibling of the
                                        // nearest ancestor that has one.
                                        if (nextNode.Nodes != null && nextNode.Nodes.Count > 0) treeViewDida.SelectedNode = nextNode.FirstNode;
                                        else if (nextNode.NextNode != null) treeViewDida.SelectedNode = nextNode.NextNode;
                                        else if (nextNode.Parent != null)
                                        {
                                            nextNode = nextNode.Parent;
                                            while (nextNode.NextNode == null && nextNode.Parent != null) nextNode = nextNode.Parent;
                                            // On the last node of the tree nothing changes, yet
                                            // the command still returns true.
                                            if (nextNode.NextNode != null) treeViewDida.SelectedNode = nextNode.NextNode;
                                        }
                                        return true;
                                    }
                                }
                                else
                                {
                                    // blätter - wie im browser
                                    if (parts[1] == "BACK")
                                    {
                                        // Only possible when there is an entry before the cursor.
                                        // At cursor 0 the command is not handled here.
                                        if (_f4e6_ > 0)
                                        {
                                            // The cursor moves before the lookup, so the history
                                            // position changes even if no node is found.
                                            string backName = _f4e5_[--_f4e6_];
                                            TreeNode backNode = Didactic._f326d_(treeViewDida.Nodes, backName);
                                            if (backNode != null) treeViewDida.SelectedNode = backNode;
                                            else _f62d_(backName);
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        if (parts[1] == "FORE")
                                        {
                                            // Only possible when entries exist after the cursor.
                                            if (_f4e6_ < _f4e5_.Count - 1)
                                            {
                                                string foreName = _f4e5_[++_f4e6_];
                                                TreeNode foreNode = Didactic._f326d_(treeViewDida.Nodes, foreName);
                                                if (foreNode != null) treeViewDida.SelectedNode = foreNode;
                                                else _f62d_(foreName);
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            // nummer
                                            TreeNode numberNode = Didactic._f326d_(treeViewDida.Nodes, parts[1]);
                                            if (numberNode != null)
                                            {
                                                treeViewDida.SelectedNode = numberNode;
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            if (parts.Length == 2 && parts[0] == "search")
                        {
                            _f62d_(parts[1]);
                            return true;
                        }
                        else if (parts.Length == 2 && parts[0] == "help") SharedResources.OpenHelp(this, parts[1]);
                    }
                    catch
                    {
                    }
                }
            }
            // Without a project for _f288_ no circuit can match, so the event is not handled.
            FTProject project = ParentWnd._f7d6_(_f288_);
            if (project == null) return false;
            switch (ev._fe81_)
            {
                case FTComponent._c135_._f2a2a_._e166_:
                    foreach (FTCircuit circuit in project._f32a9_)
                    {
                        string circuitName = project._f32a9_._f3293_(circuit);
                        // Matches "circuit.designation" only when the last dot directly follows
                        // the circuit name. Example: circuit "Main" with "Main.K1" gives 4 == 4
                        // and designation "K1"; "Main.a.K1" fails.
                        if (ev.obj.StartsWith(circuitName) && ev.obj.LastIndexOf('.') == circuitName.Length)
                        {
                            _f555_(circuit);
                            string designation = ev.obj.Substring(circuitName.Length + 1);
                            // Highlights only the first component with that designation. The
                            // method returns true even when none matches.
                            foreach (FTComponent component in circuit.Components)
                                if (component.designation == designation)
                                {
                                    component.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_
                                        .AnimatedHighlighted);
                                    break;
                                }
                            return true;
                        }
                    }
                    return false;
                case FTComponent._c135_._f2a2a_._e167_:
                {
                    foreach (FTCircuit ftCircuit in project._f32a9_)
                    {
                        string circuitName = project._f32a9_._f3293_(ftCircuit);
                        // Here the whole text must equal a circuit name exactly.
                        if (ev.obj == circuitName)
                        {
                            _f555_(ftCircuit);
                            return true;
                        }
                    }
                    return false;
                }
            }
            return false;
        }

        // handler bei neuem markierten Objekt
        private void _f4ed_(FTComponent c)
        {
            // Capture is released before the change check and the hand-off to ParentWnd.
            SetCapture(false);
            try
            {
                // Unsaved changes to _f288_ go through FTCircuit._f744_ first. A failure there is
                // swallowed, so ParentWnd._f4ed_ still runs.
                if (_f288_.Changed) FTCircuit._f744_(_f288_, ParentWnd._f7d6_(_f288_), ParentWnd._f809_);
            }
            catch
            {
            }
            ParentWnd._f4ed_(_f288_, c);
        }

        private void _f4ee_(FTConnector con)
        {
            // Passes the connector on together with the circuit _f288_ it belongs to.
            ParentWnd._f4ee_(_f288_, con);
        }

        private bool _f4ef_()
        {
            _c86_._c88_ settings = ParentWnd._f11e2_;
            // Hands ten values from ParentWnd's settings object to _f288_._f4ef_ in a fixed order
            // and returns its result.
            return _f288_._f4ef_(settings._f113b_, settings._f113c_, settings._f113d_, settings._f113e_, settings._f113f_, settings._f1140_, settings._f1141_,
                settings._f1142_, settings._f1143_, settings._f1144_);
        }

        public List<FTCircuit> _f4f0_(FTCircuit._cee_<FTComponent> inserted_comps, ref FTProject _f2159_)
        {
            // Every call returns a fresh, empty list; the arguments are not read here.
            List<FTCircuit> result = new List<FTCircuit>();
            return result;
        }
    }
}
