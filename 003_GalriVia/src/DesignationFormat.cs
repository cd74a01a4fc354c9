/*
 * Holds designation display settings: three strings, four flags and an inherit flag, copied with
 * Clone and compared field by field with Equals. The parameterless constructor leaves inherit
 * true, the strings null and the flags at the FTConst values. The seven-argument constructor sets
 * every field and makes inherit false. The bool constructor copies SharedResources values when
 * asked; otherwise the field initializers stay in force.
 */
namespace GalriVia
{
	public class DesignationFormat
	{
		public bool inherit = true;
		public string fluidic; 
		public string electric; 
		public string _f262f_;
		public bool _f11b1_ = FTConst._f2fb1_;
		public bool _f11b2_ = FTConst._f2fb2_;
		public bool _f1255_ = FTConst._f2fb3_;
		public bool _f1256_ = FTConst._f2fb4_;
		/// <summary>
		/// MemberwiseClone copies every field; since they are strings and bools, changing the copy
		/// never affects the original.
		/// </summary>
		public DesignationFormat Clone()
		{
			return (DesignationFormat)base.MemberwiseClone();
		}
		/// <summary>
		/// Checks the eight fields in order and returns false at the first difference; strings
		/// compare by value with !=, so two null strings match. fmt must not be null, or the first
		/// read throws NullReferenceException.
		/// </summary>
		public bool Equals(DesignationFormat fmt)
		{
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
						bool flag4 = this._f262f_ != fmt._f262f_;
						if (flag4)
						{
							result = false;
						}
						else
						{
							bool flag5 = this._f11b1_ != fmt._f11b1_;
							if (flag5)
							{
								result = false;
							}
							else
							{
								bool flag6 = this._f11b2_ != fmt._f11b2_;
								if (flag6)
								{
									result = false;
								}
								else
								{
									bool flag7 = this._f1255_ != fmt._f1255_;
									if (flag7)
									{
										result = false;
									}
									else
									{
										result = (this._f1256_ == fmt._f1256_);
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Sets the same values as the field initializers, so the object matches one built with no
		/// body: inherit true and all three strings null.
		/// </summary>
		public DesignationFormat()
		{
			this.inherit = true;
			this._f11b1_ = FTConst._f2fb1_;
			this._f11b2_ = FTConst._f2fb2_;
			this._f1255_ = FTConst._f2fb3_;
			this._f1256_ = FTConst._f2fb4_;
		}
		public DesignationFormat(string f, string e, string u, bool ffl, bool fel, bool fus, bool ffr)
		{
			this.inherit = false;
			this.fluidic = f;
			this.electric = e;
			this._f262f_ = u;
			this._f11b1_ = ffl;
			this._f11b2_ = fel;
			this._f1255_ = fus;
			this._f1256_ = ffr;
		}
		/// <summary>
		/// With false nothing is assigned here, so the result equals a default-constructed instance
		/// and inherit stays true.
		/// </summary>
		public DesignationFormat(bool set_to_user_defaults)
		{
			if (set_to_user_defaults)
			{
				this.inherit = false;
				this.fluidic = SharedResources._f1106_;
				this.electric = SharedResources._f1107_;
				this._f262f_ = SharedResources._f1108_;
				this._f11b1_ = SharedResources._f11b1_;
				this._f11b2_ = SharedResources._f11b2_;
				this._f1255_ = SharedResources._f11b3_;
				this._f1256_ = SharedResources._f11b4_;
			}
		}
	}
}
