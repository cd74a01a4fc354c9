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

		public class CustomPanel : Panel
		{
			protected override void WndProc(ref Message m)
			{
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
							int z = (Int16)GalriVia.OS.User32.HIWORD( m.WParam );
						
							int keys1 = GalriVia.OS.User32.GETSHORT( m.WParam );
							int xPos1 = GalriVia.OS.User32.GETSHORT( m.LParam );
							int yPos1 = GalriVia.OS.User32.HIWORD( m.LParam );
							
							if ( z <= -120 || z >= 120 )
							{
								_c17_ simForm = (_c17_)Parent;
								if ( simForm.editMode != EditMode.ADD_TEXT )
								{
									int delta = SystemInformation.MouseWheelScrollDelta;
									simForm.panOffs = new PointD( -simForm.panOffs.X + z * delta / 120, -simForm.panOffs.Y );
								}
							}
							
							m.Result = (System.IntPtr)1;
							break;
						
						case 0x0245: // WM_POINTERUPDATE
							int xPos2 = GalriVia.OS.User32.GETSHORT( m.LParam );
							int yPos2 = GalriVia.OS.User32.HIWORD( m.LParam );
							
							_c17_ simForm1 = (_c17_)Parent;
							if ( simForm1.editMode != EditMode.ADD_TEXT )
							{
								Point point = simForm1.DrawPanel.PointToClient( new Point( xPos2, yPos2 ) );
								simForm1.SIMForm_MouseMove( this, new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) );
								((_c17_)Parent).ParentWnd.mouseMoved = true;
							}
							
							m.Result = (System.IntPtr)1;
							break;

						case 0x0247: // WM_POINTERUP
							int xPos3 = GalriVia.OS.User32.GETSHORT( m.LParam );
							int yPos3 = GalriVia.OS.User32.HIWORD( m.LParam );
							
							_c17_ simForm11 = (_c17_)Parent;
							if ( simForm11.editMode != EditMode.ADD_TEXT )
							{
								Point point = simForm11.DrawPanel.PointToClient( new Point( xPos3, yPos3 ) );
								simForm11.SIMForm_MouseDown( this, new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) );
							}
							
							m.Result = (System.IntPtr)1;
							break;
						
						case 0x0246: // WM_POINTERDOWN
							break;
					}
				}
				catch {}
			}
			
			protected override void OnPaintBackground (PaintEventArgs e)
			{}
			
			protected override void OnMouseWheel( MouseEventArgs e )
			{
				ZoomWithWheel( e );
			}
			
			public void ZoomWithWheel( MouseEventArgs e )
			{
				_c17_ simForm = (_c17_)Parent;
				Keys keys1 = Keys.Control;
				Keys keys2 = Keys.Shift;
				
				if ( simForm.ParentWnd.settings.zoomingWheelDir == FTConst.ORDER_FIXP1_FIXP2 )
				{
					keys1 = Keys.Shift;
					keys2 = Keys.Control;
				}
                if ( simForm.ParentWnd.settings.zoomingWheelDir == FTConst.ORDER_FIXP1_FLOAT )
                    keys1 = Keys.None;

				if ( (Control.ModifierKeys & ( Keys.Shift | Keys.Control ) ) == keys1 )
				{
					int d = e.Delta;
					if ( simForm.ParentWnd.settings.invertWheelDir ) d *= -1;
					if ( d > 0 )
						simForm.ZoomIn( true );
					else
						simForm.ZoomOut( true );
				}
				else
				if ( (Control.ModifierKeys & ( Keys.Shift | Keys.Control ) ) == keys2 )
				{
					simForm.panOffs = new PointD( -simForm.panOffs.X - e.Delta, -simForm.panOffs.Y );
				}
				else
				{
					base.OnMouseWheel( e );
				}
				
				simForm.DrawPanel_Paint();
			}
		}

		public class ToolStripItemComparer : IComparer<ToolStripItem>
		{
			public int Compare( ToolStripItem x, ToolStripItem y )
			{
				try
				{
					if ( x != null && y != null )
					{
						string a = x.Text;
						string b = y.Text;
						if ( a.StartsWith( "[" ) && !b.StartsWith( "[" ) ) return 1;
						if ( b.StartsWith( "[" ) && !a.StartsWith( "[" ) ) return -1;
						
						a = a.Substring( a.IndexOf( ']' ) + 1 );
						b = b.Substring( b.IndexOf( ']' ) + 1 );
						
						int d = string.Compare( FTCompare.GetSortKey( a ), FTCompare.GetSortKey( b ) );
						if ( d == 0 ) return string.Compare( x.Text, y.Text );
						return d;
					}
				}
				catch {}
				
				return 0;
			}
		}

		private class ComponentPositionComparer : IComparer<FTComponent>
		{
			public int Compare( FTComponent a, FTComponent b )
			{
				return (int)( a.GraphProps.origin.X - b.GraphProps.origin.X );
			}
		}

		private static NumberFormatInfo numInfo = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
		private static int sortA = 0;
		public static bool globalFlag = false;
		
		public enum EditMode
		{
			NormalMode, SelBox, SelPoint, Copy, Paste, Delete, Move, Zoom, Pan,
			ZoomBox, InsElem, MoveOrigin, MoveConnectPoint, MoveConnectBranch,
			RotateSym,
			ANGLE1, ANGLE2, Line,
			DrawPolyLine = 18,
			DrawRectangle, DrawCircle, DrawEllipse, DrawText,
			SEL_PIE_PART, Pie_Portion, Electric1, Electric2, SelConnComp, SEL_CURVE_PART, Ellipse1,
			DrawImage = 30,
			Rect1, CIRC2, CIRC3, Text, dblAnimation1,
			ADD_TEXT = 36,
			dblAnimation2, animationProgress,
			SEL_POLYLINE_PART, Rotate, measurementTool, ZoomFixed,
			DIMENSION, NODE, ww_insert_pressure, noded_pipe_connect1, PermanentText,
			graph_line, OnlyTranslation, RotateSCALE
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

		private struct ZoomSaver
		{
			public double zoom;
			public PointD offs;
		}
		
		private struct MouseSaver
		{
			public FTObject obj;
			public int gripNum;
			public int portNum;
		}
	}
}
