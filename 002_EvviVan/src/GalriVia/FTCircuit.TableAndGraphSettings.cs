using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalriVia {
	public partial class FTCircuit {
		
		public partial class CircuitTableSettings {
            /// <summary>
            /// Default font and colors for the table. The state table and text settings below
            /// repeat the same defaults.
            /// </summary>
            public string font_name = "Arial"; 
            public double font_size = 10;
            public Color font_color = Color.Black; // font color
            public Color line_color = Color.Black;// color of the divisor lines
            public Color header_bg_color = Color.LightGray;
            public bool show_grid = true;// show the grid

        }	// -------------------- class CircuitTableSettings ---------------------

        /// <summary>
        /// Holds a selection of component IDs and parameter names plus an emphasis mode. Clone
        /// copies both lists so either object can change its selection alone.
        /// </summary>
        public class CircuitStateListSettings {
			/// <summary>
			/// How the selected components' states are shown: normally, emphasized, or grayed out.
			/// </summary>
			public enum EmphasisMode {
				Default, // default
				Emphasized, // emphasized components' states only
				Grayed // grayout components' states only
			}

            public EmphasisMode emphasis = EmphasisMode.Default;
            /// <summary>
            /// May be null. Reset, Count and IsEmphasized each check for null, so an instance with
            /// no list behaves as an empty selection.
            /// </summary>
            public List<long> component_ids; // IDs of the selected components
            public List<string> parameter_names; // parameter names of the selected states
            public CircuitStateListSettings Clone() {
                // MemberwiseClone copies emphasis and the list references. Each non-null list is
                // then replaced by a new list with the same items, and null lists stay null.
                CircuitStateListSettings r = (CircuitStateListSettings)MemberwiseClone();
                if (component_ids != null)
                    r.component_ids = new List<long>(component_ids);
                if (parameter_names != null)
                    r.parameter_names = new List<string>(parameter_names);
                return r;
            }
			// Reset to default
			public void Reset() 
			{
				// Only component_ids is emptied. parameter_names and emphasis keep their values,
				// and a null list is not created.
				if (component_ids != null)
					component_ids.Clear();
			}
            /// <summary>
            /// Number of the selected components
            /// </summary>
            /// <returns></returns>
            public int Count()
			{
				// A null list counts as zero selected components.
				if (component_ids != null)
					return component_ids.Count;
				return 0;
			}
			
			/// <summary>
			/// Membership is tested by component ID only; parameter_names is not read here.
			/// </summary>
			public bool IsEmphasized(FTCircuit circ, FTProject prj) 
			{ 
				// returns true if the circuit is among the selected ones
					
                try {
					// A null list, project or prj._f32a9_ gives false before the ID lookup runs.
					if (component_ids == null || prj == null || prj._f32a9_ == null)
						return false;
					// Linear scan over the IDs. A null circ throws here, and the catch turns that
					// into false.
					if (component_ids.Contains( circ.ID ))
						return true;
				}
                catch { }
				// Reached when the ID is absent or the lookup threw.
				return false;
			}
		} // -------------------- class CircuitStateListSettings ---------------------

        /// <summary>
        /// Holds the plotted components with their states, the view values, and the export state.
        /// Export and GetValues read series data through GetPoints, and GetValue gives the value at
        /// a single time.
        /// </summary>
        public class CircuitGraphSettings {
            /// <summary>
            /// One entry per circuit component, appended by GetComponent on first request.
            /// </summary>
            public List<GraphComponent> components = new List<GraphComponent>();
            public double start = 0f, span;
            public bool auto_span = false;
            public string export_file;

            /// <summary>
            /// Writer kept open between Export calls so later calls append rows. Null means the
            /// next Export opens export_file for overwrite and writes the headers.
            /// </summary>
            TextWriter export_writer = null;

            public Color color = Color.Blue;
            public Color background_color = Color.Transparent;
            public double end = 100f;
            public double sample_step = 10f; // sampling step size

            /// <summary>
            /// Time between exported rows. Export rejects values below 0.000001 and picks the
            /// decimals of the time column from it.
            /// </summary>
            public double report_step = 0.01; // time step of the export
            /// <summary>
            /// Time of the last exported row. -100 means nothing has been exported to the current
            /// file yet.
            /// </summary>
            public double last_exported_time = -100; // last exported time

            /// <summary>
            /// When false, Export formats values and times with the en-US number format, giving a
            /// period decimal separator. The column delimiter is always a semicolon.
            /// </summary>
            public bool local_number_format = false; // format the numbers in the current culture
            public bool create_scripts = false;

            public bool clip_to_interval = false;
            public double zoom, origin_x, origin_y;
            public List<Point> zoom_points = new List<Point>();
            public DateTime timestamp;
            public double period;

            public bool use_denominator = true, use_numerator = true;
            public long component_id = -1;

            /// <summary>
            /// MemberwiseClone copies all fields; the components list is then rebuilt from clones
            /// of its non-null entries.
            /// </summary>
            public CircuitGraphSettings Clone(bool copy_primitives) {
                CircuitGraphSettings r = (CircuitGraphSettings)MemberwiseClone();
                // The copy never shares the open writer, so its first Export opens export_file
                // itself.
                r.export_writer = null;
                if (copy_primitives)
                {
                    zoom = 0;
                    // With copy_primitives the copy gets its own empty zoom point list; otherwise
                    // both objects share one list.
                    r.zoom_points = new List<Point>();
                }
                // Null entries are not copied, so the copy can hold fewer components than the
                // original.
                r.components = new List<GraphComponent>(components.Count);
                foreach (GraphComponent c in components)
                    if (c != null)
                        r.components.Add(c.Clone(copy_primitives));
                return r;
            }
            // Destructor
            ~CircuitGraphSettings() 
            {
                // The finalizer flushes and closes a writer that Export left open. Exceptions are
                // swallowed because an exception escaping a finalizer ends the process.
                try 
                {
					if (export_writer != null) 
					{ 
						export_writer.Flush(); 
						export_writer.Close(); 
						export_writer = null; 
					}
                }
                catch { } 
            }
			/// <summary>
			/// Finds or creates the graph entry for a component. An existing entry is matched by
			/// ID. Otherwise a new entry is built with one state per parameter value and appended
			/// to components. Returns null when the component has no parameter data, when no value
			/// matched an index, or when anything throws.
			/// </summary>
			public GraphComponent GetComponent(FTComponent comp, bool auto_activate ) 
			{
                try {
					// Without a parameter collection no states can be built, so the method falls
					// through to return null.
					if (comp != null && comp._f2633_ != null && comp._f2633_.Parameter != null ) 
					{
						foreach (GraphComponent e in components)
							if (e.ID == comp.ID) 
							{
								// When auto_activate is set, an entry is returned unchanged if it
								// already has an active state. Otherwise every state with a
								// non-empty parameter_name is switched on. For example, two
								// inactive named states both become active, while a state with an
								// empty name stays inactive.
								if (auto_activate)
								{
									// return the entry if one of its states is active
									//
									foreach (GraphComponent.GraphState p in e.states)
										if (p != null && p.active)
											return e;

									// no active ones found, activate all named states
									//
									foreach (GraphComponent.GraphState v in e.states)
										if (v != null && !string.IsNullOrEmpty(v.parameter_name))
											v.active = true;
								}
								return e;
							}

                        //
                        GraphComponent entry = null;
                        // The outer index runs from 0 to Count-1 and the inner scan keeps the
                        // values whose _f2d85_ equals it, so states come out ordered by _f2d85_.
                        // Values whose _f2d85_ lies outside that range are never added. Several
                        // values sharing one _f2d85_ each give a state, in collection order. The
                        // cost is quadratic in the number of values.
                        List<GraphComponent.GraphState> list = new List<GraphComponent.GraphState>();
                        for (int i = 0; i < comp._f2633_.Parameter.Values.Count; i++)
                            foreach (_c166_._c167_._c194_ pi in comp._f2633_.Parameter.Values)
                                if (pi._f2d85_ == i) 
								{
                                    // The entry is created on the first matching value only, so a
                                    // component with no matches leaves entry null and nothing is
                                    // added.
                                    if (entry == null)
									{
		                                entry = new GraphComponent();
			                            entry.ID = comp.ID;
				                        entry.designation = comp.designation;
					                    // An exception on any of these reads ends in the catch
					                    // below, which returns null.
					                    entry.description = comp.DKI.description;
									}
									//
                                    GraphComponent.GraphState v = new GraphComponent.GraphState();
                                    list.Add(v);
                                    // New entries start with every state active, unlike existing
                                    // entries, which are only activated when auto_activate finds
                                    // none active.
                                    v.active = true; // enable all parameters per component
                                    v.parameter_name = pi.name;
                                    v.display_name = pi.display_name;
                                    v.label = pi._f2d80_;
                                    v.unit = pi.unit.GetUnitString();
                                }
                        // Storing the entry in components lets the next call for the same ID find
                        // it in the loop above instead of building a duplicate.
                        if (entry != null)
						{
                            entry.states = list.ToArray();
                            components.Add(entry);
						}
						//
						return entry;
					}
				}
				catch { }

				return null;
			} // method GetComponent

            /// <summary>
            /// Static and shared by every instance. GetPoints reads it to decide whether to insert
            /// an interpolated point exactly at the start time.
            /// </summary>
            private static bool test = true;
            /// <summary>
            /// Exports the sampled values of the active states to the export file
            /// </summary>
            /// <param name="until"></param>
            /// <param name="close_file"></param>
            /// <returns></returns>
            public double Export(double until, bool close_file) // a negative value says to export the entire simulation interval
            {
                // Exports rows from last_exported_time + report_step up to until, with one
                // semicolon-separated column per active state that has a series. Repeated calls
                // append to the same open writer. close_file ends the file, and the next call
                // overwrites it. Returns the new last_exported_time. Returns -1 when export_file
                // is empty, report_step is too small, the file cannot be opened, or an exception
                // escapes.
                try {
					if (!string.IsNullOrEmpty(export_file)) 
					{
						// Guards the time loop below: a zero or near-zero step would make it
						// produce an unbounded or enormous number of rows.
						if (report_step < 0.000001)
							return -1.0;

						// zero marks a file opened by this call. Only then are the four header
						// lines filled and written ahead of the data.
						bool zero = false;
                        if (export_writer == null) // open the export file, if it is not opened yet
                        { 
                            // A freshly opened file restarts at time 0: the start is max(0, -100 +
                            // step), which is 0.
                            last_exported_time = -100.0; 
                            //
                            try {
                                // Opens the file for overwrite rather than append, with _f2113_
                                // passed as the StreamWriter buffer size. If this fails, the
                                // writer stays null and the method returns -1.
                                export_writer = new StreamWriter(export_file, false, Encoding.Default, _f2113_);
                            }
                            catch { }
                            //
                            if (export_writer == null)
                                return -1.0;
                            zero = true;
                        }
                        //
                        // export the data
						//
						string del = ";";
                        // Reused for every state and cleared before each GetValues call.
                        List<PointD> points = new List<PointD>();
                        NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                        // Keyed by row index: row n holds time from + n*step. The first state to
                        // reach a row creates it, and each state then appends one cell to each row
                        // it visits.
                        Dictionary<int, StringBuilder> rows = new Dictionary<int, StringBuilder>();
                        // The four header lines hold component descriptions, designations, state
                        // labels prefixed by "t", and units prefixed by "[s]". Each exported state
                        // adds a ';' to every line, so the header columns line up with the data
                        // cells.
                        StringBuilder[] header = { new StringBuilder(), new StringBuilder(), new StringBuilder(), new StringBuilder() };
                        double step = report_step;
                        // The start follows the last exported row. For example, last_exported_time
                        // 2.5 with step 0.5 gives from 3.0.
                        double from = Math.Max(0, last_exported_time + step);
                        // A negative until is replaced by the largest series.time among active
                        // states. If no active state has a series, until stays negative and no
                        // rows are produced.
                        if (until < 0.0) // export the entire simulation interval
                        {
                            foreach (GraphComponent e in components)
                                if (e.states != null)
                                    foreach (GraphComponent.GraphState i in e.states)
                                        if (i != null && i.active && i.series != null)
                                            until = Math.Max(until, i.series.time);
                        }
                        // The number of decimals for the time column comes from the step. The
                        // checks run in ascending order, so the last true one wins: step 0.05
                        // gives F2, 0.5 gives F1, 2 gives F0, and 0.000005 keeps F6.
                        string time_format = "{0:F6}";
                        if (step >= 0.00001) time_format = "{0:F5}";
                        if (step >= 0.0001) time_format = "{0:F4}";
                        if (step >= 0.001) time_format = "{0:F3}";
                        if (step >= 0.01) time_format = "{0:F2}";
                        if (step >= 0.1) time_format = "{0:F1}";
                        if (step >= 1.0) time_format = "{0:F0}";
                        // Smallest last-filled row index over all states. It is used to trim
                        // trailing rows that some state could not fill.
                        int last_row = int.MaxValue;
                        // Lowered to each state's last interpolated time, so it ends as the
                        // earliest time up to which all processed states had data.
                        double last_time = until;
                        foreach (GraphComponent e in components)
                            if (e.states != null)
                            {
                                foreach (GraphComponent.GraphState p in e.states)
                                    if (p != null && p.active && p.series != null)
                                    {
                                        //
                                        // single state data processing
                                        //
                                        if (zero)
                                        {
                                            // Header cells are added only on the first call after
                                            // opening, and only for states that pass the filter
                                            // above, so header and data columns match.
                                            header[0].Append(";");
                                            if (!string.IsNullOrEmpty(e.description)) 
                                                header[0].Append(e.description);
                                            //
                                            header[1].Append(";");
                                            if (!string.IsNullOrEmpty(e.designation)) 
                                                header[1].Append(e.designation);
                                            //
                                            if (header[2].Length < 1)
                                                header[2].Append("t");
                                            header[2].Append(";");
                                            if (!string.IsNullOrEmpty(p.label)) 
                                                header[2].Append(p.label);
                                            //
                                            if (header[3].Length < 1)
                                                header[3].Append("[s]");
                                            header[3].Append(";");
                                            if (!string.IsNullOrEmpty(p.unit)) header[3].Append("[" + p.unit + "]");
                                        }
                                        //
                                        points.Clear();
                                        // Fetches from one step before the earlier of this state's
                                        // export_start and from, clamped at 0, so a sample lies at
                                        // or before the first row's time. The sampling step is
                                        // half the report step.
                                        GetValues(points, p, Math.Max(0.0, Math.Min(p.export_start, from) - step), until, step / 2.0);
                                        // Fewer than two points cannot bracket a row time, so such
                                        // a state adds no cells at all in this call.
                                        if (points.Count > 1)
                                        {
                                            PointD[] samples = points.ToArray();
                                            int i = 0;
                                            int row = 0;
                                            // Latest row time this state interpolated. It is
                                            // compared with last_time after the loop.
                                            double max_time = 0.0;
                                            // Index of the last row this state filled with a
                                            // value. It stays 0 when no row got data.
                                            int k = 0;
                                            // One row per step from from up to, but not including,
                                            // until. For example, from 0, until 1 and step 0.25
                                            // give times 0, 0.25, 0.5 and 0.75. Repeated addition
                                            // can shift later times slightly.
                                            for (double time = from; time < until; time += step)
                                            {
                                                // Placeholder kept when no sample at or before this
                                                // time has been reached yet.
                                                string cell = del + "?";
                                                // When the current lower sample lies after this
                                                // time, the row keeps "?".
                                                if (samples[i].X <= time) // skip the timespan outside the picture
                                                {
                                                    // Remembers where usable data for this state begins,
                                                    // so the next call's fetch starts near here instead
                                                    // of from far back.
                                                    p.export_start = samples[i].X;
                                                    //
                                                    int j = i + 1; // search for a suitable lower index
                                                    // Moves i to the last sample before time, and sets j
                                                    // to the first later sample whose X exceeds
                                                    // samples[i].X. Samples with equal X are passed
                                                    // over.
                                                    for (int n = i; n < samples.Length; n++)
                                                        if (samples[n].X < time)
                                                            i = n;
                                                        else if (samples[i].X < samples[n].X)
                                                        {
                                                            j = n;
                                                            break;
                                                        }
                                                    // No sample after time is available to bracket it,
                                                    // so this state stops. Rows it already filled keep
                                                    // their cells; later rows get none from it.
                                                    if (j >= samples.Length || i >= j) // no data to export
                                                    {
                                                        break;
                                                    }
                                                    else // suitable data
                                                    {
                                                        // Raises the series' _f2db3_ to the exported time;
                                                        // it is never lowered here.
                                                        if (time > p.series._f2db3_)
                                                            p.series._f2db3_ = time;
                                                        //
                                                        if (time > max_time)
                                                            max_time = time;
                                                        //
                                                        k = row;
                                                        // Linear interpolation between samples i and j. For
                                                        // example, (1.0, 10) and (2.0, 20) at time 1.25 give
                                                        // 10 + 0.25*10 = 12.5, written with five decimals.
                                                        double Xa = samples[i].X;
                                                        double Xb = samples[j].X;
                                                        double Ya = samples[i].Y;
                                                        if (Xb > Xa)
                                                        {
                                                            double Yb = samples[j].Y;
                                                            double slope = (Yb - Ya) / (Xb - Xa);
                                                            double Yt = Ya + (time - Xa) * slope;
                                                            if (local_number_format)
                                                                cell = string.Format(del + "{0:F5}", Yt);
                                                            else
                                                                cell = string.Format(nfi, del + "{0:F5}", Yt);
                                                        }
                                                        else if (local_number_format)
                                                            cell = string.Format(del + "{0:F5}", Ya);
                                                        else
                                                            cell = string.Format(nfi, del + "{0:F5}", Ya);
                                                    }
                                                }
                                                //
                                                if (!rows.ContainsKey(row)) // add times to the matrix to be exported
                                                {
                                                    // The time cell is created once per row by the first
                                                    // state that reaches it, using the culture setting
                                                    // chosen for values.
                                                    if (local_number_format)
                                                        rows.Add(row, new StringBuilder(string.Format(time_format, time)));
                                                    else
                                                        rows.Add(row, new StringBuilder(string.Format(nfi, time_format, time)));
                                                }
                                                //
                                                rows[row].Append(cell);
                                                // Every loop pass adds a cell, so row indexes stay
                                                // aligned across states until a state breaks out
                                                // early.
                                                row ++;
                                            }
                                            //
                                            if (max_time < last_time)
                                                last_time = max_time;
                                            //
                                            if (k < last_row)
                                                last_row = k;
                                        }
                                    }
                                // Runs after each component, so last_exported_time only ever
                                // increases and picks up the lowest last_time seen so far.
                                if (last_time > last_exported_time)
                                    last_exported_time = last_time;
                            }
                        //
                        //
                        //
                        if (rows.Count > 0 || zero) // no value => not export
                        {
                            // Rows are taken in the dictionary's enumeration order and written as
                            // lines.
                            List<StringBuilder> lines = new List<StringBuilder>(rows.Values);
                            // Drops rows past the smallest last-filled row. For example, 10 rows
                            // with last_row 6 removes rows 7 to 9, and those times are produced
                            // again on a later call.
                            if (last_row < rows.Count - 1)
                                lines.RemoveRange(last_row + 1, rows.Count - last_row - 1);
                            //
                            if (zero)
                                lines.InsertRange(0, header);
                            //
                            try {
                                // Write errors are swallowed, and last_exported_time has already
                                // advanced, so rows that failed to write are not retried.
                                foreach (StringBuilder line in lines)
                                    export_writer.WriteLine(line.ToString());
                            }
                            catch { }
                        }
                        //
                        //
                        //
                        if (close_file)
                        {
                            // After closing, the writer is set to null, so the next Export opens
                            // the file again with overwrite and writes new headers.
                            try {
                                export_writer.Flush();
                                export_writer.Close();
                            }
                            catch { }
                            export_writer = null;
                        } // close the export file
                        //
                        return last_exported_time;
                    }
				}
				catch { }
				return -1;
			}  // method Export
            /// <summary>
            /// Returns the scaled and shifted points of a state
            /// </summary>
            /// <param name="points"></param>
            /// <param name="item"></param>
            /// <param name="start"></param>
            /// <param name="end"></param>
            /// <param name="step"></param>
            public void GetValues(List<PointD> points, GraphComponent.GraphState item, double start, double end, double step) {
				
                // Fetches raw points through GetPoints, then maps every y to y*scale + offset. For
                // example, scale 2 and offset 1 turn 3 into 7. A state without a series leaves
                // points untouched.
                if (item == null || item.series == null)
					return;

                // The minimum and maximum computed by GetPoints are not used by this method.
                double min, max;

                GetPoints(points, item.series, start, end, step, out min, out max);

				// Points are replaced in place; X values are unchanged.
				for (int i = 0; i < points.Count; i ++)
					points[i] = new PointD(points[i].X, points[i].Y * item.scale + item.offset);

			} // method GetValues
            /// <summary>
            /// Returns the points of a series and their minimum and maximum within the interval
            /// </summary>
            /// <param name="points"></param>
            /// <param name="param"></param>
            /// <param name="from"></param>
            /// <param name="to"></param>
            /// <param name="step"></param>
            /// <param name="min"></param>
            /// <param name="max"></param>
            public unsafe static void GetPoints(List<PointD> points, _c166_._c167_._c194_._c196_ param, double from, double to, double step, out double min, out double max) {
				
				// Start values that the first in-range sample replaces. If none lies in range,
				// they stay at MaxValue and MinValue.
				min = double.MaxValue;
				max = double.MinValue;

				// Fills points with (time, value) pairs between from and to, thinned to roughly
				// one point per step. It reads the block array of param._f2db1_ first, then
				// param's stored values. Both locks are held throughout, and any exception leaves
				// points empty.
				try 
				{
					// Takes the series lock and then SharedResources._f2573_. GetValue takes the
					// same two locks in the same order.
					lock (param) 
					{
						// get the primitives list
						//
						double t = from;
						lock (SharedResources._f2573_)
						{
							// Pointer array of blocks. Block i0 spans times i0/_f2d95_ to
							// (i0+1)/_f2d95_, as the index computation below and GetValue's range
							// check use it.
							IntPtr* blocks = (IntPtr*)((IntPtr)param._f2db1_._f2da7_).ToPointer();
							// For example, from 2.5 with _f2d95_ 4 gives block 10. A negative from
							// clamps to block 0.
							int first = (int)(from * param._f2d95_);
							if (first < 0)
								first = 0;
							// The last block is (int)(to*_f2d95_), inclusive. The loop also stops
							// at the block count _f2da8_.
							for (int i0 = first; i0 <= (int)(to * param._f2d95_); i0++)
							{
								if (i0 >= param._f2db1_._f2da8_)
									break;

								IntPtr pmr = blocks[i0];
								_c166_._c167_._c194_._c196_._s33_* stl = (_c166_._c167_._c194_._c196_._s33_*)pmr.ToPointer();
								_c166_._c167_._c194_._c196_._s33_._s34_* sections = (_c166_._c167_._c194_._c196_._s33_._s34_*)((IntPtr)stl->_f2db8_).ToPointer();

								// The block's own extremes _f503_ and _f38b_ count toward min and
								// max only when its index lies inside the scaled interval.
								if (from * param._f2d95_ <= i0 && to * param._f2d95_ >= i0) 
								{
									if (min > stl->_f503_)
										min = stl->_f503_;

									if (max < stl->_f38b_)
										max = stl->_f38b_;
								}

								// When _f2dba_ is set, the points gathered so far are discarded
								// and t jumps to the end of this block, so output restarts after
								// it.
								if (stl->_f2dba_)
								{
									points.Clear();
									t = (double)(i0 + 1) / param._f2d95_;
								}
								else
								{
									// Holds a sample before from, taken from a skipped sampled
									// section. An X of 0 means none is pending.
									PointD prev = new PointD(); // second in sequence

									for (int i = 0; i < stl->_f2db9_; i ++)
									{
										_c166_._c167_._c194_._c196_._s33_._s34_* stl2 = sections + i;

										// Analytic section over [a, b]. x starts at max(a, t) and
										// afterwards moves to t, which the inner while has pushed
										// past x in whole steps.
										if (stl2->_f2db7_) // an analytic function
										{
											double a = stl2->_f502_;
											double b = stl2->_f38a_;

											// The section ends before the next wanted time, so it
											// contributes nothing.
											if (b < t)
												continue;

											for (double x = Math.Max(a, t); x <= b; x = t) // overall definition area of the function
											{
												if (x > b)
													break;

												// Returning here skips the stored-values pass below.
												if (x > to)
													return;

												// calculate the primitive
												//
												double v = _c166_._c167_._c194_._c196_._f2dc6_((x - (double)i0 / param._f2d95_) * param._f2d95_,
                                                    stl2->_f2db5_, stl2->_f2db6_);

												// Function values are clamped to the block's
												// extremes. The function argument is the position
												// inside the block scaled by _f2d95_: for example, x
												// 2.6 in block 10 with _f2d95_ 4 gives 0.4.
												if (v < stl->_f503_)
													v = stl->_f503_;
												if (v > stl->_f38b_)
													v = stl->_f38b_;

												// prev can have been set by an earlier sampled
												// section of the same block.
												if (prev.X > 0) // insert a point 
												{
													// For example, prev (1.8, 4), next x 2.2 with value
													// 6, and from 2.0 give slope 5, so (2.0, 5.0) is
													// added before (2.2, 6).
													if (test && x >= from && prev.X < from) // calculate point 
													{
														// linear approximation
														double k = (v - prev.Y) / (x - prev.X);

														// next point
														double yf = prev.Y + k * (from - prev.X);

														// export point
														points.Add(new PointD(from, yf));
													}

													// Clearing prev ensures the point at from is
													// inserted at most once.
													prev = new PointD();
												}

                                                // After adding the point, t is stepped past x, which
                                                // makes the for loop move to a new x.
                                                points.Add(new PointD(x, v));

												if (min > v) min = v;
												if (max < v) max = v;
												
												while (t <= x) t += step;
											}
										}
										else
										{
											// _f2db5_ points at interleaved doubles
											// t0,y0,t1,y1,... and _f2db6_ counts them, so the last
											// time sits at index _f2db6_-2 and its value at
											// _f2db6_-1.
											double* data = (double*)((IntPtr)stl2->_f2db5_).ToPointer();
											_ = *data;
											double last = data[stl2->_f2db6_ - 2];
										
											// The whole section lies before t. If it also ends
											// before from, its last sample becomes prev for
											// interpolating a point at from.
											if (last < t)
											{
												if (last < from)
													prev = new PointD(last, data[stl2->_f2db6_ - 1]);
												continue;
											}

											for (int j = 0; j < stl2->_f2db6_; j += 2)
											{
												double y = data[j + 1];

												// min and max include every sample inside [from,
												// to], including samples thinned out below.
												if (data[j] >= from && data[j] <= to)
												{
													if (min > y) min = y;
													if (max < y) max = y;
												}

												// Thinning rule: an interior sample before t is
												// skipped when the next sample is closer than step
												// and the section reaches past t. The first sample
												// and the last pair are not skipped by this rule.
												if (data[j] < t && j > 0 && j < stl2->_f2db6_ - 2 && last > t && data[j + 2] - data[j] < step)
													continue;

												// Returning here skips the stored-values pass below.
												if (data[j] > to)
													return;

												if (prev.X > 0) // insert a point 
												{
													if (test && data[j] >= from && prev.X < from) // calculate point 
													{
														// linear approximation
														double k = (y - prev.Y) / (data[j] - prev.X);
														double yf = prev.Y + k * (from - prev.X);

														// export point
														points.Add(new PointD(from, yf));
													}

													prev = new PointD();
												}

                                                points.Add(new PointD(data[j], y));
												
												// t advances one step per emitted sample here,
												// unlike the analytic loop, which steps past x.
												t += step;
											}
										}
									}
								} // specific prims
							}
						}

						//
						// try to append values
						//
						if (param.values != null && param.values.Count > 0 && to >= param.values[0].t) {
							// read the section
							//
							PointD prev = new PointD(); // second in sequence
							// The stored-values pass runs only when param.values has an entry at
							// or before to. Its loop enumerates param itself. pending means a
							// sample before t was remembered in prev.
							bool pending = false;

							foreach (_c166_._c167_._c194_._c196_._s32_ v in param) {

								if (v.t >= from && v.t <= to)
								{
									if (min > v.v) min = v.v;
									if (max < v.v) max = v.v;
								}

								// Samples before t are not emitted; only the latest of them is
								// kept in prev.
								if (v.t < t)
								{
									prev = new PointD(v.t, v.v);
									pending = true;
									continue;
								}

								if (pending) // reconstruct the previous point
								{
									// The remembered sample is added only when the gap to the
									// current one exceeds step. For example, prev at 1.0, current
									// at 3.0 and step 0.5 add prev.
									if (v.t - prev.X > step)
										// add the previous point
	                                    points.Add(prev);
								}

								pending = false;

								// When nothing has been collected yet and the value has not
								// changed, a point at t is added first, so a flat span yields two
								// points.
								if (points.Count < 1 && prev.Y == v.v) // only one point for the span
									// add the second point
                                    points.Add(new PointD(t, prev.Y));

								// The current sample is added before the bound check, so the first
								// sample past to is still included.
								points.Add(new PointD(v.t, v.v)); // the current point

                                t += step;

								if (v.t > to)
									break;
							}
						} // end of values

					}
				}
				catch { points.Clear(); }
			}


			/// <summary>
			/// Gives the series value at time x. yl and yr differ only when a block flagged _f2dba_
			/// strictly contains x; then they are its two extremes. Otherwise both hold the same
			/// value. The search scans blocks from x's block minus one, then the stored values,
			/// then interpolates linearly between xl and xr. The result is NaN when nothing is
			/// found or an exception occurs.
			/// </summary>
			public unsafe static void GetValue(out double yl, out double yr, _c166_._c167_._c194_._c196_ series, double x) 
			{
				yl = yr = double.NaN;

				try 
				{
                    // -1 marks a neighbour that has not been found.
                    double xl = -1, xr = -1;
                    bool found = false;

					lock (series) 
					{
                        // try to get a value
                        //
                        lock (SharedResources._f2573_)
						{
							IntPtr* blocks = (IntPtr*)((IntPtr)series._f2db1_._f2da7_).ToPointer();
							// Starts one block before x's block, clamped to block 0, so a section
							// ending just before x can supply the left neighbour.
							int index = (int)(x * series._f2d95_);
							if (index < 1)
								index = 1;
							for (int i0 = index - 1; i0 < series._f2db1_._f2da8_; i0 ++)
							{
								IntPtr pmr = blocks[i0];
								_c166_._c167_._c194_._c196_._s33_* stl = (_c166_._c167_._c194_._c196_._s33_*)pmr.ToPointer();
								_c166_._c167_._c194_._c196_._s33_._s34_* sections = (_c166_._c167_._c194_._c196_._s33_._s34_*)((IntPtr)stl->_f2db8_).ToPointer();
					
								// x strictly inside a flagged block: the block's extremes are
								// returned as the left and right values.
								if (stl->_f2dba_ && i0 < x * series._f2d95_ && i0 + 1 > x * series._f2d95_) 
								{
									yl = stl->_f503_;
									yr = stl->_f38b_;

									return;
								}
								else if (stl->_f2db9_ > 0) 
								{
									// bin search
									//
									int bl = 0;
									// Binary search over sections by their [_f502_, _f38a_]
									// ranges. It tests only midpoints and stops when bl and br are
									// adjacent, so those two sections are checked separately
									// below.
									int br = stl->_f2db9_ - 1;
									while (br - bl > 1) 
									{
										int mid = (bl + br) / 2;
										_c166_._c167_._c194_._c196_._s33_._s34_* stl2 = sections + mid;
										if (stl2->_f502_ <= x && stl2->_f38a_ >= x) 
										{
											// An analytic section containing x gives the exact
											// value at once, equal on both sides.
											if (stl2->_f2db7_) // analytic functions
											{
												yl = yr = _c166_._c167_._c194_._c196_._f2dc6_((x - (double)i0 / series._f2d95_) * series._f2d95_,
                                                    stl2->_f2db5_, stl2->_f2db6_);
												return;
											}
                                            // For a sampled section, InterpolateSeries records the
                                            // bracketing samples. The interpolation itself happens
                                            // after the locks are released.
                                            InterpolateSeries(ref yl, ref yr, x, ref xl, ref xr, stl2);
											found = true;
											break;
										}
										else if (stl2->_f38a_ < x)
											bl = mid;
										else
											br = mid;
									}
									if (found)
										break;

									// check out the left neighbour
									//
									_c166_._c167_._c194_._c196_._s33_._s34_* left = sections + bl;
									// CheckSection returns true only for a sampled section
									// containing x. Otherwise it may still record a left neighbour
									// from a section ending before x, or a right one from a
									// section starting after it.
									if (CheckSection(ref yl, ref yr, series, x, ref xl, ref xr, i0, left))
									{
										found = true;
										break;
									}
									// A left section starting at or after x ends the block scan,
									// keeping any right neighbour CheckSection recorded.
									if (left->_f502_ >= x) // left value at x -- pass the section
									{
										found = true;
										break;
									}

									// right neighbour
									//
									_c166_._c167_._c194_._c196_._s33_._s34_* right = sections + br;
									if (CheckSection(ref yl, ref yr, series, x, ref xl, ref xr, i0, right))
									{
										found = true;
										break;
									}
									// The same stop rule applies to the right section. Otherwise
									// the scan moves on to the next block.
									if (right->_f502_ >= x) // right section begins at x -- pass the section
									{
										found = true;
										break;
									}
								}
							}
						}

						//
						// try the stored values
						//
						if (!found && series.values.Count > 0) 
						{
							// Stored values are used only when the blocks gave no result. A null
							// list throws, which the catch turns into NaN.
							int n = series.values.Count - 1;

							// Binary search for the adjacent pair around x. For example, times 0,
							// 1, 2, 3 with x 1.5 end with bl 1 and br 2.
							if (series.values[0].t <= x && series.values[n].t >= x) // directly find a value in a bin
							{
								// bin search
								//
								int bl = 0;
								int br = n;
								while (br - bl > 1) 
								{
									int mid = (bl + br) / 2;
									if (series.values[mid].t < x)
										bl = mid;
									else 
										br = mid;
								}

								xl = series.values[bl].t;
								yl = series.values[bl].v;

								xr = series.values[br].t;
								yr = series.values[br].v;
							}
							else if (series.values[0].t >= x)
							{
								// x before the first stored value: only a right neighbour is
								// recorded.
								xr = series.values[0].t;
								yr = series.values[0].v;
							}
						} // stored values

					}

					//
					// calculate by the left and right positions
					//
					if (Math.Abs(xr - x) < 0.00000001)
                    {
                        // x within 1e-8 of the right neighbour returns that neighbour's value on
                        // both sides.
                        yl = yr;
                        return;
                    }

                    // Straight line between (xl, yl) and (xr, yr). For example, (1, 10) and (2,
                    // 20) at x 1.5 give 15. When xl equals xr, the values are left as they are.
                    double delt = xr - xl;
					if (delt != 0) {
                        double slope = (double)(yr - yl) / delt;

						yl = yr = yl + (x - xl) * slope;
						return;
					}
				}
				catch {
					yl = yr = double.NaN;
				}
			} // GetValue

			// Get the neighbouring values from a series
			//
			private unsafe static void InterpolateSeries(ref double yl, ref double yr, double x, ref double xl, ref double xr, _c166_._c167_._c194_._c196_._s33_._s34_* pi) {
				// Binary search over the time/value pairs, whose count is _f2db6_/2, for adjacent
				// pairs bl and br around x. It sets both neighbours without interpolating. For
				// example, _f2db6_ 8 gives 4 pairs and a starting br of 3.
				try
				{
					double* data = (double*)((IntPtr)pi->_f2db5_).ToPointer();

					int bl = 0;
					int br = pi->_f2db6_ / 2 - 1;
					while (br - bl > 1) 
					{
						int mid = (bl + br) / 2;
						if (data[mid * 2] < x)
							bl = mid;
						else 
							br = mid;
					}

					xl = data[bl * 2 + 0];
					yl = data[bl * 2 + 1];

					xr = data[br * 2 + 0];
					yr = data[br * 2 + 1];
				}
				catch {} 
			}

			// check out the section and set the parameters yl and yr
			//
			private unsafe static bool CheckSection(ref double yl, ref double yr, _c166_._c167_._c194_._c196_ series, double x, ref double xl, ref double xr, int i, _c166_._c167_._c194_._c196_._s33_._s34_* pi) {
				// Returns true only when a sampled section contains x. In every other case it
				// returns false after possibly recording a neighbour or, for an analytic section
				// containing x, the value itself.
				try 
				{
					// xl and xr are set to x here. For the analytic case this makes GetValue's
					// closeness check return the computed value directly.
					if (pi->_f502_ <= x && pi->_f38a_ >= x) 
					{
						xl = xr = x;
						if (pi->_f2db7_) // analytic functions
						{
							yl = yr = _c166_._c167_._c194_._c196_._f2dc6_((xl - (double)i / series._f2d95_) * series._f2d95_,
                                pi->_f2db5_, pi->_f2db6_);
						}
						else
						{
							InterpolateSeries(ref yl, ref yr, x, ref xl, ref xr, pi);
							return true;
						}
					}
					
					// The section ends before x, so its end becomes the left neighbour: the
					// function value at the end, or the last stored sample.
					if (pi->_f38a_ < x)
					{
						xl = pi->_f38a_;
						if (pi->_f2db7_) // analytic functions
							yl = _c166_._c167_._c194_._c196_._f2dc6_((xl - (double)i / series._f2d95_) * series._f2d95_,
                                pi->_f2db5_, pi->_f2db6_);
						else
						{
							double* data = (double*)((IntPtr)pi->_f2db5_).ToPointer();
							yl = data[pi->_f2db6_ - 1];
						}
					}
					else if (pi->_f502_ > x)
					{
						// The section starts after x, so its start becomes the right neighbour:
						// the function value there, or the first sample's value at data[1].
						xr = pi->_f502_;
						if (pi->_f2db7_)
							yr = _c166_._c167_._c194_._c196_._f2dc6_((xr - (double)i / series._f2d95_) * series._f2d95_,
                                pi->_f2db5_, pi->_f2db6_);
						else
						{
							double* data = (double*)((IntPtr)pi->_f2db5_).ToPointer();
							yr = data[1];
						}
					}
				}
				catch { }

				return false;
			}
			//
			// GetValue API
			//


            public class GraphComponent {
                /// <summary>
                /// Matched against FTComponent.ID in GetComponent.
                /// </summary>
                public long ID;
                public string designation; // of the component in a circuit
                public string description; // of the component in a circuit

                public string instance; // instance

                /// <summary>
                /// Plotting and export state of one parameter. series is read from param._f20b9_ on
                /// each access and is null without param.
                /// </summary>
                public class GraphState {
                    public bool active = false;
                    public LineStyle style = LineStyle.STY_STDLINE; // the line type
                    public _c166_._c167_._c194_ param = null;
                    public _c166_._c167_._c194_._c196_ series {
						get {
							if (param != null)
								return param._f20b9_;
							return null;
						}
					}

					public string label; // column label
                    public string unit; // unit of the values
                    public string parameter_name; // parameter name
                    public string display_name; // display name

                    /// <summary>
                    /// Shallow copy. copy_primitives gives the clone its own primitives and areas
                    /// lists; otherwise both objects share them.
                    /// </summary>
                    public GraphState Clone(bool copy_primitives) {
                        GraphState r = (GraphState)MemberwiseClone();
                        if (copy_primitives) {
                            r.primitives = new List<PointD>(primitives);
                            r.areas = new List<RectangleD>(areas);
                        }
                        return r;
                    }

                    /// <summary>
                    /// Applied by GetValues as y*scale + offset.
                    /// </summary>
                    public double scale = 1; // additional zoom
                    public double offset = 0; // value shift

                    public Color color = Color.Black; // the curve color
                    public double thickness = 3; // the curve thickness

                    public List<PointD> primitives = new List<PointD>(); // graph primitive
                    public List<RectangleD> areas = new List<RectangleD>();  // areas

                    public RectangleD bounds = new RectangleD();  // entire area
					//
					public double last_screen_x;
					public double shift_y = 0.0; // Y shift
					public double origin_x;
					public double origin_y;
					//
					public double view_zoom = 0;	// view zoom
					//
					public double export_start = 0.0; // left (begin) time data for a file export

				}

                /// <summary>
                /// Null until GetComponent builds it. Export and Clone check for null before use.
                /// </summary>
                public GraphState[] states = null;

                /// <summary>
                /// The states array is copied element by element; null elements stay null in the
                /// copy.
                /// </summary>
                public GraphComponent Clone(bool copy_primitives) {
                    GraphComponent r = (GraphComponent)MemberwiseClone();
                    if (states != null)
                    {
                        r.states = new GraphState[states.Length];
                        for (int i = 0; i < states.Length; i++)
                            if (states[i] != null)
                                r.states[i] = states[i].Clone(copy_primitives);
                    }
                    return r;
                }
            }
        } // end of exporting parameters

        /// <summary>
        /// Table print settings. Clone also clones the selection, so the copy's component ID and
        /// parameter lists are separate from the original's.
        /// </summary>
        public class CircuitStateTableSettings {
            public string font_name = "Arial"; 
            public FontStyle font_style = FontStyle.Regular;
            public double font_size = 10;
            public double left_margin;
            public double top_margin;
            public Color font_color = Color.Black; // font color
            public Color line_color = Color.Black;// color of the divisor lines
            public Color header_bg_color = Color.LightGray;
            public bool show_grid = true; // show the grid
            public bool print_left = false, print_right = false;

            /// <summary>
            /// Number of parts the simulation interval is divided into.
            /// </summary>
            public int subdivisions; // subdivide the simulation interval

            public CircuitStateListSettings selection = new CircuitStateListSettings();

            public int column_step; // step between two columns of a table
            /// <summary>
            /// MemberwiseClone copies every field; only selection is replaced by its own clone.
            /// </summary>
            public CircuitStateTableSettings Clone() {
                CircuitStateTableSettings r = (CircuitStateTableSettings)MemberwiseClone();
                if (selection != null)
                    r.selection = selection.Clone();
                return r;
            }
        }


        /// <summary>
        /// Same layout as the state table settings plus a line template. Clone again clones the
        /// selection separately.
        /// </summary>
        public class CircuitStateTextSettings
        {
            public string font_name = "Arial";
            public FontStyle font_style = FontStyle.Regular;
            public double font_size = 10;
            public double left_margin;
            public double top_margin;
            public Color font_color = Color.Black; // font color
            public Color line_color = Color.Black;// color of the divisor lines
            public Color header_bg_color = Color.LightGray;
            public bool show_grid = true; // show the grid
            public bool print_left = false, print_right = false;

            public int subdivisions; // subdivide the simulation interval

            public string template; // template of values of each state line

            /// <summary>
            /// A null selection stays null in the copy.
            /// </summary>
            public CircuitStateTextSettings Clone()
            {
                CircuitStateTextSettings r = (CircuitStateTextSettings)MemberwiseClone();
                if (selection != null)
                    r.selection = selection.Clone();
                return r;
            }

            public CircuitStateListSettings selection = new CircuitStateListSettings();

            public int column_step;
        }

		/// <summary>
		/// MemberwiseClone in Clone gives a complete copy, because every field is a value type or
		/// an immutable string.
		/// </summary>
		public class CircuitRelaySettings {
            public string font_name = "Arial";
            public double font_size = 8;
            public Color font_color = Color.Black;
            public Color border_color = Color.Black;
            public string relay;
            public long relay_id;
            public FontStyle font_style = FontStyle.Regular;
            public bool print_left = false, print_right = false;
            //
            public CircuitRelaySettings Clone() => (CircuitRelaySettings)MemberwiseClone();
		}
    }// end of class FTCircuit
} // end of namespace FTLib
