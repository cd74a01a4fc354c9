/*
 * Holds the program's shared static state and helpers: drawing constants, cached pens, brushes and
 * fonts, data folder paths, translation of UI texts, help display and tracking of temporary files.
 * Data files are read from disk when present and otherwise from gzip-compressed resources embedded
 * in the assembly; text templates loaded that way are cached by lower-cased path. Translation
 * looks up the current language `_f8a4_` in `_f1056_` and rewrites the Text of controls, menus and
 * grid columns, keeping the source text in Tag so the lookup can be repeated. Pens, brushes and
 * fonts handed out by the cache methods are shared instances that `_f107a_` disposes in one sweep.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Collections;
using System.Reflection;

using System.Globalization;

namespace GalriVia
{
	// General
	public static class _c5b_
	{
		public static int _f942_ = 8774;

		public const double _f102c_ = 1.0;
		public const double _f102d_ = 1.64;
		public const double _f102e_ = 1.31;

		public const double _f103c_ = 0.0;
		public const double _f103d_ = 0.0;
		public const double _f103e_ = 0.5;
		public const double _f103f_ = 0.5;
		public const double _f1040_ = 3.0;
		public const double _f1041_ = 0.25;
		public const double _f1042_ = -2.0;

		public static bool _f101d_ = false;
		public static bool _f101e_ = false;
		
		public static IntPtr PDF = new IntPtr(0);

		#region delegates
		public static RenderLineCacheDelegate _f130_ = null;
		public static RenderLinesCacheDelegate _f132_ = null;
		public static RenderFillTriangleCacheDelegate _f134_ = null;
		public static RenderRectangleCacheDelegate _f136_ = null;
		public static RenderFillRectangleCacheDelegate _f138_ = null;
		public static RenderAlphaRectangleCacheDelegate _f139_ = null;
		public static RenderFillPolygonCacheDelegate _f13a_ = null;
		public static RenderEllipseCacheDelegate _f13c_ = null;
		public static RenderFillEllipseCacheDelegate _f13e_ = null;
		public static RenderAlphaEllipseCacheDelegate _f13f_ = null;
		public static RenderTexteCacheDelegate _f101f_ = null;
		public static RenderBitmapCacheDelegate _f140_ = null;

		public static DisposeTextureDelegate _f9d_ = null;
		#endregion

		//
		// Project::World parameters
		public static _ca4_ _f1020_ = null;
		public static double _f1021_ = 1.0;
		public static Point _f1022_ = new Point(0, 0);
		public static int _f1023_ = 100;

		////////////////////////////////////////////////////////////
		//
		// Standard tools
		//
		public static Pen _f14a_ = new Pen(Color.Black, 1.0f);
		public static Pen _f14b_ = new Pen(Color.Red, 1.0f);
		public static Pen _f14c_ = new Pen(Color.Green, 1.0f);
		public static Pen _f14d_ = new Pen(Color.DarkGray, 1.0f);
		public static Pen _f14e_ = new Pen(Color.DarkOrange, 1.0f);
		public static Pen _f1024_ = new Pen(Color.LightGreen, 1.0f);
		public static Pen _f1025_ = new Pen(Color.Blue, 1.0f);
		public static Pen _f155_ = new Pen(Color.FromArgb(50, 105, 200), 1.0f);

		public static SolidBrush _f453_ = new SolidBrush(Color.White);
		public static SolidBrush _f14f_ = new SolidBrush(Color.Black);
		public static SolidBrush _f150_ = new SolidBrush(Color.Red);
		public static SolidBrush _f151_ = new SolidBrush(Color.LightGreen);
		public static SolidBrush _f152_ = new SolidBrush(Color.DarkGray);
		/// <summary>
		/// Same RGB as `_f155_` with alpha 70, a translucent fill to go with that pen.
		/// </summary>
		public static SolidBrush _f154_ = new SolidBrush(Color.FromArgb(70, 50, 105, 200));
		public static SolidBrush _f153_ = new SolidBrush(Color.DarkOrange);
		public static SolidBrush _f1026_ = new SolidBrush(Color.Yellow);
		public static SolidBrush _f451_ = new SolidBrush(Color.FromArgb(216, 220, 225));
		public static SolidBrush _f452_ = new SolidBrush(Color.FromArgb(220, 235, 246));

        /// <summary>
        /// Shared static pens and brushes: any code may draw with them, so none of them may be
        /// disposed or changed in place.
        /// </summary>
        public static Pen _f157_ = new Pen(Color.FromArgb(219,102,13), 1.0f);
        public static SolidBrush _f156_ = new SolidBrush(Color.FromArgb( 50, 249, 96, 11));

        public static Pen _f159_ = new Pen(Color.FromArgb(0, 145, 220), 1.0f);
        public static SolidBrush _f158_ = new SolidBrush(Color.FromArgb(50, 180, 235, 246));

        ///////////////////////////////////////////////////////////////////////
        //
        // Undo
        //
        public static SolidBrush _f454_ = new SolidBrush(Color.FromArgb(220, 255, 255, 255));

		////////////////////////////////////////////////////////////
		//
		// 
		public static object _f1027_ = new object();

		public static System.Windows.Forms.ScrollableControl _f1028_ = null;
		public static int _f1029_ = 4; // pixel

		/// <summary>
		/// Values are packed with red in the lowest byte, as the trailing RGB comments pair them;
		/// the last two values lie above 24 bits, outside any RGB value.
		/// </summary>
		private enum ColorCode : int
		{
			CO_BLACK = 0x000000, // RGB(0,0,0)
			CO_WHITE = 0xFFFFFF, // RGB(255,255,255)
			CO_DARKGRAY = 0x808080, // RGB(128,128,128)
			CO_LIGHTGRAY = 0xC0C0C0, // RGB(192,192,192)
			CO_DARKRED = 0x000080, // RGB(128,0,0)
			CO_LIGHTRED = 0x0000FF, // RGB(255,0,0)
			CO_DARKORANGE = 0x000080, // RGB(128,0,0)
			CO_LIGHTORANGE = 0x008080, // RGB(128,128,0)
			CO_DARKYELLOW = 0x008080, // RGB(128,128,0)
			CO_LIGHTYELLOW = 0x00FFFF, // RGB(255,255,0)
			CO_DARKGREEN = 0x008000, // RGB(0,128,0)
			CO_LIGHTGREEN = 0x00FF00, // RGB(0,255,0)
			CO_DARKBLUE = 0x800000, //RGB(0,0,128)
			CO_LIGHTBLUE = 0xFF0000, // RGB(0,0,255)
			CO_DARKVIOLET = 0x800080, // RGB(128,0,128)
			CO_LIGHTVIOLET = 0xA000A0, // RGB(160,0,160)
			CO_MINT = 0xFFFF00, // RGB(0,255,255)
			CO_PINK = 0xFF00FF, // RGB(255,0,255)
			CO_BLUEGREEN = 0x808000, // RGB(0,128,128)
			CO_TRANSPARENT = 0x1000000,
			CO_BACKGROUND = 0x2000000, 
		}
 
		/// <summary>
		/// One positioned text item: font, string, x/y position and color, plus two `_c87_` values
		/// kept with it.
		/// </summary>
		public struct _s10_
		{
			public Font font;
			public string text;
			public int x;
			public int y;
			public Color color;
			public FTComponent._c87_._f13ee_ _f106a_;
			public FTComponent._c87_._f13ef_ _f106b_;
		}

		/// <summary>
		/// Pairs a variable name with its description; `_f1069_` fills a list of these.
		/// </summary>
		public struct _sf_
		{
			public string @var;
			public string descr;

			public _sf_( string variable, string description )
			{
				@var = variable;
				descr = description;
			}
		}

		public static int _f1033_ = 0;

		/// <summary>
		/// The en-US number format with user overrides turned off, so numbers format and parse with
		/// a period as the decimal separator whatever the user's regional settings are.
		/// </summary>
		public static NumberFormatInfo _f40_ = new CultureInfo( "en-US", false ).NumberFormat;
		public static bool _f102a_ = false;
		public static double _f102b_ = 1.0; // colors for xor and transparent plots
		public static bool _f1014_ = true;
		public static double _f102f_ = 0.6;

		public static double min_pen_width = 0.24; // mm

		public static byte[] _f1031_ = new byte[] { 70, 84, 69, 78, 67, 0, 0, 0 };
		public static long _f1032_ = 0L;

		//
		// db files path
		//

		public static string _f1034_;
		public static string _f1035_;
		public static string _f1036_;
		public static string _f1037_;
		public static string _f1038_;
		public static string _f1039_;
		public static string _f103a_;
		public static string _f103b_;

		/// <summary>
		/// The four folder properties below are rebuilt from the root `_f1034_` on each read;
		/// `Path.Combine` throws while `_f1034_` is still null.
		/// </summary>
		public static string _f1043_ {
			get {
				return Path.Combine( _f1034_, "bin" );
			}
		}

		public static string _ffb1_ {
			get {
				return Path.Combine(_f1034_, "db");
			}
		}

		public static string _f1044_ {
			get {
				return Path.Combine( _f1034_, "tpl");
			}
		}

		public static string _f1045_ {
			get {
				return Path.Combine( _f1034_, "kb");
			}
		}

		public static string _fb41_ = "";

		/// <summary>
		/// Opens a data file for reading, first from disk and then from the assembly's compressed
		/// resources; returns null when neither works, and the caller owns and must dispose the
		/// returned stream.
		/// </summary>
		public static Stream _f104a_( string path )
		{
			if( File.Exists( path) ) {
				return new FileStream( path, FileMode.Open, FileAccess.Read );
			}

			try {
				// Assumes `path` begins with the root `_f1034_`. Example: root "C:\app" and path
				// "C:\app\db\x" give "\db\x.db", which becomes the resource name
				// "GalriVia.db.x.db" after the next step.
				string resourceName = path.Substring( _f1034_.Length ) + ".db";

				Assembly assembly = Assembly.GetExecutingAssembly();
				// A missing resource yields a null stream, the `GZipStream` constructor then
				// throws, and the catch below turns that into a null return.
				Stream resourceStream = assembly.GetManifestResourceStream(
					"GalriVia" + resourceName.Replace(Path.DirectorySeparatorChar, '.') );
				
				// Embedded resources are stored gzip-compressed, so the stream is wrapped for
				// decompression; disposing the `GZipStream` also closes the resource stream.
				System.IO.Compression.GZipStream gzipStream = new System.IO.Compression.GZipStream( 
					resourceStream, System.IO.Compression.CompressionMode.Decompress );

				return gzipStream;
			}
			catch {
			}

			return null;
		}

		public static System.Drawing.Icon _f1030_ = null;

		//
		// tpl files
		//

		public static Dictionary<string, string[]> TemplateFiles = new Dictionary<string, string[]>();
		public static Dictionary<string, _cbc_> SymbolSpecification = null;

		/// <summary>
		/// Returns the lines of a template file, or null for a null or empty path or when it cannot
		/// be read. Lines from embedded resources are cached in `TemplateFiles` and the same array
		/// goes to every caller, so changing it changes the cache.
		/// </summary>
		public static string[] _f104d_( string path )
		{
            if (String.IsNullOrEmpty(path))
            {
                return null;
            }

			// The lower-cased path is the cache key and is also what the file and resource lookups
			// below receive.
			path = path.ToLower();
			if( TemplateFiles.ContainsKey( path ) ) {
				return TemplateFiles[path];
			}

			// A file found on disk is read fresh on every call and is not cached.
			if( File.Exists( path ) ) {
				return File.ReadAllLines( path );
			}

			try {
				using (Stream st = _f104a_( path )) {
					if( st != null ) {
						using( StreamReader reader = new StreamReader( st ) ) {
							if (reader != null) {
								var lst = new List<string>();
								string s;
								while ((s = reader.ReadLine()) != null) {
									lst.Add(s);
								}
								reader.Close();
								st.Close();
								string[] v = lst.ToArray();
								// Only reached on a cache miss, so `Add` cannot meet a duplicate
								// key here in a single-threaded caller.
								TemplateFiles.Add(path, v);
								return v;
							}
						}
					}
				}
			}
			catch {
			}

			return null;
		}

		//
		// user languages
		//
		public static string _f8a3_ = _cbf_._f1834_;

		public static bool _f907_ = _cbf_._f1830_;
		public static bool _f908_ = _cbf_._f1831_;
		public static bool _f909_ = _cbf_._f1832_;
		public static bool _f90a_ = _cbf_._f1833_;

		public static string _f89e_ = _cbf_._f182d_;
		public static string _f89f_ = _cbf_._f182e_;
		public static string _f8a0_ = _cbf_._f182f_;

		public static string _f8a4_ = "DE";
		public static string _f1046_ = "DE";
		public static string _f1047_ = "";
		public static string _f1048_ = "";

		//
		// Help Files
		//
		public class _c5c_ : Hashtable
		{
			/// <summary>
			/// True only if the key is present and its value is a non-empty string; a non-string
			/// value makes the cast throw.
			/// </summary>
			public bool _f1049_( object key )
			{
				return ContainsKey( key ) && this[key] != null && ((string)this[key]).Length > 0;
			}
		}

		/// <summary>
		/// Maps a language code such as "DE" to a `_c5c_` table of source text to translated text;
		/// all translation methods return early while it is null.
		/// </summary>
		public static Hashtable _f1056_ = null;
		//
		// Help files
		//
		public static Hashtable _f790_ = null;

		/// <summary>
		/// Opens the compiled help for a window. An id of 0 shows the contents, -1 the index, -2
		/// the search page, and any other value the topic page "fd_&lt;id&gt;.htm". Any failure
		/// ends in an error message and is not thrown.
		/// </summary>
		public static void _f1057_( Control wnd, int id )
		{
			try {
				string helpFileName = _f1063_();
				// The language-specific help file sits in the bin folder; when it is absent, the
				// fixed English-GB file name is used instead.
				string path = Path.Combine( _f1043_, helpFileName );
				if( ! File.Exists( path ) ) {
					path = Path.Combine( _f1043_, "FluidDrawENGB.chm" );
				}

				//
				// Network Path ?
				//
				bool isNetworkPath = false;
				// Decides whether the bin folder is on the network: a path starting with a
				// separator is tested as a UNC URI, otherwise the drive type of its root is
				// checked.
				try {
					if( _f1043_.StartsWith( Path.DirectorySeparatorChar.ToString() ) ) {
						Uri uri = new Uri(_f1043_);
						if( uri.IsUnc) {
							isNetworkPath = true;
						}
					}
					if( ! isNetworkPath) {
						System.IO.DriveInfo drive = new System.IO.DriveInfo(System.IO.Directory.GetDirectoryRoot( _f1043_ ));
						if( drive.DriveType == System.IO.DriveType.Network ) {
							isNetworkPath = true;
						}
					}
				}
				catch {
					// When the location cannot be determined, it is treated as a network path,
					// which leads to the local copy.
					isNetworkPath = true;
				}

				// Help is shown from a copy in the temp folder. A failed copy is ignored and the
				// temp path is still used, so the `Help` call then works on whatever copy is
				// already there.
				if( isNetworkPath ) {
					string localPath = Path.Combine(Path.GetTempPath(), helpFileName);
					try {
						File.Copy(path, localPath, true);
					}
					catch {
					}
					path = localPath;
				}

				if( id == 0 ) {
					Help.ShowHelp( wnd, path, HelpNavigator.TableOfContents );
				}
				else if( id == -1 ) {
					Help.ShowHelp( wnd, path, HelpNavigator.Index );
				}
				else if( id == -2 ) {
					Help.ShowHelp(wnd, path, HelpNavigator.Find, string.Empty);
				}
				else {
					Help.ShowHelp( wnd, path, "fd_" + id.ToString() + ".htm" );
				}
		
			}
			catch {
				_cc4_.Error( "Helpfile not found" );
			}
		}

		/// <summary>
		/// Resolves a string key to a topic id through `_f790_`; an unknown key or a null table
		/// gives 0, which opens the table of contents, and a value that is not a boxed int makes
		/// the cast throw.
		/// </summary>
		public static void _f1057_( Control wnd, string key )
		{
			int topicId = 0;
			if( _f790_ != null && _f790_.ContainsKey( key ) )  {
				topicId = (int)_f790_[key];
			}

			_f1057_( wnd, topicId );
		}

		//
		// graphic formats
		//

		public static System.Drawing.Imaging.PixelFormat _f105b_( int bits )
		{
			// Bit depth to GDI+ pixel format. 16 maps to RGB565 only; any depth outside 1, 4, 8,
			// 16, 24 and 32 gives `Undefined`.
			if( bits == 1 ) {
				return System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
			}
			else if( bits == 4 ) {
				return System.Drawing.Imaging.PixelFormat.Format4bppIndexed;
			}
			else if( bits == 8 ) {
				return System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
			}
			else if( bits == 16 ) {
				return System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
			}
			else if( bits == 24 ) {
				return System.Drawing.Imaging.PixelFormat.Format24bppRgb;
			}
			else if( bits == 32 ) {
				return System.Drawing.Imaging.PixelFormat.Format32bppArgb;
			}

			return System.Drawing.Imaging.PixelFormat.Undefined;
		}

		/// <summary>
		/// Inverse of `_f105b_`: the six formats it produces round-trip, and any other format,
		/// including other 16-bit layouts, returns 0.
		/// </summary>
		public static int _f105c_( System.Drawing.Imaging.PixelFormat format )
		{
			if( format == System.Drawing.Imaging.PixelFormat.Format1bppIndexed ) {
				return 1;
			}
			else if( format == System.Drawing.Imaging.PixelFormat.Format4bppIndexed ) {
				return 4;
			}
			else if( format == System.Drawing.Imaging.PixelFormat.Format8bppIndexed ) {
				return 8;
			}
			else if( format == System.Drawing.Imaging.PixelFormat.Format16bppRgb565 ) {
				return 16;
			}
			else if( format == System.Drawing.Imaging.PixelFormat.Format24bppRgb ) {
				return 24;
			}
			else if( format == System.Drawing.Imaging.PixelFormat.Format32bppArgb ) {
				return 32;
			}

			return 0;
		}

		/// <summary>
		/// Replaces a grid column header with its translation when the language table has an entry;
		/// the `_f1056_` value for a language must be a `_c5c_`, or the cast throws.
		/// </summary>
		private static void _fc78_(DataGridViewColumn col, string lang)
		{
			if (_f1056_ == null) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if (ht == null) {
				return;
			}

			if (ht._f1049_(col.HeaderText)) {
				col.HeaderText = (string)ht[col.HeaderText];
			}
		}

		/// <summary>
		/// Translates each header in the collection; the table checks repeat those in the
		/// per-column overload, so a missing table ends the loop before it starts.
		/// </summary>
		private static void _fc78_(DataGridViewColumnCollection columns, string lang )
		{
			if( _f1056_ == null ) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if( ht == null ) {
				return;
			}

			foreach( DataGridViewColumn column in columns ) {
				_fc78_( column, lang );
			}
		}

		/// <summary>
		/// Menu items keep their source text in Tag: the first successful translation stores the
		/// original Text there, and later calls look up the Tag, so switching languages still finds
		/// the original key.
		/// </summary>
		private static void _fc78_( ToolStripMenuItem item, string lang )
		{
			if( _f1056_ == null ) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if( ht == null ) {
				return;
			}

			// A string Tag takes precedence; the Text is looked up only when the Tag has no entry.
			if( item.Tag != null && item.Tag is string && ht._f1049_((string)item.Tag)) {
				item.Text = (string)ht[(string)item.Tag];
			}
			else if( ht._f1049_( item.Text ) ) {
				if( item.Tag == null ) {
					item.Tag = item.Text;
				}
				item.Text = (string)ht[item.Text];
			}

			// Sub-menus are walked recursively, always with the current language `_f8a4_` rather
			// than `lang`.
			foreach( ToolStripItem subItem in item.DropDownItems ) {
				if( subItem is ToolStripMenuItem ) {
					_fc78_( (ToolStripMenuItem)subItem, _f8a4_ );
				}
			}
		}

		/// <summary>
		/// Same Tag-first rule as for menu items. Toolbar, split and drop-down buttons only have
		/// their own Text translated, not the items in their drop-downs.
		/// </summary>
		private static void _fc78_(ToolStripButton item, string lang)
		{
			if (_f1056_ == null) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if (ht == null) {
				return;
			}

			if( item.Tag != null && item.Tag is string ) {
				if( ht._f1049_((string)item.Tag )) {
					item.Text = (string)ht[(string)item.Tag];
					return;
				}
			}
			
			if( ht._f1049_(item.Text) ) {
				if (item.Tag == null) {
					item.Tag = item.Text;
				}
				item.Text = (string)ht[item.Text];
			}
		}

		private static void _fc78_(ToolStripSplitButton item, string lang)
		{
			if (_f1056_ == null) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if (ht == null) {
				return;
			}

			if( item.Tag != null && item.Tag is string ) {
				if( ht._f1049_((string)item.Tag )) {
					item.Text = (string)ht[(string)item.Tag];
					return;
				}
			}
			
			if( ht._f1049_(item.Text) ) {
				if (item.Tag == null) {
					item.Tag = item.Text;
				}
				item.Text = (string)ht[item.Text];
			}
		}

		private static void _fc78_(ToolStripDropDownButton item, string lang)
		{
			if (_f1056_ == null) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if (ht == null) {
				return;
			}

			if( item.Tag != null && item.Tag is string ) {
				if( ht._f1049_((string)item.Tag )) {
					item.Text = (string)ht[(string)item.Tag];
					return;
				}
			}
			
			if( ht._f1049_(item.Text) ) {
				if (item.Tag == null) {
					item.Tag = item.Text;
				}
				item.Text = (string)ht[item.Text];
			}
		}



		/// <summary>
		/// Entry point for toolbars and menus in the current language. Each item matches at most
		/// one of the four types tested; labels, separators and other item types are skipped.
		/// </summary>
		public static void _fc78_( ToolStripItemCollection menu_items )
		{
			if( _f1056_ == null ) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[_f8a4_];
			if( ht == null ) {
				return;
			}

			foreach( ToolStripItem item in menu_items ) {

				if( item is ToolStripMenuItem ) {
					_fc78_( (ToolStripMenuItem)item, _f8a4_ );
				}
				if( item is ToolStripButton ) {
					_fc78_( (ToolStripButton)item, _f8a4_ );
				}
				if( item is ToolStripSplitButton ) {
					_fc78_( (ToolStripSplitButton)item, _f8a4_ );
				}
				if( item is ToolStripDropDownButton ) {
					_fc78_( (ToolStripDropDownButton)item, _f8a4_ );
				}

			}
		}

		/// <summary>
		/// Three column-header entry points: the first uses the current language, the other two
		/// take an explicit language and are identical.
		/// </summary>
		public static void _f105d_( DataGridViewColumnCollection columns )
		{
			_fc78_( columns, _f8a4_ );
		}

		public static void _f105e_( DataGridViewColumnCollection columns, string lang )
		{
			_fc78_( columns, lang );
		}

		public static void _f105f_( DataGridViewColumnCollection columns, string lang )
		{
			_fc78_( columns, lang );
		}

		/// <summary>
		/// Controls use the opposite order to tool-strip items: the current Text is tried first,
		/// and the stored Tag only when the Text has no entry. Children are translated recursively.
		/// </summary>
		private static void _fc78_( Control parent, string lang )
		{
			if( _f1056_ == null ) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if( ht == null ) {
				return;
			}

			if( ht._f1049_( parent.Text ) ) {
				if( parent.Tag == null) {
					parent.Tag = parent.Text;
				}
				parent.Text = (string)ht[parent.Text];
			}

			else if( parent.Tag != null && parent.Tag is string && ht._f1049_((string)parent.Tag)) {
				// This branch handles text that has already been translated, looking up the
				// original kept in Tag, for example when the language changed after an earlier
				// pass.
				parent.Text = (string)ht[(string)parent.Tag];
			}

			foreach( Control child in parent.Controls ) {
				_fc78_( child, lang );
			}
		}

		public static void _fc78_( Control parent )
		{
			_fc78_( parent, _f8a4_ );
		}

		/// <summary>
		/// Forms translate only their caption, with no Tag bookkeeping, then pass every child
		/// through the Control overload.
		/// </summary>
		private static void _fc78_( Form form, string lang )
		{
			if( _f1056_ == null ) {
				return;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if( ht == null ) {
				return;
			}

			if( ht._f1049_( form.Text ) ) {
				form.Text = (string)ht[form.Text];
			}

			foreach( Control child in form.Controls ) {
				_fc78_( child, lang );
			}
		}

		/// <summary>
		/// Public entry for forms: sets the shared application icon when one is loaded, ignoring
		/// any failure, then translates into the current language.
		/// </summary>
		public static void _fc78_( Form form )
		{
			try {
				if( _f1030_ != null ) {
					form.Icon = _f1030_;
				}
			}
			catch {
			}

			_fc78_( form, _f8a4_ );
		}

		#region Language
		// Language strings
		private static string Translate( string text, string lang )
		{
			// Returns the input unchanged when there are no tables, no table for `lang`, or no
			// non-empty entry for the text.
			if( _f1056_ == null ) {
				return text;
			}

			_c5c_ ht = (_c5c_)_f1056_[lang];
			if( ht == null ) {
				return text;
			}

			if( ht._f1049_( text ) ) {
				return (string)ht[text];
			}
			return text;			
		}

		/// <summary>
		/// `_f105d_` and `_f1061_` both translate into the current language; `_f105e_` and
		/// `_f105f_` below take the language as an argument.
		/// </summary>
		public static string _f105d_( string text )
		{
			return Translate(text, _f8a4_);
		}

		public static string _f1061_( string text )
		{
			string result = Translate( text, _f8a4_ );

			return result;
		}

		public static string _f1063_()
		{
			// The current language code is inserted before ".chm"; with "DE" the name ends in
			// "DE.chm". `_f1057_` falls back to the English-GB file when this one is missing.
			string helpFileName = "FluidDraw" + _f8a4_ + ".chm";
			return helpFileName;
		}

		public static string _f105e_( string text, string lang )
		{
			return Translate(text, lang);
		}
		public static string _f105f_( string text, string lang )
		{
			return Translate(text, lang);
		}
		#endregion

		//
		// temporary file management
		//
		private static object tempCounterLock = new object();
		/// <summary>
		/// Returns a new id on each read: 0, then 1, 2 and so on. The lock keeps ids unique when
		/// several threads read it at once.
		/// </summary>
		public static long _f1067_ {
			get {
				long id;
				lock( tempCounterLock ) {
					id = tempCounter++;
				}
				return id;
			}
		}

		/// <summary>
		/// Holds the next value `_f1067_` will return; it is only touched under `tempCounterLock`.
		/// </summary>
		private static long tempCounter = 0L;
		//
		// localizations
		//
		public static List<_c5b_._sf_> _f1069_
			= new List<_c5b_._sf_>()
				{
					new _c5b_._sf_(_cbf_._f1838_, "~PageNumber"),
					new _c5b_._sf_(_cbf_._f1839_, "~DKIDescription"),
					new _c5b_._sf_(_cbf_._f183c_, "~TitleInstallation"),
					new _c5b_._sf_(_cbf_._f183a_, "~TitleCircuit"),
					new _c5b_._sf_(_cbf_._f183b_, "~TitleLocation"),
					new _c5b_._sf_(_cbf_._f183e_, "~LabelFileName"),
					new _c5b_._sf_(_cbf_._f183f_, "~FullFilePath"),
					new _c5b_._sf_(_cbf_._f183d_, "~FileDateAndTime"),
					new _c5b_._sf_(_cbf_._f1840_, "~FileDate"),
					new _c5b_._sf_(_cbf_._f1841_, "~FileTime"),
				};

		//
		// safe drawing tools
		//

		private struct FontCacheEntry
		{
			public Font font;
			public string name;
			public double height; // mm
			public FontStyle style;
		}
		/// <summary>
		/// Shared cache of created fonts; the same Font object goes to every caller asking for the
		/// same name, style and height, and only `_f107a_` disposes them.
		/// </summary>
		private static List<FontCacheEntry> fontCache = new List<FontCacheEntry>();
		/// <summary>
		/// Returns a cached or new font, or null when the Font constructor fails (for example, an
		/// unknown font name or a non-positive size); failures are not cached, so they are retried
		/// on the next call.
		/// </summary>
		public static Font _f1070_( Graphics g, string font_name, double height, FontStyle style )
		{
			lock( fontCache ) {

				// With a Graphics, the height becomes height × 100 / DPI, using DpiX when DpiY is
				// not positive; for example, 48 at 96 DPI gives 50.0. Without a Graphics, the
				// height is used as given.
				double height_mm = g != null ? (height * 100.0 / (g.DpiY > 0 ? g.DpiY : g.DpiX)) : height;
				foreach( var d in fontCache ) {
					// Heights are compared with `_cc1_._f1854_` and not with `==`, so a recomputed
					// height still hits the same cache entry.
					if( d.name == font_name && d.style == style && _cc1_._f1854_( d.height, height_mm ) ) {
						return d.font;
					}
				}

				try {
					var font = new Font(font_name, (float)height_mm, style);
					FontCacheEntry ct = new FontCacheEntry();
					ct.font = font;
					ct.style = style;
					ct.name = font_name;
					ct.height = height_mm;
					fontCache.Add( ct );
					return font;
				}
				catch {
				}
				return null;
			}
		}

		/// <summary>
		/// Returns the named `Color` value for black, white, red and transparent when the ARGB
		/// matches. `Color ==` also compares the named state, so `Color.FromArgb(255, 0, 0) ==
		/// Color.Red` is false; after this mapping it is true, which lets the `==` checks in
		/// `_f1075_` and `_f1078_` match.
		/// </summary>
		public static Color _f1071_( Color color )
		{
			if( color.ToArgb() == Color.Black.ToArgb() ) {
				return Color.Black;
			}
			else if( color.ToArgb() == Color.White.ToArgb() ) {
				return Color.White;
			}
			else if( color.ToArgb() == Color.Red.ToArgb() ) {
				return Color.Red;
			}
			else if( color.ToArgb() == Color.Transparent.ToArgb() ) {
				return Color.Transparent;
			}
			return color;
		}

		////////////////////////////////////////////////////////////////////////////////
		//
		// points components values

		//
		// standard
		//
		public static double[] _f1072_()
		{
			// Nine standard line widths; every value is multiplied by 6, so 0.10 becomes 0.6,
			// `_f1041_` (0.25) becomes 1.5 and 0.40 becomes 2.4. Each call builds a new array that
			// the caller may change.
			double[] widths = {
							  0.0, 0.04, 0.05,
							   0.10, // <= 1 mm
							   0.15, 0.20, _f1041_,
							   0.30, 0.40	};
			for( int i = 0; i < widths.Length; i++) {
				// mm
				widths[i] *= 600.0 * 0.01;
			}
			return widths;
		}

		// light
		public static double[] _f1073_()
		{
			// Ten light line widths: the standard list plus 0.08, which becomes 0.48 after the
			// same ×6 scaling.
			double[] widths = {
							  0.0, 0.04, 0.05,
							  0.08, 0.10, // <= 1 mm
							  0.15, 0.20,
							  _f1041_, 
							  0.30, 0.40 };
			for( int i = 0; i < widths.Length; i++) {
				// mm
				widths[i] *= 600.0 * 0.01;
			}
			return widths;
		}
		
		//
		// palette of 16 colors
		//
		public static Color[] _f1074_()
		{
			// Sixteen colors: eight dark shades and light gray at indexes 0–7, six full-intensity
			// colors at 8–13, then white at 14 and black at 15. A new array is built on each call.
			Color[] palette = new Color[16];

			palette[0] = Color.FromArgb(128, 0, 0);
			palette[1] = Color.FromArgb(0, 128, 0);
			palette[2] = Color.FromArgb(0, 0, 128);
			palette[3] = Color.FromArgb(128, 128, 0);
			palette[4] = Color.FromArgb(128, 0, 128);
			palette[5] = Color.FromArgb(0, 128, 128);
			palette[6] = Color.FromArgb(128, 128, 128);
			palette[7] = Color.FromArgb(192, 192, 192);
			
			palette[8] = Color.FromArgb(255, 0, 0);
			palette[9] = Color.FromArgb(0, 255, 0);
			palette[10] = Color.FromArgb(0, 0, 255);
			palette[11] = Color.FromArgb(255, 255, 0);
			palette[12] = Color.FromArgb(255, 0, 255);
			palette[13] = Color.FromArgb(0, 255, 255);
			
			palette[14] = Color.FromArgb(255, 255, 255);
			palette[15] = Color.FromArgb(0, 0, 0);

			return palette;
		}

        /// <summary>
        /// Pens are cached by color, width × 100 truncated to an int, and style. Widths 1.504 and
        /// 1.509 both give 150 and so share one pen.
        /// </summary>
        struct PenCacheEntry
        {
            public Pen pen;
            public Color color;
            public int width; // pixel
            public LineStyle style;
        }
        private static List<PenCacheEntry> penCache = new List<PenCacheEntry>();
        /// <summary>
        /// Returns a shared pen that callers must not dispose or change. Widths below 1 pixel are
        /// raised to 1.
        /// </summary>
        public static Pen _f1075_( double scale, Color color, double lineWidth,
         LineStyle style )
        {
            float width = (float)lineWidth; // pixel
            if (width < 1f) {
                width = 1f;
            }

            // After the clamp, this branch only covers exactly 1 pixel. Solid lines in a few named
            // colors get the framework's system pens, which are never added to `penCache` and so
            // are never disposed by `_f107a_`. The colors must be the named values, as `_f1071_`
            // yields.
            if (width <= 1f) {
                if (style == LineStyle.STY_STDLINE) {
                    if (color == Color.Black) {
                        return Pens.Black;
                    }
                    else if (color == Color.White) {
                        return Pens.White;
                    }
                    else if (color == Color.DarkGray) {
                        return Pens.DarkGray;
                    }
                    else if (color == Color.DarkRed) {
                        return Pens.DarkRed;
                    }
                    else if (color == Color.Red) {
                        return Pens.Red;
                    }
                    else if (color == Color.Orange) {
                        return Pens.Orange;
                    }
                    else if (color == Color.Black) {
                        return Pens.Black;
                    }
                }
            }


            foreach (PenCacheEntry d in penCache) {
                if (d.color == color && d.width == (int)(width * 100f) && d.style == style) {
                    return d.pen;
                }
            }

            Pen pen = new Pen(color, width);

            // Joins and caps only matter for lines wider than 1 pixel; `_f1014_` chooses round
            // caps and joins, otherwise clipped miters with a short custom cap.
            if (width > 1) {
                if (!_f1014_) {
                    // clip & miter
                    pen.LineJoin = System.Drawing.Drawing2D.LineJoin.MiterClipped; // miter-clipped
                    pen.MiterLimit = 1.5F; // 150 %
                    pen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
                    pen.StartCap = System.Drawing.Drawing2D.LineCap.Custom;

                    System.Drawing.Drawing2D.GraphicsPath myCap =
                       new System.Drawing.Drawing2D.GraphicsPath();
                    myCap.AddLine(0f, 0f, 0f, .33f);
                    pen.CustomEndCap = new System.Drawing.Drawing2D.CustomLineCap(null, myCap);
                    pen.CustomStartCap = new System.Drawing.Drawing2D.CustomLineCap(null, myCap);
                }
                else {
                    pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                    pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                    pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                }
            }

            // GDI+ dash patterns are measured in multiples of the pen width: the dot pattern {3,
            // 3} at width 2 draws 6 pixels on and 6 off.
            if (style != LineStyle.STY_STDLINE ) {
                switch( style ) {
                    case LineStyle.STY_DOT:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    float[] dotPattern = { 3.0f, 3.0f };
                    pen.DashPattern = dotPattern;
                    break;

                  case LineStyle.STY_DASH:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    float[] dashPattern = { 12.0f, 3.0f };
                    pen.DashPattern = dashPattern;
                    break;

                  case LineStyle.STY_DASHDOT:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
					float[] dashDotPattern = { 24.0f, 3.0f, 3.0f, 3.0f };
                    pen.DashPattern = dashDotPattern;
                    break;
                }
            }

            PenCacheEntry entry = new PenCacheEntry();
            entry.pen = pen;
            entry.color = color;
            entry.width = (int)(width * 100f);
            entry.style = style;
            penCache.Add(entry);
            return pen;
        }

        /// <summary>
        /// Convenience overloads with scale 1.0; a width of 0.0 is raised to a 1-pixel pen, and the
        /// default style is a solid line.
        /// </summary>
        public static Pen _f1075_( Color color )
        {
         return _f1075_( 1.0, color, 0.0,  LineStyle.STY_STDLINE );
        }

        public static Pen _f1075_( Color color, double width, LineStyle style ) // mm
        {
         return _f1075_( 1.0, color, width, style );
        }

        public static Pen _f1075_( Color color, double width ) // mm
        {
         return _f1075_( 1.0, color, width,  LineStyle.STY_STDLINE );
        }

        public static Pen _f1075_( Color color, LineStyle style )
        {
         return _f1075_( 1.0, color, 0.0, style );
        }

        struct BrushCacheEntry
        {
            public SolidBrush brush;
            public Color color;
        }
        /// <summary>
        /// Shared cache of solid brushes keyed by exact `Color` equality; `_f107a_` disposes and
        /// clears it.
        /// </summary>
        private static List<BrushCacheEntry> brushCache = new List<BrushCacheEntry>();
        /// <summary>
        /// Black and white return the framework's system brushes, which are SolidBrush instances
        /// and are not cached; any other color is looked up by `==`, so `FromArgb` and named colors
        /// with the same value get separate brushes.
        /// </summary>
        public static SolidBrush _f1078_( Color color )
        {
            if (color == Color.Black) {
                return (SolidBrush)Brushes.Black;
            }
            else if (color == Color.White) {
                return (SolidBrush)Brushes.White;
            }

            foreach (BrushCacheEntry d in brushCache) {
                if (d.color == color) {
                    return d.brush;
                }
            }
            SolidBrush brush = new SolidBrush(color);

            BrushCacheEntry entry = new BrushCacheEntry();
            entry.brush = brush;
            entry.color = color;
            brushCache.Add(entry);
            return brush;
        }

		//
		// main thread
		//
		public static void _f107a_()
		{
			// Disposes every cached pen, brush and font and empties the caches, so any of them
			// still held by a caller becomes unusable. System pens and brushes are never in these
			// lists and stay valid.
			foreach (PenCacheEntry penEntry in penCache) {
				penEntry.pen.Dispose();
			}
			penCache.Clear();
			foreach (BrushCacheEntry brushEntry in brushCache) {
				brushEntry.brush.Dispose();
			}
			brushCache.Clear();
			foreach (FontCacheEntry fontEntry in fontCache) {
				fontEntry.font.Dispose();
			}
			fontCache.Clear();

			// Dropping the list's references lets the `_c5d_` finalizers run on the forced
			// collection and delete their files.
			tempFiles.Clear();
            System.GC.Collect();
		}

		//
		// temporary files
		//

		// tmp file
		public class _c5d_
		{
			/// <summary>
			/// Path of a tracked temporary file; the wrapper only records it and does not create
			/// the file.
			/// </summary>
			public string file_name;
			public _c5d_( string file )
			{
				file_name = file;
			}

			/// <summary>
			/// Runs only once nothing references the object. The file is deleted only when it lies
			/// under the user's temp folder; any other path is reported as an error and kept.
			/// </summary>
			~_c5d_()
			{
				try {
					tempFiles.Remove( this );
					if( File.Exists( file_name ) ) {
						if (file_name.StartsWith(Path.GetTempPath())) {
							File.Delete(file_name);
						}
						else {
							_cc4_.Error("!file_name.StartsWith(Path.GetTempPath())");
						}
					}
				}
				catch {
				}
			}
		}
		private static List<_c5d_> tempFiles = new List<_c5d_>();
		// find & create
		public static _c5d_ _f107b_( string file_name, bool create )
		{
			// Looks for an exact path match first and then for any entry `_cc1_._f184e_` accepts,
			// so an exact match always wins over a looser one.
			foreach( _c5d_ d in tempFiles ) {
				if( file_name == d.file_name ) {
					return d;
				}
			}
			foreach( _c5d_ d in tempFiles ) {
				if (_cc1_._f184e_(file_name, d.file_name)) {
					return d;
				}
			}

			// With `create` false, an unknown name gives null; with `create` true, a new wrapper
			// is registered and the file itself is left to the caller.
			if( ! create ) {
				return null;
			}

			_c5d_ tempFile = new _c5d_( file_name );
			tempFiles.Add( tempFile );
			return tempFile;
		}

		/// <summary>
		/// Finds the tracked file that `_cc1_._f1851_` matches to the given bytes; it never creates
		/// an entry and returns null when nothing matches.
		/// </summary>
		public static _c5d_ _f107b_( byte[] data )
		{
			foreach( _c5d_ d in tempFiles ) {
				if( _cc1_._f1851_( data, d.file_name) ) {
					return d;
				}
			}

			return null;
		}
	}
}
