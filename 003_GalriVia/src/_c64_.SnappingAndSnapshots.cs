/*
 * Snapping of a proposed drag offset (dx, dy) against the other components in _f30a_, plus helpers
 * that store an undo snapshot and run a per-component call over every component. Three _f11f1_
 * overloads share one result shape: they may adjust dx/dy toward the nearest pin origin, wire
 * coordinate or grid multiple within a threshold, fill hor_lines/ver_lines with guide spans to
 * draw, and set coincident. The moved-components overload works on coordinates scaled by 10000
 * into Int32 values and finds nearest targets with _f1202_. The point overload converts by scale
 * and runs the line overload, which works directly in document units. Every snapping overload
 * swallows exceptions, so dx/dy keep whatever adjustment was made before a failure.
 */
namespace GalriVia {
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Security.Cryptography;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	//////////////////////////////////////////////////////////////////////////
	public partial class _c64_ {
		//////////////////////////////////////////////////////////////////////////
		public bool _f11f1_(_c64_._c65_<FTComponent> moved_comps, ref double dx, ref double dy, out _sc_[] hor_lines, out _sc_[] ver_lines,
							double grid_step, double snap_distance, out bool coincident, _c64_._f1117_ mode) {
			// The out values are cleared first because the final return tests them for null, and
			// the early return below must still assign them.
			ver_lines = hor_lines = null;
			coincident = false;
			// Above _f1184_ moved components no targets are gathered: the method returns false and
			// leaves dx and dy unchanged.
			if (moved_comps.Count > _f1184_) // many components -> no snapping..
				return false;
			try {
				// With the Grid flag set, grid_step replaces snap_distance as the threshold for
				// every candidate, pins and wires included.
				var threshold = snap_distance;
				if ((mode & _c64_._f1117_.Grid) == _c64_._f1117_.Grid)
					threshold = grid_step;
				// Distances are tracked in the ×10000 integer scale, so a candidate must be
				// strictly below threshold×10000 (e.g. threshold 5 gives 50000) to be kept.
				var min_abs_x = threshold * 10000;
				var min_abs_y = threshold * 10000;
				double delta_x = 0, delta_y = 0, shift_y = 0, shift_x = 0;
				// These dictionaries act as sets: the bool values are never read, only the keys,
				// which removes duplicate positions.
				var ver_min = new Dictionary<Int32, double>(_f30a_.Count);
				var ver_max = new Dictionary<Int32, double>(_f30a_.Count);
				var hor_min = new Dictionary<Int32, double>(_f30a_.Count);
				var hor_max = new Dictionary<Int32, double>(_f30a_.Count);
				var x_positions = new Dictionary<Int32, bool>(_f30a_.Count);
				var y_positions = new Dictionary<Int32, bool>(_f30a_.Count);
				var anchor_points = new Dictionary<PointD, bool>(_f30a_.Count);
				var moved_points = new Dictionary<PointD, bool>(moved_comps.Count);

				var snx = 0;
				var sny = 0;
				// snx/sny keep the ×10000 position of the single pin when exactly one component
				// with _f1612_ == 1 moves; otherwise they stay 0, and the coincidence test later
				// compares anchors against that seed.
				if (moved_comps.Count == 1) {
					var single = moved_comps[0];
					if (single._f1612_ == 1) {
						var single_pin = single._f1615_();
						if (single_pin != null) {
							var p = single_pin._f163a_;
							var x = (Int32)(p.X * 10000);
							var y = (Int32)(p.Y * 10000);
							snx = x;
							sny = y;
						}
					}
				}
				// Targets come only from components that are not being moved, sit on a layer in
				// 0..255 whose Layers entry is null or visible, and are not Missing.
				foreach (var i in _f30a_) {
					var layer = (i._f15a7_) ? i._f15a3_()._f138f_.layer : i._f138f_.layer;
					if (layer < 0 || layer > 255)
						continue;
					if (Layers[layer] != null && !Layers[layer].visible)
						continue;
					if (i._f13cf_ == _c84_._f13cd_.Missing)
						continue;
					if (moved_comps.Contains(i))
						continue;
					// Without the Connector flag no pin or wire targets are collected, so
					// sorted_x/sorted_y stay empty and only the grid checks below can snap.
					if ((mode & _c64_._f1117_.Connector) != 0) { // connector is enabled
						foreach (_c9c_ pin in i) {
							if (!pin._f138f_.visible)
								continue;
							// The cast truncates toward zero: 12.34567 becomes 123456.7 and then
							// 123456.
							var x = (Int32)(pin.Origin.X * 10000);
							var y = (Int32)(pin.Origin.Y * 10000);
							if (!anchor_points.ContainsKey(pin.Origin))
								anchor_points.Add(pin.Origin, true);
							if (!x_positions.ContainsKey(x))
								x_positions.Add(x, true);
							if (!y_positions.ContainsKey(y))
								y_positions.Add(y, true);
							// Wire segments count only for a pin with a line whose connection
							// reaches a component that is not among those being moved.
							if (pin.line == null || pin.connection == null || pin.connection.component == null)
								continue;
							if (moved_comps.Contains(pin.connection.component))
								continue;
							foreach (_sc_ segment in pin.line) {
								// Shifting by the pin origin places the segment ends in the same
								// coordinates as the pin origins gathered above.
								segment.Offset(pin.Origin);
								if (!anchor_points.ContainsKey(segment._f168_))
									anchor_points.Add(segment._f168_, true);
								if (!anchor_points.ContainsKey(segment._f169_))
									anchor_points.Add(segment._f169_, true);
								// When _f1854_ holds for the two X ends the segment offers its X
								// as a target, otherwise its Y; _f139c_/_f139d_ must accept the
								// coordinate plus 5, and x/y are reassigned inside the test.
								if (_cc1_._f1854_(segment._f168_.X, segment._f169_.X)) {
									if (pin.line._f139c_(segment._f168_.X + 5) && !x_positions.ContainsKey(x = (Int32)(segment._f168_.X * 10000)))
										x_positions.Add(x, true);
								} else {
									if (pin.line._f139d_(segment._f168_.Y + 5) && !y_positions.ContainsKey(y = (Int32)(segment._f168_.Y * 10000)))
										y_positions.Add(y, true);
								}
							}
						}

						// A component of kind _e68_ adds one more target, the point 5 units left
						// of and above its center.
						if (i._f13cf_ == _c84_._f13cd_._e68_) {
							var offset_x = 5d;
							var offset_y = 5d;
							var corner = new PointD(i._f138f_.center.X - offset_x, i._f138f_.center.Y - offset_y);
							var x = (Int32)(corner.X * 10000);
							var y = (Int32)(corner.Y * 10000);
							if (!anchor_points.ContainsKey(corner))
								anchor_points.Add(corner, true);
							if (!x_positions.ContainsKey(x))
								x_positions.Add(x, true);
							if (!y_positions.ContainsKey(y))
								y_positions.Add(y, true);
						}
					}
				}

				// The keys are sorted ascending because _f1202_ binary-searches them.
				var sorted_x = new ArrayList(x_positions.Keys);
				var sorted_y = new ArrayList(y_positions.Keys);
				sorted_x.Sort();
				sorted_y.Sort();

				foreach (var i in moved_comps) {
					foreach (_c9c_ pin in i) {
						if (pin._f138f_.visible) {
							// Each visible pin is tested at its current position plus the proposed
							// offset, while moved_points records the position without the offset
							// so the final dx/dy can be applied later.
							var pos = pin._f163a_ + new _sd_(dx, dy);
							if (!moved_points.ContainsKey(pin._f163a_))
								moved_points.Add(pin._f163a_, true);
							var x = (Int32)(pos.X * 10000);
							var y = (Int32)(pos.Y * 10000);
							_f1202_(ref min_abs_x, ref delta_x, sorted_x, x);
							_f1202_(ref min_abs_y, ref delta_y, sorted_y, y);
							// In grid mode the pin is also tested at its center, pos plus half its
							// extent, through _f11e4_, which shares the same running minimum and
							// delta.
							if ((mode & _c64_._f1117_.Grid) == _c64_._f1117_.Grid)
								_f11e4_(new PointD(pos.X + pin._f138f_.extent.Width / 2.0, pos.Y + pin._f138f_.extent.Height / 2.0), grid_step, ref delta_x, ref delta_y, ref min_abs_x, ref min_abs_y, ref coincident);
						}
					}

					// Only components whose _f1599_ is null get these shape-specific grid tests;
					// each _f11e6_ call passes one (x, y) point of the shape together with the
					// proposed offset.
					if ((mode & _c64_._f1117_.Grid) == _c64_._f1117_.Grid && i._f1599_ == null) {
						if (i._f13cf_ == _c84_._f13cd_._e6a_)
						{
							var x = i._f138f_._f13de_.Width / 2.0;
							var y = i._f138f_._f13de_.Height / 2.0;
							_f11e6_(i, -x, -y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
							_f11e6_(i, x, -y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
							_f11e6_(i, -x, y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
							_f11e6_(i, x, y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
						} else {
							// An exception here, such as an empty Layers or _f1525_ list, ends the
							// point tests for this component only; results already written to
							// min_abs/delta stay.
							try {
								if (i._f13d0_)
								{
									var p = i._f138f_.Layers[0]._f1525_[0];
									_f11e6_(i, p.x1, p.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, p.x2, p.y2, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
								}
								// For kind _e71_ with more than one entry in Layers[0], the start
								// points of the first two entries are tested.
								if (i._f13cf_ == _c84_._f13cd_._e71_ && i._f138f_.Layers[0]._f1523_ > 1) {
									var l1 = i._f138f_.Layers[0]._f1525_[0];
									_f11e6_(i, l1.x1, l1.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									var l2 = i._f138f_.Layers[0]._f1525_[1];
									_f11e6_(i, l2.x1, l2.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
								}
								// For _e6b_ and Bitmap, all four combinations of x1/x2 and y1/y2
								// from the first entry are tested.
								if (i._f13cf_ == _c84_._f13cd_._e6b_ || i._f13cf_ == _c84_._f13cd_.Bitmap)
								{
									var l = i._f138f_.Layers[0]._f1525_[0];
									_f11e6_(i, l.x1, l.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, l.x2, l.y2, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, l.x1, l.y2, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, l.x2, l.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
								}
								if (i._f13cf_ == _c84_._f13cd_.Text || i._f138f_._f1562_ != null)
								{
									double x = i._f138f_.extent.Width / 2.0;
									double y = i._f138f_.extent.Height / 2.0;
									_f11e6_(i, -x, -y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, x, y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, -x, y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, x, -y, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
								}
								// For _e6d_ the point (x1, y1) is tested together with the points
								// _f1456_ above and below it and r1 to its left and right.
								if (i._f13cf_ == _c84_._f13cd_._e6d_)
								{
									var l = i._f138f_.Layers[0]._f1525_[0];
									_f11e6_(i, l.x1, l.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, l.x1, l.y1 + l._f1456_, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, l.x1, l.y1 - l._f1456_, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, l.x1 + l.r1, l.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
									_f11e6_(i, l.x1 - l.r1, l.y1, dx, dy, grid_step, sorted_x, sorted_y, ref min_abs_x, ref min_abs_y, ref delta_x, ref delta_y);
								}
							} catch {
							}
						}
					}
				}

				// Each axis snaps on its own; hor is true when X snapped. The shift is the
				// negative delta scaled back: a pin at 12.3 nearest a target at 12.0 has delta
				// 3000, so dx gains -0.3.
				if (min_abs_x < threshold * 10000 || min_abs_y < threshold * 10000) {
					var hor = (min_abs_x < threshold * 10000.0) ? true : false;
					var ver = (min_abs_y < threshold * 10000.0) ? true : false;
					if (hor) {
						shift_x = -delta_x / 10000.0; dx += shift_x;
					}
					if (ver) {
						shift_y = -delta_y / 10000.0; dy += shift_y;
					}

					// For each snapped axis, guide spans start at every moved pin's final
					// position, keyed by the coordinate ×10 and rounded, so positions within 0.05
					// of each other share one guide.
					foreach (var i in moved_points.Keys) {
						var a = i + new _sd_(dx, dy);
						var x = (Int32)System.Math.Round(a.X * 10.0, 0);
						var y = (Int32)System.Math.Round(a.Y * 10.0, 0);

						// The min and max dictionaries always receive the same keys together,
						// which lets the max lookups below index without a check.
						if (ver && !hor_min.ContainsKey(y)) {
							hor_min.Add(y, a.X);
							hor_max.Add(y, a.X);
						}

						if (hor && !ver_min.ContainsKey(x)) {
							ver_min.Add(x, a.Y);
							ver_max.Add(x, a.Y);
						}
					}

					// Adding dx×10000 to the ×10000 seed and dividing by 1000 gives the ×10 scale
					// of the anchor keys: a pin at 12.3 with dx 0.5 becomes 128. The tiny signed
					// term pushes exact .5 ties away from zero before Math.Round.
					var scaled_x = (snx + dx * 10000) / 1000.0;
					var scaled_y = (sny + dy * 10000) / 1000.0;
					snx = (Int32)Math.Round(scaled_x + Math.Sign(scaled_x) * 0.0000000001);
					sny = (Int32)Math.Round(scaled_y + Math.Sign(scaled_y) * 0.0000000001);

					// Each anchor that shares a rounded key with a guide widens that guide's span,
					// and an anchor whose rounded position equals snx/sny sets coincident.
					foreach (var i in anchor_points.Keys) {
						var x = (Int32)System.Math.Round(i.X * 10.0);
						var y = (Int32)System.Math.Round(i.Y * 10.0);
						if (x == snx && y == sny)
							coincident = true;
						if (ver && hor_min.ContainsKey(y)) {
							if (i.X < hor_min[y])
								hor_min[y] = i.X;
							else if (i.X > hor_max[y])
								hor_max[y] = i.X;
						}
						if (hor && ver_min.ContainsKey(x)) {
							if (i.Y < ver_min[x])
								ver_min[x] = i.Y;
							else if (i.Y > ver_max[x])
								ver_max[x] = i.Y;
						}
					}

					// Each key becomes a vertical guide at x = key/10 spanning the collected Y
					// range; both ends are shifted by +5 on each axis.
					if (ver_min.Count > 0) {
						ver_lines = new _sc_[ver_min.Count];
						var index = 0;
						foreach (var key in ver_min.Keys) {
							var x = key / 10.0f;
							ver_lines[index++] = new _sc_(new PointD(x + 5.0, ver_min[key] + 5.0), new PointD(x + 5.0, ver_max[key] + 5.0));
						}
					}

					if (hor_min.Count > 0) {
						hor_lines = new _sc_[hor_min.Count];
						var index = 0;
						foreach (var key in hor_min.Keys) {
							var y = key / 10.0f;
							hor_lines[index++] = new _sc_(new PointD(hor_min[key] + 5.0, y + 5.0), new PointD(hor_max[key] + 5.0, y + 5.0));
						}
					}
				}
			} catch {
			}
			// The method returns true when at least one guide array was built; if an exception was
			// swallowed after dx/dy changed, the change stays.
			return hor_lines != null || ver_lines != null;
		}

		/// <summary>
		/// Finds the value in sorted pos nearest to v and replaces min_d with v minus that value,
		/// but only when its absolute value is strictly below min_abs, so ties keep the earlier
		/// result.
		/// </summary>
		static void _f1202_(ref double min_abs, ref double min_d, ArrayList pos, int v) {
			if (pos.Count > 2)
			{
				// The search narrows min/max to adjacent indices around v. For [0,100,200,300] and
				// v=130 it ends at 100/200, giving d1=30 and d2=-70, so d=30. Values outside the
				// range end at the first or last pair.
				int min = 0, max = pos.Count - 1;
				while (min < max - 1) {
					int m = (min + max) / 2;
					if (v > (int)pos[m])
						min = m;
					else
						max = m;
				}
				double d, d1, d2;
				d1 = v - (int)pos[min];
				d2 = v - (int)pos[max];
				// On equal distances the upper neighbour d2 wins because of >=.
				if (Math.Abs(d = d1) >= Math.Abs(d2))
					d = d2;

				if (Math.Abs(d) < min_abs) {
					min_d = d;
					min_abs = Math.Abs(min_d);
				}
			} else {
				// Lists of two or fewer entries are scanned linearly; an empty list leaves both
				// refs unchanged.
				foreach (int i in pos) {
					var t1 = Math.Abs(v - i);
					if (t1 < min_abs) {
						min_abs = t1;
						min_d = v - i;
					}
				}
			}
		}

		/// <summary>
		/// Snaps a line along whichever axis _f1854_ accepts for its ends, in document units. No
		/// component is excluded, pin visibility and the Connector flag are not checked, and a grid
		/// hit alone makes the method return true.
		/// </summary>
		public bool _f11f1_(_sc_ line, ref double dx, ref double dy, out _sc_[] hor_lines, out _sc_[] ver_lines,
							double grid_step, double snap_distance, out bool coincident, _c64_._f1117_ mode) {
			ver_lines = hor_lines = null;
			// Counts the axes that snapped to the grid; two of them make coincident true.
			var grid_coincidence = 0;
			try {
				var threshold = snap_distance;
				if ((mode & _c64_._f1117_.Grid) == _c64_._f1117_.Grid)
					threshold = grid_step;
				var min_abs_x = threshold;
				var min_abs_y = threshold;
				double delta_x = 0, delta_y = 0;

				if (_cc1_._f1854_(line._f168_.X, line._f169_.X)) {
					var min_values = new Dictionary<double, double>();
					var max_values = new Dictionary<double, double>();
					// The line's X and Y range are moved into the frame shifted by -5 used for pin
					// origins.
					var x = line._f168_.X + dx - 5.0;
					var y_min = Math.Min(line._f168_.Y, line._f169_.Y) - 5.0;
					var y_max = Math.Max(line._f168_.Y, line._f169_.Y) - 5.0;
					foreach (var i in _f30a_) {
						var layer = (i._f15a7_) ? i._f15a3_()._f138f_.layer : i._f138f_.layer;
						if (layer < 0 || layer > 255)
							continue;
						if (Layers[layer] != null && !Layers[layer].visible)
							continue;
						if (i._f13cf_ == _c84_._f13cd_.Missing)
							continue;
						// This first pass only records the smallest distance; deltas and guides
						// are set in the second pass.
						foreach (_c9c_ pin in i)
							if (Math.Abs(pin.Origin.X - x) <= min_abs_x)
								min_abs_x = Math.Abs(pin.Origin.X - x);
						foreach (_c9c_ pin in i) {
							if (pin.line != null) {
								foreach (_sc_ segment in pin.line) {
									// The segment is shifted by origin+(5,5) for the _f139c_ test
									// and then back by (5,5), so it ends up offset by the pin
									// origin alone.
									segment.Offset(pin.Origin + new _sd_(5, 5));
									if (_cc1_._f1854_(segment._f168_.X, segment._f169_.X) && pin.line._f139c_(segment._f168_.X)) {
										segment.Offset(-5, -5);
										if (Math.Abs(segment._f168_.X - x) <= min_abs_x)
											min_abs_x = Math.Abs(segment._f168_.X - x);
									}
								}
							}
						}
					}

					// grid snapping
					if ((mode & _c64_._f1117_.Grid) == _c64_._f1117_.Grid && grid_step > 0) {
						// Distance to the nearest grid multiple: with grid_step 10 and pos 23,
						// steps=2 and discr=3, so delta_x=-3 if that beats every pin.
						var pos = x + 5.0;
						var steps = (int)Math.Round(pos / grid_step);
						var discr = pos - (steps * grid_step);
						var abs1 = Math.Abs(discr);

						if (abs1 < min_abs_x) {
							grid_coincidence++;
							min_abs_x = abs1;
							delta_x = -discr;
						}
					}

					// The widening by 1e-6 lets the first pass's best candidates pass the <= test
					// after rounding to 15 places. Every candidate within that distance overwrites
					// delta_x, including a grid delta, so the last one visited wins.
					if (min_abs_x < threshold) {
						min_abs_x += 0.000001;
						foreach (var i in _f30a_) {
							var layer = (i._f15a7_) ? i._f15a3_()._f138f_.layer : i._f138f_.layer;
							if (layer < 0 || layer > 255)
								continue;
							if (Layers[layer] != null && !Layers[layer].visible)
								continue;
							if (i._f13cf_ == _c84_._f13cd_.Missing)
								continue;
							foreach (_c9c_ pin in i) {
								var px = Math.Round(pin.Origin.X, 15);
								if (Math.Abs(px - x) <= min_abs_x) {
									delta_x = px - x;

									// A guide keyed by X starts from the line's own Y range and
									// only widens to include the pin's Y.
									if (!min_values.ContainsKey(px) || pin.Origin.Y < min_values[px])
										min_values[px] = Math.Min(y_min, pin.Origin.Y);
									if (!max_values.ContainsKey(px) || pin.Origin.Y > max_values[px])
										max_values[px] = Math.Max(y_max, pin.Origin.Y);
								}
							}

							foreach (_c9c_ pin in i) {
								if (pin.line != null) {
									var px = Math.Round(pin.Origin.X, 15);
									foreach (_sc_ segment in pin.line) {
										segment.Offset(pin.Origin + new _sd_(5, 5));
										if (_cc1_._f1854_(segment._f168_.X, segment._f169_.X) && pin.line._f139c_(segment._f168_.X)) {
											segment.Offset(-5, -5);
											px = Math.Round(segment._f168_.X, 15);
											if (Math.Abs(px - x) <= min_abs_x) {
												var min_y = Math.Min(segment._f168_.Y, segment._f169_.Y);
												var max_y = Math.Max(segment._f168_.Y, segment._f169_.Y);

												delta_x = px - x;

												if (!min_values.ContainsKey(px) || min_y < min_values[px])
													min_values[px] = Math.Min(y_min, min_y);
												if (!max_values.ContainsKey(px) || max_y > max_values[px])
													max_values[px] = Math.Max(y_max, max_y);
											}
										}
									}
								}
							}
						}

						if (min_values.Count > 0) {
							ver_lines = new _sc_[min_values.Count];
							var index = 0;
							foreach (var key in min_values.Keys) {
								var x1 = (double)key;
								ver_lines[index++] = new _sc_(new PointD(x1 + 5.0, min_values[x1] + 5.0), new PointD(x1 + 5.0, max_values[x1] + 5.0));
							}
						}

						// dx moves even when only the grid matched and no guide was built.
						dx += delta_x;
					}
				}

				// Mirrors the X block for Y; a line for which _f1854_ holds on both axes runs both
				// blocks.
				if (_cc1_._f1854_(line._f168_.Y, line._f169_.Y)) {
					var min_values = new Dictionary<double, double>();
					var max_values = new Dictionary<double, double>();
					var y = line._f168_.Y + dy - 5.0;
					var x_min = Math.Min(line._f168_.X, line._f169_.X) - 5.0;
					var x_max = Math.Max(line._f168_.X, line._f169_.X) - 5.0;
					foreach (var i in _f30a_) {
						var layer = (i._f15a7_) ? i._f15a3_()._f138f_.layer : i._f138f_.layer;
						if (layer < 0 || layer > 255)
							continue;
						if (Layers[layer] != null && !Layers[layer].visible)
							continue;
						if (i._f13cf_ == _c84_._f13cd_.Missing)
							continue;
						foreach (_c9c_ pin in i)
							if (Math.Abs(pin.Origin.Y - y) <= min_abs_y)
								min_abs_y = Math.Abs(pin.Origin.Y - y);
						foreach (_c9c_ pin in i) {
							if (pin.line != null) {
								foreach (_sc_ segment in pin.line) {
									segment.Offset(pin.Origin + new _sd_(5, 5));
									if (_cc1_._f1854_(segment._f168_.Y, segment._f169_.Y) && pin.line._f139d_(segment._f168_.Y)) {
										segment.Offset(-5, -5);
										if (Math.Abs(segment._f168_.Y - y) <= min_abs_y)
											min_abs_y = Math.Abs(segment._f168_.Y - y);
									}
								}
							}
						}
					}

					// grid snapping
					if ((mode & _c64_._f1117_.Grid) == _c64_._f1117_.Grid && grid_step > 0) {
						var pos = y + 5.0;
						var steps = (int)Math.Round(pos / grid_step);
						var discr = pos - (steps * grid_step);
						var abs1 = Math.Abs(discr);

						if (abs1 < min_abs_y) {
							grid_coincidence++;
							min_abs_y = abs1;
							delta_y = -discr;
						}
					}

					if (min_abs_y < threshold) {
						min_abs_y += 0.000001;
						foreach (var i in _f30a_) {
							var layer = (i._f15a7_) ? i._f15a3_()._f138f_.layer : i._f138f_.layer;
							if (layer < 0 || layer > 255)
								continue;
							if (Layers[layer] != null && !Layers[layer].visible)
								continue;
							if (i._f13cf_ == _c84_._f13cd_.Missing)
								continue;
							foreach (_c9c_ pin in i) {
								var py = Math.Round(pin.Origin.Y, 15);
								if (Math.Abs(py - y) <= min_abs_y) {
									delta_y = py - y;

									if (!min_values.ContainsKey(py) || pin.Origin.X < min_values[py])
										min_values[py] = Math.Min(x_min, pin.Origin.X);
									if (!max_values.ContainsKey(py) || pin.Origin.X > max_values[py])
										max_values[py] = Math.Max(x_max, pin.Origin.X);
								}
							}

							foreach (_c9c_ pin in i) {
								if (pin.line != null) {
									var py = Math.Round(pin.Origin.Y, 15);
									foreach (_sc_ segment in pin.line) {
										segment.Offset(pin.Origin + new _sd_(5, 5));
										if (_cc1_._f1854_(segment._f168_.Y, segment._f169_.Y) && pin.line._f139d_(segment._f168_.Y)) {
											segment.Offset(-5, -5);
											py = Math.Round(segment._f168_.Y, 15);
											if (Math.Abs(py - y) <= min_abs_y) {
												var min_x = Math.Min(segment._f168_.X, segment._f169_.X);
												var max_x = Math.Max(segment._f168_.X, segment._f169_.X);

												delta_y = py - y;

												if (!min_values.ContainsKey(py) || min_x < min_values[py])
													min_values[py] = Math.Min(x_min, min_x);
												if (!max_values.ContainsKey(py) || max_x > max_values[py])
													max_values[py] = Math.Max(x_max, max_x);
											}
										}
									}
								}
							}
						}

						if (min_values.Count > 0) {
							hor_lines = new _sc_[min_values.Count];
							var index = 0;
							foreach (var key in min_values.Keys) {
								var y1 = (double)key;
								hor_lines[index++] = new _sc_(new PointD(min_values[y1] + 5.0, y1 + 5.0), new PointD(max_values[y1] + 5.0, y1 + 5.0));
							}
						}

						dy += delta_y;
					}
				}
			} catch {
			}
			// coincident is true only when both axes snapped to the grid.
			coincident = grid_coincidence > 1;
			return hor_lines != null || ver_lines != null || grid_coincidence > 0;
		}

		public bool _f11f1_(double x, double y, double scale, ref double dx, ref double dy, out _sc_[] hor_lines, out _sc_[] ver_lines,
							double grid_step, double snap_distance, out bool coincident, _c64_._f1117_ mode) {
			// Screen coordinates are divided by scale, and the point is snapped as a line whose
			// two ends are the same point.
			var point = new PointD(x / scale, y / scale);
			coincident = false;
			var res = _f11f1_(new _sc_(point, point), ref dx, ref dy, out hor_lines, out ver_lines,
						grid_step, snap_distance, out coincident, mode);
			// The part of x/scale below 1e-4 is removed from dx: 12.34567 gives 123456.7 minus
			// 123456, so 0.00007 is subtracted. For negative values the truncation makes this part
			// negative, so dx grows instead.
			dx -= (x / scale * 10000 - (Int32)(x / scale * 10000)) / 10000;
			dy -= (y / scale * 10000 - (Int32)(y / scale * 10000)) / 10000;
			return res;
		}

		//////////////////////////////////////////////////////////////////////////
		public void _f1206_(bool deep_copy) {
			try {
				// If Clone or the _c72_ constructor throws, the exception is swallowed and
				// pending_undo_data keeps its previous value.
				pending_undo_data = new _c72_(Clone(deep_copy, false, true), _f1098_);
			} catch {
			}
		}

		//////////////////////////////////////////////////////////////////////////
		public void _f1206_() {
			// The parameterless form passes false for deep_copy.
			_f1206_(false);
		}

		//////////////////////////////////////////////////////////////////////////
		public void _f1207_() {
			// Runs _f13e1_ on every component's _f138f_, with no layer or visibility filter.
			foreach (var i in _f30a_)
				i._f138f_._f13e1_();
		}

		//////////////////////////////////////////////////////////////////////////
		public void _f1208_() {
			// Runs _f13e2_ on every component's _f138f_, with no layer or visibility filter.
			foreach (var i in _f30a_)
				i._f138f_._f13e2_();
		}
	}
}
