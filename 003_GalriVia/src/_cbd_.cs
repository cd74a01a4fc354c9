/*
 * Reads circuit drawings from a line-based text format, whose tail may be packed, and builds
 * component lists from them; it also reads directories of .pic symbol files and project files that
 * list circuits. _f2ebd_ first checks the header line with _f17c6_, which decodes it through
 * _f17b5_ either with the permutation tables of _f17c3_ or as an 8-bit code page. It then rewinds
 * and pulls every line through a _cbe_ reader, which switches to Decompress2 once a COMPRESS line
 * appears. A ReadStatus state machine sends each line to objects, connections, symbol primitives,
 * DSD text or embedded bitmaps, and FTCircuit passes finish the list. Shared state lives in static
 * fields: the decoding mode _f17c1_, the lazily built map_str tables, and the format fields of
 * _cbe_, which every _cbe_ instance shares.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Data;
using System.Collections.Generic;

namespace GalriVia
{
	/// <summary>
	/// Holds only static members, so the decoding mode and the permutation tables built on first
	/// use are shared by every caller in the process.
	/// </summary>
	public class _c1a4_
	{
		private static bool is_mono;

		/// <summary>
		/// Holds the three description lines of a circuit; _f2ea3_ fills nothing here, _f2ebd_ puts
		/// the DESCR1 text into _f2eaf_ and the DESCR2 and DESCR3 texts into the other two fields.
		/// </summary>
		public struct _s37_
		{
			public string _f2eaf_;
			public string descr2;
			public string descr3;
		}

		/// <summary>
		/// The section of the circuit file the main loop is in. Marker lines switch it, and keyword
		/// lines such as DESCR1, PAPER_SIZE or LAYER are handled before the dispatch in every
		/// state, so they work even while it is still Header or Preview, for which no dispatch
		/// branch exists.
		/// </summary>
		private enum ReadStatus
		{
			Header = 0,
			Preview = 1,
			Objects = 2,
			Symbols = 3,
			Connections = 4,
			Dsd = 5,
			Binaries = 6,
		}

		/// <summary>
		/// Packed integer colors in the layout that _f2ea3_ unpacks: red in bits 0 to 7, green in 8
		/// to 15, blue in 16 to 23; the last two values lie above 24 bits.
		/// </summary>
		private enum ColorCode
		{
			CO_BLACK = 0,
			CO_WHITE = 16777215,
			CO_DARKGRAY = 8421504,
			CO_LIGHTGRAY = 12632256,
			CO_DARKRED = 128,
			CO_LIGHTRED = 255,
			CO_DARKORANGE = 128,
			CO_LIGHTORANGE = 32896,
			CO_DARKYELLOW = 32896,
			CO_LIGHTYELLOW = 65535,
			CO_DARKGREEN = 32768,
			CO_LIGHTGREEN = 65280,
			CO_DARKBLUE = 8388608,
			CO_LIGHTBLUE = 16711680,
			CO_DARKVIOLET = 8388736,
			CO_LIGHTVIOLET = 10485920,
			CO_MINT = 16776960,
			CO_PINK = 16711935,
			CO_BLUEGREEN = 8421376,
			CO_TRANSPARENT = 16777216,
			CO_BACKGROUND = 33554432,
		}

		/// <summary>
		/// Numeric codes in the first field of a line in the symbols section. Only LINE, EXTLINE,
		/// SOLID, CIRCLE, ARC and TEXT have a branch in the reader; lines with any other code, or
		/// with a non-digit first character (read as DXF_NONE), add nothing.
		/// </summary>
		private enum DxfPrimitive
		{
			DXF_NONE = 0,
			DXF_LINE = 1,
			DXF_EXTLINE = 2,
			DXF_CIRCLE = 3,
			DXF_ARC = 4,
			DXF_SOLID = 5,
			DXF_FCIRCLE = 6,
			DXF_TEXT = 7,
			DXF_FELLIPSE = 8,
			DXF_FRECT = 9,
		}

		/// <summary>
		/// Position inside a project file. After [DESCRIPTION] the next three lines are taken in
		/// order as description, user and customer, each step moving to the next value; Circuits
		/// stays set until a line that starts with a bracket.
		/// </summary>
		private enum ProjectSection
		{
			None = 0,
			Description = 1,
			User = 2,
			Customer = 3,
			Circuits = 4,
		}

/* ----------------------------------------------------------------------
	Convert a string read from a standard text file into a
	line style identifier
   ----------------------------------------------------------------------*/
public static LineStyle	_f17b8_(string str)
{
	// Any string not listed, null included (a switch on a null string takes the default branch),
	// maps to STY_STDLINE, so unknown styles never fail.
	switch(str)
	{
		case	"STY_NOLINE":			return LineStyle.STY_NOLINE;
		case	"STY_STDLINE":			return LineStyle.STY_STDLINE;
		case	"STY_DASH":				return LineStyle.STY_DASH;
		case	"STY_DOT":				return LineStyle.STY_DOT;
		case	"STY_DASHDOT":			return LineStyle.STY_DASHDOT;
		case	"STY_XOR":				return LineStyle.STY_XOR;
		case	"STY_STD_END_CORRECTION":	return LineStyle.STY_STD_END_CORRECTION;
		default:						return LineStyle.STY_STDLINE;
	}
}

/* ----------------------------------------------------------------------
	Convert a line style identifier into a string read from
	a standard text file
   ----------------------------------------------------------------------*/
public static string	_f17b9_(LineStyle style)
{
	// Inverse of _f17b8_ for the seven listed styles; any other enum value is written as
	// "STY_STDLINE", so only those seven round-trip unchanged.
	switch(style)
	{
		case	LineStyle.STY_NOLINE:			return "STY_NOLINE";
		case	LineStyle.STY_STDLINE:			return "STY_STDLINE";
		case	LineStyle.STY_DASH:				return "STY_DASH";
		case	LineStyle.STY_DOT:				return "STY_DOT";
		case	LineStyle.STY_DASHDOT:			return "STY_DASHDOT";
		case	LineStyle.STY_XOR:				return "STY_XOR";
		case	LineStyle.STY_STD_END_CORRECTION:return "STY_STD_END_CORRECTION";
		default:								return "STY_STDLINE";
	}
}

/* ----------------------------------------------------------------------
	Convert a color value read from a string into a .NET Color
   ----------------------------------------------------------------------*/
public static Color		_f2ea3_(int col)
{
	// Bits 0 to 7 give red, 8 to 15 green and 16 to 23 blue; the top byte is dropped and alpha is
	// fixed at 255. Example: 0x0000FF gives pure red, 0xFF0000 pure blue.
	int r = (int)(col & 0x000000ff);
	int gr = (int)((col & 0x0000ff00) >> 8);
	int b = (int)((col & 0x00ff0000) >> 16);
	return Color.FromArgb(255,r,gr,b);
}

// as above, with an alpha from 0 (clear) to 1 (opaque)
public static Color		_f2ea3_(int col, double alpha)
{
	// Alpha is clamped to 0..1, scaled to 0..255 and rounded half to even: 0.5 gives 127.5,
	// rounded to 128; 1.7 gives 255 and -0.2 gives 0. The RGB part comes from the one-argument
	// overload.
	return Color.FromArgb((int)Math.Round(Math.Max(0, Math.Min(1, alpha)) * 255), _f2ea3_(col));
}


/* ----------------------------------------------------------------------
	Assuming that the string str contains the next text line of a file,
	decrypt the string and return it.
   ----------------------------------------------------------------------*/
public static long _f17c1_ = 2;
/// <summary>
/// On first use builds eight byte permutations and their inverses. Each key string is read as 256
/// three-digit decimal numbers, each of which must be 0 to 255. For table i and each k, the pair h
/// (from key_table_a) and g (from key_table_b) is swapped in an identity map, unless their low
/// seven bits are equal or either hits a value in the excluded list, which includes 0, 10 and 13,
/// the bytes _f17b5_ stops a line at. Decoding then replaces each byte by its inverse image.
/// </summary>
public static string _f17c3_(byte[] str)
{
	int i, n;
	long c,d,h,g;
	byte l,k;
	// The tables are built once and kept in the static fields map_str and map_str_i for every
	// later call.
	if (map_str == null)
	{
		map_str = new byte[8,256];
		map_str_i = new byte[8,256];
		for (i=0; i<8; i++)
		{
			// A byte counter cannot pass 255, so the loop ends by the break at k == 255 rather
			// than by its condition; the same holds for the two loops below.
			for (k=0; ;k++)
			{
				map_str[i,k] = k;
				if (k == 255) break;
			}
			for (k=0; k<=255; k++)
			{
				h = (key_table_a[i][3*k+0]-48) * 100 +
					(key_table_a[i][3*k+1]-48) * 10 +
					(key_table_a[i][3*k+2]-48);
				g = (key_table_b[i][3*k+0]-48) * 100 +
					(key_table_b[i][3*k+1]-48) * 10 +
					(key_table_b[i][3*k+2]-48);
				c = h & 0x7f;
				d = g & 0x7f;
				// A swap is skipped for this k only; other pairs may still move these values.
				if (c != 92 && d != 92 &&
					c != 34  && d != 34 &&
					c != 32 && d != 32 &&
					c != 26 && d != 26 &&
					c != d && c != 0 && c != 10 && c != 13 &&
					d != 0 && d != 10 && d != 13)
				{
					l = map_str[i,h]; map_str[i,h] = map_str[i,g]; map_str[i,g] = l;
				}
				if (k == 255) break;
			}
			for (k=0; ;k++)
			{
				// Inverts the finished permutation so that map_str_i[i, map_str[i, x]] equals x.
				map_str_i[i,map_str[i,k]] = k;
				if (k == 255) break;
			}
		}
	}
	// The line length is the position of the first zero byte, so the caller must hand over a
	// zero-terminated array; _f17b5_ passes a fresh, zero-filled 1000-byte buffer.
	for (n=0; str[n]!=0; n++);
	string buf = "";
	for (i=0; i<n; i++)
	{
		// The line length modulo 8 chooses the table, e.g. a 10-byte line uses inverse table 2.
		// The decoded byte is also written back into str, and each byte becomes the char with the
		// same code (0 to 255), not a code-page character.
		l = str[i] = map_str_i[n%8,str[i]];
		buf += (char)l;
	}
	return buf;
}

/* ----------------------------------------------------------------------
	Load and return a text line from the opened binary file fptr.
	If the characters in the file are 8 bit encoded convert them to
	Unicode and return the converted text line.
	If the file is encrypted, convert the characters with
	the appropriate decryption procedure.
   ----------------------------------------------------------------------*/
public static string _f17b5_(BinaryReader fptr)
{
	// A line must fit into these 1000 bytes; the zero fill of the new array supplies the
	// terminator that _f17c3_ scans for.
	byte[] buffer = new byte[1000];	// should be enough
	int n = 0;
	byte c;

	// Collects bytes up to a line feed, carriage return or zero byte, none of which is stored;
	// ReadByte throws at the end of the stream.
	while ((c=fptr.ReadByte()) != '\n' && c != '\r' && c != 0)
	{
		buffer[n++] = c;
	}
	while ((c = (byte) fptr.PeekChar()) == '\n' || c == '\r') fptr.ReadByte();

	// An empty line returns null, which _f17c6_ treats as an invalid header.
	if (n < 1) return null;		// no chars
	// _f17c1_ is the static mode set by _f17c6_: 2 decodes through the permutation tables, any
	// other value reads the bytes as code page 1252.
	if (_f17c1_ == 2L)		// use the encryption table
	{
		return _f17c3_(buffer);
	}
	else if (_f17c1_ == 1L)	// use the 8 bit code page
	{
		if((buffer[0] & 0x80) != 0)
			return ansi_enc.GetString(buffer,0,n);
		else return ansi_enc.GetString(buffer,0,n);
	}
	else
		return ansi_enc.GetString(buffer,0,n);
}



/* ----------------------------------------------------------------------
   Test, whether the file begins with the expected header: the second
   word of the first line has to be kind. First the encrypted form is
   tried, then the plain 8 bit form.
   ----------------------------------------------------------------------*/
public static bool _f17c6_(BinaryReader _f79b_, string kind, bool _fbb4_)
{
	// Every check starts in mode 2, and the mode that matched stays set in the static _f17c1_ for
	// later _f17b5_ calls.
	_f17c1_ = 2;	// try the encrypted form first
	string line;
	if ((line = _f17b5_(_f79b_)) != null)
	{
		// Splitting on space, dot and colon makes the header's date and time parts separate
		// fields; the kind must be field 1.
		string[] splitstr = line.Split(new char[]{' ','.',':'});
		// With two fields or fewer the plain 8-bit form is never tried and the method returns
		// false.
		if (splitstr.Length > 2)
		{
			String s1 = splitstr[0], s2 = splitstr[1]; // not used, but needed to get desired split
			// The decoded form needs exactly eight fields and the right kind; anything else leads
			// to a second try as plain text.
			if (s2 != kind || splitstr.Length != 8)
			{
				// obviously this wasn't encrypted -> try the 8 bit charset
				_f17c1_ = 1;

				// The reader must start at the file's beginning for the retry, so the check works
				// only on a stream positioned at zero.
				_f79b_.BaseStream.Seek(0,SeekOrigin.Begin);

				// The plain form needs at least eight fields and the kind in field 1; the reader
				// is left after the header line in either case.
				if ((line = _f17b5_(_f79b_)) != null &&
					(splitstr = line.Split(new char[]{' ','.',':'})).Length >= 8 &&
					(s2 = splitstr[1]) == kind)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			return true;
		}
	}
	return false;
}
	
/* ----------------------------------------------------------------------
	Load the given circuit file and convert all its contents into
	FTComponents.

	Kb is the symbol catalog. If none is given, an empty one is created.
	layers			--	receives the descriptions and settings of the
						circuit diagram layers (indices 1 to 8)
	circ_props		--	the descriptions of the circuit
	_fdeb_			--	the paper format of the circuit file
	parts_list_options	--	the settings of the parts list
   ----------------------------------------------------------------------*/
public static FTCircuit._cee_<FTComponent> _f2ebd_(System.IO.Stream fs, _c166_ Kb, FTCircuit._cf0_[] layers,
	out _c1a4_._s37_ circ_props, out _s1f_ _fdeb_, out FTCircuit._c100_ parts_list_options,
	System.Collections.Generic.Dictionary<string, FTComponent> sym_lib, _c1bb_ pb)
{
	// the reader works on a file, so the stream is put into a temporary one first
	string temp = Path.GetTempFileName();
	// The temporary copy is removed in the finally block even when reading throws; sym_lib is
	// passed on, pb is not.
	try {
		using (FileStream f = File.Create(temp)) fs.CopyTo(f);
		return _f2ebd_(temp, Kb, layers, out circ_props, out _fdeb_, out parts_list_options, sym_lib);
	} finally { File.Delete(temp); }
}

// the title and descriptions of a circuit file (a file, its stream or its bytes), read by the reader above
public static _s37_ _f2eb1_(string filename)
{
	// Reads the whole circuit only for its descriptions, with a new empty catalog and a 256-entry
	// layer array so that indices 1 to 8 exist. If the file is missing or invalid, the out value
	// set at the start of the reader is returned, with all three strings null.
	_s37_ info;
	_s1f_ frame;
	FTCircuit._c100_ parts_list;
	_f2ebd_(filename, null, new FTCircuit._cf0_[256], out info, out frame, out parts_list);
	return info;
}

/// <summary>
/// Copies the stream into a temporary file for the path-based overload; the file is deleted in the
/// finally block.
/// </summary>
public static _s37_ _f2eb1_(System.IO.Stream fs)
{
	string temp = Path.GetTempFileName();
	try {
		using (FileStream f = File.Create(temp)) fs.CopyTo(f);
		return _f2eb1_(temp);
	} finally { File.Delete(temp); }
}

/// <summary>
/// A null array yields an empty description; any other array goes through a memory stream and then
/// a temporary file.
/// </summary>
public static _s37_ _f2eb1_(byte[] data)
{
	if (data == null) return new _s37_();
	using (MemoryStream ms = new MemoryStream(data)) return _f2eb1_(ms);
}

// sym_lib: the library's symbols by name (the reader takes its symbols from Kb)
public static FTCircuit._cee_<FTComponent> _f2ebd_(string filename, _c166_ Kb, FTCircuit._cf0_[] layers,
	out _c1a4_._s37_ circ_props, out _s1f_ _fdeb_, out FTCircuit._c100_ parts_list_options,
	System.Collections.Generic.Dictionary<string, FTComponent> sym_lib = null)
{
	// ensure, that there is an existing Kb, because we need it for some checks
	if(Kb == null) Kb = new _c166_();

	// initialization
	circ_props = new _s37_();
	// The out values get their defaults before the first return, so callers see them even when
	// null is returned.
	_fdeb_ = new _s1f_();
	parts_list_options = new FTCircuit._c100_();
	_fdeb_._f2621_();
	// Set by a parts-list no_item_num T line; it keeps FTConst._f2f95_ out of the column list only
	// if that line comes before the first column pair.
	bool file_has_sum_attribs_visible = false;
	// ac decodes the ordinary text lines; the preview end marker and BINFILE names are decoded
	// with ansi_enc instead.
	Encoding ac = FTConvert._f186f_(SharedResources._f1110_, ansi_enc);
	// pw is the standard pen width, used both as the default thickness and as the lower bound for
	// layer pens.
	double pw = SharedResources._f2545_;

	try {
		if (!File.Exists(filename))
			return null;

	// Scratch primitives for the symbol being read; nump counts the used entries. Because each
	// line adds at most one primitive, the check at the top of the loop keeps at least 100 free
	// slots.
	FTComponent.ComponentGraphics._c12c_._s23_[] pnts = new FTComponent.ComponentGraphics._c12c_._s23_[20000];	// grows if needed
	ReadStatus status = ReadStatus.Header;

	// Components in file order, plus the label, reference text and group created for each REF1 or
	// REF2 symbol; connectors are not added and reach the result only through AddConnector.
	FTCircuit._cee_<FTComponent> list = new FTCircuit._cee_<FTComponent>();
	// Maps the index from a " S dxf_prim_list" line to its component; a later "SYM n" line in the
	// symbols section looks it up to receive the primitives.
	FTComponent[] dxf_prim_list = new FTComponent[100];
	// Same mapping for the "dxf_prim_listN" variants, one array per suffix N, which must lie below
	// 18.
	FTComponent[][] dxf_prim_list_flipped = new FTComponent[18][];
	// Maps DSD block numbers to components, filled by dsd_prim_list properties.
	FTComponent[] dsd_prim_list = new FTComponent[100];

	// Bitmap file name to component; the first component naming a file keeps it.
	Hashtable bit_hash = new Hashtable();
	// Bitmap data to temporary file name; keys are compared by content in the BINFILE branch, so
	// equal images share one file.
	Hashtable bin_filenames = new Hashtable();	// key = bitmap data, data = tempfilename

	// Every file object, components and connectors alike, indexed by n_prim in the order read; G,
	// C, gate and CON lines refer to objects by this index.
	FTObject[] objs = new FTObject[100];

	int n_prim = 0;

	FileStream fp = new FileStream(filename,FileMode.Open,FileAccess.Read);
	try {
	BinaryReader br = new BinaryReader((Stream)fp);

	// check for valid file
	bool valid_file = _f17c6_(br, "Schaltkreis4", false);
	if (!valid_file)
	{
		fp.Position = 0;
		valid_file = _f17c6_(br, "Schaltkreis2", false);
	}
	if (!valid_file)
	{
		fp.Position = 0;
		valid_file = _f17c6_(br, "Schaltkreis", false);
	}
	if (!valid_file)
	{
		br.Close();
		fp.Close();
		return null;
	}
	// Rewinds so that the main loop reads the file from its start; the header decoding mode does
	// not apply there, since the loop decodes with ac.
	fp.Seek(0,SeekOrigin.Begin);

	// fto is the component and cod the connector that receive the property lines; an object line
	// sets one and clears the other, and section markers clear both. co is the line of the last
	// CON pair, the target of later Style and COLOR lines.
	FTComponent fto = null;
	FTConnector cod = null;
	string pl_attrib = null;
	FTLine co = null;
	// diagonal_flipped is the flipped-list number, minus one, that the current symbol came from;
	// it is passed on when its primitives are stored.
	int nump = 0, diagonal_flipped = 0;
	_cbe_ bin_reader = new _cbe_();
	// One buffer serves for text lines of up to 4000 bytes and for the 4-byte field before a
	// preview.
	byte[] buffer = new byte[br.BaseStream.Length * 5];

	// The loop ends when BReadFile takes no more bytes, either at the end of the file or of the
	// decompressed data.
	while (bin_reader.BReadFile(buffer, 4000, br, true) > 0)
	{
		// Grows the scratch array to nump + 5000 entries, e.g. at nump 19900 with 20000 slots it
		// becomes 24900.
		if (nump >= pnts.Length - 100)
		{
			FTComponent.ComponentGraphics._c12c_._s23_[] npnts = new FTComponent.ComponentGraphics._c12c_._s23_[nump + 5000];
			pnts.CopyTo(npnts, 0);
			pnts = npnts;
		}
		int len = 0;
		while (buffer[len] != 0) len++;
		string line = ac.GetString(buffer, 0, len);
		if (line.Length < 1)
			continue;
		// Splitting on single spaces gives an empty first field for lines that begin with a space,
		// which marks property lines.
		string[] splitstr = line.Split(' ');

		if (splitstr[0] == "COMPRESS")
		{
			// From here on bin_reader delivers the rest of the file through Decompress2.
			bin_reader.BReadFile(null, 0, br, false);
			continue;
		}
		if (splitstr[0] == "PREVIEW" || splitstr[0] == "COPREVIEW")
		{
			status = ReadStatus.Preview;
			// The size must be a number; with a size of zero nothing is skipped and the state
			// stays Preview.
			int size = int.Parse(splitstr[1]);
			if (size > 0)
			{
				// Four bytes before the preview data are skipped, then size bytes of preview are
				// read and discarded.
				bin_reader.BReadFile(buffer, 4, br, false);
				byte[] preview = new byte[size];
				bin_reader.BReadFile(preview, size, br, false);
				bin_reader.BReadFile(buffer, 4000, br, true);
				len = 0;
				while (buffer[len] != 0) len++;
				// Only the exact "END" plus keyword line moves on to the Objects state; otherwise
				// the state stays Preview and only keyword lines take effect until the next
				// marker.
				if (ansi_enc.GetString(buffer, 0, len) == "END" + splitstr[0])
					status = ReadStatus.Objects;
			}
			continue;
		}

		// The text starts after the seven characters of "DESCRn " and keeps its inner spaces.
		if (splitstr[0] == "DESCR1")
			circ_props._f2eaf_ = line.Substring(7);
		else if (splitstr[0] == "DESCR2")
			circ_props.descr2 = line.Substring(7);
		else if (splitstr[0] == "DESCR3")
			circ_props.descr3 = line.Substring(7);
		else if (splitstr[0] == "PAPER_SIZE")
		{
			// Needs six fields: field 2 is a flag, fields 3 and 4 are two dimensions, and a zero
			// in field 5 selects inches and divides both by 10, e.g. 85 becomes 8.5.
			if (splitstr.Length > 5)
			{
				_fdeb_._f2619_ = int.Parse(splitstr[2]) != 0;
				_fdeb_._f140f_ = double.Parse(splitstr[3]);
				_fdeb_._f2618_ = double.Parse(splitstr[4]);
				if (int.Parse(splitstr[5]) == 0)
				{
					_fdeb_.unit = FTUnitLength.Unit_in;
					_fdeb_._f140f_ = _fdeb_._f140f_ / 10;
					_fdeb_._f2618_ = _fdeb_._f2618_ / 10;
				}
			}
		}
		else if (splitstr[0] == "EXT")
		{
			status = ReadStatus.Objects;
			fto = null;
			cod = null;
		}
		else if (splitstr[0] == "LAYER" && splitstr.Length > 2)
		{
			try {
				// File layers count from zero, so layer 0 to 7 are stored at 1 to 8; other numbers
				// and parse errors are ignored. Example: "LAYER 2 Hydraulic lines" sets
				// layers[3].description to "Hydraulic lines".
				int ln = int.Parse(splitstr[1]) + 1;
				if (ln > 0 && ln <= 8)
				{
					string desc = splitstr[2];
					for (int ii=3; ii<splitstr.Length; ii++)
						desc += " " + splitstr[ii];
					layers[ln] = new FTCircuit._cf0_();
					layers[ln].description = desc;
				}
			} catch {}
		}
		else if (splitstr[0] == "LAYERFLAGS" && splitstr.Length > 2)
		{
			// Bit ln-1 of each mask belongs to layer ln, e.g. a visible mask of 5 (binary 101)
			// shows layers 1 and 3; missing layer entries are created, and a non-numeric mask
			// aborts the whole read.
			int visible_flags = int.Parse(splitstr[1]);
			int editable_flags = int.Parse(splitstr[2]);
			for (int ln=1; ln<=8; ln++)
			{
				if (layers[ln] == null)
					layers[ln] = new FTCircuit._cf0_();
				layers[ln].visible = (visible_flags & (1 << (ln-1))) != 0;
				layers[ln].editable = (editable_flags & (1 << (ln-1))) != 0;
			}
		}
		else if (splitstr[0] == "LAYERPENS" && splitstr.Length > 1)
		{
			// Exactly eight '*'-separated values are needed, otherwise the line is ignored; each
			// value is halved and raised to at least pw, e.g. 4 gives 2.0 when pw is not above 2.
			string[] pens = splitstr[1].Split('*');
			if (pens.Length == 8)
			{
				for (int ln=1; ln<=8; ln++)
				{
					if (layers[ln] == null)
						layers[ln] = new FTCircuit._cf0_();
					layers[ln]._f393_ = int.Parse(pens[ln-1]) / 2f;
					if (layers[ln]._f393_ < pw)
						layers[ln]._f393_ = pw;
				}
			}
		}
		else if (splitstr[0] == "BEGINSYM")
		{
			status = ReadStatus.Symbols;
			fto = null;
			cod = null;
		}
		else if (splitstr[0] == "BEGINDSD")
		{
			status = ReadStatus.Dsd;
			fto = null;
			cod = null;
		}
		else if (splitstr[0] == "BEGINBIN")
		{
			status = ReadStatus.Binaries;
			fto = null;
			cod = null;
		}
		else if (line.StartsWith("0 0 0 # 0 0"))
		{
			// A line starting with this pattern opens the connection section, which holds gate and
			// CON lines.
			status = ReadStatus.Connections;
			fto = null;
			cod = null;
		}
		else if (status != ReadStatus.Objects && line.StartsWith("DXF") && splitstr.Length > 8 && splitstr[1].StartsWith("O"))
		{
			// An object line met in any other state switches back to the Objects state, so object
			// lines that follow other sections are still read.
			status = ReadStatus.Objects;
			fto = null;
			cod = null;
		}

		if (status == ReadStatus.Objects)
		{
			// Property lines begin with a space, so the kind letter is in field 1: S sets a named
			// value (name in field 2, type in field 3, value from field 4), G adds a group member,
			// A carries attribute text and C links a text to an object.
			if (line[0] == ' ')					// property detail for last object
			{
				if (splitstr[1] == "S" && splitstr.Length >= 5)
				{
					if (fto != null)
					{
						if (splitstr[2].Equals("layer"))
						{
							try {
								// Applies to every component type; negative layer numbers become 0
								// and parse errors are ignored.
								int ln = int.Parse(splitstr[4]);
								if (ln < 0) ln = 0;
								fto.GraphProps.layer = ln;
							} catch {}
						}
						else if (fto._f26c6_==FTObject.ObjectType.Component ||
								 fto._f26c6_==FTObject.ObjectType._e72_ ||
								 fto._f26c6_==FTObject.ObjectType._e134_)
						{
							// Any S line on a group sets this flag, not only dxf_prim_list lines.
							if (fto._f26c6_ == FTObject.ObjectType._e134_)		// group first must be
								fto._f2a4b_ = true;					// resolved from given entries

							if (splitstr[2] == "dxf_prim_list")
							{
								int idx = int.Parse(splitstr[4]);
								// Grows to twice the length plus idx, so idx always fits, e.g.
								// length 100 and idx 250 give 450.
								if (idx >= dxf_prim_list.Length)
								{
									FTComponent[] nlist = new FTComponent[dxf_prim_list.Length * 2 + idx];
									dxf_prim_list.CopyTo(nlist, 0);
									dxf_prim_list = nlist;
									nlist = null;
								}
								dxf_prim_list[idx] = fto;
							}
							else if (splitstr[2].StartsWith("dxf_prim_list"))
							{
								int idx = int.Parse(splitstr[4]);
								// The 13 characters of "dxf_prim_list" are skipped and the rest is
								// the list number, e.g. "dxf_prim_list5" selects list 5; a new
								// list starts with idx + 100 entries.
								int isLayer = int.Parse(splitstr[2].Substring(13));
								if(dxf_prim_list_flipped[isLayer] == null) {
									dxf_prim_list_flipped[isLayer] = new FTComponent[idx+100];
								} else if (idx >= dxf_prim_list_flipped[isLayer].Length)
								{
									FTComponent[] nlist = new FTComponent[dxf_prim_list_flipped[isLayer].Length * 2 + idx];
									dxf_prim_list_flipped[isLayer].CopyTo(nlist, 0);
									dxf_prim_list_flipped[isLayer] = nlist;
									nlist = null;
								}
								dxf_prim_list_flipped[isLayer][idx] = fto;
							}
							else if (splitstr[2].Equals("part_nr"))
							{
								string pn = splitstr[4];
								if (pn.Length > 0)
								{
									fto.DKI.part_nr = pn;
									// The part number is kept both in DKI and as an attribute
									// whose name comes from SharedResources._f25b8_.
									fto.SetAttribute(SharedResources._f25b8_(FTConst._f2f74_, SharedResources._f259d_), pn, "");
								}
							}
							else if (splitstr[2].Equals("dsd_prim_list"))
							{
								int idx = int.Parse(splitstr[4]);
								if (idx >= dsd_prim_list.Length)
								{
									FTComponent[] nlist = new FTComponent[dsd_prim_list.Length * 2 + idx];
									dsd_prim_list.CopyTo(nlist, 0);
									dsd_prim_list = nlist;
									nlist = null;
								}
								dsd_prim_list[idx] = fto;
								// The type change keeps later S lines of this object in the same
								// branch, since _e72_ is one of the three types handled here.
								fto._f26c6_ = FTObject.ObjectType._e72_;
							}
							else if (splitstr[2].Equals("sym_name"))
							{
								string sn = splitstr[4];
								fto.DKI.sym_name = sn;
							}
							else if (splitstr[2].Equals("description"))
							{
								// Everything after the 17 characters of " S description S " is
								// kept, spaces included.
								string desc = line.Substring(17);
								fto.DKI.description = desc;
							}
							else if (splitstr[2].Equals("enum"))		// component designation
							{
								if (line.Length > 10)
								{
									// The designation starts after the 10 characters of " S enum S
									// "; an empty rest leaves the designation unchanged.
									string designation = line.Substring(10);
									if (designation.Length > 0)
									{
										fto.designation = designation;
									}
								}
							}
							else if (splitstr[2].Equals("not_in_partslist"))
							{
								// The flag is the negation of the value: T clears _f64e_, anything
								// else sets it.
								fto._f64e_ = !splitstr[4].Equals("T");
							}
							else if (splitstr[2].Equals("label"))
							{
								// Relies on the member order built for REF symbols: member 0 is
								// the symbol, 1 the label and 2 the reference text.
								if (fto._f26c5_ != null && (fto._f26c5_=="REF1" || fto._f26c5_=="REF2") && fto.GroupParent != null)
								{
									fto.GroupParent._f26e1_ = splitstr[4];
									FTComponent fc = fto.GroupParent._f2a35_[1];
									if(fc._f26c6_ == FTObject.ObjectType.Text && fc.GraphProps.text_box != null) {
										fc.GraphProps.text_box._f2230_ = new String[] { splitstr[4] };
									}
								}
							}
							else if (splitstr[2].Equals("REF_TEXT"))
							{
								if (fto._f26c5_ != null && (fto._f26c5_=="REF1" || fto._f26c5_=="REF2") && fto.GroupParent != null)
								{
									// Member 2 is the reference text; the value is rebuilt from
									// field 4 on, with single spaces.
									FTComponent fc = fto.GroupParent._f2a35_[2];
									if(fc._f26c6_ == FTObject.ObjectType.Text && fc.GraphProps.text_box != null) {
										string tx = splitstr[4];
										for(int ii=5; ii<splitstr.Length; ii++) {
											tx += " " + splitstr[ii];
										}
										fc.GraphProps.text_box._f2230_ = new String[] { tx };
									}
								}
							}
							else if (splitstr[2].Equals("SHOW_BACK_REF"))
							{
								if (splitstr[4]=="T" && fto._f26c5_ != null && (fto._f26c5_=="REF1" || fto._f26c5_=="REF2") && fto.GroupParent != null)
								{
									fto.GroupParent._f26e2_ = true;
								}
							}
						}
						else if (fto._f26c6_ == FTObject.ObjectType.Text)
						{
							try {
							// The text box is made on first need, and any error in this block is
							// swallowed so that one bad property does not stop the read.
							if (fto.GraphProps.text_box == null)
								fto.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
							if (splitstr[2].StartsWith("text") && splitstr[3].Equals("S"))
							{
								string tx = splitstr[4];
								for(int ii=5; ii<splitstr.Length; ii++)
									tx += " " + splitstr[ii];
								try {
									// A '|' separates text lines, e.g. "A|B" gives two lines.
									fto.GraphProps.text_box._f2230_ = tx.Split('|');
								} catch {
									fto.GraphProps.text_box._f2230_ = new String[] {"?"};
								}
							}
							else if (splitstr[2].StartsWith("height") && splitstr[3].Equals("I"))
							{
								try {
								// The file height is scaled by 0.65, e.g. 20 becomes 13; an
								// unreadable value gives 10.
								fto.GraphProps.text_box.height = double.Parse(splitstr[4]) * 0.65;
								} catch {fto.GraphProps.text_box.height = 10;}
							}
							else if (splitstr[2].StartsWith("alignment") && splitstr[3].Equals("I"))
							{
								try {
								fto.GraphProps.text_box._f2799_((ADJUSTMENTTYPE)int.Parse(splitstr[4]));
								} catch {}
							}
							else if (splitstr[2].StartsWith("color") && splitstr[3].Equals("I"))
							{
								try {
								fto.GraphProps.text_box.color = _f2ea3_(int.Parse(splitstr[4]));
								} catch {}
							}
							else if (splitstr[2].Equals("text_frame"))
							{
								fto.GraphProps.text_box._f652_ = splitstr[4].Equals("T");
							}
							else if (splitstr[2].Equals("not_in_partslist"))
							{
								fto._f64e_ = !splitstr[4].Equals("T");
							}
							else if (splitstr[2].Equals("font_name"))
							{
								try {
								fto.GraphProps.text_box.font_name = splitstr[4];
								} catch {}
							}
							else if (splitstr[2].Equals("style"))
							{
								try {
								// Bit 2 sets bold, 4 italic, 8 underline and 16 strikeout; e.g. 6
								// gives bold italic. Bit 1 is ignored.
								int fstyle = int.Parse(splitstr[4]);
								if ((fstyle & 2) == 2) fto.GraphProps.text_box._fae0_ |= FontStyle.Bold;
								if ((fstyle & 4) == 4) fto.GraphProps.text_box._fae0_ |= FontStyle.Italic;
								if ((fstyle & 8) == 8) fto.GraphProps.text_box._fae0_ |= FontStyle.Underline;
								if ((fstyle & 16)== 16) fto.GraphProps.text_box._fae0_ |= FontStyle.Strikeout;
								} catch {}
							}
							
							}
							catch
							{}
						}
						else if (fto._f26c6_ == FTObject.ObjectType.Bitmap)
						{
							// Registers the component under its file name so that a later BINFILE
							// block with that name can supply the image.
							if (splitstr[2].StartsWith("file_name") && splitstr[3].Equals("S"))
							{
								string filename2 = splitstr[4];
								for (int ii=5; ii<splitstr.Length; ii++)
									filename2 += " " + splitstr[ii];
								if (!bit_hash.ContainsKey(filename2))
									bit_hash.Add(filename2,fto);
							}
							if (splitstr[2].StartsWith("BACKGROUND") && splitstr[3].Equals("B")
								&& splitstr[4].Equals("T"))
							{
								fto.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Background;
							}
						}
						else if (fto._f26c6_ == FTObject.ObjectType._e6b_)		// rectangle
						{
							// Each rectangle change copies the single primitive of layer 0 into
							// pnts[0], edits it and stores it back through _f28a9_ and
							// _f28ab_(pnts, 0, 1).
							if(splitstr[2].StartsWith("thickness") && splitstr[3].Equals("I")) {
								// thickness is ignored
							}
							else if(splitstr[2] == "COLOR" && splitstr[3] == "I") {
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								pnts[0].color = _f2ea3_(int.Parse(splitstr[4]));
								fto.GraphProps.Layers[0]._f28a9_();
								fto.GraphProps._f28ab_(pnts, 0, 1);
							}
							else if(splitstr[2] == "Style" && splitstr[3] == "I") {
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								pnts[0].style = (LineStyle) int.Parse(splitstr[4]);
								fto.GraphProps.Layers[0]._f28a9_();
								fto.GraphProps._f28ab_(pnts, 0, 1);
							}
							else if(splitstr[2] == "filled" && splitstr[3] == "B" && splitstr[4] == "T") {
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								// Filling uses the current line color as fill color, so COLOR must
								// come before filled to affect the fill.
								pnts[0]._f20c7_ = pnts[0].color;
								fto.GraphProps.Layers[0]._f28a9_();
								fto.GraphProps._f28ab_(pnts, 0, 1);
							}
						}
						else if (fto._f26c6_ == FTObject.ObjectType._e6d_)		// ellipse
						{
							if(splitstr[2].StartsWith("thickness") && splitstr[3].Equals("I")) {
								// thickness is ignored
							}
							else if(splitstr[2] == "COLOR" && splitstr[3] == "I") 
							{
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								pnts[0].color = _f2ea3_(int.Parse(splitstr[4]));
								fto.GraphProps.Layers[0]._f28a9_();
								fto.GraphProps._f28ab_(pnts, 0, 1);
							}
							else if(splitstr[2] == "Style" && splitstr[3] == "I") 
							{
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								pnts[0].style = (LineStyle) int.Parse(splitstr[4]);
								fto.GraphProps.Layers[0]._f28a9_();
								fto.GraphProps._f28ab_(pnts, 0, 1);
							}
							else if(splitstr[2] == "filled" && splitstr[3] == "B" && splitstr[4] == "T") 
							{
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								pnts[0]._f20c7_ = pnts[0].color;
								fto.GraphProps.Layers[0]._f28a9_();
								fto.GraphProps._f28ab_(pnts, 0, 1);
							}
							else if(splitstr[2] == "b_ang" && splitstr[3] == "F") {
								// The file angle is shifted by -90 degrees and wrapped into
								// 0..360, e.g. 30 becomes 300. A non-zero start rebuilds the
								// primitive with _f27cd_ if it is a circle and with _f27ce_
								// otherwise, with the end set to 0.
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								// rotate by 90 degrees
								pnts[0]._f21bf_ = double.Parse(splitstr[4]) - 90;
								if(pnts[0]._f21bf_ < 0) pnts[0]._f21bf_ += 360;

								if (!FTCompare._f2fe1_(pnts[0]._f21bf_))
								{
									if (pnts[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Circle) {
										pnts[0]._f27cd_(new PointD(pnts[0].x1, pnts[0].y1), pnts[0].r1, pnts[0]._f21bf_, 0,
											pnts[0].thickness, pnts[0]._f2503_, pnts[0]._f20c7_, pnts[0].style, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
									} else {
										pnts[0]._f27ce_(new PointD(pnts[0].x1, pnts[0].y1), pnts[0].r1, pnts[0]._f27b0_, pnts[0]._f21bf_, 0, 0,
											pnts[0].thickness, pnts[0]._f2503_, pnts[0]._f20c7_, pnts[0].style, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
									}
									fto.GraphProps.Layers[0]._f28a9_();
									fto.GraphProps._f28ab_(pnts, 0, 1);
								}
							} else if(splitstr[2] ==  "e_ang" && splitstr[3] == "F") {
								// Same shift for the end angle; it is compared with the stored
								// start, so b_ang must be read first.
								pnts[0] = fto.GraphProps.Layers[0]._f28a7_[0];
								// rotate by 90 degrees
								pnts[0].end = double.Parse(splitstr[4]) - 90;
								if(pnts[0].end < 0) pnts[0].end += 360;

								// Different angles rebuild a partial shape; equal ones rebuild a
								// full circle or ellipse. Example: b_ang 90 and e_ang 90 both
								// become 0, so the full shape is kept.
								if (!FTCompare._f2c54_(pnts[0]._f21bf_, pnts[0].end))
								{
									if (pnts[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Arc) {
										pnts[0]._f27cd_(new PointD(pnts[0].x1, pnts[0].y1), pnts[0].r1, pnts[0]._f21bf_, pnts[0].end,
											pnts[0].thickness, pnts[0]._f2503_, pnts[0]._f20c7_, pnts[0].style, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
									} else {
										pnts[0]._f27ce_(new PointD(pnts[0].x1, pnts[0].y1), pnts[0].r1, pnts[0]._f27b0_, pnts[0]._f21bf_, pnts[0].end, 0,
											pnts[0].thickness, pnts[0]._f2503_, pnts[0]._f20c7_, pnts[0].style, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
									}
									fto.GraphProps.Layers[0]._f28a9_();
									fto.GraphProps._f28ab_(pnts, 0, 1);
								}
								else
								{
									if (pnts[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Arc) {
										pnts[0]._f27cb_(new PointD(pnts[0].x1, pnts[0].y1), pnts[0].r1,
											pnts[0].thickness, pnts[0]._f2503_, pnts[0]._f20c7_, pnts[0].style);
									} else {
										pnts[0]._f27cc_(new PointD(pnts[0].x1, pnts[0].y1), pnts[0].r1, pnts[0]._f27b0_, 0,
											pnts[0].thickness, pnts[0]._f2503_, pnts[0]._f20c7_, pnts[0].style);
									}
									fto.GraphProps.Layers[0]._f28a9_();
									fto.GraphProps._f28ab_(pnts, 0, 1);
								}
							}
						}
						else if (fto._f26c6_ == FTObject.ObjectType._e5f_)		// parts list
						{
							// A parts-list object without text gets a default text box, whose
							// settings object becomes parts_list_options, so the lines below write
							// into that object.
							if (fto.GraphProps.text_box == null) {
								fto.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(new String[] {"Parts List"},
									"Arial", 12, FontStyle.Regular, 0, Color.Black,
									FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Top,
									FTComponent.ComponentGraphics.FTTextBox.TextType._ea6_);
							}
							FTComponent.ComponentGraphics.FTTextBox ctext = fto.GraphProps.text_box;
							parts_list_options = ctext.PartsListSettings;

							if(splitstr[2].StartsWith("no_item_num") && splitstr[3].Equals("B"))
							{
								if (splitstr[4].Equals("T"))	// prevents index from adding
								{
									// Besides removing the _f2f95_ column if the list already
									// exists, the flag keeps it from being added when the list is
									// first created below.
									file_has_sum_attribs_visible = true;
									if (parts_list_options._f20f0_ != null && parts_list_options._f20f0_.Contains(FTConst._f2f95_))
										parts_list_options._f20f0_.Remove(FTConst._f2f95_);
								}
							}
							else if(splitstr[2].StartsWith("sum_list") && splitstr[3].Equals("B"))
							{
								if (splitstr[4].Equals("T"))
									parts_list_options._f20f5_ = true;
							}
							else if(splitstr[2].StartsWith("sort_mode") && splitstr[3].Equals("I"))
							{
								// Any value containing the digit 1, such as "1" or "10", turns
								// this option on.
								if(splitstr[4].Contains("1"))
									parts_list_options._f20f6_ = true;
							}
							else if (splitstr[2].StartsWith("height") && splitstr[3].Equals("I"))
							{
								try {
								// The file height is scaled by 0.55, e.g. 20 becomes 11.
								parts_list_options._fadf_ = double.Parse(splitstr[4]) * 0.55;
								} catch {}
							}
							else if(splitstr[2].StartsWith("PL_FIX_POS") && splitstr[3].Equals("I"))
							{
								// 1 sets the first flag, 2 the second and 3 both; other values
								// change nothing.
								if(splitstr[4] == "1") {
									parts_list_options._f518_ = true;
								} else if (splitstr[4] == "2") {
									parts_list_options._f519_ = true;
								} else if (splitstr[4] == "3") {
									parts_list_options._f518_ = parts_list_options._f519_ = true;
								}
							}
							else if(splitstr[2].StartsWith("all_prj_files") && splitstr[3].Equals("B"))
							{
								// parts list is "sum" type one, evaluate also other circuit files
								// in same project dir
								if(splitstr[4].Equals("T"))
								{
									parts_list_options._f20b3_ = FTCircuit._c100_._f20b2_._ea1_;
								}
							}
						}
					}
					else if (cod != null)
					{
						// EX1 to EX4 select one of four connector types; other names keep the
						// current one.
						if (splitstr[2] == "ex_type" && splitstr[3] == "S")
						{
							string ex_type = splitstr[4];
							if (ex_type == "EX1")
								cod._f2b1d_ = FTConnector._f2b1c_._e18f_;
							else if (ex_type == "EX2")
								cod._f2b1d_ = FTConnector._f2b1c_._e191_;
							else if (ex_type == "EX3")
								cod._f2b1d_ = FTConnector._f2b1c_._e190_;
							else if (ex_type == "EX4")
								cod._f2b1d_ = FTConnector._f2b1c_.Silencer;
						}
						else if (splitstr[2] == "state" && splitstr[3] == "INT")
						{
							// State 4 hides the connector; other values leave it visible.
							if (int.Parse(splitstr[4]) == 4)
								cod.GraphProps.visible = false;
						}
					}
				}
				else if (splitstr[1] == "G" && splitstr.Length >= 1)
				{
					if (fto != null)
					{
						// Only objects already read, with an index below n_prim, can become group
						// members.
						int i = int.Parse(splitstr[2]);
						if (i >= 0 && i < n_prim)
						{
							if (fto._f2a35_ == null)
								fto._f2a35_ = new FTCircuit._cee_<FTComponent>();
							fto._f2a35_.Add((FTComponent)objs[i]);
						}
					}
				}
				else if (splitstr[1] == "A" && splitstr.Length >= 1)
				{
					if (fto != null)
					{
						if (fto._f26c6_ != FTObject.ObjectType._e5f_)
						{
							// Attributes come as name and value line pairs. If the last attribute
							// still has an empty value, this line becomes its value, and an empty
							// value removes the attribute; otherwise this line starts a new
							// attribute. Example: " A Pressure" then " A 6 bar" give Pressure = 6
							// bar.
							if (fto._f2ae9_ == null)
								fto._f2ae9_ = new System.Collections.Generic.List<FTComponent.ComponentAttribute>(8);
							FTComponent.ComponentAttribute fav = null;
							if (fto._f2ae9_.Count > 0) {
								fav = fto._f2ae9_[fto._f2ae9_.Count-1];
							}
							if (fav != null && fav.value.Length < 1) {
								fav.value = line.Substring(3);
								if(fav.value.Length < 1) fto._f2ae9_.Remove(fav);
							} else {
								fav = new FTComponent.ComponentAttribute(line.Substring(3),"","");
								fto._f2ae9_.Add(fav);
							}
						}
						else if (line.Length > 3)
						{
							// parts list columns: an attribute name followed by its column
							if (pl_attrib == null)
							{
								// For a parts list the lines pair up differently: an attribute
								// name, then its column number.
								pl_attrib = line.Substring(3);
							}
							else
							{
								try {
									int column = int.Parse(line.Substring(3));
									if (column >= 0)
									{
										// The first valid column creates the list with the default
										// columns (_f2f95_ unless no_item_num T was seen, then the
										// designation and _f1816_) and switches to listing
										// selected attributes only.
										if (parts_list_options._f20f0_ == null)
										{
											parts_list_options._f20f0_ = new System.Collections.Generic.List<string>(8);
											if (!file_has_sum_attribs_visible)
												parts_list_options._f20f0_.Add(FTConst._f2f95_);
											parts_list_options._f20f0_.Add(FTConst.AttribDesignation);
											parts_list_options._f20f0_.Add(FTConst._f1816_);
											parts_list_options._f20ef_ = FTCircuit._c100_._f20ee_.ListSelectedAttribs;
										}
										string std_name = map_attrib_name(pl_attrib);
										if (std_name != null)
											pl_attrib = std_name;
										// A name already in the list is not added twice.
										if (!parts_list_options._f20f0_.Contains(pl_attrib))
											parts_list_options._f20f0_.Add(pl_attrib);
									}
								} catch {}
								// The name is dropped even when the column fails to parse, so the
								// next line starts a new pair.
								pl_attrib = null;
							}
						}
					}
				}
				else if (splitstr[1] == "C" && splitstr.Length >= 1)
				{
					try {
					// Links only a text with fewer than two lines to object i, in both directions;
					// the text then refers to "<designation>.<AttribDesignation>" of that object,
					// and any error is swallowed.
					if(fto != null && fto.GraphProps.text_box._f2230_.Length < 2) {
						int i = int.Parse(splitstr[2]);
						if (i >= 0 && i < n_prim)
						{
							FTComponent cod_link = (FTComponent)objs[i];
							fto._f2a75_ = cod_link;
							cod_link._f2645_ = fto;
							fto.GraphProps.text_box._f278e_ = true;
							fto.GraphProps.text_box._f2783_ = new String[1];
							fto.GraphProps.text_box._f2783_[0] = cod_link.designation+"."+FTConst.AttribDesignation;
						}
					}
					} catch {}
				}
			}
			else if (splitstr.Length > 8 && splitstr[1].StartsWith("O"))	// a new object
			{
				// The number after "O" is parsed and discarded; a non-numeric one throws and the
				// read returns null. Fields 2 to 5 hold two corners in 1/1024 units and field 6
				// the rotation.
				int.Parse(splitstr[1].Substring(1));
				FTObject.ObjectType kind;
				// The order matters: "Triconnection" (from the second character on) is tested
				// before any name containing "Connection"; names matching no test become plain
				// components.
				if (splitstr[0].Substring(1).StartsWith("Triconnection"))
					kind = FTObject.ObjectType._e67_;
				else if (splitstr[0].Contains("Connection"))
					kind = FTObject.ObjectType.Connector;
				else if (splitstr[0] == "group")
					kind = FTObject.ObjectType._e134_;
				else if (splitstr[0].StartsWith("TEXT") || splitstr[0].StartsWith("text"))
					kind = FTObject.ObjectType.Text;
				else if (splitstr[0].StartsWith("CAD_RECT"))
					kind = FTObject.ObjectType._e6b_;
				else if (splitstr[0].StartsWith("CAD_ELLIPSE"))
					kind = FTObject.ObjectType._e6d_;
				else if (splitstr[0].StartsWith("PART_LIST"))
					kind = FTObject.ObjectType._e5f_;
				else if (splitstr[0].StartsWith("BITMAP"))
					kind = FTObject.ObjectType.Bitmap;
				else
					kind = FTObject.ObjectType.Component;

				// Doubles the object table whenever it is full.
				if (n_prim >= objs.Length)
				{
					FTObject[] nobjs = new FTObject[objs.Length * 2];
					objs.CopyTo(nobjs, 0);
					objs = nobjs;
					nobjs = null;
				}

				if (kind == FTObject.ObjectType.Connector)
				{
					// The medium is chosen by exact name; other connector names keep NA.
					FTObject._c297_ medium = FTObject._c297_.NA;
					if (splitstr[0] == "PConnection") medium = FTObject._c297_.Pneumatic;
					if (splitstr[0] == "HConnection") medium = FTObject._c297_.Hydraulic;
					if (splitstr[0] == "EConnection") medium = FTObject._c297_.Electric;
					if (splitstr[0] == "DConnection") medium = FTObject._c297_.Digital;
					if (splitstr[0] == "UEConnection") medium = FTObject._c297_._e73_;
					if (splitstr[0] == "UMConnection") medium = FTObject._c297_._e75_;
					if (splitstr[0] == "UPEConnection") medium = FTObject._c297_._e76_;
					FTConnector con = new FTConnector(medium);
					con._f26c5_ = splitstr[0];
					fto = null;
					cod = con;
					// Coordinates are in 1/1024 units, e.g. 10240 becomes 10; the extent is the
					// second corner minus the first.
					con.GraphProps._f2b0c_ = new PointD(long.Parse(splitstr[2])/1024f, long.Parse(splitstr[3])/1024f);
					con.GraphProps.extent = new _s19_(long.Parse(splitstr[4])/1024f, long.Parse(splitstr[5])/1024f)
						- new _s19_(con.GraphProps._f2b0c_);
					objs[n_prim++] = con;
				}
				else
				{
					FTComponent comp = new FTComponent(kind);
					comp._f26c5_ = splitstr[0];
					// The catalog entry for the type name, if any, gives the component's MoName.
					_c166_._c167_ sym = Kb._f2e0c_(comp._f26c5_);
					if (sym != null)
						comp._f2633_.MoName = sym._f1239_;
					list.Add(comp);
					cod = null;
					fto = comp;
					comp.GraphProps.rotation = double.Parse(splitstr[6]);
					comp.GraphProps.origin = new PointD(long.Parse(splitstr[2])/1024f, long.Parse(splitstr[3])/1024f);
					comp.GraphProps.extent = new _s19_(long.Parse(splitstr[4])/1024f, long.Parse(splitstr[5])/1024f)
						- new _s19_(comp.GraphProps.origin);
					// A zero width or height is replaced by 0.5.
					if (FTCompare._f2fe1_(comp.GraphProps.extent.Width))
						comp.GraphProps.extent.Width = 0.5;
					if (FTCompare._f2fe1_(comp.GraphProps.extent.Height))
						comp.GraphProps.extent.Height = 0.5;
					// At 90 or 270 degrees, width and height swap about the centre: origin (0,0)
					// and extent 20 by 10 give centre (10,5), extent 10 by 20 and origin (5,-5).
					if (FTCompare._f2c54_(comp.GraphProps.rotation, 90f) || FTCompare._f2c54_(comp.GraphProps.rotation, 270f))
					{
						// swap width and height around the center
						double cx = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2;
						double cy = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2;
						double ow = comp.GraphProps.extent.Width;
						comp.GraphProps.extent.Width = comp.GraphProps.extent.Height;
						comp.GraphProps.extent.Height = ow;
						comp.GraphProps.origin.X = cx - comp.GraphProps.extent.Width / 2;
						comp.GraphProps.origin.Y = cy - comp.GraphProps.extent.Height / 2;
					}
					if (comp._f26c5_ == "REF1" || comp._f26c5_ == "REF2")
					{
						// reference symbols get a group with a label and a reference text
						FTComponent grp = new FTComponent(FTObject.ObjectType._e134_);
						// REF symbols get a group of three members in a fixed order: the symbol, a
						// label in the top half lowered by 5, and a grey reference text placed
						// below the label; the label and REF_TEXT properties rely on this order.
						grp._f2a4b_ = true;
						grp._f2a35_ = new FTCircuit._cee_<FTComponent>(3, 1);
						grp._f2a35_.Add(comp);
						comp.GroupParent = grp;
						grp.GraphProps.extent = comp.GraphProps.extent;
						grp.GraphProps.origin = comp.GraphProps.origin;
						grp.is_cross_reference_object = true;

						FTComponent label = new FTComponent(FTObject.ObjectType.Text);
						label.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						label.GraphProps.text_box._f2230_ = new String[] { "" };
						label.GraphProps.text_box._f278e_ = false;
						label.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
						label.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Bottom;
						label.GraphProps.text_box.height = 7;
						grp._f2a35_.Add(label);
						label.GroupParent = grp;
						label.GraphProps.extent = comp.GraphProps.extent;
						label.GraphProps.extent.Height /= 2;
						label.GraphProps.origin = comp.GraphProps.origin;
						label.GraphProps.origin.Y += 5;
						list.Add(label);

						FTComponent ref_text = new FTComponent(FTObject.ObjectType.Text);
						ref_text.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						ref_text.GraphProps.text_box._f2230_ = new String[] { "" };
						ref_text.GraphProps.text_box._f278e_ = false;
						ref_text.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
						ref_text.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Bottom;
						ref_text.GraphProps.text_box.height = 7;
						ref_text.GraphProps.text_box.color = Color.DarkGray;
						grp._f2a35_.Add(ref_text);
						ref_text.GroupParent = grp;
						ref_text.GraphProps.extent = comp.GraphProps.extent;
						ref_text.GraphProps.extent.Height /= 2;
						ref_text.GraphProps.origin = comp.GraphProps.origin;
						ref_text.GraphProps.origin.Y += label.GraphProps.extent.Height;
						list.Add(ref_text);
						// The list order is symbol, label, reference text, group.
						list.Add(grp);
					}
					// Only the file object gets an index, so the extra REF members do not shift
					// the indices used by G, C, gate and CON lines.
					objs[n_prim++] = comp;

					if (kind == FTObject.ObjectType._e6b_)
					{
						// A rectangle starts as one primitive centred on the origin: black outline
						// of width pw and a transparent fill.
						double x0 = -fto.GraphProps.extent.Width / 2;
						double y0 = -fto.GraphProps.extent.Height / 2;
						pnts[0] = new FTComponent.ComponentGraphics._c12c_._s23_();
						pnts[0]._f27c9_(new PointD(x0, y0), fto.GraphProps.extent, pw, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
						fto.GraphProps._f28ab_(pnts, 0, 1);
					}
					else if (kind == FTObject.ObjectType._e6d_)
					{
						double rx = fto.GraphProps.extent.Width / 2;
						double ry = fto.GraphProps.extent.Height / 2;
						pnts[0] = new FTComponent.ComponentGraphics._c12c_._s23_();
						// Equal radii give a circle, others an ellipse, both centred at (0,0).
						if (FTCompare._f2c54_(rx, ry))
							pnts[0]._f27cb_(new PointD(0, 0), rx, pw, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
						else
							pnts[0]._f27cc_(new PointD(0, 0), rx, ry, 0, pw, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
						fto.GraphProps._f28ab_(pnts, 0, 1);
					}
					// For a bitmap only the z-order is set here; the primitive it keeps is stored
					// by its BINFILE block.
					if (kind == FTObject.ObjectType.Bitmap)
					{
						double x0 = -fto.GraphProps.extent.Width / 2;
						double y0 = -fto.GraphProps.extent.Height / 2;
						pnts[0] = new FTComponent.ComponentGraphics._c12c_._s23_();
						pnts[0]._f27c9_(new PointD(x0, y0), fto.GraphProps.extent, pw, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
						fto.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
					}
				}
			}
			else if (splitstr[0] == "L" && cod != null)		// a segment of a connection line
			{
				// The first segment creates the connector's line with thickness pw, linked back to
				// the connector.
				if (cod.line == null)
				{
					cod.line = new FTLine();
					cod.line.GraphProps.thickness = pw;
					cod.line.connector = cod;
				}
				// The start point is shifted by -5 and the end by +5, e.g. "L 10240 20480 10240
				// 40960" gives (5,15) to (15,45).
				double x1 = double.Parse(splitstr[1]) / 1024 - 5;
				double y1 = double.Parse(splitstr[2]) / 1024 - 5;
				double x2 = double.Parse(splitstr[3]) / 1024 + 5;
				double y2 = double.Parse(splitstr[4]) / 1024 + 5;
				// Only the first segment adds its start point; every segment adds its end unless
				// it equals the last point.
				if (cod.line.GraphProps.point == null)
				{
					cod.line.GraphProps.point = new List<PointD>();
					cod.line.GraphProps.point.Add(new PointD(x1, y1));
				}
				PointD last = cod.line.GraphProps.point[cod.line.GraphProps.point.Count - 1];
				if (!(last.X == x2 && last.Y == y2))
				{
					// A middle point is dropped when the new point continues the same horizontal
					// or vertical run in the same direction, e.g. (0,0), (0,10) and new (0,20)
					// leave (0,0), (0,20).
					if (cod.line.GraphProps.point.Count >= 2)
					{
						// drop the last point, if the new one continues the same straight line
						bool redundant = false;
						int cnt = cod.line.GraphProps.point.Count;
						PointD q1 = cod.line.Point(cnt - 1);
						PointD q0 = cod.line.Point(cnt - 2);
						if (q0.X == x2 && q1.X == x2 && q0.Y < q1.Y && q1.Y < y2) redundant = true;
						if (q0.X == x2 && q1.X == x2 && q0.Y > q1.Y && q1.Y > y2) redundant = true;
						if (q0.Y == y2 && q1.Y == y2 && q0.X < q1.X && q1.X < x2) redundant = true;
						if (q0.Y == y2 && q1.Y == y2 && q0.X > q1.X && q1.X > x2) redundant = true;
						if (redundant)
							cod.line.GraphProps.point.RemoveAt(cnt - 1);
					}
					cod.line.GraphProps.point.Add(new PointD(x2, y2));
				}
			}
		}
		else if (status == ReadStatus.Connections)
		{
			if(splitstr[0].StartsWith("gate") && splitstr.Length >= 4)
			{
				try {
				// Field 2 is the component index and field 3 the connector index; a bad index or
				// type makes the whole read return null.
				FTComponent co1 = (FTComponent)objs[int.Parse(splitstr[2])];
				FTConnector co2 = (FTConnector)objs[int.Parse(splitstr[3])];
				// A component without layers gets one named "default" to hold the connector.
				if (co1.GraphProps.Layers.Length < 1)
					co1.GraphProps._f275e_("default");
				FTComponent.ComponentGraphics._c12c_ layer = co1.GraphProps.Layers[0];
				if(layer.name == null) { Ast.Error("layer.name == null"); layer.name = "default"; }
				co1.AddConnector(layer, co2);
				// The connector position becomes relative to the component centre, less half its
				// own size: component origin (100,50), extent 20 by 10 and connector at (108,53),
				// 4 by 4, give (0,0).
				co2.GraphProps._f2b0c_.X -= co1.GraphProps.origin.X + co1.GraphProps.extent.Width/2 - co2.GraphProps.extent.Width/2;
				co2.GraphProps._f2b0c_.Y -= co1.GraphProps.origin.Y + co1.GraphProps.extent.Height/2 - co2.GraphProps.extent.Height/2;
				_c166_._c167_ sym;
				if ((sym=Kb._f2e0c_(co1._f26c5_)) != null)
				{
					String mog;
					// The gate mapping is read for the index of the last entry in the layer's
					// _f2884_, i.e. after this connector was added.
					if ((mog = sym._f199f_("ident",layer._f2884_.Length-1)) != null)
						co2.MoGateMapping = mog;
				}

				// rotate the gate together with its component
				if (!FTCompare._f2c54_(co1.GraphProps.rotation, 0f))
				{
					// For a rotated component the relative position is turned by 360 minus its
					// rotation through FTObject._f26ca_, first argument 1 for X and 0 for Y.
					double old_x = co2.GraphProps._f2b0c_.X;
					double old_y = co2.GraphProps._f2b0c_.Y;
					co2.GraphProps._f2b0c_.X = FTObject._f26ca_(1, 360 - co1.GraphProps.rotation, old_x, old_y);
					co2.GraphProps._f2b0c_.Y = FTObject._f26ca_(0, 360 - co1.GraphProps.rotation, old_x, old_y);
				}
				continue;
				} catch {
					fp.Close();
					return null;
				}
			}
			else if (splitstr[0] == "CON" && splitstr.Length >= 4)
			{
				try {
				// Both connectors point to each other; co takes the line of the first one that has
				// a line, for the Style and COLOR lines that follow.
				FTConnector co1 = (FTConnector)objs[int.Parse(splitstr[2])];
				FTConnector co2 = (FTConnector)objs[int.Parse(splitstr[3])];
				co1.connection = co2;
				co2.connection = co1;
				co = co1.line!=null ? co1.line : co2.line;
				continue;
				} catch {
					fp.Close();
					return null;
				}
			}
			else if(line[0] == ' ' && co != null)
			{
				// Style and COLOR lines apply to the line of the last CON pair; parse errors are
				// ignored.
				if(splitstr[1] == "S" && splitstr.Length >= 5)
				{
					if(splitstr[2] == "Style" && splitstr[3].Equals("I")) {
						try {
						co.GraphProps.style = (LineStyle)int.Parse(splitstr[4]);
						} catch {}
					}
					if(splitstr[2] == "COLOR" && splitstr[3].Equals("I")) {
						try {
						int r = int.Parse(splitstr[4]);
						Color c = _f2ea3_(r);
						co.GraphProps.color = c;
						} catch {}
					}
				}
			}
		}
		else if (status == ReadStatus.Symbols)
		{
			if (splitstr[0].Length > 0)
			{
			// Only the first character is checked: a digit makes the whole field the primitive
			// code, anything else gives 0.
			DxfPrimitive ct = (DxfPrimitive)(splitstr[0].IndexOfAny("0123456789".ToCharArray(), 0, 1) >= 0 ?
				int.Parse(splitstr[0]) : 0);
			if (splitstr.Length == 2 && splitstr[0] == "SYM")
			{
				if (fto != null)
				{
					// The primitives gathered so far go to the previous symbol before a new one
					// starts.
					fto.GraphProps._f28ab_(pnts, diagonal_flipped, nump);
				}
				nump = 0;
				diagonal_flipped = 0;
				// The plain list is searched first, then flipped lists 1 to 17 (list 0 is not
				// searched); the number found minus one is kept in diagonal_flipped.
				fto = dxf_prim_list[int.Parse(splitstr[1])];
				if(fto == null) {
					for(int low_index=1; low_index < 18; low_index++) {
						if(dxf_prim_list_flipped[low_index] != null) {
							fto = dxf_prim_list_flipped[low_index][int.Parse(splitstr[1])];
							if(fto != null) {
								diagonal_flipped = low_index-1;
								break;
							}
						}    
					}
				}
				// When no component is found a message box is shown and fto stays null.
				if(fto == null) {
					System.Windows.Forms.MessageBox.Show("dxf_mapping");
				}
			}
			else if(ct == DxfPrimitive.DXF_LINE && splitstr.Length >= 4) {
				// Points become relative to the symbol centre by subtracting half its extent, e.g.
				// with width 20 an x of 5120 gives 5 - 10 = -5.
				double w = fto.GraphProps.extent.Width / 2;
				double h = fto.GraphProps.extent.Height / 2;
				PointD p1 =
					new PointD(long.Parse(splitstr[1])/1024f - w,long.Parse(splitstr[2])/1024f - h);
				PointD p2 =
					new PointD(long.Parse(splitstr[3])/1024f - w,long.Parse(splitstr[4])/1024f - h);
				// A negative _f0_ or _f1_ mirrors the points with w - x or h - y.
				if(fto.GraphProps._f0_ < 0) {
					p1.X = w-p1.X; p2.X = w-p2.X;
				}
				if(fto.GraphProps._f1_ < 0) {
					p1.Y = h-p1.Y; p2.Y = h-p2.Y;
				}
				// Plain lines are rounded to three decimals and drawn black with width pw.
				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++].AddLine(
					p1.Round(3), p2.Round(3),
					pw,Color.Black,
					LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(ct == DxfPrimitive.DXF_EXTLINE && splitstr.Length >= 8) {
				double w = fto.GraphProps.extent.Width / 2;
				double h = fto.GraphProps.extent.Height / 2;
				PointD p1 = new PointD
					(long.Parse(splitstr[1])/1024f - w,long.Parse(splitstr[2])/1024f - h);
				PointD p2 = new PointD
					(long.Parse(splitstr[3])/1024f - w,long.Parse(splitstr[4])/1024f - h);
				// Widths below SharedResources.min_pen_width fall back to pw; color and style come
				// from the file, without mirroring or rounding.
				double width = double.Parse(splitstr[5]);
				if (width < SharedResources.min_pen_width)
					width = pw;
				int col = int.Parse(splitstr[6]);
				LineStyle style = (LineStyle)int.Parse(splitstr[7]);
				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++].AddLine(p1,p2,
					width,_f2ea3_(col), style, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(ct == DxfPrimitive.DXF_SOLID && splitstr.Length >= 9) {
				double w = fto.GraphProps.extent.Width / 2;
				double h = fto.GraphProps.extent.Height / 2;
				double x1 =long.Parse(splitstr[1])/1024f - w, y1 =long.Parse(splitstr[2])/1024f - h;
				double x2 =long.Parse(splitstr[3])/1024f - w, y2 =long.Parse(splitstr[4])/1024f - h;
				double x3 =long.Parse(splitstr[5])/1024f - w, y3 =long.Parse(splitstr[6])/1024f - h;
				double x4 =long.Parse(splitstr[7])/1024f - w, y4 =long.Parse(splitstr[8])/1024f - h;
				PointD p1 =new PointD(x1,y1), p2=new PointD(x2,y2), p3=new PointD(x3,y3), p4=new PointD(x4,y4);
				// A tenth field sets the color; otherwise it is black, used for both outline and
				// fill.
				Color col=Color.Black;
				if(splitstr.Length >= 10) {
					int rgb = int.Parse(splitstr[9]);
					col = _f2ea3_(rgb);
				}
				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				// Equal third and fourth corners give a triangle, otherwise a quadrilateral.
				if(FTCompare._f2c54_(p3, p4))
					pnts[nump++]._f27c8_(new PointD[] { p1, p2, p3 }, pw, col, col, LineStyle.STY_STDLINE,
					_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
				else
					pnts[nump++]._f27c8_(new PointD[] { p1, p2, p3, p4 }, pw, col, col, LineStyle.STY_STDLINE,
					_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(ct == DxfPrimitive.DXF_CIRCLE && splitstr.Length >= 6) {
				double w = fto.GraphProps.extent.Width / 2;
				double h = fto.GraphProps.extent.Height / 2;
				PointD p1 = new PointD
					(long.Parse(splitstr[1])/1024f - w, long.Parse(splitstr[2])/1024f - h);
				if(fto.GraphProps._f0_ < 0) {
					p1.X = w-p1.X;
				}
				if(fto.GraphProps._f1_ < 0) {
					p1.Y = h-p1.Y;
				}
				// The radius is in 1/1024 units too, e.g. 5120 gives 5.
				double dr = double.Parse(splitstr[3]) / 1024;
				int col = int.Parse(splitstr[4]);
				LineStyle style = (LineStyle)int.Parse(splitstr[5]);
				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				// The color 0x00c0c0c0 draws a black filled disc; any other color draws an outline
				// in that color with a transparent fill.
				if(col != 0x00c0c0c0)
					pnts[nump++]._f27cb_
						(p1, dr, pw, _f2ea3_(col), Color.Transparent, style);
				else pnts[nump++]._f27cb_
					(p1, dr, pw, Color.Black, Color.Black, style);
			}
			else if(ct == DxfPrimitive.DXF_ARC && splitstr.Length >= 9) {
				double w = fto.GraphProps.extent.Width / 2;
				double h = fto.GraphProps.extent.Height / 2;
				PointD p1 = new PointD(long.Parse(splitstr[1])/1024f - w,long.Parse(splitstr[2])/1024f - h);
				if(fto.GraphProps._f0_ < 0) {
					p1.X = w-p1.X;
				}
				if(fto.GraphProps._f1_ < 0) {
					p1.Y = h-p1.Y;
				}
				// Radius and both angles are divided by 1024; the width is read as an integer, and
				// values up to the minimum pen width become pw.
				double ra = double.Parse(splitstr[3]) / 1024;
				double b1 = double.Parse(splitstr[4]) / 1024;
				double b2 = double.Parse(splitstr[5]) / 1024;
				double w2 = int.Parse(splitstr[6]);
				if (w2 <= SharedResources.min_pen_width)
					w2 = pw;
				int col = int.Parse(splitstr[7]);
				LineStyle style = (LineStyle)int.Parse(splitstr[8]);

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++]._f27cd_
					(p1, ra, b1, b2, w2, _f2ea3_(col), Color.Transparent, style,
					_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(ct == DxfPrimitive.DXF_TEXT && splitstr.Length >= 9) {
				double w = fto.GraphProps.extent.Width / 2;
				double h = fto.GraphProps.extent.Height / 2;
				PointD pos = new PointD
					(long.Parse(splitstr[1])/1024f - w, long.Parse(splitstr[2])/1024f - h);
				// The height is scaled by 0.55, e.g. 20 becomes 11.
				double height = double.Parse(splitstr[3]) * 0.55;
				ADJUSTMENTTYPE ah = ADJUSTMENTTYPE.ADJ_NONE,av = ADJUSTMENTTYPE.ADJ_NONE;
				// Code 0 aligns left, 2 right and 1, 3, 4 or 5 centre; other codes keep ADJ_NONE.
				switch(int.Parse(splitstr[4])) {
				case 0: ah = ADJUSTMENTTYPE.ADJ_LEFT; break;
				case 2: ah = ADJUSTMENTTYPE.ADJ_RIGHT; break;
				case 1: case 3: case 4: case 5:
					ah = ADJUSTMENTTYPE.ADJ_CENTER; break;
				}
				switch(int.Parse(splitstr[5])) {
				// Code 0 aligns at the bottom and lowers the position by a third of the height; 1
				// is bottom, 2 centre and 3 top.
				case 0: av = ADJUSTMENTTYPE.ADJ_BOTTOM; pos.Y += height/3; break;
				case 1: av = ADJUSTMENTTYPE.ADJ_BOTTOM; break;
				case 2: av = ADJUSTMENTTYPE.ADJ_CENTER; break;
				case 3: av = ADJUSTMENTTYPE.ADJ_TOP; break;
				}
				int col = int.Parse(splitstr[6]);
				double width = double.Parse(splitstr[7]);
				// Widths above 1024 are in 1/1024 units, e.g. 20480 becomes 20; smaller ones are
				// used as given.
				if(width > 1024) width /= 1024;
				String tx = splitstr[8];
				for(int i=9; i<splitstr.Length; i++) {
					tx += " " + splitstr[i];
				}
				String[] label = { tx };
				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++].AddText(pos, "Arial", FontStyle.Regular, height, ah, av,
					width, _f2ea3_(col), Color.Transparent, label);
			}
			else if(splitstr.Length == 1 && splitstr[0] == "ENDSYM") {
				// ENDSYM stores the gathered primitives and clears the target, so primitive lines
				// after it have no symbol.
				if (fto != null)
				{
					fto.GraphProps._f28ab_(pnts, diagonal_flipped, nump);
				}
				nump = 0;
				fto = null;
			}
			}
		}
		else if (status == ReadStatus.Dsd)
		{
			if (splitstr[0].Length > 0)
			{
				if (splitstr.Length == 2 && splitstr[0] == "DSD")
				{
					// The block number selects its component; when none is found a message box is
					// shown and the lines of the block are not kept.
					fto = dsd_prim_list[int.Parse(splitstr[1])];
					if (fto == null)
					{
						System.Windows.Forms.MessageBox.Show("dsd_mapping");
					}
					else
					{
						// Each block starts from a fixed preamble written in this same file
						// format, ending in BEGINDSD and DSD 0, so that the kept lines read like a
						// file holding a single DSD block.
						fto.GraphProps._f271e_ = new System.Collections.ArrayList();
						fto.GraphProps._f271e_.Add("FluidSIM Schaltkreis2 20. 9.2007 15: 4:38");
						fto.GraphProps._f271e_.Add("OBJ DXF");
						fto.GraphProps._f271e_.Add("DXF O00 10240 10240 1786880 172032 0 0 0");
						fto.GraphProps._f271e_.Add(" S dxf_prim_list V 0");
						fto.GraphProps._f271e_.Add(" S dsd_prim_list V 0");
						fto.GraphProps._f271e_.Add("0 0 0 # 0 0 0 0 0 0");
						fto.GraphProps._f271e_.Add("ENDCT");
						fto.GraphProps._f271e_.Add("BEGINDSD");
						fto.GraphProps._f271e_.Add("DSD 0");
					}
				}
				else
				{
					if (fto != null)
					{
						// Each block line, ENDDSD included, is kept as raw text.
						fto.GraphProps._f271e_.Add(line);
					}
					if (splitstr.Length == 1 && splitstr[0] == "ENDDSD")
					{
						fto = null;
					}
				}
			}
		}
		else if (status == ReadStatus.Binaries && splitstr[0] == "BINFILE")
		{
			// A positive size is followed by a text line with the file name and then exactly that
			// many raw bytes; a size of zero reads nothing more.
			int n = int.Parse(splitstr[1]);
			if (n > 0)
			{
				bin_reader.BReadFile(buffer, 4000, br, true);
				len = 0;
				while (buffer[len] != 0) len++;
				string filename2 = ansi_enc.GetString(buffer, 0, len);
				byte[] data = new byte[n];
				bin_reader.BReadFile(data, n, br, false);

				// Data for a name without a registered bitmap is dropped after Ast.Error reports
				// it.
				if ((fto = (FTComponent)bit_hash[filename2]) == null)
					Ast.Error("bin_mapping");
				else
				{
					try
					{
						// get the tempfile name, if there's already one
						// containing the exact same buffer content
						string fn_n = null;
						// Looks for a temporary file already holding identical bytes; only new
						// content is written to a new file.
						foreach (byte[] buf in bin_filenames.Keys)
						{
							if (FTCompare._f2fd9_(buf, data))
							{
								fn_n = (string)bin_filenames[buf];
								break;
							}
						}

						// only create it, if there wasn't one we found
						if (fn_n == null)
						{
							fn_n = Path.GetTempFileName();
							File.WriteAllBytes(fn_n,data);
							bin_filenames.Add(data, fn_n);
						}

						// put it into the place where it belongs to and set a few attributes correctly
						pnts[0] = new FTComponent.ComponentGraphics._c12c_._s23_();
						// The image is opened only to read its pixel size.
						var bit = new Bitmap(fn_n);
						var pixsize = bit.Size;
						bit.Dispose();
						// The scale is extent over pixels, e.g. extent 50 and 100 pixels give 0.5.
						fto.GraphProps._f0_ = fto.GraphProps.extent.Width / pixsize.Width;		// pixel per physical unit
						fto.GraphProps._f1_ = fto.GraphProps.extent.Height / pixsize.Height;

						// The pixel-sized box is centred on the old box: origin 10, extent 50 and
						// 100 pixels give 10 + 25 - 50 = -15.
						fto.GraphProps.origin.X		// center in width
							= fto.GraphProps.origin.X + fto.GraphProps.extent.Width/2 - pixsize.Width/2f;
						fto.GraphProps.origin.Y		// center also in height
							= fto.GraphProps.origin.Y + fto.GraphProps.extent.Height/2 - pixsize.Height/2f;

						// set the correct filename
						pnts[0]._f27ca_(fn_n,		// the pic
							new PointD(-pixsize.Width/2f, -pixsize.Height/2f),	// left upper corner
							new _s19_((SizeF)pixsize), false);	// width, height

						// The extent is the pixel size from now on, and the image primitive is
						// stored; any error in this block is swallowed.
						fto.GraphProps.extent = new _s19_((SizeF)pixsize);		// no more scaling
						fto.GraphProps._f28ab_(pnts, 0, 1);
					}
					catch {}
				}
			}
		}
	}
	br.Close();
	fp.Close();

	// move attributes with a known standard name into the component data
	foreach(FTComponent v in list) {
		// Moves attributes with a standard name into DKI; since map_attrib_name returns null for
		// every name, nothing is moved.
		if(v._f2ae9_ != null) {
			System.Collections.ArrayList to_rm = new System.Collections.ArrayList();
			foreach(FTComponent.ComponentAttribute fav in v._f2ae9_) {
				String top = map_attrib_name(fav.name);
				if(top != null) {
					to_rm.Add(fav);
					v.DKI.SetAttribute(top,fav.name,fav.value,fav.comment);
				}
			}
			foreach(FTComponent.ComponentAttribute fav in to_rm) {
				v._f2ae9_.Remove(fav);
			}
		}
		// Triconnections, and components whose _f2aea_ plus DKI._f2aad_ is below 1, get _f64e_
		// cleared, the same flag a not_in_partslist T line clears.
		if (v._f26c6_ == FTObject.ObjectType._e67_ || v._f2aea_+v.DKI._f2aad_ < 1) {
			v._f64e_ = false;
		}
	}

	// backup it
	parts_list_options = parts_list_options.Clone();

	// parts_list_options is replaced by its Clone() first; then these FTCircuit passes run in this
	// order over the finished list, with _f2490_ repeated last.
	FTCircuit._f24af_(list);
	FTCircuit._f2499_(list);
	FTCircuit._f2490_(list);
	FTCircuit._f2497_(list);
	FTCircuit._f747_(list, null, false);
	FTCircuit._f2490_(list);			// expands circuit bounds

	return list;
	}
	catch {
		// Any exception after the file was opened closes it and returns null.
		fp.Close();
		return null;
	}
	}
	catch
	{
		// Errors before the file is opened also return null.
		return null;
	}
} // _f2ebd_


/* ----------------------------------------------------------------------
	Get the standard attribute name for the given attribute name.
	No mapping is defined, so null is returned.
   ----------------------------------------------------------------------*/
private static string map_attrib_name(string attrib)
{
	// Returns null for every name, so callers keep the name as read.
	string h = null;
	return h;
} // map_attrib_name


/* ----------------------------------------------------------------------
	Read in all symbol descriptions (*.pic) of the directory path and
	return a list of components built from them.
   ----------------------------------------------------------------------*/
public static System.Collections.ArrayList _f17e8_(string path)
{
	// Each *.pic file becomes one component named after the file; pnts is reused for every file,
	// and one file may hold at most 100000 shapes.
	System.Collections.ArrayList humao = new System.Collections.ArrayList();
	FTComponent.ComponentGraphics._c12c_._s23_[] pnts = new FTComponent.ComponentGraphics._c12c_._s23_[100000];
	// A fixed culture with '.' as the decimal separator makes the parsing independent of the
	// system settings.
	var nfi = new CultureInfo("en-US",false).NumberFormat;
	nfi.NumberDecimalSeparator = ".";
	if(!Directory.Exists(path)) {
		return null;
	}
	string[] files = Directory.GetFiles(path,"*.pic");
	if(files == null) return null;
	foreach(string file in files) {
		In.Open(file);
		string line;
		line = In.ReadLine();
		// The first line gives width, height and the offsets xofs and yofs.
		string[] stuff = line.Split(' ');
		double width = double.Parse(stuff[0],nfi);
		double height = double.Parse(stuff[1],nfi);
		double xofs = double.Parse(stuff[2],nfi);
		double yofs = double.Parse(stuff[3],nfi);
		// Shapes are moved by the offset and centred on the symbol: width 40, height 20 and
		// offsets (2,3) map a LINE point (0,0) to (-18,-7).
		double hwidth = width/2;
		double hheight = height/2;
		int nump = 0;
		double default_thick = SharedResources._f2545_;
		// Lines with an unknown keyword or too few fields are skipped.
		while (In.Success) {
			String line2 = In.ReadLine();
			String[] liner = line2.Split(' ');
			if(liner.Length >= 5 && liner[0] == "LINE") {
				double x1 = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y1 = double.Parse(liner[2],nfi) + yofs - hheight;
				double x2 = double.Parse(liner[3],nfi) + xofs - hwidth;
				double y2 = double.Parse(liner[4],nfi) + yofs - hheight;

				PointD p1 = new PointD(x1,y1);
				PointD p2 = new PointD(x2,y2);

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++].AddLine(p1,p2,default_thick,Color.Black,LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(liner.Length >= 5 && liner[0]=="DASHEDLINE") {
				double x1 = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y1 = double.Parse(liner[2],nfi) + yofs - hheight;
				double x2 = double.Parse(liner[3],nfi) + xofs - hwidth;
				double y2 = double.Parse(liner[4],nfi) + yofs - hheight;

				PointD p1 = new PointD(x1,y1);
				PointD p2 = new PointD(x2,y2);

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++].AddLine(p1,p2,default_thick,Color.Black,LineStyle.STY_DASH, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(liner.Length >= 5 && liner[0]=="DOTTEDLINE") {
				double x1 = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y1 = double.Parse(liner[2],nfi) + yofs - hheight;
				double x2 = double.Parse(liner[3],nfi) + xofs - hwidth;
				double y2 = double.Parse(liner[4],nfi) + yofs - hheight;

				PointD p1 = new PointD(x1,y1);
				PointD p2 = new PointD(x2,y2);

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++].AddLine(p1,p2,default_thick,Color.Black,LineStyle.STY_DOT, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(liner.Length >= 5 && liner[0]=="DASHDOTTEDLINE") {
				double x1 = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y1 = double.Parse(liner[2],nfi) + yofs - hheight;
				double x2 = double.Parse(liner[3],nfi) + xofs - hwidth;
				double y2 = double.Parse(liner[4],nfi) + yofs - hheight;

				PointD p1 = new PointD(x1,y1);
				PointD p2 = new PointD(x2,y2);

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++].AddLine(p1,p2,default_thick,Color.Black,LineStyle.STY_DASHDOT, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(liner.Length >= 4 && liner[0]=="CIRCLE") {
				// Circle radii are used as read, without offset or scaling.
				double x1 = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y1 = double.Parse(liner[2],nfi) + yofs - hheight;
				double rad = double.Parse(liner[3],nfi);

				PointD p1 = new PointD(x1,y1);

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++]._f27cb_(p1, rad, default_thick, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
			}
			else if(liner.Length >= 5 && liner[0]=="FILLEDCIRCLE") {
				double x1 = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y1 = double.Parse(liner[2],nfi) + yofs - hheight;
				double rad = double.Parse(liner[3],nfi);

				PointD p1 = new PointD(x1,y1);
				// The fifth field is a packed color used for both outline and fill.
				int col = int.Parse(liner[4]);

				Color colr = _f2ea3_(col);

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				pnts[nump++]._f27cb_(p1, rad, default_thick, colr, colr, LineStyle.STY_STDLINE);
			}
			else if(liner.Length >= 9 && liner[0]=="POLYLINE") {
				double x1 = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y1 = double.Parse(liner[2],nfi) + yofs - hheight;
				double x2 = double.Parse(liner[3],nfi) + xofs - hwidth;
				double y2 = double.Parse(liner[4],nfi) + yofs - hheight;
				double x3 = double.Parse(liner[5],nfi) + xofs - hwidth;
				double y3 = double.Parse(liner[6],nfi) + yofs - hheight;
				double x4 = double.Parse(liner[7],nfi) + xofs - hwidth;
				double y4 = double.Parse(liner[8],nfi) + yofs - hheight;

				PointD p1 = new PointD(x1,y1);
				PointD p2 = new PointD(x2,y2);
				PointD p3 = new PointD(x3,y3);
				PointD p4 = new PointD(x4,y4);
				Color col=Color.Black;

				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				// Equal third and fourth points give a black filled triangle, otherwise a
				// quadrilateral.
				if(FTCompare._f2c54_(p3, p4))
					pnts[nump++]._f27c8_(new PointD[] { p1, p2, p3 }, default_thick, col, col, LineStyle.STY_STDLINE,
						_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
				else pnts[nump++]._f27c8_(new PointD[] { p1, p2, p3, p4 }, default_thick, col, col, LineStyle.STY_STDLINE,
						_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
			}
			else if(liner.Length >= 6 && liner[0]=="ARC") {
				double x = double.Parse(liner[1],nfi) + xofs - hwidth;
				double y = double.Parse(liner[2],nfi) + yofs - hheight;
				double rad = double.Parse(liner[3],nfi);
				double rb = double.Parse(liner[4],nfi);
				double re = double.Parse(liner[5],nfi);

				PointD p = new PointD(x,y);
				pnts[nump] = new FTComponent.ComponentGraphics._c12c_._s23_();
				// The start and end angles of ARC lines are passed on unchanged.
				pnts[nump++]._f27cd_(p, rad, rb, re, default_thick, Color.Black, Color.Transparent, LineStyle.STY_STDLINE,
					_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);				
			}
		}
		In.Close();
		// The component has type NA, its origin at (0,0) and the size from the first line.
		FTComponent fout = new FTComponent(FTObject.ObjectType.NA);
		// The name is the text after the last backslash, extension included; a path without a
		// backslash is kept whole.
		fout._f26c5_ = file.Substring(file.LastIndexOf('\\')+1);
		fout.GraphProps.origin = new PointD(0,0);
		fout.GraphProps.extent = new _s19_(width,height);
		fout.GraphProps._f28ab_(pnts, 0, nump);
		humao.Add(fout);
	}

	return humao;
} // _f17e8_


/* ----------------------------------------------------------------------
	Read in the specified project file at location path. Use Kb as the
	symbol catalog. Read in all circuit files listed in the project; a
	circuit file that can't be found at its given path is searched
	relative to the project directory and then relative to _f1038_.
	The description, user and client of the project are taken over.
	set_progress_val, if given, is called to update a progress bar.
   ----------------------------------------------------------------------*/
public static FTProject _f17eb_(string path, _c1b2_ _f86e_, _c166_ Kb, string _f1038_,
	_c1ca_.SetProgressBarValueDelegate set_progress_val)
{
	// Any error, a missing file or an empty file yields null.
	try
	{
		if (File.Exists(path))	// file does exist, so read it
		{
			// The file is read with the system's default encoding.
			string[] text = File.ReadAllLines(path, System.Text.Encoding.Default);
			if (text.Length > 0)
			{
			string user = null, customer = null, file_description = null;
			ArrayList files = new ArrayList(text.Length);
			// The section header test runs after a line is handled, so a header line seen in the
			// Circuits state is first tried as a file path and then ends reading.
			ProjectSection section = ProjectSection.None;
			foreach(string line in text) {
				string t2 = line;
				// One leading and one trailing double quote are removed.
				if(t2.StartsWith("\"")) t2 = t2.Remove(0,1);		// delete leading "
				if(t2.EndsWith("\"")) t2 = t2.Remove(t2.Length-1);	// delete trailing "
				if(section == ProjectSection.Description) {
					file_description = t2;
					section = ProjectSection.User;
				} else if (section == ProjectSection.User) {
					user = t2;
					section = ProjectSection.Customer;
				} else if (section == ProjectSection.Customer) {
					customer = t2;
					section = ProjectSection.None;
				} else if (section == ProjectSection.Circuits) {
					// An entry that does not exist as given is tried, with leading slashes
					// removed, against the project folder, then as a bare file name in the project
					// folder, and finally against _f1038_; an entry found nowhere is skipped.
					// Example: "\old\c1" in folder P tries P\old\c1, P\c1 and _f1038_\old\c1.
					if(File.Exists(t2)) files.Add(t2);
					else {
						// possibly it is an absolute path in the project file, though the
						// project is no longer on the designated path, so dig to it by
						// relative location
						if (t2.StartsWith("\\") || t2.StartsWith("/")) {
							t2 = t2.TrimStart('\\','/');
						}
						var newdir = Path.Combine(Path.GetDirectoryName(path), t2);
						if(File.Exists(newdir)) files.Add(newdir);
						else {
							newdir = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(t2));
							if (File.Exists(newdir)) files.Add(newdir);
							else {
								if(File.Exists(newdir = Path.Combine(_f1038_, t2))) {
									files.Add(newdir);
								}
							}
						}
					}
				}
				// Any other bracket line ends reading, so only the two known sections are read.
				if(t2 == "[DESCRIPTION]") { section = ProjectSection.Description; continue; }
				else if(t2 == "[CIRCUIT DIAGRAMS]") { section = ProjectSection.Circuits; continue; }
				else if(t2.StartsWith("[")) break;
			}
			// Progress is 0 before the first circuit and nProj*100/count after each one, e.g. with
			// 4 files 0, 25, 50, 75, 100.
			int nProj = 0;
			if(set_progress_val != null) {
				int apel;
				if(files.Count < 1)		// avoid division by zero
					apel = 0;
				else apel = nProj * 100 / files.Count;
				set_progress_val(apel); nProj++;
			}
			// User and Client attributes are added only for non-empty values.
			FTTreeNode co = new FTTreeNode(null);
			co._f2ae9_ = new List<FTComponent.ComponentAttribute>(3);
			if (user != null && user.Length > 0) {
				co._f2ae9_.Add(new FTComponent.ComponentAttribute("User",user,""));
			}
			if (customer != null && customer.Length > 0) {
				co._f2ae9_.Add(new FTComponent.ComponentAttribute("Client",customer,""));
			}
			List<FTCircuit> circuits = new List<FTCircuit>(files.Count);
			foreach(string filename in files) {
				FTCircuit cir;
				// Each resolved file is loaded by the FTCircuit constructor with the catalog Kb.
				if((cir = new FTCircuit(filename,Kb)) != null) circuits.Add(cir);
				if(set_progress_val != null) {
					int apel;
					if(files.Count < 1)		// avoid division by zero
						apel = 0;
					else apel = nProj * 100 / files.Count;
					set_progress_val(apel); nProj++;
				}
			}
			co.Circuits = circuits;
			FTProject d;
			(d = new FTProject(co)).file_name = path;
			// An empty description leaves the project's text unchanged.
			if(file_description != null && file_description.Length > 0) d._f32a9_.text = file_description;
			return d;
			}
		}
	} catch {
		return null;
	}
	return null;
} // _f17eb_


/// <summary>
/// map_str holds eight permutations indexed by table and byte, map_str_i their inverses; both are
/// built by _f17c3_ on first use.
/// </summary>
static byte[,] map_str = null, map_str_i = null;
/// <summary>
/// Code page 1252, used for 8-bit lines and as the fallback for the text encoding in _f2ebd_.
/// </summary>
static Encoding ansi_enc = Encoding.GetEncoding(1252);

/// <summary>
/// Eight key strings; _f17c3_ reads each as 256 three-digit decimal numbers giving one side of the
/// swap pairs for the table with the same index.
/// </summary>
private static string[] key_table_a = new string[8]
  {
	"KEY_TABLE_A_0_PLACEHOLDER",
	"KEY_TABLE_A_1_PLACEHOLDER",
	"KEY_TABLE_A_2_PLACEHOLDER",
	"KEY_TABLE_A_3_PLACEHOLDER",
	"KEY_TABLE_A_4_PLACEHOLDER",
	"KEY_TABLE_A_5_PLACEHOLDER",
	"KEY_TABLE_A_6_PLACEHOLDER",
	"KEY_TABLE_A_7_PLACEHOLDER"
  };

/// <summary>
/// The other side of the swap pairs, read in the same way as key_table_a.
/// </summary>
private static string[] key_table_b = new string[8]
  {
	"KEY_TABLE_B_0_PLACEHOLDER",
	"KEY_TABLE_B_1_PLACEHOLDER",
	"KEY_TABLE_B_2_PLACEHOLDER",
	"KEY_TABLE_B_3_PLACEHOLDER",
	"KEY_TABLE_B_4_PLACEHOLDER",
	"KEY_TABLE_B_5_PLACEHOLDER",
	"KEY_TABLE_B_6_PLACEHOLDER",
	"KEY_TABLE_B_7_PLACEHOLDER"
  };

} // _c1a4_
	#region ftc_compress

	/// <summary>
	/// Serves the bytes of a circuit file to _f2ebd_, plain before a COMPRESS line and through
	/// Decompress2 after it. Instance fields hold the buffers and positions of one file, while the
	/// format fields (is_ftc1, table_size, grammar_bits, xor_byte) are static, so the last
	/// initialization applies to every instance.
	/// </summary>
	class _cbe_
	{
		/// <summary>
		/// These bytes are placed at the start of the dictionary at initialization.
		/// </summary>
		byte[] signature = {
			0x50, 0x52, 0x45, 0x56, 0x49, 0x45, 0x57 }; // signature

		#region private consts

		/// <summary>
		/// The default mask applied to header and data when the first 16-bit word is not 1.
		/// </summary>
		private const int XOR_KEY = 0x9a; // XOR-byte

		/// <summary>
		/// Size of the dictionary array and the largest table size a header may give.
		/// </summary>
		private const int BIG_TABLE_MAX = 0x1000; // big table max
		private const int SMALL_TABLE_MAX = 0x800;	// small table max
		private const int GRAMMAR_MAX = 16;		// grammar max
		private const int GRAMMAR_BITS = 11;		// grammar bit length
		/// <summary>
		/// Size of the input, output and decoded buffers.
		/// </summary>
		private const int BUFF_SIZE = 0x7ff8;

		#endregion private consts

		#region private vars

		/// <summary>
		/// Next write position in the dictionary; it wraps to 0 before the table size is reached.
		/// </summary>
		private int table_fill = 0;
		private int table_start = 0;
		/// <summary>
		/// Negative means the data is stored unpacked and passes straight through; a positive value
		/// marks packed data, where runs up to this length also enter the dictionary.
		/// </summary>
		private short max_repeat = -1;

		private byte[] in_buff;
		private byte[] out_buff;

		/// <summary>
		/// Dictionary of recent output that copy tokens read from.
		/// </summary>
		private byte[] table; // decompression table

		private int aux_pos;
		private int aux_len;
		private byte[] aux_data;

		#endregion private vars

		#region private static vars
		/// <summary>
		/// True for format 1, where a copy length of 2 needs no extra byte; the extended header
		/// clears it.
		/// </summary>
		private static bool is_ftc1 = true;
		private static short table_size = 0x800;
		/// <summary>
		/// Number of low bits in a copy token that hold the dictionary offset; the bits above hold
		/// the length.
		/// </summary>
		private static short grammar_bits = 11; // ld ( table_size )
		/// <summary>
		/// Mask applied to every byte read; 0 leaves bytes unchanged.
		/// </summary>
		private static byte xor_byte = XOR_KEY;
		static StreamWriter log_writer;
		#endregion private static vars

		#region private functions

		/// <summary>
		/// Valid bytes in in_buff and the read position within them.
		/// </summary>
		private int in_count = 0;
		private int i = 0;

		/// <summary>
		/// Decoded bytes waiting in out_buff.
		/// </summary>
		private int buff_bytes = 0;

		private static unsafe void memset ( byte* ptr, byte c, int count )
		{
			// Writes count copies of c; a count of zero or less writes nothing.
			while ( count-- > 0 )
				*ptr++ = c;
		}

		// xor the buffer with the xor byte
		private static unsafe void encrypt_compress_buff ( byte* ptr, int count )
		{
			// Masks count bytes in place; applying it twice restores them.
			while ( count-- > 0 )
				*ptr++ ^= xor_byte;
		}

		// make sure count bytes starting at pos fit into a buffer of the given length
		private static void check_space ( int pos, int count, int length )
		{
			// Throws InvalidDataException unless pos..pos+count-1 lies within the buffer: pos 10,
			// count 5 and length 14 fail because 10 > 9. A count of zero or less always passes.
			if ( count > 0 && ( pos < 0 || pos > length - count ) )
				throw new InvalidDataException ();
		}

		// read from file and perform xor
		private static unsafe int read_in_buff ( byte* ptr, int count, BinaryReader br )
		{
			// Returns how many bytes were read, fewer near the end of the file; the caller must
			// make room for count bytes at ptr.
			byte[] bytes = br.ReadBytes ( count );
			int ret_val = bytes.Length;

			int n = bytes.Length;
			fixed ( byte* p = bytes )
			{
				byte* pt = p;
				while ( n-- > 0 )
					*ptr++ = ( byte ) ( *pt++ ^ xor_byte );
			}

			return ret_val;
		}

		#endregion private functions

		#region ftc_decompress2 (.ftc implementation)
		/// <summary>
		/// The init mode reads the header and first data from buffer and returns 0; _ea7_ returns 0
		/// after initialization; every other mode returns up to in_bytes decoded bytes in buffer, 0
		/// at the end.
		/// </summary>
		public unsafe int Decompress2 ( BinaryReader br, byte[] buffer, int in_bytes, _f17f8_ mode )
		{
			// buffer overflow
			if ( in_bytes > 0x77f8 )
				in_bytes = 0x77f8;

			// Requests are capped at 0x77f8 bytes so that the copy into in_buff below fits into
			// its BUFF_SIZE bytes; format 1 headers are six bytes long.
			int sizeof_header = 6;

			if ( mode == _f17f8_._ea4_ )
			{
				// initialize all the vars
				fixed ( byte* buffer_ptr = buffer )
				{
					// A header shorter than six bytes is completed from the file.
					if ( in_bytes < 6 )
					{
						br.ReadBytes ( 6 - in_bytes ).CopyTo ( buffer, in_bytes );
						in_bytes = 6;
					}

					// A first 16-bit word of 1 marks an unmasked file, so the mask becomes 0;
					// otherwise XOR_KEY is used.
					ushort fileid = *( ( ushort* ) buffer_ptr );
					if ( fileid == 1 )
						xor_byte = 0;
					else
						xor_byte = XOR_KEY;

					encrypt_compress_buff ( buffer_ptr, 6 );
					// After unmasking, a value of 1 means format 1, with the table size at offset
					// 2 and max_repeat at offset 4.
					fileid = *( ( ushort* ) buffer_ptr );
					if ( fileid == 1 )
					{
						is_ftc1 = true;
						table_size = *( ( short* ) ( buffer_ptr + 2 ) );
						max_repeat = *( ( short* ) ( buffer_ptr + 2 + 2 ) );
						// grammar_bits is the base-2 logarithm of the table size, e.g. 0x800 gives
						// 11; unlisted sizes keep 9.
						grammar_bits = 9;
						if ( table_size == 0x80 )
							grammar_bits = 8;
						if ( table_size == 0x400 )
							grammar_bits = 10;
						if ( table_size == 0x800 )
							grammar_bits = 11;
						if ( table_size == 0x1000 )
							grammar_bits = 12;
					}

					// A table size of 0 marks the extended header, whose length is in the
					// max_repeat slot and must be at least 14 bytes. Its remaining bytes are
					// unmasked, then table size, max_repeat, grammar bits and the new mask are
					// read as 16-bit words at offsets 6, 8, 10 and 12.
					if ( table_size == 0 )	// ftc2_fv8k
					{
						sizeof_header = max_repeat;
						is_ftc1 = false;
						if ( sizeof_header < 2 + 12 )
							throw new InvalidDataException ();
						check_space ( 0, sizeof_header, buffer.Length );
						encrypt_compress_buff ( buffer_ptr + 6, sizeof_header - 6 );
						table_size = ( short ) ( ( ushort* ) ( buffer_ptr + 2 + 4 ) )[ 0 ];
						max_repeat = ( short ) ( ( ushort* ) ( buffer_ptr + 2 + 6 ) )[ 0 ];
						grammar_bits = ( short ) ( ( ushort* ) ( buffer_ptr + 2 + 8 ) )[ 0 ];
						xor_byte = ( byte ) ( ( ushort* ) ( buffer_ptr + 2 + 10 ) )[ 0 ];
					}
					// A first word other than 1 marks stored data, read without decoding.
					if ( fileid != 1 )
						max_repeat = -1;

					if ( max_repeat > 0 )
					{
						// Packed data needs a table size from 1 to BIG_TABLE_MAX.
						if ( table_size <= 0 || table_size > BIG_TABLE_MAX )
							throw new InvalidDataException ();

						// load dictionary
						table = new byte[ BIG_TABLE_MAX ];
						// The dictionary is preloaded with the signature, and filling continues
						// after it.
						signature.CopyTo ( table, 0 );
						table_fill = signature.Length;

						in_buff = new byte[ BUFF_SIZE ];
						out_buff = new byte[ BUFF_SIZE ];
						buff_bytes = 0;

						in_count = 0;
						i = 0;

						if ( in_bytes > sizeof_header && buffer != null )
							fixed ( byte* in_ptr = in_buff )
							{
								// Data bytes that arrived with the header are moved to in_buff and
								// unmasked, ready for the first decode call.
								System.Buffer.BlockCopy ( buffer, sizeof_header, in_buff, 0, in_count = in_bytes - sizeof_header );
								encrypt_compress_buff ( in_ptr, in_count );
							}
					}
				}
				return 0;
			}

			// Stored data is read straight from the file into buffer, without unmasking.
			if ( max_repeat < 0 )
			{
				if ( br == null || buffer == null )
					return 0;
				byte[] bytes = br.ReadBytes ( in_bytes );
				bytes.CopyTo ( buffer, 0 );
				return bytes.Length;
			}

			if ( mode == _f17f8_._ea7_ )
				return 0;

			fixed ( byte* in_ptr = in_buff )
			{
				fixed ( byte* out_ptr = out_buff )
				{
					fixed ( byte* table_ptr = table )
					{
							while ( true )
							{
							// When all input is used, up to half the request is read afresh from
							// position 0; at the end of the file the pending output is returned
							// once, and 0 after that.
							if ( i >= in_count )
							{
								in_count = read_in_buff ( in_ptr, in_bytes / 2, br );

								i = 0;

								if ( in_count == 0 )
								{
									if ( buff_bytes > 0 )
									{
										in_bytes = buff_bytes;
										buff_bytes = 0;
										System.Buffer.BlockCopy ( out_buff, 0, buffer, 0, in_bytes );

										return in_bytes;
									}
									else
									{
										return 0;
									}
								}
							} //if

							while ( i < in_count )
							{
								// When more than one request is pending, exactly in_bytes go out
								// and the rest moves to the front of out_buff.
								if ( buff_bytes > in_bytes )
									// buffer's full
								{
									System.Buffer.BlockCopy ( out_buff, 0, buffer, 0, in_bytes );
									buff_bytes -= in_bytes;
									System.Buffer.BlockCopy ( out_buff, in_bytes, out_buff, 0, buff_bytes );
									return in_bytes;
								}

								byte c = in_buff[ i ];
								// fill buffer if necessary (unlikely!)
								// in_buff length must be greater than 2
								if ( ( in_count - i ) < 2 )
								{
									// A token needs at least two bytes, so one more byte is
									// fetched when only one is left.
									check_space ( in_count, 1, in_buff.Length );
									read_in_buff ( in_ptr + in_count, 1, br );
									in_count++;
								}

								// A set high bit marks a literal run: the low seven bits give c,
								// and the next c bytes go to both the output and the dictionary.
								if ( ( c & 0x80 ) > 0 )
								{ // not store
									int m = 0;
									c -= 0x80;

									// The whole run and its lead byte must be in in_buff, so
									// missing bytes are fetched first.
									if ( ( in_count - i ) < ( c + 1 ) )
									{
										check_space ( in_count, c - ( in_count - i ) + 1, in_buff.Length );
										read_in_buff ( in_ptr + in_count, c - ( in_count - i ) + 1, br );
									}

									// Fills the dictionary up to one byte short of its size, then
									// wraps: with fill 2040, size 2048 and c 10, seven bytes go to
									// 2040 to 2046 and the other three to 0 to 2, leaving fill at
									// 3.
									while ( ( table_fill + c ) >= table_size )
									{
										m = table_size - table_fill - 1;
										if ( m > 0 )
										{
											System.Buffer.BlockCopy ( in_buff, i + 1, table, table_fill, m );
											System.Buffer.BlockCopy ( in_buff, i + 1, out_buff, buff_bytes, m );
											buff_bytes += m;
										}
										table_fill = 0;
										c -= ( byte ) m;
										i += m;
									}

									if ( c > 0 )
									{
										System.Buffer.BlockCopy ( in_buff, i + 1, table, table_fill, c );
										System.Buffer.BlockCopy ( in_buff, i + 1, out_buff, buff_bytes, c );
										buff_bytes += c;
									}

									table_fill += c;

									// The lead byte and the c literal bytes are consumed.
									i += c + 1;
									continue;
								}
								// ~(store)

								ushort val = ( ushort ) ( ( in_buff[ i + 0 ] << 8 ) + in_buff[ i + 1 ] );

								// A copy token is a big-endian 16-bit value whose bits above
								// grammar_bits, plus 1, give the length; e.g. with 11 bits, bytes
								// 0x18 0x10 give 6160, length 4 and offset 16.
								c = ( byte ) ( ( val >> grammar_bits ) + 1 );

								// The low bits are the dictionary offset, or the repeat count for
								// a run.
								ushort actual = ( ushort ) ( val & ( table_size - 1 ) );

								// Length 1 marks a run: the third byte is written actual times,
								// e.g. bytes 0x00 0x05 0x07 give five copies of 7, consuming three
								// bytes.
								if ( c == 1 )
								{
									if ( ( in_count - i ) < ( 1 + 2 ) )
									{
										check_space ( in_count, 3 - ( in_count - i ), in_buff.Length );
										read_in_buff ( in_ptr + in_count, 3 - ( in_count - i ), br );
									}

									// Runs up to max_repeat are also copied into the dictionary if
									// they fit before its end; longer ones are not.
									if ( actual <= max_repeat )
									{
										if ( ( table_fill + actual ) < table_size )
										{
											memset ( table_ptr + table_fill, in_buff[ i + 2 ], actual );
											table_fill += actual;
										}
									}

									check_space ( buff_bytes, actual, out_buff.Length );
									memset ( out_ptr + buff_bytes, ( byte ) in_buff[ i + 2 ], actual );
									buff_bytes += actual;

									i += 1 + 2;
								}
								else
								{
									if ( ( in_count - i ) < ( 1 + 1 ) )
									{
										check_space ( in_count, 1, in_buff.Length );
										read_in_buff ( in_ptr + in_count, 1, br );
									}

									// In formats other than 1, length 2 means the real length is
									// in the byte after the token, so such a token uses three
									// bytes in all.
									if ( c == 2 && !is_ftc1 )
									{
										if ( ( in_count - i ) < ( 1 + 2 ) )
										{
											check_space ( in_count, 1, in_buff.Length );
											read_in_buff ( in_ptr + in_count, 1, br );
										}
										c = in_buff[ ++i + 1 ];
									}


									// Copies c dictionary bytes from the offset to the output,
									// then appends them to the dictionary, wrapping to 0 first if
									// c + 1 bytes would reach the table size.
									System.Buffer.BlockCopy ( table, actual, out_buff, buff_bytes, c );
									buff_bytes += c;

									if ( ( table_fill + c + 1 ) >= table_size )
									{
										table_fill = 0;
									}
									System.Buffer.BlockCopy ( table, actual, table, table_fill, c );
									table_fill += c;

									i += 1 + 1;
								}
							} //i
						} //while
					}
				}
			}
		} //decompress2

		#endregion ftc_decompress2 (.ftc implementation)

		#region BReadFile (what _f2ebd_ reads through)
		/// <summary>
		/// Set once a COMPRESS line was met; from then on bytes come through Decompress2.
		/// </summary>
		private bool compressed;
		/// <summary>
		/// Holds decoded bytes, or after a COMPRESS line on stored data, the plain bytes that
		/// followed the header.
		/// </summary>
		private byte[] dec_buff;
		private int dec_pos, dec_len;

		// Reads from the circuit file: with line set, one text line up to '\n' ('\r' dropped, a 0
		// put after it); otherwise count bytes. Returns the bytes taken from the file, 0 at its end.
		// A null buffer starts the compressed part after "COMPRESS": from then on the bytes come
		// through Decompress2.
		public int BReadFile ( byte[] buffer, int count, BinaryReader br, bool line )
		{
			// A null buffer starts the compressed part: up to 0x4000 bytes are read as header and
			// first data. For stored data the bytes after the six-byte header are queued in
			// dec_buff, since Decompress2 does not return them.
			if ( buffer == null )
			{
				byte[] head = br.ReadBytes ( 0x4000 );
				dec_buff = new byte[ BUFF_SIZE ];
				dec_pos = dec_len = 0;
				Decompress2 ( br, head, head.Length, _f17f8_._ea4_ );
				compressed = true;
				if ( max_repeat < 0 && head.Length > 6 )
				{
					// not packed: the bytes after the header are plain data
					dec_len = head.Length - 6;
					System.Buffer.BlockCopy ( head, 6, dec_buff, 0, dec_len );
				}
				return 0;
			}
			int n = 0, len = 0;
			// count limits the bytes taken, carriage returns and line feed included.
			while ( n < count )
			{
				int b = next_byte ( br );
				if ( b < 0 )
					break;
				n++;
				// In line mode a line feed ends the line and is not stored, and carriage returns
				// are dropped: "AB\r\n" gives "AB" followed by a zero byte and returns 4.
				if ( line && b == '\n' )
					break;
				if ( !line || b != '\r' )
					buffer[ len++ ] = ( byte ) b;
			}
			// The terminating zero is written only if it fits into the buffer.
			if ( line && len < buffer.Length )
				buffer[ len ] = 0;
			return n;
		}

		/// <summary>
		/// Returns the next byte or -1 at the end: queued bytes first, then the file directly
		/// before compression starts, otherwise up to 0x4000 freshly decoded bytes.
		/// </summary>
		private int next_byte ( BinaryReader br )
		{
			if ( dec_pos < dec_len )
				return dec_buff[ dec_pos++ ];
			if ( !compressed )
				return br.BaseStream.Position < br.BaseStream.Length ? br.ReadByte () : -1;
			dec_pos = 0;
			dec_len = Decompress2 ( br, dec_buff, 0x4000, _f17f8_._ea5_ );
			return dec_len > 0 ? dec_buff[ dec_pos++ ] : -1;
		}
		#endregion BReadFile

		/// <summary>
		/// Decompress2 modes: _ea4_ initializes from the header, _ea5_ decodes the next bytes and
		/// _ea7_ returns 0 after initialization.
		/// </summary>
		public enum _f17f8_
		{
			_ea4_ = 0,
			_ea5_ = 1,
			_ea6_ = 2,
			_ea7_ = 3,
		}
	}

	#endregion ftc_compress
} // GalriVia namespace
