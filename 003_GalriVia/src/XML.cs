using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Globalization;

namespace GalriVia
{
	public partial class _cda_
	{
		#region structures and delegates

		public delegate string AskForPasswordDelegate ( _cda_ xml, string filename );

		public delegate Bitmap GetBitmapFromFileDelegate ( string filename, int w, int h, BackgroundWorker worker );

		/// <summary>
		/// Wraps a CryptoStream together with the RijndaelManaged object its transform came from.
		/// The finalizer, Dispose and Close each clear that object and then null the field, so
		/// Clear runs at most once.
		/// </summary>
		public class _cdb_ : IDisposable
		{
			private RijndaelManaged aes;
			public CryptoStream _fd88_;

			public _cdb_ ( Stream stream, ICryptoTransform transform, CryptoStreamMode mode, RijndaelManaged aesAlg )
			{
				aes = aesAlg;
				_fd88_ = new CryptoStream ( stream, transform, mode );
			}

			/// <summary>
			/// The finalizer clears only the algorithm object and leaves the CryptoStream alone.
			/// </summary>
			~_cdb_ ()
			{
				if ( aes != null )
				{
					aes.Clear ();
					aes = null;
				}
			}

			public void Dispose ()
			{
				if ( aes != null )
				{
					aes.Clear ();
					aes = null;
				}
				// Any exception from disposing the inner stream is caught and dropped, so Dispose
				// returns normally even when that fails.
				try
				{
					_fd88_.Dispose ();
				}
				catch
				{
				}
			}

			public void Close ()
			{
				if ( aes != null )
				{
					aes.Clear ();
					aes = null;
				}
				// Close follows the same pattern as Dispose: it clears the algorithm once and
				// catches any exception raised by closing the stream.
				try
				{
					_fd88_.Close ();
				}
				catch
				{
				}
			}
		}

		struct _s32_
		{
			public _c9c_ con;
			public string _f1b05_;
			public _s32_ ( _c9c_ c, string id )
			{
				con = c;
				_f1b05_ = id;
			}
		}

		struct _s33_
		{
			public FTComponent comp;
			public FTComponent._c90_ attrib;
			public string _f1b05_;
			public _s33_ ( FTComponent c, FTComponent._c90_ a, string id )
			{
				comp = c;
				attrib = a;
				_f1b05_ = id;
			}
		}

		struct _s34_
		{
			public string _f1b06_;
			public _c80_ line;
			public FTComponent._c90_ attrib;
			public string _f1b05_;
			public _s34_ ( _c80_ l, string name, FTComponent._c90_ a, string id )
			{
				line = l;
				_f1b06_ = name;
				attrib = a;
				_f1b05_ = id;
			}
		}

		public class _cdc_
		{
			public string file_name;
			public List<_cdd_> list;

			public _cdc_ ( string file, List<_cdd_> l )
			{
				file_name = file;
				list = l;
			}

			/// <summary>
			/// Returns the file name without folder or extension, so "C:\\data\\pipes.xml" gives
			/// "pipes". When file_name is null, it builds the text from a fixed prefix and a
			/// localized label.
			/// </summary>
			public override string ToString ()
			{
				if ( file_name != null )
					return Path.GetFileNameWithoutExtension ( file_name );
				
				return "Zallevia " + _c5b_._f105d_ ( "~LabelProductCatalogue" );
			}
		}

		public class _cdd_
		{
			public string _f15f1_;
			public string _f1b2c_;
			public string _f1b2d_;
			public ArrayList _f6f0_;
			public string sym;
			public string _fad9_;
			public double _f1b2e_;
			public double _f1b2f_;
			public string _f1b30_;
			public string _f1b31_;
			public double _f1b32_;
			public double _f1b33_;
			public double _f1b34_;
			public string _f1b35_;
			public string type;
			public string _f1b36_;
			public double _faef_;
			public string _faec_;
			public string _f1b37_;
			public string _faed_;
			public string _f1b38_;
			public string _faee_;
			public bool _fae6_;
			public uint _f1b39_;
			public uint count;
			public double _f1b3a_;
			public string _f801_;
			public string _fae4_;
			public string _fae5_;
			public double _f1b3b_;
			public int _f1b3c_;
			public List<int> _f1b3d_;
			public List<string[]> user_attribs;
			public Color color;
			public Color bg_color;
			public Color color_s;
			public Color bg_color_s;
			public string _f1b3e_;
			public string info_id_s;

			/// <summary>
			/// Resets the entry to defaults: every listed string becomes "", lists become null,
			/// _fae6_ becomes true, _f1b2e_ becomes -1.0, _f1b39_ and _faef_ become 1, and all four
			/// colors become Transparent. Fields not assigned here keep their current values, for
			/// example _f15f1_, count, _f1b2f_ and _f1b32_ to _f1b34_.
			/// </summary>
			public void _f78f_ ()
			{
				_f1b2c_ = _f1b2d_ = sym = _fad9_ = _f1b30_ = _f1b31_ = _f1b35_ =
				type = _f1b36_ = _faec_ = _f1b37_ = _faed_ = _f1b38_ = _faee_ =
				_f801_ = _fae4_ = _fae5_ = _f1b3e_ = info_id_s = "";
				_f6f0_ = null;
				_fae6_ = true;
				_f1b2e_ = -1.0;
				_f1b3c_ = 0;
				_f1b39_ = 1;
				_faef_ = 1.0;
				_f1b3d_ = null;
				user_attribs = null;

				color = bg_color = color_s = bg_color_s = Color.Transparent;
			}
			
			/// <summary>
			/// MemberwiseClone makes a shallow copy, so _f6f0_, _f1b3d_ and user_attribs are the
			/// same list objects in the clone and in the original.
			/// </summary>
			public _cdd_ Clone ()
			{
				return ( _cdd_ ) MemberwiseClone ();
			}

			public class _cde_
			{
				public string _f1b2a_;
				public string _f1b2b_;
				public string _fae4_;

				public override string ToString ()
				{
					return _f1b2b_;
				}

				public _cde_ Clone ()
				{
					return ( _cde_ ) MemberwiseClone ();
				}
			}
		}

		#endregion structures and delegates

		#region matching and sorting nodes

		/// <summary>
		/// A tree node with a name, child nodes in _f1bb4_ and _cca_ attributes in _f1bb5_. Shared
		/// attributes are first hoisted upward, unwanted ones are then pruned, and finally the tree
		/// is written out as nested elements.
		/// </summary>
		class _cdf_
		{
			public string name;
			public string _fb2d_;
			public string _fa2e_;
			public ArrayList _f1bb4_ = new ArrayList ();
		    public ArrayList _f1bb5_ = new ArrayList();
			/// <summary>
			/// Names that _f1bc0_ strips from every node. Attributes whose names start with
			/// "con_descr" are also stripped.
			/// </summary>
			ArrayList ignored_names = new ArrayList ( new string[]
			{
				"WindowNo", "IconText", "MoName", "help_index", "display_name", "display_name_e",
				_f1a12_,
				"all_params", "all_mo_params", "all_mo_vars", "all_trans", "all_visual_params",
				"bitmap", "index_name"
			} );

			/// <summary>
			/// Returns _f178e_ of the first attribute with this name, or 0 when no attribute has
			/// it. A stored 0 and a missing attribute therefore give the same result.
			/// </summary>
			int getValue ( string attrib_name )
			{
				foreach ( _cc8_._cc9_._cca_ attrib in _f1bb5_ )
				{
					if ( attrib.name == attrib_name )
						return attrib._f178e_;
				}
				return 0;
			}

			/// <summary>
			/// Looks up the first attribute with this name and casts its n-th value to int. Returns
			/// 0 when no such attribute exists or n is out of range.
			/// </summary>
			int getValue ( string attrib_name, int n )
			{
				foreach ( _cc8_._cc9_._cca_ attrib in _f1bb5_ )
				{
					if ( attrib.name == attrib_name )
					{
						if ( n < 0 || n >= attrib._f178d_.Count )
							break;

						return ( int ) attrib._f178d_[ n ];
					}
				}
				return 0;
			}

			int getCount ( string attrib_name )
			{
				foreach ( _cc8_._cc9_._cca_ attrib in _f1bb5_ )
				{
					if ( attrib.name == attrib_name )
						return attrib._f178d_.Count;
				}
				return 0;
			}

			/// <summary>
			/// Depth-first, pre-order search: the node checks itself first, then each child subtree
			/// in order, and returns the first match or null.
			/// </summary>
			public _cda_._cdf_ _f1bba_ ( string node_name )
			{
				if ( name == node_name )
					return this;

				if ( _f1bb4_.Count > 0 )
				{
					foreach ( _cdf_ a in _f1bb4_ )
					{
						_cdf_ r = a._f1bba_ ( node_name );
						if ( r != null )
							return r;
					}
				}
				return null;
			}

			// attributes ending in _MIN, _MAX, _RESET, _FEST are not written on their own
			public void _f1bbb_ ( XmlWriter output )
			{
				// The en-US number format writes reals with a '.' decimal separator, whatever the
				// current culture is.
				NumberFormatInfo nfi = new CultureInfo ( "en-US", false ).NumberFormat;

				// The node named "root" writes no element of its own. Only its children are
				// written, at the current level.
				if ( name != "root" )
				{
					output.WriteStartElement ( _f19d3_ );
					output.WriteAttributeString ( _f19c9_, name );
					if ( _fa2e_ != null && _fa2e_.Length > 0 )
						output.WriteAttributeString ( _f19de_, _fa2e_ );

					// exceptions for display name
					if ( _fb2d_ != null && _fb2d_.Length > 0 )
						output.WriteAttributeString ( _f19d4_, _fb2d_ );

					foreach ( _cc8_._cc9_._cca_ attrib in _f1bb5_ )
					{
						// These suffixed attributes are skipped here. They are only read as min,
						// max, fixed and reset partners of their base attribute.
						if ( attrib.name.EndsWith ( "_MIN" ) || attrib.name.EndsWith ( "_MAX" ) ||
							 attrib.name.EndsWith ( "_FEST" ) || attrib.name.EndsWith ( "_RESET" ) )
							continue;

						// general stuff
						string section = "VAR";
						// Picks the element name for the attribute. The default is "VAR". An
						// attribute with a MoName sub-attribute becomes "output", then _f19d5_ if
						// a NAME_FEST sibling exists, then _f19dc_ if NAME_RESET exists. Because
						// RESET is checked last, it wins over FEST. A VALUECLASS sub-attribute
						// overrides all of these, except on PRESSURE.
						if ( attrib._f1794_ ( "MoName" ) != null )
						{
							section = "output";
							foreach ( _cc8_._cc9_._cca_ attrib2 in _f1bb5_ )
							{
								if ( attrib2.name == attrib.name + "_FEST" )
								{
									section = _f19d5_;
									break;
								}
							}
							foreach ( _cc8_._cc9_._cca_ attrib2 in _f1bb5_ )
							{
								if ( attrib2.name == attrib.name + "_RESET" )
								{
									section = _f19dc_;
									break;
								}
							}
						}
						string valueclass = attrib._f1794_ ( "VALUECLASS" );
						if ( attrib.name == "PRESSURE" )
							valueclass = null;
						if ( valueclass != null )
							section = _f19dd_;

						// Each value becomes one _f198b_ element with a 1-based index, and both
						// _f19e1_ and _f19e2_ set to "-1". For example, values ["g1","g2"] give
						// indices 1 and 2.
						if ( attrib.name == "MoGateMapping" )
						{
							for ( int i = 0; i < attrib._f178d_.Count; i++ )
							{
								// additional numeric id's
								output.WriteStartElement ( _f198b_ );
								output.WriteAttributeString ( _f19c9_, ( string ) attrib._f178d_[ i ] );
								output.WriteAttributeString ( _f19de_, string.Format ( "{0:D}", i + 1 ) );
								output.WriteAttributeString ( _f19e1_, "-1" );
								output.WriteAttributeString ( _f19e2_, "-1" );
								output.WriteEndElement ();
							}
						} // if gate mapping
						else if ( attrib.name == "MoLabelMapping" )
						{
							// Each label entry gets _f19e1_ from label_type, so 3 gives "3-label".
							// It also gets _f19e2_ as the label_comp values joined by spaces, so
							// [1,4,7] gives "1 4 7". _f19e2_ is left out when label_comp is
							// missing or empty.
							for ( int i = 0; i < attrib._f178d_.Count; i++ )
							{
								output.WriteStartElement ( _f198b_ );
								output.WriteAttributeString ( _f19c9_, ( string ) attrib._f178d_[ i ] );
								// additional numeric id's
								output.WriteAttributeString ( _f19de_, string.Format ( "{0:D}", i + 1 ) );
								output.WriteAttributeString ( _f19e1_,
									string.Format ( "{0:D}-label", getValue ( "label_type" ) ) );
								int n = getCount ( "label_comp" );
								if ( n > 0 )
								{
									StringBuilder sb = new StringBuilder ( n * 20 );
									for ( int j = 0; j < n; j++ )
									{
										sb.AppendFormat ( "{0:D}", getValue ( "label_comp", j ) );
										if ( j < n - 1 )
											sb.Append ( " " );
									}
									output.WriteAttributeString ( _f19e2_, sb.ToString () );
								} // if n > 0
								output.WriteEndElement ();
							} // for
						} // if label_mapping
						else if ( attrib._f18a8_ () )
						{
							// common attributes for all attributes except structures
							output.WriteStartElement ( section );
							// The element's name attribute is the MoName value when one exists,
							// otherwise the attribute's own name.
							string module_name = attrib._f1794_ ( "MoName" );
							if ( module_name == null )
								section = "VAR";
							output.WriteAttributeString ( _f19c9_, module_name != null ? module_name : attrib.name );

							// differences for attribute types
							switch ( attrib.type )
							{
								case _cc8_._cc9_._cca_._f18a7_.INT:
									output.WriteAttributeString ( _f1992_, "Integer" );
									output.WriteAttributeString ( _f19d8_, attrib._f178e_.ToString () );
								break;
								case _cc8_._cc9_._cca_._f18a7_.FLOAT:
									output.WriteAttributeString ( _f1992_, "Real" );
									// A real value is written with the "G" format, so 0.5 gives
									// "0.5". It gets _f19d9_ and _f19da_ only when NAME_MIN or
									// NAME_MAX siblings exist.
									output.WriteAttributeString ( _f19d8_, string.Format ( nfi, "{0:G}", attrib._f178f_ ) );
									// min and max values
									foreach ( _cc8_._cc9_._cca_ attrib2 in _f1bb5_ )
									{
										if ( attrib2.name == attrib.name + "_MIN" )
										{
											output.WriteAttributeString ( _f19d9_, string.Format ( nfi, "{0:G}", attrib2._f178f_ ) );
											break;
										}
									}
									foreach ( _cc8_._cc9_._cca_ attrib2 in _f1bb5_ )
									{
										if ( attrib2.name == attrib.name + "_MAX" )
										{
											output.WriteAttributeString ( _f19da_, string.Format ( nfi, "{0:G}", attrib2._f178f_ ) );
											break;
										}
									}
								break;
								// A boolean writes only its type and no value attribute.
								case _cc8_._cc9_._cca_._f18a7_.BOOLEAN:
									output.WriteAttributeString ( _f1992_, "Boolean" );
								break;
								case _cc8_._cc9_._cca_._f18a7_.STRING:
									output.WriteAttributeString ( _f1992_, "String" );
									{
										// String values are joined with commas, so ["a","b"] gives
										// "a,b" and an empty list gives "". The VALUECLASS text is
										// added as _f19e0_ when present.
										StringBuilder sb = new StringBuilder ( attrib._f178d_.Count * 20 );
										for ( int i = 0; i < attrib._f178d_.Count; i++ )
										{
											sb.Append ( ( string ) attrib._f178d_[ i ] );
											if ( i < attrib._f178d_.Count - 1 )
												sb.Append ( "," );
										}
										output.WriteAttributeString ( _f19d8_, sb.ToString () );
									}
									if ( valueclass != null )
										output.WriteAttributeString ( _f19e0_, valueclass );
								break;
								case _cc8_._cc9_._cca_._f18a7_.SYMBOL:
									output.WriteAttributeString ( _f1992_, "Symbol" );
									{
										// Symbol values are joined with commas like strings, but
										// no value class is written.
										StringBuilder sb = new StringBuilder ( attrib._f178d_.Count * 20 );
										for ( int i = 0; i < attrib._f178d_.Count; i++ )
										{
											sb.Append ( ( string ) attrib._f178d_[ i ] );
											if ( i < attrib._f178d_.Count - 1 )
												sb.Append ( "," );
										}
										output.WriteAttributeString ( _f19d8_, sb.ToString () );
									}
								break;
							} // switch
							output.WriteEndElement (); // section
						} // else
					} // foreach
				} // if root

				// Children are written after this node's attributes, so they end up nested inside
				// its element, which is closed below.
				if ( _f1bb4_.Count > 0 )
				{
					foreach ( _cdf_ sect in _f1bb4_ )
						sect._f1bbb_ ( output );
				} // if

				if ( name != "root" )
					output.WriteEndElement ();
			} // _f1bbb_

			/// <summary>
			/// Works bottom-up: children are processed first, then any attribute that every child
			/// holds with equal values moves into this node. A match needs the same name, the same
			/// value count and Equals on each value. Only the first attribute with that name in
			/// each child is compared. For example, children {X=[1],Y=[2]} and {X=[1],Y=[3]} give X
			/// to the parent and leave Y in the children.
			/// </summary>
			public void _f1bbf_ ()
			{
				// first sort the subnodes
				if ( _f1bb4_.Count > 0 )
				{
					foreach ( _cdf_ a in _f1bb4_ )
						a._f1bbf_ ();

					// now attributes
					bool check = false;
					// Candidates come from the first child, which trivially matches itself. The
					// loop ends after a full pass hoists nothing, or once the first child has no
					// attributes left.
					while ( ! check )
					{
						check = true;
						// first of first node
						foreach ( _cc8_._cc9_._cca_ attrib in ( ( _cdf_ ) _f1bb4_[ 0 ] )._f1bb5_ )
						{
							bool allp = true;
							// check all other nodes for similar attributes
							foreach ( _cdf_ other_node in _f1bb4_ )
							{
								bool inner_check = false;
								// check all their attributes for match
								foreach ( _cc8_._cc9_._cca_ other_attrib in other_node._f1bb5_ )
								{
									// yes, there is a match, check attribute count
									if ( other_attrib.name == attrib.name && other_attrib._f178d_.Count == attrib._f178d_.Count )
									{
										inner_check = true;
										// compare all values
										for ( int i = 0; i < other_attrib._f178d_.Count; i++ )
										{
											if ( ! other_attrib._f178d_[ i ].Equals ( attrib._f178d_[ i ] ) )
											{
												inner_check = false;
												break;
											} //if
										} // for
										break;
									} // if match
								} // foreach other attributes
								if ( ! inner_check )
								{
									// no match found -> no similarity -> wrong attribute
									allp = false;
									break;
								} // if no match
							} // foreach other node

							// After hoisting, the first same-named attribute is removed from each
							// child, including the first child. The lists were changed during
							// enumeration, so the pass breaks out and restarts.
							if ( allp )
							{
								// match -> all nodes have similar attribute

								// copy it to us
								_f1bb5_.Add ( attrib );
								// remove it from all others
								foreach ( _cdf_ n in _f1bb4_ )
								{
									foreach ( _cc8_._cc9_._cca_ attrib2 in n._f1bb5_ )
									{
										if ( attrib2.name == attrib.name )
										{
											n._f1bb5_.Remove ( attrib2 );
											break;
										} // if
									} // foreach
								} // foreach

								check = false;
								break;
							} // if allp
						} // foreach
					} // while
				} // if
			} // _f1bbf_

			// remove unnecessary attributes
			public void _f1bc0_ ()
			{
				// subnodes
				if ( _f1bb4_.Count > 0 )
				{
					// Children are pruned first, then this node's own attributes.
					foreach ( _cdf_ a in _f1bb4_ )
						a._f1bc0_ ();
				}
				
				// attributes
				bool check = false;
				// Removes one attribute per pass and restarts the enumeration, because removing
				// from _f1bb5_ inside foreach would invalidate the enumerator.
				while ( ! check )
				{
					check = true;
					foreach ( _cc8_._cc9_._cca_ attrib in _f1bb5_ )
					{
						if ( ignored_names.Contains ( attrib.name ) || attrib.name.StartsWith ( "con_descr" ) )
						{
							_f1bb5_.Remove ( attrib );
							check = false;
							break;
						}
					} // foreach
				} // while
			} // _f1bc0_
		} // _cdf_

		#endregion matching and sorting nodes
	} // _cda_

} // FTLib
