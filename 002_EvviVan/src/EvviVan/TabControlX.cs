/*
 * Draws tabs with a close box on each closeable tab and raises TabCloseClicked with the tab index
 * when that box is clicked. Closability is kept in tab_can_close, true by default, and also marked
 * in the tab text: "___" is appended to closeable pages and "_" to others when a page is added,
 * restored by its TextChanged handler and trimmed again when drawing. Mouse handlers record the
 * hovered close box and the tab rectangle from before a press; DrawItem uses the first to choose
 * the normal or inverted icon, MouseClick the second to accept only clicks that stay on one tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
    //**********************************************************************************
    //! Class  TabControlEx
    public class TabControlEx : TabControl
    {
        //!  TabCloseClickedEventHandler
        /**
          \param sender - the tab control

          \param e - carries the index of the tab being closed
        */
        public delegate void TabCloseClickedEventHandler(object sender, TabCloseClickedEventArgs e);

        //!  TabCloseClickedEventArgs
        /**
            \brief custom arguments for the TabCloseClicked event

            the default event arguments include the mouse location.  We need the tab that's being closed.   
         */
        public class TabCloseClickedEventArgs : EventArgs
        {
            public int Index;   //!< Tab index
            public TabCloseClickedEventArgs(int index) { Index = index; }
        }

        /// <summary>
        /// Marks a closeable tab's text; DrawItem trims every trailing underscore, so titles that
        /// end in '_' lose it on screen too.
        /// </summary>
        const string close_suffix = "___";
        System.Drawing.Bitmap close_b,    //!< default state Cross Icon
                     close_hover; //!< cross selected by mouse icon

        TabPage hover_tab;             //!< tab whose close box is under the mouse
        Rectangle hover_rect;          //!< tab area under the mouse before the button was pressed
        bool mouse_pressed;            //!< mouse button held down

        private System.ComponentModel.IContainer components;

        public Image CloseImage { get; set; }

        public event TabCloseClickedEventHandler TabCloseClicked;


        //!  OnTabCloseClicked
        protected virtual void OnTabCloseClicked(int index)
        {
            try
            {
                // Exceptions thrown by handlers are swallowed here.
                if (TabCloseClicked != null) TabCloseClicked(this, new TabCloseClickedEventArgs(index));
            }
            catch { }
         } // OnTabCloseClicked

         //!  OnTabCanClose
        protected virtual bool OnTabCanClose(TabPage tp)
        {
            try
            {
                // Pages never passed to UpdateTab count as closeable.
                if (tab_can_close.ContainsKey(tp)) 
                    return tab_can_close[tp];
            }
            catch { }
            return true;
        } // OnTabCanClose
         
        /// <summary>
        /// Per-page close flag, set by UpdateTab and dropped when the page is removed.
        /// </summary>
        Dictionary<TabPage, bool> tab_can_close = new Dictionary<TabPage, bool>();

        //!  TabControlEx
        public TabControlEx()
        {
            InitializeComponent();
        }

        //! OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
			base.OnPaint(e);
        }

		//!	UpdateTab
		public void UpdateTab(TabPage tp, string title, bool can_close = true) {
			try {
				// The flag is stored before the text changes, because setting Text fires
				// tp_TextChanged, which reads the flag to choose the suffix.
				tab_can_close[tp] = can_close;
				if (can_close) {
					// Text is only reassigned when it differs, so an unchanged title raises no
					// TextChanged.
					if (title + close_suffix != tp.Text)
						tp.Text = title + close_suffix;
				} else 
					tp.Text = title + "_";
			} catch { }
		}

        //!  TabControlX_DrawItem
        private void TabControlX_DrawItem(object sender, DrawItemEventArgs e)
        {

            try
            {
                // Is should do that only once
                if (close_hover == null)
                {
                    // The icons are built on the first draw: with ItemSize height 22, close_b is
                    // CloseImage scaled to 11x11 and close_hover an inverted copy of it. Without a
                    // CloseImage a blank h by h bitmap is used.
                    Size sz = this.ItemSize;
                    int h = sz.Height;
                    if (CloseImage == null)
                        CloseImage = new Bitmap(h, h);

                    if (CloseImage != null)
                    {
                        close_b = new Bitmap(CloseImage, h / 2, h / 2);
                        using (System.Drawing.Bitmap copy = new System.Drawing.Bitmap(close_b.Width, close_b.Height))
                        {
                            using (System.Drawing.Graphics gm = System.Drawing.Graphics.FromImage(copy))
                            {
                                gm.DrawImage(close_b, 0, 0);
                                close_hover = HSV_Cvt.Invert_Bitmap(copy);
                            }
                        }
                    }
                }

                Rectangle r = e.Bounds;
                Rectangle r2 = this.GetTabRect(e.Index);
    
                if (e.State == DrawItemState.Selected)
                    e.Graphics.FillRectangle(Brushes.White, r);
                else
                    e.Graphics.FillRectangle(SharedResources._f25d9_(Color.FromKnownColor(KnownColor.Control)), r);
                
                SolidBrush fore_brush = new SolidBrush(System.Drawing.Color.Black);
                System.Drawing.Font font = e.Font;
                // The selected tab and the tab whose box is hovered get close_b; all other tabs
                // get the inverted close_hover.
                Bitmap cb = (e.State == DrawItemState.Selected || TabPages[e.Index] == hover_tab) ? close_b : close_hover;
                int imgwidth = cb.Width;
                // Non-closeable tabs reserve no room for the box, so their text gets that width.
                if (!OnTabCanClose(TabPages[e.Index]))
                    imgwidth = 0;   // no close box
                int imageofset = 0;
                // Do we have an image? if so, draw it.
                if (ImageList != null && TabPages[e.Index].ImageIndex >= 0)
                {
                    ImageList.Draw(e.Graphics, new PointD(r2.X + 2 * SharedResources.dpi_scale, r.Y + 2 * SharedResources.dpi_scale).ToInt(), TabPages[e.Index].ImageIndex);
                    // Text shifts right by the image width plus a 2*dpi_scale gap.
                    imageofset = (int)(ImageList.ImageSize.Width + 2 * SharedResources.dpi_scale);
                }
                string title = TabPages[e.Index].Text;
                // Removes the "___" or "_" marker along with any other trailing underscores.
                title = title.TrimEnd("_".ToCharArray());

                StringFormat format = new StringFormat();
                Rectangle rti = r2;
                rti.X = (int)(r2.X + imageofset + 2 * SharedResources.dpi_scale);
                rti.Y = (int)(r.Y + 5 * SharedResources.dpi_scale);
                // At dpi_scale 1, a 100 px wide tab with no image and an 11 px box leaves 100 -
                // (11 + 4) = 85 px for text.
                rti.Width -= (int)(imgwidth + 4 * SharedResources.dpi_scale) + imageofset;
                // Titles that fit are drawn with DrawString; wider ones go through the component
                // drawing routine with the same rectangle.
                if (e.Graphics.MeasureString(title, font).Width <= rti.Width)
                    e.Graphics.DrawString(title, font, fore_brush, rti, format);
                else
                {
                    System.Drawing.Drawing2D.Matrix transform = null;
                    GalriVia.FTComponent.ComponentGraphics._c12c_._s23_.DrawString(e.Graphics, transform, fore_brush, rti.X, rti.Y, rti.Width, rti.Height, font.Name, font.Size, GalriVia.FTComponent.ComponentGraphics._f273a_.Left, GalriVia.FTComponent.ComponentGraphics._f273b_.Top, FontStyle.Regular, title, false, false);
                }

                // The box is right-aligned: X works out to r2.X + r2.Width - imgwidth -
                // 4*dpi_scale, so 85 for a tab at 0 that is 100 wide.
                if (imgwidth > 0)
                    e.Graphics.DrawImage(cb, new PointD(r2.X + imageofset + (r2.Width - imageofset - imgwidth - 4 * SharedResources.dpi_scale), r.Y + 7 * SharedResources.dpi_scale).ToInt());
            }
            catch (Exception)
            {
            }
        }


        //!  GetTabsAtPointb
        private TabPage GetTabAt(Point pt)
        {
            TabPage found = null;
            try
            {
                // First tab whose rectangle contains the point; null when none does.
                for (int i = 0; i < TabPages.Count; i++)
                    if (GetTabRect(i).Contains(pt))
                    {
                        found = TabPages[i];
                        break;
                    }
            }
            catch { }
            return found;
        } // GetTabsAtPointb

        //! id_TabsAtPoint
        private int id_TabsAtPoint(Point pt)
        {
            try
            {
                // Same search as GetTabAt but returns the index, or -1.
                for (int i = 0; i < TabPages.Count; i++)
                    if (GetTabRect(i).Contains(pt))
                    {
                        return i;
                    }
            }
            catch { }

            return -1;
        } // id_TabsAtPoint

        //! TabControlX_MouseDown
        private void TabControlX_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Freezes hover_rect until the click. Selecting the tab here means MouseClick
                // already sees it as selected, so one click on any tab's box can close it.
                mouse_pressed = true;
                TabPage clicked = GetTabAt(e.Location);
                if (clicked != null)
                    SelectedTab = clicked;
            }
            catch { }
        } // TabControlX_MouseDown

        //!  TabControlX_MouseClick
        private void TabControlX_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                mouse_pressed = false;

                TabControl tc = (TabControl)sender;
                Point p = e.Location;

                int hoverindex = id_TabsAtPoint(p);
                Rectangle r = GetTabRect(hoverindex);
                // Press and release must fall in the same tab, since hover_rect still holds the
                // rectangle from before the press. With no tab under the point, GetTabRect(-1)
                // throws and the catch ends the click.
                if (r != hover_rect) return;

                // Hit box: the tab rectangle shifted right by its width less the icon width and
                // 4*dpi_scale, down by r.Y + 6*dpi_scale, and sized like close_b. Before the first
                // draw close_b is null, so this throws and no close fires.
                r.Offset(new PointD(r.Width - close_b.Width - 4 * SharedResources.dpi_scale, r.Y + 6 * SharedResources.dpi_scale).ToInt());
                r.Size = new Size(close_b.Width, close_b.Height);


                // Closing needs a tab under the point that is selected, a hit inside the box and a
                // closeable page.
                if (hoverindex >= 0 && hoverindex == tc.SelectedIndex && r.Contains(p) && OnTabCanClose(TabPages[hoverindex]))
                    OnTabCloseClicked(hoverindex);
            }
            catch { }

        } // TabControlX_MouseClick

        //!  TabControlX_MouseMove
        private void TabControlX_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                TabControl tc = (TabControl)sender;
                Point p = e.Location;

                int hoverindex = id_TabsAtPoint(p);
                if (hoverindex >= 0)
                {
                    Rectangle r = GetTabRect(hoverindex);

                    // hover_rect only follows the mouse while no button is held.
                    if (!mouse_pressed)
                        hover_rect = r;

                    r.Offset(new PointD(r.Width - close_b.Width - 4 * SharedResources.dpi_scale, r.Y + 6 * SharedResources.dpi_scale).ToInt());
                    r.Size = new Size(close_b.Width, close_b.Height);

                    // Hover is tracked only for boxes of unselected tabs; the box area is
                    // invalidated and repainted at once only when hover_tab changes.
                    if (hoverindex >= 0 && hoverindex != tc.SelectedIndex && r.Contains(p))
                    {
                        if (hover_tab != TabPages[hoverindex])
                        {
                            hover_tab = TabPages[hoverindex];
                            this.Invalidate(r);
                            this.Update();
                        }
                    }
                    else
                    {
                        if (hover_tab != null)
                        {
                            hover_tab = null;
                            this.Invalidate(r);// hack for MouseLeave
                            this.Update();
                        }
                    }
                }
            }
            catch { }
        } // TabControlX_MouseMove

        //! TabControlX_MouseLeave
        private void TabControlX_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (hover_tab != null)
                {
                    hover_tab = null;
                    // Repaints the whole control, since the last box rectangle is not kept.
                    this.Invalidate();// hack for MouseLeave
                    this.Update();
                }
            }
            catch { }
        } // TabControlX_MouseLeave

        //! TabControlX_ControlAdded
        private void TabControlX_ControlAdded(object sender, ControlEventArgs e)
        {
            try
            {
                if (e.Control is TabPage)
                {
                    TabPage tp = (TabPage)e.Control;
                    // A new page is usually not in tab_can_close yet, so it starts with "___"
                    // unless a false entry already exists.
                    if (OnTabCanClose(tp))
                        tp.Text += close_suffix;
                    else
                        tp.Text += "_";
                    // Subscribed after the suffix is added, so this first change does not run
                    // through the handler.
                    tp.TextChanged += new EventHandler(tp_TextChanged);
                }
            }
            catch { }

        } // TabControlX_ControlAdded

        //! tp_TextChanged
        private void tp_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is TabPage)
                {
                    TabPage tp = (TabPage)sender;
                    // Setting Text inside its own handler raises TextChanged again; the second
                    // pass finds the suffix and stops. Setting "Log" on a closeable page yields
                    // "Log___" after one extra call.
                    if (OnTabCanClose(tp))
                    {
                        if (!tp.Text.EndsWith(close_suffix))
                            tp.Text += close_suffix;
                    }
                    else
                    {
                        // Any trailing underscore passes, so text still ending in "___" is kept as
                        // is.
                        if (!tp.Text.EndsWith("_"))
                            tp.Text += "_";
                    }
                }
            }
            catch { }
        } // tp_TextChanged

        //!  TabControlX_ControlRemoved
        private void TabControlX_ControlRemoved(object sender, ControlEventArgs e)
        {
            try
            {
                // Selection goes back to the first tab whenever a page is removed.
                SelectedIndex = 0;
                if (e.Control is TabPage && tab_can_close.ContainsKey((TabPage)e.Control))
                    tab_can_close.Remove((TabPage)e.Control);
            }
            catch { }
        } // TabControlX_ControlRemoved

        //! TabControlX_SelectedIndexChanged
        private void TabControlX_SelectedIndexChanged(object sender, EventArgs e)
        {
        } // TabControlX_SelectedIndexChanged
        
        //! Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }  // Dispose

        //! InitializeComponent
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabControlEx
            // 
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.ItemSize = new System.Drawing.Size(10, 22);
            this.DrawItem += new DrawItemEventHandler(this.TabControlX_DrawItem);
            this.SelectedIndexChanged += new EventHandler(this.TabControlX_SelectedIndexChanged);
            this.ControlAdded += new ControlEventHandler(this.TabControlX_ControlAdded);
            this.ControlRemoved += new ControlEventHandler(this.TabControlX_ControlRemoved);
            // Handle close here
            this.MouseClick += new MouseEventHandler(this.TabControlX_MouseClick);
            this.MouseDown += new MouseEventHandler(this.TabControlX_MouseDown);
            this.MouseLeave += new EventHandler(this.TabControlX_MouseLeave);
            // Handle Change in the Close image when Mouse Over
            this.MouseMove += new MouseEventHandler(this.TabControlX_MouseMove);

            this.ResumeLayout(false);
        }
    }
}
