/*
 * Reads parts of an XML file through the shared forward-only reader held in the field input. Two
 * private methods build style objects from the children of the current element, one method pulls a
 * stored preview bitmap out of a file, and a static method works out a format number from the
 * first element name that carries a known prefix. Every loop advances input with Read, stops at
 * the closing tag of the current element, and hands unwanted elements to _f3873_. The preview and
 * version methods open the reader with _f3741_, and close it and set it to null before returning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace GalriVia
{
	/// <summary>
	/// Represents the File Read XML Object
	/// </summary>
	public partial class _c1eb_
	{
		/// <summary>
		/// Walks the children of the current element: _f3614_ sets the mode and collects non-empty
		/// _f359e_ values from its _f3617_ children, _f3616_ supplies the template, and _f3620_
		/// supplies font and colour attributes.
		/// </summary>
		private FTCircuit._cfe_ _f3841_(bool _f371f_)
		{
			FTCircuit._cfe_ result = new FTCircuit._cfe_();
			// Collected names are assigned to the result only if at least one was found, so with
			// none the result keeps its constructor default.
			List<string> list = new List<string>();
			// An empty element has no children and no closing tag, so reading on would consume the
			// elements that follow it.
			if (!input.IsEmptyElement)
			{
				while (input.Read())
				{
					if (input.NodeType != XmlNodeType.Element)
					{
						if (input.NodeType != XmlNodeType.EndElement)
						{
							continue;
						}
						break;
					}
					if (input.Name == _f3614_)
					{
						if (input.HasAttributes)
						{
							string text = _f3775_(_f3660_, "");
							if (text == _f3661_)
							{
								result._f20ec_._f20b3_ = FTCircuit._cf9_._f20b2_._ea1_;
							}
						}
						// When the attribute matched _f3661_, the mode stays _ea1_ and no child
						// list is gathered.
						if (!input.IsEmptyElement && result._f20ec_._f20b3_ != FTCircuit._cf9_._f20b2_._ea1_)
						{
							result._f20ec_._f20b3_ = FTCircuit._cf9_._f20b2_._ea2_;
							while (input.Read())
							{
								if (input.NodeType != XmlNodeType.Element)
								{
									if (input.NodeType == XmlNodeType.EndElement)
									{
										break;
									}
									continue;
								}
								if (input.Name == _f3617_)
								{
									if (input.HasAttributes)
									{
										string text2 = _f3775_(_f359e_, null);
										if (text2 != null && text2.Length > 0)
										{
											list.Add(text2);
										}
									}
								}
								else
								{
									_f3873_();
								}
							}
						}
					}
					else if (input.Name == _f3616_)
					{
						result.template = _f3775_(_f3615_, null);
					}
					else if (input.Name == _f3620_)
					{
						if (input.HasAttributes)
						{
							// Each helper takes the attribute name and the current value as its
							// fallback, so a missing attribute keeps the constructor's value.
							result.font_name = _f3775_(_f356b_, result.font_name);
							result._fadf_ = _f376f_(_f3556_, result._fadf_);
							result._fae0_ = _f3798_(_f3551_, result._fae0_);
							result._fae1_ = _f3792_(_f3549_, result._fae1_);
							result._f1b2b_ = _f3792_(_f3550_, result._f1b2b_);
							result.header_bg_color = _f3792_(_f3559_, result.header_bg_color);
							result._f1b29_ = _f376f_(_f36a9_, result._f1b29_);
							result._f1b2a_ = _f376f_(_f36aa_, result._f1b2a_);
							result._f1b2d_ = _f3791_(_f36ab_, result._f1b2d_);
							result._f1b2f_ = _f378c_(_f35e6_, result._f1b2f_);
							// The flags are found by substring tests, so one attribute value can
							// set both _f518_ and _f519_.
							string text3 = _f3775_(_f3522_, "");
							if (text3.Contains(_f3526_))
							{
								result._f518_ = true;
							}
							if (text3.Contains(_f3529_))
							{
								result._f519_ = true;
							}
						}
					}
					else
					{
						_f3873_();
					}
				}
			}
			if (list.Count > 0)
			{
				result._f20ec_._f20b5_ = list;
			}
			return result;
		}

		/// <summary>
		/// Follows the same reading pattern as _f3841_ with fewer fields, and _f3651_ elements are
		/// passed over without reading their attributes.
		/// </summary>
		private FTCircuit._cff_ _f3843_(bool _f371f_)
		{
			FTCircuit._cff_ result = new FTCircuit._cff_();
			if (!input.IsEmptyElement)
			{
				while (input.Read())
				{
					if (input.NodeType != XmlNodeType.Element)
					{
						if (input.NodeType != XmlNodeType.EndElement)
						{
							continue;
						}
						break;
					}
					if (input.Name == _f3651_)
					{
						_ = input.HasAttributes;
					}
					else if (input.Name == _f3620_)
					{
						if (input.HasAttributes)
						{
							result.font_name = _f3775_(_f356b_, result.font_name);
							result._fadf_ = _f376f_(_f3556_, result._fadf_);
							result._fae0_ = _f3798_(_f3551_, result._fae0_);
							result._fae1_ = _f3792_(_f3549_, result._fae1_);
							result._fae2_ = _f3792_(_f3550_, result._fae2_);
							string text = _f3775_(_f3522_, "");
							if (text.Contains(_f3526_))
							{
								result._f518_ = true;
							}
							if (text.Contains(_f3529_))
							{
								result._f519_ = true;
							}
						}
					}
					else
					{
						_f3873_();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns null for a null or missing file. A file for which _f3730_ is true and _f3731_
		/// fails with the shared value gets the embedded lock image instead.
		/// </summary>
		public Bitmap _f3844_(string filename)
		{
			if (filename == null)
			{
				return null;
			}
			if (!File.Exists(filename))
			{
				return null;
			}
			if (_f3730_(filename) && !_f3731_(filename, SharedResources._f2557_))
			{
				try
				{
					// This Bitmap constructor loads a manifest resource relative to the runtime
					// type, and any failure to find it yields null.
					return new Bitmap(GetType(), "passwordlock.bmp");
				}
				catch
				{
					return null;
				}
			}
			if (!_f3741_(filename))
			{
				return null;
			}
			try
			{
				while (input.Read())
				{
					if (input.NodeType != XmlNodeType.Element)
					{
						if (input.NodeType != XmlNodeType.EndElement)
						{
							continue;
						}
						break;
					}
					// Top-level elements other than _f359b_ are skipped with _f3873_ unless
					// _f372b_ returns true.
					if (!(input.Name == _f359b_))
					{
						if (_f372b_())
						{
							continue;
						}
						_f3873_();
						continue;
					}
					// The first _f359b_ whose _f3577_ attribute differs from _f3584_ ends the
					// search with no bitmap.
					if (!(_f3775_(_f3577_, "") == _f3584_))
					{
						break;
					}
					if (!input.IsEmptyElement)
					{
						while (input.Read())
						{
							if (input.NodeType != XmlNodeType.Element)
							{
								if (input.NodeType == XmlNodeType.EndElement)
								{
									break;
								}
								continue;
							}
							if (input.Name != _f367f_)
							{
								_f3873_();
								continue;
							}
							if (!input.HasAttributes)
							{
								continue;
							}
							// Missing attributes read as 0, or as 16 for _f3558_, so an element
							// without a width, such as width 0 with height 40, is passed over and
							// the next _f367f_ is tried.
							int width = _f378c_(_f3555_, 0);
							int height = _f378c_(_f3556_, 0);
							int num = _f378c_(_f3558_, 16);
							if (width <= 0 || height <= 0)
							{
								continue;
							}
							// Elements whose encoded data is null or empty are also passed over.
							byte[] encoded_data = _f379b_();
							if (encoded_data == null || encoded_data.Length <= 0)
							{
								continue;
							}
							Bitmap result = _c164_.GetBitmap(encoded_data, width, height, SharedResources._f25b3_(num));
							// On success the reader is closed and cleared here, before the bitmap
							// is returned.
							input.Close();
							input = null;
							return result;
						}
					}
				}
			}
			catch
			{
			}
			// This point is reached after an unsuccessful search or any exception, and the reader
			// is closed either way.
			input.Close();
			input = null;
			return null;
		}

		/// <summary>
		/// Returns -1 for an empty name, an unopenable file, a non-numeric suffix or any exception.
		/// Only the first element starting with _f3594_ decides: the bare prefix gives 1, and the
		/// prefix followed by "3" gives 3.
		/// </summary>
		public static int _f3845_(string filename)
		{
			_c1eb_ reader = new _c1eb_(null);
			if (string.IsNullOrEmpty(filename))
			{
				return -1;
			}
			int result = -1;
			if (reader._f3741_(filename))
			{
				try
				{
					while (reader.input.Read())
					{
						if (reader.input.NodeType == XmlNodeType.Element && reader.input.Name.StartsWith(_f3594_))
						{
							if (reader.input.Name == _f3594_)
							{
								result = 1;
								break;
							}
							if (int.TryParse(reader.input.Name.Substring(_f3594_.Length), out result))
							{
								break;
							}
							// A failed TryParse leaves result at 0, so it is reset here.
							result = -1;
							break;
						}
					}
				}
				catch
				{
					result = -1;
				}
				reader.input.Close();
				reader.input = null;
			}
			return result;
		}

		/// <summary>
		/// The try block turns exceptions from ContainsKey, such as a null key or dictionary, into
		/// a null result, the same as for a key that is absent.
		/// </summary>
		private static FTComponent _f3846_(Dictionary<string, FTComponent> _f391e_, string key)
		{
			try
			{
				if (_f391e_.ContainsKey(key))
				{
					return _f391e_[key];
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Keys below 1 give null; otherwise the text key is "O" plus the number, so 42 becomes
		/// "O42".
		/// </summary>
		private static FTComponent _f3846_(Dictionary<string, FTComponent> _f391e_, long key)
		{
			if (key < 1)
			{
				return null;
			}
			return _f3846_(_f391e_, "O" + key.ToString());
		}

		private static FTLine _f3847_(Dictionary<string, FTLine> line_numbers, string key)
		{
			try
			{
				if (line_numbers.ContainsKey(key))
				{
					return line_numbers[key];
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Uses the same "O" key form as the component lookup, so 7 becomes "O7".
		/// </summary>
		private static FTLine _f3847_(Dictionary<string, FTLine> line_numbers, long key)
		{
			if (key < 1)
			{
				return null;
			}
			return _f3847_(line_numbers, "O" + key.ToString());
		}

		/// <summary>
		/// Reads children until the closing tag and discards what _f37cb_ returns. It does not test
		/// IsEmptyElement, so it suits only elements that have content.
		/// </summary>
		private void _f3848_(FTConnector con)
		{
			while (input.Read())
			{
				if (input.NodeType == XmlNodeType.Element)
				{
					if (input.Name == _f35df_)
					{
						_f37cb_();
					}
					else
					{
						_f3873_();
					}
					continue;
				}
				if (input.NodeType == XmlNodeType.EndElement)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Stores the result of _f37cb_ for non-empty _f35fc_ children and passes non-empty
		/// "text-display" children to _f37c9_ with 8.0 for both sizes.
		/// </summary>
		private void _f3849_(FTConnector con, List<_c1ee_> _f37c7_)
		{
			while (input.Read())
			{
				if (input.NodeType == XmlNodeType.Element)
				{
					if (input.Name == _f35fc_)
					{
						if (!input.IsEmptyElement)
						{
							con._f2ae9_ = _f37cb_();
						}
					}
					else if (input.Name == "text-display")
					{
						if (!input.IsEmptyElement)
						{
							_f37c9_(con, 8.0, 8.0);
						}
					}
					else
					{
						_f3873_();
					}
					continue;
				}
				if (input.NodeType == XmlNodeType.EndElement)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Reads an FTScript XML File into an FTCircuit
		/// </summary>
		/// <param name="filename">Name of the file to read.</param>
		/// <param name="_f1397_">Custom path</param>
		/// <param name="sym_lib_graphics">Dictionary of Symbol Library graphics.</param>
		/// <returns>An FTCircuit</returns>
		public FTCircuit _f384a_(string filename, string _f1397_, Dictionary<string, FTCircuit> sym_lib_graphics)
		{
			// Passes false and null for the last two arguments of the five-argument overload.
			return _f384a_(filename, _f1397_, sym_lib_graphics, false, null);
		}

		/// <summary>
		/// Reads an FTScript XML File into an FTCircuit
		/// </summary>
		/// <param name="filename">Name of the file to read.</param>
		/// <param name="_f1397_">Custom path</param>
		/// <returns>An FTCircuit</returns>
		public FTCircuit _f384a_(string filename, string _f1397_)
		{
			// Passes null for the symbol library graphics as well as for the last argument.
			return _f384a_(filename, _f1397_, null, false, null);
		}
	}
}
