/*
 * Keeps the main MDI form in step with its document windows. It shows or hides menu items and
 * toolbar buttons according to the features that SharedResources._f2517_ reports. It finds _c17_
 * windows by screen point, title, numeric id, file name or circuit instance, and keeps the tab
 * strip, the layer combo box and keyboard focus aligned with the active window. Lookups return
 * only windows held in _f10b2_, so a form not listed there is never treated as a document window.
 * Most methods swallow exceptions and answer null, false, -1 or None.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using GalriVia.OS;

namespace EvviVan
{
	public partial class _c86_ : Form
	{
		/// <summary>
		/// Applies feature availability to the menus and toolbars, one _f2517_ check per control,
		/// after first calling _f12fa_.
		/// </summary>
		private void _f1201_()
		{
			// If any check throws, the empty catch ends the pass, so the controls after it keep
			// whatever visibility they had before.
			try
			{
				this._f12fa_();
				this._f172b_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog);
				this._f172c_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog);
				this._f172d_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog);
				this.MenuItemInsertFromCustomDB.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog);
				this._f175e_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog);
				this._f1772_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomProductDataBase);
				this.MenuItemTranslationTable.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages);
				this.MenuItemCircuitLanguage.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages);
				this._f176e_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Dimensioning);
				this._f176f_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Dimensioning);
				this._f1777_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this.MenuItemDrawTerm.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this.MenuItemDrawTerms.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this._f1778_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this._f1779_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this.MenuItemDisplayTerminalDirections.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this.MenuItemDrawTerminalAssignmentDiagram.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this._f1776_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this.ToolStripButtonDrawSingleTerminal.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this.ToolStripButtonDrawMultipleTerminals.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this._f1767_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this._f177a_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Terminals);
				this.MenuItemShowRulers.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.PageDivider);
				this.MenuItemShowPageDividers.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.PageDivider);
				this.ToolStripButtonViewRulers.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.PageDivider);
				this.ToolStripButtonViewPageDividers.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.PageDivider);
				this.MenuItemEditPolyline.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.PolyLines);
				this.MenuItemDrawPolyLine.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.PolyLines);
				this.ToolStripButtonEditPolyLine.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.PolyLines);
				this._f1774_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_);
				// Visible only when both features are available.
				this._f17a4_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_) && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.RenumberProjectDesignations);
				this._f1775_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_);
				this.MenuItemDrawTubeList.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Tables);
				this.ToolStripButtonDrawListOrTable.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Tables);
				this.MenuItemManageCables.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables);
				this._f1796_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables);
				this.MenuItemDrawCable.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables);
				// The cable map and the cable and wiring lists need the cable feature and the
				// tables feature together.
				this.MenuItemDrawCableMap.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables) && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Tables);
				this.MenuItemDrawCableList.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables) && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Tables);
				this.MenuItemDrawWiringList.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables) && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Tables);
				this._f1739_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables);
				this.ToolStripButtonDrawCable.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Cables);
				this.MenuItemConnectAutomatically.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f4ef_);
				this.ToolStripButtonConnectAutomatically.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f4ef_);
				this.MenuItemManageCrossReferences.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CrossReferences);
				this.MenuItemDisplaySwitchingElementsTable.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.SwitchingElementsTable);
				this._f1760_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.SwitchingElementsTable);
				this._f1795_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Potentials);
				this._f16f9_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Simulation);
				this._f179c_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Simulation);
				this.MenuItemDidactics.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Didactics);
				this.MenuItemExpertMode.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ExpertModeSwitch);
				// These two are hidden whatever features are available.
				this.MenuItemDrawStaticTable.Visible = false;
				this._f17aa_.Visible = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Null when no child is active or the active child is not one of the registered document
		/// windows in _f10b2_.
		/// </summary>
		public _c17_ _f1202_ => this._f10b2_.Contains(this.ActiveMdiChild) ? ((_c17_)this.ActiveMdiChild) : null;

		/// <summary>
		/// Hit-tests a screen point down through up to three levels of nested controls and returns
		/// the registered document window under it, or null.
		/// </summary>
		public _c17_ _f1203_(global::System.Drawing.Point p)
		{
			Point point = this.PointToClient(p);
			try
			{
				// Invisible children are skipped, so a hidden window never matches even if its
				// bounds cover the point.
				Control childAtPoint = this.GetChildAtPoint(point, GetChildAtPointSkip.Invisible);
				if (childAtPoint != null)
				{
					if (this._f10b2_.Contains(childAtPoint))
					{
						return (_c17_)childAtPoint;
					}
					// Re-expresses the point in the child's client coordinates, because each
					// GetChildAtPoint call needs coordinates relative to the control it is called
					// on.
					point = childAtPoint.PointToClient(p);
				}
				// When nothing lies at the first level, childAtPoint is null and so is control,
				// and the method falls through to null.
				Control control = childAtPoint?.GetChildAtPoint(point, GetChildAtPointSkip.Invisible);
				if (control != null)
				{
					point = control.PointToClient(p);
					Control childAtPoint2 = control.GetChildAtPoint(point, GetChildAtPointSkip.Invisible);
					// At the deeper level a window counts only when the point lies on one of its
					// inner _c17_._c1a_ or _c20_._c15_ controls; a point on any other part of it
					// gives null.
					if (!(childAtPoint2 is _c17_._c1a_ || childAtPoint2 is _c20_._c15_))
					{
						return null;
					}
					if (this._f10b2_.Contains(control))
					{
						return (_c17_)control;
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Case-insensitive title match that returns the first window in _f10b2_ order. A null
		/// title throws inside the try and yields null.
		/// </summary>
		public _c17_ _f1207_(string window_title)
		{
			try
			{
				foreach (_c17_ item in this._f10b2_)
				{
					if (item.Text.ToUpperInvariant() == window_title.ToUpperInvariant())
					{
						return item;
					}
				}
			}
			catch
			{
			}
			return null;
		}

		public _c17_ _f1208_(long windowId)
		{
			try
			{
				// Negative ids are never searched, so a window whose _f2a7_ is negative cannot be
				// found this way.
				if (windowId < 0)
				{
					return null;
				}
				foreach (_c17_ item in this._f10b2_)
				{
					if (item._f2a7_ == windowId)
					{
						return item;
					}
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Collects every window whose circuit's file_name equals the argument, ignoring case, so
		/// several windows showing one file are all returned.
		/// </summary>
		public _c17_[] _f1209_(string file_name)
		{
			try
			{
				List<_c17_> list = new List<_c17_>();
				foreach (_c17_ item in this._f10b2_)
				{
					if (item._f288_ != null && item._f288_.file_name != null && item._f288_.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
					{
						list.Add(item);
					}
				}
				// Returns null rather than an empty array when nothing matches.
				if (list.Count > 0)
				{
					return list.ToArray();
				}
			}
			catch
			{
			}
			return null;
		}

		public _c17_[] _f120b_(FTCircuit circ)
		{
			try
			{
				List<_c17_> list = new List<_c17_>();
				foreach (_c17_ item in this._f10b2_)
				{
					// The object casts force a reference comparison, so only windows holding this
					// exact instance match, not an equal copy. A null circ matches nothing.
					if (item._f288_ != null && (object)item._f288_ == (object)circ)
					{
						list.Add(item);
					}
				}
				if (list.Count > 0)
				{
					return list.ToArray();
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Returns _f806_ when the screen point lies on it directly or one level down; any other
		/// control gives null.
		/// </summary>
		public _c20_ _f120c_(global::System.Drawing.Point p)
		{
			Point point = this.PointToClient(p);
			try
			{
				Control childAtPoint = this.GetChildAtPoint(point, GetChildAtPointSkip.Invisible);
				if (childAtPoint != null)
				{
					if (childAtPoint == this._f806_)
					{
						return (_c20_)childAtPoint;
					}
					point = childAtPoint.PointToClient(p);
					childAtPoint = childAtPoint.GetChildAtPoint(point, GetChildAtPointSkip.Invisible);
				}
				if (childAtPoint != null && childAtPoint == this._f806_)
				{
					return (_c20_)childAtPoint;
				}
				return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Depth-first search of ctrl's descendants for a native handle; ctrl's own handle is not
		/// compared. Reading Handle creates the handle of any control that has none yet.
		/// </summary>
		private bool _f120d_(global::System.IntPtr hwnd, Control ctrl)
		{
			try
			{
				foreach (Control control in ctrl.Controls)
				{
					if (control.Handle == hwnd || this._f120d_(hwnd, control))
					{
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		public _cd5_ _f120e_(global::System.Drawing.Point p)
		{
			try
			{
				// A form matches when it is shown and the screen point lies on it.
				foreach (Form item in this._f10f1_)
				{
					// The point is compared with Bounds without conversion; for top-level forms
					// Bounds is in screen coordinates.
					if (item is _cd5_ && item.Visible && item.Bounds.Contains(p))
					{
						return (_cd5_)item;
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Selects the tab that belongs to the active window, or clears the selection when none
		/// matches.
		/// </summary>
		public void _f120f_()
		{
			// _f10e4_ stays true while SelectedIndex changes and is reset on every exit path.
			this._f10e4_ = true;
			try
			{
				_c17_ cwnd = this._f1202_;
				if (cwnd != null)
				{
					for (int i = 0; i < this._f1706_.TabCount; i++)
					{
						// A window with a non-negative id is matched only by the tab's Tag, which
						// must hold a boxed long; any other Tag throws and ends in the cleared
						// selection.
						if (cwnd._f2a7_ >= 0)
						{
							if ((long)this._f1706_.TabPages[i].Tag != cwnd._f2a7_)
							{
								continue;
							}
							this._f1706_.SelectedIndex = i;
							this._f10e4_ = false;
							return;
						}
						// Windows with a negative id fall back to comparing the tab tooltip with
						// the window title, ignoring case.
						if (this._f1706_.TabPages[i].ToolTipText.ToUpperInvariant() == cwnd.Text.ToUpperInvariant())
						{
							this._f1706_.SelectedIndex = i;
							this._f10e4_ = false;
							return;
						}
					}
				}
			}
			catch
			{
			}
			this._f1706_.SelectedIndex = -1;
			this._f10e4_ = false;
		}

		/// <summary>
		/// True for a bitmap image or a metafile picture on the clipboard.
		/// </summary>
		private bool _f1210_()
		{
			if (!Clipboard.ContainsImage())
			{
				return Clipboard.ContainsData(DataFormats.MetafilePict);
			}
			return true;
		}

		private bool _f1211_()
		{
			return Clipboard.ContainsText();
		}

		/// <summary>
		/// Moves keyboard focus into cwnd unless the focused control already is cwnd or lies inside
		/// it.
		/// </summary>
		public void _f1212_(_c17_ cwnd)
		{
			try
			{
				if (!cwnd.Focused)
				{
					IntPtr focus = _c1e7_.GetFocus();
					// Control.FromHandle gives null for a handle that is not a WinForms control,
					// which ends the walk and lets focus be moved.
					for (Control control = Control.FromHandle(focus); control != null; control = control.Parent)
					{
						if (control == cwnd)
						{
							return;
						}
					}
					cwnd.SuspendLayout();
					// A zero-sized temporary button is parented to cwnd and focused; disposing it
					// at the end of the using block removes it again. Layout is suspended around
					// this so it causes no relayout.
					using (Button button = new Button())
					{
						button.Width = button.Height = 0;
						button.Parent = cwnd;
						button.Focus();
					}
					cwnd.ResumeLayout();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reports the _f203a_ value of the first circuit in _f10c0_._f32a9_ that any simulation
		/// timer's tag lists in _f531_, or None when no timer refers to any circuit.
		/// </summary>
		public FTCircuit._f2039_ _f1215_
		{
			get
			{
				try
				{
					if (this._f10c0_ != null && this._f10c0_._f32a9_ != null)
					{
						foreach (FTCircuit circ in (IEnumerable)this._f10c0_._f32a9_)
						{
							foreach (System.Windows.Forms.Timer tmr in SimTimer)
							{
								if (tmr.Tag is GalriVia._c1d4_._c1da_ simInfo && simInfo._f531_.Contains(circ))
								{
									return circ._f203a_;
								}
							}
						}
					}
				}
				catch
				{
				}
				return FTCircuit._f2039_.None;
			}
		}

		/// <summary>
		/// Refreshes the layer combo box for the active window, including the layer names.
		/// </summary>
		public void _f1216_() => this._f1216_(this._f1202_, true);

		private void _f1216_(_c17_ cwnd, bool update_layer_descriptions)
		{
			try
			{
				// The 256 entries, one per layer 0 to 255, are created only once while the list is
				// empty; later calls just overwrite their text.
				if (this._f17a9_.Items.Count < 1)
				{
					for (int i = 0; i < 256; i++)
					{
						this._f17a9_.Items.Add(i.ToString());
					}
				}
				if (cwnd != null && cwnd._f288_ != null)
				{
					FTCircuit circuit = cwnd._f288_;
					// The layer is read from the active window's selection through _f1218_,
					// whatever window cwnd is.
					int num = this._f1218_();
					// Index 0 is chosen for a mixed or layer-0 selection (num 0), or when nothing
					// is selected and _f2098_ is set. Example: all selected items on layer 5 gives
					// index 5.
					if ((circuit._f2098_ && num < 0) || num == 0)
					{
						this._f17a9_.SelectedIndex = 0;
					}
					else
					{
						// With no selection the circuit's _f2097_ is shown; a value outside 0 to
						// 255 falls back to layer 1, so a stored 300 shows index 1.
						int num2 = ((num > 0) ? num : circuit._f2097_);
						if (num2 < 0 || num2 > 255)
						{
							num2 = 1;
						}
						this._f17a9_.SelectedIndex = num2;
					}
					if (update_layer_descriptions)
					{
						this._f17a9_.Items[0] = GalriVia.SharedResources.TransProg("~OptionPreserveObjectLayer");
						for (int i = 1; i < 256; i++)
						{
							// Missing layer entries are created here, so refreshing the names adds
							// entries to circuit.Layers as a side effect. The loop assumes Layers
							// has at least 256 slots.
							if (circuit.Layers[i] == null)
							{
								circuit.Layers[i] = new FTCircuit._cf0_();
							}
							string text = ((circuit.Layers[i].description != null) ? circuit.Layers[i].description : "");
							this._f17a9_.Items[i] = GalriVia.SharedResources.TransProg("~LabelLayer") + " " + i + " " + text;
						}
					}
					// The combo box is enabled only while a window with a circuit is given.
					this._f17a9_.Enabled = true;
				}
				else
				{
					this._f17a9_.Enabled = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the layer shared by the selected components and lines of the active window. -1
		/// means nothing is selected, 0 means the layers differ, and a common layer of 0 also gives
		/// 0.
		/// </summary>
		private int _f1218_(out FTCircuit._cee_<FTComponent> sel_comps, out List<FTLine> sel_lines)
		{
			try
			{
				int num = -1;
				sel_lines = new List<FTLine>();
				// Components are checked first; if they already disagree, the method returns 0
				// with sel_lines still the empty list.
				sel_comps = this._f1202_._f288_._f24cb_(-1);
				if (sel_comps.Count > 0)
				{
					foreach (FTComponent item in sel_comps)
					{
						if (num < 0)
						{
							num = item.GraphProps.layer;
						}
						else if (item.GraphProps.layer != num)
						{
							return 0;
						}
					}
				}
				sel_lines = this._f1202_._f288_._f24c7_(-1);
				if (sel_lines.Count > 0)
				{
					foreach (FTLine item2 in sel_lines)
					{
						if (num < 0)
						{
							num = item2.GraphProps.layer;
						}
						else if (item2.GraphProps.layer != num)
						{
							// Example: components on layer 3 and a line on layer 4 return 0, while
							// everything on layer 3 returns 3.
							return 0;
						}
					}
				}
				return num;
			}
			catch
			{
			}
			// Reached only after an exception, such as when there is no active window; both
			// outputs are replaced with empty collections so callers never receive null.
			sel_comps = new FTCircuit._cee_<FTComponent>();
			sel_lines = new List<FTLine>();
			return -1;
		}

		private int _f1218_()
		{
			return this._f1218_(out _, out _);
		}
	}
}
