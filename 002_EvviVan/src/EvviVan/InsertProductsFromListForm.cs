/*
 * Shows a grid of components so the user can tick which ones to take: one row per component, plus
 * one row per entry in that component's _f14c5_ list. On load, the window's position, size and
 * maximized flag are restored from the options object. FillGrid then builds the columns and rows
 * and records in Clusters which rows belong together. The select-all, invert and cell-click
 * handlers read Clusters so that, within a multi-row cluster, only the first row or the clicked
 * row stays ticked. OK writes the window state back to the options and copies the components of
 * ticked rows into SelectedItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
	public class _c77_ : Form
	{
		/// <summary>
		/// ButtonOK_Click fills this with the components of ticked rows, in grid order; it is only
		/// appended to and never cleared here.
		/// </summary>
		public List<_c86_._s8_> SelectedItems = new List<_c86_._s8_>();
		private _c86_._s8_[] list;
		/// <summary>
		/// Maps each displayed component to the list of its cluster: the source component first,
		/// then its _f14c5_ entries. All members of a cluster share the same list instance, so
		/// index 0 always identifies the row that starts ticked.
		/// </summary>
		private Dictionary<_c86_._s8_, List<_c86_._s8_>> Clusters = new Dictionary<_c86_._s8_, List<_c86_._s8_>>();
		/// <summary>
		/// Supplies the saved window position, size and maximized flag on load, and receives them
		/// back on OK.
		/// </summary>
		private _c86_._c88_ options;
		private bool isFilling;
		private string lang;
		private IContainer components;
		private DataGridView gridItems;
		private DataGridViewTextBoxColumn Column2;
		public Button buttonHelp;
		private Button buttonInvertSelection;
		private Button buttonSelectAll;
		public Button ButtonCancel;
		public Button ButtonOK;

		public _c77_(_c86_._s8_[] items, string language, _c86_._c88_ opts)
		{
			InitializeComponent();
			SharedResources.TranslateControls(this);
			SharedResources.ReplaceHelpButton(this, buttonHelp, Form_HelpButtonClicked);
			list = items;
			lang = language;
			options = opts;
		}

		void InsertProductsFromListForm_Load(object sender, EventArgs e)
		{
			Point location = Location;
			int X = location.X;
			location = Location;
			int Y = location.Y;
			Size size = Size;
			int width = size.Width;
			size = Size;
			int height = size.Height;
			bool flag = options._f116f_;
			// A value of -65535 or lower means "not saved", so the designer value is kept for that
			// part only. Example: a saved location of (-65535, 200) keeps the current X and moves
			// Y to 200.
			if (options._f116d_.X > -65535)
			{
				X = options._f116d_.X;
			}
			if (options._f116d_.Y > -65535)
			{
				Y = options._f116d_.Y;
			}
			if (options._f116e_.Width > -65535)
			{
				width = options._f116e_.Width;
			}
			if (options._f116e_.Height > -65535)
			{
				height = options._f116e_.Height;
			}
			Size = new Size(width, height);
			Location = _c1ab_._f30d5_(new Point(X, Y));
			// Maximizing happens after Size and Location are applied, so those bounds are what the
			// window returns to when restored.
			if (flag)
			{
				WindowState = FormWindowState.Maximized;
			}
			FillGrid();
		}

		/// <summary>
		/// Rebuilds the grid from scratch. It adds four fixed text columns, then one column per
		/// distinct attribute key across all components, then a final tick column. The local
		/// dictionary maps each column key to its index so that attribute values land in the
		/// matching cell.
		/// </summary>
		void FillGrid()
		{
			isFilling = true;
			gridItems.Columns.Clear();
			int num = 0;
			Dictionary<string, int> dictionary = new Dictionary<string, int>();
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
			var cell_count = new DataGridViewTextBoxColumn
			{
				HeaderText = SharedResources._f25b8_("~DKIAmountOfItems", lang),
				Tag = "~DKIAmountOfItems"
			};
			columns.Add(cell_count);
			// num counts the columns as they are added, so each dictionary value equals that
			// column's index.
			dictionary.Add("~DKIAmountOfItems", num++);
			var cell_id = new DataGridViewTextBoxColumn
			{
				HeaderText = SharedResources._f25b8_(FTConst._f2f74_, lang),
				Tag = FTConst._f2f74_
			};
			columns.Add(cell_id);
			dictionary.Add(FTConst._f2f74_, num++);
			var cell_ref = new DataGridViewTextBoxColumn
			{
				HeaderText = SharedResources._f25b8_("~LabelProductDataBase", lang),
				Tag = "~LabelProductDataBase"
			};
			columns.Add(cell_ref);
			dictionary.Add("~LabelProductDataBase", num++);
			var cell_subid = new DataGridViewTextBoxColumn
			{
				HeaderText = SharedResources._f25b8_("~ObjectID", lang),
				Tag = "~ObjectID"
			};
			columns.Add(cell_subid);
			dictionary.Add("~ObjectID", num++);
			foreach (_c86_._s8_ component in list)
			{
				if (component.attribs != null)
				{
					foreach (GalriVia.FTComponent.ComponentAttribute attrib in component.attribs)
					{
						// An attribute is keyed by its id, or by its name when id is null.
						// Components that share a key share one column, and the first component to
						// use a key fixes where that column sits.
						string key = attrib.id != null ? attrib.id : attrib.name;
						if (!dictionary.ContainsKey(key))
						{
							var cell_attrib = new DataGridViewTextBoxColumn
							{
								HeaderText = SharedResources._f25b8_(key, lang),
								Tag = key
							};
							columns.Add(cell_attrib);
							dictionary.Add(key, num++);
						}
					}
				}
				// Attributes in _f14cd_ share the same key space as attribs, so a key found in
				// both lists still gets only one column.
				if (component._f14cd_ != null)
				{
					foreach (GalriVia.FTComponent.ComponentAttribute configAttrib in component._f14cd_)
					{
						string key2 = configAttrib.id != null ? configAttrib.id : configAttrib.name;
						if (!dictionary.ContainsKey(key2))
						{
							var cell_cfgattrib = new DataGridViewTextBoxColumn
							{
								HeaderText = SharedResources._f25b8_(key2, lang),
								Tag = key2
							};
							columns.Add(cell_cfgattrib);
							dictionary.Add(key2, num++);
						}
					}
				}
			}
			var cell = new DataGridViewTextBoxColumn
			{
				HeaderText = SharedResources._f25b8_("~DKIItemSelection", lang),
				Tag = "~DKIItemSelection"
			};
			columns.Add(cell);
			dictionary.Add("~DKIItemSelection", num++);
			// colmax is the total column count, so index colmax - 1 is always the tick column.
			int colmax = num;
			this.gridItems.Columns.AddRange(columns.ToArray());
			int col;
			for (col = 0; col < this.gridItems.Columns.Count; col++)
			{
				this.gridItems.Columns[col].DefaultCellStyle.BackColor = SystemColors.ControlLight;
				this.gridItems.Columns[col].ReadOnly = true;
			}
			// Only the tick column is editable. The column itself is a text column; the check
			// boxes come from the DataGridViewCheckBoxCell that is placed in each row.
			this.gridItems.Columns[colmax - 1].ReadOnly = false;
			this.gridItems.Columns[colmax - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			List<DataGridViewRow> list2 = new List<DataGridViewRow>(list.Length);
			foreach (_c86_._s8_ component2 in list)
			{
				// A cluster is the component followed by its _f14c5_ entries. With no entries it
				// has one member, and its row is drawn without the highlight colour.
				List<_c86_._s8_> list3 = new List<_c86_._s8_>();
				list3.Add(component2);
				List<_c86_._s8_> list4 = list3;
				if (component2._f14c5_ != null)
				{
					list4.AddRange(component2._f14c5_);
				}
				bool newcluster = true;
				foreach (_c86_._s8_ component3 in list4)
				{
					// If a component appears in more than one cluster, the later assignment wins,
					// and that cluster governs its tick behaviour.
					Clusters[component3] = list4;
					DataGridViewRow row = new DataGridViewRow
					{
						Tag = component3
					};
					if (list4.Count > 1)
					{
						row.DefaultCellStyle.BackColor = Color.OrangeRed;
					}
					// Cell indices match the dictionary values. Cells 0 to 3 hold the count,
					// part_nr, _f1344_ and designation, and each attribute value goes to
					// dictionary[key]. Cells whose attribute a component lacks stay empty.
					DataGridViewCell[] array = new DataGridViewCell[colmax];
					for (col = 0; col < this.gridItems.Columns.Count - 1; col++)
					{
						array[col] = new DataGridViewTextBoxCell();
					}
					array[colmax - 1] = new DataGridViewCheckBoxCell();
					uint count = component3.count;
					array[0].Value = count.ToString();
					array[1].Value = component3.part_nr;
					if (component3._f1344_ != null)
					{
						array[2].Value = component3._f1344_;
					}
					if (component3.designation != null)
					{
						array[3].Value = component3.designation;
					}
					if (component3.attribs != null)
					{
						foreach (GalriVia.FTComponent.ComponentAttribute ftcomponentAttribute in component3.attribs)
						{
							string key3 = ftcomponentAttribute.id != null ? ftcomponentAttribute.id : ftcomponentAttribute.name;
							if (dictionary.ContainsKey(key3))
							{
								int key4 = dictionary[key3];
								array[key4].Value = ftcomponentAttribute.value;
							}
						}
					}
					if (component3._f14cd_ != null)
					{
						foreach (GalriVia.FTComponent.ComponentAttribute ftcomponentAttribute2 in component3._f14cd_)
						{
							string key5 = ftcomponentAttribute2.id != null ? ftcomponentAttribute2.id : ftcomponentAttribute2.name;
							if (dictionary.ContainsKey(key5))
							{
								int key6 = dictionary[key5];
								array[key6].Value = ftcomponentAttribute2.value;
							}
						}
					}
					// Only the first row of each cluster starts ticked. Example: a component with
					// two _f14c5_ entries gives three highlighted rows, ticked true, false, false.
					array[colmax - 1].Value = newcluster;
					newcluster = false;
					row.Cells.AddRange(array);
					list2.Add(row);
				}
			}
			gridItems.Rows.AddRange(list2.ToArray());
			isFilling = false;
		}

		void buttonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				// The grid holds just the single designer column until FillGrid has run, and then
				// there is no tick column to set.
				if (gridItems.ColumnCount > 1)
				{
					foreach (DataGridViewRow row in gridItems.Rows)
					{
						DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[gridItems.ColumnCount - 1];
						bool flag = true;
						if (row.Tag != null && row.Tag is _c86_._s8_)
						{
							_c86_._s8_ key = (_c86_._s8_)row.Tag;
							// A later member of a multi-row cluster is set unticked, so select-all
							// ticks every single-row component and the first row of each cluster.
							if (Clusters.ContainsKey(key) && Clusters[key].Count > 1 && !Clusters[key][0].Equals(key))
							{
								flag = false;
							}
						}
						cell.Value = flag;
					}
				}
			}
			catch
			{
			}
		}

		void buttonInvertSelection_Click(object sender, EventArgs e)
		{
			try
			{
				if (gridItems.ColumnCount > 1)
				{
					foreach (DataGridViewRow row in gridItems.Rows)
					{
						DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[gridItems.ColumnCount - 1];
						// Each row is flipped, then later cluster members are forced unticked.
						// Inverting therefore never leaves two members of one cluster ticked, but
						// a cluster whose first row was ticked ends with none.
						bool flag = !(bool)cell.Value;
						if (row.Tag != null && row.Tag is _c86_._s8_)
						{
							_c86_._s8_ key = (_c86_._s8_)row.Tag;
							if (Clusters.ContainsKey(key) && Clusters[key].Count > 1 && !Clusters[key][0].Equals(key))
							{
								flag = false;
							}
						}
						cell.Value = flag;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Cancels the default title-bar help handling and sends it to the same handler as the help
		/// button.
		/// </summary>
		void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			buttonHelp_Click(sender, new System.EventArgs());
		}

		void buttonHelp_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The button's DialogResult closes the dialog with OK; before that, this stores the window
		/// state and bounds for the next opening and collects the ticked components.
		/// </summary>
		void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (options != null)
				{
					options._f116f_ = WindowState == FormWindowState.Maximized;
					options._f1170_ = WindowState == FormWindowState.Minimized;
					options._f116d_ = Location;
					options._f116e_ = Size;
				}
				foreach (DataGridViewRow row in gridItems.Rows)
				{
					// A row counts only when its Tag is a component and its tick cell holds true.
					if (row.Tag != null && row.Tag is _c86_._s8_ && (bool)row.Cells[gridItems.ColumnCount - 1].Value)
					{
						_c86_._s8_ item = (_c86_._s8_)row.Tag;
						SelectedItems.Add(item);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clicking the tick cell of a clustered row unticks every other member of that cluster,
		/// found by matching row tags, so cluster members behave like one choice among several. The
		/// clicked row's own value is left to the grid.
		/// </summary>
		void gridItems_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				int rowIndex = e.RowIndex;
				int columnIndex = e.ColumnIndex;
				// Header clicks report index -1 and are ignored, as are clicks outside the last
				// column.
				if (rowIndex < 0 || columnIndex < 0 || columnIndex != gridItems.ColumnCount - 1) return;
				DataGridViewRow row = gridItems.Rows[rowIndex];
				if (row.Cells[columnIndex] is DataGridViewCheckBoxCell && row.Tag != null && row.Tag is _c86_._s8_)
				{
					_c86_._s8_ key = (_c86_._s8_)row.Tag;
					if (Clusters.ContainsKey(key) && Clusters[key].Count > 1)
					{
						foreach (DataGridViewRow row2 in gridItems.Rows)
						{
							foreach (_c86_._s8_ item in Clusters[key])
							{
								if (!item.Equals(key) && item.Equals(row2.Tag))
								{
									row2.Cells[gridItems.ColumnCount - 1].Value = false;
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gridItems = new DataGridView();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.buttonHelp = new Button();
			this.buttonInvertSelection = new Button();
			this.buttonSelectAll = new Button();
			this.ButtonCancel = new Button();
			this.ButtonOK = new Button();
			((ISupportInitialize)this.gridItems).BeginInit();
			this.SuspendLayout();
			// 
			// gridItems
			// 
			this.gridItems.AllowUserToAddRows = false;
			this.gridItems.AllowUserToDeleteRows = false;
			this.gridItems.AllowUserToOrderColumns = true;
			this.gridItems.AllowUserToResizeRows = false;
			this.gridItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gridItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.gridItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridItems.Columns.AddRange(new DataGridViewColumn[] { this.Column2 });
			this.gridItems.Location = new Point(12, 41);
			this.gridItems.MinimumSize = new Size(100, 50);
			this.gridItems.MultiSelect = false;
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.gridItems.ShowEditingIcon = false;
			this.gridItems.Size = new Size(760, 380);
			this.gridItems.TabIndex = 7;
			this.gridItems.CellClick += new DataGridViewCellEventHandler(this.gridItems_CellClick);
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Column2";
			this.Column2.Name = "Column2";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonHelp.Location = new Point(697, 427);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new Size(75, 23);
			this.buttonHelp.TabIndex = 29;
			this.buttonHelp.Text = "~ButtonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			// 
			// buttonInvertSelection
			// 
			this.buttonInvertSelection.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonInvertSelection.Location = new Point(629, 12);
			this.buttonInvertSelection.Name = "buttonInvertSelection";
			this.buttonInvertSelection.Size = new Size(143, 23);
			this.buttonInvertSelection.TabIndex = 26;
			this.buttonInvertSelection.Text = "~ButtonInvertSelection";
			this.buttonInvertSelection.UseVisualStyleBackColor = true;
			this.buttonInvertSelection.Click += new EventHandler(this.buttonInvertSelection_Click);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonSelectAll.Location = new Point(480, 12);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new Size(143, 23);
			this.buttonSelectAll.TabIndex = 25;
			this.buttonSelectAll.Text = "~ButtonSelectAll";
			this.buttonSelectAll.UseVisualStyleBackColor = true;
			this.buttonSelectAll.Click += new EventHandler(this.buttonSelectAll_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.ButtonCancel.DialogResult = DialogResult.Cancel;
			this.ButtonCancel.Location = new Point(616, 427);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new Size(75, 23);
			this.ButtonCancel.TabIndex = 28;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.ButtonOK.DialogResult = DialogResult.OK;
			this.ButtonOK.Location = new Point(535, 427);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new Size(75, 23);
			this.ButtonOK.TabIndex = 27;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
			// 
			// _c77_
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new Size(784, 462);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonInvertSelection);
			this.Controls.Add(this.buttonSelectAll);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.gridItems);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(600, 300);
			this.Name = "_c77_";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "~TitleInsertProductsFromList";
			this.Load += new EventHandler(this.InsertProductsFromListForm_Load);
			((ISupportInitialize)this.gridItems).EndInit();
			this.ResumeLayout(false);
		}
	}
}
