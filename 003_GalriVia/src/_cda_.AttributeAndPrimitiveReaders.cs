/*
 * Reads a drawing-and-component description from the XML reader `input`, turning attribute strings
 * into typed values and child elements into graphics, junctions, devices, cables, wires and
 * component data. Each attribute reader returns the caller's default when the attribute is absent,
 * and most also do so when its text does not parse or match. The element readers loop on
 * `input.Read()`, dispatch known element names, hand any other element to `_f1b6a_`, and stop at
 * the first EndElement. `_f1b04_` drives `_f1b03_`, which creates a layer and passes it to
 * `_f1af7_`; that method buffers shapes in the shared field `_f1aae_` and flushes them into the
 * layer at the end tag. Cross references found on the way are appended to caller-supplied lists
 * rather than resolved here.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Diagnostics;
using System.Collections;

//--------------------------------------------------------------------------------------------------

namespace GalriVia
{
//--------------------------------------------------------------------------------------------------

// class _cda_

public partial class _cda_
{

// Internal Functions

private _f10fd_ _f1ae8_(string internal_name, _f10fd_ default_value)
{
	// GetAttribute yields null only when the attribute is absent, so a present but empty value is
	// still passed to `_cc3_._f187b_` rather than replaced by the default.
	string value = input.GetAttribute(internal_name);
	return (value != null)?_cc3_._f187b_(value):default_value;
}

//--------------------------------------------------------------------------------------------------

private _f17b6_ _f1ae9_(string internal_name, _f17b6_ default_value)
{
	string value = input.GetAttribute(internal_name);
	if(value != null)
	{
		// Matching is exact and case-sensitive; any unmatched text, including a different letter
		// case, falls through to default_value.
		if(value == _cda_._f195a_) return _f17b6_.CAP_NONE;	
		else if(value == _cda_._f195d_) return _f17b6_.CAP_ARROW1;	
		else if(value == _cda_._f195e_) return _f17b6_.CAP_ARROW2;	
		else if(value == _cda_._f195f_) return _f17b6_.CAP_ARROW3;	
		else if(value == _cda_._f1960_) return _f17b6_.CAP_BLIND_PLUG0;	
		else if(value == _cda_._f1961_) return _f17b6_.CAP_BLIND_PLUG1;	
		else if(value == _cda_._f1962_) return _f17b6_.CAP_BLIND_PLUG2;	
	}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private FTComponent._c87_._f13f0_ _f1aea_(string internal_name, FTComponent._c87_._f13f0_ default_value)
{
	string value = input.GetAttribute(internal_name);
	if(value != null)
	{
		// Same exact-match scheme as the cap reader: one of three constants maps to an enum value,
		// and anything else gives default_value.
		if(value == _cda_._f1a6d_) return FTComponent._c87_._f13f0_.Foreground;
		if(value == _cda_._f1a6f_) return FTComponent._c87_._f13f0_.Symbols;
		if(value == _cda_._f1a6e_) return FTComponent._c87_._f13f0_.Background;
	}
	return default_value;
}

//--------------------------------------------------------------------------------------------------
// hex values are used, too

private int _f1aeb_(string internal_name, int default_value)
{
	string value = input.GetAttribute(internal_name);
	try
	{
		if(value != null)
		{
			// A leading "#" switches to hexadecimal: "#FF" and "255" both give 255, and
			// "#FFFFFFFF" gives -1 because an eight-digit hex value fills all 32 bits. Overflow,
			// stray characters or an empty string throw and are swallowed, returning
			// default_value.
			int number = value.StartsWith("#")?int.Parse(value.Substring(1),NumberStyles.HexNumber):int.Parse(value);
			return number;
		}
	}
	catch
	{}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private int[] _f1aec_(string internal_name, int[] default_value)
{
	string value = input.GetAttribute(internal_name);
	try
	{
		if(value != null)
		{
			// Splits on spaces and tabs with empty entries dropped, so "1  2\t3" gives {1,2,3}; a
			// whitespace-only value gives no entries and falls back to default_value.
			string[] values = value.Split(" \t".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
			if(values.Length > 0)
			{
				int[] intvalues = new int[values.Length];
				for(int i = 0; i < values.Length; i++)
				{
					// One unparsable token throws out of the loop, so the whole default is
					// returned, never a partly filled array.
					intvalues[i] = int.Parse(values[i]);
				}
				return intvalues;
			}
		}
	}
	catch
	{}
	return default_value;
}

//--------------------------------------------------------------------------------------------------
// hex values are used, too

private long _f1aed_(string internal_name, long default_value)
{
	string value = input.GetAttribute(internal_name);
	try
	{
		if(value != null)
		{
			// Same "#" hex rule as the int reader, widened to 64 bits: "#FFFFFFFFFFFFFFFF" gives
			// -1.
			long number = value.StartsWith("#")?long.Parse(value.Substring(1),NumberStyles.HexNumber):long.Parse(value);
			return number;
		}
	}
	catch
	{}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private long[] _f1aee_(string internal_name, long[] default_value)
{
	string value = input.GetAttribute(internal_name);
	try
	{
		if(value != null)
		{
			// Same splitting and all-or-nothing parsing as the int-array reader, with long
			// elements.
			string[] values = value.Split(" \t".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
			if(values.Length > 0)
			{
				long[] longvalues = new long[values.Length];
				for(int i = 0; i < values.Length; i++)
				{
					longvalues[i] = long.Parse(values[i]);
				}
				return longvalues;
			}
		}
	}
	catch
	{}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private _f179e_ _f1aef_(string internal_name, _f179e_ default_value)
{
	string value = input.GetAttribute(internal_name);
	if(value != null)
	{
		// Upper-casing makes "ne" and "NE" equivalent.
		value = value.ToUpper();
		try
		{
			// The two-letter combinations are tested first and by containment, so "EN" or
			// "NORTHEAST" also gives `_e99_`; single letters need an exact match, so "NORTH" falls
			// through to default_value.
			if(value.Contains("N") && value.Contains("E")) return _f179e_._e99_;
			if(value.Contains("N") && value.Contains("W")) return _f179e_._e9a_;
			if(value.Contains("S") && value.Contains("E")) return _f179e_._e9b_;
			if(value.Contains("S") && value.Contains("W")) return _f179e_._e9c_;
			if(value == "N") return _f179e_.N;
			if(value == "E") return _f179e_.E;	
			if(value == "S") return _f179e_.S;	
			if(value == "W") return _f179e_.W;
		}
		catch
		{}
	}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private bool _f1af0_(string internal_name, bool default_value)
{
	string value = input.GetAttribute(internal_name);
	if(value != null)
	{
		// Any present value other than `_f193c_` (compared case-insensitively) returns false, not
		// default_value; the default applies only when the attribute is absent.
		try{ return value.ToLowerInvariant() == _cda_._f193c_.ToLowerInvariant();}catch{}
	}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private System.Drawing.Color _f1af1_(string internal_name, System.Drawing.Color default_value)
{
	string value = input.GetAttribute(internal_name);
	try
	{
		if(value != null)
		{
			// The value is taken as a 32-bit ARGB number with alpha in the top byte, so
			// "#FFFF0000" gives opaque red; the "#" hex rule matches the integer reader.
			int rgb = (value.StartsWith("#"))?int.Parse(value.Substring(1),NumberStyles.HexNumber):int.Parse(value);
			return Color.FromArgb(rgb);
		}
	}
	catch
	{}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private FTComponent._c87_._f13ee_ _f1af2_(string internal_name, FTComponent._c87_._f13ee_ default_value)
{
	string value = input.GetAttribute(internal_name);
	if(value != null)
	{
		// `_f194a_` is the same constant that the vertical reader maps to its own Center value.
		if(value == _cda_._f1949_) return FTComponent._c87_._f13ee_.Left;
		else if(value == _cda_._f194a_) return FTComponent._c87_._f13ee_.Center;
		else if(value == _cda_._f194b_) return FTComponent._c87_._f13ee_.Right;
	}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private FTComponent._c87_._f13ef_ _f1af3_(string internal_name, FTComponent._c87_._f13ef_ default_value)
{
	string value = input.GetAttribute(internal_name);
	if(value != null)
	{
		if(value == _cda_._f194c_) return FTComponent._c87_._f13ef_.Top;
		else if(value == _cda_._f194a_) return FTComponent._c87_._f13ef_.Center;
		else if(value == _cda_._f194d_) return FTComponent._c87_._f13ef_.Baseline;
		else if(value == _cda_._f194e_) return FTComponent._c87_._f13ef_.Bottom;
	}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

private FontStyle _f1af4_(string internal_name, FontStyle default_value)
{
	string value = input.GetAttribute(internal_name);
	if(value != null)
	{
		FontStyle fontstyle = FontStyle.Regular;
		// The separators allow lists such as "bold, italic"; the empty tokens between adjacent
		// separators match no constant and are harmless.
		string[] values = value.Split(new char[] {',', ';', ' ', '.', ':', '\t'});
	
		foreach(string str in values)
		{
			// Flags are OR-ed onto Regular, so repeats do not change the result and "bold, italic"
			// gives Bold|Italic; a present attribute with no recognised token yields Regular, not
			// default_value.
			if(str == _cda_._f1943_) fontstyle |= FontStyle.Bold;
			if(str == _cda_._f1944_) fontstyle |= FontStyle.Italic;
			if(str == _cda_._f1945_) fontstyle |= FontStyle.Strikeout;
			if(str == _cda_._f1946_) fontstyle |= FontStyle.Underline;
		}
		return fontstyle;
	}
	return default_value;
}

//--------------------------------------------------------------------------------------------------

// Binary data (base64 or binhex) is read from the current position

private byte[] _f1af6_()
{
	// Binary 
	try
	{
		byte[] binary_data = null;
		// The declared byte count may also be given in "#" hex; zero, negative or missing means no
		// data and a null result.
		int length = _f1aeb_(_cda_._f1a57_,0);
		if(length > 0)
		{
			// The encoding attribute defaults to `_f1a58_`, read as base64; `_f1a59_` selects
			// binhex, and any other value yields null.
			string type = _f1ae0_(_cda_._f1992_,_cda_._f1a58_);
			if(type == _cda_._f1a58_)
			{
				binary_data = _ReadElementBinary(length,true);
			}
			else if(type == _cda_._f1a59_)
			{
				binary_data = _ReadElementBinary(length,false);
			}
			else
				binary_data = null;
		}
		return binary_data;
	}
	catch
	{
	}
	// Reached only when a reader call threw, so callers see null for both missing and broken data.
	return null;
}

//--------------------------------------------------------------------------------------------------

// Reads up to <length> bytes of element content; the buffer grows with the data actually present

private byte[] _ReadElementBinary(int length, bool base64)
{
	using(System.IO.MemoryStream stream = new System.IO.MemoryStream())
	{
		byte[] buffer = new byte[4096];
		int read;
		do
		{
			// The cast to long lets Math.Min compare with stream.Length; the result never exceeds
			// 4096. For length 10000 the chunks requested are 4096, 4096 and then 1808, so reading
			// never runs past the declared size.
			int count = (int)Math.Min((long)buffer.Length, length - stream.Length);
			read = base64 ? input.ReadElementContentAsBase64(buffer,0,count) : input.ReadElementContentAsBinHex(buffer,0,count);
			if(read > 0)
				stream.Write(buffer,0,read);
		}
		while(read > 0 && stream.Length < length);
		// If the content runs out early the reader returns 0 and the loop ends short; fewer bytes
		// than length gives null instead of a truncated array.
		return (stream.Length == length) ? stream.ToArray() : null;
	}
}

//--------------------------------------------------------------------------------------------------

private bool _f1af7_(FTComponent._c87_ graphics, FTComponent._c87_._c89_ new_layer, List<_cda_._s32_> junction_references, Dictionary<string,string> symbol_fields)
{
	// Maps a multiple-lines item's name to its position in `_f1aae_`, so junctions can be linked
	// to it after the whole layer has been read.
	Hashtable name_dict = new Hashtable();
	// `_f1aae_` is a shared buffer; clearing it first keeps elements of a previous layer out of
	// this one.
	_f1aae_.Clear();
	
	while(input.Read())
	{
		if(input.NodeType == System.Xml.XmlNodeType.Element)
		{
			// A fresh element is made for every XML element, and it is kept further down only if
			// the branch gave it a shape other than `_c7c_.Shape.Null`.
			FTComponent._c87_._c89_._s1f_ graphicselement = new FTComponent._c87_._c89_._s1f_();

if(input.Name == _cda_._f1963_)
{
// <line>	

	// Defaults
	double thickness = _cda_._f102f_;
	Color color = Color.Black;
	LineStyle linestyle = LineStyle.STY_STDLINE;
	_f17b6_ startcap = _f17b6_.CAP_NONE;
	_f17b6_ endcap = _f17b6_.CAP_NONE;

	if(input.HasAttributes)
	{
		thickness = _f1ada_(_cda_._f1969_, thickness);
		// Attributes override the defaults set above.
		color = _f1af1_(_cda_._f196a_, Color.Black);
		linestyle = _f1ae4_(_cda_._f196c_, LineStyle.STY_STDLINE);
		startcap = _f1ae9_(_cda_._f196d_, _f17b6_.CAP_NONE);
		endcap =  _f1ae9_(_cda_._f196e_, _f17b6_.CAP_NONE);
	}
	
	if(!input.IsEmptyElement)
	{
		// Read line segments
		int number_of_points = 4;
		if(number_of_points > 0)
		{
			int length = number_of_points*2*4;
			byte[] binary_data = new byte[length];
			// Exactly 32 bytes (4 values × 2 × 4) of binhex content must arrive; otherwise the
			// line is dropped without a message.
			if(input.ReadElementContentAsBinHex(binary_data,0,length) == length)
			{
				// x1, x2, y1, y2
				double x1,x2,y1,y2;
				double[] coordinates = _f1b7c_(binary_data,number_of_points,0);
				x1 = coordinates[0];
				x2 = coordinates[1];
				y1 = coordinates[2];
				y2 = coordinates[3];
				
				// The segment is skipped only when `_cc1_._f1854_` holds for both the x pair and
				// the y pair.
				if((!_cc1_._f1854_(x1,x2) || !_cc1_._f1854_(y1,y2)))
					graphicselement.AddLine(x1,y1,x2,y2,thickness,color,linestyle,startcap,endcap);
			}
		}
	}
	else if(input.HasAttributes)
	{
		// Simple line segment
		PointD start = _f1add_(_cda_._f1965_,0,_cda_._f1966_,0);
		// The end point defaults to the start point, so an element that gives only a start takes
		// start as end and then meets the skip test below.
		PointD end = _f1add_(_cda_._f1967_,start.X,_cda_._f1968_,start.Y);
		
		if(!_cc1_._f1854_(start,end))
			graphicselement.AddLine(start,end,thickness,color,linestyle,startcap,endcap);
	}
}
else if(input.Name == _cda_._f196f_ && input.HasAttributes)
{
// <rectangle>

	// Variables
	PointD point1 = _f1add_(_cda_._f1965_,0,_cda_._f1966_,0);
	// The shape is added only when `_cc1_._f1855_` is false for both width and height.
	_sd_ rext = _f1ade_(_cda_._f1970_,0,_cda_._f1971_,0);

	// Check values
	if(!_cc1_._f1855_(rext.Width) && !_cc1_._f1855_(rext.Height))
		graphicselement._f145e_(point1,rext,_f1ada_(_cda_._f1969_,_cda_._f102f_),_f1af1_(_cda_._f196a_,Color.Black),_f1af1_(_cda_._f1972_,Color.Transparent),_f1ae4_(_cda_._f196c_,LineStyle.STY_STDLINE));
}
else if(input.Name == _cda_._f19b5_ && input.HasAttributes)
{
// <text>

	// Variables

	PointD position = _f1add_(_cda_._f1965_,0,_cda_._f1966_,0);

	_sd_  extent = _f1ade_(_cda_._f1970_,0,_cda_._f1971_,0);

	// Check values
	if(!_cc1_._f1855_(extent.Width) && !_cc1_._f1855_(extent.Height))
	{

		// Text
		bool translate = true;
        // Literal text is marked for translation; text taken from symbol_fields via fidref is used
        // as is.
        string text = _f1ae0_(_cda_._f19b6_, "");
		if(text.Length < 1)
		{
			// If "fidref" is used and "symbol_fields" is available, translate that fidref
			translate = false;
			string fidref = _f1ae0_(_cda_._f1a54_, "");
			// ContainsKey guards the lookup, so an unknown fidref leaves text empty and no text
			// element is added.
			if(symbol_fields != null && fidref.Length > 0 && symbol_fields.ContainsKey(fidref))
				text = symbol_fields[fidref];
		}
		if(text.Length > 0)
			graphicselement._f145f_(text,position,extent,translate);

	}
}
else if(input.Name == _cda_._f1975_ && input.HasAttributes)
{
// <circle>

	// Variables
	PointD cp = _f1add_(_cda_._f1977_,0, _cda_._f1978_,0);
	// The radius is read from an attribute literally named "r".
	double r = _f1ada_("r",0);

	// Check values
	if(!_cc1_._f1855_(r))
		graphicselement._f1460_(cp,r,_f1ada_(_cda_._f1969_,_cda_._f102f_),
		 	   _f1af1_(_cda_._f196a_,Color.Black),
		 	   _f1af1_(_cda_._f1972_,Color.Transparent),
		 	   _f1ae4_(_cda_._f196c_,LineStyle.STY_STDLINE));
}
else if(input.Name == _cda_._f197a_ && input.HasAttributes)
{
// <arc>

	// Variables
	PointD cp = _f1add_(_cda_._f1977_,0, _cda_._f1978_,0);
	double r = _f1ada_("r",0);
	// Angles above 360 are reduced step by step (725 → 365 → 5); negative values and exactly 360
	// are left unchanged.
	double sa = _f1ada_(_cda_._f197b_, 0);		// StartAngle
	double ea = _f1ada_(_cda_._f197c_, 0);		// EndAngle
	while(sa > 360) sa -= 360;
	while(ea > 360) ea -= 360;
	
	// Check values
	if(!_cc1_._f1855_(r) && !_cc1_._f1854_(sa,ea))
		graphicselement._f1462_(cp,r,sa,ea,
			   _f1ada_(_cda_._f1969_,_cda_._f102f_),
			   _f1af1_(_cda_._f196a_,Color.Black),
			   _f1af1_(_cda_._f1972_,Color.Transparent),
			   _f1ae4_(_cda_._f196c_,LineStyle.STY_STDLINE),
			   _f1ae9_(_cda_._f196d_,_f17b6_.CAP_NONE),
			   _f1ae9_(_cda_._f196e_,_f17b6_.CAP_NONE));

}
else if(input.Name == _cda_._f197d_ && input.HasAttributes)
{
// <ellipse>

	// Variables
	PointD cp = _f1add_(_cda_._f1977_,0, _cda_._f1978_,0);
	// The `_f1980_` attribute passed below is the same one the multiple-lines branch reads as its
	// angle.
	double rx = _f1ada_(_cda_._f197e_,0);
	double ry = _f1ada_(_cda_._f197f_,0);

	// Check values
	if(!_cc1_._f1855_(rx) && !_cc1_._f1855_(ry))
		graphicselement._f1461_(cp,rx,ry,_f1ada_(_cda_._f1980_,0),_f1ada_(_cda_._f1969_,_cda_._f102f_),
		       _f1af1_(_cda_._f196a_,Color.Black),
		       _f1af1_(_cda_._f1972_,Color.Transparent),
		       _f1ae4_(_cda_._f196c_,LineStyle.STY_STDLINE));
}
else if(input.Name == _cda_._f1981_ && input.HasAttributes)
{
// <elliptical_arc>


	// Variables
	PointD cp = _f1add_(_cda_._f1977_,0,_cda_._f1978_,0);
	double rx = _f1ada_(_cda_._f197e_,0);
	double ry = _f1ada_(_cda_._f197f_,0);
	// Same angle reduction as the arc branch.
	double sa = _f1ada_(_cda_._f197b_, 0); // StartAngle
	double ea = _f1ada_(_cda_._f197c_, 0); // EndAngle
	while(sa > 360) sa -= 360;
	while(ea > 360) ea -= 360;

	// Check values
	if(!_cc1_._f1855_(rx) && !_cc1_._f1855_(ry) && !_cc1_._f1854_(sa,ea))
		graphicselement._f1463_(cp,rx,ry,sa,ea,_f1ada_(_cda_._f1980_,0),_f1ada_(_cda_._f1969_,_cda_._f102f_),
		               _f1af1_(_cda_._f196a_,Color.Black),
		               _f1af1_(_cda_._f1972_,Color.Transparent),
		               _f1ae4_(_cda_._f196c_,LineStyle.STY_STDLINE),
		               _f1ae9_(_cda_._f196d_,_f17b6_.CAP_NONE),
		               _f1ae9_(_cda_._f196e_,_f17b6_.CAP_NONE));

}
else if(input.Name == _cda_._f1982_ && input.HasAttributes)
{
// <multiple_points>

	// Defaults
	double thickness = _cda_._f102f_;
	Color color = Color.Black;
	Color fillcolor = Color.Transparent;
	LineStyle linestyle = LineStyle.STY_STDLINE;
	_f17b6_ startcap = _f17b6_.CAP_NONE;
	_f17b6_ endcap = _f17b6_.CAP_NONE;

	if(input.HasAttributes)
	{
		thickness = _f1ada_(_cda_._f1969_, thickness);
		color = _f1af1_(_cda_._f196a_, Color.Black);
		fillcolor = _f1af1_(_cda_._f1972_, Color.Transparent);
		linestyle = _f1ae4_(_cda_._f196c_, LineStyle.STY_STDLINE);
		startcap = _f1ae9_(_cda_._f196d_, _f17b6_.CAP_NONE);
		endcap =  _f1ae9_(_cda_._f196e_, _f17b6_.CAP_NONE);
	}
	
	if(!input.IsEmptyElement)
	{
		// Read line segments
		int number_of_points = _f1aeb_(_cda_._f19fc_,0);
		if(number_of_points > 0 && number_of_points <= int.MaxValue/(2*8))
		{
			int length = number_of_points*2*8;
			byte[] binary_data = _ReadElementBinary(length,false);
			if(binary_data != null)
			{
				// Points (x,y)
				double[] xcoord = _f1b7c_(binary_data,number_of_points,0);
				double[] ycoord = _f1b7c_(binary_data,number_of_points,number_of_points);
				// One point is never drawn; two points are drawn only if `_cc1_._f1854_` fails for
				// the x pair or the y pair.
				if(number_of_points > 2 || (number_of_points == 2 && (!_cc1_._f1854_(xcoord[0],xcoord[1]) || !_cc1_._f1854_(ycoord[0],ycoord[1]))))
					graphicselement._f145d_(xcoord,ycoord,thickness,color,fillcolor,linestyle,startcap,endcap);
			}
		}
	}
	else
	{
		// Points
		string points_string = _f1ae0_(_cda_._f1983_,"");
		// The attribute form is "x,y x,y ..."; splitting on single spaces means a double space
		// yields an empty token, which has no comma and leaves its slot unassigned.
		string[] points_array = points_string.Split(' ');
		int count = points_array.Length;

		// At least two points should be available
		if(count > 1)
		{
	        try
			{
				// Points (x,y)
				PointD[] points = new PointD[count];
				for(int i = 0; i < count; i++)
				{
					string[] xy = points_array[i].Split(',');
					if(xy.Length == 2)
					{
						// Numbers are parsed with the format provider `_cda_._f40_`; any failure
						// jumps to the catch, logs an error and adds nothing.
						points[i].X = double.Parse(xy[0],_cda_._f40_);
						points[i].Y = double.Parse(xy[1],_cda_._f40_);
					}
				}

				if(count > 2 || !_cc1_._f1854_(points[0],points[1]))
					graphicselement._f145d_(points,thickness,color,fillcolor,linestyle,startcap,endcap);
			}
			catch
			{
				_cc4_.Error("Parse error: points");
			}
		}
	}
}
else if(input.Name == _cda_._f1976_ && input.HasAttributes)
{
// <fill>
	graphicselement._f1464_(_f1add_(_cda_._f1965_,0,_cda_._f1966_,0),_f1af1_(_cda_._f196a_,Color.Black),_f1ae0_(_cda_._f1a09_,null));
}
else if(input.Name == _cda_._f1984_ && input.HasAttributes)
{
// <multiple_lines>

	// Start
	try
	{
		// Store pair in <name_dict>
		string name = _f1ae0_(_cda_._f19ce_,"");
		// Hashtable.Add throws on a repeated name; the catch swallows it, so the first item with
		// that name keeps its entry.
		if(name.Length > 0)
		{
			// The current buffer count is the position this item will take in `_f1aae_` if it is
			// added.
			int index = _f1aae_.Count;
			name_dict.Add(name,index);
		}
	}
	catch
	{
	}

	// Variables
	PointD position = _f1add_(_cda_._f1965_,0, _cda_._f1966_,0);

	// Text
	string text = _f1ae0_(_f1986_,_f1987_);

	// Font style
	FontStyle default_font_style = FontStyle.Regular;
	// The font style comes from `_f196c_`, the same attribute the shape branches read as line
	// style.
	FontStyle font_style = _f1af4_(_cda_._f196c_,default_font_style);
	
	// Size
	double font_size = _f1ada_(_cda_._f1971_,10);
	
	// Align
	FTComponent._c87_._f13ee_ align_x = _f1af2_(_cda_._f1988_,FTComponent._c87_._f13ee_.Left);
	FTComponent._c87_._f13ef_ align_y = _f1af3_(_cda_._f1989_,FTComponent._c87_._f13ef_.Center);

	// Angle
	double angle = _f1ada_(_cda_._f1980_,0);
	
	// Aspect
	double aspect = _f1ada_(_cda_._f198a_,1);
	
	// Color and paintStyle
	Color color = _f1af1_(_cda_._f196a_,Color.Black);
	
	// Text background (fillcolor)
	Color background_color = _f1af1_(_cda_._f1972_,Color.Transparent);

	// The `_f1984_` attribute shares the element's name and defaults to an array holding one empty
	// string.
	graphicselement.AddText(position,text,font_style,font_size,align_x,align_y,angle,aspect,color,background_color,_f1ae1_(_cda_._f1984_,new string[]{""}),0);
}
else if(input.Name == _cda_._f198b_ && input.HasAttributes)
{
	_c84_._f13ce_ type = _f1ae2_(_cda_._f1992_,_c84_._f13ce_._e66_);

	// Junction point
	PointD position = _f1add_(_cda_._f1977_,0,_cda_._f1978_,0);
	double radius = _f1ada_("r",0);
	_c9c_ junction = new _c9c_(type);
	// The junction is added to the layer before its properties are set, so it is in the layer even
	// if the attributes below are absent.
	new_layer._f152f_(junction);

	// Position
	junction._f138f_._f1623_ = new PointD(position.X,position.Y);
	
	// Extent
	junction._f138f_.extent = new _sd_(2*radius,2*radius);

	// Name
	string name = _f1ae0_(_cda_._f19c9_,null);
	if(name != null)
	{
		junction.name = name;
	}
	
	// Label
	string label = _f1ae0_(_cda_._f199f_,null);
	if(label != null)
	{
		junction.label = label;
	}

	// Esm4
	string symbol_number = _f1ae0_(_cda_._f19e7_,null);
	// Assigned even when the attribute is absent, which sets the designation to null.
	junction.designation = symbol_number;
	
	// Continuation of multiple lines
	string fidref = _f1ae0_(_cda_._f19cd_,"");
	if(fidref != null && fidref.Length > 0)
	{
		_cda_._s32_ str32 = new _cda_._s32_(junction,fidref);
		// The junction and its fidref are queued for the caller to resolve later.
		junction_references.Add(str32);
	}

	// Attributes
	junction._f138f_.visible = _f1af0_(_cda_._f1a13_,true);
	if(_f1af0_(_cda_._f1a14_,false))
		junction._f138f_.state = _c9c_._c9e_.State.Selected;
	// The ID is replaced only when `_f1aa6_` is set, and the junction's current ID serves as the
	// default.
	if(_f1aa6_)
		junction.ID = _f1aed_(_cda_._f19ca_,junction.ID);
}
	
else
{
	// Any other element is handed to `_f1b6a_`; its graphics element keeps no shape and is not
	// buffered.
	_f1b6a_();
}
			if(graphicselement._f1455_ != _c7c_.Shape.Null)
				_f1aae_.Add(graphicselement);
		}
		else if(input.NodeType == System.Xml.XmlNodeType.EndElement)
		{
			if(_f1aae_.Count > 0)
			{
				// The buffered elements go to the layer in a single call, then the buffer is
				// cleared for the next layer.
				new_layer._f1529_(_f1aae_);
			}
			_f1aae_.Clear();
			break;
		}
	}
	
	// Process unconnected references pairs
	if(name_dict.Count > 0)
	{
		if(new_layer._f150a_ != null)
		{
			foreach(_c9c_ junction in new_layer._f150a_)
			{
				// The per-junction try lets one failing junction leave the others still processed.
				try
				{
					if(junction.name != null && name_dict.ContainsKey(junction.name))
					{
						// The stored position is used as an index into `new_layer._f1525_` and
						// checked against `new_layer._f1523_` before the junction's ID is written.
						int index = (int)name_dict[junction.name];
						if(index >= 0 && index < new_layer._f1523_)
						{
							// Store the junction's ID in the multiple line item
							new_layer._f1525_[index]._f661_ = junction.ID;
						}
						else
						{
							_cc4_.Error("_f1b02_ >= 0 && _f1b02_ < new_layer._f1523_");
						}
					}
				}
				catch
				{
				}
			}
		}
	}
	
	// The only value returned is true.
	return true;	
}

//--------------------------------------------------------------------------------------------------

private bool _f1b03_(FTComponent._c87_ graphics, List<_cda_._s32_> junction_references, Dictionary<string,string> symbol_fields)
{
	// Layer available?
	if(!input.IsEmptyElement)
	{
		// Only a layer element with content creates a layer; its name defaults to `_f19a0_`.
		FTComponent._c87_._c89_ new_layer = graphics._f1404_(_f1ae0_(_cda_._f19c9_, _cda_._f19a0_));
		if(input.HasAttributes)
		{
			new_layer.reference_x = _f1ada_(_cda_._f19a1_,0);
			new_layer.reference_y = _f1ada_(_cda_._f19a2_,0);
			// Reference offsets default to 0 and the two `_f1adb_` values default to 1.
			new_layer._f18f_ = _f1adb_(_cda_._f19a3_,1);
			new_layer._f190_ = _f1adb_(_cda_._f19a4_,1);
		}

		// `_f1af7_` consumes the layer's children up to its end tag; its result is ignored, and
		// this method returns true either way.
		_f1af7_(graphics, new_layer, junction_references, symbol_fields);
	}
	return true;
}

//--------------------------------------------------------------------------------------------------

private FTComponent._c87_ _f1b04_(List<_cda_._s32_> junction_references, Dictionary<string,string> symbol_fields)
{
	// Without attributes nothing is built and null is returned without moving the reader.
	if(input.HasAttributes)
	{
		// Create object and set width and height
		FTComponent._c87_ graphics = new FTComponent._c87_();
		graphics.extent.Width = _f1ada_(_cda_._f1970_,0);
		graphics.extent.Height = _f1ada_(_cda_._f1971_,0);

		while(input.Read())
		{
			// Test node
			if(input.NodeType == System.Xml.XmlNodeType.Element)
			{
				if(input.Name == _cda_._f19a7_)
				{
					// The reader reports no EndElement for an empty element such as <x/>, so
					// skipping empty layer elements keeps the loop from stopping early.
					if(!input.IsEmptyElement)
					{
						_f1b03_(graphics, junction_references, symbol_fields);
					}
				}
				else
				{
					_f1b6a_();
				}
			}
			else if(input.NodeType == System.Xml.XmlNodeType.EndElement)
			{
				// At the end of a <description>/<graphic> node
				break;
			}
		}
		// The graphics object is returned even if no layer was found.
		return graphics;
	}
	return null;
}

//--------------------------------------------------------------------------------------------------

private FTComponent._c95_._c96_[] XMLReadDevices()
{
	List<FTComponent._c95_._c96_> devices = new List<FTComponent._c95_._c96_>();
	while(input.Read())
	{
		// Test node
		if(input.NodeType == System.Xml.XmlNodeType.Element)
		{
			// Each device element becomes one device; other elements go to `_f1b6a_`.
			if(input.Name == _cda_._f1a27_)
			{
				string name = _f1ae0_(_cda_._f19d8_,"");
				string location = _f1ae0_(_cda_._f1a28_,"");
				string esymbol_ref = _f1ae0_(_cda_._f19f8_,"");

				FTComponent._c95_._c96_ device = new FTComponent._c95_._c96_();
				device._f7f_ = name;
				if(location != null && location.Length > 0)
				{
					try
					{
						// The first character of the location is dropped and the rest parsed as a
						// decimal long: "X42" gives 42; a parse failure stores 0, and an empty
						// location leaves the field as constructed.
						device._f65_ = long.Parse(location.Substring(1));
					}
					catch
					{
						device._f65_ = 0;
					}
				}
				
				device._f15e3_ = esymbol_ref;
				// The list becomes an array on return, empty if no device elements were present.
				devices.Add(device);
			}
			else
			{
				_f1b6a_();
			}
		}
		else if(input.NodeType == System.Xml.XmlNodeType.EndElement)
		{
			// At the end of a <devices> node
			break;
		}
	}
	// Convert list to array
	return devices.ToArray();
}

//--------------------------------------------------------------------------------------------------

private List<FTComponent._c99_._c9a_> XMLReadCables()
{
	List<FTComponent._c99_._c9a_> cables = new List<FTComponent._c99_._c9a_>();
	while(input.Read())
	{
		// Test node
		if(input.NodeType == System.Xml.XmlNodeType.Element)
		{
			// Same scheme as the devices reader, without a symbol reference, and the list itself
			// is returned.
			if(input.Name == _cda_._f19c3_)
			{
				string name = _f1ae0_(_cda_._f19d8_, "");
				string location = _f1ae0_(_cda_._f1a2f_, "");

				FTComponent._c99_._c9a_ cable = new FTComponent._c99_._c9a_();
				cable._f7f_ = name;
				if(location != null && location.Length > 0)
				{
					try
					{
						// Same first-character-dropped parse as the devices reader, with 0 on
						// failure.
						cable._f65_ = long.Parse(location.Substring(1));
					}
					catch
					{
						cable._f65_ = 0;
					}
				}
				cables.Add(cable);
			}
			else
			{
				_f1b6a_();
			}
		}
		else if(input.NodeType == System.Xml.XmlNodeType.EndElement)
		{
			// At the end of a <cables> node
			break;
		}
	}
	return cables;
}

//--------------------------------------------------------------------------------------------------

private void XMLReadWires(FTComponent._c97_ CD)
{
	List<FTComponent._c97_._c98_> wires = new List<FTComponent._c97_._c98_>();
	while(input.Read())
	{
		// Test node
		if(input.NodeType == System.Xml.XmlNodeType.Element)
		{
			if(input.Name == _cda_._f1a33_)
			{
				string location = _f1ae0_(_cda_._f1a35_, "");

				FTComponent._c97_._c98_ wire = new FTComponent._c97_._c98_();
				if(location != null && location.Length > 0)
				{
					try
					{
						// The wire location uses the same first-character-dropped parse, with 0 on
						// failure.
						wire._f842_ = long.Parse(location.Substring(1));
					}
					catch
					{
						wire._f842_ = 0;
					}
				}
				wires.Add(wire);
			}
			else if(input.Name == _cda_._f1a2d_)
			{
				// If several such elements appear, the last name read wins.
				CD._f15ed_ = _f1ae0_(_cda_._f19d8_, "");
			}
			else
			{
				_f1b6a_();
			}
		}
		else if(input.NodeType == System.Xml.XmlNodeType.EndElement)
		{
			// At the end of a <wires> node
			break;
		}
	}
	// The wire list is replaced even when empty.
	CD.wires = wires;
}

//--------------------------------------------------------------------------------------------------

private void _f1b0c_(FTComponent component, List<_cda_._s33_> component_references)
{
	// Start reading with the first node
	while(input.Read())
	{
		// Test node
		if(input.NodeType == System.Xml.XmlNodeType.Element)
		{
			// Each recognised child element fills one part of the component; unrecognised elements
			// go to `_f1b6a_`.
			if(input.Name == _cda_._f19e5_)
			{
				component._f1368_.part_nr = _f1ae0_(_cda_._f19d8_, "");
			}
			else if(input.Name == _cda_._f19e6_)
			{
				component._f1368_.sym_name = _f1ae0_(_cda_._f19d8_, "");
			}
			else if(input.Name == _cda_._f19e7_)
			{
				component.designation = _f1ae0_(_cda_._f19d8_, "");

				// A nonempty fidref is queued with a null data item for later resolution.
				string fidref = _f1ae0_(_cda_._f19cd_, "");
				if(fidref != null && fidref.Length > 0)
				{
					_cda_._s33_ str33 = new _cda_._s33_(component,null,fidref);
					component_references.Add(str33);
				}

				component._f15cf_._f15c8_ = _f1af0_(_cda_._f19e9_, false);
				component._f15cf_._f12d9_ = _f1af0_(_cda_._f19e8_, true);

				string location = _f1ae0_(_cda_._f19ea_, null);
				// The flag records whether the attribute was absent; a present but empty value
				// clears the flag yet keeps the previous location. Address and sub-location follow
				// the same rule.
				component._f15cf_._f15c4_ = (location == null);
				if(location != null && location.Length > 0)
					component._f15cf_._f109a_ = location;

				string address = _f1ae0_(_cda_._f19eb_, null);
				component._f15cf_._f15c6_ = (address == null);
				if(address != null && address.Length > 0)
					component._f15cf_._f109c_ = address;
					
				string reference_text = _f1ae0_(_cda_._f19ec_, "");
				if(reference_text != null && reference_text.Length > 0)
					component._f15cf_._f15c2_ = reference_text;

				// Unlike location, the cable tag and wire number are stored whenever present, even
				// if empty.
				string cable_tag = _f1ae0_(_cda_._f19ef_, null);
				if(cable_tag != null)
					component._f15cf_._f15c1_ = cable_tag;
					
				string wire_number = _f1ae0_(_cda_._f19f0_, null);
				if(wire_number != null)
					component._f15cf_._f15c3_ = wire_number;

				string sub_location = _f1ae0_(_cda_._f19ed_, null);
				component._f15cf_._f15c5_ = (sub_location == null);
				if(sub_location != null && sub_location.Length > 0)
					component._f15cf_._f109b_ = sub_location;

				FTComponent._f15be_ location_type = _f1ae3_(_cda_._f19ee_, FTComponent._f15be_._e8f_);
				component._f15cf_._f15c7_ = location_type;

				string grid_ref = _f1ae0_(_cda_._f19c5_, "");
				if(grid_ref != null && grid_ref.Length > 0)
					component._f15cf_._f15bf_ = grid_ref;

				// ESLType number
				if(_f1aa6_ || _f1aa7_)
				{
					// Read only when `_f1aa6_` or `_f1aa7_` is set; "#" hex is accepted and 0 is
					// the default.
					component._f15cf_._f49f_ = _f1aed_(_cda_._f19c6_,0);
				}
			}
			else if(input.Name == _cda_._f19f8_)
			{
				// For an `_e68_` component with `_e68_` set, the value goes to that object's
				// designation; otherwise it becomes the description.
				if(component._f13cf_ == _c84_._f13cd_._e68_ && component._e68_ != null)
					component._e68_.designation = _f1ae0_(_cda_._f19d8_, "");
				else
					component._f1368_.description = _f1ae0_(_cda_._f19d8_, "");
			}
			else if(input.Name == _cda_._f19c4_)
			{
				component._f1368_._f9e5_ = _f1ae0_(_cda_._f19d8_, null);
			}
			else if(input.Name == _cda_._f1a2b_)
			{
				// The following elements apply only to `_e68_` components with `_e68_` set; for
				// any other component they are read and ignored.
				if(component._f13cf_ == _c84_._f13cd_._e68_ && component._e68_ != null)
					component._e68_._f15e0_ = _f1ae0_(_cda_._f19d8_, "");
			}
			else if(input.Name == _cda_._f1a9b_)
			{
				if(component._f13cf_ == _c84_._f13cd_._e68_ && component._e68_ != null)
					component._e68_._f136d_ = _f1ae0_(_cda_._f19ce_, "");
			}
			else if(input.Name == _cda_._f1a9c_)
			{
				if(component._f13cf_ == _c84_._f13cd_._e68_ && component._e68_ != null)
					component._e68_._f1372_ = _f1ae0_(_cda_._f19ce_, "");
			}
			else if(input.Name == _cda_._f1a9f_)
			{
				if(component._f13cf_ == _c84_._f13cd_._e68_ && component._e68_ != null)
					component._e68_._fede_ = _f1af0_(_cda_._f19d8_, false);
			}
			else if(input.Name == _cda_._f1aa0_)
			{
				if(component._f13cf_ == _c84_._f13cd_._e68_ && component._e68_ != null)
					component._e68_._fedc_ = _f1af0_(_cda_._f19d8_, true);
			}
			else if(input.Name == _cda_._f19d6_ && input.HasAttributes)
			{
				string name = _f1ae0_(_cda_._f19c9_, "");
				string location = _f1ae0_(_cda_._f19df_, "");
				string value = _f1ae0_(_cda_._f19d8_, "");
				string description = _f1ae0_(_cda_._f1a09_, "");

				FTComponent._c90_ dat = null;
				// A named entry goes through `_f1368_._f137a_`; an unnamed one goes to the lazily
				// created `_f160a_` list unless its location equals `_cbf_._f181f_`, in which case
				// dat stays null.
				if(!string.IsNullOrEmpty(name))
				{
					dat = component._f1368_._f137a_(name,location,value,description);
				}
				else if(location != _cbf_._f181f_)
				{
					// "normal"
					if(component._f160a_ == null)
						component._f160a_ = new List<FTComponent._c90_>();
					
					// Conversion for symbol attributes:
					string symbol_tag = _f1ae0_(_cda_._f19cb_, "");
					// A symbol tag starting with "~" replaces the location stored for this entry.
					if(symbol_tag.StartsWith("~"))
					{
						location = symbol_tag;
					}					
					dat = new FTComponent._c90_(location,value,description);
					component._f160a_.Add(dat);
				}

				// Update item's ID from the value of the ID attribute 
				if(_f1aa6_ && dat != null)
				{
					// The ID is updated only when dat exists and `_f1aa6_` is set.
					dat.ID = _f1aed_(_cda_._f19ca_,dat.ID);
				}

				// ESLType reference
				string symbol_number = _f1ae0_(_cda_._f19cd_, "");
				if(symbol_number != null && symbol_number.Length > 0)
				{
					// The reference is queued even when dat is null.
					_cda_._s33_ str33 = new _cda_._s33_(component,dat,symbol_number);
					component_references.Add(str33);
				}
			}
			else
			{
				_f1b6a_();
			}
		}
		else if(input.NodeType == System.Xml.XmlNodeType.EndElement)
		{
			// At the end of a <component> node
			return;
		}
	}
}

//--------------------------------------------------------------------------------------------------

}
//--------------------------------------------------------------------------------------------------

}

/* EOF */
