/*
 * Draws the circuit's components, selection outlines, arrows and wires onto a Graphics, and edits
 * the circuit by unlinking selected wires. It keeps an undo buffer of slots: _f121f_ stores the
 * pending snapshot at _f275_ and advances it, while _fa0e_ and _fa0f_ save the live state into the
 * current slot and switch to another. _f121d_, _f1221_ and _f1222_ adjust the stored project or
 * the pending data. Static helpers resolve component texts from references, fill table components
 * with tab-separated rows gathered from other circuits, update positions from terminal lists and
 * group terminals by the component they name. Small filters return the components of one kind.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

using System.Text;

namespace GalriVia
{
	// more or less a collection of components

	public partial class _c64_
	{
		/// <summary>
		/// Paint the visible components of the circuit on Graphics g
		/// 
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="offset">Offset subtracted from each component's origin while drawing</param>
		/// <param name="_f15a_">Scale in pixels/distance_unit</param>
		public bool _f1219_( System.Drawing.Graphics g, _sd_ offset, double _f15a_, bool show_selection, bool use_drawing_cache, BackgroundWorker _f1494_ ) {
			// All seven flags are on. _f1098_ comes from this circuit and _f1521_ is cleared, so
			// every component below draws with this one options object, whose thickness and colour
			// are reset per component.
			FTComponent._c87_._c89_._c8a_ draw_options = new FTComponent._c87_._c89_._c8a_( true, true, true, true, true, true, true );
			draw_options._f1098_ = _f1098_;
			draw_options._f1521_ = false;
			// The shared cache flag is saved so every exit path can restore it, including
			// cancellation and the exception path. It is disabled only when the caller asks, under
			// the lock on _c5b_._f1027_.
			bool saved_cache = _c5b_._f101e_;
			lock ( _c5b_._f1027_ ) {
				if ( !(use_drawing_cache) )
					_c5b_._f101e_ = false;
				try {
					// Components are drawn in passes, one per value of the draw-order enum in
					// declaration order. Each component is painted only in the pass matching its
					// _f13f1_, so later passes overdraw earlier ones.
					foreach ( FTComponent._c87_._f13f0_ draw_order in Enum.GetValues(typeof(FTComponent._c87_._f13f0_)) ) {
						foreach ( FTComponent comp in _f30a_ ) {
							if ( comp._f138f_._f13f1_ == draw_order ) {
								// When _f15a7_ is set, the layer comes from the object returned by
								// _f15a3_ instead of the component's own. Only layers 0 to 255 are
								// drawn, and a layer index with no entry in Layers counts as
								// visible.
								int z = (comp._f15a7_ ? comp._f15a3_()._f138f_.layer : comp._f138f_.layer);
								if ( z >= 0 && z <= 255 && ( (Layers[z] == null) || (Layers[z].visible) ) ) {
									// Cancellation is checked once per drawable component. It
									// restores the cache flag, calls _f114a_ and returns false,
									// leaving the drawing partial.
									if ( _f1494_ != null && _f1494_.CancellationPending ) {
										_c5b_._f101e_ = saved_cache;
										this._f114a_( );
										return false;
									}
									// Defaults for a layer with no entry are thickness -1 and a
									// Transparent colour. Markers and arrows turn Transparent into
									// black.
									double layer_thickness = -1.0;
									Color layer_color = Color.Transparent;
									if ( Layers[z] != null ) {
										layer_thickness = Layers[z]._f1018_;
										layer_color = Layers[z].color;
									}
									// The origin is shifted by offset only while drawing and is
									// put back after the try block. The empty catch ensures that a
									// failing draw still reaches that restore.
									PointD origin = comp._f138f_.origin;
									comp._f138f_.origin -= offset;
									try {
										// A component is only a marker when it has no first-layer
										// content, no _f1562_ data and is not one of the three
										// listed kinds. Such a component gets no body except the
										// filled circle drawn for kind _e67_ with size Large or
										// Small.
										bool only_marker = ( (comp._f138f_.Layers.Length < 1) || (comp._f138f_.Layers[0]._f1525_ == null) ) && (comp._f138f_._f1562_ == null) && (comp._f13cf_ != _c84_._f13cd_._e6a_) && (comp._f13cf_ != _c84_._f13cd_._e5f_) && (comp._f13cf_ != _c84_._f13cd_.Bitmap);
										if ( only_marker ) {
											if ( comp._f13cf_ == _c84_._f13cd_._e67_ ) {
												// Large markers are inset 3 units on each side and
												// Small ones 4. For a 20 by 20 extent at scale 2,
												// the circle is 14 units or 28 pixels wide for Large
												// and 12 units or 24 pixels for Small.
												if ( comp._f138f_._f89c_ == FTComponent._c87_._f13f2_.Large ) {
													SolidBrush brush = _c5b_._f1078_( ( !(_cc1_._f1857_( layer_color, Color.Transparent )) ) ? layer_color : Color.Black );
													FTComponent._c87_._c89_._s1f_.FillEllipse( g, brush, (float)((comp._f138f_.origin.X + 3.0) * _f15a_), (float)((comp._f138f_.origin.Y + 3.0) * _f15a_), (float)((comp._f138f_.extent.Width - 6) * _f15a_), (float)((comp._f138f_.extent.Height - 6) * _f15a_) );
												} else if ( comp._f138f_._f89c_ == FTComponent._c87_._f13f2_.Small ) {
													SolidBrush brush = _c5b_._f1078_( ( !(_cc1_._f1857_( layer_color, Color.Transparent )) ) ? layer_color : Color.Black );
													FTComponent._c87_._c89_._s1f_.FillEllipse( g, brush, (float)((comp._f138f_.origin.X + 4.0) * _f15a_), (float)((comp._f138f_.origin.Y + 4.0) * _f15a_), (float)((comp._f138f_.extent.Width - 8) * _f15a_), (float)((comp._f138f_.extent.Height - 8) * _f15a_) );
												}
											}
										} else {
											// Only a positive layer thickness overrides the
											// component's own; otherwise -1 is passed. The origin
											// already carries the offset, so Draw gets a zero
											// offset.
											if ( layer_thickness > 0.0 )
												draw_options._f1520_ = layer_thickness;
											else
												draw_options._f1520_ = -1.0;
											draw_options._f897_ = layer_color;
											comp._f138f_.Draw( g, _f15a_, new PointF( 0f, 0f ), draw_options );
										}

										if ( show_selection && comp._f138f_.state == FTComponent._c87_.State.Selected ) {
											SolidBrush sel_brush = _c5b_._f154_;
											Pen sel_pen = _c5b_._f155_;
											Rectangle bounds = comp._f138f_._f140c_( 0.0, 0.0, _f15a_ );
											// At 0 or 180 degrees the selection uses the plain
											// bounds. At 90 or 270 the rectangle is swapped around
											// its centre, so X=10, Y=20, W=40, H=10 becomes X=25,
											// Y=5, W=10, H=40. Any other angle is drawn as the
											// rotated polygon.
											if ( (_cc1_._f1854_( comp._f138f_.rotation, 0f )) || (_cc1_._f1854_( comp._f138f_.rotation, 180f )) ) {
												g.FillRectangle( sel_brush, bounds );
												g.DrawRectangle( sel_pen, bounds );
											}
											else if ( (_cc1_._f1854_( comp._f138f_.rotation, 90f )) || (_cc1_._f1854_( comp._f138f_.rotation, 270f )) ) {
												Rectangle rotated = new Rectangle( bounds.X + bounds.Width / 2 - bounds.Height / 2, bounds.Y + bounds.Height / 2 - bounds.Width / 2, bounds.Height, bounds.Width );
												g.FillRectangle( sel_brush, rotated );
												g.DrawRectangle( sel_pen, rotated );
											} else {
												Point[] corners = _c84_._f13d7_( bounds, comp._f138f_.rotation );
												corners = _c84_._f13d7_( bounds, comp._f138f_.rotation );
												g.FillPolygon( sel_brush, corners );
												g.DrawPolygon( sel_pen, corners );
											}
										}
										// The arrow is drawn only when _f121b_ reports it shown.
										// Its shaft is _c5b_._f102f_ times the scale wide, and the
										// layer colour replaces black unless it is Transparent.
										if ( (comp._f13cf_ == _c84_._f13cd_._e68_) && (comp._e68_ != null) && (_f121b_( comp, _f15a_, 0.0, 0.0, out PointF[] pathpoints, out PointF[] draw_arrow_points)) ) {
											Color arrow_color = Color.Black;
											Pen arrow_pen = _c5b_._f1075_( !(_cc1_._f1857_( layer_color, Color.Transparent )) ? layer_color : arrow_color, _c5b_._f102f_ * _f15a_ );
											FTComponent._c87_._c89_._s1f_.DrawLine( g, arrow_pen, draw_arrow_points[0], draw_arrow_points[1] );
											FTComponent._c87_._c89_._s1f_.FillPolygon( g, _c5b_._f1078_( !(_cc1_._f1857_( layer_color, Color.Transparent )) ? layer_color : arrow_color ), pathpoints );
										}
										// Every visible connection is drawn. An attached line is
										// drawn only when it has a point array and its own layer
										// passes the same 0 to 255 visibility test as components.
										foreach ( _c9c_ conn in comp ) {
											if ( conn._f138f_.visible ) {
												conn.Draw( g, _f15a_, new PointF( 0f, 0f ) );
												_c80_ line = conn.line;
												if ( line != null && line._f138f_.point != null ) {
													int line_layer = line._f138f_.layer;
													if ( line_layer >= 0 && line_layer <= 255 && ( (Layers[line_layer] == null) || (Layers[line_layer].visible) ) ) {
														double thickness = line._f138f_.thickness;
														Color color = line._f138f_.color;
														// The line's layer overrides thickness when that
														// value is zero or more, unlike components, where it
														// must be positive. It overrides colour unless the
														// colour is Transparent.
														if ( Layers[line_layer] != null) {
															if ( Layers[line_layer]._f1018_ >= 0.0 )
																thickness = Layers[line_layer]._f1018_;
															if ( !(_cc1_._f1857_( Layers[line_layer].color, Color.Transparent )) )
																color = Layers[line_layer].color;
														}
														Pen line_pen = _c5b_._f1075_( _f15a_, color, _f15a_ * thickness, line._f138f_.style );
														// The line is drawn relative to the connection
														// origin plus 5 on both axes. The selection brush is
														// passed only when show_selection is set and the
														// line is selected, and null otherwise.
														line.Draw( g, line_pen, new _sd_( conn.Origin.X + (5), conn.Origin.Y + (5) ), 1, 1, _f15a_, new SizeF( 0f, 0f ), -1, ( (show_selection) && (line._f138f_.state == _c80_._c82_.State.Selected) ) ? _c5b_._f154_ : null );
													}
												}
											}
										}
									} catch { }
									comp._f138f_.origin = origin;
								}
							}
						}
					}
					// All passes finished: the cache flag is restored and _f114a_ is called before
					// returning true.
					_c5b_._f101e_ = saved_cache;
					this._f114a_( );
					return true;
				} catch {
				}
				// Reached only when an exception escapes the passes. The same cleanup runs and
				// false is returned.
				_c5b_._f101e_ = saved_cache;
				this._f114a_( );
			}
			return false;
		}

		/// <summary>
		/// The arrow is shown when the component's _e68_ data has _fedc_ set and the mode _f1115_
		/// is _e51_, or whenever the mode is All. comp._e68_ is read without a null check, so
		/// callers test it first.
		/// </summary>
		public bool _f121b_( FTComponent comp, double _f15a_, double _f1bd_, double _f1c5_, out PointF[] _f19a_, out PointF[] draw_arrow_points ) {
			// returns true if an arrow is shown for comp: _f19a_ gets the arrow head polygon
			// and draw_arrow_points the two end points of the arrow shaft, in screen coordinates
			if ( ( comp._e68_._fedc_ && _f1115_ == _c64_._f1113_._e51_ ) || ( _f1115_ == _c64_._f1113_.All ) ) {
				// The direction starts from _fede_ and is flipped when _f190_ is negative. dy is 8
				// units, signed by the direction, and dx is 2; both are scaled by _f1098_.
				bool invert_arrow = comp._e68_._fede_;
				if ( comp._f138f_._f190_ < 0.0 )
					invert_arrow = !(invert_arrow);
				double dy = (invert_arrow ? - 8 : + 8);
				double dx = 2.0;
				dy *= _f1098_;
				dx *= _f1098_;
				Rectangle rectangle = comp._f138f_._f140c_( _f1bd_, _f1c5_, _f15a_ );
				_se_ area = new _se_( rectangle );
				// The component rectangle is shrunk by 5 scaled units at top and bottom before its
				// rotated corners give the shaft. The shaft runs from corner 2 to corner 3
				// normally, and from corner 1 to corner 0 when _f18f_ is negative.
				area.Inflate( 0 * _f15a_, -5 * _f15a_ );
				PointD[] corners = _c84_._f13d7_( area, comp._f138f_.rotation );
				int startp_ = 2;
				int endp_ = 3;
				if ( comp._f138f_._f18f_ < 0 ) {
					startp_ = 1;
					endp_ = 0;
				}
				draw_arrow_points = new PointF[] { corners[startp_]._fff4_( ), corners[endp_]._fff4_( ) };
				// Growing back by 2 scaled units leaves a net shrink of 3. The head's tip is this
				// rectangle's start corner when inverted, else its end corner.
				area.Inflate( 0, 2 * _f15a_ );
				corners = _c84_._f13d7_( area, comp._f138f_.rotation );
				PointD path_point = new PointD( (invert_arrow ? corners[startp_] : corners[endp_]) );
				PointD[] arrow = new PointD[ 3 ] { path_point, path_point, path_point };
				// arrow[0] and arrow[2] are offset by the rotated vectors (-dx, 0.8 dy) and (dx,
				// 0.8 dy) times scale, and arrow[1] is not offset. With _f1098_ and scale at 1 and
				// no inversion, these offsets are (-2, 6.4) and (2, 6.4). Repeating arrow[0]
				// closes the polygon.
				arrow[0].Offset( _c84_._f13d6_( comp._f138f_.rotation, new PointD( - dx * _f15a_, dy * _f15a_ * 0.8 ) ) );
				arrow[2].Offset( _c84_._f13d6_( comp._f138f_.rotation, new PointD( dx * _f15a_, dy * _f15a_ * 0.8 ) ) );
				_f19a_ = new PointF[ 4 ] { arrow[0]._fff4_( ), arrow[1]._fff4_( ), arrow[2]._fff4_( ), arrow[0]._fff4_( ) };
				return true;
			}
			_f19a_ = null;
			draw_arrow_points = null;
			return false;
		}

		public bool _f121c_( bool only_check ) {
			// Deletes the selected lines from the circuit; with only_check it only reports whether there are any
			// Returns true if lines were found
			bool linedeleted = false;
			// Components of kind _e67_ that have no entries in _f1617_ after a wire is removed are
			// gathered here. They are removed from the circuit only after both loops end.
			_c65_<FTComponent> online = new _c65_<FTComponent>( 2, _f1098_ );

			foreach ( FTComponent comp in _f30a_ ) {
				foreach ( _c9c_ p in comp ) {
					_c9c_ source = p;
					if ( source != null ) {
						// A selected connection on a LineEnd component is replaced by one of that
						// component's own two first-layer connections. Connection 0 is used if it
						// is connected, else connection 1, and the chosen one is marked selected
						// so the next test deletes its wire.
						if ( ( source.component._f13cf_ == _c84_._f13cd_.LineEnd ) && ( source._f138f_.state == _c9c_._c9e_.State.Selected ) ) {
							if ( only_check )
								return true;
							_c9c_ first = source.component._f138f_.Layers[0]._f150a_[0];
							_c9c_ target = source.component._f138f_.Layers[0]._f150a_[1];
							source = ( first.connection != null ? first : target );
							source._f138f_.state = _c9c_._c9e_.State.Selected;
						}
						// A connection is deleted when it or its line is selected. With
						// only_check, the first such hit returns true without changing anything.
						if ( ( source._f138f_.state == _c9c_._c9e_.State.Selected ) || ( ( source.line != null ) && ( source.line._f138f_.state == _c80_._c82_.State.Selected ) ) ) {
							if ( only_check )
								return true;
							_c9c_ end = source;
							if ( ( end.connection != null ) && ( end.line == null ) )
								end = end.connection; // clicked on lineend at wire interconnection so end is (probably) the interconnection-lineend		
							if ( end.line != null ) {
								FTComponent component = end.component;
								FTComponent other = null;
								// Both sides of the link are cleared: first the partner's
								// back-reference, then this connection's partner and line.
								if ( end.connection != null ) {
									other = end.connection.component;
									end.connection.connection = null;
								}
								end.connection = null;
								end.line = null;
								linedeleted = true;
								if ( ( component != null ) && ( component._f13cf_ == _c84_._f13cd_._e67_ ) && ( component._f1617_( ).Count <= 0 ) )
									online.Add( component );
								if ( ( other != null ) && ( other._f13cf_ == _c84_._f13cd_._e67_ ) && ( other._f1617_( ).Count <= 0 ) )
									online.Add( other );
							}
						}
					}
				}
			}
			// With only_check, reaching here means nothing was found, so false is returned before
			// any component is removed.
			if ( only_check )
				return false;
			foreach ( FTComponent comp in online ) {
				_f30a_.Remove( comp );
			}
			// True only if at least one line was unlinked; a selected connection without a line
			// deletes nothing.
			return linedeleted;
		}

		/// <summary>
		/// Stores prj in the slot just below _f275_, which after _f121f_ is the slot it last
		/// filled. It returns true only when that slot already holds components; otherwise nothing
		/// is stored.
		/// </summary>
		public bool _f121d_( _c63_ prj, bool _f977_ ) {
			int index = _f275_ - 1; // save in current instance
			if ( _f11b1_[ index ]._f30a_ != null ) {
				_f11b1_[ index ]._f11af_ = prj;
				return true;
			}
			return false;
		}

		public int _f121f_( string operation, bool _f977_ ) {
			// Stores the pending undo data in the undo buffer under the given operation text.
			if ( _f11b1_ == null )
				_f11b1_ = new _s1d_[ _f1184_ ];           // Undo data in memory.
			// Returns -1, leaving the pending data untouched, when _f275_ is outside the buffer or
			// nothing is pending.
			if ( ( _f275_ < 0 ) || ( _f275_ >= _f11b1_.Length ) || ( pending_undo_data == null ) )
				return -1; // Invalid operation or the current instance is too far up in the history so save would generate space error because the buffer overflows. 
			// When _f275_ is the last slot, slot 0's two files are deleted if present, every slot
			// moves down one and _f275_ drops by one. With a buffer of 10 and _f275_ at 9, the new
			// data goes to slot 8 and 9 is returned.
			if ( _f275_ == ( _f11b1_.Length - 1 ) ) { // Memory full, drop the oldest undo data and move the rest down.
				if ( _f11b1_[ 0 ]._f970_ != null && File.Exists( _f11b1_[ 0 ]._f970_ ) )
					File.Delete( _f11b1_[ 0 ]._f970_ );
				if ( _f11b1_[ 0 ]._f971_ != null && File.Exists( _f11b1_[ 0 ]._f971_ ) )
					File.Delete( _f11b1_[ 0 ]._f971_ );
				for ( int i = 1; i < _f11b1_.Length; i++ ) {
					_f11b1_[ i - 1 ] = _f11b1_[ i ];
				}
				--_f275_;
			}
			// The slot gets the pending components and _f1098_, the operation text and the value
			// _f10e0_ had before this store. _f977_ then sets _f10e0_.
			_f11b1_[ _f275_ ]._f30a_ = pending_undo_data._f1205_;
			_f11b1_[ _f275_ ]._f1098_ = pending_undo_data._f1098_;
			_f11b1_[ _f275_ ]._f11b0_ = operation;
			_f11b1_[ _f275_ ]._f11ae_ = _f10e0_;
			pending_undo_data = null;
			if ( _f977_ ) {
				_f10e0_ = true;
			}
			// As we have stored something new in the undo buffer cannot redo anything after this, so erase these instances:
			for ( int i = _f275_; i < _f1184_; i++ ) {
				// Files are deleted for the slot just written and for all later ones, but only
				// later slots have their fields cleared, so the new slot keeps its data.
				if ( _f11b1_[ i ]._f970_ != null && File.Exists( _f11b1_[ i ]._f970_ ) )
					File.Delete( _f11b1_[ i ]._f970_ );
				if ( _f11b1_[ i ]._f971_ != null && File.Exists( _f11b1_[ i ]._f971_ ) )
					File.Delete( _f11b1_[ i ]._f971_ );
				if ( i > _f275_ ) {
					_f11b1_[ i ]._f30a_ = null;
					_f11b1_[ i ]._f11b0_ = null;
					_f11b1_[ i ]._f970_ = null;
					_f11b1_[ i ]._f971_ = null;
					_f11b1_[ i ]._f11ae_ = false;
				}
			}
			// _f275_ moves past the stored slot, and _f11b3_ records the same value as the count
			// of valid slots, which bounds _f1220_ and _fa0f_.
			return _f11b3_ = ( _f275_ = _f275_ + 1 );
		}

		public string _f1220_( int i ) {
			// Returns the undo operation text
			if ( _f11b1_ == null || i < 0 || i >= _f11b1_.Length || i >= _f11b3_ )
				return null;
			return _f11b1_[i]._f11b0_;
		}

		public int _fa0e_( int new_level, string _fa55_, ref _c63_ _f11b9_ ) {
			// Goes to previous or next instance in the undo data
			if ( _f11b1_ == null || _f275_ < 1 )
				return -1;
			// The live components, _f1098_, _f10e0_ and the project are saved into slot _f275_
			// before switching, so the level being left can be returned to. new_level itself is
			// not range-checked.
			lock ( this ) {
				_c65_<FTComponent> old_circ = _f30a_;
				_f11b1_[ _f275_ ]._f30a_ = _f30a_;
				_f11b1_[ _f275_ ]._f1098_ = _f1098_;
				_f11b1_[ _f275_ ]._f11ae_ = _f10e0_;
				_f11b1_[ _f275_ ]._f11af_ = _f11b9_;
				// The project comes from the target slot, or is loaded with _f11bd_ when it is
				// absent and the slot has a _f971_ file. Missing components are loaded with
				// _f11bc_.
				_f30a_ = _f11b1_[ ( _f275_ = new_level ) ]._f30a_;
				_f11b9_ = _f11b1_[ _f275_ ]._f11af_;
				if ( ( _f11b9_ == null ) && ( _f11b1_[ _f275_ ]._f971_ != null ) ) {
					_f11b9_ = _f11bd_( _f275_, _fa55_ );
				}
				if ( _f30a_ == null ) {
					_f30a_ = _f11bc_( _f275_ );
				}
				// If loading still fails, the error is logged and the previous components stay
				// live, while _f275_ and _f1098_ already follow the new level.
				if ( _f30a_ == null ) {
					_cc4_.Error( "_f30a_ == null" );
					_f30a_ = old_circ;
				}
				_f1098_ = _f11b1_[ new_level ]._f1098_;
				_f10e0_ = !( _f275_ == _f11b2_ ); // have to save when going backwards in the undo buffer (is not the same as our most recently saved instance)
				_f10c1_( );
			}
			return _f275_;
		}
		/// <summary>
		/// Switches without a project: the name passed on is null, and the project written back
		/// through ref is dropped.
		/// </summary>
		public int _fa0e_( int new_level ) {
			_c63_ project = null;
			return _fa0e_( new_level, null, ref project );
		}
		public _c65_<FTComponent> _f1221_( ) {
			// Restores the components from the pending undo data, resets it and returns the components
			if ( pending_undo_data != null ) {
				_f30a_ = pending_undo_data._f1205_;
				_f1098_ = pending_undo_data._f1098_;
				// Cleared after restoring, so a second call returns null without touching the
				// circuit.
				pending_undo_data = null;
				return _f30a_;
			}
			return null;
		}

		public void _f1222_( ) {
			// Discards the pending undo data
			pending_undo_data = null;
		}

		/// <summary>
		/// Same switch as _fa0e_; only the guard differs, refusing once _f275_ has reached _f11b3_,
		/// the end of stored history.
		/// </summary>
		public int _fa0f_( int new_level, string _fa55_, ref _c63_ _f11b9_ ) {
			// Goes to previous or next instance in the undo data
			if ( _f11b1_ == null || _f275_ >= _f11b3_ )
				return -1;
			lock ( this ) {
				_c65_<FTComponent> old_circ = _f30a_;
				_f11b1_[ _f275_ ]._f30a_ = _f30a_;
				_f11b1_[ _f275_ ]._f1098_ = _f1098_;
				_f11b1_[ _f275_ ]._f11ae_ = _f10e0_;
				_f11b1_[ _f275_ ]._f11af_ = _f11b9_;
				_f30a_ = _f11b1_[ ( _f275_ = new_level ) ]._f30a_;
				_f11b9_ = _f11b1_[ _f275_ ]._f11af_;
				if ( ( _f11b9_ == null ) && ( _f11b1_[ _f275_ ]._f971_ != null ) ) {
					_f11b9_ = _f11bd_( _f275_, _fa55_ );
				}
				if ( _f30a_ == null ) {
					_f30a_ = _f11bc_( _f275_ );
				}
				if ( _f30a_ == null ) {
					_cc4_.Error( "_f30a_ == null" );
					_f30a_ = old_circ;
				}
				_f1098_ = _f11b1_[ new_level ]._f1098_;
				_f10e0_ = !( _f275_ == _f11b2_ ); // have to save when going forwards in the undo buffer (not the same instance that has been saved)
				_f10c1_( );
			}
			return _f275_;
		}

		public int _fa0f_( int new_level ) {
			_c63_ project = null;
			return _fa0f_( new_level, null, ref project );
		}

		private static string[] _f1223_( Hashtable references, FTComponent comp, string[] text, string[] values, DesignationFormat fmt, string _fcbd_, string _f2fe_, string _f2ff_, ref long[] _f142d_ ) {
			// Resolves the texts of comp from the given values, its owner or the references.
			// Returns null if nothing was resolved
			if ( references != null && references.Count > 0 && text != null && text.Length > 0 ) {
				bool found_any = false;
				long[] ids = new long[ text.Length ];
				string[] result = new string[ text.Length ];
				for ( int idx = 0; idx < text.Length; idx++ ) {
					// A supplied value wins for its index and keeps the id already held in _f142d_
					// at that index.
					if ( values != null && values.Length > idx && values[idx] != null && comp._f138f_._f1562_._f142d_ != null && comp._f138f_._f1562_._f142d_.Length > idx ) {
						ids[idx] = _f142d_[idx];
						result[idx] = values[idx];
						found_any = true;
						continue;
					}
					string key = text[idx];
					bool found = false;
					// A key ending in _cbf_._f181d_ takes the owner's designation, formatted for
					// an FTComponent owner when _f15c8_ is set. Otherwise, a key ending in a dot
					// plus a property name takes that property of an FTComponent or _c80_ owner.
					if ( comp._f15bc_ != null ) {
						object owner = comp._f15bc_;
						if ( owner is FTComponent ) {
							FTComponent parent = (FTComponent)owner;
							if ( key.EndsWith( _cbf_._f181d_ ) ) {
								if ( parent._f15cf_._f15c8_ )
									result[idx] = parent._f15d4_( fmt, _fcbd_, _f2fe_, _f2ff_ );
								else
									result[idx] = parent.designation;
								ids[idx] = parent.ID;
								found = true;
							} else {
								foreach ( FTComponent._c90_ pair in parent._f15bd_ ) {
									if ( key.EndsWith( "." + pair.name ) ) {
										// An empty property value gives way to an entry in
										// references for the same key by leaving the loop
										// unresolved.
										if ( ( pair.value == null || pair.value.Length <= 0 ) && references[ key ] != null )
											break;
										result[idx] = pair.value;
										ids[idx] = pair.ID;
										found = true;
										break;
									}
								}
							}
						} else if ( owner is _c9c_ ) {
							_c9c_ conn = (_c9c_)owner;
							if ( conn.component != null && key.EndsWith( _cbf_._f181d_ ) ) {
								result[idx] = conn.designation;
								ids[idx] = conn.ID;
								found = true;
							}
						} else if ( owner is _c80_ ) {
							_c80_ line = (_c80_)owner;
							if ( key.EndsWith( _cbf_._f181d_ ) ) {
								result[idx] = line.designation;
								ids[idx] = line.ID;
								found = true;
							} else {
								foreach ( FTComponent._c90_ pair in line._f15bd_ ) {
									if ( key.EndsWith( "." + pair.name ) ) {
										if ( ( pair.value == null || pair.value.Length <= 0 ) && references[ key ] != null )
											break;
										result[idx] = pair.value;
										ids[idx] = pair.ID;
										found = true;
										break;
									}
								}
							}
						}
					}
					if ( !found ) {
						// From references, the entry whose _f13d1_ equals the id in _f142d_ is
						// taken. It falls back to the first entry when there is no id or no match,
						// so entries with ids 4, 7 and 9 and an id of 7 pick the second.
						List<_c84_._c85_> refs = (List<_c84_._c85_>)references[ key ];
						if ( refs != null && refs.Count > 0 ) {
							int selected = 0;
							if ( _f142d_ != null && _f142d_.Length > idx && _f142d_[idx] >= 0 ) {
								for ( int r = 0; r < refs.Count; r++ ) {
									if ( refs[r]._f13d1_ == _f142d_[idx] ) {
										selected = r;
										break;
									}
								}
							}
							_c84_._c85_ reference = refs[ selected ];
							if ( reference != null && reference.text != null ) {
								result[idx] = reference.text;
								ids[idx] = reference._f13d1_;
								found = true;
							}
						}
						// As a last resort, a property of comp itself whose name equals the key
						// exactly is used. An index still unresolved gets id -1 and a null text.
						if ( !found ) {
							foreach ( FTComponent._c90_ pair in comp._f15bd_ ) {
								if ( pair.name == key ) {
									result[idx] = pair.value;
									ids[idx] = pair.ID;
									found = true;
									break;
								}
							}
						}
						if ( !found )
							ids[idx] = -1;
					}
					found_any = found_any || found;
				}
				// Only when something resolved are the ids written back through _f142d_. Otherwise
				// _f142d_ is left as it was and null is returned.
				if ( found_any ) {
					_f142d_ = ids;
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the value of the first _f160a_ pair whose name matches exactly, or null when
		/// there is no match or _f160a_ is null.
		/// </summary>
		public string _f10bb_( string name ) {
			if ( _f160a_ != null )
				foreach ( FTComponent._c90_ pair in _f160a_ )
					if ( pair.name == name )
						return pair.value;
			return null;
		}
    /// <summary>
    /// The same list object is returned, and the out flag carries the result of _f11a7_.
    /// </summary>
    public static _c65_<FTComponent> _f1230_( _c65_<FTComponent> comps, _c64_ _f96d_, string _fa07_, List<_cda_._cdd_> _f7c0_, System.Collections.Generic.Dictionary<string, string> translations, out bool _fa0a_, BackgroundWorker _f1494_ ) {
			_fa0a_ = _f11a7_( comps, _f7c0_, _fa07_, _f1494_ );
			return comps;
		}
    /// <summary>
    /// Rebuilds the text lines of every table component whose _f1562_ data has _f1436_ set and a
    /// _f118e_ definition. A failure in one component is swallowed and the loop continues, but
    /// cancellation returns null instead of the list.
    /// </summary>
    public static _c65_<FTComponent> _f1231_( _c65_<FTComponent> comps, _c64_ _f96d_, _c63_ prj, List<_cda_._cdd_> _f7c0_, System.Collections.Generic.Dictionary<string, string> translations, BackgroundWorker _f1494_ ) {
      foreach ( FTComponent comp in comps ) {
        try {
          if ( ( comp._f138f_._f1562_ != null ) && ( comp._f138f_._f1562_._f1436_ ) && ( comp._f138f_._f1562_._f118e_ != null ) ) { // Fill the table text from the data of the circuits:
            if ( _f1494_ != null && _f1494_.CancellationPending )
              return null;
            List<string> lines = new List<string>( );
            string commentformat = _f96d_._f11a2_( prj );
            // The definition yields the column names and, through terms, the circuits that supply
            // rows. The _cbf_._f1815_ column is dropped before anything is built.
            List<string> display_columns = comp._f138f_._f1562_._f118e_._f116d_( _f96d_, prj, _f96d_._f11a2_( prj ), out List<_c64_> terms );
            display_columns.Remove( _cbf_._f1815_ );
            StringBuilder header = new StringBuilder( );
            int count = 0;
            Hashtable fieldids = new Hashtable( display_columns.Count );
            foreach ( string col in display_columns ) {
              // Each column index is stored under both its display form from _c5b_._f105f_ and its
              // raw name, so lookups by either form work. The header joins the display forms with
              // tabs.
              fieldids[ _c5b_._f105f_( col, commentformat ) ] = count;
              fieldids[ col ] = count++;
              string display_col = col;
              header.Append( _c5b_._f105f_( display_col, commentformat ) + "\t" );
            }
            lines.Add( header.ToString( ).TrimEnd( '\t' ) );

            Hashtable desigids = new Hashtable( );
            List<string[]> rows = new List<string[]>( );
            foreach ( _c64_ circ in terms )
              _f1226_( circ, display_columns, fieldids, desigids, rows, _f7c0_, comp._f138f_._f1562_._f118e_._f1166_, translations );

            int designationcolumn = -1;
            // Rows are sorted only when the designation column _f1164_ is set and present, using
            // _c73_ with _f1165_ and _f1167_. Row numbers in the _cbf_._f1817_ column are assigned
            // 1, 2, 3 in sorted order, and only inside this branch.
            if ( designationcolumn < 0 && comp._f138f_._f1562_._f118e_._f1164_ != null && fieldids.ContainsKey( comp._f138f_._f1562_._f118e_._f1164_ ) ) {
              try {
                designationcolumn = (int)fieldids[ comp._f138f_._f1562_._f118e_._f1164_ ];
                IComparer<string[]> comparer = new _c73_( designationcolumn, comp._f138f_._f1562_._f118e_._f1165_, comp._f138f_._f1562_._f118e_._f1167_ );
                rows.Sort( comparer );
              } catch {
              }
              try {
                if ( fieldids.Contains( _cbf_._f1817_ ) ) { // Enumerate row numbers:
                  int rownumbercolumn = (int)fieldids[ _cbf_._f1817_ ];
                  if ( rownumbercolumn >= 0 ) {
                    int count2 = 1;
                    foreach ( string[] row in rows )
                      row[ rownumbercolumn ] = count2++.ToString( );
                  }
                }
              } catch {
              }
            }

            // Each row becomes one tab-joined line with trailing tabs cut, so a row of "x" and an
            // empty cell becomes "x".
            foreach ( string[] row in rows )
              lines.Add( string.Join( "\t", row ).TrimEnd( '\t' ) );

            comp._f138f_._f1562_._f1232_ = lines.ToArray( );
            comp._f138f_._f1562_.font_name = comp._f138f_._f1562_._f118e_.font_name;
            comp._f138f_._f1562_._f67a_ = comp._f138f_._f1562_._f118e_._f67a_;
            comp._f138f_._f1562_.height = comp._f138f_._f1562_._f118e_._f679_;
            comp._f138f_._f1562_.color = comp._f138f_._f1562_._f118e_._f67b_;
            // Font, height and colour are copied first. The alignment from _f67d_ and _f67e_
            // applies only during _f13f8_ and is reset to Left and Top afterwards.
            comp._f138f_._f1562_._f1431_ = comp._f138f_._f1562_._f118e_._f67d_ ? FTComponent._c87_._f13ee_.Center : FTComponent._c87_._f13ee_.Left;
            comp._f138f_._f1562_._f1432_ = comp._f138f_._f1562_._f118e_._f67e_ ? FTComponent._c87_._f13ef_.Center : FTComponent._c87_._f13ef_.Top;
            comp._f138f_._f13f8_( );

            // Restore horizontal and vertical alignment:
            comp._f138f_._f1562_._f1431_ = FTComponent._c87_._f13ee_.Left;
            comp._f138f_._f1562_._f1432_ = FTComponent._c87_._f13ef_.Top;

          }
        } catch { }
      }
      return comps;
    }

    /// <summary>
    /// Updates the position of each _e68_ component from the terminal list of the component its
    /// _f15e0_ names. circ is searched first, then the whole project when the project's _f10da_
    /// accepts circ; that search also reports the circuit the component was found in.
    /// </summary>
    public static void _f123a_( FTComponent[] comps, _c64_ circ, _c63_ prj, BackgroundWorker _f1494_ ) {
      lock ( circ ) {
        foreach ( FTComponent comp in comps ) {
          if ( _f1494_ != null && _f1494_.CancellationPending )
            return;
          if ( comp._f13cf_ == _c84_._f13cd_._e68_ && comp._e68_ != null ) {
            _c64_ search_circ = circ;
            FTComponent circcomp = circ._fb6e_( comp._e68_._f15e0_, prj );
            if ( circcomp == null && prj != null && prj._f10da_ != null && prj._f10da_._f10c8_( circ ) )
              circcomp = prj._fb6e_( comp._e68_._f15e0_, out search_circ );
            // If the component is found with terminal data, the index from _f15e5_ is stored when
            // positive and 0 otherwise. If it is found without terminal data, position is left
            // unchanged; if it is not found, position is set to 0.
            if ( circcomp != null && search_circ != null ) {
              if ( circcomp._e69_ != null && circcomp._e69_.terminals != null ) {
                int index = circcomp._e69_._f15e5_( comp.ID );
                if ( index > 0 )
                  comp._e68_.position = index;
                else
                  comp._e68_.position = 0; // Position 0 when the terminal is not found.
              }
            } else
              comp._e68_.position = 0;
          }
        }
      }
    }

    /// <summary>
    /// Returns the _e69_ components as a new array in _f30a_ order; _f10c4_ and _f10c5_ below do
    /// the same for kinds _e70_ and _e6f_.
    /// </summary>
    public FTComponent[] _f10c3_( ) {
      _c65_<FTComponent> list = new _c65_<FTComponent>( );
      foreach ( FTComponent comp in _f30a_ ) {
        if ( comp._f13cf_ == _c84_._f13cd_._e69_ )
          list.Add( comp );
      }
      return list.ToArray( );
    }

		/// <summary>
		/// Groups terminals by the _e69_ component their _f15e0_ designation names. terminals maps
		/// that component's ID to a Hashtable that maps terminal IDs to terminals.
		/// </summary>
		private static void _f127a_( FTComponent[] terms, FTComponent[] _fcb9_, Hashtable _fa67_, Hashtable terminals, DesignationFormat fmt, string _fcbd_, string _f2fe_, string _f2ff_, BackgroundWorker _f1494_ ) {
			// Any exception or a cancellation ends the whole pass, leaving the groups built so far
			// in terminals.
			try {
				foreach ( FTComponent term in terms ) {
					long term_desig_id = -1;
					if ( term._f13cf_ == _c84_._f13cd_._e68_ && term._e68_ != null ) {
						if ( _f1494_ != null && _f1494_.CancellationPending )
							return;
						if ( term._e68_._f15e0_ != null ) {
							foreach ( FTComponent comp in _fcb9_ ) {
								if ( comp._f13cf_ == _c84_._f13cd_._e69_ ) {
									// A candidate matches on its formatted designation when
									// _f15c8_ is set, and the plain designation is also checked
									// when the formatted one fails. The first match wins.
									if ( comp._f15cf_._f15c8_ && comp._f15d4_( fmt, true, _fcbd_, _f2fe_, _f2ff_, _fcbd_, _f2fe_, _f2ff_ ) == term._e68_._f15e0_ ) {
										term_desig_id = comp.ID;
										break;
									} else if ( comp.designation == term._e68_._f15e0_ ) {
										term_desig_id = comp.ID;
										break;
									}
								}
							}
						}
						// Only IDs above zero are grouped, and a terminal already in its group is
						// not added again.
						if ( term_desig_id > 0 ) {
							Hashtable comp_terminals = (Hashtable)terminals[ term_desig_id ];
							if ( comp_terminals == null ) {
								comp_terminals = new Hashtable( );
								terminals.Add( term_desig_id, comp_terminals );
							}
							if ( !comp_terminals.ContainsKey( term.ID ) )
								comp_terminals.Add( term.ID, term );
						}
					}
				}
			} catch { }
		}
    public FTComponent[] _f10c4_( ) {
      _c65_<FTComponent> list = new _c65_<FTComponent>( );
      foreach ( FTComponent comp in _f30a_ ) {
        if ( comp._f13cf_ == _c84_._f13cd_._e70_ )
          list.Add( comp );
      }
      return list.ToArray( );
    }
    public FTComponent[] _f10c5_( ) {
      _c65_<FTComponent> list = new _c65_<FTComponent>( );
      foreach ( FTComponent comp in _f30a_ ) {
        if ( comp._f13cf_ == _c84_._f13cd_._e6f_ )
          list.Add( comp );
      }
      return list.ToArray( );
    }
  }
}
