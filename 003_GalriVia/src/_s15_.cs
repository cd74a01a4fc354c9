/*
 * A value type with four doubles, two stored dimensions, two flags and a unit. The paired
 * properties convert the stored dimensions to and from the unit through _cc3_, and scale them
 * further by 25.4 and 4.0. _f110b_ builds an _sd_ from the two scaled values, swapping them when
 * _f1103_ is set. _f110c_ resets every field to fixed values.
 */
namespace GalriVia
{
	public struct _s15_
	{
        public double _f10fe_; 
		public double _f10ff_; 
		public double _f1100_; 
		public double _f4ff_; 
		public double _f1101_;
		public double _f1102_;
		public bool _f1103_;
		public bool _f1104_;
		public _f10fb_ unit;
		public double _f1105_
		{
			get
			{
				return _cc3_._f187d_(this._f1101_, this.unit);
			}
			set
			{
				this._f1101_ = _cc3_._f187e_(value, this.unit);
			}
		}
		public double _f1106_
		{
			get
			{
				return _cc3_._f187f_(this._f1101_, this.unit);
			}
		}
		public double _f1107_
		{
			get
			{
				// Example: a value of 1.0 from _f1106_ gives 1.0 × 25.4 × 4.0 = 101.6.
				return this._f1106_ * 25.4 * 4.0;
			}
		}
		public double _f1108_
		{
			get
			{
				return _cc3_._f187d_(this._f1102_, this.unit);
			}
			set
			{
				this._f1102_ = _cc3_._f187e_(value, this.unit);
			}
		}
		public double _f1109_
		{
			get
			{
				return _cc3_._f187f_(this._f1102_, this.unit);
			}
		}
		public double _f110a_
		{
			get
			{
				return this._f1109_ * 25.4 * 4.0;
			}
		}
		public _sd_ _f110b_()
		{
			_sd_ result;
			if (this._f1103_)
			{
				result = new _sd_(this._f110a_, this._f1107_);
			}
			else
			{
				result = new _sd_(this._f1107_, this._f110a_);
			}
			return result;
		}
		/// <summary>
		/// Writes the stored fields directly, not through the converting setters, so 210 and 297
		/// are stored values whatever the unit is.
		/// </summary>
		public void _f110c_()
		{
			this._f10fe_ = 10.0;
			this._f10ff_ = 10.0;
			this._f1100_ = 10.0;
			this._f4ff_ = 10.0;
			this._f1101_ = 210.0;
			this._f1102_ = 297.0;
			this._f1103_ = false;
			this._f1104_ = true;
			this.unit = _f10fb_._e46_;
		}
	}
}
