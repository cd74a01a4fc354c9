/*
 * Shows each EnumVariant as a grid row, a read-only description beside a drop-down of its values,
 * and keeps the variant's initial_cell equal to the index picked. The list is kept by reference,
 * so picks change the caller's EnumVariant objects and GetValue reads them back. Dirty combo cells
 * are committed at once, so the change handler updates initial_cell and calls the preview delegate
 * as soon as a value is chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan {
    //**********************************************************************************
    public class EnumVariantsGrid : UserControl {
        public delegate void PreviewUpdateDelegate();
        PreviewUpdateDelegate PreviewUpdate;

        List<EnumVariant> Variants;
        public class EnumVariant {
            public string description;
            public string[] values;
            public int initial_cell;
        }

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn DescriptionColumn;
        private DataGridViewComboBoxColumn ValueColumn;

        /// <summary>
        /// Returns -1 when the list is null or the index is past its end; a negative index throws
        /// inside the list and the catch also yields -1.
        /// </summary>
        public int GetValue(int variant_num) {
            try {
                if (Variants != null && variant_num < Variants.Count) return Variants[variant_num].initial_cell;
            }
            catch { }
            return -1;
        }


        //! /
        public EnumVariantsGrid(List<EnumVariant> variants, PreviewUpdateDelegate pv)
        {
            InitializeComponent();
            // translate manually
            SharedResources.TransProg(dataGridView1.Columns);

            Variants = variants;
            PreviewUpdate = pv;
            // initial_cell must index into values or the constructor throws. Rows follow list
            // order, which lets the change handler use the row index as the variant index.
            foreach (EnumVariant ev in variants)
            {
                DataGridViewTextBoxCell cell_descr = new DataGridViewTextBoxCell();
                cell_descr.Value = ev.description;
                DataGridViewComboBoxCell cell_combo = new DataGridViewComboBoxCell();
                cell_combo.Items.AddRange((object[])ev.values);
                cell_combo.Value = ev.values[ev.initial_cell];
                DataGridViewRow row = new DataGridViewRow();
                row.Cells.Add(cell_descr);
                row.Cells.Add(cell_combo);
                dataGridView1.Rows.Add(row);
            }
        }

        //!  dataGridView1_CellValueChanged
		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try {
				if (e.RowIndex >= 0 && e.ColumnIndex == 1) { // only looking at 2'd column
					// get the string in that cell
					string str = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
					for (int i = 0; i < Variants[e.RowIndex].values.Length; i++) { // this is pretty inefficient because we loop no matter what, but the data will be short so shouldn't matter
						// and the string representations match the row:
						string val = Variants[e.RowIndex].values[i];
						// The first equal entry wins: with values {"Off","On","On"}, picking "On"
						// stores 1; with no match initial_cell is kept.
						if (val == str) {
							Variants[e.RowIndex].initial_cell = i;
							break;
						}
					}
				}
				if (PreviewUpdate != null) PreviewUpdate();
			} catch { }
		} // dataGridView1_CellValueChanged


		private void dataGridViewEnums_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try {
				// Opens the list of an active combo editor at once, so one click shows the
				// choices.
				DataGridViewComboBoxEditingControl control = dataGridView1.EditingControl as DataGridViewComboBoxEditingControl;
				if (control != null) control.DroppedDown = true;
			} catch { }
		}

        //!  dataGridView1_CurrentCellDirtyStateChanged
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
            {
                // Without this commit a pick would only reach CellValueChanged when the cell loses
                // focus.
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        } //  dataGridView1_CurrentCellDirtyStateChanged

		//! /
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		//! /
		private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DescriptionColumn,
            this.ValueColumn});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(549, 296);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEnums_CellClick);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.HeaderText = "~LabelDescription";
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.ReadOnly = true;
            // 
            // ValueColumn
            // 
            this.ValueColumn.HeaderText = "~ColumnHeaderValue";
            this.ValueColumn.MaxDropDownItems = 16;
            this.ValueColumn.Name = "ValueColumn";
            // 
            // EnumVariantsGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "EnumVariantsGrid";
            this.Size = new System.Drawing.Size(549, 296);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
