/*
 * Drives toolbar drop-downs that choose the cap drawn at each end of a line and a connector style,
 * plus toolbar toggles and the opening of files passed in through the registry. The two cap menus
 * share one cycle: their Paint handlers draw previews, ItemClicked stores the choice in _f11e2_
 * and raises _f15b2_, and Closing compares that choice with the selection's current value. If they
 * differ it asks for confirmation and, on Yes, writes the choice to the selected objects between
 * _f21d5_(true) and _f220a_. The connector menu follows the same cycle without the flag. Each
 * toggle flips a flag on _f1202_ or _f1202_._f288_, mirrors some into _f11e2_, repaints and calls
 * _f121a_.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using GalriVia;
using Microsoft.Win32;
using Path=System.IO.Path;
using File=System.IO.File;
using EvviVan;


namespace EvviVan { 
	public partial class _c86_ : System.Windows.Forms.Form
	{
		#region GraphProps_Create_ToolStrip

		/// <summary>
		/// Draws a preview for one end-cap menu item: a horizontal line at mid-height, inset
		/// 4*dpi_scale from both sides (dpi_scale 1.5 and width 100 give x0=6, x1=94), with the cap
		/// drawn at the right end. The colour switches to HighlightText while the item is selected.
		/// The CAP_NONE item matches no branch below and shows the bare line.
		/// </summary>
		private void toolStripLineEnd_PaintItem(Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try 
			{
				if(sender is System.Windows.Forms.ToolStripMenuItem) 
				{
					System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)sender;
					int x0 = (int)(4*GalriVia.SharedResources.dpi_scale);
					int y0 = item.Height/2;
					int x1 = item.Width-(int)(4*GalriVia.SharedResources.dpi_scale);
					int y1 = item.Height/2;
					System.Drawing.Color line_col = System.Drawing.Color.FromKnownColor(item.Selected ? System.Drawing.KnownColor.HighlightText : System.Drawing.KnownColor.MenuText);
					System.Drawing.Pen line_pen = GalriVia.SharedResources._f25d7_(line_col, GalriVia.SharedResources.dpi_scale);
					e.Graphics.DrawLine(line_pen, x0, y0, x1, y1);
					// At most one of these comparisons matches the sender, so each item gets
					// exactly its own cap style, passed with false for this end.
					if(sender==_f1750_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_ARROW1, false);
					if(sender==_f1751_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_ARROW2, false);
					if(sender==_f1752_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_ARROW3, false);
					if(sender==_f1753_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_BLIND_PLUG0, false);
					if(sender==_f1754_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_BLIND_PLUG1, false);
					if(sender==_f1755_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_BLIND_PLUG2, false);
					if(sender==_f1756_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_ARROW1R, false);
					if(sender==_f1757_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_ARROW2R, false);
					if(sender==_f1758_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x1, y1), GalriVia._f2e9c_.CAP_ARROW3R, false);
				}
			}
			catch {}
		}

		/// <summary>
		/// Maps the clicked item to a cap value; an item matching none of the comparisons leaves
		/// CAP_NONE. It only records the choice: applying it to the selection waits for the Closing
		/// handler, which reads _f11e2_._f10ff_ and the _f15b2_ flag set here.
		/// </summary>
		private void toolStripLineEnd_ItemClicked(Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			try 
			{
				GalriVia._f2e9c_ val = GalriVia._f2e9c_.CAP_NONE;
				if(e.ClickedItem==_f1745_) val = GalriVia._f2e9c_.CAP_NONE;
				if(e.ClickedItem==_f1750_) val = GalriVia._f2e9c_.CAP_ARROW1;
				if(e.ClickedItem==_f1751_) val = GalriVia._f2e9c_.CAP_ARROW2;
				if(e.ClickedItem==_f1752_) val = GalriVia._f2e9c_.CAP_ARROW3;
				if(e.ClickedItem==_f1753_) val = GalriVia._f2e9c_.CAP_BLIND_PLUG0;
				if(e.ClickedItem==_f1754_) val = GalriVia._f2e9c_.CAP_BLIND_PLUG1;
				if(e.ClickedItem==_f1755_) val = GalriVia._f2e9c_.CAP_BLIND_PLUG2;
				if(e.ClickedItem==_f1756_) val = GalriVia._f2e9c_.CAP_ARROW1R;
				if(e.ClickedItem==_f1757_) val = GalriVia._f2e9c_.CAP_ARROW2R;
				if(e.ClickedItem==_f1758_) val = GalriVia._f2e9c_.CAP_ARROW3R;
				
				_f11e2_._f10ff_ = val;
				_f15b2_ = true;
			}
			catch {}
		}

    /// <summary>
    /// Runs when the end-cap menu closes, but only after an item was clicked; clearing _f15b2_
    /// first means one click is applied at most once. The early returns come before _f216f_, so
    /// _f2171_ is only called when _f216f_ was.
    /// </summary>
    private void toolStripLineEnd_Closing(object sender, EventArgs e)
		{
			if(!_f15b2_) return;
			_f15b2_ = false;
			if(_f1202_==null || _f1202_._f288_==null) return;
			// Holds the value ItemClicked just stored, not an older setting.
			GalriVia._f2e9c_ prev_set = _f11e2_._f10ff_;
			_f1202_._f288_._f216f_();
			try 
			{
				GalriVia.FTCircuit._cee_<GalriVia.FTComponent> selected_comps;
				List<GalriVia.FTLine> selected_lines;
				// Fills the selected components and lines and returns their common cap style for
				// this end (false here, true in the other handler). An empty selection, or one
				// that already has the chosen style, skips the dialog.
				GalriVia._f2e9c_ sel_cap_style = _f15c6_(out selected_comps, out selected_lines, false);
				if (selected_comps.Count + selected_lines.Count > 0 && prev_set != sel_cap_style) 
				{
					// confirm
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(GalriVia.SharedResources.TransProg("~QuestionAssignPropertiesToSelectedObjects"), "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					// Only Yes applies the change; No and Cancel both leave the selection as it
					// is.
					if(dr == System.Windows.Forms.DialogResult.Yes) 
					{
						_f1202_._f288_._f21d5_(true);

						// Only components of these four object types take the cap, and only in the
						// first item of their first layer. If that layer or its item array is
						// empty, the exception ends the loop and the catch skips _f220a_ and the
						// later steps.
						foreach(GalriVia.FTComponent c in selected_comps)
							if(c._f26c6_ == GalriVia.FTObject.ObjectType._e138_ || c._f26c6_ == GalriVia.FTObject.ObjectType._e135_ || c._f26c6_ == GalriVia.FTObject.ObjectType._e137_ || c._f26c6_ == GalriVia.FTObject.ObjectType._e136_) 
							{
								c.GraphProps.color = System.Drawing.Color.Transparent;
								GalriVia.FTComponent.ComponentGraphics._c12c_._s23_[] layer_items = c.GraphProps.Layers[0]._f28a7_;
								layer_items[0]._f2676_ = prev_set;
							}

						// Lines receive the cap only when _f2517_ reports FluidDrawV6; otherwise
						// only the components change.
						if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6)) 
						{ 
							// Set graphics
							foreach(GalriVia.FTLine l in selected_lines) l.GraphProps._f2676_ = prev_set;
						}

						_f1202_._f288_._f220a_("~ActionEditProperties", true);
						_f1202_._f288_._f20a1_();
						_f1202_._f288_.SetChangedFlag();
					}
				}
			}
			catch {}
      // Sits outside the try so it runs even after a swallowed exception, followed by a repaint of
      // the menu and _f121a_.
      _f1202_._f288_._f2171_();
			toolStripLineEnd.Invalidate();
			_f121a_();
		}
    
		/// <summary>
		/// Paints the start-cap drop-down button: the translated "~LineStart" label at the
		/// content's left edge, then a line whose start gets the current _f11e2_._f10fe_ cap (true
		/// marks the start end). With dpi_scale 1 and ContentRectangle.X 3, the line begins at 49,
		/// so 46 scaled pixels are reserved for the label.
		/// </summary>
		private void toolStripDropDownButtonOutEnd_PaintButton(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try 
			{
				if(sender is System.Windows.Forms.ToolStripDropDownButton) 
				{
					System.Windows.Forms.ToolStripDropDownButton item = (System.Windows.Forms.ToolStripDropDownButton)sender;
					int x0 = (int)(46*GalriVia.SharedResources.dpi_scale);
					int y0 = item.Height/2;
					int x1 = item.Width-16;
					int y1 = item.Height/2;
					// align to text
					x0 += ((System.Windows.Forms.ToolStripDropDownButton)sender).ContentRectangle.X;
					x1 =  ((System.Windows.Forms.ToolStripDropDownButton)sender).ContentRectangle.Width +((System.Windows.Forms.ToolStripDropDownButton)sender).ContentRectangle.X - 4;

					System.Drawing.Color line_col = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.MenuText);
					System.Drawing.Pen line_pen = GalriVia.SharedResources._f25d7_(line_col, GalriVia.SharedResources.dpi_scale);
					e.Graphics.DrawLine(line_pen, x0, y0, x1, y1);
					_f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), _f11e2_._f10fe_, true);

					// draw text
					System.Drawing.SolidBrush sbrush = GalriVia.SharedResources._f25d9_(line_col);
					e.Graphics.DrawString(GalriVia.SharedResources.TransProg("~LineStart"), this.Font, sbrush, ((System.Windows.Forms.ToolStripDropDownButton)sender).ContentRectangle.X, y1-this.Font.Height/2);
				}
			}
			catch {}
		}

		/// <summary>
		/// Same preview as the end-cap items, but each cap is drawn at the left point (x0, y0) with
		/// true.
		/// </summary>
		private void toolStripDropDownButtonOutEnd_PaintItem(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try 
			{
				if(sender is System.Windows.Forms.ToolStripMenuItem) 
				{
					System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)sender;
					int x0 = (int)(4*GalriVia.SharedResources.dpi_scale);
					int y0 = item.Height/2;
					int x1 = item.Width-(int)(4*GalriVia.SharedResources.dpi_scale);
					int y1 = item.Height/2;
					System.Drawing.Color line_col = System.Drawing.Color.FromKnownColor(item.Selected ? System.Drawing.KnownColor.HighlightText : System.Drawing.KnownColor.MenuText);
					System.Drawing.Pen line_pen = GalriVia.SharedResources._f25d7_(line_col, GalriVia.SharedResources.dpi_scale);
					e.Graphics.DrawLine(line_pen, x0, y0, x1, y1);
					if(sender==_f1747_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_ARROW1, true);
					if(sender==_f1748_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_ARROW2, true);
					if(sender==_f1749_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_ARROW3, true);
					if(sender==_f174a_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_BLIND_PLUG0, true);
					if(sender==_f174b_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_BLIND_PLUG1, true);
					if(sender==_f174c_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_BLIND_PLUG2, true);
					if(sender==_f174d_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_ARROW1R, true);
					if(sender==_f174e_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_ARROW2R, true);
					if(sender==_f174f_) _f15c5_(e.Graphics, line_pen, line_col, new GalriVia.PointD(x0, y0), GalriVia._f2e9c_.CAP_ARROW3R, true);
				}
			}
			catch {}
		}

		/// <summary>
		/// Mirrors the end-cap click handler, storing the choice in _f11e2_._f10fe_ and sharing the
		/// same _f15b2_ flag.
		/// </summary>
		private void toolStripDropDownButtonOutEnd_ItemClicked(Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			try 
			{
				GalriVia._f2e9c_ val = GalriVia._f2e9c_.CAP_NONE;
				if(e.ClickedItem==_f1746_) val = GalriVia._f2e9c_.CAP_NONE;
				if(e.ClickedItem==_f1747_) val = GalriVia._f2e9c_.CAP_ARROW1;
				if(e.ClickedItem==_f1748_) val = GalriVia._f2e9c_.CAP_ARROW2;
				if(e.ClickedItem==_f1749_) val = GalriVia._f2e9c_.CAP_ARROW3;
				if(e.ClickedItem==_f174a_) val = GalriVia._f2e9c_.CAP_BLIND_PLUG0;
				if(e.ClickedItem==_f174b_) val = GalriVia._f2e9c_.CAP_BLIND_PLUG1;
				if(e.ClickedItem==_f174c_) val = GalriVia._f2e9c_.CAP_BLIND_PLUG2;
				if(e.ClickedItem==_f174d_) val = GalriVia._f2e9c_.CAP_ARROW1R;
				if(e.ClickedItem==_f174e_) val = GalriVia._f2e9c_.CAP_ARROW2R;
				if(e.ClickedItem==_f174f_) val = GalriVia._f2e9c_.CAP_ARROW3R;
				
				_f11e2_._f10fe_ = val;
				_f15b2_ = true;
			}
			catch {}
		}

		/// <summary>
		/// Start-end counterpart of the end-cap Closing handler: it asks _f15c6_ with true and
		/// writes _f2675_ instead of _f2676_. The guard, confirmation and undo steps follow the
		/// same order.
		/// </summary>
		private void toolStripDropDownButtonOutEnd_Closing(object sender, EventArgs e)
		{
			if(!_f15b2_) return;
			_f15b2_ = false;
			if(_f1202_==null || _f1202_._f288_==null) return;
			GalriVia._f2e9c_ prev_set = _f11e2_._f10fe_;
			_f1202_._f288_._f216f_();
			try 
			{
				GalriVia.FTCircuit._cee_<GalriVia.FTComponent> selected_comps;
				List<GalriVia.FTLine> selected_lines;
				GalriVia._f2e9c_ sel_cap_style = _f15c6_(out selected_comps, out selected_lines, true);
				if (selected_comps.Count + selected_lines.Count > 0 && prev_set != sel_cap_style) 
				{
					// confirm
					System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(GalriVia.SharedResources.TransProg("~QuestionAssignPropertiesToSelectedObjects"), "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if(dr == System.Windows.Forms.DialogResult.Yes) 
					{
						_f1202_._f288_._f21d5_(true);

						foreach(GalriVia.FTComponent c in selected_comps)
							if(c._f26c6_ == GalriVia.FTObject.ObjectType._e138_ || c._f26c6_ == GalriVia.FTObject.ObjectType._e135_ || c._f26c6_ == GalriVia.FTObject.ObjectType._e137_ || c._f26c6_ == GalriVia.FTObject.ObjectType._e136_) 
							{
								c.GraphProps.color = System.Drawing.Color.Transparent;
								GalriVia.FTComponent.ComponentGraphics._c12c_._s23_[] layer_items = c.GraphProps.Layers[0]._f28a7_;
								layer_items[0]._f2675_ = prev_set;
							}

						if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6)) 
						{ 
							// Set graphics
							foreach(GalriVia.FTLine l in selected_lines) l.GraphProps._f2675_ = prev_set;
						}

						_f1202_._f288_._f220a_("~ActionEditProperties", true);
						_f1202_._f288_._f20a1_();
						_f1202_._f288_.SetChangedFlag();
					}
				}
			}
			catch {}
      _f1202_._f288_._f2171_();
			toolStripLineEnd.Invalidate();
			toolStripLineEnd.Invalidate();
			_f121a_();
		}
    
		/// <summary>
		/// Returns the _f1100_ style shared by all components from _f24cc_(-1), or Undefined when
		/// nothing is selected or the styles differ. For styles A, A, B it takes A, keeps A, then
		/// meets B, returns Undefined and stops.
		/// </summary>
		private GalriVia.FTComponent.ComponentGraphics._f2749_ GetSelectedComponentStyle(out GalriVia.FTCircuit._cee_<GalriVia.FTComponent> sel_comps)
		{
			try
			{	GalriVia.FTComponent.ComponentGraphics._f2749_ style = GalriVia.FTComponent.ComponentGraphics._f2749_.Undefined;
				sel_comps = _f1202_._f288_._f24cc_(-1);
				if(sel_comps.Count>0) 
				{
					foreach(GalriVia.FTComponent c in sel_comps) 
						if(style==GalriVia.FTComponent.ComponentGraphics._f2749_.Undefined) style = c.GraphProps._f1100_;
						else if(style!=c.GraphProps._f1100_) {style = GalriVia.FTComponent.ComponentGraphics._f2749_.Undefined; break;}
				}
				return style;
			}
			catch {}
			// Reached only after an exception; the out list is replaced by an empty one, so
			// callers see Count 0 and skip any change.
			sel_comps = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>();
			return GalriVia.FTComponent.ComponentGraphics._f2749_.Undefined;
		}

		/// <summary>
		/// Recolours a copy of ori_bmp, turning pixels that _f2fe3_ matches to black into col. It
		/// then crops 10 pixels from every edge, so a 52x52 source yields 32x32, and stores the
		/// result under style. The copy is disposed, while the cropped bitmap stays owned by the
		/// dictionary.
		/// </summary>
		private void AddColoredBitmap(System.Collections.Generic.Dictionary<GalriVia.FTComponent.ComponentGraphics._f2749_, System.Drawing.Bitmap> bitmap_dict, GalriVia.FTComponent.ComponentGraphics._f2749_ style, System.Drawing.Bitmap ori_bmp, System.Drawing.Color col)
		{
			try 
			{
				using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ori_bmp))
				{
					for(int x=0; x<bmp.Width; x++)
						for(int y=0; y<bmp.Height; y++)
							if(GalriVia.FTCompare._f2fe3_(bmp.GetPixel(x, y), System.Drawing.Color.Black))
								bmp.SetPixel(x, y, col);

					// A source of 20 pixels or less on a side makes this constructor throw, and
					// the catch then stores the uncropped original.
					Bitmap bitmapResized = new System.Drawing.Bitmap(bmp.Width - 20, bmp.Height - 20, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
					using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmapResized))
					{
						g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
						g.Clear(System.Drawing.Color.Transparent);
						g.DrawImage(bmp, -10, -10);
					}


					bitmap_dict.Add(style, bitmapResized);
				}
			}
			catch {bitmap_dict.Add(style, ori_bmp);}
		}

		/// <summary>
		/// Builds the connector drop-down: one item per _f2749_ value except INTL, INTR, INTB and
		/// INTT, and only for values where _ce0_.GetBitmap returns a bitmap. Each style gets a
		/// normal and a highlighted copy. Both dictionaries are sized to the enum's value count.
		/// </summary>
		private void InitConnectionTypesDropDown()
		{
			_f1784_.TextImageRelation = TextImageRelation.Overlay;

			_ce0_ my_toolbox = new _ce0_();	
			this.tri_con_bitmaps_norm = new System.Collections.Generic.Dictionary<GalriVia.FTComponent.ComponentGraphics._f2749_, System.Drawing.Bitmap>(Enum.GetValues(typeof(GalriVia.FTComponent.ComponentGraphics._f2749_)).Length);
			this.tri_con_bitmaps_sel = new System.Collections.Generic.Dictionary<GalriVia.FTComponent.ComponentGraphics._f2749_, System.Drawing.Bitmap>(Enum.GetValues(typeof(GalriVia.FTComponent.ComponentGraphics._f2749_)).Length);
			int cnt = 0;
			foreach(GalriVia.FTComponent.ComponentGraphics._f2749_ style in Enum.GetValues(typeof(GalriVia.FTComponent.ComponentGraphics._f2749_))) 
			{
				switch(style) 
				{
					case GalriVia.FTComponent.ComponentGraphics._f2749_.INTL: break;
					case GalriVia.FTComponent.ComponentGraphics._f2749_.INTR: break;
					case GalriVia.FTComponent.ComponentGraphics._f2749_.INTB: break;
					case GalriVia.FTComponent.ComponentGraphics._f2749_.INTT: break;
					default: 
					{
						System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
						item.Height = _f1784_.Height;
						// The blank text gives the item width, since the image is painted by
						// TriggerFunctionCheckItemPaint rather than set as an item image.
						item.Text = "      ";
						System.Drawing.Bitmap bmp = my_toolbox.GetBitmap(style);
						if(bmp!=null) 
						{
							this.AddColoredBitmap(this.tri_con_bitmaps_norm, style, bmp, System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.MenuText));
							this.AddColoredBitmap(this.tri_con_bitmaps_sel, style, bmp, System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HighlightText));
							
							item.Tag = style; // to remember type
							item.Paint += new System.Windows.Forms.PaintEventHandler(this.TriggerFunctionCheckItemPaint);       
							_f1784_.DropDownItems.Add(item);
							// cnt counts added items: the post-increment test puts a separator
							// after the third item, and the test against 7 puts one after the
							// seventh.
							if((cnt++)==2) _f1784_.DropDownItems.Add(new ToolStripSeparator());
							if(cnt==7) _f1784_.DropDownItems.Add(new ToolStripSeparator());
						}        
						break;
					}
				}
			}
		}

    /// <summary>
    /// Paints a connector item's bitmap as a square of side min(width, height)-4 at y 2,
    /// horizontally offset by (Width-4-bitmap width)/2. An item of 100x24 gives size 20. The
    /// highlighted dictionary is used while the item is selected, and items without a style tag get
    /// nothing painted.
    /// </summary>
    private void TriggerFunctionCheckItemPaint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
			try 
			{
				System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)sender;
				int width = item.Width;
				int height = item.Height;
			
				// Margin
				int size = System.Math.Min(width, height)-4; // image size
				System.Drawing.Color col = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.MenuText);
        
				// show background image
				if(item.Tag is GalriVia.FTComponent.ComponentGraphics._f2749_) 
				{
					GalriVia.FTComponent.ComponentGraphics._f2749_ style = (GalriVia.FTComponent.ComponentGraphics._f2749_)item.Tag;
          if(item.Selected)
          {
            if(this.tri_con_bitmaps_sel.ContainsKey(style)) 
            {
              System.Drawing.Bitmap bmp = this.tri_con_bitmaps_sel[style];
              int centering = (item.Width - 4 - bmp.Width)/2;
              e.Graphics.DrawImage(bmp, centering, 2, size, size);
            }
          }
					else
          {
            if(this.tri_con_bitmaps_norm.ContainsKey(style)) 
            {
              System.Drawing.Bitmap bmp = this.tri_con_bitmaps_norm[style];
              int centering = (item.Width - 4 - bmp.Width)/2;
            	e.Graphics.DrawImage(bmp, centering, 2, size, size);
            }
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Paints the connector button: the translated short label on the left and the bitmap for
		/// the current _f11e2_._f1100_ on the right. Width 80 and height 24 put a 20-pixel image
		/// from x 44 to 64, 16 pixels short of the right edge. Nothing is drawn until
		/// InitConnectionTypesDropDown has created the dictionaries.
		/// </summary>
		private void toolStripDropDownButtonLineType_PaintButton(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try 
			{
				if(this.tri_con_bitmaps_norm!=null) // do only execute if bitmaps have been loaded
				{
					System.Windows.Forms.ToolStripDropDownButton item = (System.Windows.Forms.ToolStripDropDownButton)sender;
					int width = item.Width-16;
					int height = item.Height;

					// draw text
					System.Drawing.Color line_col = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.MenuText);
					System.Drawing.SolidBrush sbrush = GalriVia.SharedResources._f25d9_(line_col);
					e.Graphics.DrawString(GalriVia.SharedResources.TransProg("~T-DistributorShortWord"), this.Font, sbrush, ((System.Windows.Forms.ToolStripDropDownButton)sender).ContentRectangle.X, height/2-this.Font.Height/2);
          
					// Margin
					int size = System.Math.Min(item.Width, item.Height)-4; // image size
					// paint only actual setting to button
					if(this.tri_con_bitmaps_norm.ContainsKey(_f11e2_._f1100_)) 
					{
						System.Drawing.Bitmap bmp = this.tri_con_bitmaps_norm[_f11e2_._f1100_];
						e.Graphics.DrawImage(bmp, width-size, 2, size, size);
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Copies the clicked item's style tag into _f11e2_._f1100_. A clicked item that is not a
		/// ToolStripMenuItem fails the cast, and the swallowed exception leaves the setting
		/// unchanged.
		/// </summary>
		private void toolStripDropDownButtonLineType_ItemClicked(Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			try 
			{
				// take tag of clicked item
				System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)e.ClickedItem;
				if(item.Tag is GalriVia.FTComponent.ComponentGraphics._f2749_) 
				{
					GalriVia.FTComponent.ComponentGraphics._f2749_ style = (GalriVia.FTComponent.ComponentGraphics._f2749_)item.Tag;
					_f11e2_._f1100_ = style;
				}
			}
			catch {}
		}

    /// <summary>
    /// Runs on every close of the connector menu, since no click flag guards it. A mixed selection
    /// yields Undefined from GetSelectedComponentStyle, so any defined choice then counts as
    /// different and triggers the prompt. On Yes every selected component gets the style, whatever
    /// its type. The repaint and _f121a_ run even if either try fails.
    /// </summary>
    private void toolStripDropDownButtonLineType_Closing(object sender, EventArgs e)
    {   
      // change type of connector selected in menu
      try
      {	    
        GalriVia.FTComponent.ComponentGraphics._f2749_ prev_set = _f11e2_._f1100_;
        _f1202_._f288_._f216f_();
        try
        {
          GalriVia.FTCircuit._cee_<GalriVia.FTComponent> sel_comps;        
          GalriVia.FTComponent.ComponentGraphics._f2749_ style = GetSelectedComponentStyle(out sel_comps);
          if(sel_comps.Count>0 && prev_set!=style) 
          {
            // confirm setting from last setting style
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(GalriVia.SharedResources.TransProg("~QuestionAssignPropertiesToSelectedObjects"), "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if(dr == System.Windows.Forms.DialogResult.Yes) 
            { 
              _f1202_._f288_._f21d5_(true);
              // set all to given connector style
              foreach(GalriVia.FTComponent c in sel_comps) c.GraphProps._f1100_ = prev_set;
              _f1202_._f288_._f220a_("~ActionEditProperties", true);
              _f1202_._f288_._f20a1_();
              _f1202_._f288_.SetChangedFlag();
            }
          }
        }
        catch {}
        _f1202_._f288_._f2171_();
      }
      catch {}
      _f1784_.Invalidate();
      _f121a_();            
    }

    /// <summary>
    /// Forwards the toolbar click to _f1491_ with the same arguments.
    /// </summary>
    private void toolStripItemForward_Click(object sender, System.EventArgs e)
    {
      _f1491_(sender, e);
    }

    /// <summary>
    /// Flips _f1202_._f2dc_ and copies the result to _f11e2_, so both hold the same value before
    /// every view is repainted. Does nothing without _f1202_ and its _f288_.
    /// </summary>
    public void _f15d8_(object sender, System.EventArgs e)
    {
      if(_f1202_ != null && _f1202_._f288_ != null) 
      { 
        _f1202_._f2dc_ = !_f1202_._f2dc_;
        _f11e2_._f2dc_ = _f1202_._f2dc_;
        InvalidateAllViews(_f1202_._f288_, false);
        _f121a_();
			}
    }
    /// <summary>
    /// Same toggle pattern as _f15d8_, for _f2dd_.
    /// </summary>
    public void _f15d9_(object sender, System.EventArgs e)
    {
			if(_f1202_ != null && _f1202_._f288_ != null) 
      { 
        _f1202_._f2dd_ = !_f1202_._f2dd_;
        _f11e2_._f2dd_ = _f1202_._f2dd_;
        InvalidateAllViews(_f1202_._f288_, false);
        _f121a_();
			}
    }
    /// <summary>
    /// Flips _f2022_ on _f1202_._f288_ itself and marks that object changed, with no repaint.
    /// </summary>
    public void _f15da_(object sender, System.EventArgs e)
    {
			if(_f1202_ != null && _f1202_._f288_ != null) 
      { 
        _f1202_._f288_._f2022_ = !_f1202_._f288_._f2022_;
        _f1202_._f288_.SetChangedFlag();
        _f121a_();
			}
    }
    /// <summary>
    /// Ignored unless _f2517_ reports CurrentPathDisplay. Flips _f2024_ and marks the change;
    /// _f121a_ and the repaint run even when _f288_ is null.
    /// </summary>
    public void _f15db_(object sender, System.EventArgs e)
    {
			try
			{
				if(!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CurrentPathDisplay)) return;
				if(_f1202_ != null && _f1202_._f288_ != null) 
				{ 
					_f1202_._f288_._f2024_ = !_f1202_._f288_._f2024_;
					_f1202_._f288_.SetChangedFlag();
				}
				_f121a_();
				_f1202_.InvalidateAllViews(false);
			}
			catch {}
    }
    /// <summary>
    /// Same as _f15db_ for _f2023_, but without the feature check.
    /// </summary>
    public void _f15dc_(object sender, System.EventArgs e)
    {
      try
			{
				if(_f1202_ != null && _f1202_._f288_ != null) 
				{ 
					_f1202_._f288_._f2023_ = !_f1202_._f288_._f2023_;
					_f1202_._f288_.SetChangedFlag();
				}
				_f121a_();
				_f1202_.InvalidateAllViews(false); 
			}
			catch {}
		}
    /// <summary>
    /// Like _f15d8_ for _f2de_, with _f1202_._f32f_() called after the flag changes and before the
    /// views are repainted.
    /// </summary>
    public void _f15dd_(object sender, System.EventArgs e) 
    {
			if(_f1202_ != null && _f1202_._f288_ != null) 
      { 
        _f1202_._f2de_ = !_f1202_._f2de_;
        _f11e2_._f2de_ = _f1202_._f2de_;
				_f1202_._f32f_();
        InvalidateAllViews(_f1202_._f288_, false);
        _f121a_();
			}
    }
    /// <summary>
    /// Same sequence as _f15dd_, for _f2df_.
    /// </summary>
    public void _f15de_(object sender, System.EventArgs e) 
    {
			if(_f1202_ != null && _f1202_._f288_ != null) 
			{ 
				_f1202_._f2df_ = !_f1202_._f2df_;
				_f11e2_._f2df_ = _f1202_._f2df_;
				_f1202_._f32f_();
				InvalidateAllViews(_f1202_._f288_, false);
				_f121a_();
			}
    }
    /// <summary>
    /// These four click handlers only forward to the public toggle methods above.
    /// </summary>
    private void toolStripItemSimulationAlwaysRunning_Click(object sender, System.EventArgs e)
    {
      _f15d9_(sender, e);
    }

		private void toolStripItemSimulationSingleStep_Click(object sender, System.EventArgs e)
		{
			_f15d8_(sender, e);
		}

		private void toolStripItemGraphicAnimation_Click(object sender, System.EventArgs e)
    {
      _f15dd_(sender, e);
    }
    private void toolStripItemChargeDisplay_Click(object sender, System.EventArgs e)
    {
      _f15de_(sender, e);    
    }
    #endregion GraphProps_Create_ToolStrip 

		#region open_passed_files

		void toolStripItemToggleState_Click(object sender, EventArgs ev) 
		{
			ToggleState(sender, ev);
		}

		/// <summary>
		/// Calls _f545_ when _f1202_._f4d8_() is true and _f4cf_ otherwise, then refreshes through
		/// _f121a_. Without _f1202_ nothing happens.
		/// </summary>
		void ToggleState(object sender, EventArgs ev) {
			if (_f1202_ == null)
				return;
			if (_f1202_._f4d8_())
				_f1202_._f545_();
			else
				_f1202_._f4cf_();
			_f121a_();
		}


		/// <summary>
		/// reads the files that another program has passed through the registry and opens them
		/// </summary>
		private void OpenPassedFiles() 
		{
			try 
			{
				// A missing key means nothing was passed, and the method does nothing.
				Microsoft.Win32.RegistryKey MyReg = GalriVia._c1af_.OpenSubKey(RegKeyOpenPassedFiles);
				if(MyReg != null) 
				{
					System.Collections.ArrayList file_list = new System.Collections.ArrayList();
					// Reads values named RegStringFile plus an index from 1 to
					// MaxOpenPassedFilesItems. Missing or empty values are skipped without
					// stopping the scan, and a non-string value fails the cast and aborts through
					// the outer catch.
					for(int i=1; i<=MaxOpenPassedFilesItems; i++)
					{
						string s = (string)MyReg.GetValue(RegStringFile+i.ToString());
						if(s!=null && s.Length>0)
							file_list.Add(s);
					}
					MyReg.Close();

					// remove all element from registry
					try 
					{ 
						// Deleting the key right after reading means each passed list is handled
						// once; a missing key does not throw, and other delete failures are
						// ignored.
						Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(RegKeyOpenPassedFiles, false); 
					}
					catch {}

					if(file_list.Count>0) 
					{
						foreach(string name in file_list)
						{
							bool skipfile = false;
							// open circuits
							try 
							{
								// A .TMP name, matched in any letter case, is read through _f13db_
								// when _f1202_ exists and _f1202_._f288_._f2034_ is false. If that
								// yields circuits, they go to _f14e2_ with _f1202_, and a true
								// result shows the insert-count message.
								if(name.ToUpper().EndsWith(".TMP") && _f1202_!=null && !_f1202_._f288_._f2034_) 
								{
									string fname = name;
									List<_s8_> new_circuits;
									if(_f13db_(ref fname, out new_circuits)!=null && new_circuits!=null && new_circuits.Count>0) 
									{
										if(_f14e2_(new_circuits, _f1202_, true, true)) ShowInsertCountLimitedMessage();
										skipfile = true;
									}
								}
							}
							catch {skipfile = false;}
							bool is_password_protected;
							// The third argument is true only when a single file was passed.
							// _f132b_ runs only when _f13e2_ returns non-null and the file is not
							// password protected.
							if(!skipfile && _f13e2_(name, out is_password_protected, (file_list.Count<2), false)!=null && !is_password_protected) _f132b_(name);
						}
					}
				}
			}
			catch {}
		}
		#endregion open_passed_files
	} // class
}
