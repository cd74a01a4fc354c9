/*
 * Fills the terminal and cable grids of this Form and draws a preview of the component being
 * edited. _f835_ and _f839_ both save the selected rows by their long Tag, clear and rebuild the
 * grid from a template array, and reselect the rows whose Tag matches. Each template entry is
 * looked up first in circ and then in prj. setComp finds the component by _f5a_ and hands it to
 * _f83d_, which writes the dialog's settings onto a clone and renders that clone into PreviewBox.
 * getParamValue is passed to the clone's _f26f1_ as a delegate, so parameter values come from the
 * dialog controls whenever _f822_ is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.IO;
using GalriVia;
using static GalriVia.FTComponent;
using static GalriVia._c166_._c167_;
using FTParameter = GalriVia._c166_._c167_._c194_;

namespace EvviVan
{
    public partial class _c22_ : Form
    {
		/// <summary>
		/// Rebuilds dgridTerminals with one row per entry of TSD.terminals, numbered from 1. Its
		/// columns are the designation, a level combo, two combos listing connectors (from _f2653_
		/// and _f264d_) and a find button. Rows whose component is a Terminal carry the template's
		/// _f7c_ as their Tag, and the selection is restored by matching that Tag. When TSD or its
		/// terminals are null the method returns once the grid is empty.
		/// </summary>
		private void _f835_(FTComponent._c13b_ TSD)
		{
			dgridTerminals.SuspendLayout();
			// Selection is read before Rows.Clear because clearing discards it; rows without a
			// long Tag cannot be reselected.
			List<long> selRows = new List<long>();  // Liste der Tag-IDs der selektierten Zeilen
			if (dgridTerminals.SelectedRows != null && dgridTerminals.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in dgridTerminals.SelectedRows)
				{
					if ((row.Tag is long)) selRows.Add((long)row.Tag);
				}
			}
			dgridTerminals.Rows.Clear();

			// The grid is already cleared at this point, so a null TSD or terminal list leaves an
			// empty grid.
			if (TSD == null || TSD.terminals == null) return;

			FTCircuit._f744_(circ, prj, _f3c_._f809_);

			DataGridViewCellStyle gridStyle = new DataGridViewCellStyle();
			gridStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
			// cnt is the 1-based row number; ownIndex keeps the number of the last row whose
			// component is a Terminal, or 0 when no such row exists.
			int cnt = 0, ownIndex = 0;

			// Rows are collected first and added in one AddRange call after the loop.
			List<DataGridViewRow> rows = new List<DataGridViewRow>(TSD.terminals.Length);
			foreach (FTComponent._c13b_._c13c_ _TRM_TPL in TSD.terminals)
			{
				// An exception skips only the current entry. cnt has already been incremented, so
				// a skipped entry leaves a gap in the numbers shown in the first column.
				try
				{
					cnt++;
					DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
					cell1.Value = cnt.ToString();
					cell1.Tag = cnt;

					DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
					FTCircuit circ2 = circ;
					// circ2 starts as circ and is replaced by the circuit that prj reports only
					// when the lookup in circ fails; the connector lookups below search circ2
					// first.
					FTComponent fTComponent = circ._f3e2_(_TRM_TPL._f7c_);
					if (fTComponent == null && prj != null) fTComponent = prj._f3e2_(_TRM_TPL._f7c_, out circ2);
					// The component's terminal designation takes priority; _f95_ of the template
					// is used only when that designation cannot be read.
					if ((fTComponent != null) && (fTComponent.Terminal != null && fTComponent.Terminal.designation != null)) cell2.Value = fTComponent.Terminal.designation;
					else if (_TRM_TPL._f95_ != null) cell2.Value = _TRM_TPL._f95_;
					// The level combo is filled only for terminals; cell3.Value is the level as
					// text, so level 2 selects "2".
					DataGridViewComboBoxCell cell3 = new DataGridViewComboBoxCell();
					if (fTComponent != null && fTComponent.Terminal != null)
					{
						cell3.Items.Add("1");
						cell3.Items.Add("2");
						cell3.Items.Add("3");
						cell3.Items.Add("4");
						cell3.Value = fTComponent.Terminal.level.ToString();
					}
					DataGridViewComboBoxCell cell4 = new DataGridViewComboBoxCell();

					#region NameInClose
					List<_c23_> lstClosable = new List<_c23_>();
					if (fTComponent != null && fTComponent.Terminal != null && fTComponent.Terminal._f2653_ != null)
					{
						// With more than one connector ID, a blank entry with ID -1 goes first, so
						// the user can pick no connector.
						if (fTComponent.Terminal._f2653_.Length > 1)
						{
							string noInClosable = " ";
							cell4.Items.Add(noInClosable);
							lstClosable.Add(new _c23_(-1, noInClosable));
						}

						// Items and lstClosable are appended together and skipped together when a
						// connector is not found, so index i of Items always matches index i of
						// the list stored in cell4.Tag.
						foreach (long id in fTComponent.Terminal._f2653_)
						{
							FTConnector conn1 = circ2._f3f8_(id);
							if (conn1 == null && prj != null) conn1 = prj._f3f8_(id);
							if (conn1 != null)
							{
								FTComponent comp1 = conn1.component;
								// For a component inside a group, the designation comes from the
								// object returned by _f2a52_ instead of the component itself.
								if (conn1.component.GroupParent != null) comp1 = conn1.component._f2a52_();
								// Example: component "K1" with connector "A1" gives "K1 : A1"; a
								// connector without designation gives "K1".
								string item = conn1.designation == null ? comp1.designation : comp1.designation + " : " + conn1.designation;
								// A Triconnector is shown by its PotentialLabel attribute, and a
								// missing value becomes an empty string.
								if (conn1.component._f26c6_ == FTObject.ObjectType.Triconnector) item = conn1.component.GetAttributeValue(FTConst.PotentialLabel);
								if (item == null) item = "";
								cell4.Items.Add(item);
								lstClosable.Add(new _c23_(conn1.ID, item));
								// The combo preselects the entry whose ID equals _f264f_; if no ID
								// matches, the cell keeps no value.
								if (id == fTComponent.Terminal._f264f_) cell4.Value = item;
							}
						}
						cell4.Tag = lstClosable;
						// With fewer than two entries there is nothing to choose, so the drop-down
						// is hidden.
						if (lstClosable.Count < 2) cell4.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
					}
					else cell4.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
					#endregion NameInClose

					#region NameOutClose
					DataGridViewComboBoxCell cell5 = new DataGridViewComboBoxCell();
					List<_c23_> lstClosable2 = new List<_c23_>();
					// Same construction as the previous region, using _f264d_ for the entries and
					// _f2649_ for the preselected ID.
					if (fTComponent != null && fTComponent.Terminal != null && fTComponent.Terminal._f264d_ != null)
					{
						if (fTComponent.Terminal._f264d_.Length > 1)
						{
							string noInClosable = " ";
							cell5.Items.Add(noInClosable);
							lstClosable2.Add(new _c23_(-1, noInClosable));
						}

						foreach (long id in fTComponent.Terminal._f264d_)
						{
							FTConnector conn1 = circ2._f3f8_(id);
							if (conn1 == null && prj != null) conn1 = prj._f3f8_(id);
							if (conn1 != null)
							{
								FTComponent comp1 = conn1.component;
								if (conn1.component.GroupParent != null) comp1 = conn1.component._f2a52_();
								string item = conn1.designation == null ? comp1.designation : comp1.designation + " : " + conn1.designation;
								if (conn1.component._f26c6_ == FTObject.ObjectType.Triconnector) item = conn1.component.GetAttributeValue(FTConst.PotentialLabel);
								if (item == null) item = "";
								cell5.Items.Add(item);
								lstClosable2.Add(new _c23_(conn1.ID, item));
								if (id == fTComponent.Terminal._f2649_) cell5.Value = item;
							}
						}
						cell5.Tag = lstClosable2;
						if (lstClosable2.Count < 2) cell5.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
					}
					else cell5.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
					#endregion NameOutClose

					DataGridViewRow dgrow = new DataGridViewRow();

					DataGridViewButtonCell cell6 = new DataGridViewButtonCell();
					// Only Terminal components get a find button and a row Tag; for these rows
					// cell6.Tag holds the component ID, while the row Tag holds the template's
					// _f7c_.
					if (fTComponent != null && fTComponent._f26c6_ == FTObject.ObjectType.Terminal && fTComponent.Terminal != null)
					{
						cell6.Value = SharedResources.TransProg("~ButtonFind");
						cell6.Tag = fTComponent.ID;
						dgrow.Tag = _TRM_TPL._f7c_;
						ownIndex = cnt;
					}

					dgrow.Cells.AddRange(new DataGridViewCell[]{ cell1, cell2, cell3, cell4, cell5, cell6 });
					rows.Add(dgrow);
					// if only one input is in connectable, set the flag that this combo box is not editable
					if (cell4.Tag == null || cell4.Items.Count < 2)
					{
						cell4.ReadOnly = true;
						cell4.Style = gridStyle;
					}
					if (cell5.Tag == null || cell5.Items.Count < 2)
					{
						cell5.ReadOnly = true;
						cell5.Style = gridStyle;
					}
					// Without a component ID the button cannot act, so it is disabled and drawn
					// flat.
					if (cell6.Tag == null)
					{
						cell6.ReadOnly = true;
						cell6.FlatStyle = FlatStyle.Flat;
						cell6.Style = gridStyle;
					}
				}
				catch (Exception) { }
			}
			dgridTerminals.Rows.AddRange(rows.ToArray());

			// A row is reselected only when its long Tag was among the selected Tags saved before
			// the rebuild.
			foreach (DataGridViewRow dgrow in dgridTerminals.Rows)
				if (dgrow.Tag != null && dgrow.Tag is long) dgrow.Selected = selRows.Contains((long)dgrow.Tag);

			// Example: terminals on rows 1 and 3 out of four give a minimum of 3; with no terminal
			// rows it is 0.
			numericUpDownCutFrom.Minimum = ownIndex;
			dgridTerminals.ResumeLayout();
			try
			{
				// Setting the scroll row throws for an index the grid cannot show, for instance on
				// an empty grid, and the catch then leaves the scroll position unchanged.
				dgridTerminals.FirstDisplayedScrollingRowIndex = _f80c_;
			}
			catch { }
		}

		/// <summary>
		/// Rebuilds dgridCableData from CD.cables, skipping entries whose _f7c_ is below 1. It
		/// returns the total number of wires with _f2aa4_ above zero across all listed cables.
		/// Example: two cables with 3 and 2 such wires return 5, and their rows show 3 and 2.
		/// </summary>
		private int _f839_(FTComponent._c140_ CD)
		{
			if (CD == null) return 0;
			dgridCableData.SuspendLayout();
			List<long> selRows = new List<long>();  // Liste der Tag-IDs der selektierten Zeilen
			if (dgridCableData.SelectedRows != null && dgridCableData.SelectedRows.Count > 0)
			{
				foreach(DataGridViewRow row in dgridCableData.SelectedRows)
				{
					// Selection is saved before clearing, in the same way as for the terminal
					// grid.
					if ((row.Tag is Int64)) selRows.Add((Int64)row.Tag);
				}
			}
			dgridCableData.Rows.Clear();

			if (CD == null || CD.cables == null) return 0;
			int sum = 0;
			FTCircuit._f744_(circ, prj, _f3c_._f809_);

			DataGridViewCellStyle gridStyle = new DataGridViewCellStyle();
			gridStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
			int cnt = 0;
			// Unlike the terminal grid, each row is added at once and its selection restored right
			// after it is added.
			foreach (FTComponent._c140_._c141_ _NOD_TPL in CD.cables)
				if (_NOD_TPL._f7c_ >= 1L)
				{
					try{
						cnt++;
						DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
						cell1.Value = cnt.ToString();
						cell1.Tag = cnt;

						DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
						FTCircuit circ2 = circ;
						FTComponent fTComponent = circ._f3e2_(_NOD_TPL._f7c_);
						if (fTComponent == null && prj != null) fTComponent = prj._f3e2_(_NOD_TPL._f7c_, out circ2);
						int caCnt = 0;
						// caName joins the _f2aa6_ values of the counted wires, each followed by a
						// space, so wires "1" and "3" give "1 3 ".
						if (fTComponent != null && fTComponent.Cable != null && fTComponent.Cable.wires != null)
						{
							String caName = "";
							foreach(FTComponent._c13e_._c13f_ _WIRE in fTComponent.Cable.wires)
								if (_WIRE._f2aa4_ > 0)
								{
									caName += _WIRE._f2aa6_ + " ";
									sum++;
									caCnt++;
								}
							cell2.Value = caName;
						}

						DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
						// The count column stays empty when the component or its wire list is
						// missing, whereas a cable with no counted wires shows "0".
						if (fTComponent != null && fTComponent.Cable != null && fTComponent.Cable.wires != null) cell4.Value = caCnt.ToString();

						DataGridViewRow dgrow = new DataGridViewRow();

						DataGridViewButtonCell cell5 = new DataGridViewButtonCell();
						if (fTComponent != null)
						{
							cell5.Value = SharedResources.TransProg("~ButtonFind");
							cell5.Tag = fTComponent.ID;
							dgrow.Tag = _NOD_TPL._f7c_;
						}

						dgrow.Cells.Add(cell1);
						dgrow.Cells.Add(cell2);
						dgrow.Cells.Add(cell4);
						dgrow.Cells.Add(cell5);

						dgridCableData.Rows.Add(dgrow);
						dgrow.Selected = selRows.Contains((Int64)_NOD_TPL._f7c_);

						// cell2.Tag and cell4.Tag are not set anywhere in this method, so both
						// text cells always end up read-only and shaded.
						if (cell2.Tag == null)
						{
							cell2.ReadOnly = true;
							cell2.Style = gridStyle;
						}
						if (cell4.Tag == null)
						{
							cell4.ReadOnly = true;
							cell4.Style = gridStyle;
						}
						if (cell5.Tag == null)
						{
							cell5.ReadOnly = true;
							cell5.FlatStyle = FlatStyle.Flat;
							cell5.Style = gridStyle;
						}
					} catch (Exception) { }
			}
			dgridCableData.ResumeLayout();
			return sum;
		}

		/// <summary>
		/// Looks the edited component up in circ by _f5a_. If it is not found the dialog closes;
		/// otherwise the preview is redrawn, and any exception is swallowed.
		/// </summary>
		public void setComp()
		{
			try
			{
				FTComponent fTComponent = circ._f3e2_(_f5a_);
				if (fTComponent == null)
				{
					Close();
				}
				else _f83d_(fTComponent);
			}
			catch {}
		}

		/// <summary>
		/// Renders a preview of component c with the dialog's current settings. Every value is
		/// written to comp_work, the object returned by c.Clone, and c itself is not written to
		/// here. The steps run in a fixed order: text, image, animation, parameters, geometry and
		/// styling are updated before the text origin is corrected and the bitmap is drawn. An
		/// exception anywhere ends the method through the outer catch, which leaves the previous
		/// preview image in place.
		/// </summary>
		private void _f83d_(FTComponent c)
		{
			// g is used only by GetBitmap at the end; the using block disposes it after drawing.
			using (Graphics g = PreviewBox.CreateGraphics())
			{
				try
				{
					FTComponent comp_work = c.Clone(true, true, true);

					#region 	//---------- Refresh Textbox from Dialog ----------//
					// Font and color come from fontDialog1 and colorDialog; each alignment keeps
					// its current value unless one of its radio buttons is checked.
					if (comp_work.GraphProps.text_box != null)
					{
						Font fnt = fontDialog1.Font;
						comp_work.GraphProps.text_box._fae0_ = fnt.Style;
						comp_work.GraphProps.text_box.font_name = fnt.Name;
						comp_work.GraphProps.text_box.height = fnt.Size;
						comp_work.GraphProps.text_box.color = colorDialog.Color;

						ComponentGraphics._f273a_ hash = comp_work.GraphProps.text_box._f278c_;
						if (radioButtonLeftAlignment.Checked) hash = ComponentGraphics._f273a_.Left;
						if (radioButtonCenterAlignmentHorizontal.Checked) hash = ComponentGraphics._f273a_.Center;
						if (radioButtonRightAlignment.Checked) hash = ComponentGraphics._f273a_.Right;
						ComponentGraphics._f273b_ vash = comp_work.GraphProps.text_box._f278d_;
						if (radioButtonTopAlignment.Checked) vash = ComponentGraphics._f273b_.Top;
						if (radioButtonCenterAlignmentVertical.Checked) vash = ComponentGraphics._f273b_.Center;
						if (radioButtonBottomAlignement.Checked) vash = ComponentGraphics._f273b_.Bottom;
						comp_work.GraphProps.text_box._f278c_ = hash;
						comp_work.GraphProps.text_box._f278d_ = vash;
						comp_work.GraphProps.text_box._f652_ = checkBoxFrameText.Checked;
						// _f277c_ is the inverse of the fixed-width check box.
						comp_work.GraphProps.text_box._f277c_ = !checkBoxFixTextWidth.Checked;
						comp_work.GraphProps.text_box._f278e_ = checkBox5.Checked;

						// With checkBox5 checked, the text goes to _f2783_ and its link IDs are
						// resolved; otherwise it goes to _f2230_ and is processed by _f2148_.
						if (checkBox5.Checked)
						{
							// Joining on "\n" and splitting again turns tabs into spaces line by
							// line: ["a\tb", "c"] becomes ["a b", "c"].
							comp_work.GraphProps.text_box._f2783_ = string.Join("\n", richTextBox1.Lines).Replace("\t", " ").Split('\n');
							try
							{
								// set link ids from text lines
								if (comp_work.GraphProps.text_box._f2783_ != null && comp_work.GraphProps.text_box._f2783_.Length > 0)
								{
									// Recreating the array at the line count zeroes every entry,
									// so lines that are not keys of AttribLinkIDs get ID 0.
									if (comp_work.GraphProps.text_box._f2785_ == null || comp_work.GraphProps.text_box._f2785_.Length != comp_work.GraphProps.text_box._f2783_.Length)
										comp_work.GraphProps.text_box._f2785_ = new long[comp_work.GraphProps.text_box._f2783_.Length];
									for (int i = 0; i < comp_work.GraphProps.text_box._f2783_.Length; i++)
										if (AttribLinkIDs.ContainsKey(comp_work.GraphProps.text_box._f2783_[i]))
											comp_work.GraphProps.text_box._f2785_[i] = AttribLinkIDs[comp_work.GraphProps.text_box._f2783_[i]];
								}
							}
							catch { }
							try
							{
								// set function scope
								if (comboBoxCustomTranslation.SelectedItem != null && comboBoxCustomTranslation.SelectedItem is _cec_._sd_)
								{
									_cec_._sd_ fscp = (_cec_._sd_)comboBoxCustomTranslation.SelectedItem;
									comp_work.GraphProps.text_box._f1113_ = fscp._f1fdb_;
								}
							}
							catch { comp_work.GraphProps.text_box._f1113_ = null; }
							// refresh attached textbox parameters from text string
							FTCircuit._f744_(comp_work, circ, prj, _f3c_._f809_);
							// The find button is enabled only when the first line has a positive
							// link ID.
							if (comp_work.GraphProps.text_box._f2785_ != null && comp_work.GraphProps.text_box._f2785_.Length > 0 && comp_work.GraphProps.text_box._f2785_[0] > 0) buttonFindTarget.Enabled = true;
							else buttonFindTarget.Enabled = false;
						}
						else
						{
							// A one-element list holds the clone, so _f2148_ works on
							// it alone.
							FTCircuit._cee_<FTComponent> circ2 = new FTCircuit._cee_<FTComponent>(1, circ._f1ddc_);
							circ2.Add(comp_work);
							comp_work.GraphProps.text_box._f2230_ = string.Join("\n", richTextBox1.Lines).Replace("\t", " ").Split('\n'); // remove old attributes assignment
							// Clearing _f2780_ drops the old attribute assignment, so it is
							// rebuilt from the new text.
							comp_work.GraphProps.text_box._f2780_ = null;
							// The function scope and the _f2148_ pass run only when
							// SharedResources._f2517_ returns true for CustomLanguages.
							if (SharedResources._f2517_(SharedResources._f2511_.CustomLanguages))
							{
								try
								{
									// set function scope
									if (comboBoxCustomTranslation.SelectedItem != null && comboBoxCustomTranslation.SelectedItem is _cec_._sd_)
									{
										_cec_._sd_ fscp = (_cec_._sd_)comboBoxCustomTranslation.SelectedItem;
										comp_work.GraphProps.text_box._f1113_ = fscp._f1fdb_;
									}
								}
								catch { comp_work.GraphProps.text_box._f1113_ = null; }
								SharedResources._c11f_ ccText = SharedResources._f25ae_(circ, prj);
								FTCircuit._f2148_(circ2, circ, prj, ccText, null);
							}
						}
					}
					#endregion 	//---------- Refresh Textbox from Dialog ----------//

					#region	//---------- Refresh Bitmap image path from Dialog ----------//
					if (comp_work._f26c6_ == FTObject.ObjectType.Bitmap)
					{
						try
						{
							// The image is taken only from an existing file. The using block
							// disposes the loaded Bitmap once its size has been copied into w and
							// h, which releases the file.
							if ((!string.IsNullOrEmpty(textBoxImageFile.Text)) && File.Exists(textBoxImageFile.Text))
							{
								comp_work.GraphProps.Layers[0]._f28a7_[0]._f90f_ = true;
								comp_work.GraphProps.Layers[0]._f28a7_[0].image_link = textBoxImageFile.Text;
								using (Bitmap Bm1 = new Bitmap(textBoxImageFile.Text))
								{
									comp_work.GraphProps.Layers[0]._f28a7_[0].w = Bm1.Size.Width;
									comp_work.GraphProps.Layers[0]._f28a7_[0].h = Bm1.Size.Height;
								}
							}
						}
						catch { }
					}
					#endregion	//---------- Refresh Bitmap image path from Dialog ----------//

					#region	//---------- Refresh Animation Param PIC_x and PIC_CYL_x from Dialog ----------//
					// ps_bitmap_w > 0 prevents division by zero, and the other checks keep both
					// ratios at or below 1. Example: h 50, w 200, Multiplier 360 gives 90 for
					// PIC_x; point width 20 gives 20*2/200*360 = 72 for PIC_x1.
					if ((comp_work._f2a44_ || comp_work._f2a41_) && ps_bitmap_w > 0.0 && ps_bitmap_h <= ps_bitmap_w && ps_point_w <= ps_bitmap_h && ps_point_w < ps_bitmap_w / 2)
					{
						foreach (ComponentGraphics._c12c_ c1 in comp_work.GraphProps.Layers)
							if (c1.Animations != null)
								if (!string.IsNullOrEmpty(c1.Animations.Rotation._f27b3_) && (c1.Animations.Rotation._f27b3_ == "PIC_x"))
								{
									double val = ps_bitmap_h / ps_bitmap_w * c1.Animations.Rotation.Multiplier;
									// The rotation is assigned only when FTCompare._f2fe0_ returns
									// false for the current and new value.
									if (!FTCompare._f2fe0_(c1.rotation, val)) c1.rotation = val;
								}
								else if (!string.IsNullOrEmpty(c1.Animations.Rotation._f27b3_) && (c1.Animations.Rotation._f27b3_ == "PIC_x1"))
								{
									double val = ps_point_w * 2 / ps_bitmap_w * c1.Animations.Rotation.Multiplier;
									if (!FTCompare._f2fe0_(c1.rotation, val)) c1.rotation = val;
								}
					}

					// PIC_CYL_x uses the same height-to-width ratio as PIC_x, under a smaller set
					// of conditions.
					if (comp_work._f2a3d_ && ps_bitmap_w > 0.0 &&  ps_bitmap_h <= ps_bitmap_w)
					{
						foreach (ComponentGraphics._c12c_ c1 in comp_work.GraphProps.Layers)
							if (c1.Animations != null)
								if (!string.IsNullOrEmpty(c1.Animations.Rotation._f27b3_) && (c1.Animations.Rotation._f27b3_ == "PIC_CYL_x"))
								{
									double val = ps_bitmap_h / ps_bitmap_w * c1.Animations.Rotation.Multiplier;
									if (!FTCompare._f2fe0_(c1.rotation, val)) c1.rotation = val;
								}

					}
					#endregion	//---------- Refresh Animation Param PIC_x and PIC_CYL_x from Dialog ----------//

					#region	//---------- Set animation parameters to there initial position so a correct bitmap image can be draw ----------//
					if (comp_work._f2a45_ || comp_work._f2a46_ )
						comp_work._f2633_._f2a24_("posNoActuated",0);
					#endregion	//---------- Set animation parameters to there initial position so a correct bitmap image can be draw ----------//

					#region 	//---------- Refresh Component Parameters from Dialog ControlList ----------//
					// This fills the presenter from getParamValue before the control values are
					// written into the parameters.
					comp_work._f26f1_(new FTComponent.GetParamValueDelegate(getParamValue));
					if (_f822_ != null)
					{
						try
						{
							//get value in all controls
							foreach (FS5PropertyControlManual._c3e_ c1 in _f822_)
							{
								FTParameter param = comp_work._f2633_._f9bb_(c1.Ident);
								if (param != null)
								{
									// An entry in controller_props for this parameter name is
									// copied to _f2d88_ before the value is parsed.
									if (controller_props.ContainsKey(param.name)) param._f2d88_ = controller_props[param.name];
									if (param is FTParameterReal)
									{
										double v;
										// Commas become dots and parsing uses _f3a_, so "1,5" and
										// "1.5" both read as 1.5. An out-of-range or unparsable
										// value keeps the old value, but the selected unit still
										// applies.
										if (double.TryParse(c1.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out v))
										{
											if (v >= param.GetMinValue(c1.Unit) && v <= param.GetMaxValue(c1.Unit)) param.SetValue(v, c1.Unit);
											else param.unit.SetUnit(c1.Unit);
										}
										else param.unit.SetUnit(c1.Unit);
									}
									else if (param is FTParameterInt)
									{
										int v;
										if (int.TryParse(c1.Value, out v))
										{
											// Combo boxes and the default layout style accept any
											// parsed integer; other controls must stay within the
											// limits for the chosen unit, or only that unit is
											// applied.
											if ((v >= param.GetMinValue(c1.Unit) && v <= param.GetMaxValue(c1.Unit)) || (c1.LayoutStyle == FS5PropertyControlManual.LayoutStyle.ComboBox || c1.LayoutStyle == default(FS5PropertyControlManual.LayoutStyle)))
												param.SetValue(v, c1.Unit);
											else param.unit.SetUnit(c1.Unit);
										}
										else param.unit.SetUnit(c1.Unit);
									}
								}
							}
							try
							{
								// Eval the property handlers when control values changed
								FTEventHandler[] evl = circ._f809_._f2e07_(comp_work._f2633_.MoName)._f2d38_;
								if (evl != null && evl.Length > 0)
								{
									foreach (FTEventHandler handler in evl)
										if (handler.Eval(true, handler._f2d42_, comp_work._f2633_.Parameter, new PointD(), comp_work.GraphProps, comp_work.GraphProps._f0_, comp_work.GraphProps._f1_,
													new PointD(), 0, null, null, null))
											comp_work.GraphProps._f2738_ = ComponentGraphics._f2736_._e13e_;
								}
							}
							catch { }

							//update presenter
							comp_work.GraphProps._f2759_();
							comp_work._f26f1_(new FTComponent.GetParamValueDelegate(getParamValue)); // refresh presenter with present parameters
						}
						catch { }
					}

					// set waveform for Counter or Bistabil
					if (waveFormBox != null)
					{
						try
						{
							if (_f822_ != null)
							{
								// int.Parse throws on non-numeric text, and the catch then skips
								// the presenter refresh below.
								FS5PropertyControlManual._c3e_ c1 = _f9bb_("waveForm");
								if (c1 != null) comp_work._f2633_._f2a24_("waveForm", int.Parse(c1.Value));

								//update presenter
								comp_work.GraphProps._f2759_();
								comp_work._f26f1_(new FTComponent.GetParamValueDelegate(getParamValue)); // refresh presenter with present parameters
							}
						}
						catch { }
					}

					if (_f814_ != null)
					{
						try
						{
							// When _f814_ exists, the text of its _fbca_ becomes the label of
							// connector "A", if the clone has one.
							FTConnector arrowConn = comp_work._f2afc_("A");
							if (arrowConn != null) arrowConn.label = _f814_._fbca_.Text;
						}
						catch { }
					}
					#endregion 	//---------- Refresh Component Parameters from Dialog ControlList ----------//

					#region	//---------- Refresh Component Position and Angle ----------//
					try
					{
						if (textBoxLeftPosition.Text.Length > 0)
						{
							// Commas become dots before parsing with _f3a_, so "12,5" sets 12.5.
							// Text that cannot be parsed throws, and the catch keeps the old
							// coordinate.
							double xPos = Double.Parse(textBoxLeftPosition.Text.Replace(',', '.'), _f3a_);
							comp_work.GraphProps.origin.X = xPos;
						}
					}
					catch { }
					try
					{
						if (textBoxTopPosition.Text.Length > 0)
						{
							double yPos = Double.Parse(textBoxTopPosition.Text.Replace(',', '.'), _f3a_);
							comp_work.GraphProps.origin.Y = yPos;
						}
					}
					catch { }
					try
					{
						if (textBoxRotationDegree.Text.Length > 0)
						{
							double nRotation = Double.Parse(textBoxRotationDegree.Text.Replace(',', '.'), _f3a_);
							comp_work.GraphProps.rotation = nRotation;
						}
					}
					catch { }
					#endregion	//---------- Refresh Component Position and Angle ----------//

					#region 	//---------- Refresh component Size ----------//
					// For Text objects, width and height go to the first primitive of layer 0
					// after _f872_ processes each text together with its unit combo box.
					if (comp_work._f26c6_ == FTObject.ObjectType.Text)
					{
						ComponentGraphics._c12c_._s23_[] einfache;
						einfache = comp_work.GraphProps.Layers[0]._f28a7_;
						try
						{
							if (textBoxWidth.Text.Length > 0)
							{
								double sizeW = _f872_(textBoxWidth.Text, comboBoxWidth);
								einfache[0].w = sizeW;
							}
						}
						catch (Exception) { }
						try
						{
							if (textBoxHeight.Text.Length > 0)
							{
								double sizeH = _f872_(textBoxHeight.Text, comboBoxHeight);
								einfache[0].h = sizeH;
							}
						}
						catch (Exception) { }
					}
					#endregion 	//---------- Refresh component Size ----------//

					#region 	//---------- Refresh Length for lines ----------//
					if (comp_work._f26c6_ == FTObject.ObjectType.Line)
					{
						ComponentGraphics._c12c_._s23_[] lines;
						lines = comp_work.GraphProps.Layers[0]._f28a7_;
						try
						{
							if (tbLenX.Text.Length > 0)
							{
								double nx = Double.Parse(tbLenX.Text.Replace(',', '.'), _f3a_);
								// tbLenX and tbLenY are parsed like the position fields and
								// written to _f21bf_ and end of the first primitive.
								lines[0]._f21bf_ = nx;
							}
						}
						catch (Exception) { }
						try
						{
							if (tbLenY.Text.Length > 0)
							{
								double ny = Double.Parse(tbLenY.Text.Replace(',', '.'), _f3a_);
								lines[0].end = ny;
							}
						}
						catch (Exception) { }
						try
						{
							if (textBoxWidth.Text.Length > 0)
							{
								double sizeW = _f872_(textBoxWidth.Text, comboBoxWidth);
								lines[0].r1 = sizeW;
							}
						}
						catch (Exception) { }
						try
						{
							if (textBoxHeight.Text.Length > 0)
							{
								double sizeH = _f872_(textBoxHeight.Text, comboBoxHeight);
								lines[0]._f27b0_ = sizeH;
							}
						}
						catch (Exception) { }

						// add endpoint segments if length > 0
						if (!FTCompare._f2fe1_(lines[0]._f21bf_) || !FTCompare._f2fe1_(lines[0].end))
						{
							ComponentGraphics._c12c_._s23_[] elements2 = new ComponentGraphics._c12c_._s23_[1];

							elements2[0]._f27ce_(new PointD(lines[0].x1, lines[0].y1), lines[0].r1, lines[0]._f27b0_, lines[0]._f21bf_, lines[0].end, lines[0]._f27be_, lines[0].thickness,
								lines[0].color, lines[0]._f20c7_, lines[0].style, lines[0]._f2675_, lines[0]._f2676_, !lines[0]._f27bf_);

							comp_work.GraphProps.Layers[0]._f28ab_(elements2);
						}
					}
					#endregion 	//---------- Refresh length for lines ----------//

					#region 	//---------- Refresh color, transparency, outline, thickness, line style, caps and FillMode from dialog ----------//
					try
					{
						// Each styling block below changes the primitive only when its control is
						// visible and layer 0 has exactly one primitive. Here the component color
						// turns transparent, and the line and fill colors go to the primitive; the
						// fill becomes transparent when the background combo is disabled.
						if (comboBoxBackgroundColor.Visible && comp_work.GraphProps.Layers[0].get_prim_count == 1)
						{
							comp_work.GraphProps.color = Color.Transparent;
							ComponentGraphics._c12c_._s23_[] einfache = comp_work.GraphProps.Layers[0]._f28a7_;
							einfache[0].color = comboBoxLineColor.color;
							if (comboBoxBackgroundColor.Enabled == true) einfache[0]._f20c7_ = comboBoxBackgroundColor.color;
							else einfache[0]._f20c7_ = Color.Transparent;
						}
						else if (comboBoxLineColor.Enabled && !FTCompare._f2fe3_(comboBoxLineColor.color, comp_work.GraphProps.color)) comp_work.GraphProps.color = comboBoxLineColor.color;
					}
					catch {}
					try
					{
						if (groupBoxFillMode.Visible && comp_work.GraphProps.Layers[0].get_prim_count == 1)
						{
							ComponentGraphics._c12c_._s23_[] einfache = comp_work.GraphProps.Layers[0]._f28a7_;
							einfache[0]._f27bf_ = radioButtonSolidArc.Checked;
						}
					}
					catch { }
					try
					{
						if (hatchingControl.Visible && comp_work.GraphProps.Layers[0].get_prim_count == 1)
						{
							// An unchecked hatching box passes null to _f288e_; radioButtonPieArc
							// is passed in both cases.
							if (checkBoxHatching.Checked) comp_work.GraphProps.Layers[0]._f288e_(hatchingControl._f448a_, 1.0, radioButtonPieArc.Checked);
							else comp_work.GraphProps.Layers[0]._f288e_(null, 1.0, radioButtonPieArc.Checked);
						}
					}
					catch { }
					try
					{
						if (comboBoxLineWidth.Visible && comp_work.GraphProps.Layers[0].get_prim_count == 1)
						{
							ComponentGraphics._c12c_._s23_[] einfache = comp_work.GraphProps.Layers[0]._f28a7_;
							einfache[0].thickness = comboBoxLineWidth.thickness;
						}
					}
					catch { }
					try
					{
						if (comboBoxLineStyle.Visible && comp_work.GraphProps.Layers[0].get_prim_count == 1)
						{
							ComponentGraphics._c12c_._s23_[] einfache = comp_work.GraphProps.Layers[0]._f28a7_;
							einfache[0].style = comboBoxLineStyle.style;
						}
					}
					catch { }
					try
					{
						if (comboBoxLineStartCap.Visible && comp_work.GraphProps.Layers[0].get_prim_count == 1)
						{
							ComponentGraphics._c12c_._s23_[] einfache = comp_work.GraphProps.Layers[0]._f28a7_;
							einfache[0]._f2675_ = comboBoxLineStartCap.cap;
						}
					}
					catch { }
					try
					{
						if (comboBoxLineEndCap.Visible && comp_work.GraphProps.Layers[0].get_prim_count == 1)
						{
							ComponentGraphics._c12c_._s23_[] einfache = comp_work.GraphProps.Layers[0]._f28a7_;
							einfache[0]._f2676_ = comboBoxLineEndCap.cap;
						}
					}
					catch { }
					#endregion 	//---------- Refresh color, transparency, outline, thickness, line style, caps and FillMode from dialog ----------//

					#region 	//---------- correct text box Origin if valign is defined below 2D object and refresh label extend ----------//
					// The text origin is moved down by the full extent height for bottom alignment
					// or by half of it for center. Example: Y 10 with height 40 gives 50 or 30.
					// The rectangle returned by _f279a_ then sets origin.Y and the extent.
					PointD new_origin = comp_work.GraphProps.origin;
					if (comp_work.GraphProps.text_box != null)
					{
						if (comp_work.GraphProps.text_box._f278d_ == ComponentGraphics._f273b_.Bottom) new_origin.Y += comp_work.GraphProps.extent.Height;
						else if (comp_work.GraphProps.text_box._f278d_ == ComponentGraphics._f273b_.Center) new_origin.Y += comp_work.GraphProps.extent.Height / 2;

						RectangleD nExtend = comp_work.GraphProps.text_box._f279a_(new_origin);
						comp_work.GraphProps.origin.Y = nExtend.Y;
						comp_work.GraphProps.extent.Height = nExtend.Height;
						comp_work.GraphProps.extent.Width = nExtend.Width;
					}
					#endregion 	//---------- correct text box Origin if valign is defined below 2D object and refresh label extend ----------//

					#region	//---------- Refresh connector labels from Dialog ----------//
					// Only visible label controls on the connection-labels tab write their
					// settings into comp_work, and only when that tab is present.
					if (tabControlProperties.TabPages.Contains(tabPageConnectionLabels))
					{
						foreach (Control ctrl in panelConnectionLabelBackgound.Controls)
							if (ctrl is LabelCtrl._c208_)
							{
								LabelCtrl._c208_ b = (LabelCtrl._c208_)ctrl;
								if (b.Visible) b._f3a5d_(comp_work, _f3c_._f11e2_._f118b_, _f3c_._f11e2_._f118d_, detailedDesignationControl.checkBoxSuppressInheritedData.Checked, _f3c_._f11e2_._f11b1_, _f3c_._f11e2_._f11b2_);
							}
					}
					#endregion	//---------- Refresh connector labels from Dialog ----------//

					if ((TabPageSymbolVariants != null) && (_f81e_ != null))
						_f92e_(comp_work);

					if (comp_work._f26c6_ == FTObject.ObjectType.PixParts)
					{
						try
						{
							// The image from GenParts is centred on a white bitmap the size of the
							// preview. Example: a 120 by 60 image in a 200 by 100 box is drawn at
							// (40, 20).
							Bitmap Bmg = picParts.GenParts();
							if (Bmg != null)
							{
								Bitmap Bm1 = new Bitmap(PreviewBox.ClientSize.Width, PreviewBox.ClientSize.Height);
								using (Graphics g1 = Graphics.FromImage(Bm1)) //"using", damit das Image wieder freigegeben wird, sonst gibt es ein Speicherleck
								{
									g1.Clear(Color.White);
									g1.DrawImage((Image)Bmg, (Bm1.Width - Bmg.Width) / 2, (Bm1.Height - Bmg.Height) / 2);
									PreviewBox.Image = Bm1;
								}
							}
						}
						catch { }
					}
					else
					{
						#region 	//---------- refresh presenter ----------//
						comp_work._f26f1_(new FTComponent.GetParamValueDelegate(getParamValue));
						#endregion 	//---------- refresh presenter ----------//

						#region 	//---------- create a bitmap image for preview box ----------//
						// The bitmap is rendered at the preview's client size and replaces the
						// current image.
						Bitmap Bm = comp_work.GetBitmap(g, PreviewBox.ClientSize.Width, PreviewBox.ClientSize.Height, 0.0);
						PreviewBox.Image = Bm;
						#endregion 	//---------- create a bitmap image for preview box ----------//
					}
				}
				catch { }
			}
		}

        #region ---------- find a value for a control in the control list ----------//
        /// <summary>
        /// Supplies parameter values by name to the presenter. While _f822_ is set, only the
        /// control list is searched, and a missing control or null value gives null. Without a
        /// control list, the value is read from the component's own parameter through _f2def_. Any
        /// exception also returns null.
        /// </summary>
        public string getParamValue(FTComponent comp, string param)
        {
            try
            {
                if (_f822_ != null)
                {
                    FS5PropertyControlManual._c3e_ c1 = _f9bb_(param);
                    if (c1 != null && c1.Value != null) return c1.Value;
                }
                else
                {
                    FTParameter c = comp._f2633_._f9bb_(param);
                    if (c != null) return c._f2def_();
                }
            }
            catch { }
            return null;
        }
        #endregion ---------- find a value for a control in the control list ----------//
    }
}
