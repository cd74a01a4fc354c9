/*
 * Shows a component's parameters as an editable table and reports edits back through events.
 * _fc51_ parses the dialog XML once and lays out one label per group and one row of controls per
 * parameter, each 26 pixels below the last. _fc66_ later copies new values into the rows that
 * already exist. Each row's editors report edits through ValueChanged, UnitChanged, ShowChecked
 * and ButtonClicked. _fc69_ pushes a row's state back into its controls. The shared filling flag
 * keeps those programmatic control updates from raising the events.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace FS5PropertyControlManual
{
	/// <summary>How a parameter value is edited. The default is a list of value names.</summary>
	public enum LayoutStyle
	{
		/// <summary>
		/// AddRow falls back to this style when layout-style does not parse. Like every style other
		/// than CheckBox and TextBox, it gets a drop-down list of value names.
		/// </summary>
		_fc98_,
		TextBox,
		ComboBox,
		ComboBoxSorted,
		RadioButton,
		CheckBox
	}

	/// <summary>A value was entered.</summary>
	public class _c43_ : EventArgs
	{
		public string Ident;
		public string NewValue;
	}

	/// <summary>The unit was changed from _fc8d_ to _fc8c_; _fc8e_ is the value text then shown.</summary>
	public class _c44_ : EventArgs
	{
		public string Ident;
		public string _fc8c_;
		public string _fc8d_;
		/// <summary>
		/// This is the row's Value as it stood before the unit change; OnUnit does not convert it.
		/// </summary>
		public string _fc8e_;
	}

	/// <summary>The button of a parameter was clicked.</summary>
	public class _c41_ : EventArgs
	{
		public string Ident;
		/// <summary>
		/// The row button's click handler always sets this to true.
		/// </summary>
		public bool _f184d_;
	}

	/// <summary>The "show" box of a parameter was changed.</summary>
	public class _c46_ : EventArgs
	{
		public string Ident;
	}

	/// <summary>
	/// One parameter row. After changing it, the owner shows the change with _c99_._fc69_:
	/// _fc74_ false marks the value invalid, _f1c8d_ shows the row, _f1c8f_ highlights it.
	/// </summary>
	public class _c3e_
	{
		public string Ident;
		public string Value;
		public string Unit;
		public string MinMax;
		public bool Show;
		private bool enabled = true;
		/// <summary>
		/// A row whose XML has no layout-style attribute keeps this TextBox default.
		/// </summary>
		public LayoutStyle LayoutStyle = LayoutStyle.TextBox;
		public bool _fc74_ = true;
		public bool _f1c8d_ = true;
		public bool _f1c8f_;

		/// <summary>
		/// Starts empty so that _fc69_'s index check rejects every index rather than reading a null
		/// array.
		/// </summary>
		internal string[] value_names = new string[0];
		internal Label description;
		internal Control editor;
		internal Label min_max;
		internal ComboBox units;
		internal CheckBox show;
		internal Button button;

		/// <summary>
		/// The setter applies at once to every control the row has. _fc69_ applies the same value
		/// again on each refresh.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				foreach (Control c in new Control[] { description, editor, min_max, units, show, button })
					if (c != null) c.Enabled = value;
			}
		}
	}

	/// <summary>
	/// The parameter table of the property dialogs, built from the "dialog-controls" XML of a
	/// component: a header and parameter rows, possibly inside groups.
	/// </summary>
	public class _c99_ : UserControl, IEnumerable
	{
		public event EventHandler<_c43_> ValueChanged;
		public event EventHandler<_c44_> UnitChanged;
		public event EventHandler<_c41_> ButtonClicked;
		public event EventHandler<_c46_> ShowChecked;

		private List<_c3e_> items = new List<_c3e_>();
		/// <summary>
		/// While true, OnValue, OnUnit and OnShow drop control events, so values set by code are
		/// not reported as user edits.
		/// </summary>
		private bool filling;
		private const int row_height = 26;

		public _c99_()
		{
			AutoScroll = true;
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		/// <summary>The row of parameter ident, or null.</summary>
		public _c3e_ _fc65_(string ident)
		{
			foreach (_c3e_ item in items)
				if (item.Ident == ident)
					return item;
			return null;
		}

		private static XmlDocument Parse(string xml)
		{
			// Attribute values come unescaped, so a bare ampersand is escaped first.
			XmlDocument doc = new XmlDocument();
			// Decimal character references and the five named entities pass unchanged. For
			// example, "A & B" becomes "A &amp; B", while "&lt;" stays as it is.
			doc.LoadXml(Regex.Replace(xml, "&(?!(amp|lt|gt|quot|apos|#[0-9]+);)", "&amp;"));
			return doc;
		}

		private static string Attr(XmlElement e, string name)
		{
			// Returns null for an absent attribute instead of GetAttribute's empty string. Callers
			// use this to tell "missing" from "empty".
			return e.HasAttribute(name) ? e.GetAttribute(name) : null;
		}

		/// <summary>Builds the table from the XML in the given size.</summary>
		public void _fc51_(string xml, Size size)
		{
			filling = true;
			// Old rows and groups are dropped before the rebuild, so calling this twice leaves
			// only the second layout.
			Controls.Clear();
			items.Clear();
			Size = size;
			int y = 0;
			XmlDocument doc = Parse(xml);
			// "*" yields every descendant element in document order. A group's label therefore
			// comes just before the parameters nested in it.
			foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("*"))
			{
				if (e.Name == "group")
				{
					Label g = new Label();
					g.Text = Attr(e, "description");
					g.Font = new Font(Font, FontStyle.Bold);
					g.SetBounds(3, y + 4, 300, row_height - 4);
					Controls.Add(g);
					y += row_height;
				}
				else if (e.Name == "parameter")
				{
					items.Add(AddRow(e, y));
					y += row_height;
				}
			}
			filling = false;
		}

		/// <summary>Takes the values of the XML into the rows that are there.</summary>
		public void _fc66_(string xml, bool update_controls)
		{
			XmlDocument doc = Parse(xml);
			// A parameter with no matching row is skipped; this method never adds rows.
			foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("parameter"))
			{
				_c3e_ item = _fc65_(Attr(e, "ident"));
				if (item == null)
					continue;
				item.Value = Attr(e, "value");
				item.Unit = Attr(e, "unit");
				item.MinMax = Attr(e, "min-max");
				// Only the exact text "true" counts as shown.
				item.Show = Attr(e, "show") == "true";
				if (update_controls)
					_fc69_(item);
			}
		}

		private _c3e_ AddRow(XmlElement e, int y)
		{
			_c3e_ item = new _c3e_();
			item.Ident = Attr(e, "ident");
			item.Value = Attr(e, "value");
			item.Unit = Attr(e, "unit");
			item.MinMax = Attr(e, "min-max");
			item.Show = Attr(e, "show") == "true";
			string style = Attr(e, "layout-style");
			// Enum.TryParse is case-sensitive here. For example, "checkbox" does not parse, so the
			// row gets the fallback list style.
			if (style != null && !Enum.TryParse(style, out item.LayoutStyle))
				item.LayoutStyle = LayoutStyle._fc98_;
			if (Attr(e, "value-names") != null)
				item.value_names = Attr(e, "value-names").Split(',');

			item.description = new Label();
			item.description.Text = Attr(e, "description");
			item.description.SetBounds(3, y + 4, 200, row_height - 4);
			Controls.Add(item.description);

			if (item.LayoutStyle == LayoutStyle.CheckBox)
			{
				CheckBox check = new CheckBox();
				check.CheckedChanged += delegate { OnValue(item, check.Checked ? "true" : "false"); };
				item.editor = check;
			}
			else if (item.LayoutStyle == LayoutStyle.TextBox)
			{
				TextBox text = new TextBox();
				// Leaving the box reports only a changed text, but pressing Enter reports the text
				// even when it is unchanged.
				text.Leave += delegate { if (text.Text != item.Value) OnValue(item, text.Text); };
				text.KeyDown += delegate(object s, KeyEventArgs k) { if (k.KeyCode == Keys.Enter) OnValue(item, text.Text); };
				item.editor = text;
			}
			else
			{
				// The value of a list is the index of the chosen name.
				ComboBox list = new ComboBox();
				list.DropDownStyle = ComboBoxStyle.DropDownList;
				list.Items.AddRange(item.value_names);
				// Clearing the selection reports the value "-1".
				list.SelectedIndexChanged += delegate { OnValue(item, list.SelectedIndex.ToString()); };
				item.editor = list;
			}
			// The columns, by x position, are: description 3, editor 206, min-max 330, units 454,
			// show 528, button 552.
			item.editor.SetBounds(206, y, 120, row_height - 4);
			Controls.Add(item.editor);

			item.min_max = new Label();
			item.min_max.SetBounds(330, y + 4, 120, row_height - 4);
			Controls.Add(item.min_max);

			if (Attr(e, "unit-range") != null)
			{
				item.units = new ComboBox();
				item.units.DropDownStyle = ComboBoxStyle.DropDownList;
				item.units.Items.AddRange(Attr(e, "unit-range").Split(','));
				item.units.SetBounds(454, y, 70, row_height - 4);
				item.units.SelectedIndexChanged += delegate { OnUnit(item); };
				Controls.Add(item.units);
			}
			// The show box is created whenever the attribute exists, even when its value is
			// "false".
			if (Attr(e, "show") != null)
			{
				item.show = new CheckBox();
				item.show.SetBounds(528, y, 20, row_height - 4);
				item.show.CheckedChanged += delegate { OnShow(item); };
				Controls.Add(item.show);
			}
			if (Attr(e, "button") != null)
			{
				item.button = new Button();
				item.button.Text = Attr(e, "button");
				item.button.SetBounds(552, y, 90, row_height - 4);
				item.button.Click += delegate
				{
					if (ButtonClicked != null) ButtonClicked(this, new _c41_ { Ident = item.Ident, _f184d_ = true });
				};
				Controls.Add(item.button);
			}
			// The new controls are filled while filling is still true from _fc51_, so no events
			// fire during the build.
			_fc69_(item);
			return item;
		}

		private void OnValue(_c3e_ item, string value)
		{
			if (filling)
				return;
			item.Value = value;
			if (ValueChanged != null) ValueChanged(this, new _c43_ { Ident = item.Ident, NewValue = value });
		}

		private void OnUnit(_c3e_ item)
		{
			string unit = (string)item.units.SelectedItem;
			// Reselecting the current unit raises nothing.
			if (filling || unit == item.Unit)
				return;
			string old_unit = item.Unit;
			item.Unit = unit;
			if (UnitChanged != null) UnitChanged(this, new _c44_ { Ident = item.Ident, _fc8c_ = unit, _fc8d_ = old_unit, _fc8e_ = item.Value });
		}

		private void OnShow(_c3e_ item)
		{
			if (filling)
				return;
			item.Show = item.show.Checked;
			if (ShowChecked != null) ShowChecked(this, new _c46_ { Ident = item.Ident });
		}

		/// <summary>Shows the state of item in its row.</summary>
		public void _fc69_(_c3e_ item)
		{
			// The earlier flag is restored at the end, not cleared. A call made from AddRow during
			// _fc51_ therefore leaves filling true.
			bool was_filling = filling;
			filling = true;
			if (item.editor is CheckBox)
				((CheckBox)item.editor).Checked = item.Value != null && item.Value.ToLower() == "true";
			else if (item.editor is ComboBox)
			{
				// For example, Value "2" with three names selects the third entry. "3", "-1" or
				// non-numeric text clears the selection.
				int index;
				((ComboBox)item.editor).SelectedIndex = int.TryParse(item.Value, out index) && index >= 0 && index < item.value_names.Length ? index : -1;
			}
			else
				item.editor.Text = item.Value;
			// A value marked invalid is shown with a light pink background.
			item.editor.BackColor = item._fc74_ ? SystemColors.Window : Color.LightPink;
			item.description.Font = new Font(Font, item._f1c8f_ ? FontStyle.Bold : FontStyle.Regular);
			item.min_max.Text = item.MinMax;
			if (item.units != null)
				item.units.SelectedItem = item.Unit;
			if (item.show != null)
				item.show.Checked = item.Show;
			// Visibility and enabled state are applied to whichever of the six controls the row
			// has.
			foreach (Control c in new Control[] { item.description, item.editor, item.min_max, item.units, item.show, item.button })
				if (c != null)
				{
					c.Visible = item._f1c8d_;
					c.Enabled = item.Enabled;
				}
			filling = was_filling;
		}
	}
}
