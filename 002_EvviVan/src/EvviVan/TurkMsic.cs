/*
 * Edits the per-channel texts of a component's 32 inputs and 32 outputs, and which circuit page
 * the component relates to. Setup reads the component's properties into the form. It fills the
 * page combo with one CircuitEntry per project circuit, shows only the rows whose
 * "LabelIn"/"LabelOut" property exists, and shrinks each group box to fit. _fec2_ takes the
 * reverse path: it writes the edited texts back under the same keys and copies each into the
 * matching "in"/"out" property when that is a _c199_. Both methods rely on the index-aligned
 * arrays built in the constructor, and both stop silently at the first exception.
 */
namespace EvviVan;

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

public class _c65_: UserControl
{
	/// <summary>
	/// Inputs, Outputs and both label arrays are index-aligned: element x of each belongs to
	/// channel x, so hiding or reading row x touches the same slot in every array.
	/// </summary>
	private TextBox[] Inputs;
	private TextBox[] Outputs;
	private Label[] InputLabels;
	private Label[] OutputLabels;
	private System.ComponentModel.IContainer components;
	private GroupBox groupBoxInputs;
	private TextBox textBoxI8;
	private Label labelI8;
	private TextBox textBoxI0;
	private Label labelI0;
	private Label label1;
	private TextBox textBoxI15;
	private Label labelI15;
	private TextBox textBoxI14;
	private Label labelI14;
	private TextBox textBoxI13;
	private Label labelI13;
	private TextBox textBoxI12;
	private Label labelI12;
	private TextBox textBoxI11;
	private Label labelI11;
	private TextBox textBoxI10;
	private Label labelI10;
	private TextBox textBoxI9;
	private Label labelI9;
	private TextBox textBoxI7;
	private Label labelI7;
	private TextBox textBoxI6;
	private Label labelI6;
	private TextBox textBoxI5;
	private Label labelI5;
	private TextBox textBoxI4;
	private Label labelI4;
	private TextBox textBoxI3;
	private Label labelI3;
	private TextBox textBoxI2;
	private Label labelI2;
	private TextBox textBoxI1;
	private Label labelI1;
	private GroupBox groupBoxOutputs;
	private TextBox textBoxQ15;
	private Label labelQ15;
	private TextBox textBoxQ14;
	private Label labelQ14;
	private TextBox textBoxQ13;
	private Label labelQ13;
	private TextBox textBoxQ12;
	private Label labelQ12;
	private TextBox textBoxQ11;
	private Label labelQ11;
	private TextBox textBoxQ10;
	private Label labelQ10;
	private TextBox textBoxQ9;
	private Label labelQ9;
	private TextBox textBoxQ7;
	private Label labelQ7;
	private TextBox textBoxQ6;
	private Label labelQ6;
	private TextBox textBoxQ5;
	private Label labelQ5;
	private TextBox textBoxQ4;
	private Label labelQ4;
	private TextBox textBoxQ3;
	private Label labelQ3;
	private TextBox textBoxQ2;
	private Label labelQ2;
	private TextBox textBoxQ1;
	private Label labelQ1;
	private TextBox textBoxQ8;
	private Label labelQ8;
	private TextBox textBoxQ0;
	private Label labelQ0;
	private Panel panelScroll;
	private ComboBox comboBoxPages;
	public CheckBox checkBoxOption;
	private TextBox textBoxI31;
	private Label labelI31;
	private TextBox textBoxI30;
	private Label labelI30;
	private TextBox textBoxI29;
	private Label labelI29;
	private TextBox textBoxI28;
	private Label labelI28;
	private TextBox textBoxI27;
	private Label labelI27;
	private TextBox textBoxI26;
	private Label labelI26;
	private TextBox textBoxI25;
	private Label labelI25;
	private TextBox textBoxI23;
	private Label labelI23;
	private TextBox textBoxI22;
	private Label labelI22;
	private TextBox textBoxI21;
	private Label labelI21;
	private TextBox textBoxI20;
	private Label labelI20;
	private TextBox textBoxI19;
	private Label labelI19;
	private TextBox textBoxI18;
	private Label labelI18;
	private TextBox textBoxI17;
	private Label labelI17;
	private TextBox textBoxI24;
	private Label labelI24;
	private TextBox textBoxI16;
	private Label labelI16;
	private TextBox textBoxQ31;
	private Label labelQ31;
	private TextBox textBoxQ30;
	private Label labelQ30;
	private TextBox textBoxQ29;
	private Label labelQ29;
	private TextBox textBoxQ28;
	private Label labelQ28;
	private TextBox textBoxQ27;
	private Label labelQ27;
	private TextBox textBoxQ26;
	private Label labelQ26;
	private TextBox textBoxQ25;
	private Label labelQ25;
	private TextBox textBoxQ23;
	private Label labelQ23;
	private TextBox textBoxQ22;
	private Label labelQ22;
	private TextBox textBoxQ21;
	private Label labelQ21;
	private TextBox textBoxQ20;
	private Label labelQ20;
	private TextBox textBoxQ19;
	private Label labelQ19;
	private TextBox textBoxQ18;
	private Label labelQ18;
	private TextBox textBoxQ17;
	private Label labelQ17;
	private TextBox textBoxQ24;
	private Label labelQ24;
	private TextBox textBoxQ16;
	private Label labelQ16;

	public _c65_()
	{
		// InitializeComponent must run first, because the arrays below copy the control references
		// it creates, and those are null before it runs.
		this.InitializeComponent();
		Inputs = new TextBox[]{ textBoxI0, textBoxI1, textBoxI2, textBoxI3, textBoxI4, textBoxI5, textBoxI6, textBoxI7, textBoxI8, textBoxI9, textBoxI10, textBoxI11, textBoxI12, textBoxI13, textBoxI14, textBoxI15, textBoxI16, textBoxI17, textBoxI18, textBoxI19, textBoxI20, textBoxI21, textBoxI22, textBoxI23, textBoxI24, textBoxI25, textBoxI26, textBoxI27, textBoxI28, textBoxI29, textBoxI30, textBoxI31 };
		Outputs = new TextBox[]{ textBoxQ0, textBoxQ1, textBoxQ2, textBoxQ3, textBoxQ4, textBoxQ5, textBoxQ6, textBoxQ7, textBoxQ8, textBoxQ9, textBoxQ10, textBoxQ11, textBoxQ12, textBoxQ13, textBoxQ14, textBoxQ15, textBoxQ16, textBoxQ17, textBoxQ18, textBoxQ19, textBoxQ20, textBoxQ21, textBoxQ22, textBoxQ23, textBoxQ24, textBoxQ25, textBoxQ26, textBoxQ27, textBoxQ28, textBoxQ29, textBoxQ30, textBoxQ31 };
		this.InputLabels = new Label[]{ this.labelI0, this.labelI1, this.labelI2, this.labelI3, this.labelI4, this.labelI5, this.labelI6, this.labelI7, this.labelI8, this.labelI9, this.labelI10, this.labelI11, this.labelI12, this.labelI13, this.labelI14, this.labelI15, this.labelI16, this.labelI17, this.labelI18, this.labelI19, this.labelI20, this.labelI21, this.labelI22, this.labelI23, this.labelI24, this.labelI25, this.labelI26, this.labelI27, this.labelI28, this.labelI29, this.labelI30, this.labelI31 };
		this.OutputLabels = new Label[]{ this.labelQ0, this.labelQ1, this.labelQ2, this.labelQ3, this.labelQ4, this.labelQ5, this.labelQ6, this.labelQ7, this.labelQ8, this.labelQ9, this.labelQ10, this.labelQ11, this.labelQ12, this.labelQ13, this.labelQ14, this.labelQ15, this.labelQ16, this.labelQ17, this.labelQ18, this.labelQ19, this.labelQ20, this.labelQ21, this.labelQ22, this.labelQ23, this.labelQ24, this.labelQ25, this.labelQ26, this.labelQ27, this.labelQ28, this.labelQ29, this.labelQ30, this.labelQ31 };
	}
	
	public void Setup( FTComponent c, FTProject prj )
	{
		// Because the catch is empty, an exception ends Setup early and leaves the remaining rows
		// and the combo as they were, with nothing reported to the caller.
		try{
			int lastTop = 0;
			if ( c.TemplateComponent )
			{
				this.comboBoxPages.Visible = false;
				this.label1.Visible = false;
				this.checkBoxOption.Visible = false;
			}
			else
			{
				// The stored value is a circuit's RelativeName, and it is matched against the
				// project's circuits below.
				this.comboBoxPages.Text = c._f2633_._f2a22_( "related_grafcet_pages" );
				this.checkBoxOption.Visible = false;
			}
	
			this.comboBoxPages.Items.Clear();
	
			if ( prj != null )
			{
				List<_c65_.CircuitEntry> entries = new List<CircuitEntry>();
				foreach ( FTCircuit circ in prj._f32be_() )
				{
					_c65_.CircuitEntry e = new _c65_.CircuitEntry( circ );
					this.comboBoxPages.Items.Add( e );
					// A circuit is collected only when its RelativeName equals the stored text,
					// while the combo lists it under Name through ToString.
					if ( circ._f211e_ == this.comboBoxPages.Text )
						entries.Add( e );
				}
				// An item is selected only on exactly one match; with no match or with several, no
				// item is selected.
				if ( entries.Count == 1 )
					this.comboBoxPages.SelectedItem = entries[0];
			}
	
			for ( int x = 0; x < this.Inputs.Length; x++ )
			{
				string key = "LabelIn" + x;
				// A key counts as present when _f9bb_ returns non-null. An absent key hides both
				// the box and its label, so only the channels the component defines are shown.
				if ( c._f2633_._f9bb_( key ) != null )
				{
					string value = c._f2633_._f2a22_( key );
					this.Inputs[x].Text = value;
					lastTop = this.Inputs[x].Top;
				}
				else
					this.Inputs[x].Visible = this.InputLabels[x].Visible = false;
			}
			// The height is the last shown row's Top plus the first row's offset and box height.
			// Example: with rows 0 to 3 shown, 97 + 19 + 20 = 136.
			this.groupBoxInputs.Height = lastTop + this.Inputs[0].Top + this.Inputs[0].Height;
	
			lastTop = 0;
			for ( int x = 0; x < this.Outputs.Length; x++ )
			{
				string key = "LabelOut" + x;
				if ( c._f2633_._f9bb_( key ) != null )
				{
					string value = c._f2633_._f2a22_( key );
					this.Outputs[x].Text = value;
					lastTop = this.Inputs[x].Top;
				}
				else
					this.Outputs[x].Visible = this.OutputLabels[x].Visible = false;
			}
			this.groupBoxOutputs.Height = lastTop + this.Inputs[0].Top + this.Inputs[0].Height;
		}
		catch{}
	}
	
	public void _fec2_( FTComponent c )
	{
		try{
			if ( !c.TemplateComponent )
			{
				string pages = this.comboBoxPages.Text;
				// The `is` test already yields false for null, so a null selection falls through
				// to the typed text.
				if ( this.comboBoxPages.SelectedItem != null && this.comboBoxPages.SelectedItem is CircuitEntry)
					pages = ( (CircuitEntry) this.comboBoxPages.SelectedItem).RelativeName;
				c._f2633_._f2a24_( "related_grafcet_pages", pages );
			}
	
			for ( int x = 0; x < this.Inputs.Length; x++ )
			{
				string key = "LabelIn" + x;
				if ( c._f2633_._f9bb_( key ) != null )
				{
					// Only keys that already exist are written, so saving never adds channels the
					// component did not have.
					c._f2633_._f2a24_( key, this.Inputs[x].Text );
					// The "in"+x property gets the new text only when it is a _c199_; a missing
					// property or one of another type is left alone.
					_c166_._c167_._c199_ ti = c._f2633_._f9bb_( "in" + x) as _c166_._c167_._c199_;
					if ( ti != null )
						ti._f2df7_ = this.Inputs[x].Text;
				}
			}
	
			for ( int x = 0; x < this.Outputs.Length; x++ )
			{
				string key = "LabelOut" + x;
				if ( c._f2633_._f9bb_( key ) != null )
				{
					c._f2633_._f2a24_( key, this.Outputs[x].Text );
					_c166_._c167_._c199_ ti = c._f2633_._f9bb_( "out" + x) as _c166_._c167_._c199_;
					if ( ti != null )
						ti._f2df7_ = this.Outputs[x].Text;
				}
			}
		}
		catch{}
	}
	
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if ( disposing && ( this.components != null ) )
			this.components.Dispose();

		base.Dispose( disposing );
	}

/// <summary>
/// Input rows sit 26 pixels apart starting at Top 19. Both group boxes start 858 pixels tall inside
/// a 257-pixel auto-scrolling panel, so the panel scrolls over them until Setup shrinks them.
/// </summary>
private void InitializeComponent()
{
	this.groupBoxInputs = new GroupBox();
	this.textBoxI31 = new TextBox();
	this.labelI31 = new Label();
	this.textBoxI30 = new TextBox();
	this.labelI30 = new Label();
	this.textBoxI29 = new TextBox();
	this.labelI29 = new Label();
	this.textBoxI28 = new TextBox();
	this.labelI28 = new Label();
	this.textBoxI27 = new TextBox();
	this.labelI27 = new Label();
	this.textBoxI26 = new TextBox();
	this.labelI26 = new Label();
	this.textBoxI25 = new TextBox();
	this.labelI25 = new Label();
	this.textBoxI23 = new TextBox();
	this.labelI23 = new Label();
	this.textBoxI22 = new TextBox();
	this.labelI22 = new Label();
	this.textBoxI21 = new TextBox();
	this.labelI21 = new Label();
	this.textBoxI20 = new TextBox();
	this.labelI20 = new Label();
	this.textBoxI19 = new TextBox();
	this.labelI19 = new Label();
	this.textBoxI18 = new TextBox();
	this.labelI18 = new Label();
	this.textBoxI17 = new TextBox();
	this.labelI17 = new Label();
	this.textBoxI24 = new TextBox();
	this.labelI24 = new Label();
	this.textBoxI16 = new TextBox();
	this.labelI16 = new Label();
	this.textBoxI15 = new TextBox();
	this.labelI15 = new Label();
	this.textBoxI14 = new TextBox();
	this.labelI14 = new Label();
	this.textBoxI13 = new TextBox();
	this.labelI13 = new Label();
	this.textBoxI12 = new TextBox();
	this.labelI12 = new Label();
	this.textBoxI11 = new TextBox();
	this.labelI11 = new Label();
	this.textBoxI10 = new TextBox();
	this.labelI10 = new Label();
	this.textBoxI9 = new TextBox();
	this.labelI9 = new Label();
	this.textBoxI7 = new TextBox();
	this.labelI7 = new Label();
	this.textBoxI6 = new TextBox();
	this.labelI6 = new Label();
	this.textBoxI5 = new TextBox();
	this.labelI5 = new Label();
	this.textBoxI4 = new TextBox();
	this.labelI4 = new Label();
	this.textBoxI3 = new TextBox();
	this.labelI3 = new Label();
	this.textBoxI2 = new TextBox();
	this.labelI2 = new Label();
	this.textBoxI1 = new TextBox();
	this.labelI1 = new Label();
	this.textBoxI8 = new TextBox();
	this.labelI8 = new Label();
	this.textBoxI0 = new TextBox();
	this.labelI0 = new Label();
	this.label1 = new Label();
	this.groupBoxOutputs = new GroupBox();
	this.textBoxQ31 = new TextBox();
	this.labelQ31 = new Label();
	this.textBoxQ30 = new TextBox();
	this.labelQ30 = new Label();
	this.textBoxQ29 = new TextBox();
	this.labelQ29 = new Label();
	this.textBoxQ28 = new TextBox();
	this.labelQ28 = new Label();
	this.textBoxQ27 = new TextBox();
	this.labelQ27 = new Label();
	this.textBoxQ26 = new TextBox();
	this.labelQ26 = new Label();
	this.textBoxQ25 = new TextBox();
	this.labelQ25 = new Label();
	this.textBoxQ23 = new TextBox();
	this.labelQ23 = new Label();
	this.textBoxQ22 = new TextBox();
	this.labelQ22 = new Label();
	this.textBoxQ21 = new TextBox();
	this.labelQ21 = new Label();
	this.textBoxQ20 = new TextBox();
	this.labelQ20 = new Label();
	this.textBoxQ19 = new TextBox();
	this.labelQ19 = new Label();
	this.textBoxQ18 = new TextBox();
	this.labelQ18 = new Label();
	this.textBoxQ17 = new TextBox();
	this.labelQ17 = new Label();
	this.textBoxQ24 = new TextBox();
	this.labelQ24 = new Label();
	this.textBoxQ16 = new TextBox();
	this.labelQ16 = new Label();
	this.textBoxQ15 = new TextBox();
	this.labelQ15 = new Label();
	this.textBoxQ14 = new TextBox();
	this.labelQ14 = new Label();
	this.textBoxQ13 = new TextBox();
	this.labelQ13 = new Label();
	this.textBoxQ12 = new TextBox();
	this.labelQ12 = new Label();
	this.textBoxQ11 = new TextBox();
	this.labelQ11 = new Label();
	this.textBoxQ10 = new TextBox();
	this.labelQ10 = new Label();
	this.textBoxQ9 = new TextBox();
	this.labelQ9 = new Label();
	this.textBoxQ7 = new TextBox();
	this.labelQ7 = new Label();
	this.textBoxQ6 = new TextBox();
	this.labelQ6 = new Label();
	this.textBoxQ5 = new TextBox();
	this.labelQ5 = new Label();
	this.textBoxQ4 = new TextBox();
	this.labelQ4 = new Label();
	this.textBoxQ3 = new TextBox();
	this.labelQ3 = new Label();
	this.textBoxQ2 = new TextBox();
	this.labelQ2 = new Label();
	this.textBoxQ1 = new TextBox();
	this.labelQ1 = new Label();
	this.textBoxQ8 = new TextBox();
	this.labelQ8 = new Label();
	this.textBoxQ0 = new TextBox();
	this.labelQ0 = new Label();
	this.panelScroll = new Panel();
	this.comboBoxPages = new ComboBox();
	this.checkBoxOption = new CheckBox();
	this.groupBoxInputs.SuspendLayout();
	this.groupBoxOutputs.SuspendLayout();
	this.panelScroll.SuspendLayout();
	this.SuspendLayout();
	// 
	// groupBoxInputs
	// 
	this.groupBoxInputs.Controls.Add( this.textBoxI31 );
	this.groupBoxInputs.Controls.Add( this.labelI31 );
	this.groupBoxInputs.Controls.Add( this.textBoxI30 );
	this.groupBoxInputs.Controls.Add( this.labelI30 );
	this.groupBoxInputs.Controls.Add( this.textBoxI29 );
	this.groupBoxInputs.Controls.Add( this.labelI29 );
	this.groupBoxInputs.Controls.Add( this.textBoxI28 );
	this.groupBoxInputs.Controls.Add( this.labelI28 );
	this.groupBoxInputs.Controls.Add( this.textBoxI27 );
	this.groupBoxInputs.Controls.Add( this.labelI27 );
	this.groupBoxInputs.Controls.Add( this.textBoxI26 );
	this.groupBoxInputs.Controls.Add( this.labelI26 );
	this.groupBoxInputs.Controls.Add( this.textBoxI25 );
	this.groupBoxInputs.Controls.Add( this.labelI25 );
	this.groupBoxInputs.Controls.Add( this.textBoxI23 );
	this.groupBoxInputs.Controls.Add( this.labelI23 );
	this.groupBoxInputs.Controls.Add( this.textBoxI22 );
	this.groupBoxInputs.Controls.Add( this.labelI22 );
	this.groupBoxInputs.Controls.Add( this.textBoxI21 );
	this.groupBoxInputs.Controls.Add( this.labelI21 );
	this.groupBoxInputs.Controls.Add( this.textBoxI20 );
	this.groupBoxInputs.Controls.Add( this.labelI20 );
	this.groupBoxInputs.Controls.Add( this.textBoxI19 );
	this.groupBoxInputs.Controls.Add( this.labelI19 );
	this.groupBoxInputs.Controls.Add( this.textBoxI18 );
	this.groupBoxInputs.Controls.Add( this.labelI18 );
	this.groupBoxInputs.Controls.Add( this.textBoxI17 );
	this.groupBoxInputs.Controls.Add( this.labelI17 );
	this.groupBoxInputs.Controls.Add( this.textBoxI24 );
	this.groupBoxInputs.Controls.Add( this.labelI24 );
	this.groupBoxInputs.Controls.Add( this.textBoxI16 );
	this.groupBoxInputs.Controls.Add( this.labelI16 );
	this.groupBoxInputs.Controls.Add( this.textBoxI15 );
	this.groupBoxInputs.Controls.Add( this.labelI15 );
	this.groupBoxInputs.Controls.Add( this.textBoxI14 );
	this.groupBoxInputs.Controls.Add( this.labelI14 );
	this.groupBoxInputs.Controls.Add( this.textBoxI13 );
	this.groupBoxInputs.Controls.Add( this.labelI13 );
	this.groupBoxInputs.Controls.Add( this.textBoxI12 );
	this.groupBoxInputs.Controls.Add( this.labelI12 );
	this.groupBoxInputs.Controls.Add( this.textBoxI11 );
	this.groupBoxInputs.Controls.Add( this.labelI11 );
	this.groupBoxInputs.Controls.Add( this.textBoxI10 );
	this.groupBoxInputs.Controls.Add( this.labelI10 );
	this.groupBoxInputs.Controls.Add( this.textBoxI9 );
	this.groupBoxInputs.Controls.Add( this.labelI9 );
	this.groupBoxInputs.Controls.Add( this.textBoxI7 );
	this.groupBoxInputs.Controls.Add( this.labelI7 );
	this.groupBoxInputs.Controls.Add( this.textBoxI6 );
	this.groupBoxInputs.Controls.Add( this.labelI6 );
	this.groupBoxInputs.Controls.Add( this.textBoxI5 );
	this.groupBoxInputs.Controls.Add( this.labelI5 );
	this.groupBoxInputs.Controls.Add( this.textBoxI4 );
	this.groupBoxInputs.Controls.Add( this.labelI4 );
	this.groupBoxInputs.Controls.Add( this.textBoxI3 );
	this.groupBoxInputs.Controls.Add( this.labelI3 );
	this.groupBoxInputs.Controls.Add( this.textBoxI2 );
	this.groupBoxInputs.Controls.Add( this.labelI2 );
	this.groupBoxInputs.Controls.Add( this.textBoxI1 );
	this.groupBoxInputs.Controls.Add( this.labelI1 );
	this.groupBoxInputs.Controls.Add( this.textBoxI8 );
	this.groupBoxInputs.Controls.Add( this.labelI8 );
	this.groupBoxInputs.Controls.Add( this.textBoxI0 );
	this.groupBoxInputs.Controls.Add( this.labelI0 );
	this.groupBoxInputs.Location = new Point( 3, 3 );
	this.groupBoxInputs.Name = "groupBoxInputs";
	this.groupBoxInputs.Size = new Size( 234, 858 );
	this.groupBoxInputs.TabIndex = 0;
	this.groupBoxInputs.TabStop = false;
	this.groupBoxInputs.Text = "~Inputs";
	// 
	// textBoxI31
	// 
	this.textBoxI31.Location = new Point( 34, 823 );
	this.textBoxI31.Name = "textBoxI31";
	this.textBoxI31.Size = new Size( 188, 20 );
	this.textBoxI31.TabIndex = 63;
	// 
	// labelI31
	// 
	this.labelI31.AutoSize = true;
	this.labelI31.Location = new Point( 6, 826 );
	this.labelI31.Name = "labelI31";
	this.labelI31.Size = new Size( 22, 13 );
	this.labelI31.TabIndex = 62;
	this.labelI31.Text = "I31";
	// 
	// textBoxI30
	// 
	this.textBoxI30.Location = new Point( 34, 797 );
	this.textBoxI30.Name = "textBoxI30";
	this.textBoxI30.Size = new Size( 188, 20 );
	this.textBoxI30.TabIndex = 61;
	// 
	// labelI30
	// 
	this.labelI30.AutoSize = true;
	this.labelI30.Location = new Point( 6, 800 );
	this.labelI30.Name = "labelI30";
	this.labelI30.Size = new Size( 22, 13 );
	this.labelI30.TabIndex = 60;
	this.labelI30.Text = "I30";
	// 
	// textBoxI29
	// 
	this.textBoxI29.Location = new Point( 34, 771 );
	this.textBoxI29.Name = "textBoxI29";
	this.textBoxI29.Size = new Size( 188, 20 );
	this.textBoxI29.TabIndex = 59;
	// 
	// labelI29
	// 
	this.labelI29.AutoSize = true;
	this.labelI29.Location = new Point( 6, 774 );
	this.labelI29.Name = "labelI29";
	this.labelI29.Size = new Size( 22, 13 );
	this.labelI29.TabIndex = 58;
	this.labelI29.Text = "I29";
	// 
	// textBoxI28
	// 
	this.textBoxI28.Location = new Point( 34, 745 );
	this.textBoxI28.Name = "textBoxI28";
	this.textBoxI28.Size = new Size( 188, 20 );
	this.textBoxI28.TabIndex = 57;
	// 
	// labelI28
	// 
	this.labelI28.AutoSize = true;
	this.labelI28.Location = new Point( 6, 748 );
	this.labelI28.Name = "labelI28";
	this.labelI28.Size = new Size( 22, 13 );
	this.labelI28.TabIndex = 56;
	this.labelI28.Text = "I28";
	// 
	// textBoxI27
	// 
	this.textBoxI27.Location = new Point( 34, 719 );
	this.textBoxI27.Name = "textBoxI27";
	this.textBoxI27.Size = new Size( 188, 20 );
	this.textBoxI27.TabIndex = 55;
	// 
	// labelI27
	// 
	this.labelI27.AutoSize = true;
	this.labelI27.Location = new Point( 6, 722 );
	this.labelI27.Name = "labelI27";
	this.labelI27.Size = new Size( 22, 13 );
	this.labelI27.TabIndex = 54;
	this.labelI27.Text = "I27";
	// 
	// textBoxI26
	// 
	this.textBoxI26.Location = new Point( 34, 693 );
	this.textBoxI26.Name = "textBoxI26";
	this.textBoxI26.Size = new Size( 188, 20 );
	this.textBoxI26.TabIndex = 53;
	// 
	// labelI26
	// 
	this.labelI26.AutoSize = true;
	this.labelI26.Location = new Point( 6, 696 );
	this.labelI26.Name = "labelI26";
	this.labelI26.Size = new Size( 22, 13 );
	this.labelI26.TabIndex = 52;
	this.labelI26.Text = "I26";
	// 
	// textBoxI25
	// 
	this.textBoxI25.Location = new Point( 34, 667 );
	this.textBoxI25.Name = "textBoxI25";
	this.textBoxI25.Size = new Size( 188, 20 );
	this.textBoxI25.TabIndex = 51;
	// 
	// labelI25
	// 
	this.labelI25.AutoSize = true;
	this.labelI25.Location = new Point( 6, 670 );
	this.labelI25.Name = "labelI25";
	this.labelI25.Size = new Size( 22, 13 );
	this.labelI25.TabIndex = 50;
	this.labelI25.Text = "I25";
	// 
	// textBoxI23
	// 
	this.textBoxI23.Location = new Point( 34, 616 );
	this.textBoxI23.Name = "textBoxI23";
	this.textBoxI23.Size = new Size( 188, 20 );
	this.textBoxI23.TabIndex = 47;
	// 
	// labelI23
	// 
	this.labelI23.AutoSize = true;
	this.labelI23.Location = new Point( 6, 619 );
	this.labelI23.Name = "labelI23";
	this.labelI23.Size = new Size( 22, 13 );
	this.labelI23.TabIndex = 46;
	this.labelI23.Text = "I23";
	// 
	// textBoxI22
	// 
	this.textBoxI22.Location = new Point( 34, 590 );
	this.textBoxI22.Name = "textBoxI22";
	this.textBoxI22.Size = new Size( 188, 20 );
	this.textBoxI22.TabIndex = 45;
	// 
	// labelI22
	// 
	this.labelI22.AutoSize = true;
	this.labelI22.Location = new Point( 6, 593 );
	this.labelI22.Name = "labelI22";
	this.labelI22.Size = new Size( 22, 13 );
	this.labelI22.TabIndex = 44;
	this.labelI22.Text = "I22";
	// 
	// textBoxI21
	// 
	this.textBoxI21.Location = new Point( 34, 564 );
	this.textBoxI21.Name = "textBoxI21";
	this.textBoxI21.Size = new Size( 188, 20 );
	this.textBoxI21.TabIndex = 43;
	// 
	// labelI21
	// 
	this.labelI21.AutoSize = true;
	this.labelI21.Location = new Point( 6, 567 );
	this.labelI21.Name = "labelI21";
	this.labelI21.Size = new Size( 22, 13 );
	this.labelI21.TabIndex = 42;
	this.labelI21.Text = "I21";
	// 
	// textBoxI20
	// 
	this.textBoxI20.Location = new Point( 34, 538 );
	this.textBoxI20.Name = "textBoxI20";
	this.textBoxI20.Size = new Size( 188, 20 );
	this.textBoxI20.TabIndex = 41;
	// 
	// labelI20
	// 
	this.labelI20.AutoSize = true;
	this.labelI20.Location = new Point( 6, 541 );
	this.labelI20.Name = "labelI20";
	this.labelI20.Size = new Size( 22, 13 );
	this.labelI20.TabIndex = 40;
	this.labelI20.Text = "I20";
	// 
	// textBoxI19
	// 
	this.textBoxI19.Location = new Point( 34, 512 );
	this.textBoxI19.Name = "textBoxI19";
	this.textBoxI19.Size = new Size( 188, 20 );
	this.textBoxI19.TabIndex = 39;
	// 
	// labelI19
	// 
	this.labelI19.AutoSize = true;
	this.labelI19.Location = new Point( 6, 515 );
	this.labelI19.Name = "labelI19";
	this.labelI19.Size = new Size( 22, 13 );
	this.labelI19.TabIndex = 38;
	this.labelI19.Text = "I19";
	// 
	// textBoxI18
	// 
	this.textBoxI18.Location = new Point( 34, 486 );
	this.textBoxI18.Name = "textBoxI18";
	this.textBoxI18.Size = new Size( 188, 20 );
	this.textBoxI18.TabIndex = 37;
	// 
	// labelI18
	// 
	this.labelI18.AutoSize = true;
	this.labelI18.Location = new Point( 6, 489 );
	this.labelI18.Name = "labelI18";
	this.labelI18.Size = new Size( 22, 13 );
	this.labelI18.TabIndex = 36;
	this.labelI18.Text = "I18";
	// 
	// textBoxI17
	// 
	this.textBoxI17.Location = new Point( 34, 460 );
	this.textBoxI17.Name = "textBoxI17";
	this.textBoxI17.Size = new Size( 188, 20 );
	this.textBoxI17.TabIndex = 35;
	// 
	// labelI17
	// 
	this.labelI17.AutoSize = true;
	this.labelI17.Location = new Point( 6, 463 );
	this.labelI17.Name = "labelI17";
	this.labelI17.Size = new Size( 22, 13 );
	this.labelI17.TabIndex = 34;
	this.labelI17.Text = "I17";
	// 
	// textBoxI24
	// 
	this.textBoxI24.Location = new Point( 34, 641 );
	this.textBoxI24.Name = "textBoxI24";
	this.textBoxI24.Size = new Size( 188, 20 );
	this.textBoxI24.TabIndex = 49;
	// 
	// labelI24
	// 
	this.labelI24.AutoSize = true;
	this.labelI24.Location = new Point( 6, 644 );
	this.labelI24.Name = "labelI24";
	this.labelI24.Size = new Size( 22, 13 );
	this.labelI24.TabIndex = 48;
	this.labelI24.Text = "I24";
	// 
	// textBoxI16
	// 
	this.textBoxI16.Location = new Point( 34, 434 );
	this.textBoxI16.Name = "textBoxI16";
	this.textBoxI16.Size = new Size( 188, 20 );
	this.textBoxI16.TabIndex = 33;
	// 
	// labelI16
	// 
	this.labelI16.AutoSize = true;
	this.labelI16.Location = new Point( 6, 437 );
	this.labelI16.Name = "labelI16";
	this.labelI16.Size = new Size( 22, 13 );
	this.labelI16.TabIndex = 32;
	this.labelI16.Text = "I16";
	// 
	// textBoxI15
	// 
	this.textBoxI15.Location = new Point( 34, 408 );
	this.textBoxI15.Name = "textBoxI15";
	this.textBoxI15.Size = new Size( 188, 20 );
	this.textBoxI15.TabIndex = 31;
	// 
	// labelI15
	// 
	this.labelI15.AutoSize = true;
	this.labelI15.Location = new Point( 6, 411 );
	this.labelI15.Name = "labelI15";
	this.labelI15.Size = new Size( 22, 13 );
	this.labelI15.TabIndex = 30;
	this.labelI15.Text = "I15";
	// 
	// textBoxI14
	// 
	this.textBoxI14.Location = new Point( 34, 382 );
	this.textBoxI14.Name = "textBoxI14";
	this.textBoxI14.Size = new Size( 188, 20 );
	this.textBoxI14.TabIndex = 29;
	// 
	// labelI14
	// 
	this.labelI14.AutoSize = true;
	this.labelI14.Location = new Point( 6, 385 );
	this.labelI14.Name = "labelI14";
	this.labelI14.Size = new Size( 22, 13 );
	this.labelI14.TabIndex = 28;
	this.labelI14.Text = "I14";
	// 
	// textBoxI13
	// 
	this.textBoxI13.Location = new Point( 34, 356 );
	this.textBoxI13.Name = "textBoxI13";
	this.textBoxI13.Size = new Size( 188, 20 );
	this.textBoxI13.TabIndex = 27;
	// 
	// labelI13
	// 
	this.labelI13.AutoSize = true;
	this.labelI13.Location = new Point( 6, 359 );
	this.labelI13.Name = "labelI13";
	this.labelI13.Size = new Size( 22, 13 );
	this.labelI13.TabIndex = 26;
	this.labelI13.Text = "I13";
	// 
	// textBoxI12
	// 
	this.textBoxI12.Location = new Point( 34, 330 );
	this.textBoxI12.Name = "textBoxI12";
	this.textBoxI12.Size = new Size( 188, 20 );
	this.textBoxI12.TabIndex = 25;
	// 
	// labelI12
	// 
	this.labelI12.AutoSize = true;
	this.labelI12.Location = new Point( 6, 333 );
	this.labelI12.Name = "labelI12";
	this.labelI12.Size = new Size( 22, 13 );
	this.labelI12.TabIndex = 24;
	this.labelI12.Text = "I12";
	// 
	// textBoxI11
	// 
	this.textBoxI11.Location = new Point( 34, 304 );
	this.textBoxI11.Name = "textBoxI11";
	this.textBoxI11.Size = new Size( 188, 20 );
	this.textBoxI11.TabIndex = 23;
	// 
	// labelI11
	// 
	this.labelI11.AutoSize = true;
	this.labelI11.Location = new Point( 6, 307 );
	this.labelI11.Name = "labelI11";
	this.labelI11.Size = new Size( 22, 13 );
	this.labelI11.TabIndex = 22;
	this.labelI11.Text = "I11";
	// 
	// textBoxI10
	// 
	this.textBoxI10.Location = new Point( 34, 278 );
	this.textBoxI10.Name = "textBoxI10";
	this.textBoxI10.Size = new Size( 188, 20 );
	this.textBoxI10.TabIndex = 21;
	// 
	// labelI10
	// 
	this.labelI10.AutoSize = true;
	this.labelI10.Location = new Point( 6, 281 );
	this.labelI10.Name = "labelI10";
	this.labelI10.Size = new Size( 22, 13 );
	this.labelI10.TabIndex = 20;
	this.labelI10.Text = "I10";
	// 
	// textBoxI9
	// 
	this.textBoxI9.Location = new Point( 34, 252 );
	this.textBoxI9.Name = "textBoxI9";
	this.textBoxI9.Size = new Size( 188, 20 );
	this.textBoxI9.TabIndex = 19;
	// 
	// labelI9
	// 
	this.labelI9.AutoSize = true;
	this.labelI9.Location = new Point( 6, 255 );
	this.labelI9.Name = "labelI9";
	this.labelI9.Size = new Size( 16, 13 );
	this.labelI9.TabIndex = 18;
	this.labelI9.Text = "I9";
	// 
	// textBoxI7
	// 
	this.textBoxI7.Location = new Point( 34, 201 );
	this.textBoxI7.Name = "textBoxI7";
	this.textBoxI7.Size = new Size( 188, 20 );
	this.textBoxI7.TabIndex = 15;
	// 
	// labelI7
	// 
	this.labelI7.AutoSize = true;
	this.labelI7.Location = new Point( 6, 204 );
	this.labelI7.Name = "labelI7";
	this.labelI7.Size = new Size( 16, 13 );
	this.labelI7.TabIndex = 14;
	this.labelI7.Text = "I7";
	// 
	// textBoxI6
	// 
	this.textBoxI6.Location = new Point( 34, 175 );
	this.textBoxI6.Name = "textBoxI6";
	this.textBoxI6.Size = new Size( 188, 20 );
	this.textBoxI6.TabIndex = 13;
	// 
	// labelI6
	// 
	this.labelI6.AutoSize = true;
	this.labelI6.Location = new Point( 6, 178 );
	this.labelI6.Name = "labelI6";
	this.labelI6.Size = new Size( 16, 13 );
	this.labelI6.TabIndex = 12;
	this.labelI6.Text = "I6";
	// 
	// textBoxI5
	// 
	this.textBoxI5.Location = new Point( 34, 149 );
	this.textBoxI5.Name = "textBoxI5";
	this.textBoxI5.Size = new Size( 188, 20 );
	this.textBoxI5.TabIndex = 11;
	// 
	// labelI5
	// 
	this.labelI5.AutoSize = true;
	this.labelI5.Location = new Point( 6, 152 );
	this.labelI5.Name = "labelI5";
	this.labelI5.Size = new Size( 16, 13 );
	this.labelI5.TabIndex = 10;
	this.labelI5.Text = "I5";
	// 
	// textBoxI4
	// 
	this.textBoxI4.Location = new Point( 34, 123 );
	this.textBoxI4.Name = "textBoxI4";
	this.textBoxI4.Size = new Size( 188, 20 );
	this.textBoxI4.TabIndex = 9;
	// 
	// labelI4
	// 
	this.labelI4.AutoSize = true;
	this.labelI4.Location = new Point( 6, 126 );
	this.labelI4.Name = "labelI4";
	this.labelI4.Size = new Size( 16, 13 );
	this.labelI4.TabIndex = 8;
	this.labelI4.Text = "I4";
	// 
	// textBoxI3
	// 
	this.textBoxI3.Location = new Point( 34, 97 );
	this.textBoxI3.Name = "textBoxI3";
	this.textBoxI3.Size = new Size( 188, 20 );
	this.textBoxI3.TabIndex = 7;
	// 
	// labelI3
	// 
	this.labelI3.AutoSize = true;
	this.labelI3.Location = new Point( 6, 100 );
	this.labelI3.Name = "labelI3";
	this.labelI3.Size = new Size( 16, 13 );
	this.labelI3.TabIndex = 6;
	this.labelI3.Text = "I3";
	// 
	// textBoxI2
	// 
	this.textBoxI2.Location = new Point( 34, 71 );
	this.textBoxI2.Name = "textBoxI2";
	this.textBoxI2.Size = new Size( 188, 20 );
	this.textBoxI2.TabIndex = 5;
	// 
	// labelI2
	// 
	this.labelI2.AutoSize = true;
	this.labelI2.Location = new Point( 6, 74 );
	this.labelI2.Name = "labelI2";
	this.labelI2.Size = new Size( 16, 13 );
	this.labelI2.TabIndex = 4;
	this.labelI2.Text = "I2";
	// 
	// textBoxI1
	// 
	this.textBoxI1.Location = new Point( 34, 45 );
	this.textBoxI1.Name = "textBoxI1";
	this.textBoxI1.Size = new Size( 188, 20 );
	this.textBoxI1.TabIndex = 3;
	// 
	// labelI1
	// 
	this.labelI1.AutoSize = true;
	this.labelI1.Location = new Point( 6, 48 );
	this.labelI1.Name = "labelI1";
	this.labelI1.Size = new Size( 16, 13 );
	this.labelI1.TabIndex = 2;
	this.labelI1.Text = "I1";
	// 
	// textBoxI8
	// 
	this.textBoxI8.Location = new Point( 34, 226 );
	this.textBoxI8.Name = "textBoxI8";
	this.textBoxI8.Size = new Size( 188, 20 );
	this.textBoxI8.TabIndex = 17;
	// 
	// labelI8
	// 
	this.labelI8.AutoSize = true;
	this.labelI8.Location = new Point( 6, 229 );
	this.labelI8.Name = "labelI8";
	this.labelI8.Size = new Size( 16, 13 );
	this.labelI8.TabIndex = 16;
	this.labelI8.Text = "I8";
	// 
	// textBoxI0
	// 
	this.textBoxI0.Location = new Point( 34, 19 );
	this.textBoxI0.Name = "textBoxI0";
	this.textBoxI0.Size = new Size( 188, 20 );
	this.textBoxI0.TabIndex = 1;
	// 
	// labelI0
	// 
	this.labelI0.AutoSize = true;
	this.labelI0.Location = new Point( 6, 22 );
	this.labelI0.Name = "labelI0";
	this.labelI0.Size = new Size( 16, 13 );
	this.labelI0.TabIndex = 0;
	this.labelI0.Text = "I0";
	// 
	// label1
	// 
	this.label1.AutoSize = true;
	this.label1.Location = new Point( 9, 12 );
	this.label1.Name = "label1";
	this.label1.Size = new Size( 110, 13 );
	this.label1.TabIndex = 2;
	this.label1.Text = "~RelatedCircuitPages";
	// 
	// groupBoxOutputs
	// 
	this.groupBoxOutputs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
	this.groupBoxOutputs.Controls.Add( this.textBoxQ31 );
	this.groupBoxOutputs.Controls.Add( this.labelQ31 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ30 );
	this.groupBoxOutputs.Controls.Add( this.labelQ30 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ29 );
	this.groupBoxOutputs.Controls.Add( this.labelQ29 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ28 );
	this.groupBoxOutputs.Controls.Add( this.labelQ28 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ27 );
	this.groupBoxOutputs.Controls.Add( this.labelQ27 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ26 );
	this.groupBoxOutputs.Controls.Add( this.labelQ26 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ25 );
	this.groupBoxOutputs.Controls.Add( this.labelQ25 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ23 );
	this.groupBoxOutputs.Controls.Add( this.labelQ23 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ22 );
	this.groupBoxOutputs.Controls.Add( this.labelQ22 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ21 );
	this.groupBoxOutputs.Controls.Add( this.labelQ21 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ20 );
	this.groupBoxOutputs.Controls.Add( this.labelQ20 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ19 );
	this.groupBoxOutputs.Controls.Add( this.labelQ19 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ18 );
	this.groupBoxOutputs.Controls.Add( this.labelQ18 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ17 );
	this.groupBoxOutputs.Controls.Add( this.labelQ17 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ24 );
	this.groupBoxOutputs.Controls.Add( this.labelQ24 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ16 );
	this.groupBoxOutputs.Controls.Add( this.labelQ16 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ15 );
	this.groupBoxOutputs.Controls.Add( this.labelQ15 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ14 );
	this.groupBoxOutputs.Controls.Add( this.labelQ14 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ13 );
	this.groupBoxOutputs.Controls.Add( this.labelQ13 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ12 );
	this.groupBoxOutputs.Controls.Add( this.labelQ12 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ11 );
	this.groupBoxOutputs.Controls.Add( this.labelQ11 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ10 );
	this.groupBoxOutputs.Controls.Add( this.labelQ10 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ9 );
	this.groupBoxOutputs.Controls.Add( this.labelQ9 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ7 );
	this.groupBoxOutputs.Controls.Add( this.labelQ7 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ6 );
	this.groupBoxOutputs.Controls.Add( this.labelQ6 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ5 );
	this.groupBoxOutputs.Controls.Add( this.labelQ5 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ4 );
	this.groupBoxOutputs.Controls.Add( this.labelQ4 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ3 );
	this.groupBoxOutputs.Controls.Add( this.labelQ3 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ2 );
	this.groupBoxOutputs.Controls.Add( this.labelQ2 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ1 );
	this.groupBoxOutputs.Controls.Add( this.labelQ1 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ8 );
	this.groupBoxOutputs.Controls.Add( this.labelQ8 );
	this.groupBoxOutputs.Controls.Add( this.textBoxQ0 );
	this.groupBoxOutputs.Controls.Add( this.labelQ0 );
	this.groupBoxOutputs.Location = new Point( 263, 3 );
	this.groupBoxOutputs.Name = "groupBoxOutputs";
	this.groupBoxOutputs.Size = new Size( 234, 858 );
	this.groupBoxOutputs.TabIndex = 35;
	this.groupBoxOutputs.TabStop = false;
	this.groupBoxOutputs.Text = "~Outputs";
	// 
	// textBoxQ31
	// 
	this.textBoxQ31.Location = new Point( 39, 824 );
	this.textBoxQ31.Name = "textBoxQ31";
	this.textBoxQ31.Size = new Size( 188, 20 );
	this.textBoxQ31.TabIndex = 63;
	// 
	// labelQ31
	// 
	this.labelQ31.AutoSize = true;
	this.labelQ31.Location = new Point( 6, 831 );
	this.labelQ31.Name = "labelQ31";
	this.labelQ31.Size = new Size( 27, 13 );
	this.labelQ31.TabIndex = 62;
	this.labelQ31.Text = "Q31";
	// 
	// textBoxQ30
	// 
	this.textBoxQ30.Location = new Point( 39, 798 );
	this.textBoxQ30.Name = "textBoxQ30";
	this.textBoxQ30.Size = new Size( 188, 20 );
	this.textBoxQ30.TabIndex = 61;
	// 
	// labelQ30
	// 
	this.labelQ30.AutoSize = true;
	this.labelQ30.Location = new Point( 6, 805 );
	this.labelQ30.Name = "labelQ30";
	this.labelQ30.Size = new Size( 27, 13 );
	this.labelQ30.TabIndex = 60;
	this.labelQ30.Text = "Q30";
	// 
	// textBoxQ29
	// 
	this.textBoxQ29.Location = new Point( 39, 772 );
	this.textBoxQ29.Name = "textBoxQ29";
	this.textBoxQ29.Size = new Size( 188, 20 );
	this.textBoxQ29.TabIndex = 59;
	// 
	// labelQ29
	// 
	this.labelQ29.AutoSize = true;
	this.labelQ29.Location = new Point( 6, 779 );
	this.labelQ29.Name = "labelQ29";
	this.labelQ29.Size = new Size( 27, 13 );
	this.labelQ29.TabIndex = 58;
	this.labelQ29.Text = "Q29";
	// 
	// textBoxQ28
	// 
	this.textBoxQ28.Location = new Point( 39, 746 );
	this.textBoxQ28.Name = "textBoxQ28";
	this.textBoxQ28.Size = new Size( 188, 20 );
	this.textBoxQ28.TabIndex = 57;
	// 
	// labelQ28
	// 
	this.labelQ28.AutoSize = true;
	this.labelQ28.Location = new Point( 6, 753 );
	this.labelQ28.Name = "labelQ28";
	this.labelQ28.Size = new Size( 27, 13 );
	this.labelQ28.TabIndex = 56;
	this.labelQ28.Text = "Q28";
	// 
	// textBoxQ27
	// 
	this.textBoxQ27.Location = new Point( 39, 720 );
	this.textBoxQ27.Name = "textBoxQ27";
	this.textBoxQ27.Size = new Size( 188, 20 );
	this.textBoxQ27.TabIndex = 55;
	// 
	// labelQ27
	// 
	this.labelQ27.AutoSize = true;
	this.labelQ27.Location = new Point( 6, 727 );
	this.labelQ27.Name = "labelQ27";
	this.labelQ27.Size = new Size( 27, 13 );
	this.labelQ27.TabIndex = 54;
	this.labelQ27.Text = "Q27";
	// 
	// textBoxQ26
	// 
	this.textBoxQ26.Location = new Point( 39, 694 );
	this.textBoxQ26.Name = "textBoxQ26";
	this.textBoxQ26.Size = new Size( 188, 20 );
	this.textBoxQ26.TabIndex = 53;
	// 
	// labelQ26
	// 
	this.labelQ26.AutoSize = true;
	this.labelQ26.Location = new Point( 6, 701 );
	this.labelQ26.Name = "labelQ26";
	this.labelQ26.Size = new Size( 27, 13 );
	this.labelQ26.TabIndex = 52;
	this.labelQ26.Text = "Q26";
	// 
	// textBoxQ25
	// 
	this.textBoxQ25.Location = new Point( 39, 668 );
	this.textBoxQ25.Name = "textBoxQ25";
	this.textBoxQ25.Size = new Size( 188, 20 );
	this.textBoxQ25.TabIndex = 51;
	// 
	// labelQ25
	// 
	this.labelQ25.AutoSize = true;
	this.labelQ25.Location = new Point( 6, 675 );
	this.labelQ25.Name = "labelQ25";
	this.labelQ25.Size = new Size( 27, 13 );
	this.labelQ25.TabIndex = 50;
	this.labelQ25.Text = "Q25";
	// 
	// textBoxQ23
	// 
	this.textBoxQ23.Location = new Point( 39, 616 );
	this.textBoxQ23.Name = "textBoxQ23";
	this.textBoxQ23.Size = new Size( 188, 20 );
	this.textBoxQ23.TabIndex = 47;
	// 
	// labelQ23
	// 
	this.labelQ23.AutoSize = true;
	this.labelQ23.Location = new Point( 6, 620 );
	this.labelQ23.Name = "labelQ23";
	this.labelQ23.Size = new Size( 27, 13 );
	this.labelQ23.TabIndex = 46;
	this.labelQ23.Text = "Q23";
	// 
	// textBoxQ22
	// 
	this.textBoxQ22.Location = new Point( 39, 590 );
	this.textBoxQ22.Name = "textBoxQ22";
	this.textBoxQ22.Size = new Size( 188, 20 );
	this.textBoxQ22.TabIndex = 45;
	// 
	// labelQ22
	// 
	this.labelQ22.AutoSize = true;
	this.labelQ22.Location = new Point( 6, 594 );
	this.labelQ22.Name = "labelQ22";
	this.labelQ22.Size = new Size( 27, 13 );
	this.labelQ22.TabIndex = 44;
	this.labelQ22.Text = "Q22";
	// 
	// textBoxQ21
	// 
	this.textBoxQ21.Location = new Point( 39, 564 );
	this.textBoxQ21.Name = "textBoxQ21";
	this.textBoxQ21.Size = new Size( 188, 20 );
	this.textBoxQ21.TabIndex = 43;
	// 
	// labelQ21
	// 
	this.labelQ21.AutoSize = true;
	this.labelQ21.Location = new Point( 6, 568 );
	this.labelQ21.Name = "labelQ21";
	this.labelQ21.Size = new Size( 27, 13 );
	this.labelQ21.TabIndex = 42;
	this.labelQ21.Text = "Q21";
	// 
	// textBoxQ20
	// 
	this.textBoxQ20.Location = new Point( 39, 538 );
	this.textBoxQ20.Name = "textBoxQ20";
	this.textBoxQ20.Size = new Size( 188, 20 );
	this.textBoxQ20.TabIndex = 41;
	// 
	// labelQ20
	// 
	this.labelQ20.AutoSize = true;
	this.labelQ20.Location = new Point( 6, 542 );
	this.labelQ20.Name = "labelQ20";
	this.labelQ20.Size = new Size( 27, 13 );
	this.labelQ20.TabIndex = 40;
	this.labelQ20.Text = "Q20";
	// 
	// textBoxQ19
	// 
	this.textBoxQ19.Location = new Point( 39, 512 );
	this.textBoxQ19.Name = "textBoxQ19";
	this.textBoxQ19.Size = new Size( 188, 20 );
	this.textBoxQ19.TabIndex = 39;
	// 
	// labelQ19
	// 
	this.labelQ19.AutoSize = true;
	this.labelQ19.Location = new Point( 6, 516 );
	this.labelQ19.Name = "labelQ19";
	this.labelQ19.Size = new Size( 27, 13 );
	this.labelQ19.TabIndex = 38;
	this.labelQ19.Text = "Q19";
	// 
	// textBoxQ18
	// 
	this.textBoxQ18.Location = new Point( 39, 486 );
	this.textBoxQ18.Name = "textBoxQ18";
	this.textBoxQ18.Size = new Size( 188, 20 );
	this.textBoxQ18.TabIndex = 37;
	// 
	// labelQ18
	// 
	this.labelQ18.AutoSize = true;
	this.labelQ18.Location = new Point( 6, 490 );
	this.labelQ18.Name = "labelQ18";
	this.labelQ18.Size = new Size( 27, 13 );
	this.labelQ18.TabIndex = 36;
	this.labelQ18.Text = "Q18";
	// 
	// textBoxQ17
	// 
	this.textBoxQ17.Location = new Point( 39, 460 );
	this.textBoxQ17.Name = "textBoxQ17";
	this.textBoxQ17.Size = new Size( 188, 20 );
	this.textBoxQ17.TabIndex = 35;
	// 
	// labelQ17
	// 
	this.labelQ17.AutoSize = true;
	this.labelQ17.Location = new Point( 6, 464 );
	this.labelQ17.Name = "labelQ17";
	this.labelQ17.Size = new Size( 27, 13 );
	this.labelQ17.TabIndex = 34;
	this.labelQ17.Text = "Q17";
	// 
	// textBoxQ24
	// 
	this.textBoxQ24.Location = new Point( 39, 642 );
	this.textBoxQ24.Name = "textBoxQ24";
	this.textBoxQ24.Size = new Size( 188, 20 );
	this.textBoxQ24.TabIndex = 49;
	// 
	// labelQ24
	// 
	this.labelQ24.AutoSize = true;
	this.labelQ24.Location = new Point( 6, 649 );
	this.labelQ24.Name = "labelQ24";
	this.labelQ24.Size = new Size( 27, 13 );
	this.labelQ24.TabIndex = 48;
	this.labelQ24.Text = "Q24";
	// 
	// textBoxQ16
	// 
	this.textBoxQ16.Location = new Point( 39, 434 );
	this.textBoxQ16.Name = "textBoxQ16";
	this.textBoxQ16.Size = new Size( 188, 20 );
	this.textBoxQ16.TabIndex = 33;
	// 
	// labelQ16
	// 
	this.labelQ16.AutoSize = true;
	this.labelQ16.Location = new Point( 6, 438 );
	this.labelQ16.Name = "labelQ16";
	this.labelQ16.Size = new Size( 27, 13 );
	this.labelQ16.TabIndex = 32;
	this.labelQ16.Text = "Q16";
	// 
	// textBoxQ15
	// 
	this.textBoxQ15.Location = new Point( 39, 408 );
	this.textBoxQ15.Name = "textBoxQ15";
	this.textBoxQ15.Size = new Size( 188, 20 );
	this.textBoxQ15.TabIndex = 31;
	// 
	// labelQ15
	// 
	this.labelQ15.AutoSize = true;
	this.labelQ15.Location = new Point( 6, 415 );
	this.labelQ15.Name = "labelQ15";
	this.labelQ15.Size = new Size( 27, 13 );
	this.labelQ15.TabIndex = 30;
	this.labelQ15.Text = "Q15";
	// 
	// textBoxQ14
	// 
	this.textBoxQ14.Location = new Point( 39, 382 );
	this.textBoxQ14.Name = "textBoxQ14";
	this.textBoxQ14.Size = new Size( 188, 20 );
	this.textBoxQ14.TabIndex = 29;
	// 
	// labelQ14
	// 
	this.labelQ14.AutoSize = true;
	this.labelQ14.Location = new Point( 6, 389 );
	this.labelQ14.Name = "labelQ14";
	this.labelQ14.Size = new Size( 27, 13 );
	this.labelQ14.TabIndex = 28;
	this.labelQ14.Text = "Q14";
	// 
	// textBoxQ13
	// 
	this.textBoxQ13.Location = new Point( 39, 356 );
	this.textBoxQ13.Name = "textBoxQ13";
	this.textBoxQ13.Size = new Size( 188, 20 );
	this.textBoxQ13.TabIndex = 27;
	// 
	// labelQ13
	// 
	this.labelQ13.AutoSize = true;
	this.labelQ13.Location = new Point( 6, 363 );
	this.labelQ13.Name = "labelQ13";
	this.labelQ13.Size = new Size( 27, 13 );
	this.labelQ13.TabIndex = 26;
	this.labelQ13.Text = "Q13";
	// 
	// textBoxQ12
	// 
	this.textBoxQ12.Location = new Point( 39, 330 );
	this.textBoxQ12.Name = "textBoxQ12";
	this.textBoxQ12.Size = new Size( 188, 20 );
	this.textBoxQ12.TabIndex = 25;
	// 
	// labelQ12
	// 
	this.labelQ12.AutoSize = true;
	this.labelQ12.Location = new Point( 6, 337 );
	this.labelQ12.Name = "labelQ12";
	this.labelQ12.Size = new Size( 27, 13 );
	this.labelQ12.TabIndex = 24;
	this.labelQ12.Text = "Q12";
	// 
	// textBoxQ11
	// 
	this.textBoxQ11.Location = new Point( 39, 304 );
	this.textBoxQ11.Name = "textBoxQ11";
	this.textBoxQ11.Size = new Size( 188, 20 );
	this.textBoxQ11.TabIndex = 23;
	// 
	// labelQ11
	// 
	this.labelQ11.AutoSize = true;
	this.labelQ11.Location = new Point( 6, 311 );
	this.labelQ11.Name = "labelQ11";
	this.labelQ11.Size = new Size( 27, 13 );
	this.labelQ11.TabIndex = 22;
	this.labelQ11.Text = "Q11";
	// 
	// textBoxQ10
	// 
	this.textBoxQ10.Location = new Point( 39, 278 );
	this.textBoxQ10.Name = "textBoxQ10";
	this.textBoxQ10.Size = new Size( 188, 20 );
	this.textBoxQ10.TabIndex = 21;
	// 
	// labelQ10
	// 
	this.labelQ10.AutoSize = true;
	this.labelQ10.Location = new Point( 6, 285 );
	this.labelQ10.Name = "labelQ10";
	this.labelQ10.Size = new Size( 27, 13 );
	this.labelQ10.TabIndex = 20;
	this.labelQ10.Text = "Q10";
	// 
	// textBoxQ9
	// 
	this.textBoxQ9.Location = new Point( 39, 252 );
	this.textBoxQ9.Name = "textBoxQ9";
	this.textBoxQ9.Size = new Size( 188, 20 );
	this.textBoxQ9.TabIndex = 19;
	// 
	// labelQ9
	// 
	this.labelQ9.AutoSize = true;
	this.labelQ9.Location = new Point( 6, 259 );
	this.labelQ9.Name = "labelQ9";
	this.labelQ9.Size = new Size( 21, 13 );
	this.labelQ9.TabIndex = 18;
	this.labelQ9.Text = "Q9";
	// 
	// textBoxQ7
	// 
	this.textBoxQ7.Location = new Point( 39, 200 );
	this.textBoxQ7.Name = "textBoxQ7";
	this.textBoxQ7.Size = new Size( 188, 20 );
	this.textBoxQ7.TabIndex = 15;
	// 
	// labelQ7
	// 
	this.labelQ7.AutoSize = true;
	this.labelQ7.Location = new Point( 6, 204 );
	this.labelQ7.Name = "labelQ7";
	this.labelQ7.Size = new Size( 21, 13 );
	this.labelQ7.TabIndex = 14;
	this.labelQ7.Text = "Q7";
	// 
	// textBoxQ6
	// 
	this.textBoxQ6.Location = new Point( 39, 174 );
	this.textBoxQ6.Name = "textBoxQ6";
	this.textBoxQ6.Size = new Size( 188, 20 );
	this.textBoxQ6.TabIndex = 13;
	// 
	// labelQ6
	// 
	this.labelQ6.AutoSize = true;
	this.labelQ6.Location = new Point( 6, 178 );
	this.labelQ6.Name = "labelQ6";
	this.labelQ6.Size = new Size( 21, 13 );
	this.labelQ6.TabIndex = 12;
	this.labelQ6.Text = "Q6";
	// 
	// textBoxQ5
	// 
	this.textBoxQ5.Location = new Point( 39, 148 );
	this.textBoxQ5.Name = "textBoxQ5";
	this.textBoxQ5.Size = new Size( 188, 20 );
	this.textBoxQ5.TabIndex = 11;
	// 
	// labelQ5
	// 
	this.labelQ5.AutoSize = true;
	this.labelQ5.Location = new Point( 6, 152 );
	this.labelQ5.Name = "labelQ5";
	this.labelQ5.Size = new Size( 21, 13 );
	this.labelQ5.TabIndex = 10;
	this.labelQ5.Text = "Q5";
	// 
	// textBoxQ4
	// 
	this.textBoxQ4.Location = new Point( 39, 122 );
	this.textBoxQ4.Name = "textBoxQ4";
	this.textBoxQ4.Size = new Size( 188, 20 );
	this.textBoxQ4.TabIndex = 9;
	// 
	// labelQ4
	// 
	this.labelQ4.AutoSize = true;
	this.labelQ4.Location = new Point( 6, 126 );
	this.labelQ4.Name = "labelQ4";
	this.labelQ4.Size = new Size( 21, 13 );
	this.labelQ4.TabIndex = 8;
	this.labelQ4.Text = "Q4";
	// 
	// textBoxQ3
	// 
	this.textBoxQ3.Location = new Point( 39, 96 );
	this.textBoxQ3.Name = "textBoxQ3";
	this.textBoxQ3.Size = new Size( 188, 20 );
	this.textBoxQ3.TabIndex = 7;
	// 
	// labelQ3
	// 
	this.labelQ3.AutoSize = true;
	this.labelQ3.Location = new Point( 6, 100 );
	this.labelQ3.Name = "labelQ3";
	this.labelQ3.Size = new Size( 21, 13 );
	this.labelQ3.TabIndex = 6;
	this.labelQ3.Text = "Q3";
	// 
	// textBoxQ2
	// 
	this.textBoxQ2.Location = new Point( 39, 70 );
	this.textBoxQ2.Name = "textBoxQ2";
	this.textBoxQ2.Size = new Size( 188, 20 );
	this.textBoxQ2.TabIndex = 5;
	// 
	// labelQ2
	// 
	this.labelQ2.AutoSize = true;
	this.labelQ2.Location = new Point( 6, 74 );
	this.labelQ2.Name = "labelQ2";
	this.labelQ2.Size = new Size( 21, 13 );
	this.labelQ2.TabIndex = 4;
	this.labelQ2.Text = "Q2";
	// 
	// textBoxQ1
	// 
	this.textBoxQ1.Location = new Point( 39, 44 );
	this.textBoxQ1.Name = "textBoxQ1";
	this.textBoxQ1.Size = new Size( 188, 20 );
	this.textBoxQ1.TabIndex = 3;
	// 
	// labelQ1
	// 
	this.labelQ1.AutoSize = true;
	this.labelQ1.Location = new Point( 6, 48 );
	this.labelQ1.Name = "labelQ1";
	this.labelQ1.Size = new Size( 21, 13 );
	this.labelQ1.TabIndex = 2;
	this.labelQ1.Text = "Q1";
	// 
	// textBoxQ8
	// 
	this.textBoxQ8.Location = new Point( 39, 226 );
	this.textBoxQ8.Name = "textBoxQ8";
	this.textBoxQ8.Size = new Size( 188, 20 );
	this.textBoxQ8.TabIndex = 17;
	// 
	// labelQ8
	// 
	this.labelQ8.AutoSize = true;
	this.labelQ8.Location = new Point( 6, 233 );
	this.labelQ8.Name = "labelQ8";
	this.labelQ8.Size = new Size( 21, 13 );
	this.labelQ8.TabIndex = 16;
	this.labelQ8.Text = "Q8";
	// 
	// textBoxQ0
	// 
	this.textBoxQ0.Location = new Point( 39, 18 );
	this.textBoxQ0.Name = "textBoxQ0";
	this.textBoxQ0.Size = new Size( 188, 20 );
	this.textBoxQ0.TabIndex = 1;
	// 
	// labelQ0
	// 
	this.labelQ0.AutoSize = true;
	this.labelQ0.Location = new Point( 6, 22 );
	this.labelQ0.Name = "labelQ0";
	this.labelQ0.Size = new Size( 21, 13 );
	this.labelQ0.TabIndex = 0;
	this.labelQ0.Text = "Q0";
	// 
	// panelScroll
	// 
	this.panelScroll.AutoScroll = true;
	this.panelScroll.Controls.Add( this.groupBoxInputs );
	this.panelScroll.Controls.Add( this.groupBoxOutputs );
	this.panelScroll.Location = new Point( 6, 35 );
	this.panelScroll.Name = "panelScroll";
	this.panelScroll.Size = new Size( 534, 257 );
	this.panelScroll.TabIndex = 36;
	// 
	// comboBoxPages
	// 
	this.comboBoxPages.FormattingEnabled = true;
	this.comboBoxPages.Location = new Point( 145, 9 );
	this.comboBoxPages.Name = "comboBoxPages";
	this.comboBoxPages.Size = new Size( 217, 21 );
	this.comboBoxPages.TabIndex = 37;
	// 
	// checkBoxOption
	// 
	this.checkBoxOption.AutoSize = true;
	this.checkBoxOption.Location = new Point( 382, 11 );
	this.checkBoxOption.Name = "checkBoxOption";
	this.checkBoxOption.Size = new Size( 122, 17 );
	this.checkBoxOption.TabIndex = 38;
	this.checkBoxOption.Text = "~OptionSwitchedOn";
	this.checkBoxOption.UseVisualStyleBackColor = true;
	// 
	// _c65_
	// 
	this.AutoScaleDimensions = new SizeF( 6F, 13F );
	this.AutoScaleMode = AutoScaleMode.Font;
	this.Controls.Add( this.checkBoxOption );
	this.Controls.Add( this.comboBoxPages );
	this.Controls.Add( this.panelScroll );
	this.Controls.Add( this.label1 );
	this.Name = "_c65_";
	this.Size = new Size( 545, 302 );
	this.groupBoxInputs.ResumeLayout( false );
	this.groupBoxInputs.PerformLayout();
	this.groupBoxOutputs.ResumeLayout( false );
	this.groupBoxOutputs.PerformLayout();
	this.panelScroll.ResumeLayout( false );
	this.ResumeLayout( false );
	this.PerformLayout();

}
/// <summary>
/// Wraps one circuit for the page combo: RelativeName is the value saved and matched, and Name is
/// the text shown in the list.
/// </summary>
public class CircuitEntry
{
	/// <summary> instance data </summary>
	public string RelativeName;
	private string Name;

	 
	/// <summary>
	/// constructor
	/// </summary>
	public CircuitEntry( FTCircuit circ )
	{
		this.RelativeName = circ._f211e_;
		this.Name = circ._f211c_;
	}

	/// <summary>
	/// The combo shows each item through ToString, so entries appear by Name while RelativeName
	/// stays hidden.
	/// </summary>
	public override string ToString()
	{
		return this.Name;
	}
}

}
