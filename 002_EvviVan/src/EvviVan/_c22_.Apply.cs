/*
 * Writes the values of a component-properties form into one component of the circuit `circ` and
 * records the edit. The handler _f90_ finds the component by _f5a_ and asks Yes/No questions about
 * a duplicated designation and duplicated user attribute names. It then copies designation data,
 * terminal strip rows, geometry, graphics, text box settings, parameters from whichever sub-panel
 * exists, attributes, layer and mouse actions into the component. Work on circ runs between
 * circ._f216f_() and circ._f2171_(), and both abort paths also call _f2171_. Afterwards references
 * to the old designation are renamed, the edit is committed through _f220a_, and the form's grids
 * are reset.
 */
using System;
using System.Collections.Generic;
#pragma warning disable CA1416 // Validate platform compatibility
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using GalriVia;

namespace EvviVan
{
	public partial class _c22_: Form
	{
		/// <summary>
		/// Event handler that applies the whole form to the component with ID _f5a_. The steps run
		/// in a fixed order: later steps read values earlier steps wrote, such as comp.designation,
		/// the componentEdited flag and the grid rows appended to DatagridViewUserdefined.
		/// </summary>
		void _f90_(object sender, EventArgs e)
		{
			// _f4d_ is set here and reset to false only on the two abort paths below, where the
			// user answers No.
			_f4d_=true;
			// A missing component closes the form before circ._f216f_() is called, so no matching
			// circ._f2171_() is needed on this path.
			FTComponent comp=circ._f3e2_(_f5a_);
			if (comp==null)	{Close(); return;}
			
			// _f216f_ opens a bracket on circ that every later exit closes with circ._f2171_():
			// both abort returns and the end of the method. A new early return added after this
			// line must call _f2171_ as well.
			circ._f216f_();
			circ.SetChangedFlag();
			
			// The changed flag and SetChangedFlag are set before validation, so they stay set even
			// when the user aborts at one of the prompts below.
			comp.changed=true;
			
			string text_label="";
			string old_designation=comp.designation;
			
			// The duplicate-label check runs only when comboBoxParentSymbolType is on its first entry or textBoxUniqueSymbolName is
			// empty. It skips components with the listed flags, cables, and components whose
			// _f2a86_ points at comp.
			if (!comp._f2a26_) if (comboBoxParentSymbolType.SelectedIndex==0 || textBoxUniqueSymbolName.Text.Length<1)
			{
				// For each candidate c, the three nested conditions skip a pair in these cases: c
				// has _f2a40_ or _f2a43_ while comp has _f2a48_; comp has _f2a40_ or _f2a43_ while
				// c has _f2a48_; c._f2a86_ has _f2a7f_ set and its _f802_ equals comp.ID.
				foreach (FTComponent c in circ.Components) if (!c._f2a26_ && !c._f2718_ && !c._f2a57_ && c._f26c6_!=FTObject.ObjectType.Cable)
				{
					if (!c._f2a40_ && !c._f2a43_ || !comp._f2a48_)
						if (!comp._f2a40_ && !comp._f2a43_ || !c._f2a48_)
							if (!c._f2a86_._f2a7f_ || c._f2a86_._f802_!=comp.ID)
								if (c!=comp && c.designation==textBoxUserEditTextObjectID.Text)
								{
									// _f59_ is true only while the modal question is open and is
									// cleared right after it. The end of the method reads it at
									// 1842.
									_f59_=true;
									DialogResult dres=MessageBox.Show(
										SharedResources.TransProg("~QuestionAcceptDuplicatedIdentificationLabel"),
										"FluidSIM",
										MessageBoxButtons.YesNo, MessageBoxIcon.Question);
									_f59_=false;
									// Yes breaks out of the component loop, so at most one
									// duplicate prompt appears. No closes the circ bracket, clears
									// _f4d_ and returns with none of the form values applied.
									if (dres==DialogResult.Yes) break;
									circ._f2171_(); _f4d_=false; return;
								}
				}
			}
			
			// attribs collects the non-empty names in column 0 of the user-defined grid. The
			// static analysis branch reads it later to avoid adding a prefixed label attribute
			// that already exists.
			List<string> attribs=new List<string>();
			foreach (DataGridViewRow row in DatagridViewUserdefined.Rows)
			{
				DataGridViewCell cell=row.Cells[0];
				string attrib=(string)cell.Value;
				if (attrib!=null && attrib.Length>0)
				{
					// A second occurrence of a name selects the user-defined tab before asking. On
					// Yes the loop breaks, so names in rows after the duplicate never reach
					// attribs.
					if (attribs.Contains(attrib))
					{
						_f59_=true;
						tabControlProperties.SelectedTab=tabPageUserDefinedProperties;
						DialogResult dres=MessageBox.Show(
							SharedResources.TransProg("~QuestionAcceptDuplicatedAttributeName"),
							"FluidSIM",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						_f59_=false;
						if (dres==DialogResult.Yes) break;
						circ._f2171_(); _f4d_=false; return;
					}
					attribs.Add(attrib);
				}
			}
			
			// The flag passed to _f21d5_ is true when the designation text box differs from the
			// stored designation, or when comp is one of the types _e138_, _e135_, _e137_ or
			// _e136_.
			circ._f21d5_(comp.designation!=textBoxUserEditTextObjectID.Text 
				|| comp._f26c6_==FTObject.ObjectType._e138_
				|| comp._f26c6_==FTObject.ObjectType._e135_
				|| comp._f26c6_==FTObject.ObjectType._e137_
				|| comp._f26c6_==FTObject.ObjectType._e136_);
			
			comp._f64e_=checkBoxDoDisplayInPartsLists.Checked;
			comp.DKI.part_nr=textBoxRefNumber.Text;
			comp.designation=textBoxUserEditTextObjectID.Text;
			foreach (FTConnector conn in comp) if (conn._f2b19_!=null && conn._f2b19_._f2b01_)
			{
				conn.designation=comp.designation;
			}
			comp.DKI.description=textBoxDescription.Text;
			
			// The identification block runs only when its tab page is in the tab control. Without
			// that tab the link fields and detailed designation are left unchanged.
			if (tabControlProperties.TabPages.Contains(tabPageIdentification))
			{
				// comboBoxParentSymbolType selects one of three modes. Index 2 stores the link in _f2a86_, index 1
				// stores it in _f2719_/_f271a_, and any other index clears both.
				if (comboBoxParentSymbolType.SelectedIndex==2)
				{
					// Mode 2 stores the form's _f802_ and the unique symbol name in _f2a86_ and
					// clears the _f2719_/_f271a_ pair. Mode 1 does the reverse.
					comp._f2a86_._f802_=_f802_;
					comp._f2a86_._f2a77_=textBoxUniqueSymbolName.Text;
					comp._f2719_=0;
					comp._f271a_=null;
				}
				else if (comboBoxParentSymbolType.SelectedIndex==1)
				{
					comp._f2a86_._f802_=0;
					comp._f2a86_._f2a77_=null;
					comp._f2a86_._f2a78_=null;
					comp._f2719_=_f802_;
					comp._f271a_=textBoxUniqueSymbolName.Text;
				}
				else 
				{
					comp._f2a86_._f802_=0;
					comp._f2a86_._f2a77_=null;
					comp._f2a86_._f2a78_=null;
					comp._f2719_=0;
					comp._f271a_=null;
				}

				// Installation, circuit, designation and location are copied in all three modes.
				comp._f2a86_._f668_=detailedDesignationControl.textBoxInstallation.Text;
				comp._f2a86_._f66a_=detailedDesignationControl.textBoxCircuit.Text;
				comp._f2a86_._f2a7a_=detailedDesignationControl.textBoxDesignation.Text;
				comp._f2a86_._f669_=detailedDesignationControl.textBoxLocation.Text;
                // When inheriting prefix and postfix, both fields get the one-character string
                // "\0" instead of the text box contents.
                if (detailedDesignationControl.checkBoxInheritPrefixPostfix.Checked) comp._f2a86_._f2a79_ = comp._f2a86_._f2a7b_ = "\0";
                else
                {
                    comp._f2a86_._f2a79_ = detailedDesignationControl.textBoxPrefix.Text;
                    comp._f2a86_._f2a7b_ = detailedDesignationControl.textBoxPostfix.Text;
                }
                // Three independent inherit checkboxes control installation, circuit and location.
                comp._f2a86_._f2a7c_ = detailedDesignationControl.checkBoxInheritInstallation.Checked;
				comp._f2a86_._f2a7e_ = detailedDesignationControl.checkBoxInheritCircuit.Checked;
				comp._f2a86_._f2a7d_ = detailedDesignationControl.checkBoxInheritLocation.Checked;

                // _f2a7f_ is true for any convention index above 0. Index 0 also leaves
                // designating_system as it was, because the chain at 141 has no else branch.
                comp._f2a86_._f2a7f_ = detailedDesignationControl.comboBoxConvention.SelectedIndex>0;

                comp._f2a86_._f2431_ = detailedDesignationControl.checkBoxSuppressInheritedData.Checked;
				foreach (FTConnector c in comp) if (c._f2b19_!=null && !c._f2b19_._f2b01_) 
					c._f2b19_._f2431_=comp._f2a86_._f2431_;
				
				// Index 1 maps to _e16b_, 2 to Electric and 3 to UserDefined. Any other index
				// keeps the previous designating system.
				if (detailedDesignationControl.comboBoxConvention.SelectedIndex==1) comp._f2a86_.designating_system = FTComponent.DesignatingSystem._e16b_;
				else if (detailedDesignationControl.comboBoxConvention.SelectedIndex==2) comp._f2a86_.designating_system = FTComponent.DesignatingSystem.Electric;
				else if (detailedDesignationControl.comboBoxConvention.SelectedIndex==3) comp._f2a86_.designating_system = FTComponent.DesignatingSystem.UserDefined;
				
				if (comp._f2a86_._f2a7f_) comp.designation=detailedDesignationControl.fullDesignation;
				
            }

			// Any exception in the contact-actuator step is caught and ignored, and the rest of
			// the method still runs.
			try
			{
				// The actuator step runs only when its checkbox is visible. A hidden checkbox
				// leaves _f2ade_ and the connectors untouched.
				if (checkBoxContactActuator.Visible)
				{
					if (checkBoxContactActuator.Checked)
					{
						// When _f2ade_ is missing, or its _f2a28_ is false, _f2ade_ is created if
						// needed and _f2a25_ is set. A connector is added only if _f2afd_ does not
						// already return one.
						if (comp._f2ade_==null || !comp._f2ade_._f2a28_)
						{
							if (comp._f2ade_==null) comp._f2ade_=new FTComponent._c134_();
							comp._f2ade_._f2a25_=true;
							if (comp._f2afd_()==null)
							{
								FTConnector conn=new FTConnector(FTObject._c297_._e1d4_);
								conn._f2b21_="E";
								conn.GraphProps._f2b0c_=new PointD(0,0);
								conn._f2b19_=new FTConnector._c144_();
								conn._f2b19_._f2b01_=true;
								conn._f2b19_.description="~ElectricContact";
								// A layer named "default" is created when the component has none,
								// so that Layers[0] exists for AddConnector.
								if (comp.GraphProps.Layers.Length<1) comp.GraphProps._f275e_("default");
								FTComponent.ComponentGraphics._c12c_ layer=comp.GraphProps.Layers[0];
								comp.AddConnector(layer,conn);
							}
							// _f2afd_ is queried again so that both a newly added connector and
							// one that already existed end up hidden.
							FTConnector ec=comp._f2afd_();
							if (ec!=null)
							{
								ec.GraphProps.visible=false;
							}
						}
					}
					else
					{
						// Unchecking acts only when _f2ade_ exists with _f2a28_ set. The connector
						// is removed through _f2af2_ and its ID is added to
						// circ.Components._f201c_.
						if (comp._f2ade_!=null && comp._f2ade_._f2a28_)
						{
							comp._f2ade_._f2a25_=false;
							FTConnector ec=comp._f2afd_();
							if (ec!=null)
							{
								comp._f2af2_(ec);
								circ.Components._f201c_.Add(ec.ID);
							}
						}
					}
				}
			}
			catch
			{
			}

			if (comp.TerminalStrip!=null)
			{
				// These three collections are handed to _f88_ with each circuit a terminal edit
				// touches. After the loops, each circuit in circuits_delete gets _f220a_ with its
				// message from circuits_msg_del, and each in circuits_parents gets _f2171_.
				List<FTCircuit> circuits_parents=new List<FTCircuit>();
				List<FTCircuit> circuits_delete=new List<FTCircuit>();
				Hashtable circuits_msg_del=new Hashtable();
				// The old terminals are copied before the array is replaced, so the loop at 335
				// can find terminals whose rows were removed.
				List<FTComponent._c13b_._c13c_> terminals_old=new List<FTComponent._c13b_._c13c_>(comp.TerminalStrip.terminals);
				try
				{
					// The first visible row index is saved into _f80c_. An exception here is
					// ignored.
					_f80c_=dgridTerminals.FirstDisplayedScrollingRowIndex;
				}
				catch
				{
				}
				int terminal_idx=0;
				// The array has Rows.Count-1 slots because the grid's new-row placeholder is
				// skipped. For example, 4 grid rows including the placeholder give 3 terminals.
				comp.TerminalStrip.terminals=new FTComponent._c13b_._c13c_[dgridTerminals.Rows.Count-1];
				foreach (DataGridViewRow row in dgridTerminals.Rows) if (!row.IsNewRow)
				{
					DataGridViewTextBoxCell cell;
					FTComponent._c13b_._c13c_ terminal;

					cell=(DataGridViewTextBoxCell)row.Cells[1];
					terminal=new FTComponent._c13b_._c13c_();
					// Every non-placeholder row produces a terminal entry. Only rows whose Tag
					// holds an ID are also synchronised with a terminal component.
					comp.TerminalStrip.terminals[terminal_idx++]=terminal;
					if (cell.Value!=null) terminal._f2a9e_=cell.Value.ToString();
					
					if (row.Tag!=null)
					{
						// The Tag is cast to long. The component is searched in circ first, then
						// in the project, and the out parameter changes circ_ to the circuit where
						// it was found.
						terminal._f7c_=(long)row.Tag;

						FTCircuit circ_=circ;
						FTComponent term=circ._f3e2_(terminal._f7c_);
						if (term==null && prj!=null)
							term=prj._f3e2_(terminal._f7c_,out circ_);

						if (term!=null && term._f26c6_==FTObject.ObjectType.Terminal)
						{
							// If the text in column 1 differs from the terminal's designation,
							// _f88_ is called with the edit message before the designation and its
							// attribute are updated.
							if (cell.Value!=null && cell.Value.ToString()!=term.Terminal.designation)
							{
								_f88_(circuits_parents,circuits_delete,circuits_msg_del,circ_,"~ActionEditComponentProperties");
								term.Terminal.designation=cell.Value.ToString();
								term.SetAttribute(FTConst._f2fa3_,term.Terminal.designation,"");
							}
							// A terminal whose _f2a99_ differs from comp.designation causes a
							// _f88_ call without a message. No field is changed here.
							if (term.Terminal._f2a99_!=comp.designation)
							{
								_f88_(circuits_parents,circuits_delete,circuits_msg_del,circ_,null);
							}
							
							DataGridViewComboBoxCell cell2=(DataGridViewComboBoxCell)row.Cells[2];
							if (cell2.Value!=null)
							{
								int level;
								try
								{
									// Column 2 is parsed as an int level. Text that does not parse
									// is ignored, and the level stays unchanged.
									level=int.Parse(cell2.Value.ToString());
									if (level!=term.Terminal.level)
									{
										_f88_(circuits_parents,circuits_delete,circuits_msg_del,circ_,null);
										term.Terminal.level=level;
									}

								}
								catch
								{}
							}
							
							DataGridViewComboBoxCell cell3=(DataGridViewComboBoxCell)row.Cells[3];
							if (cell3.Value!=null && cell3.Tag!=null)
							{
								// cell3.Tag holds the list of _c23_ choices. The first choice
								// whose text matches the selected value and whose id differs from
								// the terminal's is applied, and then the loop stops.
								foreach (_c23_ cs in (List<_c23_>)cell3.Tag)
								{
									if (cs.ToString()==cell3.Value.ToString() && term.Terminal._f264f_!=cs.id)
									{
										_f88_(circuits_parents,circuits_delete,circuits_msg_del,circ_,null);
										// A positive id sets the link fields. An id of 0 or less
										// clears all three, which removes the link.
										if (cs.id>0)
										{
											term.Terminal._f264f_=cs.id;
											term.Terminal._f264e_=cs.designation;
											// The connector is searched in circ_ first. When it is
											// not found and a project exists, it is searched
											// project-wide and _f2652_ is built by
											// FTCircuit._f241b_. When it is not found and there is
											// no project, _f2652_ is left as it was.
											FTConnector cp=circ_._f3f8_(cs.id);
											if (cp==null && prj!=null)
											{
												FTCircuit circ2=circ_;
												cp=prj._f3f8_(cs.id,out circ2);
												term.Terminal._f2652_=FTCircuit._f241b_(prj,cp,circ2);
											}
											else if (cp!=null) 
											{
												// A connector found locally gives "O", then the
												// component ID, a dot and the connector name.
												// Component 57 with connector "E" gives "O57.E".
												term.Terminal._f2652_="O"+cp.component.ID+"."+cp._f2b21_;
											}
										}
										else
										{
											term.Terminal._f264f_=0;
											term.Terminal._f264e_=null;
											term.Terminal._f2652_=null;
										}
										break;
									}
								}
							}
							
							// Column 4 repeats the column 3 logic for the second link: _f2649_,
							// _f2648_ and _f264c_.
							DataGridViewComboBoxCell cell4=(DataGridViewComboBoxCell)row.Cells[4];
							if (cell4.Value!=null && cell4.Tag!=null)
							{
								foreach (_c23_ cs in (List<_c23_>)cell4.Tag)
								{
									if (cs.ToString()==cell4.Value.ToString() && term.Terminal._f2649_!=cs.id)
									{
										_f88_(circuits_parents,circuits_delete,circuits_msg_del,circ_,null);
										if (cs.id>0)
										{
											term.Terminal._f2649_=cs.id;
											term.Terminal._f2648_=cs.designation;
											FTConnector cp=circ_._f3f8_(cs.id);
											if (cp==null && prj!=null)
											{
												FTCircuit circ2=circ_;
												cp=prj._f3f8_(cs.id,out circ2);
												term.Terminal._f264c_=FTCircuit._f241b_(prj,cp,circ2);
											}
											else if (cp!=null) 
											{
												term.Terminal._f264c_="O"+cp.component.ID+"."+cp._f2b21_;
											}
										}
										else
										{
											term.Terminal._f2649_=0;
											term.Terminal._f2648_=null;
											term.Terminal._f264c_=null;
										}
										break;
									}
								}
							}
						}
					}
				}
				
				// Old terminals whose IDs are missing from the rebuilt array are deleted from
				// their circuit with _f20a6_. That circuit's message is forced to
				// "~ActionDeleteObjects", even if _f88_ recorded another one.
				foreach (FTComponent._c13b_._c13c_ terminal_old in terminals_old)
				{
					bool found=false;
					foreach (FTComponent._c13b_._c13c_ terminal_cur in comp.TerminalStrip.terminals)
						if (terminal_old._f7c_==terminal_cur._f7c_) {found=true;break;}
					if (!found)
					{
						FTCircuit circ_=circ;
						FTComponent term=circ._f3e2_(terminal_old._f7c_);
						if (term==null && prj!=null) term=prj._f3e2_(terminal_old._f7c_,out circ_);
						if (term!=null && term._f26c6_==FTObject.ObjectType.Terminal)
						{
							_f88_(circuits_parents,circuits_delete,circuits_msg_del,circ_,"~ActionDeleteObjects");
							circuits_msg_del[circ_]="~ActionDeleteObjects";
							circ_._f20a6_(term);
						}
					}
				}
				
				// Commits run for all collected circuits before their brackets are closed by
				// _f2171_ in the next loop.
				foreach (FTCircuit c in circuits_delete)
				{
					c._f220a_((string)circuits_msg_del[c],true);
				}
				
				foreach (FTCircuit c in circuits_parents)
				{
					c._f2171_();
				}
			}
			
			// The wire count is taken from the numeric control only when comp._e139_ exists.
			if (comp._e139_!=null) comp._e139_._f18ff_=(int)numberOfCableWires.Value;
			
			if (comp._f26c6_==FTObject.ObjectType._e133_) comp.GraphProps._f1100_=symbolPicture.style;
			
			// A comma becomes a dot before parsing with format provider _f3a_, so "1,5" and "1.5"
			// both parse as 1.5.
			double w;
			double.TryParse(textBoxScaleX.Text.Replace(',','.'),
				System.Globalization.NumberStyles.Float,_f3a_,out w);
			double h;
			double.TryParse(textBoxScaleY.Text.Replace(',','.'),
				System.Globalization.NumberStyles.Float,_f3a_,out h);
			double r;
			double.TryParse(textBoxRotationDegree.Text.Replace(',','.'),
				System.Globalization.NumberStyles.Float,_f3a_,out r);
			
			// For type _e138_ these four values are read as two endpoints, (ox,oy) and
			// (height_cy,height_ry). For other types they are position, width and height.
			double ox=_f872_(textBoxLeftPosition.Text,comboBoxLeftUnit);
			double oy=_f872_(textBoxTopPosition.Text,comboBoxTopUnit);
			double height_cy=_f872_(textBoxWidth.Text,comboBoxWidth);
			double height_ry=_f872_(textBoxHeight.Text,comboBoxHeight);
			
			// For the three shape types, _f28d7_ is called on layer 0, and a failure is ignored.
			if (comp._f26c6_==FTObject.ObjectType._e135_ || comp._f26c6_==FTObject.ObjectType._e137_ || comp._f26c6_==FTObject.ObjectType._e136_)
			{
				try
				{
					comp.GraphProps.Layers[0]._f28d7_();
				}
				catch
				{
				}
			}
				
			// For type _e137_ the first element of layer 0 is rebuilt from the angle boxes.
			// double.Parse throws on bad text, and the catch then skips the whole rebuild.
			if (comp._f26c6_==FTObject.ObjectType._e137_)
			{
				try
				{
					FTComponent.ComponentGraphics._c12c_._s23_[] css=comp.GraphProps.Layers[0]._f28a7_;
					double h1=0;
					double h2=0;
					double cr=css[0].r1;
					double cry=css[0]._f27b0_;
					h1=double.Parse(textBoxStartAngle.Text.Replace(',','.'),_f3a_);
					h2=double.Parse(textBoxEndAngle.Text.Replace(',','.'),_f3a_);
					bool is_semi_closed=radioButtonPieArc.Checked;
					
					// The radii are replaced only when width or height differ from the values
					// saved in _f808_ and old_height_ry by more than 1e-8.
					if (!FTCompare._f2fe2_(_f808_,height_cy,1e-8) ||
						!FTCompare._f2fe2_(old_height_ry,height_ry,1e-8))
					{
						css[0].r1=cr=height_cy;
						css[0]._f27b0_=cry=height_ry;
					}

					FTComponent.ComponentGraphics._c12c_._s23_ cs=new FTComponent.ComponentGraphics._c12c_._s23_();
					// An open arc is built when the two angles are not both 0 and differ, for
					// example 0 and 90. Equal angles such as 30 and 30 build a closed shape.
					if ((h1!=0 || h2!=0) && h1!=h2)
					{
						// Radii equal within 1e-8 choose the single-radius builder. Otherwise both
						// radii and the element's _f27be_ are passed.
						if (FTCompare._f2fe2_(cr,cry,1e-8))
							cs._f27cd_(new PointD(css[0].x1,css[0].y1),cr,h1,h2,css[0].thickness,css[0].color,css[0]._f20c7_,css[0].style,_f2e9c_.CAP_NONE,_f2e9c_.CAP_NONE,is_semi_closed);
						else 
							cs._f27ce_(new PointD(css[0].x1,css[0].y1),cr,cry,h1,h2,css[0]._f27be_,css[0].thickness,css[0].color,css[0]._f20c7_,css[0].style,_f2e9c_.CAP_NONE,_f2e9c_.CAP_NONE,is_semi_closed);
						// The old element goes to _f28d4_ and the new one is inserted through
						// _f28ab_ at index 0. The angles are then written back into css[0].
						comp.GraphProps.Layers[0]._f28d4_(css[0]);
						comp.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[]{cs},0);
						css[0]._f21bf_=h1;
						css[0].end=h2;
					}
					else
					{
						if (FTCompare._f2fe2_(cr,cry,1e-8))
							cs._f27cb_(new PointD(css[0].x1,css[0].y1),cr,css[0].thickness,css[0].color,css[0]._f20c7_,css[0].style,is_semi_closed);
						else 
							cs._f27cc_(new PointD(css[0].x1,css[0].y1),cr,cry,css[0]._f27be_,css[0].thickness,css[0].color,css[0]._f20c7_,css[0].style,is_semi_closed);
						comp.GraphProps.Layers[0]._f28d4_(css[0]);
						comp.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[]{cs},0);
					}

					
				}
				catch
				{
				}
			}
			
			// Rotation and scaling below are applied to c1: comp itself, or the result of
			// comp._f2a52_() when _f2a73_ is set.
			FTComponent c1=comp;
			if (comp._f2a73_) c1=comp._f2a52_();

			double dr=r-comp.GraphProps.rotation;
			double dw=w/comp.GraphProps._f0_;
			double dh=h/comp.GraphProps._f1_;
			
			// componentEdited makes sure each later block calls circ._f21d7_() before changing
			// geometry, but only the first block that needs it. At 1128 it also decides whether
			// _f2134_ runs.
			bool componentEdited=false;
			
			// A size change means width or height differ from _f808_/old_height_ry. For type
			// _e138_ a change of the start point against _f807_/old_top_cy also counts.
			bool size_changed=false;
			if (!FTCompare._f2fe2_(_f808_,height_cy,1e-8) || !FTCompare._f2fe2_(old_height_ry,height_ry,1e-8))
				size_changed=true;
			if (comp._f26c6_ == FTObject.ObjectType._e138_)
				if (!FTCompare._f2fe2_(_f807_,ox,1e-8) || !FTCompare._f2fe2_(old_top_cy,oy,1e-8))
					size_changed=true;
			if (size_changed)
			{
				if (!componentEdited) 
				{
					circ._f21d7_();
					componentEdited=true;
				}

				if (comp._f26c6_==FTObject.ObjectType._e135_)
				{

					try
					{
						// circle
						FTComponent.ComponentGraphics._c12c_._s23_[] cbs=comp.GraphProps.Layers[0]._f28a7_;
						
						if (!FTCompare._f2fe2_(_f808_,height_cy,1e-8) || !FTCompare._f2fe2_(old_height_ry,height_ry,1e-8))
						{
							// Shifting x1 and y1 by half the size difference keeps the circle
							// centred. A width going from 20 to 10 moves x1 by +5.
							cbs[0].x1+=(cbs[0].w-height_cy)/2;
							cbs[0].y1+=(cbs[0].h-height_ry)/2;
							cbs[0].w=height_cy;
							cbs[0].h=height_ry;
						}

						comp.GraphProps.extent=new _s19_(height_cy,height_ry);
					}
					catch
					{}
				}	
				else if (comp._f26c6_==FTObject.ObjectType._e137_)
				{
					// arc
				}
				else if (comp._f26c6_==FTObject.ObjectType._e138_)
				{
					// line;
					double nx=(ox+height_cy)/2;
					// The line is rebuilt from its endpoints: midpoint, length ch, and angle from
					// Atan2 with y negated, moved into 0..360. (0,0) to (10,0) gives 0 degrees,
					// and (0,0) to (0,10) gives -90, stored as 270.
					double ny=(oy+height_ry)/2;
					double dx=height_cy-ox;
					double dy=height_ry-oy;
					double ch=Math.Sqrt(dx*dx+dy*dy);
					double cr1=Math.Atan2(-dy,dx)/Math.PI*180;
					if (cr1<0) cr1+=360;
					
					FTComponent.ComponentGraphics._c12c_._s23_[] st=comp.GraphProps.Layers[0]._f28a7_;
					
					// d keeps any extent width beyond the element. The element spans -ch/2..+ch/2
					// and the new origin puts the extent centre on the midpoint: ox + (ch+d)/2
					// equals nx.
					double d=comp.GraphProps.extent.Width-st[0].w;
					ox=nx-ch/2-d/2;
					oy=ny-comp.GraphProps.extent.Height/2;
					comp.GraphProps.rotation=cr1;
					st[0].x1=-ch/2;
					st[0].x2=+ch/2;
					comp.GraphProps.extent=new _s19_(ch+d,comp.GraphProps.extent.Height);
				}
			}
			
			// For type _e138_ a move is detected against the saved start point. The delta is then
			// taken from the current origin to ox/oy, which the line branch above may have
			// recomputed.
			if (comp._f26c6_==FTObject.ObjectType._e138_)
			{
				if (!FTCompare._f2fe2_(_f807_,ox,1e-8) || !FTCompare._f2fe2_(old_top_cy,oy,1e-8))
				{
					if (!componentEdited) 
					{
						circ._f21d7_();
						componentEdited=true;
					}
	
					double ddx=ox-comp.GraphProps.origin.X;
					double ddy=oy-comp.GraphProps.origin.Y;
					// The graphics and the component's own data are shifted by the same delta
					// through _f2762_ and _f2a67_.
					comp.GraphProps._f2762_(ddx,ddy);
					comp._f2a67_(ddx,ddy);
				}
			}
			else
			{
				// Other types compare the position fields directly with the current origin.
				if (!FTCompare._f2fe2_(comp.GraphProps.origin.X,ox,1e-8) || !FTCompare._f2fe2_(comp.GraphProps.origin.Y,oy,1e-8))
				{
					if (!componentEdited) 
					{
						circ._f21d7_();
						componentEdited=true;
					}
	
					double ddx=ox-comp.GraphProps.origin.X;
					double ddy=oy-comp.GraphProps.origin.Y;

					// An _e137_ with exactly one element is positioned by the element's point,
					// extent centre plus (x1,y1), not by the origin, so the delta is measured from
					// that point.
					if (comp._f26c6_==FTObject.ObjectType._e137_)
					{
						FTComponent.ComponentGraphics._c12c_._s23_[] cbs=comp.GraphProps.Layers[0]._f28a7_;
						if (cbs!=null && comp.GraphProps.Layers[0]._f28a5_==1)
						{
							ddx=ox-(comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2+cbs[0].x1);
							ddy=oy-(comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2+cbs[0].y1);
						}
					}
					comp.GraphProps._f2762_(ddx,ddy);
					comp._f2a67_(ddx,ddy);
				}

				// Rotation and scale are applied only when they differ from no rotation and scale
				// 1, compared with _f2c54_. Type _e138_ skips this because its rotation is set
				// directly at 508.
				if (!FTCompare._f2c54_(dr,0) || !FTCompare._f2c54_(dw,1) || !FTCompare._f2c54_(dh,1))
				{
					if (!componentEdited) 
					{
						circ._f21d7_();
						componentEdited=true;
					}
					c1.GraphProps.rotation+=dr;
					c1.GraphProps._f0_*=dw;
					c1.GraphProps._f1_*=dh;
                    
					// Components with a non-empty _f2a35_ list are handled by _f2a58_. Others are
					// transformed by _f2a64_ around the centre of their extent.
					if (c1._f2a35_!=null && c1._f2a35_.Count>0) c1._f2a58_(dw,dh,dr,circ.Components);
                    else
                    {
                        double cx=c1.GraphProps.origin.X+c1.GraphProps.extent.Width/2;
                        double cy=c1.GraphProps.origin.Y+c1.GraphProps.extent.Height/2;
                        c1._f2a64_(dw, dh, dr, cx, cy, circ.Components);
                    }
					
				}
			}
			
			// Six object types take a z-location from the radio buttons. If neither image radio is
			// checked, the location is Symbols.
			if (comp._f26c6_==FTObject.ObjectType.Bitmap ||
				comp._f26c6_==FTObject.ObjectType._e135_ ||
				comp._f26c6_==FTObject.ObjectType._e137_ ||
				comp._f26c6_==FTObject.ObjectType._e138_ ||
				comp._f26c6_==FTObject.ObjectType._e136_ ||
				comp._f26c6_==FTObject.ObjectType.Text)
			{
				if (radioButtonImageLocationForeground.Checked) comp.GraphProps._f2746_=FTComponent.ComponentGraphics.ZLocation.Foreground;
				else if (radioButtonImageLocationBackground.Checked) comp.GraphProps._f2746_=FTComponent.ComponentGraphics.ZLocation.Background;
				else comp.GraphProps._f2746_=FTComponent.ComponentGraphics.ZLocation.Symbols;
			}
			// _f2738_ is set to _e13e_ for all component types.
			comp.GraphProps._f2738_=FTComponent.ComponentGraphics._f2736_._e13e_;
			
			if (comp._f26c6_==FTObject.ObjectType.Bitmap)
			{
				string bmp_path=textBoxImageFile.Text;
				if (bmp_path.Length>0)
				{
					// is_resource_local takes the state of checkBoxIsExternalLink. When it is
					// false, the path is first resolved through SharedResources._f25dc_.
					bool is_resource_local=checkBoxIsExternalLink.Checked;
				
					try
					{
						if (!is_resource_local)
						{
							// A resolved resource gives its file_name. Otherwise an existing file
							// is copied to a new temp file. Otherwise a warning is shown and the
							// later File.Exists test skips the update.
							SharedResources._c121_ res=SharedResources._f25dc_(bmp_path,false);
							if (res!=null) bmp_path=res.file_name;
							else if (File.Exists(bmp_path))
							{
								// copy file to temp dir
								string tmp_file_name=Path.GetTempFileName();
								File.Copy(bmp_path,tmp_file_name,true);
								bmp_path=tmp_file_name;
							}
							else MessageBox.Show(bmp_path+"\n"+SharedResources.TransProg("~MessageFailedToLoadFile"),
								"FluidSIM",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						}
						
						if (File.Exists(bmp_path))
						{
							Size s;
							// The using block disposes the Bitmap as soon as its size is read, so
							// the file is not held open.
							using (Bitmap b=new Bitmap(bmp_path))
							{
								s=b.Size;
							}
							// r1 and r2 are the real extents before and after the picture is
							// replaced. The new element is placed at (-w/2,-h/2) so it is centred,
							// and the extent becomes the pixel size.
							comp.GraphProps.Layers[0]._f277e_();
							RectangleD r1=comp.GraphProps.GetRealExtent();
							FTComponent.ComponentGraphics._c12c_._s23_[] bmp_additions=new FTComponent.ComponentGraphics._c12c_._s23_[1];
							bmp_additions[0]._f27ca_(bmp_path,
								new PointD(-s.Width/2,-s.Height/2),
								new _s19_(s),
								is_resource_local);
							comp.GraphProps.extent=new _s19_(s);
							comp.GraphProps.Layers[0]._f28a9_();
							comp.GraphProps._f28ab_(bmp_additions,0,1);
							comp.GraphProps.Layers[0]._f277e_();
							RectangleD r2=comp.GraphProps.GetRealExtent();
                            // For a grouped component the scale is divided by the larger growth
                            // ratio, so the picture fits the old box. An old box of 100x50 and a
                            // new one of 200x200 give factor 4 and a 50x50 result.
                            if (comp.GroupParent != null)
                            {
                                double fx = r2.Width / r1.Width;
                                double fy = r2.Height / r1.Height;
                                double factor = Math.Max(fx, fy);
                                comp.GraphProps._f0_ /= factor;
                                comp.GraphProps._f1_ /= factor;

                                // Each scale is kept at magnitude 0.01 or more and keeps its sign.
                                // A scale of exactly 0 takes the else branch and becomes -0.01.
                                if (comp.GraphProps._f0_ > 0) comp.GraphProps._f0_ = Math.Max(comp.GraphProps._f0_, 0.01);
                                else comp.GraphProps._f0_ = Math.Min(comp.GraphProps._f0_, -0.01);

                                if (comp.GraphProps._f1_ > 0) comp.GraphProps._f1_ = Math.Max(comp.GraphProps._f1_, 0.01);
                                else comp.GraphProps._f1_ = Math.Min(comp.GraphProps._f1_, -0.01);

                                r2 = comp.GraphProps.GetRealExtent();
                            }
							// The component is shifted so the new top-left corner lies on the old
							// top-left corner.
							comp.GraphProps._f2762_(r1.Left-r2.Left,r1.Top-r2.Top);
							circ.SetChangedFlag();
						}
					}
					catch
					{}
				}
			}

			// The valve step runs when old_valve_type is positive and the valve tab exists. If
			// ResetActuatedPosition returns true, _f21d7_ is called even when the componentEdited
			// guard has already called it.
			if (old_valve_type>0 && tabControlProperties.TabPages.Contains(tabPageConfigureValve)) // directional valve
			{
				_f96d_(comp, true);

				if (FTCircuit.ResetActuatedPosition(comp))
					circ._f21d7_();
				if (!componentEdited) 
				{
					circ._f21d7_();
					componentEdited=true;
				}
				// posNoActuated is reset to 0 before _f85a_ rebuilds the valve from the old type.
				comp._f2633_._f2a24_("posNoActuated",0);
				_f85a_(comp,old_valve_type, true);
				comp.DKI.sym_name="CONFDV";
				if (comp._f2ade_==null) comp._f2ade_=new FTComponent._c134_();
				comp._f2ade_._fe8a_="directional-valve";
				
				// Components returned by _f29ca_ are appended to circ.Components. A grouped
				// component's parent gets _f2a61_ afterwards.
				FTComponent[] sc=comp._f29ca_(_f3c_._f11e2_._f118d_,true,circ._f1ddc_,circ._f809_);
				if (sc!=null) circ.Components.AddRange(sc);
				if (comp.GroupParent!=null) comp._f2a52_()._f2a61_();
			}
			
			// The cylinder step needs its tab page. The track bar is positioned before _f854_
			// builds the cylinder.
			if (tabControlProperties.TabPages.Contains(tabPageConfigureCylinder)) // cylinder
			{
				if (!componentEdited) 
				{
					circ._f21d7_();
					componentEdited=true;
				}
				try
				{
					// The ratio _f80f_/_f80e_ is clamped to 0..1 and scaled to the bar's Maximum.
					// 50/200 with Maximum 100 gives 25. A zero or negative _f80e_ skips this.
					if (_f80e_>0)
					{
						double cylPos=_f80f_/_f80e_;
						if (cylPos<0) cylPos=0; if (cylPos>1) cylPos=1;
						trackBarNullAxle.Value=(int)(trackBarNullAxle.Maximum*cylPos);
					}
				}
				catch
				{
				}
				_f854_(comp,true);
				comp.DKI.sym_name="CONFCYL";
				if (comp._f2ade_==null) comp._f2ade_=new FTComponent._c134_();
				comp._f2ade_._fe8a_="cylinder";
				
				if (comp.GroupParent!=null) comp._f2a52_()._f2a61_();
			}
			
			// With _c291_ set, the graphics are replaced by the temporary component from _f899_.
			// Connections are kept for connectors with the same name.
			if (_c291_!=null)
			{
				Dictionary<string,FTConnector> old_conns=new Dictionary<string,FTConnector>();
				
				// This finds the top-left connector: lowest Y, with Y within 1 unit counted as a
				// tie that the smaller X wins. Points (10,5), (2,5.5), (0,9) end at (2,5.5).
				double minX=double.MaxValue;
				double minY=double.MaxValue;
				foreach (FTConnector conn in comp)
				{
					// Connectors are keyed by name. With duplicate names, the last one wins.
					old_conns[conn._f2b21_]=conn;
					if (Math.Abs(conn.Center.Y-minY)<1)
					{
						if (conn.Center.X<minX)
						{
							minX=conn.Center.X;
							minY=conn.Center.Y;
						}
					}
					else if (conn.Center.Y<minY)
					{
						minX=conn.Center.X;
						minY=conn.Center.Y;
					}
				}
				
				FTComponent tmp_comp=_f899_();
				RectangleD r1=tmp_comp.GraphProps.GetRealExtent();

				// The parameter set is rebuilt from the model looked up by name. Saved values from
				// _f81f_ are restored only for bool and int parameters, and parse errors are
				// ignored.
				_f76f_=circ._f809_._f2e07_("Automotive.Switch.SwitchConfigurable");
				comp._f2633_.MoName="Automotive.Switch.SwitchConfigurable";
				comp._f2633_.Parameter=_f76f_._f3936_();
				foreach (_c166_._c167_._c194_ p in comp._f2633_.Parameter.Values)
				{
					try
					{
						string str_val=_f81f_.GetValue(p.name);
						if (str_val!=null)
						{
							if (p is _c166_._c167_._c19a_) p.SetValue(bool.Parse(str_val));
							if (p is _c166_._c167_.FTParameterInt) p.SetValue(int.Parse(str_val));
						}
					}
					catch
					{}
				}
				// copy component data from tmp comp:
				comp.GraphProps.Layers=tmp_comp.GraphProps.Layers;

				// The layers are shifted so the centre of the real extent r1 lands on the extent
				// centre. An extent width of 40 and r1 centre X of 15 give a shift of +5.
				double minX2=tmp_comp.GraphProps.extent.Width/2-r1.Center.X;
				double minY2=tmp_comp.GraphProps.extent.Height/2-r1.Center.Y;
				foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
				{
					layer.reference_x+=minX2;
					layer.reference_y+=minY2;
				}
				// The extent takes r1's size, and then _f20a1_ runs before connector positions are
				// read again.
				comp.GraphProps.extent=r1.Extent;
					
				comp._f20a1_();


				double minX1=double.MaxValue;
				double minY1=double.MaxValue;
				// Connectors are reattached to comp, and the top-left connector is found again
				// with the same rule as at 713.
				foreach (FTConnector conn in comp)
				{
					conn.component=comp;
					if (Math.Abs(conn.Center.Y-minY1)<1)
					{
						if (conn.Center.X<minX1)
						{
							minX1=conn.Center.X;
							minY1=conn.Center.Y;
						}
					}
					else if (conn.Center.Y<minY1)
					{
						minX1=conn.Center.X;
						minY1=conn.Center.Y;
					}
				}

				// Only a horizontal shift is applied, so the new top-left connector keeps the old
				// one's X.
				comp.GraphProps._f2762_(minX-minX1,0);
				
				try
				{
					// A new connector with the same name takes over the designation, two fields,
					// _f2b1b_, line and connection, and their back-references are pointed at it.
					// It is then removed from old_conns.
					foreach (FTConnector new_conn in comp)
					{
						string conn=new_conn._f2b21_;
						if (old_conns.ContainsKey(conn))
						{
							FTConnector old_conn=old_conns[conn];

							new_conn.designation=old_conn.designation;
							new_conn._f2b0a_=old_conn._f2b0a_;
							new_conn._f2b09_=old_conn._f2b09_;
							if (old_conn._f2b1b_!=null)
							{
								new_conn._f2b1b_=old_conn._f2b1b_;
								new_conn._f2b1b_._f2a75_=new_conn;
							}
							if (old_conn.line!=null)
							{
								new_conn.line=old_conn.line;
								new_conn.line.connector=new_conn;
							}
							if (old_conn.connection!=null)
							{
								new_conn.connection=old_conn.connection;
								new_conn.connection.connection=new_conn;
							}
							old_conns.Remove(conn);
						}
					}
				}
				catch
				{
				}
				
				try
				{
					// connectors were removed
					foreach (FTConnector old_conn in old_conns.Values)
					{
						// The connectors left in old_conns have no match in the new graphics.
						// Their line and connection links are cleared on both sides.
						if (old_conn.line!=null) old_conn.line.connector=null;
						if (old_conn.connection!=null)
						{
							old_conn.connection.connection=null;
							if (old_conn.connection.line!=null)
							{
								old_conn.connection.line.connector=null;
								old_conn.connection.line=null;
							}
						}
					}
				}
				catch
				{
				}
			}

			try
			{
				// Symbol variants are applied only when both their tab and _f81e_ exist. Failures
				// are ignored.
				if (TabPageSymbolVariants!=null && _f81e_!=null)
					_f92e_(comp);
			}
			catch
			{}
			
			// Without the overwrite option the component colour becomes Transparent.
			if (checkBoxOverwriteColor.Checked) comp.GraphProps.color=comboBoxLineColor.color;
			else comp.GraphProps.color=Color.Transparent;

			if (comp._f26c6_==FTObject.ObjectType._e138_ || comp._f26c6_==FTObject.ObjectType._e135_ || comp._f26c6_==FTObject.ObjectType._e137_ || comp._f26c6_==FTObject.ObjectType._e136_)
			{
				// For the four shape types, line style and width go into the first element of
				// layer 0.
				FTComponent.ComponentGraphics._c12c_._s23_[] bmp_additions=comp.GraphProps.Layers[0]._f28a7_;
				bmp_additions[0].style=comboBoxLineStyle.style;
				bmp_additions[0].thickness=comboBoxLineWidth.thickness;
				
				if (comp._f26c6_==FTObject.ObjectType._e138_ || comp._f26c6_==FTObject.ObjectType._e137_ || comp._f26c6_==FTObject.ObjectType._e136_)
				{
					// Caps are set for _e138_, _e137_ and _e136_, and only when the cap combo box
					// is visible.
					if (comboBoxLineStartCap.Visible) bmp_additions[0]._f2675_=comboBoxLineStartCap.cap;
					if (comboBoxLineEndCap.Visible) bmp_additions[0]._f2676_=comboBoxLineEndCap.cap;
				}
                

                if (comp._f26c6_ == FTObject.ObjectType._e138_)
				{
					comp.GraphProps.color=Color.Transparent;
					bmp_additions[0].color=comboBoxLineColor.color;
				}

				// For the closed shapes the outline colour goes into the element, and the
				// component colour is forced to Transparent.
				if (comp._f26c6_==FTObject.ObjectType._e135_ || comp._f26c6_==FTObject.ObjectType._e137_ || comp._f26c6_==FTObject.ObjectType._e136_)
				{
					comp.GraphProps.color=Color.Transparent;
					bmp_additions[0].color=comboBoxLineColor.color;
					bool affect_bitmap=false;
					if (checkBoxFillWithColor.Checked)
					{
						if (comboBoxBackgroundColor.Enabled) bmp_additions[0]._f20c7_=comboBoxBackgroundColor.color;
						else if (comboBoxLineColor.Enabled) bmp_additions[0]._f20c7_=comp.GraphProps.color;
					}
					else 
					{
						bmp_additions[0]._f20c7_=Color.Transparent;
						if (comp._f26c6_==FTObject.ObjectType._e137_ && checkBoxHatching.Checked)
						{
							bmp_additions[0]._f20c7_=Color.Black;
							affect_bitmap=true;
						}
					}
					
					if (comp._f26c6_ == FTObject.ObjectType._e137_)
					{
						// Rotation, scale and offset are saved and reset so the arc's real extent
						// is measured unrotated, on an extent of twice the radii. They are
						// restored at 920.
						double old_rot=comp.GraphProps.rotation;
						double old_scaling=comp.GraphProps._f0_,old_scaling_y=comp.GraphProps._f1_;
						_s19_ size_1=comp.GraphProps.extent;

						comp.GraphProps.rotation=0;
						comp.GraphProps._f0_=comp.GraphProps._f1_=1;
						comp.GraphProps.extent=new _s19_(2*bmp_additions[0].r1,2*bmp_additions[0]._f27b0_);
						double old_x=bmp_additions[0].x1;
						double old_y=bmp_additions[0].y1;
						bmp_additions[0].x1=bmp_additions[0].y1=0;
						comp.GraphProps.Layers[0]._f277e_();
						RectangleD arc_extent=comp.GraphProps.GetRealExtent();
						
						if (affect_bitmap) bmp_additions[0]._f20c7_=Color.Transparent;

						// The element is offset by the distance between the extent centre and the
						// arc's visible centre. Origin 0, width 20 and an arc extent from 0 to 10
						// give x1 = 10 - 5 = 5.
						double x1=comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2-arc_extent.Left-arc_extent.Width/2;
						double y1=comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2-arc_extent.Top-arc_extent.Height/2;
						
						bmp_additions[0].x1=x1;
						bmp_additions[0].y1=y1;
						
						comp.GraphProps.rotation=old_rot;
						comp.GraphProps._f0_=old_scaling;
						comp.GraphProps._f1_=old_scaling_y;
						
						// When the visible extent differs from the current extent, the component
						// is shifted to keep the arc in place. If _f21d7_ has not run yet, the old
						// extent is restored first so that call sees it.
						if (!FTCompare._f2fe2_(comp.GraphProps.extent,new _s19_(arc_extent.Width,arc_extent.Height),1e-8))
						{
							if (!componentEdited) 
							{
								comp.GraphProps.extent=size_1;
								circ._f21d7_();
								componentEdited=true;
							}
							comp.GraphProps._f2762_(old_x+size_1.Width/2-x1-arc_extent.Width/2,old_y+size_1.Height/2-y1-arc_extent.Height/2);
						}
						comp.GraphProps.extent=new _s19_(arc_extent.Width,arc_extent.Height);
						
						
						if (comp.GroupParent!=null) comp._f2a52_()._f2a61_();
					}
					
					// Hatching uses the control's pattern. When hatching is off, _f288e_ gets null
					// and 1. Both calls pass the inverse of the element's _f27bf_.
					if (checkBoxHatching.Checked)
					{
						if (hatchingControl.Enabled) comp.GraphProps.Layers[0]._f288e_(hatchingControl._f448a_,circ._f1ddc_,!bmp_additions[0]._f27bf_);
						
					}
					else
					{
						comp.GraphProps.Layers[0]._f288e_(null,1,!bmp_additions[0]._f27bf_);
					}
				}
			}

			// A component without a text box takes parameter values from the behaviour grid. One
			// with a text box takes the text and format settings instead.
			if (comp.GraphProps.text_box==null)
			{
				text_label=comp._f2633_._f2a1b_();
				foreach (DataGridViewRow row in DatagridviewDKIBehaviour.Rows)
				{
					_c166_._c167_._c194_ p=(_c166_._c167_._c194_)row.Tag;
					if (p!=null)
					{
						string pn=p.name;
						// Parameters whose names contain or start with these strings are skipped
						// here. For example, any name starting with "pilot" or containing
						// "damping" is not written from the grid.
						if (!pn.Contains("rod_") && !pn.Contains("connector_") && !pn.Contains("cylNumber") &&
							!pn.StartsWith("spring") && !pn.Contains("dirL") && !pn.Contains("dirR") &&
							!pn.Contains("damping") && !pn.StartsWith("pilot") &&
							!pn.Contains("posNoInit") && !pn.Contains("posNoMax") && !pn.Contains("aFL") && !pn.Contains("aFR"))
						{
							_c166_._c167_._c194_ param=comp._f2633_._f9bb_(pn);
							if (param!=null)
							{
								string unit_str=null;
								if (row.Cells[3].Value!=null) unit_str=row.Cells[3].Value.ToString();
								bool position_set=false;

								// The x/xStart position comes from _f80f_ for components with
								// _f2a41_, _f2a44_ or _f2a3d_. Such a parameter skips the generic
								// value write below.
								if (_f80f_>=0 && param is _c166_._c167_.FTParameterReal)
								{
									if (param.name=="x" || param.name=="xStart")
										if (comp._f2a41_ || comp._f2a44_ || comp._f2a3d_)
									{
										((_c166_._c167_.FTParameterReal)param).SetValue(_f80f_);
										param.unit.SetUnit(unit_str);
										position_set=true;
									}
								}
								if (!position_set && _f810_>=0 && param is _c166_._c167_.FTParameterReal)
								{
									if (param.name=="x1" || param.name=="xStart1")
										if (comp._f2a42_)
									{
										// _f810_ itself is clamped to at most _f80f_ and at most
										// half of _f80e_. With _f80e_ 200, _f80f_ 150 and _f810_
										// 120, the value becomes 100, and xMax2 becomes 100.
										if (_f810_>_f80f_) _f810_=_f80f_;
										if (_f810_>_f80e_/2) _f810_=_f80e_/2;
										((_c166_._c167_.FTParameterReal)param).SetValue(_f810_);
										param.unit.SetUnit(unit_str);
										comp._f2633_._f2a24_("xMax2",_f80e_/2);
										position_set=true;
									}
								}

								// Otherwise the unit from column 3 is set before the value text
								// from column 1 is applied with that unit.
								if (!position_set)
								{
									if (row.Cells[1].Value!=null)
									{
										param.unit.SetUnit(unit_str);
										string unit_str2=row.Cells[1].Value.ToString();
										param.SetValue(unit_str2,unit_str);
									}
									else if (unit_str!=null)
										param.unit.SetUnit(unit_str);
								}
								
								// Column 5 sets _f9d8_, and an empty cell sets it to null.
								if (row.Cells[5].Value!=null) param._f9d8_=row.Cells[5].Value.ToString();
								else param._f9d8_=null;
							}
						}
					}
				}
			}
			else // description text for text box
			{
				Font font=fontDialog1.Font;
				
				bool old_draw_text_box=comp.GraphProps.text_box._f2230_==null || comp.GraphProps.text_box._f2230_.Length<1;
				
				// The lines are joined, tabs become single spaces, and the text is split again, so
				// no stored line contains a tab.
				comp.GraphProps.text_box._f2230_=string.Join("\n",richTextBox1.Lines).Replace("\t"," ").Split('\n');
								
				comp.GraphProps.text_box._f2780_=null;
				comp.GraphProps.text_box.color=colorDialog.Color;
				comp.GraphProps.text_box._fae0_=font.Style;
				comp.GraphProps.text_box.font_name=font.Name;
				comp.GraphProps.text_box.height=font.Size;
				// The font height, name and style are also written into _f3c_._f11e2_.
				_f3c_._f11e2_._f119a_=comp.GraphProps.text_box.height;
				_f3c_._f11e2_._f10fc_=comp.GraphProps.text_box.font_name;
				_f3c_._f11e2_._f10fd_=comp.GraphProps.text_box._fae0_;

				comp.GraphProps.text_box._f278e_ = checkBox5.Checked;
				
				if (comp.GraphProps.text_box._f278e_)
				{
					// linked text
					bool text_lines_changed=false;
					// Linked text counts as unchanged when the line count matches and each stored
					// line equals the shown line or ends with "." plus it. Stored "K1.out" and
					// shown "out" match. An exception counts as a change.
					try // check for changed desis
					{
						if (comp.GraphProps.text_box._f2783_!=null
							&& comp.GraphProps.text_box._f2783_.Length==richTextBox1.Lines.Length)
						{
							for (int i=0;i<comp.GraphProps.text_box._f2783_.Length;i++)
								if (comp.GraphProps.text_box._f2783_[i]!=richTextBox1.Lines[i]
									&& !comp.GraphProps.text_box._f2783_[i].EndsWith("."+richTextBox1.Lines[i]))
									{
										text_lines_changed=true;
										break;
									}
						}
						else
							text_lines_changed=true;
					}
					catch
					{
						text_lines_changed=true;
					}
					
					if (text_lines_changed)
					{
						// Changed lines are stored. No lines become one empty line. Lines that
						// start with the old designation and a dot are renamed, so "K1.x" becomes
						// "K2.x" when K1 is renamed to K2.
						comp.GraphProps.text_box._f2783_=richTextBox1.Lines;
						
						if (comp.GraphProps.text_box._f2783_.Length<1)
							comp.GraphProps.text_box._f2783_=new string[] {""};
						else
						{
							for (int i=0;i<comp.GraphProps.text_box._f2783_.Length;i++)
								if (comp.GraphProps.text_box._f2783_[i].StartsWith(old_designation+"."))
									comp.GraphProps.text_box._f2783_[i]=comp.designation+comp.GraphProps.text_box._f2783_[i].Substring(old_designation.Length);
						}
					}
				
					try
					{
						// The ID array is reallocated only when its length differs. Entries for
						// lines missing from AttribLinkIDs keep their previous IDs.
						if (comp.GraphProps.text_box._f2783_.Length>0)
						{
							if (comp.GraphProps.text_box._f2785_==null
								|| comp.GraphProps.text_box._f2783_.Length!=comp.GraphProps.text_box._f2785_.Length)
								comp.GraphProps.text_box._f2785_=new long[comp.GraphProps.text_box._f2783_.Length];
							
							for (int i=0;i<comp.GraphProps.text_box._f2783_.Length;i++)
								if (AttribLinkIDs.ContainsKey(comp.GraphProps.text_box._f2783_[i]))
									comp.GraphProps.text_box._f2785_[i]=AttribLinkIDs[comp.GraphProps.text_box._f2783_[i]];
						}
					}
					catch
					{
					}
				}
				else // static text
				{
					comp.GraphProps.text_box._f2783_ = null;
				}
				
				// Each radio button is tested on its own. When none in a group is checked, that
				// alignment keeps its previous value.
				if (radioButtonLeftAlignment.Checked) comp.GraphProps.text_box._f278c_=FTComponent.ComponentGraphics._f273a_.Left;
				if (radioButtonCenterAlignmentHorizontal.Checked) comp.GraphProps.text_box._f278c_=FTComponent.ComponentGraphics._f273a_.Center;
				if (radioButtonRightAlignment.Checked) comp.GraphProps.text_box._f278c_=FTComponent.ComponentGraphics._f273a_.Right;
				
				if (radioButtonTopAlignment.Checked) comp.GraphProps.text_box._f278d_=FTComponent.ComponentGraphics._f273b_.Top;
				if (radioButtonCenterAlignmentVertical.Checked) comp.GraphProps.text_box._f278d_=FTComponent.ComponentGraphics._f273b_.Center;
				if (radioButtonBottomAlignement.Checked) comp.GraphProps.text_box._f278d_=FTComponent.ComponentGraphics._f273b_.Bottom;
				
				comp.GraphProps.text_box._f652_ = checkBoxFrameText.Checked;
				
				comp.GraphProps.text_box._f277c_ = !checkBoxFixTextWidth.Checked;
				
                                if (!comp.GraphProps.text_box._f278e_)
                                {
                                        // Static text whose width is automatic, or that had no
                                        // text before, is passed through FTCircuit._f2148_ as a
                                        // one-element collection, and then _f2759_ runs on the
                                        // graphics.
                                        if (comp.GraphProps.text_box._f277c_ || old_draw_text_box)
	                                {
		                                FTCircuit._cee_<FTComponent> cs=new FTCircuit._cee_<FTComponent>(1,circ._f1ddc_);
		                                cs.Add(comp);
		                                SharedResources._c11f_ idf=SharedResources._f25ae_(circ,prj);
		                                FTCircuit._f2148_(cs,circ,prj,idf,null);
		                                comp.GraphProps._f2759_();
	                                }
                                }
				
				// Inheriting clears the translation. Otherwise only a selected item of type
				// _cec_._sd_ supplies _f1fdb_, and any other selection leaves it unchanged.
				if (checkBoxInheritFromCircuit.Checked) comp.GraphProps.text_box._f1113_=null;
				else if (comboBoxCustomTranslation.SelectedItem!=null && comboBoxCustomTranslation.SelectedItem is _cec_._sd_)
				{
					_cec_._sd_ bf=(_cec_._sd_)comboBoxCustomTranslation.SelectedItem;
					comp.GraphProps.text_box._f1113_=bf._f1fdb_;
				}
			}
			
			// _f2134_ runs only if some geometry step above called _f21d7_.
			if (componentEdited)
				circ._f2134_(null,
					new SetStatusTextDelegate(_f3c_._f1354_),comp);
			// designation format:
			bool use_type_code=false;
			// use_type_code comes from the circuit's DesignationFormat when the _c137_ flag is
			// set, or from two settings in _f3c_._f11e2_ otherwise.
			if (SharedResources._f2517_(SharedResources._f2511_._c137_))
			{
				DesignationFormat df=circ._f213d_(prj);
				use_type_code=comp._f29db_(df);
			}
			else use_type_code=comp._f29db_(_f3c_._f11e2_._f11b1_,_f3c_._f11e2_._f11b2_);
			
			try
			{
				// An existing label in circ becomes visible or hidden with the modifyParentOnly
				// box. Otherwise, when the box is checked, a label is created through _f2647_.
				FTComponent label_tmp=comp._f2645_;
				if (label_tmp!=null && circ._f3e2_(label_tmp.ID)!=null)
				{
					FTComponent label=circ._f3e2_(label_tmp.ID);
					label.GraphProps.visible=modifyParentOnly.Checked;
				}
				else if (modifyParentOnly.Checked && (comp.GraphProps.text_box==null || !richTextBox1.Text.Equals(old_designation+FTConst._f2f9d_)))
					
				{
					// When circ._f2021_ is set, the label is created against _f805_ and its
					// component _f800_, inside _f805_'s own _f216f_/_f2171_ bracket.
					if (circ._f2021_)
					{
                        if (_f805_ != null)
                        {
                            _f805_._f216f_();
                            FTComponent label_orig = _f805_._f3e2_(_f800_);
                            if (label_orig != null)
                                comp._f2647_(label_orig, _f805_, use_type_code, _f3c_._f11e2_._f118b_);
                            _f805_._f2171_();
                            _f805_.SetChangedFlag();
                        }
                    }
					else 
						comp._f2647_(null,circ,use_type_code,_f3c_._f11e2_._f118b_);
				}
			}
			catch
			{
			}
			
			// Analyse-Ports
			foreach (DataGridViewRow row in DatagridViewKatalog.Rows)
			{
				// Catalog rows whose attribute id is not found in comp.DKI are copied as new rows
				// into the user-defined grid. The extra cells are added when the catalog grid has
				// more than two columns, and the source row's Tag is cleared.
				try
				{
					string attrib_name=((FTComponent.ComponentAttribute)row.Tag).id;
					FTComponent.ComponentAttribute attrib_odd=comp.DKI._f2ab3_(attrib_name);

					if (attrib_odd==null)
					{
						DataGridViewTextBoxCell cell1=new DataGridViewTextBoxCell();
						cell1.Value=row.Cells[0].Value;
						cell1.Tag=row.Cells[0].Tag;

						DataGridViewTextBoxCell cell2=new DataGridViewTextBoxCell();
						cell2.Value=row.Cells[1].Value;
						cell2.Tag=row.Cells[1].Tag;

						DataGridViewCheckBoxCell cell3=new DataGridViewCheckBoxCell();
						if (row.Cells.Count>2)
						{
							cell3.Value=row.Cells[2].Value;
							cell3.Tag=row.Cells[2].Tag;
						}

						DataGridViewTextBoxCell cell4=new DataGridViewTextBoxCell();
						cell4.Value="";

						DataGridViewRow row2=new DataGridViewRow();

						row2.Cells.Add(cell1);
						row2.Cells.Add(cell2);

						if (DatagridViewKatalog.ColumnCount>row2.Cells.Count)
						{
							row2.Cells.Add(cell3);
							row2.Cells.Add(cell4);
						}

						row2.Tag=row.Tag;

						row.Tag=null;

						DatagridViewUserdefined.Rows.Add(row2);
					}
				}
				catch
				{}
			}

			// Farbe
			if (_f813_!=null)
			{
				// The colour is packed as R + G*256 + B*65536. R=255, G=128, B=0 gives 255 + 32768
				// = 33023.
				int col=(int)_f813_._f642_.color.R 
					+(int)_f813_._f642_.color.G*256 
					+(int)_f813_._f642_.color.B*65536;
				comp._f2633_._f2a24_("sig_color",col);
			}

			// Only the first non-null sub-panel among _f812_, _f811_, _f814_, _f81b_, _f81c_ and
			// _f81d_ is applied. The static and dynamic analysis branch runs only when all six are
			// null.
			if (_f812_!=null)
			{
				// Six input labels, six output labels, the priority flag and the EZP_MOD index are
				// stored as parameters.
				comp._f2633_._f2a24_("labelI0",_f812_._fec6_.Text);
				comp._f2633_._f2a24_("labelI1",_f812_._fedd_.Text);
				comp._f2633_._f2a24_("labelI2",_f812_._fedc_.Text);
				comp._f2633_._f2a24_("labelI3",_f812_._fedb_.Text);
				comp._f2633_._f2a24_("labelI4",_f812_._feda_.Text);
				comp._f2633_._f2a24_("labelI5",_f812_._fed9_.Text);
				
				comp._f2633_._f2a24_("labelO0",_f812_._f185c_.Text);
				comp._f2633_._f2a24_("labelO1",_f812_._f185b_.Text);
				comp._f2633_._f2a24_("labelO2",_f812_._f185a_.Text);
				comp._f2633_._f2a24_("labelO3",_f812_._f1859_.Text);
				comp._f2633_._f2a24_("labelO4",_f812_._f1858_.Text);
				comp._f2633_._f2a24_("labelO5",_f812_._f1857_.Text);
				comp._f2633_._f2a24_("HardwarePrio",_f812_._f185d_.Checked);
				comp._f2633_._f2a24_("EZP_MOD",_f812_._fd4a_.SelectedIndex);
			}
			else if (_f811_!=null)
			{
				// Both modes are always stored. The model name prefix then chooses one channel
				// (DDE), two channels (analog out) or four channels (analog in).
				comp._f2633_._f2a24_("OPCMode",_f811_._fcf7_);
				comp._f2633_._f2a24_("DDEMode",_f811_._fcf8_);

				if (comp._f2633_.MoName.StartsWith("ET.IO.DDE"))
				{
					comp._f2633_._f2a24_("OPC_SERVER",_f811_._fcfd_);
					comp._f2633_._f2a24_("OPC_ITEM",_f811_._fcfe_);
					comp._f2633_._f2a24_("DDE_TOPIC",_f811_._fd05_);
					comp._f2633_._f2a24_("DDE_NAME",_f811_._fd06_);
					comp._f2633_._f2a24_("DDE_ADDR",_f811_._fd07_);
					comp._f2633_._f2a24_("FPC_MODE",_f811_._fd08_);
					comp._f2633_._f2a24_("Buffer",_f811_._fd17_);
				}
				else if (comp._f2633_.MoName.StartsWith("ET.IO.FluidsimOutAnalog") ||
					comp._f2633_.MoName.StartsWith("ET.IO.FluidsimInAnalog"))
				{
					comp._f2633_._f2a24_("range_mode",_f811_._fd15_);

					comp._f2633_._f2a24_("OPC_SERVER1",_f811_._fcfd_);
					comp._f2633_._f2a24_("OPC_ITEM1",_f811_._fcfe_);
					comp._f2633_._f2a24_("OPC_SERVER2",_f811_._fcff_);
					comp._f2633_._f2a24_("OPC_ITEM2",_f811_._fd00_);

					comp._f2633_._f2a24_("DDE_TOPIC1",_f811_._fd05_);
					comp._f2633_._f2a24_("DDE_ADDR1",_f811_._fd07_);
					comp._f2633_._f2a24_("DDE_NAME1",_f811_._fd06_);
					comp._f2633_._f2a24_("FPC_MODE1",_f811_._fd08_);

					comp._f2633_._f2a24_("DDE_TOPIC2",_f811_._fd09_);
					comp._f2633_._f2a24_("DDE_NAME2",_f811_._fd0a_);
					comp._f2633_._f2a24_("DDE_ADDR2",_f811_._fd0b_);
					comp._f2633_._f2a24_("FPC_MODE2",_f811_._fd0c_);

					if (comp._f2633_.MoName.StartsWith("ET.IO.FluidsimInAnalog"))
					{
						comp._f2633_._f2a24_("OPC_SERVER3",_f811_._fd01_);
						comp._f2633_._f2a24_("OPC_ITEM3",_f811_._fd02_);
						comp._f2633_._f2a24_("OPC_SERVER4",_f811_._fd03_);
						comp._f2633_._f2a24_("OPC_ITEM4",_f811_._fd04_);
					
						comp._f2633_._f2a24_("DDE_TOPIC3",_f811_._fd0d_);
						comp._f2633_._f2a24_("DDE_NAME3",_f811_._fd0e_);
						comp._f2633_._f2a24_("DDE_ADDR3",_f811_._fd0f_);
						comp._f2633_._f2a24_("FPC_MODE3",_f811_._fd10_);
					
						comp._f2633_._f2a24_("DDE_TOPIC4",_f811_._fd11_);
						comp._f2633_._f2a24_("DDE_NAME4",_f811_._fd12_);
						comp._f2633_._f2a24_("DDE_ADDR4",_f811_._fd13_);
						comp._f2633_._f2a24_("FPC_MODE4",_f811_._fd14_);
					}
				}
				// BEHAVIOR is stored as 2 when _fd16_ is true and as 0 otherwise.
				comp._f2633_._f2a24_("BEHAVIOR",_f811_._fd16_?2:0);
				comp._f2633_._f2a24_("EZP_COM",_f811_._fcfb_);
				comp._f2633_._f2a24_("EZP_MOD",_f811_._f8a2_);
				comp._f2633_._f2a24_("EZP_BYTE",_f811_._fcfc_);

                comp._f2633_._f2a24_("connected_col", _f811_._fd19_);
                comp._f2633_._f2a24_("disconnected_col", _f811_._fd1a_);
                comp._f2633_._f2a24_("disconnected_col", _f811_._fd1a_);

                // _fd41_ runs on the panel after its values have been stored.
                _f811_._fd41_();
			}
			#region FLu actuator
			else if (_f814_!=null)
			{
				try
				{
					// Checked shows the "con_line" layer and connector "A" and clears its label.
					// Unchecked hides both, sets a non-empty label text, and detaches an existing
					// connection through _f2b41_.
					FTComponent.ComponentGraphics._c12c_ cl=comp.GraphProps._f2763_("con_line");
					FTConnector far=comp._f2afc_("A");
					if (_f814_._fbcb_.Checked)
					{
						far.label=null;
						cl.visible=true;
						far.GraphProps.visible=true;
					}
					else
					{
						if (!string.IsNullOrEmpty(_f814_._fbca_.Text))
							far.label=_f814_._fbca_.Text;
						cl.visible=false;
						far.GraphProps.visible=false;
						if (far.connection!=null) far._f2b41_();
					}
				}
				catch
				{}
			}
			#endregion
            #region FPC using Modbus
            else if (_f81b_ != null)
            {
                try
                {
                    // The Modbus and CAN panels write their own values into comp. Exceptions are
                    // ignored.
                    _f81b_._fec2_(comp);
                }
                catch
                {}
            }
            // modbus_datamodule
			else if (_f81c_!=null)
			{
				try
				{
                    _f81c_.GetValues(comp);
                }
                catch
                {}
            }
            #endregion
            #region FPC using CAN
            // can_datamodule
            else if (_f81d_ != null)
            {
                try
                {
                    _f81d_.GetValues(comp);
                }
                catch
                {}
            }
            #endregion
			else
			{
				#region AnalyseStatic
				// The three display checkboxes are stored on the parameter object and then passed
				// as static_labels, static_params and static_attribs to _f931_ and _f92b_.
				comp._f2633_._f91e_=checkBoxParameterVariable.Checked;
				bool static_labels=comp._f2633_._f91e_;
				
				comp._f2633_._f29f5_=checkBoxDisplayDesignation.Checked;
				bool static_params=comp._f2633_._f29f5_;
				
				comp._f2633_._f920_ = checkBoxDisplayUnit.Checked;
				bool static_attribs=comp._f2633_._f920_;
				
				if (_f815_!=null)
				{
					// The prefixed pos_label attribute is added only when it is not in attribs,
					// the checkbox is on and the text is non-empty.
					string name=FTConst._f2f67_+"pos_label";
					if (!attribs.Contains(name) && _f815_._fad4_.Checked && !string.IsNullOrEmpty(_f815_._fbb8_.Text))
						_f931_(static_labels,false,false,comp._f2633_._f9bb_("pos_label"),name);
				}

				if (_f822_!=null)
				{
					// After _f92b_, components with _f2a40_ or _f2a43_ can have friction and mass
					// computed from their piston diameter.
					_f92b_(comp,_f822_,attribs,static_labels,static_params,static_attribs);
					if (comp._f2a40_ || comp._f2a43_)
					{
						if (comp._f2633_._f2a1f_("auto_friction"))
						{
							// With auto_friction set and d_piston readable, _f2a43_ components get
							// F_B, F_M and F_V, and otherwise _f2a40_ components get dp_ref,
							// F_stat, v_ref and F_ref.
							if (comp._f2633_._f2a20_("d_piston",out double piston_d))
								if (comp._f2a43_)
								{
									comp._f2633_._f2a24_("F_B",F_B_heur(piston_d));
									comp._f2633_._f2a24_("F_M",F_M_heur(piston_d));
									comp._f2633_._f2a24_("F_V",F_V_heur(piston_d));
								}
								else if (comp._f2a40_)
								{
									comp._f2633_._f2a24_("dp_ref",_f9c2_(piston_d));
									comp._f2633_._f2a24_("F_stat",_f9c3_(piston_d));
									comp._f2633_._f2a24_("v_ref",_f9c4_(piston_d));
									comp._f2633_._f2a24_("F_ref",_f9c5_(piston_d));
								}
						}
						if (comp._f2633_._f2a1f_("auto_mass"))
							if (comp._f2633_._f2a20_("d_piston",out double piston_d))
								if (comp._f2633_._f2a20_("d_rod",out double rod_d))
						{
							// The mass needs both diameters. The hydraulic or pneumatic mass
							// function is chosen by _f2a43_, and both also take the rod flags, the
							// cylinder count and _f80e_.
							bool rod_left = comp._f2633_._f2a1f_("rod_left");
							bool rod_right = comp._f2633_._f2a1f_("rod_right");
							int num_cyl = 1;
							comp._f2633_._f2a21_("cylNumber", out num_cyl);
							double m;
							if (comp._f2a43_)
								m=mass_cyl_hyd(piston_d,rod_d,num_cyl,rod_left,rod_right,_f80e_);
							else
								m=mass_cyl_pneu(piston_d,rod_d,num_cyl,rod_left,rod_right,_f80e_);
							comp._f2633_._f2a24_("m_cyl",m);
						}
					}

					// For parameters that the form's _f9bb_ does not find, a visible label
					// component named with the prefix is refreshed through _f931_. Names starting
					// with "label" are skipped for _f2a3e_, and "pos_label" names for
					// _f2a40_/_f2a43_.
					foreach (_c166_._c167_._c194_ p in comp._f2633_.Parameter.Values) 
						if (_f9bb_(p.name)==null)
							if (!comp._f2a3e_ || !p.name.StartsWith("label"))
								if (!comp._f2a40_ && !comp._f2a43_ || !p.name.StartsWith("pos_label"))
						{
							string label_name=FTConst._f2f67_+p.name;
							FTComponent label=comp._f266a_(label_name);
							if (label!=null && label.GraphProps.visible)
							{
								_f931_(static_labels,static_params,static_attribs,p,label_name);
							}
						}
				}
				
				if (_f823_!=null) _f92b_(comp,_f823_,attribs,static_labels,static_params,static_attribs);
				// Animation times are set only when 0 < _f80e_ and _f80f_ <= _f80e_.
				if (comp._f2a44_ || comp._f2a41_)
					if (_f80e_>0 && _f80f_<=_f80e_)
				{
					foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers) if (layer.Animations!=null) 
						if (!string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && layer.Animations._f27b4_._f27b3_=="PIC_x")
						{
							// With _f80e_ 200, _f80f_ 50 and Multiplier 1, "PIC_x" gets 0.25. For
							// "PIC_x1", _f810_ 50 gives 50*2/200 = 0.5.
							double time_x=_f80f_/_f80e_*layer.Animations._f27b4_.Multiplier;
							if (!FTCompare._f2c54_(layer._f3dc_,time_x))
								layer._f3dc_=time_x;
						}
						else if (!string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && layer.Animations._f27b4_._f27b3_=="PIC_x1")
						{
							double time_x=_f810_*2/_f80e_*layer.Animations._f27b4_.Multiplier;
							if (!FTCompare._f2c54_(layer._f3dc_,time_x))
								layer._f3dc_=time_x;
						}
				}
				
				// The same ratio drives "PIC_CYL_x" layers of components with _f2a3d_.
				if (comp._f2a3d_ && _f80e_>0 && _f80f_<=_f80e_) // cyl
				{
					foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
						if (layer.Animations!=null && !string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && layer.Animations._f27b4_._f27b3_=="PIC_CYL_x")
					{
						double time_x=_f80f_/_f80e_*layer.Animations._f27b4_.Multiplier;
						if (!FTCompare._f2c54_(layer._f3dc_,time_x))
							layer._f3dc_=time_x;
					}
				}
				
				// _f26f1_ gets getParamValue as a delegate after the static parameters are
				// written.
				comp._f26f1_(new FTComponent.GetParamValueDelegate(getParamValue));
				#endregion
				#region AnalyseDynamic
				if (_f816_!=null)
				{
					Dictionary<long,FTComponent._s24_[]> data=_f816_.GetValues();
					foreach (long ID in data.Keys)
					{
						FTComponent._s24_[] labels=data[ID];
						if (labels.Length>0)
						{
							// For each non-empty entry, slots 1 to _f29ed_() are cleared first, so
							// a later ID's data replaces what an earlier one wrote.
							for (int k=1;k<=comp._f29ed_();k++)
							{
								comp._f2633_._f2a24_("label"+k,"");
								_c166_._c167_.FTParameterReal paramPos1=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+k+"1");
								paramPos1.SetValue(0);
								_c166_._c167_.FTParameterReal paramPos2=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+k+"2");
								paramPos2.SetValue(0);
							}
							
							// Labels with text and non-negative bounds are written to the slot
							// given by their own number, with the unit mapped by _f3019_.
							foreach (FTComponent._s24_ label in labels)
							{
								if (!string.IsNullOrEmpty(label.label) && label.left>=0 && label.right>=0)
								{
									comp._f2633_._f2a24_("label"+label.number,label.label);
									_c166_._c167_.FTParameterReal paramPos1=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+label.number+"1");
									paramPos1.SetValue(label.left,FTConvert._f3019_(label.unit));
									_c166_._c167_.FTParameterReal paramPos2=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+label.number+"2");
									paramPos2.SetValue(label.right,FTConvert._f3019_(label.unit));
								}
							}
						}
					}
				}
				
				// Same as the _f816_ block, except that units are mapped through GetUnitLengthStr.
				if (_f817_!=null)
				{
					Dictionary<long,FTComponent._s25_[]> data=_f817_.GetValues();
					foreach (long ID in data.Keys)
					{
						FTComponent._s25_[] labels=data[ID];
						if (labels.Length>0)
						{
							for (int k=1;k<=comp._f29ed_();k++)
							{
								comp._f2633_._f2a24_("label"+k,"");
								_c166_._c167_.FTParameterReal paramPos1=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+k+"1");
								paramPos1.SetValue(0);
								_c166_._c167_.FTParameterReal paramPos2=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+k+"2");
								paramPos2.SetValue(0);
							}
							
							foreach (FTComponent._s25_ label in labels)
							{
								if (!string.IsNullOrEmpty(label.label) && label.left>=0 && label.right>=0)
								{
									comp._f2633_._f2a24_("label"+label.number,label.label);
									_c166_._c167_.FTParameterReal paramPos1=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+label.number+"1");
									paramPos1.SetValue(label.left,FTConvert.GetUnitLengthStr(label.unit));
									_c166_._c167_.FTParameterReal paramPos2=(_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x"+label.number+"2");
									paramPos2.SetValue(label.right,FTConvert.GetUnitLengthStr(label.unit));
								}
							}
						}
					}
				}

				if (_f815_!=null)
				{
					comp._f2633_._f2a24_("pos_label",_f815_._fbb8_.Text);
					
					Dictionary<long,FTComponent._s26_[]> data=_f815_._fbb7_.GetValues();
					foreach (long ID in data.Keys)
					{
						FTComponent._s26_[] labels=data[ID];
						
						// A component in circ whose _f26fb_._f26f9_ equals comp.ID is reused.
						// Otherwise the first valid label creates a new "Mech.FS3.DistanceRule"
						// component at comp's origin.
						FTComponent comp_pos=circ._f3e2_(ID);
						if (comp_pos==null || comp_pos._f26fb_==null || comp_pos._f26fb_._f26f9_!=comp.ID)
						{
							if (labels.Length>0)
							{
								foreach (FTComponent._s26_ label in labels)
								{
									if (!string.IsNullOrEmpty(label.label) && label.left>=0 && label.right>=0)
									{
										comp_pos=new FTComponent(FTObject.ObjectType.Component);
										comp_pos._f64e_=false;
										comp_pos._f2633_.MoName="Mech.FS3.DistanceRule";
										_c166_._c167_ lc=_f809_._f2e07_(comp_pos);
										// If the model lookup returns null, comp_pos becomes null
										// and the labels for this ID are not written.
										if (lc==null) {comp_pos=null; break;}
										comp_pos._f2633_.Parameter=lc._f3936_();
										comp_pos._f26fb_=new FTComponent._c128_();
										comp_pos._f26fb_._f26f9_=comp.ID;
										comp_pos.GraphProps.origin=comp.GraphProps.origin;
										
										circ.Components.Add(comp_pos);
									
										break;
									}
								}
							}
						}
						
						if (comp_pos!=null)
						{
							// Six slots are cleared. Valid labels are then packed from slot 1 up,
							// so labels numbered 2 and 5 land in slots 1 and 2.
							for (int k=1;k<=6;k++)
							{
								comp_pos._f2633_._f2a24_("label"+k,"");
								_c166_._c167_.FTParameterReal paramPos1=(_c166_._c167_.FTParameterReal)comp_pos._f2633_._f9bb_("x"+k+"1");
								paramPos1.SetValue(0);
								_c166_._c167_.FTParameterReal paramPos2=(_c166_._c167_.FTParameterReal)comp_pos._f2633_._f9bb_("x"+k+"2");
								paramPos2.SetValue(0);
							}
							int y=0;
							foreach (FTComponent._s26_ label in labels)
							{
								if (!string.IsNullOrEmpty(label.label) && label.left>=0 && label.right>=0)
								{
									y++;
									comp_pos._f2633_._f2a24_("label"+y,label.label);
									_c166_._c167_.FTParameterReal paramPos1=(_c166_._c167_.FTParameterReal)comp_pos._f2633_._f9bb_("x"+y+"1");
									paramPos1.SetValue(label.left,FTConvert.GetUnitLengthStr(label.unit));
									_c166_._c167_.FTParameterReal paramPos2=(_c166_._c167_.FTParameterReal)comp_pos._f2633_._f9bb_("x"+y+"2");
									paramPos2.SetValue(label.right,FTConvert.GetUnitLengthStr(label.unit));
								}
							}
						}
					}
				}
				
				if (_f818_!=null)
                {
                    if (comp._f2a40_ || comp._f2a43_)
					{
						// use_F_const is stored as the inverse of _fe47_. The reverse force takes
						// _fe4b_ when _fe4e_ is checked and _fe4c_ otherwise.
						comp._f2633_._f2a24_("use_F_const",!_f818_._fe47_.Checked);
                        _f934_(comp, "F_var_ex", _f818_._fe4b_);
                        if (_f818_._fe4e_.Checked) _f934_(comp, "F_var_re", _f818_._fe4b_); else _f934_(comp, "F_var_re", _f818_._fe4c_);
                        
						
						_c166_._c167_._c194_ param=comp._f2633_._f9bb_("F_extern_const");
						string unit_str=_f818_._fbae_.Parameter.unit.GetUnitString();
						// The constant force value is copied only when _fe47_ is unchecked.
						// Otherwise only its unit is taken.
						if (!_f818_._fe47_.Checked)
							param.SetValue(_f818_._fbae_.Parameter.GetValue(unit_str),unit_str);
						else
							param.unit.SetUnit(unit_str);
						

						// The xStart unit is taken only when _f818_ sits on the selected tab.
						if (tabControlProperties.SelectedTab.Controls.Contains(_f818_))
                        {
                            _c166_._c167_._c194_ param2 = comp._f2633_._f9bb_("xStart");
                            string unit_str2 = _f818_._fe4a_.Parameter.unit.GetUnitString();
                            param2.unit.SetUnit(unit_str2);
                        }
                    }
				}
				
				if (_f819_!=null)
				{
					if (comp._f2a40_ || comp._f2a43_)
					{
						_c166_._c167_._c194_ param=comp._f2633_._f9bb_("m_ext");
						string unit_str=_f819_._fded_.Parameter.unit.GetUnitString();
						// m_ext takes value and unit from the panel, and the two friction values
						// take their model-unit values.
						param.SetValue(_f819_._fded_.Parameter.GetValue(unit_str),unit_str);
						comp._f2633_._f2a24_("mu_B_ext",_f819_.mu_B_ext.GetMoUnitValue());
                        comp._f2633_._f2a24_("mu_M_ext", _f819_.mu_M_ext.GetMoUnitValue());
                    }
				}

				// This step needs _f2a49_. Repeat and profile are stored, while tp and up get only
				// their units.
				if (_f81a_!=null && comp._f2a49_)
				{
					comp._f2633_._f2a24_("repeat",_f81a_._f1fbb_.Checked);
					_f937_(comp,"profile_x","profile_y",_f81a_._f1fb8_);
					
					_c166_._c167_._c194_ p1=comp._f2633_._f9bb_("tp");
					string unit_str1=_f81a_._f1fba_.Parameter.unit.GetUnitString();
					p1.unit.SetUnit(unit_str1);

					_c166_._c167_._c194_ p2=comp._f2633_._f9bb_("up");
					string unit_str2=_f81a_._f1fb9_.Parameter.unit.GetUnitString();
					p2.unit.SetUnit(unit_str2);
				}

				foreach (DataGridViewRow row in DatagridviewDKIBehaviour.Rows)
				{
					try
					{
						if (row.Tag!=null && row.Tag is _c166_._c167_._c194_)
						{
							_c166_._c167_._c194_ p=(_c166_._c167_._c194_)row.Tag;
							string name=FTConst._f2f67_+p.name;
							// Behaviour rows with column 4 checked whose prefixed name is not in
							// attribs are appended to the user-defined grid. The display status is
							// built by appending a constant for each enabled display flag.
							if (!attribs.Contains(name) && (bool)row.Cells[4].Value)
							{
								DataGridViewTextBoxCell cell1=new DataGridViewTextBoxCell();
								cell1.Value=name;

								DataGridViewTextBoxCell cell2=new DataGridViewTextBoxCell();
								cell2.Value=p._f2def_();

								DataGridViewCheckBoxCell cell3=new DataGridViewCheckBoxCell();
								if (row.Cells.Count>2) cell3.Value=row.Cells[4].Value;

								DataGridViewTextBoxCell cell4=new DataGridViewTextBoxCell();
								string display_status=FTConst._f2f68_;
								if(static_labels) display_status+=FTConst._f2f6a_;
								if(static_params) display_status+=FTConst._f2f6b_;
                                if(static_attribs) display_status+=FTConst._f2f69_;
								cell4.Value=display_status;

								DataGridViewRow row2=new DataGridViewRow();
								row2.Cells.Add(cell1);
								row2.Cells.Add(cell2);
								if (DatagridviewDKIBehaviour.ColumnCount>row2.Cells.Count)
								{
									row2.Cells.Add(cell3);
									row2.Cells.Add(cell4);
								}
								row.Tag=null;
								DatagridViewUserdefined.Rows.Add(row2);
							}
						}
					}
					catch
					{
					}
				}
				#endregion
			}

			// Both grids are written back to comp after the rows added above are in place.
			circ._f24d8_(comp,DatagridViewUserdefined,-1,_f3c_._f11e2_._f118f_);
			circ._f24da_(comp,DatagridViewKatalog,-1,_f3c_._f11e2_._f118f_);


			// part nr and description
			if (!string.IsNullOrEmpty(comp.DKI.part_nr))
				if (comp.DKI._f2ab3_(FTConst._f2f74_)!=null)
			{
				// The else below belongs to the inner if. An empty part number sets nothing, and a
				// non-empty one uses comp.SetAttribute only when DKI lacks the attribute. The
				// localized name uses the language from circ._f2141_.
				string lc=circ._f2141_(prj);
				comp.DKI.SetAttribute(FTConst._f2f74_,
					SharedResources._f25b8_(FTConst._f2f74_,lc),
					comp.DKI.part_nr,"");
			}
			else
				comp.SetAttribute(FTConst._f2f74_,
					comp.DKI.part_nr,
					comp._f2669_(FTConst._f2f74_));
                   
			if (!string.IsNullOrEmpty(comp.DKI.description))
				if (comp.DKI._f2ab3_(FTConst._f2f79_)!=null)
			{
				// Same rule for the description: the else branch runs only for a non-empty
				// description that DKI does not hold.
				string lc=circ._f2141_(prj);
				comp.DKI.SetAttribute(FTConst._f2f79_,
					SharedResources._f25b8_(FTConst._f2f79_,lc),
					comp.DKI.description,"");
			}
			else
				comp.SetAttribute(FTConst._f2f79_,
					comp.DKI.description,
					comp._f2669_(FTConst._f2f79_));
			
			// Layer
			int new_layer=comboBoxLayer.SelectedIndex+1;
			// The combo index is 0-based and the layer 1-based, so index 0 gives layer 1.
			// Subcomponents follow only when they were on the component's old layer.
			int old_layer=comp.GraphProps.layer;
			comp.GraphProps.layer=new_layer;
			FTCircuit._cee_<FTComponent> subcomps=comp._f2aee_();
			if (subcomps!=null && subcomps.Count>0)
			{
				foreach (FTComponent sc in subcomps)
					if (sc.GraphProps.layer==old_layer)
					sc.GraphProps.layer=new_layer;
			}

			try
			{
				// Wechselschaltbild?
				if (tabControlProperties.TabPages.Contains(tabPageConnectionLabels))
				{
					// Every visible connection-label control writes its data into comp using the
					// detailed-designation suppress flag.
					foreach (Control c in panelConnectionLabelBackgound.Controls) if (c is LabelCtrl._c208_)
					{
						LabelCtrl._c208_ lc=(LabelCtrl._c208_)c;
						if (lc.Visible) lc._f3a5d_(comp,_f3c_._f11e2_._f118b_,_f3c_._f11e2_._f118d_,detailedDesignationControl.checkBoxSuppressInheritedData.Checked,
							_f3c_._f11e2_._f11b1_,_f3c_._f11e2_._f11b2_);
					}
				}
			}
			catch
			{}

			comp._f392e_=null;
			List<FTComponent._c135_> ports=new List<FTComponent._c135_>();
			// A mouse action is added only when its reference text is non-empty and an action
			// other than index 0 is chosen. With none, _f392e_ stays null.
			if (textBoxReferenceLeftMouseClick.Text.Length>0 && comboBoxLeftMouseClickAction.SelectedIndex>0)
			{
				FTComponent._c135_ item=(FTComponent._c135_)comboBoxLeftMouseClickAction.SelectedItem;
				ports.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_._e161_,textBoxReferenceLeftMouseClick.Text,item._fe81_));
			}
			if (textBoxReferenceLeftMouseDoubleClick.Text.Length>0 && comboBoxLeftMouseDoubleClickAction.SelectedIndex>0)
			{
				FTComponent._c135_ item=(FTComponent._c135_)comboBoxLeftMouseDoubleClickAction.SelectedItem;
				ports.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_._e162_,textBoxReferenceLeftMouseDoubleClick.Text,item._fe81_));
			}
			if (textBoxReferenceRightMouseClick.Text.Length>0 && comboBoxRightMouseClickAction.SelectedIndex>0)
			{
				FTComponent._c135_ item=(FTComponent._c135_)comboBoxRightMouseClickAction.SelectedItem;
				ports.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_._e163_,textBoxReferenceRightMouseClick.Text,item._fe81_));
			}
			if (textBoxReferenceRightMouseDoubleClick.Text.Length>0 && comboBoxRightMouseDoubleClickAction.SelectedIndex>0)
			{
				FTComponent._c135_ item=(FTComponent._c135_)comboBoxRightMouseDoubleClickAction.SelectedItem;
				ports.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_._e164_,textBoxReferenceRightMouseDoubleClick.Text,item._fe81_));
			}
			if (textBoxReferenceMouseOver.Text.Length>0 && comboBoxMouseOverAction.SelectedIndex>0)
			{
				FTComponent._c135_ item=(FTComponent._c135_)comboBoxMouseOverAction.SelectedItem;
				ports.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_._e165_,textBoxReferenceMouseOver.Text,item._fe81_));
			}
			if (ports.Count>0) comp._f392e_=ports;

			string subsys_old=circ.description;
			// On a rename, references in circ are rewritten both bare and prefixed with the
			// circuit description, so "S1.K1" becomes "S1.K2". The project path prefix is
			// rewritten as well.
			if (old_designation!=comp.designation)
			{
				// Without the _c137_ flag, a rename also turns off _f2a7f_.
				if (!SharedResources._f2517_(SharedResources._f2511_._c137_))
					comp._f2a86_._f2a7f_=false;
				FTCircuit._f217a_(circ.Components,
					old_designation,comp.designation);
				FTCircuit._f217a_(circ.Components,
					subsys_old+"."+old_designation,
					subsys_old+"."+comp.designation);
				if (prj!=null)
				{
					string ps=prj._f32a9_._f3293_(circ);
					if (ps!=null)
					{
						prj._f32a9_._f217a_(ps+"."+old_designation,
							ps+"."+comp.designation);
					}
				}
			}

			// changes for causes and effects diagram:
			if (prj!=null && prj._f32a9_!=null) prj.SetChangedFlag(circ);

			// MultiSC:
			if (comp._f2a45_ || comp._f2a46_)
			{
				// Components with _f2a45_ or _f2a46_ cause _f205d_ over all of circ, with reinit
				// passed by reference and starting true.
				bool reinit=true;
				FTCircuit._f205d_(circ.Components,circ,prj,ref reinit,_f809_,null);
			}
			
			// update old labels/params
			if (comp._f2633_!=null)
			{
				// _f2a1c_ is reset to 0 when the parameter text is non-empty and differs from the
				// text_label snapshot.
				string new_params=comp._f2633_._f2a1b_();
				if (!string.IsNullOrEmpty(new_params) && text_label!=new_params) comp._f2633_._f2a1c_=0;
			}

			circ._f220a_("~ActionEditComponentProperties",true);
			circ._f21dc_();
			
			try
			{
				// A bitmap on a layer below 1 clears _f25f3_ on circ._f2125_. Errors are ignored.
				if (comp._f26c6_==FTObject.ObjectType.Bitmap && comp.GraphProps.layer<1)
					circ._f2125_._f25f3_=false;
			}
			catch {}
			circ._f2171_();
			circ._f20a1_();

			// An empty array rather than null: Mono's Lines setter does not accept null.
			richTextBox1.Lines=new string[0];

			// _f59_ is normally false here because each prompt resets it. In that case the
			// user-defined grid is emptied and _f72_ runs, before _f83d_ gets the component.
			if (!_f59_)
			{
				DatagridViewUserdefined.Rows.Clear();
				_f72_();
			}

			_f83d_(comp);
		}
	}
}
