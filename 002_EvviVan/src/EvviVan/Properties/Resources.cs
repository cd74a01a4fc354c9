// Blank placeholders for the images of the main program's resources: the art is not in the tree,
// so every image is an empty (transparent) 16x16 bitmap.
using System.Drawing;

namespace EvviVan.Properties
{
	/// <summary>
	/// Renaming a property breaks every caller that reads it by that name, including the lower-case
	/// ones.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Each call builds a new Bitmap, so two reads of the same property never return the same
		/// instance. Nothing here keeps or disposes the result.
		/// </summary>
		private static Bitmap Blank()
		{
			return new Bitmap(16, 16);
		}

		internal static Bitmap MeasTipDel1 { get { return Blank(); } }
		internal static Bitmap MeasTipDel2 { get { return Blank(); } }
		internal static Bitmap MeasTipDel3 { get { return Blank(); } }
		/// <summary>
		/// Getters run on every access. Code that needs the same image twice must hold on to the
		/// returned object rather than read the property again.
		/// </summary>
		internal static Bitmap MenuItemCopy_Image { get { return Blank(); } }
		internal static Bitmap MenuItemCut_Image { get { return Blank(); } }
		internal static Bitmap TreeViewCircuit1 { get { return Blank(); } }
		internal static Bitmap close { get { return Blank(); } }
		internal static Bitmap cylda { get { return Blank(); } }
		internal static Bitmap cylsae { get { return Blank(); } }
		internal static Bitmap cylsar { get { return Blank(); } }
		internal static Bitmap delete { get { return Blank(); } }
		internal static Bitmap falling { get { return Blank(); } }
		internal static Bitmap filled_arc_pie { get { return Blank(); } }
		internal static Bitmap filled_arc_sector { get { return Blank(); } }
		internal static Bitmap halignc { get { return Blank(); } }
		internal static Bitmap halignl { get { return Blank(); } }
		internal static Bitmap halignr { get { return Blank(); } }
		internal static Bitmap rising { get { return Blank(); } }
		internal static Bitmap snd_buz { get { return Blank(); } }
		internal static Bitmap snd_cyl { get { return Blank(); } }
		internal static Bitmap snd_rel { get { return Blank(); } }
		internal static Bitmap snd_sw { get { return Blank(); } }
		internal static Bitmap snd_val { get { return Blank(); } }
		internal static Bitmap sort_order_btlr { get { return Blank(); } }
		internal static Bitmap sort_order_btrl { get { return Blank(); } }
		internal static Bitmap sort_order_lrbt { get { return Blank(); } }
		internal static Bitmap sort_order_lrtb { get { return Blank(); } }
		internal static Bitmap sort_order_rlbt { get { return Blank(); } }
		internal static Bitmap sort_order_rltb { get { return Blank(); } }
		internal static Bitmap sort_order_tblr { get { return Blank(); } }
		internal static Bitmap sort_order_tbrl { get { return Blank(); } }
		internal static Bitmap sw1 { get { return Blank(); } }
		internal static Bitmap sw2 { get { return Blank(); } }
		internal static Bitmap sw3 { get { return Blank(); } }
		internal static Bitmap term_b { get { return Blank(); } }
		internal static Bitmap term_frame { get { return Blank(); } }
		internal static Bitmap term_s0 { get { return Blank(); } }
		internal static Bitmap term_s1 { get { return Blank(); } }
		internal static Bitmap term_s2 { get { return Blank(); } }
		internal static Bitmap term_s3 { get { return Blank(); } }
		internal static Bitmap term_s4 { get { return Blank(); } }
		internal static Bitmap tricon_be { get { return Blank(); } }
		internal static Bitmap tricon_bn { get { return Blank(); } }
		internal static Bitmap tricon_breakB { get { return Blank(); } }
		internal static Bitmap tricon_breakL { get { return Blank(); } }
		internal static Bitmap tricon_breakR { get { return Blank(); } }
		internal static Bitmap tricon_breakT { get { return Blank(); } }
		internal static Bitmap tricon_bs { get { return Blank(); } }
		internal static Bitmap tricon_bw { get { return Blank(); } }
		internal static Bitmap tricon_circle { get { return Blank(); } }
		internal static Bitmap tricon_ens { get { return Blank(); } }
		internal static Bitmap tricon_esn { get { return Blank(); } }
		internal static Bitmap tricon_ewn { get { return Blank(); } }
		internal static Bitmap tricon_ews { get { return Blank(); } }
		internal static Bitmap tricon_new { get { return Blank(); } }
		internal static Bitmap tricon_none { get { return Blank(); } }
		internal static Bitmap tricon_norm { get { return Blank(); } }
		internal static Bitmap tricon_nse { get { return Blank(); } }
		internal static Bitmap tricon_nsw { get { return Blank(); } }
		internal static Bitmap tricon_nwe { get { return Blank(); } }
		internal static Bitmap tricon_sew { get { return Blank(); } }
		internal static Bitmap tricon_small { get { return Blank(); } }
		internal static Bitmap tricon_sne { get { return Blank(); } }
		internal static Bitmap tricon_snw { get { return Blank(); } }
		internal static Bitmap tricon_swe { get { return Blank(); } }
		internal static Bitmap tricon_wen { get { return Blank(); } }
		internal static Bitmap tricon_wes { get { return Blank(); } }
		internal static Bitmap tricon_wns { get { return Blank(); } }
		internal static Bitmap tricon_wsn { get { return Blank(); } }
		internal static Bitmap valignb { get { return Blank(); } }
		internal static Bitmap valignc { get { return Blank(); } }
		internal static Bitmap valignt { get { return Blank(); } }
	}
}
