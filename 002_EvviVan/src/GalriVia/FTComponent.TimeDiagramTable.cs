/*
 * Draws a time-diagram table for the components in GraphProps._e13b_: a header row, optional
 * description, ID and value-label columns, and one row per active graph showing its samples over a
 * time window. A first pass measures the label texts and counts rows. The code then lays out the
 * columns, picks the time window and decides whether to rebuild each graph's cached point list and
 * bar list or reuse the cached end time and value range. Sample buffers are read through raw
 * pointers while the graph and SharedResources._f2573_ are locked. Exceptions that no inner
 * handler catches end the drawing silently.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;

namespace GalriVia {
	public partial class FTComponent : FTObject, IEnumerable {
		#region Graphics
		/// <summary>
		/// sim_state only feeds the cache decision below; view, zoom and offset are passed through
		/// to every _f2945_ and _f28e3_ call.
		/// </summary>
		private unsafe void _f295b_(Graphics g, _c14b_ view, double zoom, Point offset, Boolean is_screen, FTCircuit._f2039_ sim_state, FTCircuit circ) {
			try {
				Boolean drawSampleValues = true;
				// An en-US NumberFormatInfo without user overrides keeps the tick labels formatted
				// with a dot decimal separator, whatever the current culture is.
				NumberFormatInfo nf = new CultureInfo("en-US", false).NumberFormat;
				double dash_lengths = 1;
				// Without a component list nothing is drawn, not even the table frame.
				if (GraphProps._e13b_.components != null) {
					Font font = SharedResources._f25d3_(g, "Arial", 7, FontStyle.Regular);
					Pen pen = SharedResources._f25d7_(GraphProps._e13b_.color, SharedResources._f2545_ * zoom);
					// numGraphs counts the active graphs of all components, and each one later
					// gets one row of the table height.
					int numGraphs = 0;
					String description_txt = SharedResources.TransProg("~LabelDescription");
					String id_txt = SharedResources.TransProg("~ObjectID");
					String values_txt = SharedResources.TransProg("~LabelQuantityValue");
					double description_space = 0;
					double id_space = 0;
					double values_space = 0;
					Boolean show_description = GraphProps._e13b_._f20d0_;
					Boolean show_id = GraphProps._e13b_._f20d1_;
					Boolean show_values = GraphProps._e13b_._f20d2_;
					// Each column's width starts at the width of its header text. Widths are
					// _f2952_ widths divided by GraphProps._f0_, and Math.Abs keeps them positive
					// when that factor is negative.
					if (show_description) description_space = Math.Abs(_f2952_(g, font, description_txt).Width / GraphProps._f0_);
					if (show_id) id_space = Math.Abs(_f2952_(g, font, id_txt).Width / GraphProps._f0_);
					if (show_values) values_space = Math.Abs(_f2952_(g, font, values_txt).Width / GraphProps._f0_);
					double start = 0;
					double end = 10;
					double start_time = 0;
					double end_time = 0;
					// Holds the wrapped description lines per component. Only components that have
					// at least one active graph and a non-empty description get an entry.
					Dictionary<FTCircuit._cfa_._cfb_, String[]> description_split = new Dictionary<FTCircuit._cfa_._cfb_, string[]>();
					foreach (FTCircuit._cfa_._cfb_ component in GraphProps._e13b_.components) {
						bool hasGraphs = false;
						if (component._f20c6_ != null) {
							foreach (FTCircuit._cfa_._cfb_._cfc_ graph in component._f20c6_) if (graph!=null && graph.active) {
									++numGraphs;
									hasGraphs = true;
									// The values column grows to the widest _f1e00_ text among the
									// active graphs.
									if (show_values) values_space = Math.Max(values_space, Math.Abs(_f2952_(g, font, graph._f1e00_).Width / GraphProps._f0_));
									// Every graph with more than one sample overwrites start,
									// end_time and end, so the last such graph in iteration order
									// decides them. end is never below 10.
									if (graph._f20b9_ != null  && graph._f20b9_.Count > 1) {
										start = start_time = 0;
										end = Math.Max(10, end_time = graph._f20b9_.time);
									}
								}
						}
						if (hasGraphs) {
							if (show_description && !String.IsNullOrEmpty(component.description)) {
								// Split description string into lines
								String[] name_laps = component.description.Split(" \t\n\r".ToCharArray());
								List<String> name_laps2 = new List<string>();
								String name_lap = "";
								Double last_size = 0;
								Dictionary<String, Double> name_widths = new Dictionary<string, double>();
								foreach (string s in name_laps) {
									double name_width = Math.Abs(_f2952_(g, font, s).Width / GraphProps._f0_);
									// A repeated word is measured each time, but its width is
									// stored only once.
									if (!name_widths.ContainsKey(s)) name_widths.Add(s, name_width);
									// description_space is shared by all components and only
									// grows, so each description wraps against the widest single
									// word seen so far, including words of earlier components.
									description_space = Math.Max(description_space, name_width);
								}
								foreach (string s in name_laps) {
									double s_width = name_widths[s];
									// Greedy wrap: a word joins the current line while that line
									// is still under 1 unit wide or the sum stays strictly below
									// description_space. With widths 10, 15 and 40 and a limit of
									// 40, the lines are "w1 w2" (25) and "w3" (40).
									if (last_size < 1 || last_size + s_width < description_space) {
										last_size += s_width;
										if (!String.IsNullOrEmpty(name_lap)) name_lap += " " + s;
										else name_lap = s;
									} else {
										description_space = Math.Max(description_space, last_size);
										name_laps2.Add(name_lap);
										name_lap = s;
										last_size = s_width;
									}
								}
								// Flushes the last open line. A line whose total width is zero is
								// dropped.
								if (last_size>0) {
									description_space = Math.Max(description_space, last_size);
									name_laps2.Add(name_lap);
								}
								description_split.Add(component, name_laps2.ToArray());
							}
							// The ID column widens to the widest designation, but only for
							// components that have active graphs.
							if (show_id && !String.IsNullOrEmpty(component.designation)) id_space = Math.Max(id_space, Math.Abs(_f2952_(g, font, component.designation).Width / GraphProps._f0_));
						}
					}

					// The header row is 16 units divided by the vertical scale factor. The rest of
					// the height is shared equally among the rows.
					double graph_y_space = 16 / Math.Abs(GraphProps._f1_);
					double row_margin = 2;
					// Example: height 116, header 16, 4 graphs: row_height is 25 and
					// graph_y_height is 21, because 2 units of margin are taken at the top and at
					// the bottom.
					double graph_y_height = (GraphProps.extent.Height - graph_y_space) / numGraphs - 2 * row_margin;
					double row_height = (GraphProps.extent.Height - graph_y_space) / numGraphs;
					// Columns run left to right: description from table_x_start, ID at id_x,
					// values at values_x, then the plot area from graph_x_start to table_x_end.
					double labels_width = description_space + id_space + values_space;
					double graph_x_width = GraphProps.extent.Width - labels_width;
					PointD center = new PointD(GraphProps.center.X, GraphProps.center.Y);
					double table_x_start = center.X - GraphProps.extent.Width / 2.0;
					double graph_x_start = table_x_start + labels_width;
					double id_x = table_x_start + description_space;
					double values_x = id_x + id_space;
					double table_x_end = center.X + GraphProps.extent.Width / 2.0;
					double table_y_start = center.Y - GraphProps.extent.Height / 2.0;
					double header_y = table_y_start + graph_y_space;
					double table_y_end = center.Y + GraphProps.extent.Height / 2.0;
					double table_y = table_y_start + row_height + graph_y_space;
					// A column is hidden when its left offset plus 4 units of padding plus its
					// width reaches the table width. Otherwise its right separator is drawn.
					if (table_x_start + 4 + description_space - table_x_start >= GraphProps.extent.Width) show_description = false;
					else _f2945_(g, view, zoom, offset, pen, id_x, table_y_start, id_x, table_y_end);
					if (id_x + 4 + id_space - table_x_start >= GraphProps.extent.Width) show_id = false;
					else _f2945_(g, view, zoom, offset, pen, values_x, table_y_start, values_x, table_y_end);
					if (values_x + 4 + values_space - table_x_start >= GraphProps.extent.Width) show_values = false;
					else _f2945_(g, view, zoom, offset, pen, graph_x_start, table_y_start, graph_x_start, table_y_end);
					// Rule under the header row.
					_f2945_(g, view, zoom, offset, pen, table_x_start, header_y, table_x_end, header_y);
					if (show_description) _f28e3_(g, view, zoom, dash_lengths, offset, description_txt, new PointD(table_x_start + 4 - GraphProps.center.X, table_y_start + graph_y_space / 2 - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
					if (show_id) _f28e3_(g, view, zoom, dash_lengths, offset, id_txt, new PointD(id_x + 4 - GraphProps.center.X, table_y_start + graph_y_space / 2 - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
					if (show_values) _f28e3_(g, view, zoom, dash_lengths, offset, values_txt, new PointD(values_x + 4 - GraphProps.center.X, table_y_start + graph_y_space / 2 - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
					// When _f20ca_ is set, the window scrolls: it has length _f20c8_ and ends at
					// the larger of _f20c8_ and end_time.
					if (GraphProps._e13b_._f20ca_) {
						end = Math.Max(GraphProps._e13b_._f20c8_, end_time-(drawSampleValues?0:0.2));
						// The end is snapped down to a multiple of _f20c9_. For example, end_time
						// 37, _f20c8_ 10 and _f20c9_ 5 give end 35 and start 25.
						if (GraphProps._e13b_._f20c9_ != 0) end -= end % GraphProps._e13b_._f20c9_;
						start = Math.Max(start_time, end - GraphProps._e13b_._f20c8_);
					} else if (!GraphProps._e13b_._f175_) {
						start = Math.Max(0, GraphProps._e13b_.start);
						end = Math.Max(start, GraphProps._e13b_.end);
					}

					// Cached values are reused only when a cached end exists and zoom and both
					// scale factors equal the cached ones under FTCompare._f2c54_. In addition,
					// either the cached end must already cover the window while sim_state is none
					// of Start, _e9e_ or Step, or the last rebuild must be under 125 ms old. If
					// the cached end falls short, sim_state must also differ from _e57_.
					bool needs_update = !(((GraphProps._e13b_._f20d5_ >= end && sim_state != FTCircuit._f2039_.Start && sim_state != FTCircuit._f2039_._e9e_ && sim_state != FTCircuit._f2039_.Step) || DateTime.Now.Subtract(GraphProps._e13b_._f20d4_).TotalMilliseconds <= 125) && (GraphProps._e13b_._f20d5_ >= end || sim_state != FTCircuit._f2039_._e57_) && GraphProps._e13b_._f20d5_ != 0 && FTCompare._f2c54_(zoom, GraphProps._e13b_.zoom) && FTCompare._f2c54_(GraphProps._f0_, GraphProps._e13b_._f0_) && FTCompare._f2c54_(GraphProps._f1_, GraphProps._e13b_._f1_));
					// A rebuild records its time, zoom, scale factors and end so that the next
					// call can compare against them.
					if (needs_update) {
						GraphProps._e13b_._f20d4_ = DateTime.Now;
						GraphProps._e13b_.zoom = zoom;
						GraphProps._e13b_._f0_ = GraphProps._f0_;
						GraphProps._e13b_._f1_ = GraphProps._f1_;
						GraphProps._e13b_._f20d5_ = end;
					} else {
						// On reuse the window end is frozen at the cached end. Scrolling mode
						// recomputes start from it so the window keeps its length.
						end = GraphProps._e13b_._f20d5_;
						if(GraphProps._e13b_._f20ca_) start = Math.Max(start_time, end - GraphProps._e13b_._f20c8_);
					}
					// Label width is estimated at 6 units per character. End 250 gives 3 digits,
					// so 18. End 0.5 gives (1/0.5 → "2", 1 digit + 2) × 6 = 18.
					int x_digits = end > 1 ? ((int)end).ToString().Length * 6 : (((int)(1 / end)).ToString().Length + 2) * 6;
					// The tick step is capped at a quarter of the window, so at least four time
					// lines appear.
					double x_space = _f2999_(graph_x_width, Math.Max(16, x_digits), start, end);
					if (graph_x_width > 20) {
						if (x_space > (end - start) / 4) x_space = (end - start) / 4;
						// Ticks count from time 0 in whole steps, and steps before start are
						// skipped, so gridlines stay on multiples of x_space.
						if (x_space > 0) for (double x = 0; x <= end; x += x_space) {
								if (x < start) continue;
								// Time to x: with start 0, end 10 and a plot width of 200, time
								// 2.5 lands 50 units right of graph_x_start.
								double x_px = graph_x_start + (x - start) * graph_x_width / (end - start);
								_f2945_(g, view, zoom, offset, SharedResources._f25d7_(Color.DarkGray), x_px, header_y, x_px, table_y_end);
								// The line at the left edge gets no label because it would overlap
								// the column separator.
								if (x > start) {
									String ts = _f2998_(nf, x_space, x);
									_f28e3_(g, view, zoom, dash_lengths, offset, ts, new PointD(x_px - GraphProps.center.X + 2, table_y_start + graph_y_space / 2 - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Right, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
								}
							}
					}
					// table_y is the bottom edge of the current row. Every active graph takes one
					// row, even one that has no samples.
					foreach (FTCircuit._cfa_._cfb_ component in GraphProps._e13b_.components) if (component._f20c6_ != null) foreach (FTCircuit._cfa_._cfb_._cfc_ graph in component._f20c6_) if (graph!=null && graph.active) {
								if (show_description && description_split.ContainsKey(component)) {
									double line_height = 12;
									// Description lines are 12 units apart and centred as a block
									// on the row's plot middle.
									double start_y = table_y - graph_y_height / 2 - GraphProps.center.Y - description_split[component].Length * line_height / 2;
									foreach (string line in description_split[component]) {
										_f28e3_(g, view, zoom, dash_lengths, offset, line, new PointD(table_x_start + 4 - GraphProps.center.X, start_y), FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
										start_y += line_height;
									}
								}
								if (show_id) _f28e3_(g, view, zoom, dash_lengths, offset, component.designation, new PointD(id_x + 4 - GraphProps.center.X, table_y - graph_y_height / 2 - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
								if(show_values)
								{
									String val_txt = graph._f1e00_ != null ? graph._f1e00_ : "";
									// _f20ba_ is appended in square brackets when it is non-empty.
									if (!String.IsNullOrEmpty(graph._f20ba_)) val_txt += " [" + graph._f20ba_ + "]";
									_f28e3_(g, view, zoom, dash_lengths, offset, val_txt, new PointD(values_x + 4 - GraphProps.center.X, table_y - graph_y_height / 2 - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
								}
								_f2945_(g, view, zoom, offset, pen, table_x_start, table_y, table_x_end, table_y);
								// The plot rectangle and the time window of this row are recorded
								// on the graph object.
								graph._f20bf_ = new RectangleD(graph_x_start, table_y - graph_y_height, table_x_end - graph_x_start, graph_y_height);
								graph._f20c0_ = start;
								graph._f20c1_ = end;
								// Values are plotted only for a non-empty window, a plot wider
								// than 20 units and more than one sample.
								if (start < end && graph_x_width > 20 && graph._f20b9_ != null && graph._f20b9_.Count > 1) {
									double min_value = Double.MaxValue;
									double max_value = Double.MinValue;
									// The first index is start × _f2d95_ − 1, clamped to 0. For
									// example, start 2 with _f2d95_ 100 begins at index 199.
									int start_pos = (int)(start * graph._f20b9_._f2d95_) - 1;
									if (start_pos < 0) start_pos = 0;
									// The graph is locked before SharedResources._f2573_. The
									// rebuild below takes them in the same order, and reversing
									// the order anywhere could deadlock.
									lock (graph._f20b9_) {
										lock (SharedResources._f2573_) {
											IntPtr* p_samples = (IntPtr*)graph._f20b9_._f2db1_._f2da7_.ToPointer();
											for (int i = start_pos; i <= (int)(end * graph._f20b9_._f2d95_); i++) {
												if (i >=graph._f20b9_._f2db1_._f2da8_) {
													break;
												}
												IntPtr p_sample = p_samples[i];
												var sample = (_c166_._c167_._c194_._c196_._s33_*)p_sample.ToPointer();
												// Each sample carries a low (_f503_) and a high
												// (_f38b_) raw value, both mapped by gain _f20bb_
												// and offset _f20bc_.
												double y_val = sample->_f503_ * graph._f20bb_ + graph._f20bc_;
												double y_high = sample->_f38b_ * graph._f20bb_ + graph._f20bc_;
												if (y_val < min_value) min_value = y_val;
												if (y_high > max_value) max_value = y_high;
											}
										}
										// The values list is also scanned, from its beginning up
										// to the first entry past end.
										foreach ( _c166_._c167_._c194_._c196_._s32_ sample in graph._f20b9_.values) {
											if (sample.t > end) {
												break;
											}
											double y_val = sample.v * graph._f20bb_ + graph._f20bc_;
											if (y_val < min_value) min_value = y_val;
											if (y_val > max_value) max_value = y_val;
										}
									}
									// A flat range is widened by 0.0001 each way so that the later
									// divisions by max_value − min_value stay finite.
									if (Math.Abs(min_value - max_value) < 0.0001) {
										min_value -= 0.0001;
										max_value += 0.0001;
									}
									// 1 % padding: a range of 10 to 20 becomes 9.9 to 20.2.
									min_value -= Math.Abs(min_value) / 100;
									max_value += Math.Abs(max_value) / 100;
									// The range is cached in raw units (the gain and offset are
									// undone), so reused frames keep the same vertical scale even
									// if newer samples exceed it.
									if (needs_update) {
										graph._f20b9_._f2dd2_ = (min_value - graph._f20bc_) / graph._f20bb_;
										graph._f20b9_._f2dd3_ = (max_value - graph._f20bc_) / graph._f20bb_;
									} else {
										min_value = graph._f20b9_._f2dd2_ * graph._f20bb_ + graph._f20bc_;
										max_value = graph._f20b9_._f2dd3_ * graph._f20bb_ + graph._f20bc_;
									}
									// For the "posNo" kind, the range comes from _f422_ and _f423_
									// mapped by _f2dd4_ and _f3a7_, and the axis gets one gridline
									// per whole step from min_value upward.
									if (graph._fe8d_ == "posNo") {
										min_value = graph._f20b9_._f2dd4_ * graph._f20b9_._f422_ + graph._f20b9_._f3a7_;
										max_value = graph._f20b9_._f2dd4_ * graph._f20b9_._f423_ + graph._f20b9_._f3a7_;
										if (min_value > max_value) {
											Double temp = min_value;
											min_value = max_value;
											max_value = temp;
										}

										// Label text repeats "b" for each unit below zero and "a"
										// for each unit above zero: −2 gives "bb", 3 gives "aaa",
										// 0 gives "0".
										for (double y = min_value; y <= max_value; ++y) {
											String pos_label = "";
											int count1;
											int count2;
											if (y < 0) {
												for (count1 = -1; count1 >= y; --count1) pos_label += "b";
											} else if (y > 0) {
												for (count2 = 1; count2 <= y; ++count2) pos_label += "a";
											} else pos_label = "0";

											// Value to y: the row bottom minus the margin, moved
											// up in proportion to (y − min) / (max − min) of
											// graph_y_height.
											double y_px = table_y - (y - min_value) * graph_y_height / (max_value - min_value) - row_margin;
											_f2945_(g, view, zoom, offset, SharedResources._f25d7_(Color.DarkGray), graph_x_start, y_px, table_x_end, y_px);
											_f28e3_(g, view, zoom, dash_lengths, offset, pos_label, new PointD(graph_x_start - GraphProps.center.X, y_px - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Right, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
										}
									} else {
										double y_px;
										// The zero line is drawn when zero lies in the range. Its
										// label is skipped when it sits within 5 units of the row
										// bottom.
										if (min_value <= 0 && max_value >= 0) {
											y_px = table_y - (0 - min_value) * graph_y_height / (max_value - min_value) - row_margin;
											_f2945_(g, view, zoom, offset, SharedResources._f25d7_(Color.DarkGray), graph_x_start, y_px, table_x_end, y_px);
											if (y_px < table_y - 5) _f28e3_(g, view, zoom, dash_lengths, offset, "0", new PointD(graph_x_start - GraphProps.center.X, y_px - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Right, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
										}
										double y_space = 1;
										// Only FTParameterReal values get a computed step. It is
										// capped at a quarter of the range and raised so that
										// there are at most 50 lines. Any other parameter steps by
										// 1.
										if(graph.param is _c166_._c167_.FTParameterReal) {
											y_space = _f2999_(graph_y_height, 14, min_value, max_value);
											if (y_space > (max_value - min_value) / 4) y_space = (max_value - min_value) / 4;
											if ((max_value - min_value) / y_space > 50) y_space = (max_value - min_value) / 50;
										}
										if (y_space > 0) {
											// Positive lines start at y_space, or at min_value if
											// that is larger, and climb to max_value.
											for (double y = Math.Max(min_value, y_space); y <= max_value; y += y_space) {
												y_px = table_y - (y - min_value) * graph_y_height / (max_value - min_value) - row_margin;
												_f2945_(g, view, zoom, offset, SharedResources._f25d7_(Color.DarkGray), graph_x_start, y_px, table_x_end, y_px);
												String label = _f2998_(nf, y_space, y);
												_f28e3_(g, view, zoom, dash_lengths, offset, label, new PointD(graph_x_start - GraphProps.center.X, y_px - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Right, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
											}
											// When max_value exceeds 10, one more line marks the
											// rounded maximum if it lies within a step above the
											// last regular line.
											double y_last = Math.Round(max_value);
											if (y_last <= max_value && y_last >= min_value && max_value > 10 && y_last+y_space>=max_value) {
												y_px = table_y - (y_last - min_value) * graph_y_height / (max_value - min_value) - row_margin;
												_f2945_(g, view, zoom, offset, SharedResources._f25d7_(Color.DarkGray), graph_x_start, y_px, table_x_end, y_px);
												String label = _f2998_(nf, y_space, y_last);
												_f28e3_(g, view, zoom, dash_lengths, offset, label, new PointD(graph_x_start - GraphProps.center.X, y_px - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Right, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
											}
											// Negative lines step down from −y_space, capped at
											// max_value, for as long as they stay above min_value.
											double y_min = Math.Min(max_value, -y_space);
											while (y_min > min_value) {
												y_px = table_y - (y_min - min_value) * graph_y_height / (max_value - min_value) - row_margin;
												_f2945_(g, view, zoom, offset, SharedResources._f25d7_(Color.DarkGray), graph_x_start, y_px, table_x_end, y_px);
												String label = _f2998_(nf, y_space, y_min);
												_f28e3_(g, view, zoom, dash_lengths, offset, label, new PointD(graph_x_start - GraphProps.center.X, y_px - GraphProps.center.Y), FTComponent.ComponentGraphics._f273a_.Right, FTComponent.ComponentGraphics._f273b_.Center, Color.Transparent);
												y_min -= y_space;
											}
										}
									}
									// A rebuild clears the cached bars (_f20be_) and points
									// (_f20bd_) before refilling them.
									if (needs_update) {
										graph._f20be_.Clear();

										double start_x = 0;
										// Points are kept relative to the plot's left edge, and
										// vertically to the table top, with start_y being the row
										// bottom.
										double start_y = table_y - table_y_start;

										graph._f20bd_.Clear();

										double last_x = start_x * zoom;
										double last_y = 0;
										double max_y = 0;
										double min_y = 0;
										Boolean started = false;
										_f2959_();
										{
											int first_sample = (int)(start * graph._f20b9_._f2d95_) - 1;
											if (first_sample < 0) first_sample = 0;
											lock (graph._f20b9_) {
												lock (SharedResources._f2573_) {
													IntPtr* p_samples = (IntPtr*)graph._f20b9_._f2db1_._f2da7_.ToPointer();
													// If the window spans more than one time unit per 5
													// plot units, samples are reduced to per-bin minima
													// and maxima. Otherwise the finer path below reads
													// each sample's sub-entries.
													if ((end - start) * 5 > graph_x_width * zoom) {
														try {
															double msPerPixel = (end - start) / graph_x_width / zoom;
															// Roughly two bins per pixel column, plus one, but
															// limited to 10 per scaled plot unit.
															int count = (int)Math.Min(graph_x_width * zoom * 10, (end - (first_sample / 10)) / msPerPixel) * 2 + 1;
															PointD[] min = new PointD[count];
															PointD[] max = new PointD[count];
															for (int i = 0; i < count; i++) {
																min[i].Y = Double.MaxValue;
																max[i].Y = Double.MinValue;
															}
															for (int i = first_sample; i <= (int)(end * graph._f20b9_._f2d95_); i++) {
																if (i >= graph._f20b9_._f2db1_._f2da8_) {
																	break;
																}
																IntPtr p_sample = p_samples[i];
																var sample = (_c166_._c167_._c194_._c196_._s33_*)p_sample.ToPointer();
																var pval = (Double*)(sample->_f2db8_).ToPointer();
																// Bin index scales the sample time linearly over
																// count − 1 bins. For example, first sample at time
																// 0, end 10 and count 5 put time 5 in bin 2.
																Int32 s_i = (int)(((double)i / (double)graph._f20b9_._f2d95_ - (double)first_sample / (double)graph._f20b9_._f2d95_) * (count - 1) / (end - (double)first_sample / (double)graph._f20b9_._f2d95_));
																double y_val = sample->_f503_ * graph._f20bb_ + graph._f20bc_;
																double y_high = sample->_f38b_ * graph._f20bb_ + graph._f20bc_;
																if (y_val < min[s_i].Y) min[s_i] = new PointD((double)i / (double)graph._f20b9_._f2d95_, y_val);
																if (y_high > max[s_i].Y) max[s_i] = new PointD((double)i / (double)graph._f20b9_._f2d95_, y_high);
															}

															// Each filled bin emits its minimum and its maximum
															// in time order, or a single point when they match
															// or only one is set.
															for (int i = 0; i < count; i++)
																if (FTCompare._f2c54_(min[i], max[i])) _f295a_(min[i].X, min[i].Y);
																else if (min[i].Y < Double.MaxValue && max[i].Y > Double.MinValue) if (min[i].X < max[i].X) {
																		_f295a_(min[i].X, min[i].Y);
																		_f295a_(max[i].X, max[i].Y);
																	} else {
																		_f295a_(max[i].X, max[i].Y);
																		_f295a_(min[i].X, min[i].Y);
																	} else if (min[i].Y < Double.MaxValue) _f295a_(min[i].X, min[i].Y);
																else if (max[i].Y > Double.MinValue) _f295a_(max[i].X, max[i].Y);
														} catch (Exception) {
														}
													} else {
														try {
															double msPerPixel = (end - start) / graph_x_width / zoom;
															// Bins are spread over one sample interval, with
															// count bins per 1/msPerSample of time. The bins are
															// reset for every sample.
															double msPerSample = Math.Max(graph._f20b9_._f2d95_, 1.0 / (end - start));
															int count = (int)Math.Min(graph_x_width * zoom * 10, 1.0 / msPerPixel) / 2;
															PointD[] min = new PointD[count];
															PointD[] max = new PointD[count];
															bool[] alt = new bool[count];
															for (int i = first_sample; i <= (int)(end * graph._f20b9_._f2d95_); i++) {
																if (i >= graph._f20b9_._f2db1_._f2da8_) {
																	break;
																}
																IntPtr p_sample = p_samples[i];
																var sample = (_c166_._c167_._c194_._c196_._s33_*)p_sample.ToPointer();
																var samples = (_c166_._c167_._c194_._c196_._s33_._s34_*)(sample->_f2db8_).ToPointer();
																int j = 0;
																for(j = 0; j < count; ++j) {
																	min[j].Y = Double.MaxValue;
																	max[j].Y = Double.MinValue;
																}
																double val = (double)i / (double)graph._f20b9_._f2d95_;
																double time_offset = 0;
																double polarity = 1;
																// A flagged sample adds a bar from its low to its
																// high value, one sample interval wide but cut at
																// end.
																if (sample->_f2dba_) {
																	double y_val = sample->_f503_ * graph._f20bb_ + graph._f20bc_;
																	double y_high = sample->_f38b_ * graph._f20bb_ + graph._f20bc_;
																	if (polarity < 0) {
																		y_high = -sample->_f503_ * graph._f20bb_ + graph._f20bc_;
																		y_val = -sample->_f38b_ * graph._f20bb_ + graph._f20bc_;
																	}
																	double xWidth = Math.Min(1.0 / graph._f20b9_._f2d95_, end - val);
																	double height = y_high - y_val;
																	if (xWidth > 0 && height > 0)
																		graph._f20be_.Add(new RectangleD(val, y_val, xWidth, height));
																}
																double step = 0;
																// For a sample that begins before start, step shifts
																// the bin origin so that bins still line up with the
																// visible window.
																if (val < start) {
																	double sampleScale = Math.Max(1.0 / (end - val), graph._f20b9_._f2d95_);
																	step = (int)(1.0 / sampleScale * count * msPerSample) - count;
																}
																for (j = 0; j < sample->_f2db9_; j++) {
																	_c166_._c167_._c194_._c196_._s33_._s34_* s = samples + j;
																	// Sub-entries with _f2db7_ set are evaluated through
																	// _f2dc6_ at steps of 0.1 bin width, clipped to the
																	// window, and each result is clamped to the sample's
																	// low and high.
																	if (s->_f2db7_) {
																		double start1 = Math.Max(start, s->_f502_);
																		double end1 = Math.Min(end, s->_f38a_);
																		for (double X = start1; X <= end1; X += 0.1/count/msPerSample) {
																			if (X + time_offset > end) break;
																			// Example: with count 50 and msPerSample 10, a point
																			// 0.03 after the sample time falls in bin 15.
																			double ppos = (X - val + time_offset) * count * msPerSample - step;
																			if ((int)ppos < 0 || (int)ppos >= count) continue;
																			double y_val = _c166_._c167_._c194_._c196_._f2dc6_((X - (double)i / (double)graph._f20b9_._f2d95_) * graph._f20b9_._f2d95_, s->_f2db5_, s->_f2db6_);
																			if (y_val < sample->_f503_) y_val = sample->_f503_;
																			if (y_val > sample->_f38b_) y_val = sample->_f38b_;
																			y_val = y_val * polarity * graph._f20bb_ + graph._f20bc_;
																			if (y_val < min[(int)ppos].Y) {
																				min[(int)ppos] = new PointD(X + time_offset, y_val);
																				// alt records whether a bin's last update was its
																				// maximum (true) or its minimum (false).
																				alt[(int)ppos] = false;
																			}
																			if (y_val > max[(int)ppos].Y) {
																				max[(int)ppos] = new PointD(X + time_offset, y_val);
																				alt[(int)ppos] = true;
																			}
																		}
																		continue;
																	}
																	var vals = (Double*)(s->_f2db5_).ToPointer();
																	// Other sub-entries hold _f2db6_ doubles as
																	// alternating time/value pairs, read two at a time.
																	// A pair past end stops that sub-entry.
																	for (var i2 = 0; i2 < s->_f2db6_; i2 += 2) {
																		int s_i = (int)((vals[i2] - val + time_offset) * count * msPerSample - step);
																		if (s_i < 0 || s_i >= count) continue;
																		else {
																			if (vals[i2] + time_offset > end) break;
																			double y_val = vals[i2 + 1] * polarity * graph._f20bb_ + graph._f20bc_;
																			if (y_val < min[s_i].Y) {
																				min[s_i] = new PointD(vals[i2] + time_offset, y_val);
																				alt[s_i] = false;
																			}
																			if (y_val > max[s_i].Y) {
																				max[s_i] = new PointD(vals[i2] + time_offset, y_val);
																				alt[s_i] = true;
																			}

																		}

																	}
																}
																// The bins are handed to _f2996_ once per sample,
																// after all of that sample's sub-entries.
																_f2996_(count, min, max, alt);
															}
														} catch (Exception) {

														}
													}

													// drawSampleValues is set true at the top and never
													// changed, so the values list is binned on every
													// rebuild, with one bin per entry when the list is
													// short.
													if (drawSampleValues) {
														double msPerPixel = (end - start) / graph_x_width / zoom;
														int count = (int)Math.Min(graph_x_width * zoom * 10, 1.0 / msPerPixel);
														double msPerSample = Math.Max(graph._f20b9_._f2d95_, 1.0 / (end - start));
														lock(graph._f20b9_) {
															count = Math.Min(count, (int)graph._f20b9_.values.Count);
															PointD[] min = new PointD[count];
															PointD[] max = new PointD[count];
															bool[] alt = new bool[count];
															for (int i = 0; i < count; i++) {
																min[i].Y = Double.MaxValue;
																max[i].Y = Double.MinValue;
															}
															double valStart = Math.Max(start, graph._f20b9_.values[0].t);
															double valEnd = Math.Min(end, graph._f20b9_.values[graph._f20b9_.values.Count - 1].t);
															if (valEnd > valStart) {
																int i0 = 0;
																lock (SharedResources._f2573_) {
																	foreach (_c166_._c167_._c194_._c196_._s32_ sample in graph._f20b9_) {
																		// Entries before the window are skipped, or passed
																		// through with a call to _f2959_.
																		if (sample.t < valStart && valStart < start) continue;
																		if (sample.t < start || sample.t < valStart) _f2959_();
																		if (sample.t > end || sample.t > end_time) {
																			break;
																		}
																		// Maps a time linearly from valStart to valEnd onto
																		// bins 0 to count − 1.
																		int s_i = (int)((sample.t - valStart) * (count - 1) / (valEnd - valStart));
																		if (graph._f20b9_.Count <= count) s_i = i0++;
																		if (s_i >= 0 && s_i < count) {
																			double y_val = sample.v * graph._f20bb_ + graph._f20bc_;
																			if (y_val < min[s_i].Y) {
																				min[s_i] = new PointD(sample.t, y_val);
																				alt[s_i] = false;
																			}
																			if (y_val > max[s_i].Y) {
																				max[s_i] = new PointD(sample.t, y_val);
																				alt[s_i] = true;
																			}
																		}
																	}
																}
																_f2996_(count, min, max, alt);

															}

														}
													}
												}
											}
										}
									
										// Reads _f2956_ doubles from _f2954_ as (time, value)
										// pairs and turns them into plot-relative points.
										for (int i = 0; i < _f2956_; i += 2) {
											double start1 = *(Double*)((long*)_f2954_.ToPointer() + i);
											Double val = *(Double*)((long*)_f2954_.ToPointer() + i + 1);
											// A pair before start whose successor is past start is
											// interpolated to start. Example: (4, 10) then (6, 20)
											// with start 5 gives (5, 15).
											if (start1 < start && i < _f2956_ - 2) {
												double end1 = *(Double*)((long*)_f2954_.ToPointer() + i + 2);
												if (end1 > start) {
													double polarity = *(Double*)((long*)_f2954_.ToPointer() + i + 2 + 1);
													double tstep = end1 - start1;
													if (tstep > 0) {
														double tpolarity = (polarity - val) / tstep;
														val += (start - start1) * tpolarity;
														start1 = start;
													}
												}
											}
											if (start1 >= start) {
												// The first pair past end extends the line flat to
												// the right edge and stops the scan.
												if (start1 > end) {
													//close graph
													if (!started) {
														double valx = val;
														double y_val = graph._f20b9_._f2dd4_* valx + graph._f20b9_._f3a7_;
														min_y = (start_y - (y_val - min_value) * graph_y_height / (max_value - min_value) - row_margin) * zoom;
													}
													_f2951_(graph._f20bd_, new PointD(last_x, min_y));
													_f2951_(graph._f20bd_, new PointD(table_x_end - graph_x_start, min_y));
													break;
												}
												double x = start1;
												double polarity = val;
												double val1 = graph._f20b9_._f2dd4_ * polarity + graph._f20b9_._f3a7_;
												// The value is mapped with _f2dd4_ and _f3a7_, not
												// with the graph's gain and offset.
												double newX = start_x + (x - start) * graph_x_width / (end - start);
												double newY = start_y - (val1 - min_value) * graph_y_height / (max_value - min_value) - row_margin;
												if (!started) {
													last_x = start_x;
													last_y = max_y = min_y =newY;
													started = true;
													_f2951_(graph._f20bd_, new PointD(last_x,newY));
												}
												// Pairs with the same x are folded into one vertical
												// run. On a new x, that run's smallest, largest and
												// final y are written before the new point.
												if (newX != last_x) {
													_f2951_(graph._f20bd_, new PointD(last_x, last_y));
													if (last_y != max_y) _f2951_(graph._f20bd_, new PointD(last_x, max_y));
													if (max_y != min_y) _f2951_(graph._f20bd_, new PointD(last_x, min_y));
													last_x = newX;
													last_y = max_y = min_y =newY;
													_f2951_(graph._f20bd_, new PointD(newX,newY));
												} else {
													if (newY < last_y) last_y = newY;
													else if (newY > max_y) max_y = newY;
													min_y = newY;
												}
											}
										}
										// The row bottom and the range are stored so that the bar
										// conversion and the cached frames use the same mapping.
										graph._f20c4_ = start_y;
										graph._f20c2_= min_value;
										graph._f20c3_= max_value;
									}
									// Nothing is drawn for a graph with fewer than two points.
									if (graph._f20bd_.Count > 1) {
										List<RectangleD> bars = new List<RectangleD>(graph._f20be_.Count);
										try {
											foreach(RectangleD bar in graph._f20be_) {
												double X0 = bar.X;
												double X1 = bar.X + bar.Width;
												double start_x = 0;
												// Bar times map to plot-relative x. Bars wholly left
												// of the window are dropped, and partly visible ones
												// are clipped at 0.
												double bar_x0 = start_x + (X0 - start) * graph_x_width / (end - start);
												double bar_x1 = start_x + (X1 - start) * graph_x_width / (end - start);
												if (bar_x1 > 0) {
													if (bar_x0 < 0) bar_x0 = 0;
													double val1 = graph._f20b9_._f2dd4_* bar.Y + graph._f20b9_._f3a7_;
													double Y0 = graph._f20c4_ - (val1 - min_value) * graph_y_height / (max_value - min_value) - row_margin;
													double val2 = graph._f20b9_._f2dd4_ * (bar.Y+ bar.Height) + graph._f20b9_._f3a7_;
													double Y1 = graph._f20c4_ - (val2 - min_value) * graph_y_height / (max_value - min_value) - row_margin;
													bars.Add(new RectangleD(bar_x0,Math.Min( Y0,Y1), bar_x1 - bar_x0, Math.Abs(Y1-Y0)));
												}
											}
										} catch (Exception) {
										}
										// The bars and points are passed to _f294d_ along with the
										// plot's offset from the table's left edge and a pen built
										// from the graph's colour, thickness and style.
										_f294d_(g, view, zoom, graph_x_start - table_x_start, bars, offset, SharedResources._f25d7_(graph.color, graph.thickness, graph.style), graph._f20bd_);
									}
								}
								// Moves to the next row's bottom edge.
								table_y += row_height;
							}
					// The outer frame and the plot separator are drawn last, over the row
					// contents.
					_f2945_(g, view, zoom, offset, pen, table_x_start, table_y_start, table_x_start, table_y_end);
					_f2945_(g, view, zoom, offset, pen, graph_x_start, table_y_start, graph_x_start, table_y_end);
					_f2945_(g, view, zoom, offset, pen, table_x_start, table_y_start, table_x_end, table_y_start);
					_f2945_(g, view, zoom, offset, pen, table_x_end, table_y_start, table_x_end, table_y_end);
					_f2945_(g, view, zoom, offset, pen, table_x_start, table_y_end, table_x_end, table_y_end);
				}
			} catch (Exception) {} }
		#endregion
	}
}
