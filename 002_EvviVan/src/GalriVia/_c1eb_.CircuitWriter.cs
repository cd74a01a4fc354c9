/*
 * Serialises a circuit to XML, either to a new file (optionally gzip-compressed, and for
 * password-protected circuits prefixed with a header and routed through the stream returned by
 * _f2016_) or, when no file name is given, into the writer already held in `output`. The single
 * method _f389a_ first runs two preparation passes over the components, then writes sections in a
 * fixed order: preview bitmap, style data, layout settings, external bitmaps, symbol definitions,
 * label lists, static tables, module binaries, connection tables, layer table and the placed
 * components and connections. Numbered references built in earlier sections (bin_ref, geom_ref,
 * part_ref, list_ref, table_ref, module_ref) are handed to later writers so placed items point at
 * shared definitions. The instance fields `output` and _f371a_ are shared with the helper writers
 * and must be set before any of them run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Xml;
namespace GalriVia
{
	public partial class _c1eb_
	{
		/// <summary>
		/// Returns false on a read-only target, on cancellation, on a failed open or on any
		/// exception that reaches the outer catch. With a null filename no document, root element
		/// or file is created, and the file-closing and verification steps at the end are skipped.
		/// </summary>
		public bool _f389a_(string filename, FTCircuit circuit, string base_directory, bool only_symbol_graphics, bool compress_file, bool save_selection_flag, BackgroundWorker worker)
		{
			// flag marks a full save: a named file, not a selection save, no background worker and
			// not symbol-only. Only a full save forces a GC, writes the preview thumbnail and runs
			// the read-back check.
			bool flag = true;
			if (filename == null || save_selection_flag || worker != null || only_symbol_graphics) flag = false;
			// In _f3729_ mode the generator name and version are overridden, the thumbnail is
			// dropped, and only_symbol_graphics is forced on so the layer and layout sections
			// below are skipped.
			if (_f3729_)
			{
				_f254a_ = "EvviVan Drawing Frame Editor";
				_f13be_ = "1.3";
				flag = false;
				only_symbol_graphics = true;
			}
			// Cancellation is checked after each preparation pass, so a cancelled worker returns
			// false before the target file is touched.
			FTCircuit._f2487_(circuit.Components, worker);
			if (worker != null && worker.CancellationPending) return false;
			FTCircuit._f2490_(circuit.Components);
			if (worker != null && worker.CancellationPending) return false;
			// A positive SharedResources._f257a_ forces compression regardless of the
			// compress_file argument.
			if (SharedResources._f257a_ > 0L) _f371a_ = compress_file = true;
			bool passworded_file = false;
			// The password only matters when writing a file, because the header and _f2016_ stream
			// are set up only in the filename branch.
			if ((filename != null) && circuit.password != null && circuit.password.Length > 0)
			{
				compress_file = true;//ensure passworded files are always zipped
				passworded_file = true;
			}
			// _f371a_ holds the final compression choice. Every binary block below reads it to
			// choose Base64 (plain file) or BinHex with an encoding attribute (compressed file).
			_f371a_ = compress_file;
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;// pretty printing, ensures enough writespaces between element tags
			try
			{
				MatchEvaluator evaluator = null;
				bu binaryreferencelist = new bu();
				if (flag) System.GC.Collect();
				FileStream fileStream = null;
				_c1ed_ tee_stream = null;
				System.IO.Compression.GZipStream deflate_stream = null;
				if (filename != null)
				{
					// A read-only file aborts before anything is written. Otherwise the attributes
					// are reset to Normal so FileMode.Create can overwrite it; if the reset fails,
					// that failure is ignored and the open below decides the outcome.
					if (System.IO.File.Exists(filename))
					{
						if ((FileAttributes.ReadOnly == (System.IO.File.GetAttributes(filename) & FileAttributes.ReadOnly)))
						{
							return false;
						}
						else
						{
							try
							{
								System.IO.File.SetAttributes(filename, FileAttributes.Normal);
							}
							catch{}
						}
					}
					try
					{
						if (_f371a_)
						{
							fileStream = new FileStream(filename, System.IO.FileMode.Create);
							if (passworded_file)
							{
								// The header bytes go straight to the file ahead of the _f2016_
								// stream, so they are not gzip-compressed.
								fileStream.Write(SharedResources._f2549_, 0, SharedResources._f2549_.Length);
								tee_stream = _f2016_(fileStream, circuit.password);
								// leaveOpen is true, so closing the GZip stream leaves the stream
								// beneath it open; each stream is closed separately at the end of
								// the method.
								deflate_stream = new System.IO.Compression.GZipStream(tee_stream._f1b39_, System.IO.Compression.CompressionMode.Compress, true);
							}
							else deflate_stream = new System.IO.Compression.GZipStream(fileStream, System.IO.Compression.CompressionMode.Compress, true);
							output = XmlWriter.Create(deflate_stream, settings);
						}
						else output = XmlWriter.Create(filename, settings);
					}
					catch{return false;}
					output.WriteStartDocument();
					// The version starts at 2, and the first matching flag in the chain sets it.
					// Example: only _f2162_ set gives 4; if _f216d_ then returns 7, the higher
					// value 7 is used. In _f3729_ mode it stays 2.
					int formatVersion = 2;
					if (!_f3729_)
					{
						if (circuit._f216c_ || circuit._f216b_ || circuit._f216a_) formatVersion = 8;
						else if (circuit._f2169_) formatVersion = 6;
						else if (circuit._f2167_) formatVersion = 5;
						else if (circuit._f2162_) formatVersion = 4;
						else if (circuit._f2161_) formatVersion = 3;
						int requiredVersion = circuit._f216d_(_f809_);
						if (requiredVersion > formatVersion) formatVersion = requiredVersion;
					}
					// The root element name is _f3594_ followed by the version digits. This root
					// stays open until the end of the method, where it is closed.
					_f376e_(_f3594_ + formatVersion.ToString());
					if (_f254a_ != null) _f376b_(_f3597_, _f254a_);
					if (_f13be_ != null)	_f376b_(_f3598_, _f13be_);
					_f3768_(filename);
				}
				//write graphics
				try
				{
					// Thumbnail of at most 160×160 at depth 16. The depth attribute is written
					// only when the bitmap's depth differs from 16, so the common case omits it.
					if (flag)
					{
						_f376e_(_f359b_);
						_f376b_(_f3577_, _f3584_);
						try
						{
							using (Bitmap bitmap = circuit.GetBitmap(160, 160, 16))
							{
								if (bitmap != null && bitmap.Width > 0 && bitmap.Height > 0)
								{
									byte[] data = _c164_._f2cdb_(bitmap);
									if (data != null && data.Length > 0)
									{
										_f376e_(_f367f_);
										_f3747_(_f3555_, bitmap.Width);
										_f3747_(_f3556_, bitmap.Height);
										if (SharedResources._f25b4_(bitmap.PixelFormat) != 16) _f3747_(_f3558_, SharedResources._f25b4_(bitmap.PixelFormat));//depth
										_f3747_(_f3682_, data.Length);
										if (!_f371a_)
										{
											output.WriteBase64(data, 0, data.Length);
										}
										else
										{
											_f376b_(_f3577_, _f3684_);//base64 or hex, one is optional, hex for zipped files
											output.WriteBinHex(data, 0, data.Length);
										}
										output.WriteEndElement();
									}
									// When _f371d_ is set, the same bitmap is also stored as PNG.
									// This copy is always Base64, even in compressed files.
									if (_f371d_)
									{
										using (System.IO.MemoryStream pngStream = new System.IO.MemoryStream())
										{
											bitmap.Save(pngStream, System.Drawing.Imaging.ImageFormat.Png);
											byte[] pngData = pngStream.ToArray();
											_f376e_(_f3680_);//preview
											_f3747_(_f3555_, bitmap.Width);
											_f3747_(_f3556_, bitmap.Height);
											_f3747_(_f3682_, pngData.Length);
											output.WriteBase64(pngData, 0, pngData.Length);
											output.WriteEndElement();
										}
									}
									bitmap.Dispose();
								}
							}
						}
						catch{}
						// Closes the graphics element opened above. Failures while building the
						// bitmap are swallowed by the inner catch, so the element is still closed.
						output.WriteEndElement();
					}
				}
				catch{}
				//write external binary graphics
				binaryreferencelist.bin_ref = new Dictionary<string, int>();
				// Numbers each distinct external image file from 1. Only non-text-box components
				// and image items (_e15f_) with _f90f_ false are considered. A new link is first
				// compared with existing keys via _f2fda_ and, on a match, shares that key's
				// number. Otherwise it gets the next number, but only if the file exists. Example:
				// links A, B (matching A), C → A=1, B=1, C=2, bitmapCount=2. Missing files get no
				// entry.
				int bitmapCount = 0;
				foreach (FTComponent component in circuit.Components)
				{
					if (component.GraphProps.text_box == null)
					{
						foreach (FTComponent.ComponentGraphics._c12c_ layer in component.GraphProps.Layers)
						{
							if (layer._f28a7_ != null && layer._f28a7_.Length > 0)
							{
								foreach (FTComponent.ComponentGraphics._c12c_._s23_ item in layer._f28a7_)
								{
									if (item._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15f_
										&& !item._f90f_)
									{
										string key = item.image_link;
										if (key != null && !binaryreferencelist.bin_ref.ContainsKey(key))
										{
											foreach (string existingKey in binaryreferencelist.bin_ref.Keys)
											{
												if (FTCompare._f2fda_(existingKey, key))
												{
													binaryreferencelist.bin_ref.Add(key, binaryreferencelist.bin_ref[existingKey]);
													break;
												}
											}
											if (!binaryreferencelist.bin_ref.ContainsKey(key) && key != null && System.IO.File.Exists(key))
											{
												bitmapCount++;
												binaryreferencelist.bin_ref.Add(key, bitmapCount);
											}
										}
									}
								}
							}
						}
					}
				}// foreach (FTComponent component in circuit.Components)
				// The style XML in _f2125_._f25f2_ is copied into the output after rewriting
				// background-image values. Any parse or write error drops the section silently.
				if (circuit._f2125_ != null	&& !string.IsNullOrEmpty(circuit._f2125_._f25f2_))
				{
					try
					{
						string a_string = circuit._f2125_._f25f2_;
						if (!string.IsNullOrEmpty(a_string))
						{
							string a_input = a_string;
							// Group pre captures from "<text" up to the opening quote of
							// background-image; group bin captures the value up to the closing
							// quote. Each match is handed to binaryreferencelist.aij, which sees
							// the bin_ref numbering built above.
							string a_pattern = "(?<pre>\\<text.*?background-image=\")(?<bin>.*?)\"";
							if (evaluator == null) evaluator = new MatchEvaluator(binaryreferencelist.aij);
							a_string = Regex.Replace(a_input, a_pattern, evaluator);
						}
						XmlReader styleReader = XmlReader.Create(new StringReader(a_string));
						output.WriteNode(styleReader, true);
					}
					catch{}
				}
				//writeout layout
				if (!_f3729_)
				{
					// The layout settings section is closed by the WriteEndElement marked
					// end-of-layout below.
					_f376e_(_f359b_);
					_f376b_(_f3577_, _f3620_);
					if (!string.IsNullOrEmpty(circuit._f201e_)) _f376b_(_f35d3_, circuit._f201e_);
					if (!string.IsNullOrEmpty(circuit._f201f_)) _f376b_(_f35db_, circuit._f201f_);
					if (circuit._f201d_ > 0L) _f375e_(_f35d5_, circuit._f201d_);
					if (circuit.description != null)
					{
						// The description is omitted when it equals the file name without
						// extension, ignoring case. Example: "Pump" saved as pump.xml is not
						// written.
						if (filename == null || circuit.description.ToLowerInvariant() != System.IO.Path.GetFileNameWithoutExtension(filename).ToLowerInvariant()) _f376b_(_f35ef_, circuit.description);
					}
					if (!string.IsNullOrEmpty(circuit._f211d_)) _f376b_(_f367a_, circuit._f211d_);// extension
					if (circuit._f1112_ != null && circuit._f1112_.Length > 0)
					{
						_f376e_(_f3691_);// title
						_f376b_(_f35d0_, circuit._f1112_);
						output.WriteEndElement();
					}
					if (circuit._f1113_ != null && circuit._f1113_.Length > 0)
					{
						_f376e_(_f3692_);// subtitle
						_f376b_(_f35d0_, circuit._f1113_);
						output.WriteEndElement();
					}
					if (!string.IsNullOrEmpty(circuit._f1114_))
					{
						_f376e_(_f3693_);// copyright-info
						// The path is passed through _f3877_ with base_directory, falling back to
						// the directory of circuit.file_name when base_directory is null.
						_f376b_(_f359e_, _f3877_(circuit._f1114_, base_directory != null ? base_directory : System.IO.Path.GetDirectoryName(circuit.file_name)));
						output.WriteEndElement();
					}
					// The drawing frame is written only when both dimensions are positive. Its two
					// flags are written only when they differ from their defaults (false and
					// true).
					if (circuit._f1ba5_._f140f_ > 0 && circuit._f1ba5_._f2618_ > 0)
					{
						_f376e_(_f3685_);// drawing-frame
						_f3743_(_f3555_, circuit._f1ba5_._f140f_);
						_f3743_(_f3556_, circuit._f1ba5_._f2618_);
						_f3750_(_f3686_, circuit._f1ba5_.unit);
						if (circuit._f1ba5_._f2619_) _f3744_(_f3689_, circuit._f1ba5_._f2619_);
						if (!circuit._f1ba5_._f261a_) _f3744_(_f368a_, circuit._f1ba5_._f261a_);
						output.WriteEndElement();
					}
					// The bounding box is written if any of its four sides fails the _f2fe1_ test.
					if (!FTCompare._f2fe1_(circuit._f202c_.left) || !FTCompare._f2fe1_(circuit._f202c_.top) || !FTCompare._f2fe1_(circuit._f202c_.right) || !FTCompare._f2fe1_(circuit._f202c_.bottom))
					{
						_f376e_(_f36ec_);// bounding-box
						_f3743_(_f3524_, circuit._f202c_.left);
						_f3743_(_f3527_, circuit._f202c_.top);
						_f3743_(_f3526_, circuit._f202c_.right);
						_f3743_(_f3529_, circuit._f202c_.bottom);
						_f3750_(_f3686_, circuit._f202c_.unit);
						output.WriteEndElement();
					}
					_f376e_(_f36ad_);// component-style
					// The stored value is 1.5 × _f1ddc_, converted by _f3001_ into unit _f2131_.
					_f3743_(_f36af_, FTConvert._f3001_(1.5d * circuit._f1ddc_, circuit._f2131_));
					_f3750_(_f3686_, circuit._f2131_);
					if (circuit._f2132_) _f3744_(_f3627_, circuit._f2132_);
					output.WriteEndElement();
					// Human-readable note. Example: with _f1ddc_ = 1 it reads 1 = 0.1667 M = 0.25
					// mm = 0.00984 in.
					output.WriteComment(string.Format(_f3a_, "Unit conversion: 1 = {0} M = {1} mm = {2} in", 0.25d / (1.5d * circuit._f1ddc_), 0.25d, 0.25d / 25.4d));
					// The element is emitted only if at least one setting differs from its
					// default. Inside, each attribute is likewise written only when it is
					// non-default.
					if (circuit._f2124_ != 0 || circuit._f2022_ || circuit._f2024_ || circuit._f2028_ != FTCircuit._f2027_.Individual || circuit._f202b_ != 0)
					{
						_f376e_(_f3668_);// fts-comments
						if (circuit._f2124_ == FTCircuit._f2123_._ea6_) _f376b_(_f3669_, _f3646_);// type
						if (circuit._f2022_) _f3744_(_f3676_, circuit._f2022_);
						if (circuit._f2024_) _f3744_(_f36d6_, circuit._f2024_);
						if (!circuit._f2026_) _f3744_(_f370b_, circuit._f2026_);
						if (circuit._f2028_ != FTCircuit._f2027_.Individual) _f374d_(_f3677_, circuit._f2028_);
						if (circuit._f202b_ != 0) _f374e_(_f3678_, circuit._f202b_);
						output.WriteEndElement();
					}
					if (circuit._f2125_ != null	&& (!string.IsNullOrEmpty(circuit._f2125_.file_name) || circuit._f2125_._f25f3_))
					{
						_f376e_(_f361a_);
						if (!string.IsNullOrEmpty(circuit._f2125_.file_name)) _f376b_(_f359e_, _f3877_(circuit._f2125_.file_name, base_directory != null ? base_directory : System.IO.Path.GetDirectoryName(circuit.file_name)));
						if (circuit._f2125_._f25f3_) _f3744_(_f3627_, circuit._f2125_._f25f3_);
						output.WriteEndElement();
					}
					_f38a9_(circuit._f202e_);
					_f38aa_(circuit._f202f_);
					_f38ab_(circuit._f2030_);//margins
					_f38ac_(circuit._f2031_);//margins
					try
					{
						// Page division is skipped for selection saves, when _f3722_ is set, or
						// when the data equals a fresh PageDivisionData. Its _f1ec3_ flag is
						// written only if it differs from a fresh instance's value.
						if (!save_selection_flag && !_f3722_ && circuit._f2126_ != null
							&& !FTCompare._f2fd7_(circuit._f2126_, new PageDivisionData()))
						{
							_f376e_(_f361b_);// page-division
							if (circuit._f2126_._f25df_ != null) _f3746_(_f361e_, circuit._f2126_._f25df_);
							if (circuit._f2126_._f25e1_ != null) _f3746_(_f361c_, circuit._f2126_._f25e1_);
							if (circuit._f2126_._f25e4_ == PageDivisionData._f25e3_._ea9_) _f3744_(_f3627_, true);
							else if (circuit._f2126_._f25e4_ == PageDivisionData._f25e3_._eaa_) _f3744_(string_inherit_from_current_paths, true);
							if (circuit._f2126_._f1ec3_ != new PageDivisionData()._f1ec3_) _f3744_(_f3707_, circuit._f2126_._f1ec3_);
							if (circuit._f2126_._f25e0_ != null)
							{
								_f376e_(_f361f_);// bottom-right-label
								_f376d_(_f35e1_, circuit._f2126_._f25e0_);
								output.WriteEndElement();
							}
							if (circuit._f2126_._f25e2_ != null)
							{
								_f376e_(_f361d_);// top-left-label
								_f376d_(_f35e1_, circuit._f2126_._f25e2_);
								output.WriteEndElement();
							}
							output.WriteEndElement();
						}
					}
					catch{}
					_f38ad_(circuit._f203c_);

					if (circuit._f668_ != null || circuit._f66a_ != null || circuit._f669_ != null)
					{
						_f376e_(_f3604_);// metadata
						if (circuit._f668_ != null) _f376b_(_f3605_, circuit._f668_);// project
						if (circuit._f66a_ != null) _f376b_(_f3606_, circuit._f66a_);// drawing
						if (circuit._f669_ != null) _f376b_(_f3608_, circuit._f669_);// profile
						output.WriteEndElement();
					}
					if (circuit._f110e_ != null)
					{
						_f376e_(_f3536_);
						_f376b_(_f3537_, circuit._f110e_);
						if (circuit._f110f_) _f3744_(_f3603_, circuit._f110f_);
						output.WriteEndElement();
					}
					if (circuit._f2ae9_ != null)
					{
						_f376e_(_f35fc_);//component-attributes
						foreach (FTComponent.ComponentAttribute attribute in circuit._f2ae9_)
						{
							// Inherited attributes are left out when _f2125_._f25f3_ is set.
							if (!attribute.inherited || !circuit._f2125_._f25f3_) _f388b_(attribute, save_selection_flag);
						}
						output.WriteEndElement();
					}
					// Closes the layout settings element; the parts list settings follow as a
					// separate element.
					output.WriteEndElement();//end-of-layout
					_f388f_(circuit.PartsListSettings, _f3646_);
				}
				//writeout external binary graphics
				if (bitmapCount > 0)
				{
					_f376e_(_f359b_);
					_f376b_(_f3577_, _f367d_);
					foreach (string path in binaryreferencelist.bin_ref.Keys)
					{
						try
						{
							if (System.IO.File.Exists(path))
							{
								byte[] data = System.IO.File.ReadAllBytes(path);
								if (data.Length > 0)
								{
									_f376e_(_f367f_);//bitmap
									_f376b_(_f35d0_, _f3681_ + binaryreferencelist.bin_ref[path].ToString());
									_f3747_(_f3682_, data.Length);
									if (!_f371a_)
									{
										output.WriteBase64(data, 0, data.Length);
									}
									else
									{
										_f376b_(_f3577_, _f3684_);//base64 or hex, one is optional, hex for zipped files
										output.WriteBinHex(data, 0, data.Length);
									}
									output.WriteEndElement();
								}
							}
						}
						catch{}
					}
					output.WriteEndElement();
				}
				//write drawing
				if (!_f3729_)
				{
					// Every component that is not of type _e134_, or whose _f2af0_ is positive,
					// gets a symbol id "sym1", "sym2", … recorded in part_ref so the layout writer
					// can refer to it.
					_f376e_(_f359b_);
					_f376b_(_f3577_, _f358e_);// symbol
					int symbolCount = 0;
					Dictionary<FTComponent, string> part_ref = new Dictionary<FTComponent, string>();
					Dictionary<long, int> geom_ref = new Dictionary<long, int>();
					FTComponent owner;
					foreach (FTComponent comp in circuit.Components)
					{
						if (comp._f26c6_ != FTObject.ObjectType._e134_ || comp._f2af0_ > 0)
						{
							symbolCount++;
							_f376e_(_f359c_);
							string a_string  = "sym" + symbolCount.ToString();
							part_ref[comp] = a_string;
							_f376b_(_f35d0_, a_string);
							_f3743_(_f3555_, comp.GraphProps.extent.Width);
							_f3743_(_f3556_, comp.GraphProps.extent.Height);
							// A text-box component's symbol is a single text item built from the
							// box settings. It uses the _f2783_ lines when _f278e_ is set,
							// otherwise _f2230_.
							if (comp.GraphProps.text_box != null)
							{
								FTComponent.ComponentGraphics.FTTextBox text_box = comp.GraphProps.text_box;
								_f376e_(_f358d_);
								FTComponent.ComponentGraphics._c12c_._s23_ textItem = new FTComponent.ComponentGraphics._c12c_._s23_();
								var lines = text_box._f2230_;
								if (text_box._f278e_) lines = text_box._f2783_;
								textItem.AddText(new PointD(0, 0), text_box.font_name, text_box._fae0_, text_box.height, text_box._f278c_, text_box._f278d_, 0, 1, 1, text_box.color, Color.Transparent, lines, 0L);
								_f3888_(textItem, null, null);
								output.WriteEndElement();
							}
							else
							{
								FTComponent.ComponentGraphics savedGraphProps = null;
								// For _f26f8_ components, GraphProps is temporarily replaced by a
								// clone. Each connector flagged _f2b1e_ is attached to the
								// component just long enough for _f2b18_ to run, then detached
								// with the flag set again. The original GraphProps is put back
								// after the layers and variants have been written.
								if (comp._f26f8_)
								{
									owner = comp;
									savedGraphProps = comp.GraphProps;
									comp.GraphProps = comp.GraphProps.Clone(true, false);
									foreach (FTConnector connector in comp)
									{
										if (connector._f2b1e_)
										{
											connector.component = owner;
											connector._f2b18_();
											connector.component = null;
											connector._f2b1e_ = true;
										}
									}
								}
								// geom_ref is shared across all components and later passed to the
								// layout writer, so geometry numbered here can be referenced
								// there.
								foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers) _f38a8_(only_symbol_graphics, save_selection_flag, binaryreferencelist.bin_ref, geom_ref, layer);
								try
								{
									if (comp.GraphProps._f2727_ != null)
									{
										//writeout user variants
										foreach (FTComponent.ComponentGraphics._c129_ variant in comp.GraphProps._f2727_)
										{
											_f376e_("variant");
											if (!string.IsNullOrEmpty(variant.id)) _f376b_(_f35d0_, variant.id);
											if (!string.IsNullOrEmpty(variant.descr)) _f376b_(_f35ef_, variant.descr);
											if (!string.IsNullOrEmpty(variant._f2726_)) _f376b_(_f35e1_, variant._f2726_);
											if (variant.options != null)
											{
												foreach (FTComponent.ComponentGraphics._c129_._c12a_ option in variant.options)
												{
													_f376e_("option");
													if (!string.IsNullOrEmpty(option.id)) _f376b_(_f35d0_, option.id);
													if (!string.IsNullOrEmpty(option.descr)) _f376b_(_f35ef_, option.descr);
													if (!string.IsNullOrEmpty(option._f2723_)) _f376b_("show-layers", option._f2723_);
													if (!string.IsNullOrEmpty(option._f2724_)) _f376b_("hide-layers", option._f2724_);
													if (option._f2725_) _f3744_("hide-others", option._f2725_);
													output.WriteEndElement();
												}
											}
											output.WriteEndElement();
										}
									}//if (comp.GraphProps._f2727_ != null)
								}
								catch{}
								if (savedGraphProps != null)
								{
									comp.GraphProps = savedGraphProps;
								}
							}
							// Closes the symbol element opened for this component.
							output.WriteEndElement();
						}
					}// foreach (FTComponent comp in circuit.Components)
					output.WriteEndElement();
					// Each list's Ident is set to its "listN" id before WriteTo, so the written
					// identifier matches the one stored in list_ref.
					Dictionary<FTComponent, string> list_ref = new Dictionary<FTComponent, string>();
					if (circuit._f2165_)
					{
						_f376e_(_f359b_);
						_f376b_(_f3577_, _f36ff_);//label-lists
						int listCnt = 0;
						foreach (FTComponent comp in circuit.Components)
						{
							if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2791_
								&& comp.GraphProps.text_box._f2789_ != null && comp.GraphProps.text_box._f2789_._f20ae_ != null)
							{
								listCnt++;
								list_ref[comp] = "list" + listCnt.ToString();
								comp.GraphProps.text_box._f2789_._f20ae_.Ident = list_ref[comp];
								comp.GraphProps.text_box._f2789_._f20ae_.WriteTo(output);
							}
						}
						output.WriteEndElement();
					}
					// Same scheme as the label lists, with "static-tableN" ids stored in
					// table_ref.
					Dictionary<FTComponent, string> table_ref = new Dictionary<FTComponent, string>();
					if (circuit._f2166_)
					{
						_f376e_(_f359b_);
						_f376b_(_f3577_, _f3708_);//static-tables
						int tableCnt = 0;
						foreach (FTComponent comp in circuit.Components)
						{
							if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2792_ && comp.GraphProps.text_box._f2788_ != null && comp.GraphProps.text_box._f2788_._f20a9_ != null)
							{
								tableCnt++;
								table_ref[comp] = "static-table" + tableCnt.ToString();
								comp.GraphProps.text_box._f2788_._f20a9_.Ident = table_ref[comp];
								comp.GraphProps.text_box._f2788_._f20a9_.WriteTo(output, save_selection_flag);
							}
						}
						output.WriteEndElement();
					}
					// Module binaries are de-duplicated by content via _f2fd9_. Since binaries are
					// appended in the same order modBinCnt grows, index i+1 equals the "modN"
					// number. Example: components with binaries X, Y, X map to mod1, mod2, mod1,
					// and only two elements are written.
					Dictionary<FTComponent, string> module_ref = new Dictionary<FTComponent, string>();
					if (circuit._f2164_)
					{
						_f376e_(_f359b_);
						_f376b_(_f3577_, _f36f4_);
						int modBinCnt = 0;
						List<byte[]> binaryBytes = new List<byte[]>();
						foreach (FTComponent comp in circuit.Components)
						{
							if (comp._f2633_._f29fa_ != null)
							{
								int reuse = 0;
								for (int i = 0; i < binaryBytes.Count; i++)
								{
									if (FTCompare._f2fd9_(comp._f2633_._f29fa_.binary, binaryBytes[i]))
									{
										reuse = i + 1;
										module_ref[comp] = "mod" + reuse.ToString();
										break;
									}
								}
								if (reuse < 1)
								{
									modBinCnt++;
									binaryBytes.Add(comp._f2633_._f29fa_.binary);
									_f376e_(_f36f5_);
									string a_modname = "mod" + modBinCnt.ToString();
									module_ref[comp] = a_modname;
									_f376b_(_f35d0_, a_modname);
									_f3747_(_f3598_, comp._f2633_._f29fa_.version);
									_f3747_(_f3682_, comp._f2633_._f29fa_.binary.Length);
									if (!_f371a_)
									{
										output.WriteBase64(comp._f2633_._f29fa_.binary, 0, comp._f2633_._f29fa_.binary.Length);
									}
									else
									{
										_f376b_(_f3577_, _f3684_);//base64 or hex, one is optional, hex for zipped files
										output.WriteBinHex(comp._f2633_._f29fa_.binary, 0, comp._f2633_._f29fa_.binary.Length);
									}
									output.WriteEndElement();
								}
							}
						}
						output.WriteEndElement();
					}
					// Tables without rows are skipped. The seven geometry values are written only
					// when _f2089_ is false.
					if (circuit._f2095_ != null)
					{
						_f376e_(_f359b_);
						_f376b_(_f3577_, _f3638_);
						foreach (FTCircuit._cf2_ connectionTable in circuit._f2095_)
						{
							if (connectionTable._f2094_ != null)
							{
								_f376e_(_f3641_);
								_f376b_(_f35d0_, connectionTable.description);
								if (!string.IsNullOrEmpty(connectionTable.comment)) _f376b_(_f3625_, connectionTable.comment);
								if (!string.IsNullOrEmpty(connectionTable._f2088_)) _f376b_(_f3636_, connectionTable._f2088_);//clip
								if (!connectionTable._f2089_)
								{
									_f3744_(_f3639_, connectionTable._f2089_);
									_f3743_(_f363a_, connectionTable._f208a_);
									_f3743_(_f363b_, connectionTable._f208b_);
									_f3743_(_f363c_, connectionTable._f208c_);
									_f3743_(_f363d_, connectionTable._f208d_);
									_f3743_(_f363e_, connectionTable._f208e_);
									_f3743_(_f363f_, connectionTable._f208f_);
									_f3743_(_f3640_, connectionTable._f2090_);
								}
								// Row attributes at their defaults (1 for _f0_ and _f1_, 0 for the
								// others) are omitted.
								foreach (FTCircuit._cf2_._cf3_ row in connectionTable._f2094_)
								{
									_f376e_(_f3642_);
									_f376b_(_f35ef_, row._f2091_);
									if (!FTCompare._f2c54_(row._f0_, 1f)) _f3743_(_f3589_, row._f0_);
									if (!FTCompare._f2c54_(row._f1_, 1f)) _f3743_(_f358a_, row._f1_);
									if (!FTCompare._f2c54_(row.rotation, 0f)) _f3743_(_f3565_, row.rotation);
									if (!FTCompare._f2c54_(row._f3dc_, 0f)) _f3743_(_f358b_, row._f3dc_);
									if (!FTCompare._f2c54_(row._f3dd_, 0f)) _f3743_(_f358c_, row._f3dd_);
									if (row._f2092_ != null && row._f2092_.Count > 0)
									{
										// Each entry becomes one element holding the key and its
										// value cast to string.
										foreach (string connId in row._f2092_.Keys)
										{
											_f376e_(_f3645_);
											_f376b_(_f359e_, connId);
											_f376b_(_f359f_, (string)row._f2092_[connId]);
											output.WriteEndElement();
										}
									}
									output.WriteEndElement();
								}//foreach (FTCircuit._cf2_._cf3_ row in connectionTable._f2094_)
								output.WriteEndElement();
							}//if (connectionTable._f2094_ != null)
						}// foreach (FTCircuit._cf2_ connectionTable in circuit._f2095_)
						output.WriteEndElement();
					}
					//write application evaluation layer
					if (circuit._f202d_ != null)
					{
						// WriteRaw inserts the text unescaped, so _f202d_ must already be
						// well-formed XML. It is written only in symbol-only saves.
						if (only_symbol_graphics)
						{
							_f376e_(_f359b_);
							_f376b_(_f3577_, "evaluation");
							output.WriteRaw(circuit._f202d_);
							output.WriteEndElement();
						}
					}
					if (circuit._f2033_ != null) _f3891_(circuit._f2033_);
					// The layer table and placed graphics are written only for full drawings. All
					// 256 layer slots are scanned, and a layer is written, keyed by its index,
					// only if some property differs from its default.
					if (!only_symbol_graphics)
					{
						_f376e_(_f359b_);
						_f376b_(_f3577_, _f362c_);
						if (circuit._f2097_ != 1) _f3747_(_f3586_, circuit._f2097_);
						if (!circuit._f2098_) _f3744_(_f3633_, false);
						if (circuit._f1254_) _f3744_(_f3649_, true); //write out all fts style comments
						for (int layerIndex = 0; layerIndex < 256; layerIndex++)
						{
							FTCircuit._cf0_ layer = circuit.Layers != null ? circuit.Layers[layerIndex] : null;
							if (layer != null && (layer.description != null || !layer.editable
								|| !layer.visible || layer._f393_ > -1d || layer._f1033_ != LineStyle.STY_STDLINE || !FTCompare._f2fe3_(layer.color, Color.Transparent))
							)
							{
								_f376e_(_f362d_);
								_f376b_(_f35d0_, layerIndex.ToString());
								if (layer.description != null && layer.description.Length > 0) _f376b_(_f35ef_, layer.description);
								if (!layer.editable) _f3744_(_f362f_, layer.editable);
								if (!layer.visible) _f3744_(_f3630_, layer.visible);
								if (!FTCompare._f2c54_(layer._f393_, -1f)) _f3743_(_f3548_, layer._f393_);
								if (layer._f1033_ != LineStyle.STY_STDLINE) _f374a_(_f3551_, layer._f1033_);
								if (!FTCompare._f2fe3_(layer.color, Color.Transparent)) _f3749_(_f3549_, layer.color);
								output.WriteEndElement();
							}
						}
						output.WriteEndElement();
						//write the actual graphics objects
						_f376e_(_f359b_);
						_f376b_(_f3577_, _f3592_);//layout
						// Only components without a GroupParent are passed to _f3899_, together
						// with every reference map built above.
						foreach (FTComponent comp in circuit.Components)
						{
							if (comp.GroupParent == null)
							{
								_f3899_(comp, part_ref, module_ref, list_ref, table_ref, geom_ref, save_selection_flag);
							}
						}//foreach (FTComponent comp in circuit.Components)
						// Connections are written after all components, and only for connectors
						// that have a connection and a line with at least one point.
						foreach (FTComponent comp in circuit.Components)
						{
							if (comp.GraphProps.Layers.Length > 0)
							{
								foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
								{
									if (layer._f2884_ != null)
									{
										foreach (FTConnector conn in layer._f2884_) if (conn.connection != null && conn.line != null && conn.line.GraphProps.point != null && conn.line.GraphProps.point.Count > 0)
										{
											_f3887_(conn, save_selection_flag);
										}
									}
								}
							}
						}
						output.WriteEndElement();
					}
				}
				// Finalisation for a named file: close the root, flush and close the writer, then
				// the GZip stream, the _f2016_ stream and the file, in that order, so compressed
				// data drains down the chain before the file closes.
				if (filename != null)
				{
					output.WriteEndElement();
					output.WriteEndDocument();
					output.Flush();
					output.Close();
					if (_f371a_)
					{
						if (deflate_stream != null)
						{
							deflate_stream.Close();
							deflate_stream.Dispose();
						}
						if (tee_stream != null)
						{
							tee_stream.Close();
							tee_stream.Dispose();
						}
						fileStream.Close();
					}
					if (System.IO.File.Exists(filename))
					{
						// On full saves with VerifyFileWrite, the file is read back through
						// _f373b_. Fewer than 100 bytes fails, and an uncompressed file must end
						// with '>'.
						if (flag && SharedResources.VerifyFileWrite)
						{
							try
							{
								byte[] b = _f373b_(filename, circuit.password);
								if (b == null || b.Length < 0x64) return false;
								if (!_f371a_ && b[b.Length - 1] != 0x3E) return false;
							}
							catch{return false;}
						}
						// The write time is stored as a Windows file time in _f2114_, then
						// file_name is updated and _f2174_ cleared.
						DateTime lastModified = System.IO.File.GetLastWriteTimeUtc(filename);
						circuit._f2114_ = lastModified.ToFileTime();
					}
					circuit.file_name = filename;
					circuit._f2174_ = false;
				}
				// Also reached with a null filename, where only sections were appended to the
				// existing writer.
				return true;
			}
			catch{return false;}
		}
	}
}
