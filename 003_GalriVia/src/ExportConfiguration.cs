/*
 * Holds one named set of export settings as public fields, starting from the defaults set in the
 * initializers. Clone gives an independent copy, and Equals decides whether two sets match.
 * Several numeric fields only count for equality when a governing flag is on, so two
 * configurations can compare equal while their stored numbers differ. The description is the
 * displayed text and is never compared.
 */
using System;
using System.Collections.Generic;

namespace GalriVia
{
	public class ExportConfiguration
	{
		public bool _fd90_ = true;
		public bool _fd91_ = false;
		public bool _fd92_ = false;
		
		public bool aspect = true;

		public bool _f24f7_ = true;
		public bool _f24f8_ = true;
		// Read and written by _c1eb_ (the only flag this copy lacked); off by default.
		public bool _f24f9_ = false;
		public bool _f24fa_ = true;
		public bool transparent = false;
		public bool _f24fb_ = false;
		public bool _f24fc_ = false;
		public bool _f24fd_ = false;
		public double _f393_ = SharedResources._f2545_;

		/// <summary>
		/// Equals compares _fd8c_ and _fd8d_ only while _fd91_ is true, and _fd8e_ and _fd8f_ only
		/// while _fd92_ is true.
		/// </summary>
		public int _fd8c_, _fd8d_, _fd8e_, _fd8f_;
		/// <summary>
		/// Compared in Equals only while _fd90_ is true.
		/// </summary>
		public int _f0_ = 100, _f1_ = 100;
		/// <summary>
		/// Compared in Equals only while _f2501_ is true. _f2501_ itself is compared only while
		/// aspect is true.
		/// </summary>
		public int _f2502_ = 100;
		public bool _f2501_;
		public int res = 300;
		public int _fd98_ = 24;
		public System.Drawing.Color color = System.Drawing.Color.Black;

		public string description = "";
		public System.Drawing.Font font;

		public bool export_con_d = true;
		public bool export_con_e = true;
		public bool export_con_p = true;
		public bool export_con_h = true;
		public bool export_con_m = true;
		public bool export_con_el = true;
		public bool _f2500_ = true;

		/// <summary>
		/// Equals treats this list as unordered, so ["PNG","JPG"] matches ["JPG","PNG"].
		/// </summary>
		public List<string> formats = new List<string>(new string[] { "PNG" });

		public ExportConfiguration(string descr) { description = descr; }

		public override string ToString()
		{
			return description;
		}
		/// <summary>
		/// MemberwiseClone copies the value fields and references. The font and formats list are
		/// then replaced with new objects, so changing the copy's formats or disposing its font
		/// leaves this instance untouched.
		/// </summary>
		public ExportConfiguration Clone()
		{
			ExportConfiguration o = (ExportConfiguration)this.MemberwiseClone();
			if (font != null)
				o.font = (System.Drawing.Font)font.Clone();
			else
				o.font = null;
			
			o.formats = new List<string>(formats.Count);
			o.formats.AddRange(formats);

			return o;
		}

		/// <summary>
		/// Returns false at the first mismatch. Any exception raised while comparing is caught and
		/// also yields false.
		/// </summary>
		public override bool Equals(object obj)
		{
			ExportConfiguration o;
			try {
				if (!(obj is ExportConfiguration))
					return false;
				
				o = (ExportConfiguration)obj;

				if (aspect != o.aspect)
					return false;

				if (aspect && _f2501_ != o._f2501_)
					return false;
				if (_fd90_ != o._fd90_)
					return false;
				if (_fd91_ != o._fd91_)
					return false;
				if (_fd92_ != o._fd92_)
					return false;

				if (_f24f7_ != o._f24f7_)
					return false;
				if (_f24f8_ != o._f24f8_)
					return false;
				if (_f24fa_ != o._f24fa_)
					return false;
				if (_f24fb_ != o._f24fb_)
					return false;
				if (transparent != o.transparent)
					return false;
				if (_f24fc_ != o._f24fc_)
					return false;
				if (_f24fd_ != o._f24fd_)
					return false;
				if (!FTCompare._f2c54_(_f393_, o._f393_))
					return false;
				
				if (_f2501_ && _f2502_ != o._f2502_)
					return false;

				if (_fd90_ && _f0_ != o._f0_)
					return false;
				if (_fd90_ && _f1_ != o._f1_)
					return false;

				if (_fd91_ && _fd8c_ != o._fd8c_)
					return false;
				if (_fd91_ && _fd8d_ != o._fd8d_)
					return false;

				if (_fd92_ && _fd8e_ != o._fd8e_)
					return false;
				if (_fd92_ && _fd8f_ != o._fd8f_)
					return false;

				if (res != o.res)
					return false;

				if (_fd98_ != o._fd98_)
					return false;

				if (!FTCompare._f2fe3_(color, o.color))
					return false;

				// Exactly one null font means the two differ, while two null fonts pass this
				// check.
				if ((font == null && o.font != null) || (font != null && o.font == null))
					return false;

				// Fonts count as equal when their size, style and name match, whatever their other
				// properties are.
				if (font != null && o.font != null) {
					if (!FTCompare._f2c54_((double)font.Size, (double)o.font.Size))
						return false;
					if (font.Style != o.font.Style)
						return false;
					if (font.Name != o.font.Name)
						return false;
				}

				// The count check and the containment loop below together give the unordered
				// comparison.
				if (formats.Count != o.formats.Count)
					return false;
				
				if (export_con_d != o.export_con_d)
						return false;
				if (export_con_e != o.export_con_e)
					return false;
				if (export_con_p != o.export_con_p)
					return false;
				if (export_con_h != o.export_con_h)
					return false;
				if (export_con_m != o.export_con_m)
					return false;
				if (export_con_el != o.export_con_el)
					return false;
				if (_f2500_ != o._f2500_)
					return false;
				
				foreach (string f in formats) {
					if (!o.formats.Contains(f))
						return false;
				}


				return true;
			} catch {
			}
			// Reached only when the try block threw.
			return false;
		}
	}
}
