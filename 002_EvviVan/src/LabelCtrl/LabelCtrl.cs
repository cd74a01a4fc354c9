#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

#endregion

namespace LabelCtrl
{
	public delegate void ActivateCallBackDelegate(bool do_lock);
	public delegate void UpdatePreviewBoxCallbackDelegate(FTComponent c);
	public delegate void OpenCompPropsDelegate(FTCircuit circ, FTComponent c);
	public delegate void SetCircuitViewCallBackDelegate(FTCircuit circ);
	public delegate void ButtonApply_ClickDelegate(object sender, EventArgs e);

	/// <summary>
	/// The label of one connector in the component and connector dialogs: a caption and the
	/// designation the label points to.
	/// </summary>
	public class _c208_ : UserControl
	{
		#region fields

		public ActivateCallBackDelegate _f39ed_;
		public UpdatePreviewBoxCallbackDelegate _f3a4d_;
		public OpenCompPropsDelegate _f3a4e_;
		public SetCircuitViewCallBackDelegate _f3a4f_;
		public ButtonApply_ClickDelegate _f90_;

		/// <summary>ID of the connector shown; 0 while the control is free.</summary>
		public long _f3a49_;
		/// <summary>ID of the connector the label points to; 0 for none.</summary>
		public long _f3a4a_;
		public FTProject prj;
		public FTCircuit circ;
		/// <summary>ID of the component the connector belongs to.</summary>
		public long _f5a_;
		public FTDomainTools._c210_ _f1cb6_;

		private FTConnector connector;
		private FTComponent component;
		private Label labelCaption;
		private TextBox textBoxLabel;

		#endregion

		public _c208_()
		{
			labelCaption = new Label();
			textBoxLabel = new TextBox();
			labelCaption.Location = new Point(3, 3);
			labelCaption.AutoSize = true;
			textBoxLabel.Location = new Point(3, 22);
			textBoxLabel.Width = 260;
			Controls.Add(labelCaption);
			Controls.Add(textBoxLabel);
			Size = new Size(272, 92);
		}

		/// <summary>The designation the label points to, as typed.</summary>
		public string _f3a5f_
		{
			get { return textBoxLabel.Text; }
			set { textBoxLabel.Text = value; }
		}

		/// <summary>
		/// Shows connector conn under the caption name; without a name the connector's own name is
		/// shown.
		/// </summary>
		public void _f3a56_(FTConnector conn, string name)
		{
			connector = conn;
			_f3a49_ = conn.ID;
			labelCaption.Text = name ?? conn._f2b21_;
			Visible = true;
		}

		/// <summary>Takes the component whose connectors the label belongs to.</summary>
		public void _f3a5e_(FTComponent comp)
		{
			component = comp;
		}

		/// <summary>
		/// Applies the label to comp: the connector it points to is the one with the typed
		/// designation's component in circ.
		/// </summary>
		public void _f3a5d_(FTComponent comp, double component_font_size, double connector_font_size, bool show, bool fluidic_designation, bool electric_designation)
		{
			component = comp;
			_f3a4a_ = 0;
			if (circ == null || string.IsNullOrEmpty(_f3a5f_))
				return;
			foreach (FTComponent c in circ.Components)
				if (c.designation == _f3a5f_)
					foreach (FTConnector conn in c)
					{
						_f3a4a_ = conn.ID;
						return;
					}
		}
	}
}
