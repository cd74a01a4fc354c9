/*
 * Draws an element and computes its bounding box, where the element is either a single text block
 * (_f1562_) or an array of layers, plus the text-block class _c88_ that holds lines, font and
 * alignment settings. Each public entry point checks first for a text block and falls back to the
 * layers only when there is none. _f11d2_ works in local coordinates centred on zero, then scales,
 * rotates and shifts by origin plus half the extent. _c88_ keeps a render-cache flag that changing
 * its lines clears, and _f143d_ measures lines with a Graphics taken from _c5b_._f1028_.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;


namespace GalriVia
{
	public partial class FTComponent
	{
		public partial class _c87_
		{
			/// <summary>
			/// The copy starts as a memberwise copy, so _f13db_ and _f13dc_ are cleared and the
			/// clone does not share them. A text block is cloned in preference to layers; in that
			/// case the Layers reference is carried over unchanged by the memberwise copy. When
			/// layers are cloned they go into a new array of the same length, and null slots stay
			/// null.
			/// </summary>
			public _c87_ Clone( bool copy_primitives, bool new_id )
			{
				_c87_ clone = (_c87_)( MemberwiseClone() );
				clone._f13db_ = null;
				clone._f13dc_ = null;
				if( _f1562_ != null )
					clone._f1562_ = _f1562_.Clone( copy_primitives );
				else if( Layers != null )
				{
					clone.Layers = new _c89_[ Layers.Length ];
					for( int ii = 0; ii < Layers.Length; ii++ )
						if( Layers[ ii ] != null )
							clone.Layers[ ii ] = Layers[ ii ].Clone( copy_primitives, new_id );
				}
				return clone;
			}

			/// <summary>
			/// Draws one primitive of a layer in the given colour by setting prim._f101c_ to that
			/// colour and restoring the old value afterwards. With a text block present, the text
			/// is drawn instead and layer and prim are ignored. The pivot passed to the layer is
			/// half the extent, matching the zero-centred box in _f11d2_. Returns true in every
			/// case.
			/// </summary>
			public bool _f1563_( System.Drawing.Graphics g, _c89_ layer, _c89_._s1f_ prim, System.Drawing.Color color, double _f9f_, System.Drawing.PointF _fe6_, _c89_._c8a_ options )
			{
				if( _f1562_ != null )
					_f1562_.Draw( g, origin, new _sd_( extent.Width, extent.Height ), _f18f_, _f190_,
						rotation, _f9f_, _fe6_, color, options._f1521_ );
				else
				{
					System.Drawing.Color cc = prim._f101c_;
					prim._f101c_ = color;
					layer.Draw( g, prim, origin, new PointD( extent.Width / 2.0, extent.Height / 2.0 ), _f18f_, _f190_,
						rotation, _f13e8_, ver_flipped, _f9f_, _fe6_, options );
					prim._f101c_ = cc;
				}
				return true;
			}

			/// <summary>
			/// Same as _f1563_ but draws the whole layer, with the colour handed to layer.Draw
			/// rather than swapped into a primitive; also returns true in every case.
			/// </summary>
			public bool _f1564_( System.Drawing.Graphics g, _c89_ layer, double _f9f_, System.Drawing.PointF _fe6_, _c89_._c8a_ options )
			{
				if( _f1562_ != null )
					_f1562_.Draw( g, origin, new _sd_( extent.Width, extent.Height ), _f18f_, _f190_,
						rotation, _f9f_, _fe6_, color, options._f1521_ );
				else
					layer.Draw( g, origin, new PointD( extent.Width / 2.0, extent.Height / 2.0 ), _f18f_, _f190_,
						rotation, _f13e8_, ver_flipped, _f9f_, _fe6_, options, color );
				return true;
			}

			/// <summary>
			/// Returns false when invisible, otherwise true only if Layers is non-null, so an
			/// element drawn purely as text reports false. The colour starts as the element's own,
			/// is replaced by _f13df_().color when _f13dc_ is set and its colour is not reported as
			/// matching Transparent, and for text can be overridden again below.
			/// </summary>
			public bool Draw( System.Drawing.Graphics g, double _f9f_, System.Drawing.PointF _fe6_, _c89_._c8a_ options )
			{
				if( !visible )
					return false;
				double scale_x = this._f18f_;
				double scale_y = this._f190_;
				System.Drawing.Color cc = color;
				if( _f13dc_ != null && !_cc1_._f1857_( _f13dc_.color, Color.Transparent ) )
					cc = _f13df_().color;
				if( _f1562_ != null )
				{
					// A non-transparent options._f897_ wins; otherwise, under options._f148_, text
					// whose own colour is black is drawn white. The black check reads
					// _f1562_.color, not cc.
					if( !_cc1_._f1857_( options._f897_, Color.Transparent ) )
						cc = options._f897_;
					else if( options._f148_ && _cc1_._f1857_( _f1562_.color, Color.Black ) )
						cc = Color.White;
					_f1562_.Draw( g, origin, new _sd_( extent.Width, extent.Height ), _f18f_, _f190_,
						rotation, _f9f_, _fe6_, cc, options._f1521_ );
				}
				else if( Layers != null )
				{
					for( int ii = 0; ii < Layers.Length; ii++ )
						if( Layers[ ii ] != null && Layers[ ii ].visible )
						{
							// options._f113a_ is set on the shared options object for each layer
							// just before it draws: the Hashtable stored under the layer's name,
							// or null. When _f151f_ is null, _f113a_ keeps whatever value it
							// already had.
							if( options._f151f_ != null )
							{
								if( options._f151f_.ContainsKey( Layers[ ii ].name ) )
									options._f113a_ = (Hashtable)( options._f151f_[ Layers[ ii ].name ] );
								else
									options._f113a_ = null;
							}
							Layers[ ii ].Draw( g, origin, new PointD( extent.Width / 2.0, extent.Height / 2.0 ), scale_x, scale_y,
									rotation, _f13e8_, ver_flipped, _f9f_, _fe6_, options, cc );
						}
				}
				return ( Layers != null );
			}

			/// <summary>
			/// Passes _f1098_ through the static shared options _c89_._f1522_. After the draw the
			/// value is set back to 1.0, whatever it was before the call.
			/// </summary>
			public bool Draw( System.Drawing.Graphics g, double _f9f_, System.Drawing.PointF _fe6_, double _f1098_ )
			{
				_c89_._f1522_._f1098_ = _f1098_;
				bool result = Draw( g, _f9f_, _fe6_, _c89_._f1522_ );
				_c89_._f1522_._f1098_ = 1.0;	// so that other functions don't get confused if they use this option
				return result;
			}

			/// <summary>
			/// Accumulates corners in x1..x2 and y1..y2, starting from ±1e12 sentinels so that the
			/// first real box replaces them. With a _f13db_ list, the result is only the union of
			/// the children's boxes, without this element's scale, rotation or offset. While
			/// box.Width is zero, the next child box replaces it rather than being combined.
			/// </summary>
			public _se_ _f11d2_( _c89_._c8a_ options )
			{
				_se_ box = new _se_();
				double x1 = 1.0e+12, y1 = 1.0e+12, x2 = -1.0e+12, y2 = -1.0e+12;
				if( _f13db_ != null )
				{
					_se_ part_box;
					foreach( _c87_ primitive in _f13db_ )
					{
						part_box = primitive._f11d2_( options );
						if( box.Width == 0 )
							box = part_box;
						else
							box.Combine( part_box );
					}
				}
				else
				{
					if( _f1562_ != null )
					{
						double width = extent.Width, height = extent.Height;
						x1 = -width / 2.0;
						y1 = -height / 2.0;
						x2 = x1 + width;
						y2 = y1 + height;
						// Shrinks the text box horizontally to the measured text width.
						// Measurement uses height scaled by |_f190_|, which is restored right
						// after. Dividing by |_f18f_| returns the width to unscaled units.
						// Example: extent width 100, measured 40, Center alignment gives
						// whitespace 30, so x1 = -50+30 = -20 and x2 = 50-30 = 20.
						if( options._f1514_ && !_cc1_._f1855_( _f18f_ ) )
						{
							double old_height = _f1562_.height;
							_f1562_.height *= Math.Abs( _f190_ );
							_se_ bounds = _f1562_._f143d_( new PointD( x1, y1 ) );
							_f1562_.height = old_height;
							bounds.Width /= Math.Abs( _f18f_ );
							if( bounds.Width < width )
							{
								if( _f1562_._f1431_ == _f13ee_.Left )
									x2 = x1 + bounds.Width;
								else if( _f1562_._f1431_ == _f13ee_.Right )
									x1 = x2 - bounds.Width;
								else if( _f1562_._f1431_ == _f13ee_.Center )
								{
									double whitespace = ( width - bounds.Width ) / 2.0;
									x1 += whitespace;
									x2 -= whitespace;
								}
							}
						}
					}
					else
					{
						if( Layers != null )
						{
							for( int ii = 0; ii < Layers.Length; ii++ )
							{
								if( Layers[ ii ] == null )
									continue;
								if( Layers[ ii ].visible )
								{
									_se_ layer_box = Layers[ ii ]._f11d2_( options );
									x1 = Math.Min( x1, layer_box.X );
									y1 = Math.Min( y1, layer_box.Y );
									x2 = Math.Max( x2, layer_box.X + layer_box.Width );
									y2 = Math.Max( y2, layer_box.Y + layer_box.Height );
								}
							}
						}
						// 1e12 exceeds 999999999999.0, so this matches only when no visible layer
						// moved x1 off its sentinel. The box then collapses to zero instead of
						// spanning ±1e12.
						if( x1 >= 999999999999.0 )
							x2 = x1 = y2 = y1 = 0.0;
					}
					// Scaling happens before rotation, so a negative scale can leave x1 > x2 or y1
					// > y2. Both later branches restore min/max order.
					x1 *= _f18f_;
					y1 *= _f190_;
					x2 *= _f18f_;
					y2 *= _f190_;
					// Truncation treats rotations below 0.01 in magnitude as none; for example
					// 0.004 becomes 0.4, then 0. Otherwise all four corners go through _f13d4_,
					// whose selector 1 result is used as x and 0 as y. The box is the min/max of
					// the rotated corners.
					if( ( (int)( rotation * 100.0 ) ) != 0 )
					{
						double sx1 = _f13d4_( 1, rotation, x1, y1 );
						double sy1 = _f13d4_( 0, rotation, x1, y1 );
						double sx2 = _f13d4_( 1, rotation, x2, y2 );
						double sy2 = _f13d4_( 0, rotation, x2, y2 );
						double sx3 = _f13d4_( 1, rotation, x2, y1 );
						double sy3 = _f13d4_( 0, rotation, x2, y1 );
						double sx4 = _f13d4_( 1, rotation, x1, y2 );
						double sy4 = _f13d4_( 0, rotation, x1, y2 );
						x1 = Math.Min( Math.Min( sx1, sx2 ), Math.Min( sx3, sx4 ) );
						x2 = Math.Max( Math.Max( sx1, sx2 ), Math.Max( sx3, sx4 ) );
						y1 = Math.Min( Math.Min( sy1, sy2 ), Math.Min( sy3, sy4 ) );
						y2 = Math.Max( Math.Max( sy1, sy2 ), Math.Max( sy3, sy4 ) );
					}
					else if( _f18f_ < 0.0 || _f190_ < 0.0 )
					{
						double temp = Math.Min( x1, x2 );
						x2 = Math.Max( x1, x2 );
						x1 = temp;
						temp = Math.Min( y1, y2 );
						y2 = Math.Max( y1, y2 );
						y1 = temp;
					}
					// Local coordinates are centred on zero, so adding origin plus half the extent
					// places the box in the element's frame.
					box = new _se_( x1 + origin.X + extent.Width / 2, y1 + origin.Y + extent.Height / 2,
						x2 - x1, y2 - y1 );
				}
				return box;
			}

			/// <summary>
			/// Measures with every option flag in the _c8a_ constructor set to true.
			/// </summary>
			public _se_ _f11d2_()
			{
				_c89_._c8a_ options = new _c89_._c8a_( true, true, true, true, true, true, true );
				return _f11d2_( options );
			}

			public partial class _c88_
			{
				public bool _f1425_;
				public string[] _f1428_;

				private string[] _f1429_;
				/// <summary>
				/// Setting the lines disposes any cached _f1422_ in _f143b_ and clears its valid
				/// flag. From then on _f1427_ reports false until the flag is set again.
				/// </summary>
				public string[] _f1232_
				{
					get
					{
						return _f1429_;
					}
					set
					{
						_f1429_ = value;
						if( _f143b_._f1422_ != null )
						{
							_f143b_._f1422_.Dispose();
							_f143b_._f1422_ = null;
						}
						_f143b_._f1146_ = false;
					}
				}

				public string[] _f142a_;
				/// <summary>
				/// Keeps the ids in _f142d_ attached to their strings when the string array is
				/// replaced. Old string-to-id pairs are hashed, but only if both arrays exist with
				/// equal length. Each new string gets its old id, or -1. Example: old ["A","B"]
				/// with [5,7], replaced by ["B","C"], gives [7,-1]. A duplicate old string stops
				/// the Add, keeping only the pairs before it. No table, a null value or an empty
				/// value all set _f142d_ to null.
				/// </summary>
				public string[] _f142b_
				{
					get
					{
						return _f142a_;
					}
					set
					{
						Hashtable h = null;
						try
						{
							if( _f142d_ != null && _f142a_ != null && _f142d_.Length == _f142a_.Length )
							{
								h = new Hashtable( _f142d_.Length );
								for( int ii = 0; ii < _f142d_.Length; ii++ )
									h.Add( _f142a_[ ii ], _f142d_[ ii ] );
							}
						}
						catch( Exception ) { }
						_f142a_ = value;
						try
						{
							if( (_f142a_ != null) && (_f142a_.Length > 0) && (h != null) )
							{
								_f142d_ = new long[ _f142a_.Length ];
								for( int ii = 0; ii < _f142a_.Length; ii++ )
								{
									string s = _f142a_[ ii ];
									if( s != null && h.ContainsKey( s ) )
										_f142d_[ ii ] = (long)( h[ s ] );
									else
										_f142d_[ ii ] = -1L;
								}
							}
							else
								_f142d_ = null;
						}
						catch( Exception )
						{
							_f142d_ = null;
						}
					}
				}
				/// <summary>
				/// Runs parallel to _f142a_: entry i belongs to string i, and -1 means no id.
				/// </summary>
				public long[] _f142d_;

				public string[] _f972_;

				public string font_name = "Arial";
				public double height = 12;
				public System.Drawing.Color color = System.Drawing.Color.Black;
				public System.Drawing.FontStyle _f67a_;

				public _f13ee_ _f1431_ = _f13ee_.Left;
				public _f13ef_ _f1432_ = _f13ef_.Top;

				public void _f143c_( _f17b7_ adj )
				{
					_f1431_ = _f13f6_( adj );
				}

				public _c64_._c70_ _f118e_;
				public _c64_._c6b_ _f142e_;
				public _c64_._c6c_ _f142f_;
				public _c64_._c6e_ _f1430_;
				public _c64_._c6f_ SwitchingElementsTable;

				public _f1433_ _f1434_;
				/// <summary>
				/// The six boolean properties are views of the single mode _f1434_, so at most one
				/// is true. Setting one to false resets the mode to Normal even when a different
				/// mode was active.
				/// </summary>
				public bool _f1435_
				{
					get
					{
						return _f1434_ == _f1433_._e81_;
					}
					set
					{
						if( value )
							_f1434_ = _f1433_._e81_;
						else
							_f1434_ = _f1433_.Normal;
					}
				}
				public bool _f1436_
				{
					get
					{
						return _f1434_ == _f1433_._e5f_;
					}
					set
					{
						if( value )
							_f1434_ = _f1433_._e5f_;
						else
							_f1434_ = _f1433_.Normal;
					}
				}
				public bool _f1437_
				{
					get
					{
						return _f1434_ == _f1433_._f142e_;
					}
					set
					{
						if( value )
							_f1434_ = _f1433_._f142e_;
						else
							_f1434_ = _f1433_.Normal;
					}
				}
				public bool _f1438_
				{
					get
					{
						return _f1434_ == _f1433_._f142f_;
					}
					set
					{
						if( value )
							_f1434_ = _f1433_._f142f_;
						else
							_f1434_ = _f1433_.Normal;
					}
				}
				public bool _f1439_
				{
					get
					{
						return _f1434_ == _f1433_._f1430_;
					}
					set
					{
						if( value )
							_f1434_ = _f1433_._f1430_;
						else
							_f1434_ = _f1433_.Normal;
					}
				}
				public bool _f143a_
				{
					get
					{
						return _f1434_ == _f1433_.SwitchingElementsTable;
					}
					set
					{
						if( value )
							_f1434_ = _f1433_.SwitchingElementsTable;
						else
							_f1434_ = _f1433_.Normal;
					}
				}
				public bool _f34f_;

				private _s1e_ _f143b_ = new _s1e_();
				/// <summary>
				/// Created only if _c5b_._f101e_ is true when the object is built; while it is
				/// null, _f1427_ always returns false.
				/// </summary>
				private _ca4_ _f1423_ = ( _c5b_._f101e_ ) ? ( new _ca4_() ) : ( null );
				public void _f1426_()
				{
					_f143b_._f1146_ = false;
				}
				/// <summary>
				/// True only when the cache exists, is marked valid, and every argument matches the
				/// values stored in _f1423_.
				/// </summary>
				public bool _f1427_( double _f9f_, double _f4c7_, double _f4c8_, double _f4c6_, System.Drawing.Color color )
				{
					return
						_f1423_ != null && _f143b_._f1146_
						&& _cc1_._f1854_( _f1423_._f9f_, _f9f_ )
						&& _cc1_._f1854_( _f1423_._f4c7_, _f4c7_ )
						&& _cc1_._f1854_( _f1423_._f4c8_, _f4c8_ )
						&& _cc1_._f1857_( _f1423_.color, color )
						&& _cc1_._f1854_( _f1423_._f4c6_, _f4c6_ );
				}

				public bool _f1424_ = true;

				public _c88_()
				{
				}

				/// <summary>
				/// Lines go through the _f1232_ setter, so the cache starts invalid. For non-Normal
				/// types the same array is also given to _f142b_; because _f142d_ is still null
				/// there, _f142d_ stays null. The table objects created depend on the type, and
				/// _e81_ and _f1430_ get none.
				/// </summary>
				public _c88_( string[] lines, string _f20dc_, double h, System.Drawing.FontStyle style, double _f1a7_,
					System.Drawing.Color col, _f13ee_ hadj, _f13ef_ vadj, _f1433_ type )
				{
					_f1232_ = lines;
					if( type != _f1433_.Normal )
						_f142b_ = lines;
					font_name = _f20dc_;
					height = h;
					_f67a_ = style;
					color = col;
					_f1431_ = hadj;
					_f1432_ = vadj;
					_f1434_ = type;
					if( type == _f1433_._e5f_ )
						_f118e_ = new _c64_._c70_();
					else if( type == _f1433_._f142e_ )
						_f142e_ = new _c64_._c6b_();
					else if( type == _f1433_._f142f_ )
						_f142f_ = new _c64_._c6c_();
					else if( type == _f1433_.SwitchingElementsTable )
						SwitchingElementsTable = new _c64_._c6f_();
				}

				/// <summary>
				/// Alignments are converted from _f17b7_ by _f13f6_ and _f13f7_, and only the _e5f_
				/// type allocates its _c70_ object here.
				/// </summary>
				public _c88_( string[] lines, string _f20dc_, double h, System.Drawing.FontStyle style, double _f1a7_,
					System.Drawing.Color col, _f17b7_ hadj, _f17b7_ vadj, _f1433_ type )
				{
					_f1232_ = lines;
					if( type != _f1433_.Normal )
						_f142b_ = lines;
					font_name = _f20dc_;
					height = h;
					_f67a_ = style;
					color = col;
					_f1431_ = _f13f6_( hadj );
					_f1432_ = _f13f7_( vadj );
					_f1434_ = type;
					if( type == _f1433_._e5f_ )
						_f118e_ = new _c64_._c70_();
				}

				/// <summary>
				/// Without copy_text_strings, the clone shares the arrays, table objects and cache
				/// with this instance.
				/// </summary>
				public _c88_ Clone( bool copy_text_strings )
				{
					_c88_ clone = (_c88_)( MemberwiseClone() );
					if( copy_text_strings )
					{
						clone._f1423_ = ( _c5b_._f101e_ ) ? ( new _ca4_() ) : ( null );
						// The new _s1e_ must exist before clone._f1232_ is assigned. Otherwise
						// that setter would dispose the _f1422_ the clone still shares with the
						// original.
						clone._f143b_ = new _s1e_();
						clone.font_name = font_name;
						if( _f1232_ != null )
						{
							clone._f1232_ = new string[ _f1232_.Length ];
							for( int ii = 0; ii < _f1232_.Length; ii++ )
								clone._f1232_[ ii ] = _f1232_[ ii ];
						}
						if( _f142b_ != null )
						{
							clone._f142b_ = new string[ _f142b_.Length ];
							for( int ii = 0; ii < _f142b_.Length; ii++ )
								clone._f142b_[ ii ] = _f142b_[ ii ];
							// The ids are copied over after the _f142b_ setter, replacing whatever
							// it remapped from the shared array.
							if( _f142d_ != null )
							{
								clone._f142d_ = new long[ _f142d_.Length ];
								for( int ii = 0; ii < _f142d_.Length; ii++ )
									clone._f142d_[ ii ] = _f142d_[ ii ];
							}
						}
						if( _f1428_ != null )
						{
							clone._f1428_ = new string[ _f1428_.Length ];
							for( int ii = 0; ii < _f1428_.Length; ii++ )
								clone._f1428_[ ii ] = _f1428_[ ii ];
						}
						if( _f118e_ != null )
							clone._f118e_ = _f118e_.Clone();
						if( _f142e_ != null )
							clone._f142e_ = _f142e_.Clone();
						if( _f142f_ != null )
							clone._f142f_ = _f142f_.Clone();
						if( SwitchingElementsTable != null )
							clone.SwitchingElementsTable = SwitchingElementsTable.Clone();
					}
					return clone;
				}

				/// <summary>
				/// Measures the lines and returns a box of width w and height h, positioned
				/// relative to point according to the alignments. Any exception, including one from
				/// a null Graphics or a missing _c70_ in table mode, yields an empty box. A null
				/// font yields a zero-size box at point.
				/// </summary>
				public _se_ _f143d_( PointD point )
				{
					if( _f1232_ == null )
						return new _se_();
					try
					{
						System.Drawing.Graphics g = ( _c5b_._f1028_ == null ) ? ( null ) : ( _c5b_._f1028_.CreateGraphics() );
						try
						{
							double x = point.X;
							double y = point.Y;
							System.Drawing.Font font = _c5b_._f1070_( g, font_name, Math.Abs( height ), _f67a_ );
							double w = 0.0, h = 0.0;
							if( font != null )
							{
								System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
								if( _f1431_ == _f13ee_.Left )
									sf.Alignment = System.Drawing.StringAlignment.Near;
								else if( _f1431_ == _f13ee_.Right )
									sf.Alignment = System.Drawing.StringAlignment.Far;
								else
									sf.Alignment = System.Drawing.StringAlignment.Center;
								if( _f1432_ == _f13ef_.Top )
									sf.LineAlignment = System.Drawing.StringAlignment.Near;
								else if( _f1432_ == _f13ef_.Center )
									sf.LineAlignment = System.Drawing.StringAlignment.Center;
								else if( _f1432_ == _f13ef_.Bottom )
									sf.LineAlignment = System.Drawing.StringAlignment.Far;
								int count = _f1232_.Length;
								// Table mode splits each line on tabs. A column is as wide as its
								// widest cell, and a row as tall as its tallest cell. Padding is
								// added per row and per column from _f118e_, scaled by the size of
								// "Wg". Example: rows "ab\tc" and "d" give two columns, with "d"
								// counting only toward column 0.
								if( _f1436_ )
								{
									System.Drawing.SizeF size = g.MeasureString( "Wg", font );
									int maxCount = 0;	// we need the max
									List<string[]> tokens_list = new List<string[]>( count );
									string[] tokens;
									for( int ii = 0; ii < count; ii++ )
									{
										tokens = _f1232_[ ii ].Split( '\t' );
										tokens_list.Add( tokens );
										if( tokens.Length > maxCount )
											maxCount = tokens.Length;
									}
									float[] columnWidths = new float[ maxCount ];
									for( int ii = 0; ii < count; ii++ )
									{
										double currentRowHeight = 0.0;
										tokens = tokens_list[ ii ];
										for( int jj = 0; jj < tokens.Length; jj++ )
										{
											string token = tokens[ jj ];
											if( token.Length < 1 )
												token = " ";
											SizeF extent = g.MeasureString( token, font );
											if( extent.Width > columnWidths[ jj ] )
												columnWidths[ jj ] = extent.Width;
											if( extent.Height > currentRowHeight )
												currentRowHeight = extent.Height;
										}
										h += currentRowHeight;
									}
									for( int ii = 0; ii < maxCount; ii++ )
										w += columnWidths[ ii ];
									h += count * _f118e_._fd78_ * size.Height;
									w += maxCount * _f118e_._fd79_ * size.Width;
								}
								else
								{
									// Plain mode takes the widest line as the width and the sum of
									// line heights as the height. Empty lines are measured as a
									// space so they still add height.
									for( int ii = 0; ii < count; ii++ )
									{
										string line = _f1232_[ ii ];
										if( string.IsNullOrEmpty( line ) )
											line = " ";
										SizeF extent = g.MeasureString( line, font );
										double lineWidth = extent.Width;
										double lineHeight = extent.Height;
										if( lineWidth > w )
											w = lineWidth;
										h += lineHeight;
									}
								}
								double pointX = point.X;
								double pointY = point.Y;
								double transformScaleX = 1.0;
								// With transformScaleX fixed at 1.0, Left anchors x at point,
								// Right at point minus w, and anything else centres the text.
								if( transformScaleX >= 0.0 && _f1431_ == _f13ee_.Left || transformScaleX < 0.0 && _f1431_ == _f13ee_.Right )
									x = pointX;
								else if( transformScaleX >= 0.0 && _f1431_ == _f13ee_.Right || transformScaleX < 0.0 && _f1431_ == _f13ee_.Left )
									x = pointX - w;
								else
									x = pointX - w / 2.0;
								// A negative height swaps Top and Bottom. Baseline sits at 70% of
								// h from the top, or 30% when height is negative; for example h 20
								// with positive height gives y = pointY - 14.
								if( height >= 0.0 && _f1432_ == _f13ef_.Top || height < 0.0 && _f1432_ == _f13ef_.Bottom )
									y = pointY;
								else if( height >= 0.0 && _f1432_ == _f13ef_.Bottom || height < 0.0 && _f1432_ == _f13ef_.Top )
									y = pointY - h;
								else if( height >= 0.0 && _f1432_ == _f13ef_.Baseline )
									y = pointY - h * 0.7;
								else if( height < 0.0 && _f1432_ == _f13ef_.Baseline )
									y = pointY - h * 0.3;
								else
									y = pointY - h / 2.0;
							}
							return new _se_( x, y, w, h );
						}
						finally
						{
							// The Graphics is disposed whether measuring succeeded or threw.
							if( g != null )
								g.Dispose();
						}
					}
					catch( Exception )
					{
					}
					return new _se_();
				}
			}
		}
	}
}
