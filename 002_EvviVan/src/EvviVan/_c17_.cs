#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using GalriVia;
using FTControls;

#endregion

using System.IO;
using System.Resources;
using System.Linq;
 
namespace EvviVan
{
	/// <summary>
	/// FDraw encapsulates a circuit document window
	/// </summary>
	public partial class _c17_ : Form
	{
		////////////////////////////////////////////////////////////////////
		// Member declarations
		////////////////////////////////////////////////////////////////////
		// dynamic constants
		public FTCircuit _f288_;
		private FTCircuit._cee_<FTComponent> _f28e_;

		// the drawing area
		private double zoom = 1.0;						// zoom factor
		public double _f289_ = 0.01;						// minimum zoom factor
		public double _f28a_ = 100.0;						// maximum zoom factor
		public double _f28b_ = 10000;                    // maximum drawing width
		public double _f28c_ = 10000;                   // maximum drawing height
		private bool _f28f_ = false;						// title bar text has changed
		public bool _f290_ = true;							// true if drawing area can be zoomed
		private Rectangle _f291_ = new Rectangle(0, 0, 0, 0);	// the zoom area rectangle in device units from the left/top edge of the window
		private Rectangle _f292_ = new Rectangle(0, 0, 0, 0);	// the zoom area rectangle in device units on the screen
		private RectangleD _f293_ = new RectangleD(0, 0, 0, 0); // the zoom area rectangle in units from the left/top edge of the scaled drawing

		private ArrayList _f294_ = new ArrayList();			// list of components that whose bounding-rectangle appears wrong
		private ArrayList _f295_ = new ArrayList();			// selected components

		// last state
		private EditMode _f296_;							// the current draw state
		private bool _f297_ = false;						// true if the drawing area has changed (regardless of whether it needs to be saved)

		// mouse and keyboard event handling
		public FTObject._c297_ _f299_ = FTObject._c297_.Pneumatic; // component type to insert with the Insert key

		private _f298_ _f29e_;								// tracks the current state of the mouse
		private PointD _f29a_;								// the point at which the mouse went down or click was good
		private List<PointD> _f29d_ = new List<PointD>();

		// drawing
		public _f29f_ _f2a0_;								// what to draw on the circuit (for drawing-style components)
		private long _f2a6_ = -1;							// what the transition box is displaying
		private PointD draw_point2;
		private PointD draw_point3;
		private PointD draw_point4;
		private long _f29b_;
		private long connector2ID;
		private long connector3ID;
		private long _f29c_;
		private FTComponent._c143_._ce7_ edit_vmeter_type; 
		private Font _f2a2_ = null;                         // if not null this is the font to use when drawing
		/// <summary>
		/// Clones the form font once on first use and reuses that copy afterwards, so later changes
		/// to Form.Font do not reach the drawing font.
		/// </summary>
		private Font _f2a3_()                               // if _f2a2_ is null this gets create from the Default font
		{
			if (_f2a2_ == null && _f2a2_ == null) _f2a2_ = (Font)this.Font.Clone();
			return _f2a2_;
		}
		public double _f28d_()
		{
			return zoom;
		}
		private Button _f2a4_ = null;
		private _c20_._c15_ _f2a5_ = null;                  // for use of jumpback
		public long _f2a7_
		{
			get
			{
				return _f2a6_;
			}
			// Only a new value rebuilds the banner, so setting the same id again does not add a
			// second panel and button.
			set
			{
				if (_f2a6_ != value)
				{
					_f2a6_ = value;
					// A value of 0 or below sets the id without building a banner, but still skips
					// the refresh.
					if (_f2a6_ > 0)
					{
						FTComponent comp = _f288_._f3e2_(_f2a6_);
						if (comp != null)
						{
							_f2a5_ = new _c20_._c15_();
							if (comp._f37f_)
								_f2a5_.Tag = "Digital-Modul";
							else if (comp._f380_)
								_f2a5_.Tag = "GRAFCET-PLC";
							DrawPanel.BorderStyle = BorderStyle.Fixed3D;
							BackColor = Color.Green;
							_f2a4_ = new Button();
							// The button is scaled only above 1.1 DPI scaling, so near-default
							// displays keep the standard button size.
							if (SharedResources.dpi_scale > 1.1) _f2a4_.Size = new Size((int)(_f2a4_.Width * SharedResources.dpi_scale), (int)(_f2a4_.Height * SharedResources.dpi_scale));
							_f2a4_.Cursor = Cursors.Arrow;
							_f2a4_.UseVisualStyleBackColor = true;
							_f2a4_.Text = SharedResources.TransProg("~ButtonJumpBack");
							Controls.Add(_f2a5_);
							_f2a5_.Width = DrawPanel.Width;
							// The banner is 2 pixels taller than the button, which is placed at y
							// = 1, leaving a 1-pixel margin above and below it.
							_f2a5_.Height = _f2a4_.Height + 2;
							_f2a5_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
							_f2a5_.Controls.Add(_f2a4_);
							_f2a4_.Location = new Point(10, 1);
							_f2a4_.Anchor = AnchorStyles.Top | AnchorStyles.Left;
							_f2a5_.Paint += _f549_;
							_f2a5_.MouseDoubleClick += _f54c_;
							_f2a4_.Click += _f548_;
						}
						// The refresh also runs when no component was found for the id.
						_f32f_();
					}
				}
			}
		}	// the component to display in the jumpback box
		/// <summary>
		/// Shows or removes the GRAFCET mode banner. The colour and text show the mode: green for
		/// PLC mode, blue for view, red for control and gray for edit.
		/// </summary>
		public void _f2a9_(bool show)
		{
			try
			{
				if (show)
				{
					// No banner is created unless the circuit passes this check, so show = true
					// may leave the banner absent.
					if (_f288_._f216e_())
					{
						// create the label 
						_f2a8_ = new _c20_._c15_();
						DrawPanel.BorderStyle = BorderStyle.Fixed3D;
						_c1d4_._c1d6_ ctrl_settings = _f288_._f1e92_(ParentWnd._f7d6_(_f288_));
						// The PLC flag is tested before the controller mode, so PLC mode overrides
						// any view or control setting.
						if (_f288_._f202f_._f3355_)
						{
							BackColor = Color.Green;
							_f2a8_.Tag = SharedResources.TransProg("~OptionGrafcetPLCMode");
						}
						else
					if (ctrl_settings._f3356_ == _c1d4_._c1d6_.GrafcetMode.View)
						{
							BackColor = Color.Blue;
							_f2a8_.Tag = SharedResources.TransProg("~OptionGrafcetViewMode");
						}
						else
						if (ctrl_settings._f3356_ == _c1d4_._c1d6_.GrafcetMode.Control)
						{
							BackColor = Color.Red;
							_f2a8_.Tag = SharedResources.TransProg("~OptionGrafcetControlMode");
						}
						else
						{
							BackColor = Color.Gray;
							_f2a8_.Tag = SharedResources.TransProg("~OptionGrafcetEditMode");
						}
						Controls.Add(_f2a8_);
						_f2a8_.Width = DrawPanel.Width;
						_f2a8_.Height = Font.Height + 2;
						_f2a8_.Top = DrawPanel.Top;
						_f2a8_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
						_f2a8_.Paint += _f54a_;
					}
				}
				else
				{
					if (_f2a8_ != null)
					{
						_f2a8_.Paint -= _f54a_;
						DrawPanel.BorderStyle = BorderStyle.None;
						Controls.Remove(_f2a8_);
						_f2a8_ = null;
					}
				}
			}
			catch { }
			_f32f_();
		}
		/// <summary>
		/// Shows or removes the diagnosis banner. It is two font lines tall and coloured by the
		/// diagnosis.
		/// </summary>
		public void _f2ab_(bool show)
		{
			try
			{
				if (show)
				{
					// The banner appears only when the Diagnosis feature is enabled and the parent
					// window supplies a diagnosis for this circuit.
					if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
					{
						_c15a_._c15b_._c15c_ diagnosis = ParentWnd._f16e9_(_f288_);
						if (diagnosis != null)
						{
							// create the label
							_f2aa_ = new _c20_._c15_();
							_f2aa_.BackColor = diagnosis._f2c1a_;
							Controls.Add(_f2aa_);
							_f2aa_.Width = DrawPanel.Width;
							_f2aa_.Height = Font.Height * 2 + 2;
							_f2aa_.Top = DrawPanel.Top;
							_f2aa_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
							_f2aa_.Paint += _f54b_;
						}
					}
				}
				else
				{
					if (_f2aa_ != null)
					{
						_f2aa_.Paint -= _f54b_;
						Controls.Remove(_f2aa_);
						_f2aa_ = null;
						// The border style is reset even if the GRAFCET banner, which also sets
						// it, is still shown.
						DrawPanel.BorderStyle = BorderStyle.None;
					}
				}
			}
			catch { }
			_f32f_();
		}
		private _c20_._c15_ _f2a8_ = null;	// panel for displaying grafcet state (edit-view-run)
		private _c20_._c15_ _f2aa_ = null;  // panel for display diagnosis windows (repair mode...)
		private FTConnector _f2ac_ = null;	// temp storage for editing connectors
		private FTConnector _f2ad_ = null;	// temp storage for editing connectors
		private FTConnector _f2ae_ = null;	// temp storage for editing connectors
		private FTLine _f2af_ = null;		// temp storage for editing lines
		private int _f2b0_ = -1;
		public string[] _f2b1_;				// used for search text	
		public int _f2b2_ = 0;				// last search position
		public string _f2b3_;				// search text
		private int _f2b4_ = -1;
		private int _f2b5_ = -1;
		private FTLine auto_move_sel_line = null; // temp storage for searching lines
		private FTComponent _f2b6_ = null;	// temp storage for editing components
		private string	_f2b7_ = null;		// original text before last edit
		private FTComponent _f2b8_;
		private FTComponent _f2b9_;			// temp storage for which component (if not) was last edited with the algebraic equation editor
		private FTComponent _f2ba_;			// temp storage for which label (if not null) was last edited
		private FTComponent _f2bb_;			// temp storage for which component (if not null) was last filed
		private FTComponent _f2bc_;			// temp storage for which component (if not null) was last visited
		private FTComponent _f2bd_ = null;
		private _f3e0_ _f2be_;				// used to store operation type between states
		private int _f2bf_ = -1;			// used to store which line-end point is being edited by the user
		private int _f2c0_ = -1;			// used to store which line-connector point is being edited by the user
		private FTComponent _f2c1_ = null;	// temp storage for editing components
		private FTComponent _f2c2_ = null;	// temp storage for editing components
		private Cursor _f2c3_;				// default cursor
		private Cursor _f2c4_;				// current cursor
		private Cursor _f2c5_;
		private Cursor _f2c6_;
		private Cursor _f2c7_;
		private Cursor _f2c8_;
		private Cursor _f2c9_;
		private Cursor _f2ca_;
		private Cursor _f2cb_;
		private Cursor _f2cc_;
		private Cursor _f2cd_;
		private Cursor _f2ce_;
		private Cursor _f2cf_;
		private Cursor _f2d0_;
		private Cursor _f2d1_;
		private Cursor _f2d2_;
		private Cursor _f2d3_;
		private Cursor _f2d4_;
		private Cursor _f2d5_;
		private Cursor _f2e0_;
		private Cursor _f2e1_;
		private Cursor _f2e2_;
		private Cursor _f2e3_;
		private Cursor _f2e4_;
		private Cursor _f2e5_;
		private Cursor _f2e6_;
		private Cursor _f2e7_;
		private Cursor _f2fd_;
		private PointD _f2d6_ = new PointD(0, 0);	// used for dualbuffered scrolling (to find delta scroll offset)
		private PointD _f2d7_;				// used by the pen-move state to find the last move offset
		private double _f2d8_ = 1.0;
		private double _f2d9_ = 1.0;		
		private bool _f2da_ = false;		// true if line was moved during drag
		private bool _f2db_ = false;		// true of connector was moved during drag
		public bool _f2dc_ = true;			// true of grid to be drawn
		public bool _f2dd_ = false;          // true if each sheet a frame should be drawn
		public bool _f2de_ = true;			// true if terminators to be drawn
		public bool _f2df_ = true;			// true if port numbers to be drawn
		private _c20_._c15_ _f2e8_;			// top panel of the didactic view
		private _c20_._c15_ _f2e9_;			// bottom panel of the didactic view
		public int _f2ea_ = 1;				// flags for which page of the current circuit is being displayed
		private bool _f2eb_ = false;		// if true use GDI+ for drawing
		public PartsListCtrl._c205_ _f2ec_ = null;	// The selected-parts list control
		private bool _f2ee_ = false;        // true if the selected component is only the anchor of a cross reference column
		private PointD _f2ed_ = new PointD(0, 0);        // The page offset computed during the last draw-operation 
		private _s0_ _f2f3_ = new _s0_();							// used to test if the drawing has changed
		private _c14b_ _f33e_ = new _c14b_();
		private Dictionary<long, Didactic._c31_> FlashObjects = new Dictionary<long, Didactic._c31_>();
		/// <summary>
		/// Forwards the invalidated rectangle to DrawPanel so a repaint requested on the form also
		/// reaches the drawing surface that shows the circuit.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			DrawPanel.Invalidate(e.InvalidRect);
			base.OnInvalidated(e);
		}
		/// <summary>
		/// Restores the zoom and scroll position that were saved in _f2f3_.
		/// </summary>
		public void _f2f4_()                                // restore the stored drawing state
		{
			_s0_ state = _f2f3_;
			// A stored zoom of 0: no state was copied yet (a new window), so there is none to restore.
			if (state.zoom == 0) return;
			// The stored origin is negated before it is passed on, which undoes the negative sign
			// of the scroll position.
			_f315_(state.zoom, new PointD(-state._f2f2_.X, -state._f2f2_.Y));
		}
		public bool _f2f5_                                          // true if zoom or scroll position differ from the stored drawing state
		{
			get
			{
				// A stored zoom of 0 means no state has been copied yet, so nothing is reported as
				// changed until the state is copied.
				if (_f2f3_.zoom != 0)
				{
					if (FTCompare._f2c54_(zoom, _f2f3_.zoom))
						return (FTCompare._f2fec_(_f2fa_, _f2f3_._f2f2_) > 0.0) ? true : false;
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Saves the zoom and scroll position so that _f2f5_ can later tell whether they have
		/// changed.
		/// </summary>
		public void _f2f6_()                                // copy the current drawing state
		{
			_f2f3_.zoom = zoom;
			_f2f3_._f2f2_ = _f2fa_;
		}
		/// <summary>
		/// Chooses the caption from the first rule that applies. A .CIRC file uses _f211c_.
		/// Otherwise a non-empty description is used when the didactic mode is not DISABLED and the
		/// debug menu is off. In all other cases the circuit's own string is used.
		/// </summary>
		public bool _f2f7_()                                // updates the window caption, returns true if it has changed
		{
			string reference = "";
			try
			{
				if(_f288_.file_name != null && Path.GetExtension(_f288_.file_name).ToUpperInvariant() == ".CIRC")
					reference = _f288_._f211c_;
				else
					if (!SharedResources._f2517_(SharedResources._f2511_.DebugMenu) && _f288_._f1ba5_._f261b_ != 0 && !string.IsNullOrEmpty(_f288_.description))
					reference = _f288_.description;
				else
					if (string.IsNullOrEmpty(_f288_.file_name))
					reference = _f288_.ToString();
				else
					reference = _f288_.ToString();
				FTProject project = ParentWnd._f7d6_(_f288_);
				if (project != null)
				{
					// A project tag, when present, is added in parentheses, e.g. "Pump (A1)".
					string schulprojektkennzeichen = project._f32a9_._f3293_(_f288_);
					if (!string.IsNullOrEmpty(schulprojektkennzeichen))
						reference = reference + " (" + schulprojektkennzeichen + ")";
				}
				// Pages after the first get a page suffix, e.g. page 3 gives "Pump:3".
				if(_f2ea_ != 1)
					reference = reference + ":" + _f2ea_.ToString();
			}
			catch { }
			if (Text != reference)
			{
				Text = (string)reference;
				return true;
			}
			return false;
		}
		public PointD _f2fa_                                // top left corner of display device in virtual coodinates
		{
			get
			{
				PointD location = new PointD((PointF)DrawPanel.AutoScrollPosition);
				// Returns the cached position while the real scroll position lies within 2.0 units
				// of it, so tiny jitter in AutoScrollPosition does not change the reported origin
				// between calls.
				if (FTCompare._f2fec_(_f2d6_, location) < 2.0)
					return _f2d6_;
				return _f2d6_ = location;
			}
			set
			{
				// The cache is stored negated because the AutoScrollPosition getter returns
				// negative offsets while the setter takes positive ones; the cache must match what
				// the getter reports.
				_f2d6_ = new PointD(-value.X, -value.Y);
				// The coordinates are truncated to whole pixels here, so a fractional scroll
				// position is lost when it is applied.
				DrawPanel.AutoScrollPosition = new Point((int)value.X, (int)value.Y);
				_f5d7_();
			}
		}
		public Point _f2fb_                                 // top left corner of display device in device coordinates
		{
			get
			{
				return (Point)DrawPanel.AutoScrollPosition;
			}

		}
		/// <summary>
		/// The offset builds up through _f2f1_ and is reset with _f2f0_ before each draw operation.
		/// </summary>
		public PointD _f2ef_()                                // get the offset computed during the last draw-operation
		{
			return _f2ed_;
		}
		public void _f2f0_()                                // set the offset to zero in preparation for the next draw-operation
		{
			_f2ed_ = new PointD(0, 0);
		}
		public void _f2f1_(double offset)                  // add to the offset that will be used when the document is drawn
		{
			// The same amount is added to both X and Y.
			_f2ed_.Offset(offset, offset);
		}
		/// <summary>
		/// Returns false when no circuit is loaded.
		/// </summary>
		public bool _f2fc_()
		{
			if (_f288_ != null)
				return _f288_._f2fc_();
			return false;
		}
		/// <summary>
		/// Returns true when no circuit is loaded. With a circuit, it is true only in normal mode or
		/// one of the four listed edit modes, while _f2170_ is not set and _f203a_ is None.
		/// Exceptions give false.
		/// </summary>
		public bool _f2fe_()
		{
			try
			{
				if (_f288_ != null)
				{
					if (_f296_ == EditMode.NormalMode || _f296_ == EditMode._ee_ || _f296_ == EditMode._ed_ || _f296_ == EditMode._ec_ || _f296_ == EditMode._ef_)
						if (!_f288_._f2170_ && _f288_._f203a_ == FTCircuit._f2039_.None)
							return true;
				}
				else
					return true;
			}
			catch
			{
				return false;
			}
			return false;
		}
		public bool Changed
		{
			get
			{
				if (_f288_ != null)
					return _f288_.Changed;
				return false;
			}
		}
		public bool _f2ff_
		{
			get
			{
				if (_f288_ != null)
					return _f288_._f2ff_;
				return false;
			}
		}
		private FTComponent[] _f321_ = null;
		private int _f357_ = 0;
		private double _f359_ = 0.0;
		private double _f35a_ = 0.0;
		private _c60_ _f35f_;               // used for analog voltmeter in edit mode
		private Timer _f464_;
		private Panel _f465_;				// panel filled with diagnosis-output
		private Label _f466_;				// label filled with diagnosis-output
		public DateTime _f46b_ = DateTime.Now;	// the last time the document was paint
		private string _f468_;				// text of label in window title bar
		private bool _f46a_;				// flags if the height of the status-bar needs calculating
		private string _f492_;
		private string _f493_ = "1";
		private bool _f494_ = true;
		private bool _f495_;
		private bool _f496_;
		private int _f497_ = 1;
		private bool _f498_ = true;
		private bool _f499_ = true;
		private List<string> _f4e5_ = new List<string>();
		private int _f4e6_ = -1;
		private GalriVia.PointD last_up_point = new GalriVia.PointD();
		private string _f5b6_ = "";
		private string _f47b_ = "";
		private Dictionary<string, bool> all_plain_text = new Dictionary<string, bool>();
		private bool _f622_;
		private string[] search_list;
		private Dictionary<string, string[]> wbt_occurrences;
		private Dictionary<string, string> wbt_index;

		// controls
		private IContainer components;
		private ToolTip _f641_;
		private ContextMenuStrip contextMenuComponent;
		private ToolStripMenuItem ContextMenuCut;
		private ToolStripMenuItem ContextMenuCopy;
		private ToolStripMenuItem ContextMenuPaste;
		private ToolStripMenuItem ContextMenuDelete;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem ContextMenuGroup;
		private ToolStripMenuItem ContextMenuMacro;
		private ToolStripMenuItem ContextMenuUngroup;
		private ToolStripSeparator toolStripSeparatorSplitGroup;
		private ToolStripMenuItem ContextMenuAlign;
		private ToolStripMenuItem ContextMenuRotate;
		private ToolStripMenuItem ContextMenuProperties;
		private ToolStripMenuItem ContextMenuAlignT;
		private ToolStripMenuItem ContextMenuAlignVC;
		private ToolStripMenuItem ContextMenuAlignB;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem ContextMenuAlignL;
		private ToolStripMenuItem ContextMenuAlignHC;
		private ToolStripMenuItem ContextMenuAlignR;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem ContextMenuRotate90;
		private ToolStripMenuItem ContextMenuRotate180;
		private ToolStripMenuItem ContextMenuRotate270;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem ContextMenuGotoPage;
		private ToolStripMenuItem ContextMenuMirror;
		private ToolStripMenuItem ContextMenuMirrorH;
		private ToolStripMenuItem ContextMenuMirrorV;
		private ToolStripMenuItem ContextMenuCrossReference;
		private ToolStripMenuItem ContextMenuAddToUserDb;
		private Panel RulerH;
		public _c1a_ DrawPanel;
		private Panel RulerV;
		private Panel SplitterPanelH;
		private PageSplitter pageSplitterH;
		private Panel SplitterPanelV;
		private PageSplitter pageSplitterV;
		private Panel panelCorner;
		private ToolStrip toolStripDividerCorner;
		private ToolStripButton toolStripButtonDividerProps;
		private Button buttonNext;
		private Button buttonPrev;
		private Panel panelPageList;
		private Label labelTablePages;
		private Button buttonLast;
		private Button buttonFirst;
		private ToolStripSeparator toolStripSeparatorDeleteConnector;
		private ToolStripMenuItem ContextMenuDeleteConnector;
		private ToolStripMenuItem ContextMenuItemGotoObject;
		private ToolStripMenuItem ContextMenuItemInsertCrossReference;
		private Panel DidaTreeViewPanel;
		private TreeView treeViewDida;
		private ImageList imageList1;
		private Splitter Splitter;
		private Button buttonSearch;
		private TextBox textBoxSearchText;
		private ContextMenuStrip contextMenuStripLine;
		private ToolStripMenuItem ContextMenuCutLine;
		private ToolStripMenuItem ContextMenuCopyLine;
		private ToolStripMenuItem ContextMenuPasteLine;
		private ToolStripMenuItem ContextMenuDeleteLine;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem ContextMenuStraightLine;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem ContextMenuPropertiesLine;
		private ToolStripMenuItem ContextMenuOrthogonalLine;
		private ToolStripMenuItem ContextMenuCompDescr;
		private ContextMenuStrip contextMenuStripConnector;
		private ToolStripMenuItem ConnectorContextMenuCut;
		private ToolStripMenuItem ConnectorContextMenuCopy;
		private ToolStripMenuItem ConnectorContextMenuPaste;
		private ToolStripMenuItem ConnectorContextMenuDelete;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem ConnectorContextMenuTerminator;
		private ToolStripMenuItem ConnectorContextMenuDeleteConnector;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem ConnectorContextMenuProperties;
		private ToolStripSeparator toolStripSeparatorConnectorDeleteCOnnector;
		private ToolStripMenuItem TerminatorNone;
		private ToolStripMenuItem TerminatorS1;
		private ToolStripMenuItem TerminatorS2;
		private ToolStripMenuItem TerminatorB;
		private ToolStripMenuItem TerminatorS3;
		private ToolStripMenuItem TerminatorS4;
		private ToolStripMenuItem TerminatorS0;
		private ToolStripSeparator toolStripSeparatorVirtualObject;
		private ToolStripMenuItem ContextMenuConvertIntoVirtualObject;
		private ToolStripMenuItem ContextMenuSplitGroup;
		private ToolStripMenuItem ContextMenuAnchorObject;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripSeparator toolStripSeparatorAnchorObject;
		private ToolStripMenuItem ContextMenuRemoveAnchor;
		private ToolStripMenuItem ContextMenuOnlineServices;
		private ContextMenuStrip contextMenuRepair;

		////////////////////////////////////////////////////////////////////
		// Construction
		////////////////////////////////////////////////////////////////////
		public _c17_(_c86_ parent, FTCircuit Circuit)
		{
			_ff_();
			MdiParent = parent;
			SharedResources._f25a0_(SharedResources._f1110_);
			if (Circuit != null)
			{
				_f288_ = Circuit;
				_f2a0_ = _f29f_._e35_;
			}
			ContextMenuStrip = contextMenuComponent;
			// Didactic circuits get a topic tree, tighter zoom limits (0.25 to 4.0), no grid,
			// frame, terminators or port numbers, and a 2000 x 2000 maximum drawing size. This
			// uses _f288_ without a null check, so a null Circuit throws here.
			if (_f288_._f1ba5_._f261b_ != 0)
			{
				try
				{
					string packed_name = ParentWnd._f1307_(Circuit.file_name);
					treeViewDida.Tag = packed_name;
					treeViewDida.ImageList = imageList1;
					Didactic._fbc1_(treeViewDida, Path.GetDirectoryName(Circuit.file_name), packed_name != null ? ParentWnd.PackedDidaBinary[packed_name] : null);
					TreeNode node = Didactic._f326d_(treeViewDida.Nodes, Path.GetFileNameWithoutExtension(Circuit.file_name));
					if (node != null)
						treeViewDida.SelectedNode = node;
					DidaTreeViewPanel.Visible = true;
					_f28a_ = 4.0;
					_f289_ = 0.25;
					_f2dc_ = false;
					_f2dd_ = false;
					_f2de_ = false;
					_f2df_ = false;
					buttonSearch.Text = SharedResources.TransProg("~ButtonSearch");

					// top panel
					_f2e8_ = new _c20_._c15_();
					_f2e8_.Location = new Point(0, 0);
					// The panel heights, 62 and 29, are scaled by DPI so the top and bottom
					// didactic panels keep their proportions.
					_f2e8_.Size = new Size(DrawPanel.ClientRectangle.Width, (int)(62.0 * SharedResources.dpi_scale));
					_f2e8_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					_f2e8_.Paint += _f36a_;
					_f2e8_.MouseDown += _f4db_;
					_f2e8_.MouseUp += _f4f3_;
					_f2e8_.MouseMove += _f403_;
					Controls.Add(_f2e8_);
					_f2e8_.BringToFront();

					// bottom panel
					_f2e9_ = new _c20_._c15_();
					_f2e9_.Size = new Size(DrawPanel.ClientRectangle.Width, (int)(29.0 * SharedResources.dpi_scale));
					// The bottom panel is placed flush with the bottom of the drawing panel, and
					// its bottom anchor keeps it there when the window is resized.
					_f2e9_.Location = new Point(0, DrawPanel.ClientRectangle.Bottom - _f2e9_.Size.Height);
					_f2e9_.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					_f2e9_.Paint += _f36a_;
					_f2e9_.MouseDown += _f4db_;
					_f2e9_.MouseUp += _f4f3_;
					_f2e9_.MouseMove += _f403_;
					Controls.Add(_f2e9_);
					_f2e9_.BringToFront();
				}
				catch { }
				_f28b_ = _f28c_ = 2000.0;
			}
		}
		public _c86_ ParentWnd
		{
			get
			{
				return (_c86_)MdiParent;
			}
		}
		public _c86_ MainWnd { get { return ParentWnd; } }
		public static bool _f32d_ = false;	// true while the active window shows the touch-switch cursor
		public FTCircuit Circuit { get { return _f288_; } }
		public FTCircuit Circ { get { return _f288_; } }
		/// <summary>
		/// Sets the enabled state of the component, line and connector context menus together.
		/// Features that are not licensed have their items hidden rather than disabled.
		/// </summary>
		public void _f302_(bool enable_cut_copy, bool enable_delete, bool enable_paste, bool enable_group, bool enable_ungroup, bool enable_cross_reference, bool enable_rotate, bool enable_align, bool enable_mirror, bool enable_properties, bool enable_goto_page, bool enable_add_to_userdb, bool enable_delete_connctor, bool enable_comp_descr, bool enable_split_group, bool enable_anchor, bool enable_remove_anchor)
		{
			// component menu
			ContextMenuCut.Enabled = enable_cut_copy;
			ContextMenuCopy.Enabled = enable_cut_copy;
			ContextMenuDelete.Enabled = enable_delete;
			ContextMenuPaste.Enabled = enable_paste;
			ContextMenuGroup.Enabled = enable_group;
			// Macro follows the same enable flag as Group.
			ContextMenuMacro.Enabled = enable_group;
			ContextMenuCrossReference.Enabled = enable_cross_reference;
			ContextMenuUngroup.Enabled = enable_ungroup;
			ContextMenuSplitGroup.Enabled = enable_split_group;
			ContextMenuRotate.Enabled = ContextMenuRotate90.Enabled = ContextMenuRotate180.Enabled = ContextMenuRotate270.Enabled = enable_rotate;
			ContextMenuAlign.Enabled = ContextMenuAlignB.Enabled = ContextMenuAlignVC.Enabled = ContextMenuAlignT.Enabled = ContextMenuAlignL.Enabled = ContextMenuAlignHC.Enabled = ContextMenuAlignR.Enabled = enable_align;
			ContextMenuMirror.Enabled = ContextMenuMirrorH.Enabled = ContextMenuMirrorV.Enabled = enable_mirror;
			ContextMenuProperties.Enabled = enable_properties;
			ContextMenuGotoPage.Enabled = enable_goto_page;
			ContextMenuDeleteConnector.Enabled = enable_delete_connctor;
			if (!SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
			{
				ContextMenuAnchorObject.Visible = false;
				ContextMenuRemoveAnchor.Visible = false;
				toolStripSeparatorAnchorObject.Visible = false;
			}
			else
			{
				ContextMenuAnchorObject.Enabled = enable_anchor;
				ContextMenuRemoveAnchor.Enabled = enable_remove_anchor;
			}
			if (!SharedResources._f2517_(SharedResources._f2511_.ObjectBrowser))
			{
				ContextMenuConvertIntoVirtualObject.Visible = false;
				toolStripSeparatorVirtualObject.Visible = false;
			}
			if (!SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
				ContextMenuSplitGroup.Visible = toolStripSeparatorSplitGroup.Visible = false;
			// Delete-connector entries are always hidden here, whatever enable_delete_connctor
			// says; only their Enabled state follows the argument.
			ContextMenuDeleteConnector.Visible = toolStripSeparatorDeleteConnector.Visible = false;
			ContextMenuCompDescr.Enabled = enable_comp_descr;
			// Split-group is hidden unconditionally at this point, which overrides the earlier
			// feature check.
			ContextMenuSplitGroup.Visible = toolStripSeparatorSplitGroup.Visible = false;
			ContextMenuAddToUserDb.Enabled = enable_add_to_userdb;

			// line menu
			ContextMenuCutLine.Enabled = enable_cut_copy;
			ContextMenuCopyLine.Enabled = enable_cut_copy;
			ContextMenuDeleteLine.Enabled = enable_delete;
			ContextMenuPasteLine.Enabled = enable_paste;
			ContextMenuPropertiesLine.Enabled = enable_properties;
			// Straight-line shares the delete flag, because it changes the line geometry.
			ContextMenuStraightLine.Enabled = enable_delete;

			// connector menu
			ConnectorContextMenuCut.Enabled = enable_cut_copy;
			ConnectorContextMenuCopy.Enabled = enable_cut_copy;
			ConnectorContextMenuDelete.Enabled = enable_delete;
			ConnectorContextMenuPaste.Enabled = enable_paste;
			ConnectorContextMenuProperties.Enabled = enable_properties;
			ConnectorContextMenuDeleteConnector.Enabled = enable_delete_connctor;
			ConnectorContextMenuDeleteConnector.Visible = toolStripSeparatorConnectorDeleteCOnnector.Visible = false;
		}
	}
}
