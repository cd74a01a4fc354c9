/*
 * Recomputes a circuit's derived component data off the UI thread, applies the result, and steps a
 * circuit through its undo and redo levels. A BackgroundWorker handler runs a chain of FTCircuit
 * passes over a component list carried in an _c8c_ argument. It checks for cancellation after each
 * pass and may write the circuit and its project to temporary files. The completion handler
 * accepts the result only if the live circuit still has the component count and texts it had when
 * the run started; it then swaps the components in and updates change flags, views and a recovery
 * registry entry. Per-file database lists are cached in _f10e5_ and loaded at most once per file
 * behind per-file locks in ReadDBLock, while the other members find a circuit's project, animate
 * side panels, pick unused numbered file names, expand and create folders, and arrange MDI
 * windows.
 */
namespace EvviVan
{
    public partial class _c86_ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks the active project first, so it wins when several projects accept the same
        /// circuit, then scans Projects in order. The first project whose tree _f20b8_ accepts circ
        /// is returned. Returns null when none matches or anything throws.
        /// </summary>
        public GalriVia.FTProject _f7d6_(GalriVia.FTCircuit circ)
        {
            try
            {
                GalriVia.FTProject active = _f10c0_;
                if(active != null && active._f32a9_ != null && active._f32a9_._f20b8_(circ))
                    return active;
                foreach(GalriVia.FTProject p in Projects)
                    if(p._f32a9_ != null && p._f32a9_._f20b8_(circ))
                        return p;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Finds the first project in Projects whose tree resolves node.ID through _f326d_. A null
        /// node or any exception from the lookup is swallowed and yields null, the same as no
        /// match.
        /// </summary>
        public GalriVia.FTProject _f7d6_(GalriVia.FTTreeNode node)
        {
            try
            {
                foreach(GalriVia.FTProject p in Projects)
                    if(p._f32a9_ != null && p._f32a9_._f326d_(node.ID) != null)
                        return p;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Recalculates one circuit's components synchronously on the calling thread. Holding the
        /// circuit's lock keeps the completion handler, which also locks circ, from swapping
        /// components mid-run. It only uses a database list already cached in _f10e5_ for the
        /// circuit's file and never loads one, so dki_list may stay null. A null worker means no
        /// cancellation. An exception before the assignment leaves Components untouched.
        /// </summary>
        public void _f138e_(GalriVia.FTCircuit circ)
        {
            try
            {
                lock(circ)
                {
                    System.Collections.Generic.List<GalriVia._c1eb_._c1f1_> dki_list = null;
                    GalriVia.SharedResources._c11f_ symbol_definitions = null;
                    GalriVia.FTProject proj = _f7d6_(circ);
                    // The file name keys both the cache and, in the worker, the per-file read
                    // locks, so both paths must derive it the same way through _f2141_.
                    string fileName = circ._f2141_(proj);
                    if(_f10e5_.ContainsKey(fileName))
                        dki_list = (System.Collections.Generic.List<GalriVia._c1eb_._c1f1_>)_f10e5_[fileName];
                    symbol_definitions = GalriVia.SharedResources._f25ae_(circ, proj);
                    circ.Components = GalriVia.FTCircuit._f222e_(circ.Components, circ, proj, dki_list, symbol_definitions, fileName, null);
                    circ.SetChangedFlag();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// DoWork handler; e.Argument must be an _c8c_. Its components list is replaced pass by
        /// pass and handed back through e.Result. When _f1257_ is set only a short three-pass path
        /// runs, otherwise the full pipeline. Each pass gets the worker so it can poll cancellation
        /// itself. After each pass a pending cancellation sets e.Cancel and returns without setting
        /// e.Result. Boolean flags on args are only ever set to true here, and the completion
        /// handler reads them to decide what to mark changed.
        /// </summary>
        private void _f1390_(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            _c8c_ args = (_c8c_)e.Argument;
            if(args.components != null)
            {
                // Snapshot of the input count. The completion handler compares it with the live
                // circuit and drops the result if they differ, which catches edits made while the
                // worker ran.
                args._f124e_ = args.components.Count;
                _c17_ wnd = args._f124a_;
                System.Collections.Generic.List<GalriVia._c1eb_._c1f1_> dki_list = null;
                GalriVia.SharedResources._c11f_ symbol_definitions = null;
                string fileName = args.ref_circ._f2141_(args._f124b_);
                // The outer lock on ReadDBLock guards creation of the per-file lock object, so two
                // workers for the same file get the same object. The shared accessory database is
                // loaded once, under its own lock, by the first worker that finds it null.
                lock(ReadDBLock)
                {
                    if(!ReadDBLock.ContainsKey(fileName))
                        ReadDBLock.Add(fileName, new object());
                    lock(GalriVia.SharedResources._f258f_)
                    {
                        if(GalriVia.SharedResources.DKIAccessoryDB == null)
                            GalriVia.SharedResources.DKIAccessoryDB = ReadDkiDb(null, null);
                    }
                }
                // Only one worker per file reads the database; others for the same file wait here
                // and then find the list cached. The second ContainsKey under lock(_f10e5_) keeps
                // a duplicate Add from throwing if the key was inserted meanwhile. A null read is
                // not cached, so the next run retries the read.
                lock(ReadDBLock[fileName])
                {
                    if(!_f10e5_.ContainsKey(fileName))
                    {
                        System.Collections.Generic.List<GalriVia._c1eb_._c1f1_> readList = ReadDkiDb(fileName);
                        if(readList != null)
                        {
                            lock(_f10e5_)
                            {
                                if(!_f10e5_.ContainsKey(fileName))
                                    _f10e5_.Add(fileName, readList);
                            }
                        }
                    }
                }
                // dki_list stays null when the read failed, and the later passes then receive
                // null.
                if(_f10e5_.ContainsKey(fileName))
                    dki_list = (System.Collections.Generic.List<GalriVia._c1eb_._c1f1_>)_f10e5_[fileName];
                symbol_definitions = GalriVia.SharedResources._f25ae_(args.ref_circ, args._f124b_);

                // Short path: these three passes also run near the end of the full pipeline. Here
                // ChangedByAutoRemoveText only promotes _f125a_.
                if(args._f1257_)
                {
                    args.components = GalriVia.FTCircuit._f222e_(args.components, args.ref_circ, args._f124b_, dki_list, symbol_definitions, fileName, worker);
                    if(worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    bool ChangedByAutoRemoveText;
                    // The Hashtable argument is null here, whereas the full pipeline passes the ID
                    // table built by _f2424_.
                    args.components = GalriVia.FTCircuit._f2247_(args.components, args.ref_circ, args._f124b_, out ChangedByAutoRemoveText, symbol_definitions, (System.Collections.Hashtable)null, _f11e2_._f1199_, worker);
                    if(ChangedByAutoRemoveText)
                        args._f125a_ = true;
                    if(worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    args.components = GalriVia.FTCircuit._f2438_(args.components, worker);
                    if(worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // _f2424_ builds lookups that several later passes share: project data, a
                    // parent object, an ID-to-component table and a map from long keys to
                    // circuits. They are built once before the pass loop and not refreshed between
                    // passes, so every pass sees them as they were at this point.
                    GalriVia.FTProject._c1cd_ proj;
                    GalriVia.FTObject._c127_ par;
                    System.Collections.Hashtable IdToCompTable;
                    System.Collections.Generic.Dictionary<long, GalriVia.FTCircuit> circuit_parents;
                    GalriVia.FTCircuit._f2424_(args.ref_circ, args._f124b_, out proj, out par, out IdToCompTable, out circuit_parents);

                    // repeat_all < 1 gives exactly one pass through the body. The order of the
                    // passes inside matters, since each consumes the list the previous one
                    // returned.
                    for(int repeat_all = 0; repeat_all < 1; repeat_all++)
                    {
                        // _f2227_ runs only in the _eaa_ page division mode. Its array goes to
                        // _f125c_, which the completion handler turns into new divider positions
                        // and regenerated labels.
                        if(args.ref_circ._f2126_._f25e4_ == GalriVia.PageDivisionData._f25e3_._eaa_)
                        {
                            args._f125c_ = GalriVia.FTCircuit._f2227_(args.components, args.ref_circ, worker);
                            if(worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }

                        args.components = GalriVia.FTCircuit._f2220_(args.components, args.ref_circ, _f809_, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f2487_(args.components, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f2486_(args.components, _f809_, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f2485_(args.components, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Seeded from args._f124c_ rather than false. The flags are promoted only
                        // when a window (_f124a_) is attached, so a run without a window never
                        // sets _f124d_ from this pass.
                        bool ChangedByAutoRemoveText = args._f124c_;
                        bool ChangedAnypoints = false;

                        args.components = GalriVia.FTCircuit._f205d_(args.components, args.ref_circ, args._f124b_, ref ChangedByAutoRemoveText, _f809_, worker);
                        if(ChangedByAutoRemoveText && args._f124a_ != null)
                            args._f124d_ = args._f125a_ = args._f125b_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // ChangedAnypoints passes by ref through this pass and the next without a
                        // reset in between. The check after _f23f0_ therefore also sees a true
                        // left by _f23f5_ unless the callee clears it. After _f23f0_, a true sets
                        // _f125a_ as well as _f69_.
                        args.components = GalriVia.FTCircuit._f23f5_(args.components, args.ref_circ, args._f124b_, null, null, ref ChangedAnypoints, worker);
                        if(ChangedAnypoints)
                            args._f69_ = true;

                        args.components = GalriVia.FTCircuit._f23f0_(args.components, args.ref_circ, ref args._f124f_, 100.0, false, ref ChangedAnypoints, false, true, worker);
                        if(ChangedAnypoints)
                            args._f69_ = args._f125a_ = true;

                        bool changed_connections;
                        args.components = GalriVia.FTCircuit._f221f_(args.components, args.ref_circ, args._f124b_, fileName, dki_list, symbol_definitions, out changed_connections, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        if(changed_connections)
                            args._f125a_ = true;

                        // UpdateTerminalInfo takes the same ref flag, so a true from earlier
                        // passes still counts here unless the callee clears it.
                        args.components = GalriVia.FTCircuit.UpdateTerminalInfo(args.components, args.ref_circ, args._f11b2_, args._f124b_, IdToCompTable, ref ChangedAnypoints, symbol_definitions, worker);
                        if(ChangedAnypoints)
                            args._f69_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Reset so that only _f23fb_ and the passes after it drive the flags
                        // below.
                        ChangedAnypoints = false;
                        args.components = GalriVia.FTCircuit._f23fb_(args.components, args.ref_circ,
                            args._f11b2_, args._f124b_, IdToCompTable, ref ChangedAnypoints, symbol_definitions, worker);
                        if(ChangedAnypoints)
                            args._f69_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f23ff_(args.components, args.ref_circ, args._f124b_, ref ChangedAnypoints, worker);
                        if(ChangedAnypoints)
                            args._f69_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Reads settings from _f11e2_ directly. A true here sets only _f69_, not
                        // _f125a_.
                        args.components = GalriVia.FTCircuit._f2483_(args.components, args.ref_circ, _f11e2_._f118d_, ref ChangedAnypoints, worker, _f11e2_._f11b1_, _f11e2_._f11b2_);
                        if(ChangedAnypoints)
                            args._f69_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // _f2402_ and _f240f_ also set _f125b_, which makes the completion handler
                        // call proj.SetChangedFlag(circ).
                        args.components = GalriVia.FTCircuit._f2402_(args.components, args.ref_circ, ref ChangedAnypoints, worker);
                        if(ChangedAnypoints)
                            args._f69_ = args._f125b_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f240f_(args.components, args.ref_circ, args._f124b_,
                            IdToCompTable, par, proj, ref ChangedAnypoints, _f11e2_._f118c_, worker);
                        if(ChangedAnypoints)
                            args._f69_ = args._f125b_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // _f2074_ overwrites ChangedAnypoints through out, ending the value
                        // carried over from earlier passes.
                        args.components = GalriVia.FTCircuit._f2074_(args.components, args.ref_circ, args._f124b_, out ChangedAnypoints, worker);
                        if(ChangedAnypoints)
                            args._f69_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Re-seeded from _f124c_ so a true from _f205d_ does not leak into
                        // _f744_'s ref input.
                        ChangedByAutoRemoveText = args._f124c_;
                        bool ChangedProperties, ChangedLabelPositions;
                        // Four results come back. ChangedProperties sets _f1259_, which later
                        // becomes circ._f2174_. ChangedLabelPositions sets _f125b_. The text flag
                        // sets _f124d_ and _f125a_, but only with a window attached.
                        args.components = GalriVia.FTCircuit._f744_(args.components, args.ref_circ, args._f124b_, par, proj,
                            IdToCompTable, circuit_parents, _f809_,
                            out ChangedAnypoints, out ChangedProperties,
                            out ChangedLabelPositions, ref ChangedByAutoRemoveText, worker);
                        if(ChangedAnypoints)
                            args._f69_ = true;
                        if(ChangedProperties)
                            args._f1259_ = true;
                        if(ChangedByAutoRemoveText && args._f124a_ != null)
                            args._f124d_ = args._f125a_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(ChangedLabelPositions)
                            args._f125b_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // ChangedProperties here is still the value from _f744_; _f22a2_ reports
                        // only through ChangedAnypoints.
                        args.components = GalriVia.FTCircuit._f22a2_(args.components, args.ref_circ, args._f124b_, worker, out ChangedAnypoints);
                        if(ChangedAnypoints)
                            args._f69_ = true;
                        if(ChangedProperties)
                            args._f1259_ = true;
                        if(ChangedAnypoints)
                            args._f125a_ = args._f125b_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // _f222e_ is the same pass _f138e_ runs synchronously. It is followed by
                        // the same tail as the short path, this time with IdToCompTable.
                        args.components = GalriVia.FTCircuit._f222e_(args.components, args.ref_circ, args._f124b_, dki_list, symbol_definitions, fileName, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f2247_(args.components, args.ref_circ, args._f124b_, out ChangedAnypoints, symbol_definitions, IdToCompTable, _f11e2_._f1199_, worker);
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f2438_(args.components, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f2460_(args.components, out ChangedAnypoints, worker);
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f22c4_(args.components, out ChangedAnypoints, worker);
                        if(ChangedAnypoints)
                            args._f125a_ = true;
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        args.components = GalriVia.FTCircuit._f2496_(args.components, args.ref_circ._f1ddc_, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Optional pass, gated by the _f11e2_._f1129_ setting and a project tree.
                        // _f241d_ fills _f125e_ with IDs. A true result sets _f125d_, which makes
                        // the completion handler pass those IDs to _f14b4_ when there are any.
                        if(_f11e2_._f1129_ && args._f124b_ != null && args._f124b_._f32a9_ != null)
                        {
                            args._f125e_ = new System.Collections.Generic.List<long>();
                            if(GalriVia.FTCircuit._f241d_(FTSymbolSpecs, args.components, args.ref_circ, args._f125e_,
                                args._f124b_, par, proj, IdToCompTable, worker))
                            {
                                args._f125d_ = true;
                                args._f125a_ = true;
                                args._f125b_ = true;
                            }
                        }

                        // _f11e2_._f1118_ chooses between two passes. _f243f_'s returned list
                        // replaces components, while _f21d6_ is called on the list with no
                        // reassignment.
                        if(_f11e2_._f1118_)
                        {
                            args.components = GalriVia.FTCircuit._f243f_(args.components, args.ref_circ, _f10b3_, args.ref_circ._f1ba5_._f2620_(),
                                args._f124b_, _f11e2_._fc41_, worker);
                            if(worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            GalriVia.FTCircuit._f21d6_(args.components);
                            if(worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }

                        // The result is kept in _f1253_ rather than in components. The completion
                        // handler installs it as circ._f2121_ when its _f209d_ flag is set and it
                        // has lines.
                        args._f1253_ = GalriVia.FTCircuit._f248a_(args.components, args.ref_circ, args._f124b_, par, proj,
                            circuit_parents, args.Layers, args._f1254_, worker);
                        if(worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            // Runs after either path, even when components was null, whenever _f1250_ carries
            // components and a non-negative level. The circuit is written to a fresh temporary
            // file, and so is a project holding that tree if _f1250_ has one; the names go to
            // _f1251_ and _f1252_. Path.GetTempFileName creates an empty file, so each
            // cancellation check deletes the files made so far before setting e.Cancel.
            if(args._f1250_ != null && args._f1250_.Components != null && 0 <= args._f1250_.level)
            {
                GalriVia._c1eb_ IO = new GalriVia._c1eb_(null);
                IO._f254a_ = "FluidSIM";
                IO._f13be_ = _f10ad_;
                GalriVia.FTCircuit SimCirc = new GalriVia.FTCircuit(null, args._f1250_.Components);
                SimCirc.description = args._f1250_.description;
                SimCirc._f1ddc_ = args._f1250_._f1ddc_;
                if(worker.CancellationPending)
                    e.Cancel = true;
                else
                {
                    // The temporary name is stored in args before the write, so a later
                    // cancellation or a rejected result can find and delete it.
                    args._f1251_ = SimCirc.file_name = System.IO.Path.GetTempFileName();
                    IO._f389a_(SimCirc.file_name, SimCirc, null, false, true, true, worker);
                    if(worker.CancellationPending)
                    {
                        try
                        {
                            if(SimCirc.file_name != null && System.IO.File.Exists(SimCirc.file_name))
                                System.IO.File.Delete(SimCirc.file_name);
                        }
                        catch
                        {
                        }
                        e.Cancel = true;
                    }
                    else if(args._f1250_._f214f_ != null)
                    {
                        // Only the circuit's temporary file exists at this check; the project file
                        // is created in the branch below.
                        GalriVia.FTProject SimProj = new GalriVia.FTProject(args._f1250_._f214f_._f32a9_);
                        SimProj._f14ef_ = true;
                        if(worker.CancellationPending)
                        {
                            try
                            {
                                if(SimCirc.file_name != null && System.IO.File.Exists(SimCirc.file_name))
                                    System.IO.File.Delete(SimCirc.file_name);
                            }
                            catch
                            {
                            }
                            e.Cancel = true;
                        }
                        else
                        {
                            args._f1252_ = SimProj.file_name = System.IO.Path.GetTempFileName();
                            IO._f38b0_(SimProj.file_name, SimProj, true, null);
                            if(worker.CancellationPending)
                            {
                                try
                                {
                                    if(SimCirc.file_name != null && System.IO.File.Exists(SimCirc.file_name))
                                        System.IO.File.Delete(SimCirc.file_name);
                                    if(SimProj.file_name != null && System.IO.File.Exists(SimProj.file_name))
                                        System.IO.File.Delete(SimProj.file_name);
                                }
                                catch
                                {
                                }
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
            // Reached only when no pass was cancelled. The temporary-file branch can still set
            // e.Cancel, and the completion handler then never reads e.Result.
            e.Result = args;
        }

        /// <summary>
        /// RunWorkerCompleted handler, running on the UI thread. Nothing happens when the run was
        /// cancelled or _f10f2_ is set, and bw1 and bw2 are then left as they are. Otherwise it
        /// works under the FTProject._f32ab_ lock. The result is applied only if the worker raised
        /// no error, its window (if any) is still in _f10b2_, and circ._f203a_ is None. In every
        /// case a worker slot still pointing at circ is then cleared and args drops its references,
        /// unless something throws.
        /// </summary>
        private void _f1392_(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if(!e.Cancelled && !_f10f2_)
                {
                    lock(GalriVia.FTProject._f32ab_)
                    {
                        // With e.Error set, reading e.Result throws. A failed run therefore ends
                        // in the outer catch, which clears both workers.
                        _c8c_ args = (_c8c_)e.Result;
                        _c17_ wnd = args._f124a_;
                        GalriVia.FTCircuit circ = args.ref_circ;
                        GalriVia.FTProject proj = args._f124b_;
                        bool TextChanged = false;
                        if(e.Error == null)
                            if(wnd == null || _f10b2_.Contains(wnd))
                                if(circ._f203a_ == GalriVia.FTCircuit._f2039_.None)
                                {
                                    try
                                    {
                                        GalriVia.FTCircuit._cee_<GalriVia.FTComponent> components = args.components;
                                        GalriVia.FTCircuit._s11_ cop = args._f1253_;
                                        // A window must report _f2fe_() and have no pending edits
                                        // (Changed). Otherwise the result is stale, and the else
                                        // branch only deletes its temporary files.
                                        if(wnd == null || (wnd._f2fe_() && !wnd.Changed))
                                        {
                                            if(components != null)
                                            {
                                                lock(circ)
                                                {
                                                    GalriVia.FTCircuit._cee_<GalriVia.FTComponent> circComponents = circ.Components;
                                                    // A count that differs from the snapshot taken at
                                                    // the start means the circuit was edited meanwhile,
                                                    // so the result is discarded and its temporary files
                                                    // removed. Example: 40 components at the start and
                                                    // one added since gives 41 != 40, so nothing is
                                                    // applied.
                                                    if(circComponents.Count != args._f124e_)
                                                    {
                                                        TextChanged = true;
                                                        if(args._f1251_ != null && System.IO.File.Exists(args._f1251_))
                                                            System.IO.File.Delete(args._f1251_);
                                                        if(args._f1252_ != null && System.IO.File.Exists(args._f1252_))
                                                            System.IO.File.Delete(args._f1252_);
                                                    }
                                                    try
                                                    {
                                                        // Copies each live component's GraphProps.state onto
                                                        // the recalculated copy with the same ID, so state
                                                        // changed on screen during the run is kept. For
                                                        // components new to the result, _f2a52_()._f2a4e_ is
                                                        // only evaluated and the value discarded. A
                                                        // duplicate ID in the live list makes Add throw, and
                                                        // the catch skips the rest of this copy.
                                                        System.Collections.Generic.Dictionary<long, GalriVia.FTComponent.ComponentGraphics.State> states =
                                                            new System.Collections.Generic.Dictionary<long, GalriVia.FTComponent.ComponentGraphics.State>(circComponents.Count);
                                                        foreach(GalriVia.FTComponent c in circComponents)
                                                            states.Add(c.ID, c.GraphProps.state);
                                                        foreach(GalriVia.FTComponent c in components)
                                                            if(states.ContainsKey(c.ID))
                                                            {
                                                                if(c.GraphProps.state != states[c.ID])
                                                                    c.GraphProps.state = states[c.ID];
                                                            }
                                                            else
                                                                _ = c._f2a52_()._f2a4e_;
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        // Second staleness test: if any component present in
                                                        // both lists now has a different _f2fab_ property
                                                        // value, the text was edited during the run and the
                                                        // result is dropped. Components found in only one
                                                        // list are not compared.
                                                        System.Collections.Generic.Dictionary<long, string> TextByID = new System.Collections.Generic.Dictionary<long, string>();
                                                        foreach(GalriVia.FTComponent c in circComponents)
                                                            TextByID.Add(c.ID, c._f2669_(GalriVia.FTConst._f2fab_));
                                                        foreach(GalriVia.FTComponent c in components)
                                                            if(TextByID.ContainsKey(c.ID) && c._f2669_(GalriVia.FTConst._f2fab_) != TextByID[c.ID])
                                                            {
                                                                TextChanged = true;
                                                                break;
                                                            }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if(!TextChanged)
                                                    {
                                                        // _f212c_ is cleared first and set again only if the
                                                        // page division actually changes.
                                                        circ._f212c_ = false;
                                                        // Rebuilds the divider data from the positions the
                                                        // worker computed. Labels are regenerated for
                                                        // _f125c_.Length - 1 slots, so 5 positions give 4
                                                        // labels. They continue from the current first
                                                        // label, or from the last when the division is
                                                        // reversed, with the count mode inferred from the
                                                        // existing labels. The circuit takes the new data
                                                        // only when _f2fd7_ returns false for new against
                                                        // old. An empty label array throws at index 0, and
                                                        // the catch keeps the old data.
                                                        if(circ._f2126_._f25e4_ == GalriVia.PageDivisionData._f25e3_._eaa_ && args._f125c_ != null
                                                            && 0 < args._f125c_.Length)
                                                        {
                                                            try
                                                            {
                                                                GalriVia.PageDivisionData OldPDD = circ._f2126_.Clone();
                                                                GalriVia.PageDivisionData NewPDD = circ._f2126_.Clone();
                                                                NewPDD._f25e1_ = args._f125c_;
                                                                int nDivs = NewPDD._f25e2_.Length;
                                                                GalriVia.PageDivisionData.DividerCountMode DivCountMode = GalriVia.PageDivisionData._f1af8_(NewPDD._f25e2_);
                                                                bool reverse = NewPDD._f25e9_;
                                                                string startLabel = NewPDD._f25e2_[0];
                                                                if(reverse)
                                                                    startLabel = NewPDD._f25e2_[nDivs - 1];
                                                                string[] labels = GalriVia.PageDivisionData.MakeEnumStrings(args._f125c_.Length - 1,
                                                                    startLabel, DivCountMode, reverse, NewPDD._f1ec3_);
                                                                NewPDD._f25e2_ = labels;
                                                                if(!GalriVia.FTCompare._f2fd7_(NewPDD, OldPDD))
                                                                {
                                                                    circ._f2126_ = NewPDD;
                                                                    circ._f212c_ = true;
                                                                    circ.SetChangedFlag();
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                        // _f212f_ gets the current UTC ticks only after a
                                                        // full run, not after the short path.
                                                        circ.Components = components;
                                                        if(args._f1259_) circ._f2174_ = true;
                                                        if(!args._f1257_)
                                                            circ._f212f_ = System.DateTime.UtcNow.Ticks;
                                                        _f1447_(true);
                                                        // The _f1253_ result replaces circ._f2121_. A line
                                                        // count that differs from a previous non-null line
                                                        // array also marks the circuit changed.
                                                        if(cop._f209d_ && cop.lines != null)
                                                        {
                                                            if(circ._f2121_.lines != null && circ._f2121_.lines.Length != cop.lines.Length)
                                                                circ.SetChangedFlag();
                                                            circ._f2121_ = cop;
                                                        }
                                                        if(args._f125d_)
                                                        {
                                                            if(0 < args._f125e_.Count)
                                                                _f14b4_(proj, circ.Components, args._f125e_);
                                                            _f806_._f7a3_();
                                                        }
                                                        // The braced block after this if is not governed by
                                                        // it. For every applied result, _f201c_ is emptied
                                                        // and each component's changed flag is reset.
                                                        if(args._f125b_ && proj != null && proj._f32a9_ != null)
                                                            proj.SetChangedFlag(circ);
                                                        {
                                                            GalriVia.FTCircuit._cee_<GalriVia.FTComponent> cmpts = circ.Components;
                                                            cmpts._f201c_.Clear();
                                                            foreach(GalriVia.FTComponent c in cmpts)
                                                                c.changed = false;
                                                        }
                                                    }
                                                }
                                                if(!TextChanged)
                                                {
                                                    // prj_wnd._f1887_(proj) can also force _f125a_. When
                                                    // it is set, the circuit is marked changed, _f124d_
                                                    // carries over to circ._f124c_, and the project
                                                    // window refreshes the project. All of this runs
                                                    // only when components was non-null.
                                                    if(!args._f125a_ && prj_wnd._f1887_(proj)) args._f125a_ = true;
                                                    if(args._f125a_ && !_f10f2_)
                                                    {
                                                        circ.SetChangedFlag();
                                                        if(args._f124d_)
                                                            circ._f124c_ = true;
                                                        if(prj_wnd != null && proj != null)
                                                            prj_wnd._f13ec_(proj);
                                                    }
                                                }
                                            }
                                            // Runs even when components was null, as long as
                                            // neither staleness test fired. The temporary files
                                            // are handed to the circuit along with their level.
                                            // The circuit's path is then recorded under the
                                            // current user's RegKeyRecover key, pointing at the
                                            // temporary circuit file; a registry failure is
                                            // ignored.
                                            if(!TextChanged)
                                            {
                                                if(args._f1251_ != null)
                                                {
                                                    circ._f215b_(args._f1250_.level, args._f1251_, args._f1252_, args._f1250_._f1ddc_);
                                                    try
                                                    {
                                                        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegKeyRecover);
                                                        if(key != null)
                                                        {
                                                            key.SetValue(circ.file_name, args._f1251_);
                                                            key.Close();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                                // Refreshes dependent views. The object browser is
                                                // updated only when that shared resource is active.
                                                _f123c_(circ);
                                                if(GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ObjectBrowser))
                                                    _f123d_(args._f124b_);
                                                InvalidateAllViews(circ, false);
                                                if(wnd != null)
                                                {
                                                    if(wnd._f2f7_())
                                                    {
                                                        _f133b_();
                                                        _f141e_();
                                                    }
                                                    // Replays the cursor position to the window when the
                                                    // cursor is over it, using the coordinates of the
                                                    // child control under the cursor; in Mode_Directed
                                                    // no child is looked up. Without a child, the
                                                    // window-relative point is shifted by -_f2fb_, so
                                                    // (120,80) with _f2fb_ = (20,10) becomes (100,70).
                                                    // The cast assumes the child is a Panel; any other
                                                    // control type throws into the surrounding catch.
                                                    System.Drawing.Point pos = this.PointToClient(System.Windows.Forms.Cursor.Position);
                                                    if(_f1203_(System.Windows.Forms.Cursor.Position) == wnd)
                                                    {
                                                        pos = wnd.PointToClient(System.Windows.Forms.Cursor.Position);
                                                        System.Windows.Forms.Control sub = null;
                                                        if(wnd._f288_._f1ba5_._f261b_ != GalriVia._f2616_.Mode_Directed)
                                                        {
                                                            sub = wnd.GetChildAtPoint(pos);
                                                            if(sub != null)
                                                                pos = sub.PointToClient(System.Windows.Forms.Cursor.Position);
                                                        }
                                                        if(sub == null)
                                                            pos.Offset(-wnd._f2fb_.X, -wnd._f2fb_.Y);
                                                        wnd._f46c_(pos, (System.Windows.Forms.Panel)sub);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The result was rejected because the window has
                                            // pending edits or is not ready, so only its temporary
                                            // files are removed.
                                            if(args._f1251_ != null && System.IO.File.Exists(args._f1251_))
                                                System.IO.File.Delete(args._f1251_);
                                            if(args._f1252_ != null && System.IO.File.Exists(args._f1252_))
                                                System.IO.File.Delete(args._f1252_);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                        // Clearing a worker slot that still refers to this circuit frees it for
                        // the next run; other slots are left alone.
                        if(bw1.ref_circ != null && bw1.ref_circ == circ)
                            bw1.Clear();
                        if(bw2.ref_circ != null && bw2.ref_circ == circ)
                            bw2.Clear();
                        args._f124a_ = null;
                        args.ref_circ = null;
                        args._f124b_ = null;
                        args.components = null;
                    }
                }
            }
            catch
            {
                bw1.Clear();
                bw2.Clear();
            }
        }

        private void _f1394_(int level) { _f1396_(level, _f1393_.Undo); }
        private void _f1395_(int level) { _f1396_(level, _f1393_.Redo); }
        /// <summary>
        /// Shared body of undo and redo. Undo needs level &gt;= 0. Redo needs level below
        /// circ._f2155_, and the circuit is then asked for level + 1. The owning project's tree is
        /// cloned so the circuit's restore can hand back a replacement through contextProj, and
        /// _f216f_ and _f2171_ bracket the restore. After any attempt, even an out-of-range one,
        /// _f121a_ runs and the owning project is marked changed for the active circuit.
        /// </summary>
        private void _f1396_(int level, _f1393_ action)
        {
            if(_f1202_ != null)
            {
                // _f545_ runs on the active window before the range check, so it happens even when
                // no step is taken.
                _f1202_._f545_();
                GalriVia.FTCircuit circ = _f1202_._f288_;
                if((action == _f1393_.Undo && 0 <= level) ||
                    (action == _f1393_.Redo && level < circ._f2155_))
                {
                    circ._f216f_();
                    GalriVia.FTProject contextProj = null;

                    GalriVia.FTTreeNode projContext = null;
                    GalriVia.FTProject diagProj = _f7d6_(circ);
                    if(diagProj != null && diagProj._f32a9_ != null)
                        projContext = diagProj._f32a9_._f32a5_();
                    if(projContext != null)
                        contextProj = new GalriVia.FTProject(projContext.Clone(false));
                    // The restore gets the project's folder, or null when the circuit belongs to
                    // no project; no context is cloned in that case either.
                    string SimDir = diagProj != null ? System.IO.Path.GetDirectoryName(diagProj.file_name) : null;
                    if(action == _f1393_.Undo)
                        circ._f1394_(level, SimDir, ref contextProj);
                    else
                        circ._f1395_(level + 1, SimDir, ref contextProj);
                    // A returned project with a tree means the restore produced project data. Its
                    // circuits replace those of the owning project's tree, and the project window
                    // redraws that project. _f806_._f7a3_() is then called once per project
                    // returned by _f729_. Errors here are swallowed after the circuit itself was
                    // restored.
                    if(contextProj != null && contextProj._f32a9_ != null)
                    {
                        try
                        {
                            if(projContext != null)
                            {
                                diagProj._f32a9_._f32a6_(contextProj._f32a9_.Circuits);
                                prj_wnd._f13ec_(diagProj);
                            }
                            GalriVia.FTProject[] projs = _f806_._f729_();
                            foreach(GalriVia.FTProject p in projs)
                                _f806_._f7a3_();
                        }
                        catch
                        {
                        }
                    }
                    circ._f2171_();
                    _f1202_._f319_();
                    InvalidateAllViews(circ, false);
                }
            }
            _f121a_();

            GalriVia.FTProject dia_proj = _f7d6_(_f1202_._f288_);
            if(dia_proj != null && dia_proj._f32a9_ != null)
                dia_proj.SetChangedFlag(_f1202_._f288_);
        }

        /// <summary>
        /// Menu undo steps one level below the active circuit's _f2154_. Example: _f2154_ = 3
        /// undoes to level 2; at 0 the level -1 fails the range check and nothing is restored.
        /// </summary>
        private void _f978_(object sender, System.EventArgs e)
        {
            try
            {
                if(_f1202_ != null)
                    _f1394_(_f1202_._f288_._f2154_ - 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Menu redo passes _f2154_ unchanged and _f1396_ adds 1. So _f2154_ = 3 with _f2155_ = 5
        /// restores level 4, while _f2154_ = 5 is out of range.
        /// </summary>
        private void _f979_(object sender, System.EventArgs e)
        {
            try
            {
                if(_f1202_ != null)
                    _f1395_(_f1202_._f288_._f2154_);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The menu item's Name holds the target level as an integer. A non-numeric name throws in
        /// int.Parse and is swallowed, so nothing happens.
        /// </summary>
        private void _f1399_(object sender, System.EventArgs e)
        {
            try
            {
                int level = int.Parse(((System.Windows.Forms.ToolStripItem)sender).Name);
                _f1394_(level);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as for undo: the parsed level is passed on, and _f1396_ adds 1 before asking the
        /// circuit.
        /// </summary>
        private void _f139a_(object sender, System.EventArgs e)
        {
            try
            {
                int level = int.Parse(((System.Windows.Forms.ToolStripItem)sender).Name);
                _f1395_(level);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Forwards key presses to the active window's _f53c_. It does nothing without a window and
        /// swallows _f53c_'s exceptions; the two handlers below do the same for other controls.
        /// </summary>
        private void _f139b_(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(_f1202_ != null)
            {
                try
                {
                    _f1202_._f53c_(sender, e);
                }
                catch
                {
                }
            }
        }

        private void _f7ba_(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(_f1202_ != null)
            {
                try
                {
                    _f1202_._f53c_(sender, e);
                }
                catch
                {
                }
            }
        }

        private void _f139c_(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(_f1202_ != null)
            {
                try
                {
                    _f1202_._f53c_(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Animates a side panel closed (width &lt; 1) or open to width over about 200 ms of
        /// wall-clock time, blocking the UI thread while it loops and repaints. full is the width
        /// remembered from the panel's earlier state, and _f139d_ is true for the duration. Only
        /// _f7f1_ and _f172e_ have remembered widths and companion controls. Any other panel gets
        /// full = 0 and so closes or opens at once.
        /// </summary>
        private void _f139e_(int width, System.Windows.Forms.Panel panel)
        {
            int full = 0;
            if(panel == _f7f1_)
                full = _f1273_;
            if(panel == _f172e_)
                full = _f1274_;
            System.DateTime start = System.DateTime.UtcNow;
            double startmillis = start.TimeOfDay.TotalMilliseconds;
            _f139d_ = true;
            if(width < 1)
            {
                // A hidden panel is closed already: its width is not remembered (under Mono a
                // panel set to 0 wide reads back 1, which a later open would restore).
                if(panel.Visible && 0 < panel.Width)
                {
                    if(panel == _f7f1_)
                        _f1273_ = panel.Width;
                    if(panel == _f172e_)
                        _f1274_ = panel.Width;
                    // Width shrinks linearly from full to 0 in 200 ms. Example: full = 300 after
                    // 100 ms gives 300 - 100 * 300 / 200 = 150; past 200 ms w goes negative and is
                    // clamped to 0, which ends the loop. The current width was stored just above,
                    // but the animation uses the earlier remembered full.
                    while(0 < panel.Width)
                    {
                        int w = (int)((double)full - (System.DateTime.UtcNow.TimeOfDay.TotalMilliseconds - startmillis) * (double)full / 200.0);
                        if(w < 0)
                            w = 0;
                        panel.Width = w;
                        panel.Update();
                        Update();
                    }
                }
                // Forced to 0 and hidden even when the animation was skipped, and the companion
                // control is hidden too.
                panel.Width = 0;
                panel.Visible = false;
                if(panel == _f7f1_)
                    _f1707_.Hide();
                if(panel == _f172e_)
                    _f172f_.Hide();
            }
            else
            {
                panel.Visible = true;
                // Grows from 0 toward full in 200 ms; with full = 300, 50 ms gives 75. The final
                // width is then set to the requested width, which also becomes the remembered one,
                // so it may differ from full.
                while(panel.Width < full)
                {
                    int w = (int)((System.DateTime.UtcNow.TimeOfDay.TotalMilliseconds - startmillis) * (double)full / 200.0);
                    if(full < w)
                        w = full;
                    panel.Width = w;
                    panel.Update();
                    Update();
                }
                if(panel == _f7f1_)
                {
                    panel.Width = _f1273_ = width;
                    _f1707_.Show();
                }
                if(panel == _f172e_)
                {
                    panel.Width = _f1274_ = width;
                    _f172f_.Show();
                }
            }
            _f139d_ = false;
        }

        /// <summary>
        /// Returns the first path dir/prefixN.circ, with N counting from 1, that is not on disk,
        /// not known to _f1209_, not in the exclusion list and not held by any project tree.
        /// Example: prefix Circuit with Circuit1.circ on disk and Circuit2.circ in the list yields
        /// Circuit3.circ. The loop has no upper bound, and the list must not be null.
        /// </summary>
        public string _f13a0_(string prefix, string dir, System.Collections.Generic.List<string> _f1365_)
        {
            int filenum = 1;
            while(true)
            {
                string filePath = System.IO.Path.Combine(dir, prefix + filenum + ".circ");
                if(!System.IO.File.Exists(filePath) && _f1209_(filePath) == null && !_f1365_.Contains(filePath))
                {
                    bool isFree = true;
                    foreach(GalriVia.FTProject p in Projects)
                        if(p._f32a9_ != null && p._f32a9_._f20b8_(filePath))
                        {
                            isFree = false;
                            break;
                        }
                    if(isFree)
                        return filePath;
                }
                ++filenum;
            }
        }

        /// <summary>
        /// Overload with an empty exclusion list.
        /// </summary>
        public string _f13a0_(string prefix, string dir)
        {
            return _f13a0_(prefix, dir, new System.Collections.Generic.List<string>());
        }
        
        /// <summary>
        /// Replaces the literal, case-sensitive token %username% with the current user name, makes
        /// the path absolute, creates the folder if it is missing and returns the absolute path. A
        /// null or empty path returns the input unchanged. So does any failure, such as an invalid
        /// path or denied access.
        /// </summary>
        public static string _f13a1_(string path)
        {
            try
            {
                if(!string.IsNullOrEmpty(path))
                {
                    string fullPath = System.IO.Path.GetFullPath(path.Replace("%username%", System.Environment.UserName));
                    if(!System.IO.Directory.Exists(fullPath))
                        System.IO.Directory.CreateDirectory(fullPath);
                    return fullPath;
                }
            }
            catch
            {
            }
            return path;
        }

        /// <summary>
        /// Window menu handlers that arrange the MDI children: tiled horizontally here, then tiled
        /// vertically, then cascaded.
        /// </summary>
        private void _f13a3_(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }

        private void _f13a4_(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }

        private void _f13a5_(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }


        /// <summary>
        /// New file: with an active project that has a tree, the user is asked whether to add the
        /// file to that project. Cancel aborts. Yes goes through _f1440_. No, or having no such
        /// project, calls _f13a7_(null).
        /// </summary>
        private void _f13a6_(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult res = System.Windows.Forms.DialogResult.No;
            GalriVia.FTProject proj = _f10c0_;
            if(proj != null && proj._f32a9_ != null)
                res = System.Windows.Forms.MessageBox.Show(
                    GalriVia.SharedResources.TransProg("~QuestionAddNewFileToProject")
                    + System.Environment.NewLine + "'" + proj.file_name + "'", "FluidSIM",
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if(res == System.Windows.Forms.DialogResult.Cancel)
                return;
            if(res == System.Windows.Forms.DialogResult.Yes)
                _f1440_(sender, e);
            else _f13a7_(null);
        }
    }
}
