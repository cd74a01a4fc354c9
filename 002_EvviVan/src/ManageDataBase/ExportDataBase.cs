/*
 * Builds delimited export text from a DataTable in a dialog with a live preview. The constructor
 * takes the table, the column whose values act as sort keys, and the sort direction. On Load,
 * defaults are set with events muted, one grid row is made per table column, and updatePreview
 * builds the lines. Each option handler and the row-move scroll bar rebuild the preview, which
 * also fills ExportText. Clicking OK parses the chosen code page into encoding. Grid row order
 * sets the output column order, and each row's first-cell Tag keeps the table column index it
 * stands for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalriVia;

namespace ManageDataBase {
   public class ExportDataBase : Form {
      /// <summary>
      /// Set while controls are changed in code so their change handlers return at once instead of
      /// rebuilding the preview on every step.
      /// </summary>
      private bool ignoreEvents = false;
      private DataTable table;
      /// <summary>
      /// Result read by the caller: the same lines the preview shows, or null until a preview has
      /// been built.
      /// </summary>
      public string[] ExportText = null;
      private bool isTransTable = false;
      /// <summary>
      /// Zero leaves rows in table order, a negative value sorts them descending, and a positive
      /// value sorts them ascending.
      /// </summary>
      private int sortByColumn = 0;
      private IContainer components;
      public Button buttonHelp;
      public Button ButtonCancel;
      public Button ButtonOK;
      private GroupBox groupBoxEncoding;
      private ComboBox comboBoxEncoding;
      private GroupBox groupBoxTextIdentificator;
      private RadioButton radioButtonNoQuote;
      private RadioButton radioButtonSingleQuote;
      private RadioButton radioButtonDoubleQuote;
      private GroupBox groupBox1;
      private TextBox textBoxOtherDelimiter;
      private RadioButton radioButtonDelimiterComma;
      private RadioButton radioButtonDelimiterOther;
      private RadioButton radioButtonDelimiterSemicolon;
      private RadioButton radioButtonDelimiterTab;
      private CheckBox checkBoxExportColumnHeaders;
      private GroupBox groupBoxPreview;
      private TextBox textBoxPreview;
      private GroupBox groupBoxColumnSelection;
      private Button buttonInvertSelection;
      private Button buttonSelectAll;
      private DataGridView dataGridView;
      private DataGridViewTextBoxColumn Column;
      private DataGridViewCheckBoxColumn DoExportAttrib;
      private VScrollBar vScrollBar;
      /// <summary>
      /// Read by the caller after OK; comboBoxEncoding_SelectedIndexChanged sets it when ButtonOK
      /// is clicked.
      /// </summary>
      public Encoding encoding = Encoding.Default;
      /// <summary>
      /// Index of the table column whose cell values become the sort keys; -1 matches no column.
      /// </summary>
      private int skipedColumn = -1;

      /// <summary>
      /// s_index fills skipedColumn, and sort_column fills sortByColumn (sign gives the direction).
      /// </summary>
      public ExportDataBase(DataTable data_table, int s_index, int sort_column, bool is_trans_table) {
         InitializeComponent();

         table = data_table;
         skipedColumn = s_index;
         sortByColumn = sort_column;
         isTransTable = is_trans_table;

         if (isTransTable) {
            Text = SharedResources.TransProg("~LabelTranslationTable");
            dataGridView.Columns["DoExportAttrib"].HeaderText = "~OptionDoExportLanguage";
         } else
            Text = "~LabelProductDataBase";
         SharedResources.TranslateControls(this);
         SharedResources.ReplaceHelpButton(this, buttonHelp, new CancelEventHandler(helpEvent));
         SharedResources.TransProg(dataGridView.Columns);
         // Appended only after TranslateControls has run on the form.
         radioButtonDoubleQuote.Text += " (\")";
         radioButtonSingleQuote.Text += " (')";
      }

      /// <summary>
      /// Adds one checked grid row per table column, in table order, labelled with the translated
      /// caption. Any exception leaves the grid partly filled.
      /// </summary>
      private void loadTableContent() {
         dataGridView.Rows.Clear();
         try {
            foreach (DataColumn caption in table.Columns) {
               string row_name = SharedResources.TransProg(caption.Caption);
               dataGridView.Rows.Add(new object[] { row_name, true });
            }
            int row_index = 0;
            // Cells[0].Tag holds the original column index and travels with the row when rows are
            // reordered, so updatePreview can map display order back to table columns.
            foreach (DataGridViewRow row in dataGridView.Rows) row.Cells[0].Tag = row_index++;
         } catch { }
      }

      /// <summary>
      /// Rebuilds the export lines from the current options. For example, with columns A,B,C, B
      /// unchecked, ';' and double quotes, a row 1,x,2 becomes "1";"2". Any exception leaves the
      /// previous preview and ExportText unchanged.
      /// </summary>
      private void updatePreview() {
         var delimiter = ';';
         // Semicolon is the fallback, including when "other" is chosen but its box is empty.
         if (radioButtonDelimiterTab.Checked) delimiter = '\t';
         else if (radioButtonDelimiterComma.Checked) delimiter = ',';
         else if (radioButtonDelimiterOther.Checked && textBoxOtherDelimiter.Text.Length == 1 && textBoxOtherDelimiter.Text.Length > 0) delimiter = textBoxOtherDelimiter.Text[0];

         // The NUL char marks "no quote character"; values are otherwise written as their ToString
         // text with no escaping.
         var textDelimiter = '\x0';
         if (radioButtonDoubleQuote.Checked) textDelimiter = '"';
         else if (radioButtonSingleQuote.Checked) textDelimiter = '\'';

         try {
            bool[] skip_column = null;
            // Indexed by table column index rather than by grid position, so it stays right after
            // rows are moved.
            skip_column = new bool[table.Columns.Count];
            int row_index = 0;
            foreach (DataGridViewRow row in dataGridView.Rows) {
               DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[1];
               skip_column[(int)dataGridView.Rows[row_index].Cells[0].Tag] = !(bool)cell.Value;
               row_index++;
            }

            List<string> exprot_text = new List<string>(table.Rows.Count + 1);

            if (checkBoxExportColumnHeaders.Checked) {
               StringBuilder row_head = new StringBuilder();
               for (int i = 0; i < table.Columns.Count; i++) {
                  // Walks grid rows in display order, so moved rows change the header order.
                  int index = (int)dataGridView.Rows[i].Cells[0].Tag;
                  if (!skip_column[index]) {
                     if (textDelimiter != '\x0') row_head.Append(textDelimiter);
                     row_head.Append(SharedResources.TransProg(table.Columns[index].Caption));
                     if (textDelimiter != '\x0') row_head.Append(textDelimiter);
                     row_head.Append(delimiter);
                  }
               }
               if (row_head.Length > 0) {
                  // Drops the trailing delimiter left after the last column.
                  row_head.Remove(row_head.Length - 1, 1);
                  exprot_text.Add(row_head.ToString());
               }
            }

            List<string> selected_columns = new List<string>();
            foreach (DataRow row in table.Rows) {
               StringBuilder row_text = new StringBuilder();
               for (int i = 0; i < row.ItemArray.Length; i++) {
                  int index = (int)dataGridView.Rows[i].Cells[0].Tag;
                  // The sort key is collected before the skip check, so the key column need not be
                  // exported itself.
                  if (index == skipedColumn) selected_columns.Add(row.ItemArray[index].ToString());
                  if (skip_column[index]) continue;
                  if (textDelimiter != '\x0') row_text.Append(textDelimiter);
                  row_text.Append(row.ItemArray[index].ToString());
                  if (textDelimiter != '\x0') row_text.Append(textDelimiter);
                  row_text.Append(delimiter);
               }
               // A row with every column unchecked yields no line.
               if (row_text.Length > 0) {
                  row_text.Remove(row_text.Length - 1, 1);
                  exprot_text.Add(row_text.ToString());
               }
            }

            // The data lines are the last selected_columns.Count entries. Each is sorted by its
            // key with Array.Sort, and the header line is put back in front when one exists.
            if (sortByColumn != 0) {
               string[] sorted_rows = new string[selected_columns.Count];
               exprot_text.CopyTo(exprot_text.Count - selected_columns.Count, sorted_rows, 0, selected_columns.Count);
               string _last_header = exprot_text[0];
               try {
                  // Sorts keys and lines as a pair; a comparer failure is ignored and leaves the
                  // lines as they were.
                  Array.Sort(selected_columns.ToArray(), sorted_rows, new MyIsEqual(sortByColumn < 0, false));
               } catch { }
               if (exprot_text.Count > selected_columns.Count) {
                  exprot_text.Clear();
                  exprot_text.Add(_last_header);
               } else {
                  exprot_text.Clear();
               }
               exprot_text.AddRange(sorted_rows);
            }
            textBoxPreview.Lines = ExportText = exprot_text.ToArray();
         } catch { }
      }

      /// <summary>
      /// String comparer for the row sort. Descending swaps the arguments. With numeric sorting on,
      /// both strings pass through PadNumbersForSort before the culture-aware String.Compare.
      /// </summary>
      public class MyIsEqual : IComparer<string> {
         bool d, sort_numeric;
         public MyIsEqual(bool descending, bool sort_numeric_values) {
            d = descending;
            sort_numeric = sort_numeric_values;
         }
         public int Compare(string x, string y) {
            if (sort_numeric) {
               x = GalriVia.FTConvert.PadNumbersForSort(x);
               y = GalriVia.FTConvert.PadNumbersForSort(y);
            }
            if (d) return String.Compare(y, x);
            return String.Compare(x, y);
         }
      }

      /// <summary>
      /// Sets defaults with events muted, so the grid is filled and the preview built exactly once.
      /// The encoding list shows "codepage name" entries, preselecting the system default code page
      /// or else the first entry.
      /// </summary>
      private void ExportDataBase_Load(object sender, EventArgs e) {
         ignoreEvents = true;
         radioButtonDelimiterSemicolon.Checked = true;
         radioButtonNoQuote.Checked = true;
         checkBoxExportColumnHeaders.Checked = true;
         string sel_encoding = null;
         foreach (EncodingInfo ei in Encoding.GetEncodings()) {
            comboBoxEncoding.Items.Add(ei.CodePage + " " + ei.DisplayName);
            if (Encoding.Default.CodePage == ei.CodePage) sel_encoding = ei.CodePage + " " + ei.DisplayName;
         }
         if (sel_encoding != null) comboBoxEncoding.SelectedItem = sel_encoding;
         else comboBoxEncoding.SelectedIndex = 0;
         loadTableContent();
         updatePreview();
         ignoreEvents = false;
      }

      /// <summary>
      /// Flips the stored Value directly so updatePreview, which reads Value, sees the new state
      /// immediately.
      /// </summary>
      private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
         if (ignoreEvents) return;
         try {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0) {
               DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dataGridView.Rows[e.RowIndex].Cells[1];
               check.Value = !(bool)check.Value;
               updatePreview();
            }
         } catch { }
      }

      /// <summary>
      /// Events stay muted during the loop so the preview is rebuilt once at the end.
      /// </summary>
      private void buttonSelectAll_Click(object sender, EventArgs e) {
         if (ignoreEvents) return;
         ignoreEvents = true;
         int i = 0;
         foreach (DataGridViewRow row in dataGridView.Rows) {
            DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)row.Cells[1];
            check.Value = true;
            i++;
         }
         ignoreEvents = false;
         updatePreview();
      }

      private void buttonInvertSelection_Click(object sender, EventArgs e) {
         if (ignoreEvents) return;
         ignoreEvents = true;
         int i = 0;
         foreach (DataGridViewRow row in dataGridView.Rows) {
            DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)row.Cells[1];
            check.Value = !(bool)check.Value;
            i++;
         }
         ignoreEvents = false;
         updatePreview();
      }

      private void textBoxOtherDelimiter_TextChanged(object sender, EventArgs e) {
         if (ignoreEvents) return;
         updatePreview();
      }

      /// <summary>
      /// CheckedChanged fires for both the button being cleared and the one being set. Only the set
      /// one rebuilds the preview.
      /// </summary>
      private void radioButtonSelected(object sender, EventArgs e) {
         if (ignoreEvents) return;
         RadioButton rb = (RadioButton)sender;
         if (rb.Checked) updatePreview();
      }

      private void checkBoxExportColumnHeaders_CheckedChanged(object sender, EventArgs e) {
         if (ignoreEvents) return;
         updatePreview();
      }

      private void radioButtonCheckedChanged(object sender, EventArgs e) {
         if (ignoreEvents) return;
         RadioButton rb = (RadioButton)sender;
         if (rb.Checked) updatePreview();
      }

      /// <summary>
      /// Uses the scroll bar's arrows to move selected grid rows, and so output columns, one step.
      /// Rows get temporary row.Tag keys of index*10. The row next to each selected block gets a
      /// key one past the block's edge, then all rows are re-sorted by these keys. Down example:
      /// row 1 selected, tags 0,10,20,30. Row 2 gets 9, giving order 0,2,1,3.
      /// </summary>
      private void vScrollBar_Scroll(object sender, ScrollEventArgs e) {
         int change = 0;
         if (e.Type == ScrollEventType.SmallIncrement || e.Type == ScrollEventType.LargeIncrement) change = -1; else if (e.Type == ScrollEventType.SmallDecrement || e.Type == ScrollEventType.LargeDecrement) change = 1;
         if (change != 0 && dataGridView.SelectedRows.Count > 0) {
            int row_index = 0;
            foreach (DataGridViewRow row in dataGridView.Rows) {
               row.Tag = row_index * 10;
               row_index++;
            }
            int last_index = -1;
            if (change < 0) {
               // Top-down: the first unselected row below a block takes the block's first key
               // minus one, jumping above it, so the block moves down.
               foreach (DataGridViewRow row in dataGridView.Rows) if (row.Selected) {
                     if (last_index < 0) last_index = (int)row.Tag;
                  } else if (last_index >= 0) {
                     row.Tag = last_index - 1;
                     last_index = -1;
                  }
            } else {
               int max = dataGridView.Rows.Count - 1;
               // Bottom-up: the first unselected row above a block takes the block's last key plus
               // one, dropping below it, so the block moves up.
               for (int i = max; i >= 0; i--) {
                  DataGridViewRow row = dataGridView.Rows[i];
                  if (row.Selected) {
                     if (last_index < 0) last_index = (int)row.Tag;
                  } else if (last_index >= 0) {
                     row.Tag = last_index + 1;
                     last_index = -1;
                  }
               }
            }
            // Rows are removed and re-added in sorted order; selection and current cell are saved
            // first and restored after, since clearing drops them.
            DataGridViewRow[] r = new DataGridViewRow[dataGridView.Rows.Count];
            dataGridView.Rows.CopyTo(r, 0);
            DataGridViewRow[] selected = null;
            if (dataGridView.SelectedRows.Count > 0) {
               selected = new DataGridViewRow[dataGridView.SelectedRows.Count];
               dataGridView.SelectedRows.CopyTo(selected, 0);
            }
            Array.Sort(r, new MyRCompare());
            DataGridViewCell cur = dataGridView.CurrentCell;
            dataGridView.Rows.Clear();
            dataGridView.Rows.AddRange(r);
            dataGridView.ClearSelection();
            dataGridView.CurrentCell = cur;
            if (selected != null) {
               foreach (DataGridViewRow row in selected) row.Selected = true;
            }
            updatePreview();
         }
      }

      private void buttonHelp_Click(object sender, EventArgs e) {
         if (isTransTable) {
            SharedResources.OpenHelp(this, "dlg-export-translation-table");
            return;
         }
         SharedResources.OpenHelp(this, "dlg-export-product-db");
      }

      /// <summary>
      /// Cancels the default help handling and opens the same topic as the Help button.
      /// </summary>
      private void helpEvent(object sender, CancelEventArgs e) {
         e.Cancel = true;
         buttonHelp_Click(sender, new EventArgs());
      }

      /// <summary>
      /// Orders rows by the temporary integer row.Tag keys set in vScrollBar_Scroll.
      /// </summary>
      public class MyRCompare : IComparer<DataGridViewRow> {
         public int Compare(DataGridViewRow x, DataGridViewRow y) {
            return (int)x.Tag - (int)y.Tag;
         }
      }

      /// <summary>
      /// Takes the code page number before the first space of the entry text. Any parse or lookup
      /// failure falls back to Encoding.Default.
      /// </summary>
      private void comboBoxEncoding_SelectedIndexChanged(object sender, EventArgs e) {
         try {
            string enc = comboBoxEncoding.Text;
            int index = int.Parse(enc.Split(' ')[0]);
            encoding = Encoding.GetEncoding(index);
         } catch {
            encoding = Encoding.Default;
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) components.Dispose();
         base.Dispose(disposing);
      }

      /// <summary>
      /// Wires ButtonOK to the encoding parser and gives the two radio groups their own handlers.
      /// It also limits the other-delimiter box to one character and sets the scroll bar's large
      /// step to 1.
      /// </summary>
      private void InitializeComponent() {
         buttonHelp = new Button();
         ButtonCancel = new Button();
         ButtonOK = new Button();
         groupBoxEncoding = new GroupBox();
         comboBoxEncoding = new ComboBox();
         groupBoxTextIdentificator = new GroupBox();
         radioButtonNoQuote = new RadioButton();
         radioButtonSingleQuote = new RadioButton();
         radioButtonDoubleQuote = new RadioButton();
         groupBox1 = new GroupBox();
         textBoxOtherDelimiter = new TextBox();
         radioButtonDelimiterComma = new RadioButton();
         radioButtonDelimiterOther = new RadioButton();
         radioButtonDelimiterSemicolon = new RadioButton();
         radioButtonDelimiterTab = new RadioButton();
         checkBoxExportColumnHeaders = new CheckBox();
         groupBoxPreview = new GroupBox();
         textBoxPreview = new TextBox();
         groupBoxColumnSelection = new GroupBox();
         vScrollBar = new VScrollBar();
         buttonInvertSelection = new Button();
         buttonSelectAll = new Button();
         dataGridView = new DataGridView();
         Column = new DataGridViewTextBoxColumn();
         DoExportAttrib = new DataGridViewCheckBoxColumn();
         groupBoxEncoding.SuspendLayout();
         groupBoxTextIdentificator.SuspendLayout();
         groupBox1.SuspendLayout();
         groupBoxPreview.SuspendLayout();
         groupBoxColumnSelection.SuspendLayout();
         ((ISupportInitialize)dataGridView).BeginInit();
         SuspendLayout();
         // buttonHelp
         buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buttonHelp.Location = new Point(555, 512);
         buttonHelp.Name = "buttonHelp";
         buttonHelp.Size = new Size(75, 23);
         buttonHelp.TabIndex = 13;
         buttonHelp.Text = "~ButtonHelp";
         buttonHelp.UseVisualStyleBackColor = true;
         buttonHelp.Click += new EventHandler(buttonHelp_Click);
         // ButtonCancel
         ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         ButtonCancel.DialogResult = DialogResult.Cancel;
         ButtonCancel.Location = new Point(474, 512);
         ButtonCancel.Name = "ButtonCancel";
         ButtonCancel.Size = new Size(75, 23);
         ButtonCancel.TabIndex = 12;
         ButtonCancel.Text = "~ButtonCancel";
         ButtonCancel.UseVisualStyleBackColor = true;
         // ButtonOK
         ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         ButtonOK.DialogResult = DialogResult.OK;
         ButtonOK.Location = new Point(393, 512);
         ButtonOK.Name = "ButtonOK";
         ButtonOK.Size = new Size(75, 23);
         ButtonOK.TabIndex = 11;
         ButtonOK.Text = "~ButtonOK";
         ButtonOK.UseVisualStyleBackColor = true;
         ButtonOK.Click += new EventHandler(comboBoxEncoding_SelectedIndexChanged);
         // groupBoxEncoding
         groupBoxEncoding.Controls.Add(comboBoxEncoding);
         groupBoxEncoding.Location = new Point(12, 261);
         groupBoxEncoding.Name = "groupBoxEncoding";
         groupBoxEncoding.Size = new Size(234, 52);
         groupBoxEncoding.TabIndex = 16;
         groupBoxEncoding.TabStop = false;
         groupBoxEncoding.Text = "~LabelCharacterCode";
         // comboBoxEncoding
         comboBoxEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
         comboBoxEncoding.FormattingEnabled = true;
         comboBoxEncoding.Location = new Point(6, 19);
         comboBoxEncoding.Name = "comboBoxEncoding";
         comboBoxEncoding.Size = new Size(222, 21);
         comboBoxEncoding.TabIndex = 0;
         // groupBoxTextIdentificator
         groupBoxTextIdentificator.Controls.Add(radioButtonNoQuote);
         groupBoxTextIdentificator.Controls.Add(radioButtonSingleQuote);
         groupBoxTextIdentificator.Controls.Add(radioButtonDoubleQuote);
         groupBoxTextIdentificator.Location = new Point(12, 163);
         groupBoxTextIdentificator.Name = "groupBoxTextIdentificator";
         groupBoxTextIdentificator.Size = new Size(234, 92);
         groupBoxTextIdentificator.TabIndex = 15;
         groupBoxTextIdentificator.TabStop = false;
         groupBoxTextIdentificator.Text = "~LabelTextIdentificator";
         // radioButtonNoQuote
         radioButtonNoQuote.AutoSize = true;
         radioButtonNoQuote.Location = new Point(23, 65);
         radioButtonNoQuote.Name = "radioButtonNoQuote";
         radioButtonNoQuote.Size = new Size(165, 17);
         radioButtonNoQuote.TabIndex = 2;
         radioButtonNoQuote.TabStop = true;
         radioButtonNoQuote.Text = "~OptionTextIdentificatorNone";
         radioButtonNoQuote.UseVisualStyleBackColor = true;
         radioButtonNoQuote.CheckedChanged += new EventHandler(radioButtonCheckedChanged);
         // radioButtonSingleQuote
         radioButtonSingleQuote.AutoSize = true;
         radioButtonSingleQuote.Location = new Point(23, 42);
         radioButtonSingleQuote.Name = "radioButtonSingleQuote";
         radioButtonSingleQuote.Size = new Size(121, 17);
         radioButtonSingleQuote.TabIndex = 1;
         radioButtonSingleQuote.TabStop = true;
         radioButtonSingleQuote.Text = "~OptionSingleQuote";
         radioButtonSingleQuote.UseVisualStyleBackColor = true;
         radioButtonSingleQuote.CheckedChanged += new EventHandler(radioButtonCheckedChanged);
         // radioButtonDoubleQuote
         radioButtonDoubleQuote.AutoSize = true;
         radioButtonDoubleQuote.Location = new Point(23, 19);
         radioButtonDoubleQuote.Name = "radioButtonDoubleQuote";
         radioButtonDoubleQuote.Size = new Size(126, 17);
         radioButtonDoubleQuote.TabIndex = 0;
         radioButtonDoubleQuote.TabStop = true;
         radioButtonDoubleQuote.Text = "~OptionDoubleQuote";
         radioButtonDoubleQuote.UseVisualStyleBackColor = true;
         radioButtonDoubleQuote.CheckedChanged += new EventHandler(radioButtonCheckedChanged);
         // groupBox1
         groupBox1.Controls.Add(textBoxOtherDelimiter);
         groupBox1.Controls.Add(radioButtonDelimiterComma);
         groupBox1.Controls.Add(radioButtonDelimiterOther);
         groupBox1.Controls.Add(radioButtonDelimiterSemicolon);
         groupBox1.Controls.Add(radioButtonDelimiterTab);
         groupBox1.Location = new Point(12, 12);
         groupBox1.Name = "groupBox1";
         groupBox1.Size = new Size(234, 145);
         groupBox1.TabIndex = 14;
         groupBox1.TabStop = false;
         groupBox1.Text = "~LabelColumnDelimiter";
         // textBoxOtherDelimiter
         textBoxOtherDelimiter.Location = new Point(42, 111);
         textBoxOtherDelimiter.MaxLength = 1;
         textBoxOtherDelimiter.Name = "textBoxOtherDelimiter";
         textBoxOtherDelimiter.Size = new Size(31, 20);
         textBoxOtherDelimiter.TabIndex = 4;
         textBoxOtherDelimiter.TextChanged += new EventHandler(textBoxOtherDelimiter_TextChanged);
         // radioButtonDelimiterComma
         radioButtonDelimiterComma.AutoSize = true;
         radioButtonDelimiterComma.Location = new Point(23, 42);
         radioButtonDelimiterComma.Name = "radioButtonDelimiterComma";
         radioButtonDelimiterComma.Size = new Size(138, 17);
         radioButtonDelimiterComma.TabIndex = 1;
         radioButtonDelimiterComma.TabStop = true;
         radioButtonDelimiterComma.Text = "~OptionDelimiterComma";
         radioButtonDelimiterComma.UseVisualStyleBackColor = true;
         radioButtonDelimiterComma.CheckedChanged += new EventHandler(radioButtonSelected);
         // radioButtonDelimiterOther
         radioButtonDelimiterOther.AutoSize = true;
         radioButtonDelimiterOther.Location = new Point(23, 88);
         radioButtonDelimiterOther.Name = "radioButtonDelimiterOther";
         radioButtonDelimiterOther.Size = new Size(129, 17);
         radioButtonDelimiterOther.TabIndex = 3;
         radioButtonDelimiterOther.TabStop = true;
         radioButtonDelimiterOther.Text = "~OptionDelimiterOther";
         radioButtonDelimiterOther.UseVisualStyleBackColor = true;
         radioButtonDelimiterOther.CheckedChanged += new EventHandler(radioButtonSelected);
         // radioButtonDelimiterSemicolon
         radioButtonDelimiterSemicolon.AutoSize = true;
         radioButtonDelimiterSemicolon.Location = new Point(23, 65);
         radioButtonDelimiterSemicolon.Name = "radioButtonDelimiterSemicolon";
         radioButtonDelimiterSemicolon.Size = new Size(152, 17);
         radioButtonDelimiterSemicolon.TabIndex = 2;
         radioButtonDelimiterSemicolon.TabStop = true;
         radioButtonDelimiterSemicolon.Text = "~OptionDelimiterSemicolon";
         radioButtonDelimiterSemicolon.UseVisualStyleBackColor = true;
         radioButtonDelimiterSemicolon.CheckedChanged += new EventHandler(radioButtonSelected);
         // radioButtonDelimiterTab
         radioButtonDelimiterTab.AutoSize = true;
         radioButtonDelimiterTab.Location = new Point(23, 19);
         radioButtonDelimiterTab.Name = "radioButtonDelimiterTab";
         radioButtonDelimiterTab.Size = new Size(108, 17);
         radioButtonDelimiterTab.TabIndex = 0;
         radioButtonDelimiterTab.TabStop = true;
         radioButtonDelimiterTab.Text = "~OptionTabulator";
         radioButtonDelimiterTab.UseVisualStyleBackColor = true;
         radioButtonDelimiterTab.CheckedChanged += new EventHandler(radioButtonSelected);
         // checkBoxExportColumnHeaders
         checkBoxExportColumnHeaders.AutoSize = true;
         checkBoxExportColumnHeaders.Location = new Point(18, 319);
         checkBoxExportColumnHeaders.Name = "checkBoxExportColumnHeaders";
         checkBoxExportColumnHeaders.Size = new Size(164, 17);
         checkBoxExportColumnHeaders.TabIndex = 18;
         checkBoxExportColumnHeaders.Text = "~OptionExportColumnHeader";
         checkBoxExportColumnHeaders.UseVisualStyleBackColor = true;
         checkBoxExportColumnHeaders.CheckedChanged += new EventHandler(checkBoxExportColumnHeaders_CheckedChanged);
         // groupBoxPreview
         groupBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         groupBoxPreview.Controls.Add(textBoxPreview);
         groupBoxPreview.Location = new Point(12, 345);
         groupBoxPreview.Name = "groupBoxPreview";
         groupBoxPreview.Size = new Size(620, 157);
         groupBoxPreview.TabIndex = 19;
         groupBoxPreview.TabStop = false;
         groupBoxPreview.Text = "~LabelPreview";
         // textBoxPreview
         textBoxPreview.Dock = DockStyle.Fill;
         textBoxPreview.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         textBoxPreview.Location = new Point(3, 16);
         textBoxPreview.Multiline = true;
         textBoxPreview.Name = "textBoxPreview";
         textBoxPreview.ReadOnly = true;
         textBoxPreview.ScrollBars = ScrollBars.Both;
         textBoxPreview.Size = new Size(614, 138);
         textBoxPreview.TabIndex = 0;
         textBoxPreview.WordWrap = false;
         // groupBoxColumnSelection
         groupBoxColumnSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         groupBoxColumnSelection.Controls.Add(vScrollBar);
         groupBoxColumnSelection.Controls.Add(buttonInvertSelection);
         groupBoxColumnSelection.Controls.Add(buttonSelectAll);
         groupBoxColumnSelection.Controls.Add(dataGridView);
         groupBoxColumnSelection.Location = new Point(252, 12);
         groupBoxColumnSelection.Name = "groupBoxColumnSelection";
         groupBoxColumnSelection.Size = new Size(380, 301);
         groupBoxColumnSelection.TabIndex = 20;
         groupBoxColumnSelection.TabStop = false;
         groupBoxColumnSelection.Text = "~LabelColumnSelection";
         // vScrollBar
         vScrollBar.LargeChange = 1;
         vScrollBar.Location = new Point(3, 125);
         vScrollBar.Name = "vScrollBar";
         vScrollBar.Size = new Size(34, 34);
         vScrollBar.TabIndex = 3;
         vScrollBar.Scroll += new ScrollEventHandler(vScrollBar_Scroll);
         // buttonInvertSelection
         buttonInvertSelection.Location = new Point(189, 272);
         buttonInvertSelection.Name = "buttonInvertSelection";
         buttonInvertSelection.Size = new Size(143, 23);
         buttonInvertSelection.TabIndex = 2;
         buttonInvertSelection.Text = "~ButtonInvertSelection";
         buttonInvertSelection.UseVisualStyleBackColor = true;
         buttonInvertSelection.Click += new EventHandler(buttonInvertSelection_Click);
         // buttonSelectAll
         buttonSelectAll.Location = new Point(40, 272);
         buttonSelectAll.Name = "buttonSelectAll";
         buttonSelectAll.Size = new Size(143, 23);
         buttonSelectAll.TabIndex = 1;
         buttonSelectAll.Text = "~ButtonSelectAll";
         buttonSelectAll.UseVisualStyleBackColor = true;
         buttonSelectAll.Click += new EventHandler(buttonSelectAll_Click);
         // dataGridView
         dataGridView.AllowUserToAddRows = false;
         dataGridView.AllowUserToDeleteRows = false;
         dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
         dataGridView.BackgroundColor = SystemColors.Control;
         dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         dataGridView.Columns.AddRange(new DataGridViewColumn[] { Column, DoExportAttrib });
         dataGridView.Location = new Point(40, 16);
         dataGridView.Name = "dataGridView";
         dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
         dataGridView.Size = new Size(337, 250);
         dataGridView.TabIndex = 0;
         dataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
         // Column
         Column.HeaderText = "~LabelColumn";
         Column.Name = "Column";
         Column.ReadOnly = true;
         // DoExportAttrib
         DoExportAttrib.HeaderText = "~OptionDoExportAttribute";
         DoExportAttrib.Name = "DoExportAttrib";
         // ExportDataBase
         AcceptButton = ButtonOK;
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = ButtonCancel;
         ClientSize = new Size(642, 547);
         Controls.Add(groupBoxColumnSelection);
         Controls.Add(groupBoxPreview);
         Controls.Add(checkBoxExportColumnHeaders);
         Controls.Add(groupBoxEncoding);
         Controls.Add(groupBoxTextIdentificator);
         Controls.Add(groupBox1);
         Controls.Add(buttonHelp);
         Controls.Add(ButtonCancel);
         Controls.Add(ButtonOK);
         MinimizeBox = false;
         MinimumSize = new Size(650, 500);
         Name = "ExportDataBase";
         ShowIcon = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterScreen;
         Text = "ExportDataBase";
         Load += new EventHandler(ExportDataBase_Load);
         groupBoxEncoding.ResumeLayout(false);
         groupBoxTextIdentificator.ResumeLayout(false);
         groupBoxTextIdentificator.PerformLayout();
         groupBox1.ResumeLayout(false);
         groupBox1.PerformLayout();
         groupBoxPreview.ResumeLayout(false);
         groupBoxPreview.PerformLayout();
         groupBoxColumnSelection.ResumeLayout(false);
         ((ISupportInitialize)dataGridView).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
