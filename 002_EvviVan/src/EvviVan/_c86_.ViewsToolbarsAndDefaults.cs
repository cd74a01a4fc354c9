/*
 * Keeps circuit views in step with circuit and project changes, watches a license state on a
 * timer, translates and lays out the menus and toolbars, and restores default settings. The
 * repaint helpers walk the shared view list _f10b2_ and mostly act on views whose _f288_ is the
 * given circuit. The parts-list refresh also reconfigures any open _ca6_ dialogs for the
 * components it touches. _f127b_ rebuilds the add-on menu, translates through _f1277_, scales
 * toolbars for DPI and places the strips by their saved row and slot. _f127e_ deletes the stored
 * options, recreates the option objects and then runs _f127b_ and the loading steps again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Data.Odbc;
using System.Net.Sockets;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Microsoft.Win32;
using GalriVia;
using static GalriVia._c1d4_;
using static GalriVia._c1eb_;
using static GalriVia._c1b2_;
using ValdeVan.EvviVan.DrawingFrame.Base;
using BitMiracle.LibTiff.Classic;
using System.Security.AccessControl;


namespace EvviVan {
		public partial class _c86_:System.Windows.Forms.Form{
				




		/// <summary>
		/// Clamps circ._f1570_ to at most the value of _f2056_, then calls _f5d6_ on each view of
		/// circ; e.g. if _f2056_ gives 3, a value of 5 becomes 3 while 2 stays 2.
		/// </summary>
		public void _f123c_(FTCircuit circ){
            int i;

			i=circ._f2056_();
			if(circ._f1570_>i){
				circ._f1570_=i;
			}
			foreach(_c17_ view in _f10b2_)if(view._f288_==circ)view._f5d6_();
			}


		
		/// <summary>
		/// Passes prj to obj_wnd._f13ec_ only when that window exists and is bound to prj; a null
		/// window or project does nothing, and any exception is swallowed.
		/// </summary>
		public void _f123d_(FTProject prj)
			{try{
			        if(obj_wnd!=null&&prj!=null&&obj_wnd._f1883_==prj)obj_wnd._f13ec_(prj);
			        }
			catch{}
			}


		/// <summary>
		/// Views of circ are invalidated and get _f5d7_; with force_refresh, Update paints them at
		/// once instead of waiting for the message loop.
		/// </summary>
		public void InvalidateAllViews(FTCircuit circ,bool force_refresh)
			{foreach(_c17_ view in _f10b2_){
				if(view._f288_==circ){
				 	view.Invalidate();
				 	view._f5d7_();
				 	if(force_refresh)view.Update();
				 	}
				// Views in mode _e36_ get _f328_ whatever circuit they show, so they follow
				// changes made anywhere.
				if(view._f2a0_==_c17_._f29f_._e36_)view._f328_(force_refresh);
				}
			}

		/// <summary>
		/// Every view gets _f545_ and a repaint, and then the component library window _f806_ gets
		/// _f7b9_.
		/// </summary>
		public void _f123e_()
			{foreach(_c17_ view in _f10b2_)
				{view._f545_();
				 view.Invalidate();
				}
             _f806_._f7b9_();
			 }
		/// <summary>
		/// Each view of circ is invalidated in full; force_refresh makes it paint synchronously.
		/// </summary>
		public void InvalidateAllViews(FTCircuit circ,RectangleD rect,bool force_refresh)
			{foreach(_c17_ view in _f10b2_)if(view._f288_==circ){
				 view.Invalidate();
				 if(force_refresh)view.Update();
				}
			}

		/// <summary>
		/// Processes the pending paints of the views of circ now, without invalidating anything
		/// new.
		/// </summary>
		public void _f123f_(FTCircuit circ)
			{
			 foreach(_c17_ view in _f10b2_)if(view._f288_==circ)
			 	view.Update();
			 }
		/// <summary>
		/// Returns true when parts lists were refreshed. n is -1 when forced, otherwise a marker
		/// from _f2105_ compared with the stored _f20f7_; e.g. stored 42 and computed 42 unforced
		/// returns false without touching any view. After a forced run -1 is stored, so the next
		/// call refreshes again: it differs from any non-negative n, and a negative n always
		/// passes.
		/// </summary>
		public bool _f309_(FTCircuit circ, bool force_refresh)
			{
                FTProject parent_prj = _f7d6_(circ);                        //the project that contains circ
				long n = force_refresh ? -1 : circ.PartsListSettings._f2105_(circ,
                                                                             parent_prj);
				if(circ.PartsListSettings._f20f7_!=n || n<0) {

                    // Keyed by dialog, so each open dialog is set up once even when several
                    // components match; if several views match, the last view's circuit wins.
                    Dictionary<_ca6_, FTCircuit> dkid_dialogs = new Dictionary<_ca6_, FTCircuit>();
				    // A view is refreshed with _f30a_ when it shows circ, its parts-list mode is
				    // _ea1_, or _f20b8_ links its settings to circ in parent_prj.
				    foreach(_c17_ view in _f10b2_)
					{if(view._f288_==circ
					   ||
					   view._f288_.PartsListSettings._f20b3_==FTCircuit._c100_._f20b2_._ea1_
					   ||
					   view._f288_.PartsListSettings._f20b8_(circ,parent_prj)
					  )
						 {view._f30a_();if(force_refresh)view.Update();
						 }
						// Each text box with _f278f_ set and its own parts-list settings is tested
						// against the same three conditions on its own, independent of the view
						// test. A match calls _f2175_ on the view's circuit, which can happen
						// several times per circuit, and records every open _ca6_ dialog whose
						// _f5d_ is the component's ID.
						foreach(FTComponent comp in view._f288_.Components)
							if(comp.GraphProps.text_box!=null&&comp.GraphProps.text_box._f278f_)
							if(comp.GraphProps.text_box.PartsListSettings!=null)
							if(view._f288_==circ
							   ||
							   comp.GraphProps.text_box.PartsListSettings._f20b3_==FTCircuit._c100_._f20b2_._ea1_
							   ||
							   comp.GraphProps.text_box.PartsListSettings._f20b8_(circ,parent_prj)
							  )
							 {view._f288_._f2175_();
							  foreach(Form dkid in _f10f1_)
								 if(dkid is _ca6_&&((_ca6_)dkid)._f5d_==comp.ID)
								   dkid_dialogs[(_ca6_)dkid]=view._f288_;
							 }
						}
					// Dialogs are set up only after the scan is done. Each loads its list from the
					// file named by _f2141_ plus the config from _f25ae_, and is skipped when its
					// component ID is no longer found in the circuit.
					foreach(_ca6_ dkid in dkid_dialogs.Keys)
					  {FTCircuit c=dkid_dialogs[dkid];
					   List<_c1f1_> dkidlist=null;
                       SharedResources._c11f_ dkidcfg=null;
                       string dkidfile=c._f2141_(parent_prj);
					   dkidlist=GetDKIDBList(dkidfile);
					   dkidcfg=SharedResources._f25ae_(c,parent_prj);
					   FTComponent dkid_c=c._f3e2_(dkid._f5d_);
					   if(dkid_c!=null)dkid._f2ec_.Setup(dkid_c.GraphProps.text_box.PartsListSettings,c,
                                                  parent_prj,dkidlist,dkidcfg);
					  }
                    // The marker is stored only after all views and dialogs are refreshed.
                    circ.PartsListSettings._f20f7_=n;
					return(true);
					}
				return(false);
			}

		private  void _f1241_(object sender,System.EventArgs e)
		{
		}
			
			 

		/// <summary>
		/// Timer tick that counts ticks without a license in _f1262_. _f34d7_ from GetWibuInfo
		/// resets the count and enables the button. _f2fb8_ jumps the count to 1024, past the grace
		/// period. Returns at once while _f1601_ is set.
		/// </summary>
		public  void _f1263_(object state,EventArgs myEventArgs)
		{
			if(_f1601_)return;
			string title;
			try {title=Text;
				 if(GalriVia._c1e6_.GetWibuInfo(title,1) == GalriVia._c1e6_._f34d7_){
					_f1262_ = 0;
					toolStripSplitButtonCodeMeter.Visible = true;
					toolStripSplitButtonCodeMeter.Enabled = true;
					return;
					}
				}
			catch{}
			try{
				if(GalriVia._c1e6_.GetWibuInfo(Text,1) == FTConst._f2fb8_)
					_f1262_ = 1024;
				}
			catch{}
			// The post-increment counts every tick, even one that fails the test. With a 1000 ms
			// interval, ticks 0 to 299 only show the button disabled.
			if(_f1262_++ < 300000 / _f1272_.Interval) {
				toolStripSplitButtonCodeMeter.Visible = true;
				toolStripSplitButtonCodeMeter.Enabled = false;
				return;
				}
			// While _f1202_ exists and _f2fe_ is false, the grace period is held and the count
			// does not advance.
			if(_f1202_!=null&&!_f1202_._f2fe_())
				return;
            // Past the first limit the timer is stopped and restarted on each tick around a fresh
            // query. With a 1000 ms interval, counts 300 to 599 each return after that query, and
            // a restored license resets the count.
            _f1272_.Stop();
			toolStripSplitButtonCodeMeter.Visible = false;
            while(_f1262_ < 600000 / _f1272_.Interval) {
				if(_f1262_==600000 / _f1272_.Interval)
                    {string txt=SharedResources.TransProg("~MessageNoLicenseConnectorWarning")+Environment.NewLine;
                    // Puts a line break after every period and the whitespace after it, so each
                    // sentence of the message gets its own line.
                    txt+=System.Text.RegularExpressions.Regex.Replace(
                         SharedResources.TransProg("~MessageNoLicenseConnectorInfo"),@"\.\s*",
                         "."+Environment.NewLine);
					MessageBox.Show(this,txt,"FluidSIM",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			        }
				_f1272_.Start();
				try
                     {string s = GalriVia._c1e6_.GetWibuInfo(Text, 1);
					 if(s == GalriVia._c1e6_._f34d7_) {
						_f1262_ = 0;
						toolStripSplitButtonCodeMeter.Visible = true;
						return;
						}
					 else if(s == FTConst._f2fb8_) {
					 	_f1262_ = 1024;
					 	continue;
						}
					 }
				catch{}
				return;
				}
		    // The count has reached 600000 / Interval, which is 600 ticks at 1000 ms. The timer
		    // stays stopped and the final warning is shown.
		    string txt1= SharedResources.TransProg("~MessageNoLicenseConnectorWarning");
                   txt1+=Environment.NewLine;
                   txt1+=System.Text.RegularExpressions.Regex.Replace(
                         SharedResources.TransProg("~MessageNoLicenseConnectorFinalWarning"),@"\.\s*",
                         "."+Environment.NewLine);
            MessageBox.Show(this,txt1,
				"FluidSIM",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			// If do_the_deadman(20) returns _f34d7_, the state is restored and the timer
			// restarted. Any other result, or an exception, closes the form.
			try
                    {string m = do_the_deadman(20);
                    if (m == GalriVia._c1e6_._f34d7_)
                    {
                        _f1262_ = 0;
                        toolStripSplitButtonCodeMeter.Visible = true;
                        toolStripSplitButtonCodeMeter.Enabled = true;
                        _f1272_.Start();
                        return;
                        }
                    }
                    catch
                    {
                    }
			Close();
		}

		/// <summary>
		/// For each of the two side panes, when none of its three tabs is checked, _f139e_(0,
		/// panel) runs, and the pane is hidden if the panel then has no child controls.
		/// </summary>
		public void _f1276_()
		{
		if(!CompLibTab1.Checked&&!ProjectFilesTab1.Checked&&!ObjectBrowserTab1.Checked)
			{_f139e_(0,_f7f1_);
			if(!_f7f1_.HasChildren)_f1702_.Hide();
			}
		if(!CompLibTab2.Checked&&!ProjectFilesTab2.Checked&&!ObjectBrowserTab2.Checked)
			{_f139e_(0,_f172e_);
			if(!_f172e_.HasChildren)_f1730_.Hide();
			}

		}

		/// <summary>
		/// Applies the current language to the UI. ENUS takes its help page numbers from
		/// HelpPageIndex. DE, FR and ES use the ENUS mapping, and any other code leaves _fb45_
		/// unchanged.
		/// </summary>
		private void _f1277_()
			{
            if(_f11e2_._f1110_=="DE")SharedResources._fb45_=SharedResources.help_mapping_enus;
			if(_f11e2_._f1110_=="ENUS")SharedResources._fb45_=HelpPageIndex.GetPageNumbers();
			if(_f11e2_._f1110_=="FR")SharedResources._fb45_=SharedResources.help_mapping_enus;
			if(_f11e2_._f1110_=="ES")SharedResources._fb45_=SharedResources.help_mapping_enus;
			 _f12fe_();
			 // Right-to-left is set on the menu, the status bar and every top tool strip together,
			 // from what _f25a0_ says about the language.
			 if(SharedResources._f25a0_(SharedResources._f1110_))
				{menuStrip1.RightToLeft=RightToLeft.Yes;
				 statusStrip1.RightToLeft=RightToLeft.Yes;
				 foreach(ToolStrip ts in toolStripContainer1.TopToolStripPanel.Controls)
				 	ts.RightToLeft=RightToLeft.Yes;
				}
			 else
			 {menuStrip1.RightToLeft=RightToLeft.No;
			  statusStrip1.RightToLeft=RightToLeft.No;
			  foreach(ToolStrip ts in toolStripContainer1.TopToolStripPanel.Controls)
			 				ts.RightToLeft=RightToLeft.No;
			 }
			 SharedResources.TranslateControls(menuStrip1.Items);
			 SharedResources.TranslateControls(_f16fa_.Items);
             SharedResources.TranslateControls(_f173a_.Items);
			 SharedResources.TranslateControls(_f1725_.Items);
			 SharedResources.TranslateControls(_f1726_.Items);
			 SharedResources.TranslateControls(_f1727_.Items);
			 SharedResources.TranslateControls(_f173c_.Items);
			 SharedResources.TranslateControls(_f176d_.Items);
			 SharedResources.TranslateControls(_f1770_.Items);
             SharedResources.TranslateControls(_f1723_.Items);
             SharedResources.TranslateControls(_f17ab_.Items);
			 SharedResources.TranslateControls(_f1702_.Items);
             SharedResources.TranslateControls(_f1730_.Items);
			 _f1319_();
			 SharedResources.TranslateControls(statusStrip1);
			 // Toolbar tooltips join two translated keys, such as the align group and the side,
			 // with ": ", so each button names its group and its action.
			 ToolStripButtonAlignLeft.Text=SharedResources.TransProg("~MenuItemAlignObjects")
												+": " +SharedResources.TransProg("~MenuItemAlignLeft");
			 ToolStripButtonAlignHCenter.Text=SharedResources.TransProg("~MenuItemAlignObjects")
												+": " +SharedResources.TransProg("~MenuItemAlignHCenter");
			 ToolStripButtonAlignRight.Text=SharedResources.TransProg("~MenuItemAlignObjects")
												+": " +SharedResources.TransProg("~MenuItemAlignRight");
			 ToolStripButtonAlignTop.Text=SharedResources.TransProg("~MenuItemAlignObjects")
												+": " +SharedResources.TransProg("~MenuItemAlignTop");
			 ToolStripButtonAlignVCenter.Text=SharedResources.TransProg("~MenuItemAlignObjects")
												+": " +SharedResources.TransProg("~MenuItemAlignVCenter");
			 ToolStripButtonAlignBottom.Text=SharedResources.TransProg("~MenuItemAlignObjects")
												+": " +SharedResources.TransProg("~MenuItemAlignBottom");
			 ToolStripButtonRotate.Text=SharedResources.TransProg("~MenuItemRotate")
												+": 90°";
			 ToolStripButtonHMirror.Text=SharedResources.TransProg("~MenuItemMirror")+": "
									+SharedResources.TransProg("~MenuItemMirrorHorizontally");
			 ToolStripButtonVMirror.Text=SharedResources.TransProg("~MenuItemMirror")+": "
									+SharedResources.TransProg("~MenuItemMirrorVertically");
			 ToolStripButtonDimH.Text=SharedResources.TransProg("~MenuItemDimension")
										+": "+SharedResources.TransProg("~MenuItemDimensionHorizontal");
			 ToolStripButtonDimV.Text=SharedResources.TransProg("~MenuItemDimension")
										+": "+SharedResources.TransProg("~MenuItemDimensionVertical");
			 ToolStripButtonDimD.Text=SharedResources.TransProg("~MenuItemDimension")
										+": "+SharedResources.TransProg("~MenuItemDimensionAlign");
			 ToolStripButtonDimA.Text=SharedResources.TransProg("~MenuItemDimension")
										+": "+SharedResources.TransProg("~MenuItemDimensionAngular");
			 ToolStripButtonDimF.Text=SharedResources.TransProg("~MenuItemDimension")
										+": "+SharedResources.TransProg("~MenuItemDimensionFlag");
			 SharedResources.TranslateControls(toolStripSplitButtonCodeMeter.DropDownItems);    //Wibu
			 if(prj_wnd!=null)prj_wnd.Text=SharedResources.TransProg("~TitleProject");
			 if(_f806_!=null)_f806_.Text=SharedResources.TransProg("~TitleComponentLibrary");
			 if(_f10dd_!=null)_f10dd_.Text=SharedResources.TransProg("~TitleNavigationPane");
			 // Titles of open windows, every view and every project are refreshed last, after the
			 // shared translations are in place.
			 foreach(_c17_ view in _f10b2_)view._f31c_();
			 foreach(FTProject Prj in Projects)_f13ec_(Prj);
		 }
		
        /// <summary>
        /// True only when the strip is the same instance as an entry of _f10f6_. Membership decides
        /// whether a strip stays visible and takes part in the layout below.
        /// </summary>
        private bool _f1278_(ToolStrip _f1200_)
        {
            foreach (ToolStrip ts in _f10f6_) if (ts == _f1200_) return (true);
            return (false);
            }
		/// <summary>
		/// Starts a helper named by the button's string Tag from folder _f259a_, preferring a .bat
		/// file over an .exe, in a hidden window. A non-button sender, a non-string Tag or a
		/// missing file does nothing, and exceptions are swallowed.
		/// </summary>
		public void _f1279_(object sender, EventArgs e)
			{
            try
            {
                if (sender is ToolStripButton && ((ToolStripButton)sender).Tag is string)
                {string prog = (string)((ToolStripButton)sender).Tag;
                 string progpath=System.IO.Path.Combine(SharedResources._f259a_, prog + ".bat");
                 if(!System.IO.File.Exists(progpath))
                     progpath=System.IO.Path.Combine(SharedResources._f259a_, prog+".exe");
                 if(System.IO.File.Exists(progpath))
                    System.Diagnostics.Process.Start(new ProcessStartInfo(progpath)
                       {WindowStyle=System.Diagnostics.ProcessWindowStyle.Hidden});
                }
			} catch {}
		}
		private void _f127b_()
			{ToolStripMenuItem menuItem;
			 try{
				// Any earlier add-ons menu is removed first, so repeated calls, as from _f127e_,
				// do not add a second one; it is matched by its text or by a Tag equal to the key.
				// The break is needed because removing during the foreach would break the
				// enumeration.
				foreach(ToolStripMenuItem mi in menuStrip1.Items)if(mi.Text=="~MenuItemAddOns"
                                                                   || (string)mi.Tag=="~MenuItemAddOns")
				   {menuStrip1.Items.Remove(mi);
				    break;
				    }
				// Only when _f1162_ is set, the menu is inserted before the last three top-level
				// items. Its items carry untranslated keys, which _f1277_ translates right after.
				if(_f11e2_._f1162_)
					{menuItem=new ToolStripMenuItem("~MenuItemAddOns");
					 menuStrip1.Items.Insert(menuStrip1.Items.Count-3,menuItem);
					 ToolStripMenuItem SaveCnList=new ToolStripMenuItem("~MenuItemExportConnectorsList"
												,null,new EventHandler(_f1671_));
					 menuItem.DropDownItems.Add(SaveCnList);
					 ToolStripMenuItem SaveAllList=new ToolStripMenuItem("~MenuItemExportAllList"
												,null,new EventHandler(_f1674_));
					 menuItem.DropDownItems.Add(SaveAllList);
					}
			}catch{}
			_f1277_();
			_f11ff_();
			_f1201_();
			_f14be_();
			if(!_f1278_(_f1723_))_f1723_.Visible=false;
			if(!_f1278_(_f176d_))_f176d_.Visible=false;
			if(!_f1278_(_f1770_))_f1770_.Visible=false;
			if(!_f1278_(_f17a8_))_f17a8_.Visible=false;
            if(!_f1278_(_f17ab_))_f17ab_.Visible=false;
			// A scale under 1.05 is measured from the form's DpiX over 96; e.g. 144 dpi gives 1.5.
			if(SharedResources.dpi_scale<1.05)
				{using (Graphics g = this.CreateGraphics())
					{SharedResources.dpi_scale = g.DpiX / 96.0;}
				}
			// At scale 1.5 a menu font under 9 pt, such as 8.25, becomes 12.375. Only buttons that
			// still have AutoSize are resized, and AutoSize is then turned off, so a second call
			// does not scale them twice.
			if(SharedResources.dpi_scale>1.0)
               {if(menuStrip1.Font.Size<9.0f)
                   menuStrip1.Font=new System.Drawing.Font(menuStrip1.Font.Name,(float)
                      (menuStrip1.Font.Size*SharedResources.dpi_scale));
					foreach(ToolStrip t in _f10f6_)
						{foreach(ToolStripItem ti in t.Items)
							if(ti.AutoSize&&ti is ToolStripButton)
								{
								ti.AutoSize=false;
								// Buttons get a 23 by 22 base size times the scale; at 1.5 that is
								// 34 by 33, and the image is redrawn 6 pixels smaller, at 28 by
								// 27.
								ti.Width=(int)(23.0*SharedResources.dpi_scale);
								ti.Height=(int)(22.0*SharedResources.dpi_scale);
								if(ti.Image!=null)
								  {
								   Bitmap b = new Bitmap(ti.Image, ti.Width-6, ti.Height-6);
                                   ti.Image=b;
								   ti.ImageScaling=ToolStripItemImageScaling.None;
								  }
								}
					       else if(ti is ToolStripDropDownButton&&ti.Height<23)
						       {
							   ti.AutoSize=false;
							   ti.Width=(int)(ti.Width*SharedResources.dpi_scale);
							   ti.Height=System.Math.Max(23,(int)(22.0*SharedResources.dpi_scale));
						       }
					        else if(ti is ToolStripSplitButton&&ti.Width<33)
						        {
							    ti.AutoSize=false;
							    ti.Width=(int)(ti.Width*SharedResources.dpi_scale);
								if(ti.Image!=null)
								  {Bitmap b = new Bitmap(ti.Image, ti.Height-5, ti.Height-6);
								   ti.Image=b;
								   ti.ImageScaling=ToolStripItemImageScaling.None;
								  }
						        }
					         else if(ti is ToolStripComboBox&&ti.Width<120*SharedResources.dpi_scale-2)
						         {
							     ti.AutoSize=false;
							     ti.Width=(int)(120.0*SharedResources.dpi_scale);
						         }
						         else if(ti is ToolStripComboBox&&ti==_f17a9_&&ti.Width<250*SharedResources.dpi_scale-2)
						         {
							     ti.AutoSize=false;
							     ti.Width=(int)(250.0*SharedResources.dpi_scale);
						         }
					     }
			       }

			// w, twice the strip count, bounds the saved row and slot numbers. The row pitch orgW
			// is the height of _f16fa_ plus 2. The strips are first stacked at a pitch of 2*orgW
			// at the left edge.
			int w= _f10f6_.Length*2;
			int orgH=0;
			Rectangle rect=_f16fa_.Bounds;
			int orgW=rect.Height+2;
			foreach (ToolStrip ts in _f10f6_)
				{ts.Top=orgH;
				 ts.Left=0;
				 orgH+=2*orgW;
				}
			// For row j, each strip whose saved row is j and slot is i is placed in slot order,
			// and each starts where the previous one's right edge ended. E.g. a 200 px strip in
			// slot 1 at x=3 puts slot 2 at x=203. Strips outside _f10f6_ are skipped only where
			// _f1278_ is tested.
			for (int j=1;j<=w;j++)
				{orgH=(j-1)*orgW;
				 int y=MaxLRUItems;        //Left
				 for(int i=1;i<=w;i++)
					{if (_f11e2_._f11ba_==j && _f11e2_._f11b9_==i)
						{
						_f16fa_.Left=y;
						y=_f16fa_.Bounds.Right;
						}
					if (_f11e2_._f11bc_==j && _f11e2_._f11bb_==i)
						{
						_f1725_.Left=y;
						y=_f1725_.Bounds.Right;
						}
					if (_f11e2_._f11be_==j && _f11e2_._f11bd_==i)
						{
						_f1726_.Left=y;
						y=_f1726_.Bounds.Right;
						}
					if (_f11e2_._f11c0_==j && _f11e2_._f11bf_==i)
						{
						_f1727_.Left=y;
						y=_f1727_.Bounds.Right;
						}
					if (_f11e2_._f11c2_==j && _f11e2_._f11c1_==i)
						{
						_f173a_.Left=y;
						y=_f173a_.Bounds.Right;
						}
					if (_f1278_(_f176d_) && _f11e2_._f11c4_==j && _f11e2_._f11c3_==i)
						{
						_f176d_.Left=y;
						y=_f176d_.Bounds.Right;
						}
					if (_f1278_(_f1770_) && _f11e2_._f11c6_==j && _f11e2_._f11c5_==i)
						{
						_f1770_.Left=y;
						y=_f1770_.Bounds.Right;
						}
					if (_f1278_(_f17a8_) && _f11e2_._f11c8_==j && _f11e2_._f11c7_==i)
						{
						_f17a8_.Left=y;
						y=_f17a8_.Bounds.Right;
						}
					if (_f11e2_._f11ca_==j && _f11e2_._f11c9_==i)
						{
						_f173c_.Left=y;
						y=_f173c_.Bounds.Right;
						}
					if (_f1278_(_f1723_) && _f11e2_._f11cc_==j && _f11e2_._f11cb_==i)
						{
						_f1723_.Left=y;
						y=_f1723_.Bounds.Right;
						}
                    if(_f1278_(_f17ab_)&&_f11e2_._f11ce_==j&&_f11e2_._f11cd_==i)
						{
						_f17ab_.Left=y;
						y=_f17ab_.Bounds.Right;
						}
					}
				// The second pass also sets Top to (j-1)*orgW, so row 1 is at 0 and row 2 at orgW.
				y=3;                      //Top
				for(int i=1;i<=w;i++)
					{if (_f11e2_._f11ba_==j && _f11e2_._f11b9_==i)
						{_f16fa_.Top=orgH;
						 _f16fa_.Left=y;
						 y=_f16fa_.Bounds.Right;
						 }
					if (_f11e2_._f11bc_==j && _f11e2_._f11bb_==i)
						{_f1725_.Top=orgH;
						 _f1725_.Left=y;
						 y=_f1725_.Bounds.Right;
						 }
					if (_f11e2_._f11be_==j && _f11e2_._f11bd_==i)
						{_f1726_.Top=orgH;
						 _f1726_.Left=y;
						 y=_f1726_.Bounds.Right;
						 }
					if (_f11e2_._f11c0_==j && _f11e2_._f11bf_==i)
						{_f1727_.Top=orgH;
						 _f1727_.Left=y;
						 y=_f1727_.Bounds.Right;
						 }
					if (_f11e2_._f11c2_==j && _f11e2_._f11c1_==i)
						{_f173a_.Top=orgH;
						 _f173a_.Left=y;
						 y=_f173a_.Bounds.Right;
						 }
					if (_f1278_(_f1770_) && _f11e2_._f11c6_==j && _f11e2_._f11c5_==i)
						{_f1770_.Top=orgH;
						 _f1770_.Left=y;
						 y=_f1770_.Bounds.Right;
						 }
					if (_f1278_(_f17a8_) && _f11e2_._f11c8_==j && _f11e2_._f11c7_==i)
						{_f17a8_.Top=orgH;
						 _f17a8_.Left=y;
						 y=_f17a8_.Bounds.Right;
						 }
					if (_f1278_(_f176d_) && _f11e2_._f11c4_==j && _f11e2_._f11c3_==i)
						{_f176d_.Top=orgH;
						 _f176d_.Left=y;
						 y=_f176d_.Bounds.Right;
						 }
					if (_f11e2_._f11ca_==j && _f11e2_._f11c9_==i)
						{_f173c_.Top=orgH;
						 _f173c_.Left=y;
						 y=_f173c_.Bounds.Right;
						 }
					if (_f1278_(_f1723_) && _f11e2_._f11cc_==j && _f11e2_._f11cb_==i)
						{_f1723_.Top=orgH;
						 _f1723_.Left=y;
						 y=_f1723_.Bounds.Right;
						 }
                    if(_f1278_(_f17ab_)&&_f11e2_._f11ce_==j&&_f11e2_._f11cd_==i)
						{
						_f17ab_.Top=orgH;
						_f17ab_.Left=y;
						y=_f17ab_.Bounds.Right;
						}
					}
				}
			// The container starts one strip high and AutoSize lets it grow to the rows actually
			// used.
			toolStripContainer1.Height=_f16fa_.Bounds.Height;
			toolStripContainer1.AutoSize = true;
			// Mono's tool-strip panel keeps a row for a hidden strip too, and the container does not
			// grow with the rows: the shown strips go first, and the container is as high as their rows.
			// A strip shown just now (expert mode) still has the width it had hidden: it gets its
			// own before the panel looks for a row with room for it.
			if(Type.GetType("Mono.Runtime")!=null)
				{ToolStripPanel top=toolStripContainer1.TopToolStripPanel;
				 // OrderBy is stable, so shown and hidden strips keep their order inside each
				 // group.
				 List<Control> strips=top.Controls.Cast<Control>().OrderBy(c=>_f1278_((ToolStrip)c)?0:1).ToList();
				 top.Controls.Clear();
				 foreach(Control ts in strips){ts.Width=ts.GetPreferredSize(Size.Empty).Width;top.Controls.Add(ts);}
				 // DefaultIfEmpty(0) makes the height 0 when no row holds a shown strip, instead
				 // of Max throwing.
				 toolStripContainer1.Height=top.Rows.Where(r=>r.Controls.Any(c=>_f1278_((ToolStrip)c))).Select(r=>r.Bounds.Bottom).DefaultIfEmpty(0).Max();
				}
			// Menu items for Diagnosis, Grafcet and the V6 drawing features are hidden when
			// _f2517_ reports the feature off.
			if (!SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
						MenuItemDiagnosis.Visible=false;
			if (!SharedResources._f2517_(SharedResources._f2511_.Grafcet))
						MenuItemViewGrafcet.Visible=false;
			if (!SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
						{MenuItemDrawStaticTable.Visible=false;_f17aa_.Visible=false;}
            _f10e6_.Clear();
			// Margins takes left, right, top and bottom, so _f11d1_ is left, _f11d3_ right,
			// _f11d2_ top and _f11d4_ bottom.
			_f1714_.DefaultPageSettings.Margins= new Margins(_f11e2_._f11d1_,_f11e2_._f11d3_,
															 _f11e2_._f11d2_,_f11e2_._f11d4_);
			}
		/// <summary>
		/// Restores all settings after a Yes answer. Stored options under RegKeyRoot are deleted,
		/// and an error there, such as a missing key, is ignored. The reset stops if any open
		/// project refuses to close through _f1421_.
		/// </summary>
		private void _f127e_(object sender, EventArgs e)
			{
		if(MessageBox.Show(SharedResources.TransProg("~QuestionRestoreDefaults"),"FluidSIM",
			MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes)return;
			try {Registry.CurrentUser.DeleteSubKeyTree(RegKeyRoot);
				}
            catch { }
            while (Projects.Count > 0)if(!_f1421_(_f10c0_))return;
			this.Hide();
			this.SuspendLayout();            
            foreach(_c17_ view in _f10b2_)view._f2f0_();
			_f10de_=0;
			// Language, paths, resources and database connection survive the reset, and each is
			// copied into both the new options and SharedResources.
			string lang=_f11e2_._f1110_,path=_f11e2_._f1112_,res=_f11e2_._f1113_;
			string dbcon=_f11e2_._f1114_;
			_f11e2_=new _c88_(this,(string)null,(string)null);
			_f11e2_._f1110_=SharedResources._f1110_=lang;
			_f11e2_._f1112_=SharedResources._f259d_=path;
			_f11e2_._f1113_=SharedResources._f259e_=res;
			_f11e2_._f1114_=SharedResources._f259f_=dbcon;
			_f11e6_=new _c89_(null);
			_f11eb_=new ManageDataBase._c8b_(null,null,null,null,null,null);
			_f10e5_=new Hashtable();
			_f11e2_._f1122_=false;
			SharedResources._f251d_=SharedResources._f2515_;
			SharedResources._f251e_=SharedResources._f251a_;
			_f12fa_();
			_f168d_();
			_f11e2_._f2df_=false;
			_f11e2_._f2de_=false;
			// Views with _f2df_ or _f2de_ set have them cleared, get _f32f_ and are redrawn.
			foreach(_c17_ view in _f10b2_)if(view._f2df_||view._f2de_)
				{view._f2df_=false;
				 view._f2de_=false;
				 view._f32f_();
				 InvalidateAllViews(view._f288_,false);
				}
			SharedResources._f256e_=true;
			SharedResources._f256d_=true;
			_f14bc_(this);
			// Menus and toolbars are rebuilt with the fresh options before the libraries reload
			// behind a progress dialog that runs from 0 to 100.
			_f127b_();
			SharedResources._f2572_();
            SharedResources._f2540_=false;
			_f1318_();
			_f6da_=new _c1ca_(SharedResources.TransProg("~TitleWaitWhileLoading"));
			_f6da_.Show(this);
			_f6da_.SetValue(0);
			_f130e_();
			OpenShippedLibraries();
			_f141e_();
			_f6da_.SetValue(100);
			_f6da_.Close();
			_f1276_();
			// The new defaults are written back to the registry before the form is shown again.
			_f11e2_.SaveOptions(RegKeyOptions,RegKeyOptionsProf);
			_f11e6_.SaveOptions(RegKeyCompLib,_f806_._f724_(),_f806_._f6cc_==null);
			_f11eb_.SaveOptions(RegKeyDataBase);
			this.ResumeLayout();
			base.Show();
			BringToFront();
			GC.Collect();
			_f121a_();
			}
		/// <summary>
		/// Swaps each character found in the table with its partner and keeps all others, e.g. "ab"
		/// becomes "wb". Every pair maps both ways, so applying it twice gives back the input.
		/// </summary>
		private static string _f12a8_(string str)
			{Dictionary<char,char> from_to=new Dictionary<char,char>();
			 from_to.Add('w','a');
			 from_to.Add('a','w');
			 from_to.Add('r','s');
			 from_to.Add('s','r');
			 from_to.Add('y','e');
			 from_to.Add('e','y');
			 from_to.Add('/','q');
			 from_to.Add('q','/');
			 from_to.Add('i','x');
			 from_to.Add('x','i');
			 from_to.Add('h','-');
			 from_to.Add('-','h');
			 from_to.Add('t','?');
			 from_to.Add('?','t');
			 from_to.Add('d','f');
			 from_to.Add('f','d');
			 from_to.Add('g','6');
			 from_to.Add('6','g');
			 from_to.Add('=','$');
			 from_to.Add('$','=');
			 StringBuilder sb=new StringBuilder();
			 for(int i=0;i<str.Length;i++)sb.Append(from_to.ContainsKey(str[i])?from_to[str[i]]:str[i]);
			 return(sb.ToString());
			}
		/// <summary>
		/// Builds a new drawing frame on each call and returns its rendering of the page division
		/// for the argument.
		/// </summary>
		public static string _f12af_(string _f8d3_)
			{ValdeVan.EvviVan.DrawingFrame.Base.FTDrawingFrame dr=new ValdeVan.EvviVan.DrawingFrame.Base.FTDrawingFrame();
			return dr.RenderPageDivision(_f8d3_); 
			}
        /// <summary>
        /// Background-worker body that queries license counts. It reads the license kind from the
        /// _c8e_ argument, zeroes the output fields, and fills total, used, _f12bf_ and the _f82f_
        /// result from _f34e6_; the p value is discarded. Any exception sets Result to null instead
        /// of the filled argument.
        /// </summary>
        private void _f12c0_(object sender, DoWorkEventArgs e)
        {
            try{
                _c8e_ a = (_c8e_)e.Argument;
                _c1e6_._f34de_ lic = a.lic;
                a.total = 0;
                a.used = 0;
                a._f12bf_ = 0;
                a._f82f_ = _c1e6_._f34e6_((int)lic, _c0_._f6_(), null, out a.total, out a.used, out uint p, out a._f12bf_);
                a._f12be_ = (int)lic;
                e.Result = a;
            }
            catch{e.Result = null;
               }
            }
		}
	}
