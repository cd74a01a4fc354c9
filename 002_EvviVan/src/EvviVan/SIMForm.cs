/*
 * Holds nested helper types and enums of the _c17_ form. Row and menu comparers give list views
 * and menus their order, with the row column chosen through the static sortA. The _c1a_ panel
 * turns horizontal-wheel and pointer messages into scrolling and into mouse calls on its parent
 * form. Its wheel handler chooses between zoom and horizontal scroll by modifier keys and user
 * settings. The panel casts Parent to _c17_, so it only works when placed directly on that form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
	public partial class _c17_ : System.Windows.Forms.Form
	{  
		/// <summary>
		/// Immutable pair of an order key and a display name.
		/// </summary>
		public class Attrib
		{
			string a;
			string b;
			
			public Attrib( string a, string b )
			{
				this.a = a;
				this.b = b;
			}
			
			public string listOrd { get { return a; } }
			public string listName { get { return b; } }
		}
		
		public class comparer : IComparer
		{ 
			/// <summary>
			/// sortA 0 makes all rows equal. A positive k compares column k-1 ascending, and a
			/// negative -k compares column k-1 descending, both case-insensitively. For example,
			/// sortA = -2 compares b[1] with a[1]. Rows must be string arrays with enough columns.
			/// </summary>
			int IComparer.Compare( Object x, Object y )
			{
				if ( sortA == 0 ) return 0;
				
				string[] a = (string[])x;
				string[] b = (string[])y;
				if ( sortA > 0 )
					return((new CaseInsensitiveComparer()).Compare( a[sortA-1], b[sortA-1] ));
				else
					return((new CaseInsensitiveComparer()).Compare( b[-sortA-1], a[-sortA-1] ));
			}
		}

		public class _c1a_ : Panel
		{
			protected override void WndProc(ref Message m)
			{
				// The base handler runs first. Only messages for this panel's own handle are then
				// processed further.
				base.WndProc( ref m );
				
				try
				{
					if ( m.HWnd != this.Handle ) return;
				}
				catch {}
				
				try
				{
					switch ( m.Msg )
					{ 
						case 0x020E: // WM_MOUSEHWHEEL
							// The high word is cast to Int16 to recover a signed wheel delta.
							int z = (Int16)GalriVia.OS.User32.HIWORD( m.WParam );
						
							int keys1 = GalriVia.OS.User32.LOWORD( m.WParam );
							int xPos1 = GalriVia.OS.User32.LOWORD( m.LParam );
							int yPos1 = GalriVia.OS.User32.HIWORD( m.LParam );
							
							// Smaller partial steps are ignored, so only a full step of 120 either
							// way scrolls.
							if ( z <= -120 || z >= 120 )
							{
								_c17_ simForm = (_c17_)Parent;
								if ( simForm._f296_ != EditMode.ADD_TEXT )
								{
									int delta = SystemInformation.MouseWheelScrollDelta;
									// Passes the negated current X plus z * delta / 120. For
									// example, z = -240 with delta 120 adds -240.
									simForm._f2fa_ = new PointD( -simForm._f2fa_.X + z * delta / 120, -simForm._f2fa_.Y );
								}
							}
							
							// A result of 1 marks the message as handled.
							m.Result = (System.IntPtr)1;
							break;
						
						case 0x0245: // WM_POINTERUPDATE
							int xPos2 = GalriVia.OS.User32.LOWORD( m.LParam );
							int yPos2 = GalriVia.OS.User32.HIWORD( m.LParam );
							
							_c17_ simForm1 = (_c17_)Parent;
							if ( simForm1._f296_ != EditMode.ADD_TEXT )
							{
								// The pointer position is converted to DrawPanel client
								// coordinates and forwarded as a left-button mouse move.
								Point point = simForm1.DrawPanel.PointToClient( new Point( xPos2, yPos2 ) );
								simForm1._f403_( this, new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) );
								((_c17_)Parent).ParentWnd.mouseMoved = true;
							}
							
							m.Result = (System.IntPtr)1;
							break;

						case 0x0247: // WM_POINTERUP
							int xPos3 = GalriVia.OS.User32.LOWORD( m.LParam );
							int yPos3 = GalriVia.OS.User32.HIWORD( m.LParam );
							
							_c17_ simForm11 = (_c17_)Parent;
							if ( simForm11._f296_ != EditMode.ADD_TEXT )
							{
								Point point = simForm11.DrawPanel.PointToClient( new Point( xPos3, yPos3 ) );
								simForm11._f4db_( this, new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) );
							}
							
							m.Result = (System.IntPtr)1;
							break;
						
						case 0x0246: // WM_POINTERDOWN
							// Pointer-down is left unhandled here.
							break;
					}
				}
				catch {}
			}
			
			/// <summary>
			/// Left empty so the background is not erased before painting.
			/// </summary>
			protected override void OnPaintBackground (PaintEventArgs e)
			{}
			
			protected override void OnMouseWheel( MouseEventArgs e )
			{
				_f313_( e );
			}
			
			/// <summary>
			/// By default Control zooms and Shift scrolls horizontally. When _f1138_ equals _f2f6d_
			/// the two keys swap, and when it equals _f2f6e_ zooming needs no modifier. Any other
			/// key combination goes to the base handler. The panel is invalidated in every case.
			/// </summary>
			public void _f313_( MouseEventArgs e )
			{
				_c17_ simForm = (_c17_)Parent;
				Keys keys1 = Keys.Control;
				Keys keys2 = Keys.Shift;
				
				if ( simForm.ParentWnd._f11e2_._f1138_ == FTConst._f2f6d_ )
				{
					keys1 = Keys.Shift;
					keys2 = Keys.Control;
				}
                if ( simForm.ParentWnd._f11e2_._f1138_ == FTConst._f2f6e_ )
                    keys1 = Keys.None;

				if ( (Control.ModifierKeys & ( Keys.Shift | Keys.Control ) ) == keys1 )
				{
					int d = e.Delta;
					// _f1139_ inverts the zoom direction.
					if ( simForm.ParentWnd._f11e2_._f1139_ ) d *= -1;
					if ( d > 0 )
						simForm.ZoomIn( true );
					else
						simForm.ZoomOut( true );
				}
				else
				if ( (Control.ModifierKeys & ( Keys.Shift | Keys.Control ) ) == keys2 )
				{
					simForm._f2fa_ = new PointD( -simForm._f2fa_.X - e.Delta, -simForm._f2fa_.Y );
				}
				else
				{
					base.OnMouseWheel( e );
				}
				
				simForm.DrawPanel.Invalidate();
			}
		}

		public class _c1b_ : IComparer<ToolStripItem>
		{
			public int Compare( ToolStripItem x, ToolStripItem y )
			{
				try
				{
					if ( x != null && y != null )
					{
						string a = x.Text;
						string b = y.Text;
						// Items whose text starts with "[" sort after all others. For "[A] pump"
						// against "valve" the result is 1.
						if ( a.StartsWith( "[" ) && !b.StartsWith( "[" ) ) return 1;
						if ( b.StartsWith( "[" ) && !a.StartsWith( "[" ) ) return -1;
						
						// Drops everything up to the first "]". Text without "]" stays whole,
						// because IndexOf returns -1.
						a = a.Substring( a.IndexOf( ']' ) + 1 );
						b = b.Substring( b.IndexOf( ']' ) + 1 );
						
						int d = string.Compare( FTCompare.NormalizeLabel( a ), FTCompare.NormalizeLabel( b ) );
						// Labels that normalize equal are ordered by their full text.
						if ( d == 0 ) return string.Compare( x.Text, y.Text );
						return d;
					}
				}
				catch {}
				
				return 0;
			}
		}

		private class _c1d_ : IComparer<FTComponent>
		{
			public int Compare( FTComponent a, FTComponent b )
			{
				// The X difference is truncated to int. For example, 10.7 against 10.2 gives 0, so
				// the two count as equal.
				return (int)( a.GraphProps.origin.X - b.GraphProps.origin.X );
			}
		}

		/// <summary>
		/// Fixed en-US number format, independent of the user's culture.
		/// </summary>
		private static NumberFormatInfo _f3a_ = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
		/// <summary>
		/// Shared by every comparer instance. Setting it chooses the column and direction for the
		/// next sort.
		/// </summary>
		private static int sortA = 0;
		public static bool globalFlag = false;
		
		public enum EditMode
		{
			NormalMode, SelBox, SelPoint, Copy, Paste, Delete, Move, Zoom, Pan,
			ZoomBox, InsElem, MoveOrigin, MoveConnectPoint, MoveConnectBranch,
			RotateSym,
			ANGLE1, ANGLE2, Line,
			/// <summary>
			/// The explicit values match the implicit sequence, which pins these members' numbers.
			/// </summary>
			DrawPolyLine = 18,
			DrawRectangle, DrawCircle, DrawEllipse, DrawText,
			SEL_PIE_PART, Pie_Portion, Electric1, Electric2, SelConnComp, SEL_CURVE_PART, Ellipse1,
			DrawImage = 30,
			Rect1, CIRC2, CIRC3, Text, dblAnimation1,
			ADD_TEXT = 36,
			dblAnimation2, animationProgress,
			SEL_POLYLINE_PART, Rotate, measurementTool, ZoomFixed,
			DIMENSION, NODE, ww_insert_pressure, noded_pipe_connect1, PermanentText,
			graph_line, OnlyTranslation, RotateSCALE,
			_e0_, _e1_, _e2_, _e3_, _e4_, _e5_, _e6_, _e7_, _e8_, _e9_, _ea_, _eb_, _ec_, _ed_, _ee_, _ef_,
			_e10_, _e11_, _e12_, _e13_, _e14_, _e15_, _e16_, _e17_, _e18_, _e19_, _e1a_, _e1b_, _e1c_, _e1d_, _e1e_, _e1f_,
			_e20_, _e21_, _e22_, _e23_, _e24_, _e25_, _e26_, _e27_, _e28_, _e29_, _e2b_,
			ET_EDIT, ET_READ_ONLY, ET_SET_MEASURE_TIPS_1, ET_SET_MEASURE_TIPS_2, ET_SET_MEASURE_TIPS_3,
			NA = NormalMode
		}

		// state of the mouse between down, move and up (_f29e_)
		public enum _f298_
		{
			NormalMode, _e2e_, _e2f_, _e30_, _e31_, _e32_, _e33_, _e34_,
			TM_ZOOM_IN, TM_ZOOM_OUT, TM_PAN
		}

		// what the window shows (_f2a0_): _e35_ the circuit, _e36_ the parts list
		public enum _f29f_
		{
			_e35_, _e36_, _e37_, _e16d_, Update, Select,
			/// <summary>
			/// Both aliases have the same value as _e35_.
			/// </summary>
			CT_EDIT = _e35_, CT_EDIT_COMPONENT = _e35_
		}

		// which edge or grip of a component is under the mouse (_f2be_)
		public enum _f3e0_
		{
			_e37_, _e38_, _e39_, _e3a_, _e3b_, _e3c_
		}

		// alignment of the selection; Check only tests whether aligning is possible
		public enum _f559_
		{
			Check, Left, Center, Right, Top, Middle, Bottom,
			_e3e_ = Center, _e3d_ = Middle
		}
		
		public enum ZoomingWheelDir
		{
			NormalMode, MinusZoom, OrderFixp1Fixp2, OrderFixp2Fixp1, DynamicFixPoint, DynamicEdgesAwayMouse, ZoomWithoutFixPoint, OrderFixp1Float, OrderFixp2Float, DynamicEdgesTowardsMouse
		}

		public enum ElemMoveMode
		{
			ALLWAYS, ONLY_IF_CONNECTED
		}

		private enum FuncKey
		{
			SUB_FOLDER, F_KEY, CONTROL_KEY, SHIFT_KEY, CONTROL_SHIFT_KEY, ALT_KEY
		}

		public enum SelMode
		{
			None, Left, Right, Top, Bottom, Grabber1, Grabber3
		}

		private struct _s0_
		{
			public double zoom;
			public PointD _f2f2_;
		}
		
		private struct _s1_
		{
			public FTObject obj;
			public int _f451_;
			public int _f452_;
		}
	}
}
