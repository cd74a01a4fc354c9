#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

#endregion

namespace SymCtrl
{
	public delegate void CallBackDelegate(_c207_ body);

	/// <summary>
	/// Chooses one symbol out of a list of components: a click takes the next one and calls the
	/// callback.
	/// </summary>
	public class _c207_ : UserControl
	{
		/// <summary>The components to choose from.</summary>
		public ArrayList _f25_;
		/// <summary>The chosen component, or null.</summary>
		public FTComponent _f514_;
		/// <summary>Called after the choice changed.</summary>
		public CallBackDelegate _f1f2d_;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (_f25_ == null || _f25_.Count == 0)
				return;
			int i = _f514_ == null ? -1 : _f25_.IndexOf(_f514_);
			_f514_ = (FTComponent)_f25_[(i + 1) % _f25_.Count];
			Invalidate();
			if (_f1f2d_ != null) _f1f2d_(this);
		}

		/// <summary>Shows the chosen symbol again after the caller changed the choice or the list.</summary>
		public void Setup()
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Enabled ? SystemColors.ControlDark : SystemColors.ControlLight, ButtonBorderStyle.Solid);
		}
	}
}
