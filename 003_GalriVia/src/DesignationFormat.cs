namespace GalriVia
{
	public class DesignationFormat
	{
		/// <summary>
		/// The field starts out true; only the seven-argument and user-default constructors clear
		/// it.
		/// </summary>
		public bool inherit = true;
		public string fluidic; 
		public string electric; 
		public string _f110d_;
		public bool _f907_ = _cbf_._f1830_;
		public bool _f908_ = _cbf_._f1831_;
		public bool _f974_ = _cbf_._f1832_;
		public bool _f975_ = _cbf_._f1833_;
		public DesignationFormat Clone()
		{
			return (DesignationFormat)base.MemberwiseClone();
		}
		public bool Equals(DesignationFormat fmt)
		{
			// Strings are compared by value, and two null strings count as equal; a null argument
			// throws.
			bool flag = this.inherit != fmt.inherit;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				bool flag2 = this.fluidic != fmt.fluidic;
				if (flag2)
				{
					result = false;
				}
				else
				{
					bool flag3 = this.electric != fmt.electric;
					if (flag3)
					{
						result = false;
					}
					else
					{
						bool flag4 = this._f110d_ != fmt._f110d_;
						if (flag4)
						{
							result = false;
						}
						else
						{
							bool flag5 = this._f907_ != fmt._f907_;
							if (flag5)
							{
								result = false;
							}
							else
							{
								bool flag6 = this._f908_ != fmt._f908_;
								if (flag6)
								{
									result = false;
								}
								else
								{
									bool flag7 = this._f974_ != fmt._f974_;
									if (flag7)
									{
										result = false;
									}
									else
									{
										result = (this._f975_ == fmt._f975_);
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		public DesignationFormat()
		{
			this.inherit = true;
			this._f907_ = _cbf_._f1830_;
			this._f908_ = _cbf_._f1831_;
			this._f974_ = _cbf_._f1832_;
			this._f975_ = _cbf_._f1833_;
		}
		public DesignationFormat(string f, string e, string u, bool ffl, bool fel, bool fus, bool ffr)
		{
			this.inherit = false;
			this.fluidic = f;
			this.electric = e;
			this._f110d_ = u;
			this._f907_ = ffl;
			this._f908_ = fel;
			this._f974_ = fus;
			this._f975_ = ffr;
		}
		public DesignationFormat(bool set_to_user_defaults)
		{
			// With false, inherit stays true and the format strings stay null.
			if (set_to_user_defaults)
			{
				this.inherit = false;
				this.fluidic = _c5b_._f89e_;
				this.electric = _c5b_._f89f_;
				this._f110d_ = _c5b_._f8a0_;
				this._f907_ = _c5b_._f907_;
				this._f908_ = _c5b_._f908_;
				this._f974_ = _c5b_._f909_;
				this._f975_ = _c5b_._f90a_;
			}
		}
	}
}
