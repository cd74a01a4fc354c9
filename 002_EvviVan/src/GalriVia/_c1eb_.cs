/*
 * Loads files into an XmlReader and writes typed values as XML attributes through a shared writer.
 * A file is read in one of three forms: plain XML, a gzip stream, or a gzip stream encrypted with
 * a Rijndael key derived from a password, which is recognised by a fixed byte header. The loaded
 * bytes end up in the shared input reader. Small write helpers each turn one typed value (enum,
 * colour, number, array or font style) into an attribute or element on output, and return false
 * instead of throwing. Matching read helpers take doubles and points from attributes of the
 * current input element and fall back to defaults.
 */
using System.IO;
using System.Xml;
using System.Drawing;
using System.Text;
using System.Resources;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Linq;
using System;
namespace GalriVia
{
	public partial class _c1eb_
	{
		/// <summary>
		/// Each of these static properties returns one entry of the _f3511_ table at a fixed index.
		/// The indices run from 474 at this property to 519 at _f3718_, one per property in the
		/// order declared, so inserting a property means renumbering the ones after it.
		/// </summary>
		public static string _f36eb_
		{
			get
			{
				return _f3511_[474];
			}
		}

		public static string _f36ec_
		{
			get
			{
				return _f3511_[475];
			}
		}

		public static string _f36ed_
		{
			get
			{
				return _f3511_[476];
			}
		}

		public static string _f36ee_
		{
			get
			{
				return _f3511_[477];
			}
		}

		public static string _f36ef_
		{
			get
			{
				return _f3511_[478];
			}
		}

		public static string _f36f0_
		{
			get
			{
				return _f3511_[479];
			}
		}

		public static string _f36f1_
		{
			get
			{
				return _f3511_[480];
			}
		}

		public static string _f36f2_
		{
			get
			{
				return _f3511_[481];
			}
		}

		public static string _f36f3_
		{
			get
			{
				return _f3511_[482];
			}
		}

		public static string _f36f4_
		{
			get
			{
				return _f3511_[483];
			}
		}

		public static string _f36f5_
		{
			get
			{
				return _f3511_[484];
			}
		}

		public static string _f36f6_
		{
			get
			{
				return _f3511_[485];
			}
		}

		public static string _f36f7_
		{
			get
			{
				return _f3511_[486];
			}
		}

		public static string _f36f8_
		{
			get
			{
				return _f3511_[487];
			}
		}

		public static string _f36f9_
		{
			get
			{
				return _f3511_[488];
			}
		}

		public static string _f36fa_
		{
			get
			{
				return _f3511_[489];
			}
		}

		public static string _f36fb_
		{
			get
			{
				return _f3511_[490];
			}
		}

		public static string _f36fc_
		{
			get
			{
				return _f3511_[491];
			}
		}

		public static string _f36fd_
		{
			get
			{
				return _f3511_[492];
			}
		}

		public static string _f36fe_
		{
			get
			{
				return _f3511_[493];
			}
		}

		public static string _f36ff_
		{
			get
			{
				return _f3511_[494];
			}
		}

		public static string _f3700_
		{
			get
			{
				return _f3511_[495];
			}
		}

		public static string _f3701_
		{
			get
			{
				return _f3511_[496];
			}
		}

		public static string _f3702_
		{
			get
			{
				return _f3511_[497];
			}
		}

		public static string _f3703_
		{
			get
			{
				return _f3511_[498];
			}
		}

		public static string _f3704_
		{
			get
			{
				return _f3511_[499];
			}
		}

		public static string _f3705_
		{
			get
			{
				return _f3511_[500];
			}
		}

		public static string _f3706_
		{
			get
			{
				return _f3511_[501];
			}
		}

		public static string _f3707_
		{
			get
			{
				return _f3511_[502];
			}
		}

		/// <summary>
		/// From this entry through index 518 the table value is cast to string before it is
		/// returned. The other properties return the entry as it is.
		/// </summary>
		public static string _f3708_
		{
			get
			{
				return (string)_f3511_[503];
			}
		}

		public static string _f3709_
		{
			get
			{
				return (string)_f3511_[504];
			}
		}

		public static string _f370a_
		{
			get
			{
				return (string)_f3511_[505];
			}
		}

		public static string _f370b_
		{
			get
			{
				return (string)_f3511_[506];
			}
		}

		public static string _f370c_
		{
			get
			{
				return (string)_f3511_[507];
			}
		}

		public static string _f370d_
		{
			get
			{
				return (string)_f3511_[508];
			}
		}

		public static string _f370e_
		{
			get
			{
				return (string)_f3511_[509];
			}
		}

		public static string _f370f_
		{
			get
			{
				return (string)_f3511_[510];
			}
		}

		public static string _f3710_
		{
			get
			{
				return (string)_f3511_[511];
			}
		}

		public static string _f3711_
		{
			get
			{
				return (string)_f3511_[512];
			}
		}

		public static string _f3712_
		{
			get
			{
				return (string)_f3511_[513];
			}
		}

		public static string _f3713_
		{
			get
			{
				return (string)_f3511_[514];
			}
		}

		public static string _f3714_
		{
			get
			{
				return (string)_f3511_[515];
			}
		}

		public static string _f3715_
		{
			get
			{
				return (string)_f3511_[516];
			}
		}

		public static string _f3716_
		{
			get
			{
				return (string)_f3511_[517];
			}
		}

		public static string _f3717_
		{
			get
			{
				return (string)_f3511_[518];
			}
		}

		public static string _f3718_
		{
			get
			{
				return _f3511_[519];
			}
		}

		/// <summary>
		/// Builds a two-part lowercase string joined by a hyphen, one part from
		/// SharedResources._f25c1_ and one from the current UTC millisecond. Each part is passed
		/// through _c1e6_.GetWibuInfo with argument 3. Any exception yields the empty string in
		/// result.
		/// </summary>
		private string _f3719_
		{
			get
			{
				string result = "";
				try
				{
					long num = SharedResources._f25c1_;
					DateTime dateTime = DateTime.UtcNow;
					// Only the 0–999 millisecond part of the current time is used, so the second
					// half of the string changes from one call to the next.
					long millisecond = dateTime.Millisecond;
					string serialSource = string.Format("{0}-{1}-{2}", num, 24L ^ num, 338 ^ _c1e6_._f34d8_);
					// The middle field is the millisecond XOR 9527. For example, millisecond 5
					// gives 9527 ^ 5 = 9522, so the source reads "5-9522-" followed by 8 ^
					// _c1e6_._f34d8_.
					string serialSource2 = string.Format("{0}-{1}-{2}", millisecond, 9527L ^ millisecond, 8 ^ _c1e6_._f34d8_);
					string srNumber = _c1e6_.GetWibuInfo(serialSource, 3).ToLower() + "-" + _c1e6_.GetWibuInfo(serialSource2, 3).ToLower();
					return srNumber.ToString();
				}
				catch
				{
				}
				return result;
			}
		}

		/// <summary>
		/// Returns the label upper-cased when SharedResources._f2546_ is set, and unchanged
		/// otherwise.
		/// </summary>
		private static string _f2042_(string label)
		{
			if (SharedResources._f2546_)
			{
				return label.ToUpper();
			}
			return label;
		}

		/// <summary>
		/// Default password callback for _f3727_. It offers SharedResources._f2557_ only when the
		/// file carries the encryption header and that password decrypts it to the end. In every
		/// other case, including exceptions, it returns null.
		/// </summary>
		private static string _f13d8_(_c1eb_ xml, string file_name)
		{
			try
			{
				if (xml._f3730_(file_name) && xml._f3731_(file_name, SharedResources._f2557_))
				{
					return SharedResources._f2557_;
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Copied from SharedResources when the instance is created, so later changes to the shared
		/// value do not reach an existing instance.
		/// </summary>
		private double _f2545_ = SharedResources._f2545_;

		private bool _f371a_ = true;

		public bool _f371c_ = true;

		/// <summary>
		/// Callback that supplies a password for a file. It starts as the static _f13d8_ and is
		/// public so callers can replace it.
		/// </summary>
		public AskForPasswordDelegate _f3727_ = _f13d8_;

		private List<FTComponent.ComponentGraphics._c12c_._s23_> _f372a_ = new List<FTComponent.ComponentGraphics._c12c_._s23_>();

		/// <summary>
		/// Attribute texts that _f3762_ writes for the two RepairMode values other than None.
		/// </summary>
		private string _f3793_ = "entire-component";

		private string _f3794_ = "specific-failure";

		private List<_c1ee_> _f37c7_ = new List<_c1ee_>();

		private List<_c1ef_> _f37c8_ = new List<_c1ef_>();

		/// <summary>
		/// Offsets of magnitude 15 keyed by compass direction. In the second value, negative is
		/// used for N and positive for S. The W and E entries hold the same pairs as NW and NE.
		/// </summary>
		private Dictionary<string, int[]> direction_offset = new Dictionary<string, int[]>
		{
			{
				"N",
				new int[] { 0, -15 }
			},
			{
				"S",
				new int[] { 0, 15 }
			},
			{
				"W",
				new int[] { -15, -15 }
			},
			{
				"E",
				new int[] { 15, -15 }
			},
			{
				"NW",
				new int[] { -15, -15 }
			},
			{
				"SW",
				new int[] { -15, 15 }
			},
			{
				"NE",
				new int[] { 15, -15 }
			},
			{
				"SE",
				new int[] { 15, 15 }
			}
		};

		/// <summary>
		/// Fixed XML names for the password, simulation, failure and repair settings.
		/// </summary>
		private string _f382b_ = "password";

		private string _f382c_ = "allow-intact-simulation";

		private string _f382d_ = "failure-configuration";

		private string _f382e_ = "suppress-line-animation";

		private string _f382f_ = "title";

		private string _f3830_ = "component-failure";

		private string _f3831_ = "failure-case";

		private string _f3832_ = "intact-col";

		private string _f3833_ = "defect-col";

		private string _f3834_ = "repair-mode";

		private string _f3835_ = "display-repaired-duration";

		private string _f3836_ = "display-false-diag-duration";

		private string _f384b_ = "failure-models";

		/// <summary>
		/// Stores the given _c166_ in _f809_, or a fresh empty one when kb is null, so _f809_ is
		/// never null after construction.
		/// </summary>
		public _c1eb_(_c166_ kb)
		{
			_f809_ = kb;
			if (_f809_ == null)
			{
				_f809_ = new _c166_();
			}
		}

		/// <summary>
		/// True when the current input element's name matches any of eight names from the name
		/// table. The input reader must already be positioned on an element.
		/// </summary>
		private bool _f372b_()
		{
			if (!(input.Name == _f3594_) && !(input.Name == _f3595_) && !(input.Name == _f3596_) && !(input.Name == _f36d7_) && !(input.Name == _f36d8_) && !(input.Name == _f36e5_) && !(input.Name == _f36e8_))
			{
				return input.Name == _f3715_;
			}
			return true;
		}

		/// <summary>
		/// Checks whether the stream starts, at its current position, with the
		/// SharedResources._f2549_ header. On a match the stream is left just after the header, so
		/// a decryptor created next reads only the encrypted body.
		/// </summary>
		private static Boolean _f372c_(FileStream stream)
		{
			 Byte[] byte_header;

			 Byte[] array;

			 Boolean flag;

			Int32 i;

			 Boolean result;

			try
			{
				long position = stream.Position;
				byte_header = SharedResources._f2549_;
				array = new byte[byte_header.Length];
				// A short read counts as a mismatch. For example, a 3-byte file checked against a
				// 4-byte header returns false.
				flag = stream.Read(array, 0, byte_header.Length) == byte_header.Length;
				if (flag)
				{
					for (i = 0; i < byte_header.Length; i++)
					{
						if (byte_header[i] != array[i])
						{
							flag = false;
							break;
						}
					}
				}
				// On a mismatch the position is restored, so a caller can go on to inspect the
				// same bytes as gzip or XML. An exception returns false without restoring the
				// position.
				if (!flag)
				{
					stream.Position = position;
				}
				result = flag;
			}
			catch
			{
				return false;
			}
			return result;
		}

		/// <summary>
		/// Reports whether the file begins with the encryption header. The file is opened read-only
		/// and shared for reading, and any I/O error gives false.
		/// </summary>
		public bool _f3730_(string file_name)
		{
			try
			{
				using (FileStream fileStream = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					return _f372c_(fileStream);
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Verifies a password by decrypting the whole file in 1,000,000-byte blocks and discarding
		/// the output. Any exception from decryption, such as a padding failure at the last block,
		/// makes it return false. A file without the header also returns false.
		/// </summary>
		public bool _f3731_(string file_name, string password)
		{
			try
			{
				using (FileStream fileStream = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read, 1000000))
				{
					if (_f372c_(fileStream))
					{
						using (_c1ed_ decryptor = _f2015_(fileStream, password))
						{
							Byte[] array = new byte[1000000];
							while (decryptor._f1b39_.Read(array, 0, array.Length) > 0)
							{
							}
							return true;
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Derives the key and IV from the password with a fixed salt, so the same password always
		/// gives the same key and IV. Both are taken from one PasswordDeriveBytes in sequence, 32
		/// bytes of key then 16 of IV. Swapping these two calls would change both values and make
		/// existing files unreadable.
		/// </summary>
		private static RijndaelManaged _f2013_(string password)
		{
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			Byte[] salt = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
			PasswordDeriveBytes passwordDeriveBytes = new PasswordDeriveBytes(password, salt);
			rijndaelManaged.Key = passwordDeriveBytes.GetBytes(32);
			rijndaelManaged.IV = passwordDeriveBytes.GetBytes(16);
			return rijndaelManaged;
		}

		/// <summary>
		/// Wraps inputStream in a reading _c1ed_ that decrypts. The decrypted data is read through
		/// its _f1b39_ stream.
		/// </summary>
		private static _c1ed_ _f2015_(Stream inputStream, string password)
		{
			RijndaelManaged rijndaelManaged = _f2013_(password);
			ICryptoTransform iCryptoTransform = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV);
			return new _c1ed_(inputStream, iCryptoTransform, CryptoStreamMode.Read, rijndaelManaged);
		}

		/// <summary>
		/// Writing counterpart of _f2015_. It uses the same key and IV as decryption, so output
		/// written through it can be read back with the same password.
		/// </summary>
		private static _c1ed_ _f2016_(Stream outputStream, string password)
		{
			RijndaelManaged rijndaelManaged = _f2013_(password);
			ICryptoTransform iCryptoTransform = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV);
			return new _c1ed_(outputStream, iCryptoTransform, CryptoStreamMode.Write, rijndaelManaged);
		}

		/// <summary>
		/// Convenience overload that discards the protected flag.
		/// </summary>
		public static byte[] _f373b_(string filename, string password)
		{
			return _f373b_(filename, password, out var _);
		}

		/// <summary>
		/// Returns the file's usable bytes, or null on any failure. Files whose first line starts
		/// with "&lt;?xml" are returned through _c1e6_._f34e4_. Files with the encryption header,
		/// when a non-empty password is given, are decrypted and then gunzipped. Gzip files are
		/// read through _c1e6_._f34e4_ and gunzipped. Anything else yields null.
		/// </summary>
		public static Byte[] _f373b_(string filename, string password, out bool isProtected)
		{
			FileStream fileStream = null;
			isProtected = false;
			try
			{
				if (filename != null && File.Exists(filename))
				{
					string firstLine = string.Empty;
					// The first line is read with a separate reader only to detect XML. An empty
					// file gives a null line, and the StartsWith call that follows then throws and
					// is caught by the outer catch, so the method returns null.
					using (StreamReader reader = new StreamReader(filename))
					{
						firstLine = reader.ReadLine();
					}
					using (fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 1000000))
					{
						if (fileStream != null && fileStream.CanRead)
						{
							if (firstLine.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase))
							{
								int xmlLength = (int)fileStream.Length;
								fileStream.Close();
								// The length check rejects a result from _f34e4_ whose size
								// differs from the file on disk.
								byte[] xmlContent = _c1e6_._f34e4_(filename, _c1e6_._f34d8_ ^ xmlLength);
								if (xmlLength != xmlContent.Length)
								{
									return null;
								}
								return xmlContent;
							}
							long totalLength = 0L;
							List<byte[]> chunks = new List<byte[]>();
							byte[] lastChunk = null;
							int lastChunkLength = 0;
							_c1ed_ decryptor = null;
							GZipStream gzipStream = null;
							MemoryStream memoryStream = null;
							try
							{
								int minBufferSize = 1000000;
								long bufferSize = fileStream.Length;
								if (password != null && password.Length > 0 && _f372c_(fileStream))
								{
									decryptor = _f2015_(fileStream, password);
									gzipStream = new GZipStream(decryptor._f1b39_, CompressionMode.Decompress);
								}
								else
								{
									// Without a usable password, the first 9 bytes are peeked and
									// the stream is rewound. Bytes 1F 8B at the start form the
									// gzip magic, read here as the little-endian UInt16 0x8B1F.
									byte[] header = new byte[9];
									fileStream.Read(header, 0, 9);
									fileStream.Position = 0L;
									if (BitConverter.ToUInt16(header, 0) == 0x8B1F)
									{
										// Byte 8 of a gzip header is its extra-flags byte. The
										// value 2 sets isProtected.
										if (header[8] == 2)
										{
											isProtected = true;
										}
										int fileLength = (int)fileStream.Length;
										fileStream.Close();
										byte[] content = _c1e6_._f34e4_(filename, _c1e6_._f34d8_ ^ fileLength);
										// Unlike the XML branch, a length mismatch here returns
										// the content as it is instead of null.
										if (fileLength != content.Length)
										{
											return content;
										}
										memoryStream = new MemoryStream(content, 0, content.Length, false);
										gzipStream = new GZipStream(memoryStream, CompressionMode.Decompress);
									}
								}
								if (gzipStream != null)
								{
									// The read buffer is the compressed file size, raised to at
									// least 1,000,000 bytes. A fresh buffer is allocated for each
									// read so that every stored chunk keeps its own data.
									if (bufferSize < minBufferSize)
									{
										bufferSize = minBufferSize;
									}
									byte[] buffer;
									int count;
									// Reading stops at the first read that does not fill the
									// buffer. For example, 2,500,000 decompressed bytes with
									// 1,000,000-byte buffers give reads of 1,000,000, 1,000,000
									// and 500,000, so totalLength is 2,500,000 and the last chunk
									// holds 500,000 valid bytes.
									do
									{
										buffer = new byte[bufferSize];
										count = gzipStream.Read(buffer, 0, buffer.Length);
										if (count > 0)
										{
											totalLength += count;
											chunks.Add(buffer);
											lastChunkLength = count;
											lastChunk = buffer;
										}
									}
									while (count >= buffer.Length);
								}
							}
							catch
							{
								// A failure during decompression discards everything read so far,
								// so the method returns null instead of partial data.
								totalLength = 0L;
							}
							// The streams are closed from the innermost wrapper outward, whether
							// decompression succeeded or not.
							if (memoryStream != null)
							{
								memoryStream.Close();
								memoryStream.Dispose();
							}
							if (gzipStream != null)
							{
								gzipStream.Close();
								gzipStream.Dispose();
							}
							if (decryptor != null)
							{
								decryptor.Close();
								decryptor.Dispose();
							}
							// Joins the chunks into one array. Full chunks are copied whole and
							// the final chunk only up to lastChunkLength. When the data ends
							// exactly on a buffer boundary, the last full buffer is lastChunk and
							// lastChunkLength equals its full size.
							if (totalLength > 0L)
							{
								try
								{
									byte[] result = new byte[totalLength];
									int offset = 0;
									foreach (byte[] chunk in chunks)
									{
										if (chunk != lastChunk)
										{
											Buffer.BlockCopy(chunk, 0, result, offset, chunk.Length);
											offset += chunk.Length;
										}
										else
										{
											Buffer.BlockCopy(chunk, 0, result, offset, lastChunkLength);
										}
									}
									return result;
								}
								catch
								{
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Creates the input reader over the stream with CloseInput set, so disposing the reader
		/// also closes the stream. The result reports whether input is set afterwards.
		/// </summary>
		public bool _f3740_(Stream stream)
		{
			if (stream != null)
			{
				XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
				xmlReaderSettings.CloseInput = true;
				try
				{
					if (stream != null)
					{
						input = XmlReader.Create(stream, xmlReaderSettings);
					}
				}
				catch
				{
				}
				return input != null;
			}
			return false;
		}

		/// <summary>
		/// Same as the Stream overload. It exists so that callers holding a MemoryStream bind here.
		/// </summary>
		public bool _f3740_(MemoryStream stream)
		{
			if (stream != null)
			{
				XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
				xmlReaderSettings.CloseInput = true;
				try
				{
					if (stream != null)
					{
						input = XmlReader.Create(stream, xmlReaderSettings);
					}
				}
				catch
				{
				}
				return input != null;
			}
			return false;
		}

		/// <summary>
		/// Wraps the bytes in a read-only MemoryStream. Because that type is more specific, the
		/// call binds to the MemoryStream overload. A null array returns false.
		/// </summary>
		public bool _f3740_(byte[] all)
		{
			if (all != null)
			{
				MemoryStream stream = new MemoryStream(all, 0, all.Length, writable: false);
				return _f3740_(stream);
			}
			return false;
		}

		/// <summary>
		/// Clears input first so the result reflects only this file. It then loads the bytes with
		/// the current password, records whether the file is protected in _f371b_, and parses the
		/// bytes.
		/// </summary>
		private bool _f3741_(string filename)
		{
			input = null;
			if (filename != null && File.Exists(filename))
			{
				try
				{
					byte[] all = _f373b_(filename, password, out _f371b_);
					if (all != null && _f3740_(all))
					{
						return true;
					}
				}
				catch
				{
				}
			}
			return input != null;
		}

		/// <summary>
		/// Writes a compass direction as its letter code. A value matching none of the eight cases
		/// produces an attribute with empty content.
		/// </summary>
		private bool _f3742_(string internal_name, _f2e12_ value)
		{
			try
			{
				output.WriteStartAttribute(internal_name);
				if (value == _f2e12_.NE)
				{
					output.WriteValue("NE");
				}
				if (value == _f2e12_.NW)
				{
					output.WriteValue("NW");
				}
				if (value == _f2e12_.SE)
				{
					output.WriteValue("SE");
				}
				if (value == _f2e12_.SW)
				{
					output.WriteValue("SW");
				}
				if (value == _f2e12_.N)
				{
					output.WriteValue("N");
				}
				if (value == _f2e12_.E)
				{
					output.WriteValue("E");
				}
				if (value == _f2e12_.S)
				{
					output.WriteValue("S");
				}
				if (value == _f2e12_.W)
				{
					output.WriteValue("W");
				}
				output.WriteEndAttribute();
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// WriteValue formats the double in XML schema form, independent of the current culture.
		/// </summary>
		private bool _f3743_(string internal_name, double value)
		{
			try
			{
				output.WriteStartAttribute(internal_name);
				output.WriteValue(value);
				output.WriteEndAttribute();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Booleans are written as the _f3517_ or _f3518_ names, not as "true" or "false".
		/// </summary>
		private bool _f3744_(string internal_name, bool value)
		{
			try
			{
				output.WriteAttributeString(internal_name, value ? _f3517_ : _f3518_);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends the index to the attribute name, so name "x" with num 3 writes attribute "x3".
		/// _f3771_ reads values back under the same naming.
		/// </summary>
		private bool _f3745_(string internal_name, int num, double value)
		{
			try
			{
				output.WriteAttributeString(internal_name + num, string.Format(_f3a_, "{0:G}", value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the doubles as one attribute separated by single spaces, formatted with _f3a_ and
		/// "G", with the trailing space trimmed. An empty array writes an empty attribute.
		/// </summary>
		private bool _f3746_(string internal_name, double[] values)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (Double num in values)
				{
					double num2 = (double)num;
					stringBuilder.Append(string.Format(_f3a_, "{0:G}", num2) + " ");
				}
				output.WriteAttributeString(internal_name, stringBuilder.ToString().TrimEnd(' '));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3747_(string internal_name, int value)
		{
			try
			{
				output.WriteAttributeString(internal_name, value.ToString());
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the value as '#' followed by eight upper-case hex digits. A negative int appears
		/// in its two's-complement form, for example -16777216 becomes "#FF000000".
		/// </summary>
		private bool _f3748_(string internal_name, int value, int digits)
		{
			try
			{
				output.WriteAttributeString(internal_name, string.Format("#{0:X8}", value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Colours are stored as their packed ARGB integer, so alpha is kept alongside red, green
		/// and blue.
		/// </summary>
		private bool _f3749_(string internal_name, Color col)
		{
			return _f3748_(internal_name, col.ToArgb(), 8);
		}

		/// <summary>
		/// Only four line styles are mapped. Any other value writes nothing but still returns true.
		/// </summary>
		private bool _f374a_(string internal_name, LineStyle value)
		{
			try
			{
				if (value == LineStyle.STY_STDLINE)
				{
					output.WriteAttributeString(internal_name, _f3519_);
				}
				else if (value == LineStyle.STY_DOT)
				{
					output.WriteAttributeString(internal_name, _f351a_);
				}
				else if (value == LineStyle.STY_DASH)
				{
					output.WriteAttributeString(internal_name, _f351b_);
				}
				else if (value == LineStyle.STY_DASHDOT)
				{
					output.WriteAttributeString(internal_name, _f351c_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Stores the gradient direction as an angle in degrees, counter-clockwise from E in 45°
		/// steps, so E is "0", N is "90" and SE is "315".
		/// </summary>
		private bool _f374b_(string internal_name, FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection value) {
			try {
				if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.E) output.WriteAttributeString(internal_name, "0");
				else if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.NE) output.WriteAttributeString(internal_name, "45");
				else if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.N) output.WriteAttributeString(internal_name, "90");
				else if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.NW) output.WriteAttributeString(internal_name, "135");
				else if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.W) output.WriteAttributeString(internal_name, "180");
				else if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.SW) output.WriteAttributeString(internal_name, "225");
				else if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.S) output.WriteAttributeString(internal_name, "270");
				else if (value == FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.SE) output.WriteAttributeString(internal_name, "315");
			} catch {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the enum member name in lower case.
		/// </summary>
		private bool _f374c_(string internal_name, FTComponent.ComponentGraphics._f2749_ style)
		{
			try
			{
				output.WriteAttributeString(internal_name, style.ToString().ToLower());
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// All and None have their own names. Every other flag combination is written as _f3539_.
		/// </summary>
		private bool _f374d_(string internal_name, FTCircuit._f2027_ flag)
		{
			try
			{
				if (flag == FTCircuit._f2027_.All)
				{
					output.WriteAttributeString(internal_name, _f353b_);
				}
				else if (flag == FTCircuit._f2027_.None)
				{
					output.WriteAttributeString(internal_name, _f3538_);
				}
				else
				{
					output.WriteAttributeString(internal_name, _f3539_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Description and _e7e_ have their own names. Every other value is written as _f3539_.
		/// </summary>
		private bool _f374e_(string internal_name, FTCircuit._f202a_ flag)
		{
			try
			{
				if (flag == FTCircuit._f202a_.Description)
				{
					output.WriteAttributeString(internal_name, _f3613_);
				}
				else if (flag == FTCircuit._f202a_._e7e_)
				{
					output.WriteAttributeString(internal_name, _f353a_);
				}
				else
				{
					output.WriteAttributeString(internal_name, _f3539_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f374f_(string internal_name, FTComponent.ComponentGraphics.ZLocation value)
		{
			try
			{
				if (value == FTComponent.ComponentGraphics.ZLocation.Foreground)
				{
					output.WriteAttributeString(internal_name, _f369b_);
				}
				else if (value == FTComponent.ComponentGraphics.ZLocation.Symbols)
				{
					output.WriteAttributeString(internal_name, _f369d_);
				}
				else if (value == FTComponent.ComponentGraphics.ZLocation.Background)
				{
					output.WriteAttributeString(internal_name, _f369c_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// This helper and the ones down to _f375c_ each convert their enum to text through the
		/// matching FTConvert function and write it as an attribute, returning false only if the
		/// conversion or write throws.
		/// </summary>
		private bool _f3750_(string internal_name, FTUnitLength value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert.GetUnitLengthStr(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3751_(string internal_name, _f25fd_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f300d_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3752_(string internal_name, _f2600_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f3049_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3753_(string internal_name, _f2601_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f304f_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3754_(string internal_name, _f2602_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f3055_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3755_(string internal_name, _f2603_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f305b_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3756_(string internal_name, _f2608_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f3067_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3757_(string internal_name, _f2605_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f306d_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3758_(string internal_name, _f2606_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f3073_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3759_(string internal_name, _f2607_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f3079_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f375a_(string internal_name, _f2609_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f3085_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f375b_(string internal_name, _f25fb_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f3007_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f375c_(string internal_name, _f2615_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, FTConvert._f30c7_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes integers as one attribute separated by single spaces, for example {1, 20, 3}
		/// becomes "1 20 3".
		/// </summary>
		private bool _f375d_(string internal_name, int[] values)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				int[] array = values;
				foreach (int num in array)
				{
					stringBuilder.Append(num.ToString() + " ");
				}
				output.WriteAttributeString(internal_name, stringBuilder.ToString().TrimEnd(' '));
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f375e_(string internal_name, long value)
		{
			try
			{
				output.WriteAttributeString(internal_name, value.ToString());
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same space-separated layout as _f375d_, but for 64-bit values.
		/// </summary>
		private bool _f375f_(string internal_name, long[] values)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				long[] array = values;
				foreach (long num in array)
				{
					stringBuilder.Append(num.ToString() + " ");
				}
				output.WriteAttributeString(internal_name, stringBuilder.ToString().TrimEnd(' '));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Regular alone maps to _f351d_. Otherwise the set flags are listed in the fixed order
		/// bold, italic, strikeout, underline, separated by commas, so Bold|Underline gives _f351e_
		/// + "," + _f3521_.
		/// </summary>
		public static string _f3760_(FontStyle value)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				if (value == FontStyle.Regular)
				{
					stringBuilder.Append(_f351d_);
				}
				else
				{
					if ((value & FontStyle.Bold) != 0)
					{
						stringBuilder.Append(_f351e_);
					}
					if ((value & FontStyle.Italic) != 0)
					{
						if (stringBuilder.Length > 0)
						{
							stringBuilder.Append(",");
						}
						stringBuilder.Append(_f351f_);
					}
					if ((value & FontStyle.Strikeout) != 0)
					{
						if (stringBuilder.Length > 0)
						{
							stringBuilder.Append(",");
						}
						stringBuilder.Append(_f3520_);
					}
					if ((value & FontStyle.Underline) != 0)
					{
						if (stringBuilder.Length > 0)
						{
							stringBuilder.Append(",");
						}
						stringBuilder.Append(_f3521_);
					}
				}
				return stringBuilder.ToString();
			}
			catch
			{
			}
			return string.Empty;
		}

		private bool _f3761_(string internal_name, FontStyle value)
		{
			try
			{
				output.WriteAttributeString(internal_name, _f3760_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// None shares its text _f3538_ with other "none" values. The other two modes use the
		/// literal names held in _f3793_ and _f3794_.
		/// </summary>
		private bool _f3762_(string internal_name, _c15a_._c15b_._c15c_.RepairMode value)
		{
			try
			{
				if (value == _c15a_._c15b_._c15c_.RepairMode.None)
				{
					output.WriteAttributeString(internal_name, _f3538_);
				}
				else if (value == _c15a_._c15b_._c15c_.RepairMode._e195_)
				{
					output.WriteAttributeString(internal_name, _f3793_);
				}
				else if (value == _c15a_._c15b_._c15c_.RepairMode._e196_)
				{
					output.WriteAttributeString(internal_name, _f3794_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		private bool _f3763_(string internal_name, FTComponent.ComponentGraphics._f273a_ value)
		{
			try
			{
				if (value == FTComponent.ComponentGraphics._f273a_.Left)
				{
					output.WriteAttributeString(internal_name, _f3524_);
				}
				else if (value == FTComponent.ComponentGraphics._f273a_.Center)
				{
					output.WriteAttributeString(internal_name, _f3525_);
				}
				else if (value == FTComponent.ComponentGraphics._f273a_.Right)
				{
					output.WriteAttributeString(internal_name, _f3526_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Center reuses _f3525_, the same text as horizontal centre alignment.
		/// </summary>
		private bool _f3764_(string internal_name, FTComponent.ComponentGraphics._f273b_ value)
		{
			try
			{
				if (value == FTComponent.ComponentGraphics._f273b_.Top)
				{
					output.WriteAttributeString(internal_name, _f3527_);
				}
				else if (value == FTComponent.ComponentGraphics._f273b_.Center)
				{
					output.WriteAttributeString(internal_name, _f3525_);
				}
				else if (value == FTComponent.ComponentGraphics._f273b_.Baseline)
				{
					output.WriteAttributeString(internal_name, _f3528_);
				}
				else if (value == FTComponent.ComponentGraphics._f273b_.Bottom)
				{
					output.WriteAttributeString(internal_name, _f3529_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Maps a circuit kind to its name. Rotational and RotationalLabel use names from elsewhere
		/// in the table, with RotationalLabel taken from the _f36fc_ property above. A value with
		/// no case returns null.
		/// </summary>
		public static string _f3765_(FTObject._c297_ value)
		{
			try
			{
				if (value == FTObject._c297_.Pneumatic)
				{
					return _f352a_;
				}
				if (value == FTObject._c297_.Hydraulic)
				{
					return _f352b_;
				}
				if (value == FTObject._c297_.Electric)
				{
					return _f352d_;
				}
				if (value == FTObject._c297_._e1d4_)
				{
					return _f352e_;
				}
				if (value == FTObject._c297_._e1d7_)
				{
					return _f352f_;
				}
				if (value == FTObject._c297_.Digital)
				{
					return _f3530_;
				}
				if (value == FTObject._c297_.Grafcet)
				{
					return _f3531_;
				}
				if (value == FTObject._c297_.Mechanical)
				{
					return _f3532_;
				}
				if (value == FTObject._c297_._e1d6_)
				{
					return _f3533_;
				}
				if (value == FTObject._c297_.Rotational)
				{
					return _f3510_;
				}
				if (value == FTObject._c297_.RotationalLabel)
				{
					return _f36fc_;
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Unlike most writers here, this returns false when the kind has no name, and it writes
		/// nothing in that case.
		/// </summary>
		private bool _f3766_(string internal_name, FTObject._c297_ value)
		{
			try
			{
				string text = _f3765_(value);
				if (!string.IsNullOrEmpty(text))
				{
					output.WriteAttributeString(internal_name, text);
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// The three reversed arrow caps take their names from _f3710_ through _f3712_. A value not
		/// listed writes nothing and returns true.
		/// </summary>
		private bool _f3767_(string internal_name, _f2e9c_ value)
		{
			try
			{
				if (value == _f2e9c_.CAP_NONE)
				{
					output.WriteAttributeString(internal_name, _f3538_);
				}
				else if (value == _f2e9c_.CAP_ARROW1)
				{
					output.WriteAttributeString(internal_name, _f353c_);
				}
				else if (value == _f2e9c_.CAP_ARROW2)
				{
					output.WriteAttributeString(internal_name, _f353d_);
				}
				else if (value == _f2e9c_.CAP_ARROW3)
				{
					output.WriteAttributeString(internal_name, _f353e_);
				}
				else if (value == _f2e9c_.CAP_ARROW1R)
				{
					output.WriteAttributeString(internal_name, _f3710_);
				}
				else if (value == _f2e9c_.CAP_ARROW2R)
				{
					output.WriteAttributeString(internal_name, _f3711_);
				}
				else if (value == _f2e9c_.CAP_ARROW3R)
				{
					output.WriteAttributeString(internal_name, _f3712_);
				}
				else if (value == _f2e9c_.CAP_BLIND_PLUG0)
				{
					output.WriteAttributeString(internal_name, _f353f_);
				}
				else if (value == _f2e9c_.CAP_BLIND_PLUG1)
				{
					output.WriteAttributeString(internal_name, _f3540_);
				}
				else if (value == _f2e9c_.CAP_BLIND_PLUG2)
				{
					output.WriteAttributeString(internal_name, _f3541_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes a stamp attribute unless _f3729_ is set: 8 hex digits of a hash, then 16 hex
		/// digits of the current UTC time in DateTime.ToBinary form.
		/// </summary>
		private void _f3768_(string filename)
		{
			try
			{
				if (filename != null && !_f3729_)
				{
					DateTime dateTime = DateTime.UtcNow;
					long num = dateTime.ToBinary();
					// The hash comes from SharedResources._f12bf_ when it is non-empty, otherwise
					// from the file name.
					int num2 = ((SharedResources._f12bf_ == null || SharedResources._f12bf_.Length <= 0) ? filename.GetHashCode() : SharedResources._f12bf_.GetHashCode());
					// XOR with int.MaxValue flips every bit except the sign bit, so hash
					// 0x00000001 becomes 0x7FFFFFFE. The formatted stamp is always 24 hex
					// characters.
					_f376b_(_f359a_, string.Format("{0:X8}{1:X16}", num2 ^= int.MaxValue, num));
				}
			}
			catch
			{
			}
		}

		private bool _f376a_(string internal_name, FTComponent.DesignatingSystem value)
		{
			try
			{
				if (value == FTComponent.DesignatingSystem._e16b_)
				{
					output.WriteAttributeString(internal_name, _f352c_);
				}
				else if (value == FTComponent.DesignatingSystem.Electric)
				{
					output.WriteAttributeString(internal_name, _f352d_);
				}
				else if (value == FTComponent.DesignatingSystem.UserDefined)
				{
					output.WriteAttributeString(internal_name, _f3534_);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Skips only null, so an empty string still produces an empty attribute. In both cases it
		/// returns true.
		/// </summary>
		private bool _f376b_(string internal_name, string value)
		{
			try
			{
				if (value != null)
				{
					output.WriteAttributeString(internal_name, value);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Skips both null and empty values. Skipping still returns true.
		/// </summary>
		private bool _f376c_(string internal_name, string value)
		{
			try
			{
				if (!string.IsNullOrEmpty(value))
				{
					output.WriteAttributeString(internal_name, value);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the lines joined by "\n" as text content of the currently open element, not as an
		/// attribute. A null array throws inside the try and returns false.
		/// </summary>
		private bool _f376d_(string internal_name, string[] value)
		{
			try
			{
				string value2 = string.Join("\n", value);
				output.WriteString(value2);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Opens an element. It must be closed later with a matching WriteEndElement on output.
		/// </summary>
		private bool _f376e_(string internal_name)
		{
			try
			{
				output.WriteStartElement(internal_name);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Parses the attribute of the current input element with _f3a_. A missing attribute, a
		/// parse failure, NaN or infinity each yield default_value.
		/// </summary>
		private double _f376f_(string internal_name, double default_value)
		{
			string attribute = input.GetAttribute(internal_name);
			if (attribute != null)
			{
				try
				{
					double num = double.Parse(attribute, _f3a_);
					if (double.IsNaN(num) || double.IsInfinity(num))
					{
						num = default_value;
					}
					return num;
				}
				catch
				{
				}
			}
			return default_value;
		}

		/// <summary>
		/// Any result with magnitude below 0.0001 is replaced by 1.0, including a zero default. For
		/// example, an attribute "0" or "0.00005" reads as 1.0.
		/// </summary>
		private double _f3770_(string internal_name, double default_value)
		{
			double num = _f376f_(internal_name, default_value);
			if (Math.Abs(num) < 0.0001)
			{
				num = 1.0;
			}
			return num;
		}

		/// <summary>
		/// Reads the indexed attribute internal_name + num, such as "x0", "x1" and so on. Callers
		/// can loop over num until end turns true. A missing or unparsable attribute sets end and
		/// returns 0.0. Unlike _f376f_, NaN and infinity are returned as parsed.
		/// </summary>
		private double _f3771_(string internal_name, int num, out bool end)
		{
			end = false;
			string attribute = input.GetAttribute(internal_name + num);
			if (attribute != null)
			{
				try
				{
					double result = double.Parse(attribute, _f3a_);
					return result;
				}
				catch
				{
					end = true;
				}
			}
			else
			{
				end = true;
			}
			return 0.0;
		}

		/// <summary>
		/// Builds a point from two separate attributes. Each coordinate falls back to its own
		/// default as in _f376f_.
		/// </summary>
		private PointD _f3772_(string internal_name1, double default_value1, string internal_name2, double default_value2)
		{
			return new PointD(_f376f_(internal_name1, default_value1), _f376f_(internal_name2, default_value2));
		}
	}
}
