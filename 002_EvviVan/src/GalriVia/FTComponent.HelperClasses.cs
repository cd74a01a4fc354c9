using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using static GalriVia._c166_._c167_._c171_._c18c_;
using static GalriVia._c166_._c167_._c171_._c186_;
using static GalriVia._c166_._c167_._c171_._c188_;
using static GalriVia.FTCircuit;

namespace GalriVia
{
  public partial class FTComponent : FTObject, IEnumerable
  {
    #region Helper Classes

    /// <summary>
    ///  Helper class 'designation' vector
    /// </summary>
    public partial class _c137_
    {
      public string _f2a79_ = "\0";
      public string _f2a7b_ = "\0";
      public bool _f2a7c_ = true;
      public bool _f2a7d_ = true;
      public DesignatingSystem designating_system = DesignatingSystem._e16b_;
      public bool _f2431_ = true;

    }

    /// <summary>
    ///  Helper class 'circuit_terminals' vector
    /// </summary>
    public class _c138_
    {
      public _c139_[] _f2a98_ = new _c139_[0];

      /// <summary>
      /// Helper class for the circuit_terminals
      /// </summary>
      public class _c139_
      {
        public string pin1;		// aka power+
        public string pin2;			// aka power- or neutral
        public string pin3;			// aka ground or protective ground
        public string _f2a97_; // aka custom pin
        public string _fcd1_;
        public long _f7c_;
      }
    }

    /// <summary>
    ///  Helper class 'Terminals' vector
    /// </summary>
    public class _c13a_
    {
      public string designation;
      public string _f2a99_;
      //-------------------------
      private string _f2a9a_;
      public string _f2a9b_
      {
        // Falls back to _f2a99_ while no own value is set; assigning null brings the fallback
        // back.
        get { if (_f2a9a_ == null) return _f2a99_; else return _f2a9a_; }
        set { _f2a9a_ = value; }
      }
      public string _f2a9c_;
      //-------------------------
      public _c13a_ Clone()
      {
        // MemberwiseClone shares array references with the source, so both long arrays are cloned
        // to keep edits on the copy from reaching the original. Strings can be shared because they
        // are immutable.
        _c13a_ copy = (_c13a_)MemberwiseClone();
        if (_f264d_ != null) copy._f264d_ = (long[])_f264d_.Clone();
        if (_f2653_ != null) copy._f2653_ = (long[])_f2653_.Clone();
        return copy;
      }
      public bool _f658_ = true;
      public bool _f1d88_;
      public string _f2648_;
      public long _f2649_;
      public string _f264c_;
      public string _f264a_;
      public string _f264b_;
      public long[] _f264d_;
      public string _f264e_;
      public long _f264f_;
      public string _f2652_;
      public string _f2650_;
      public string _f2651_;
      public long[] _f2653_;
      public string _f2a9d_;
      public int position;
      public int level = 1;
    }

    /// <summary>
    ///  Helper class 'pins' vector
    /// </summary>
    public class _c13b_
    {
      public FTComponent._c13b_._c13c_[] terminals = new FTComponent._c13b_._c13c_[0];
      public _c13b_ Clone()
      {
        // deep copy
        _c13b_ copy = (_c13b_)MemberwiseClone();

        if (terminals != null) copy.terminals = Array.ConvertAll(terminals, t => t == null ? null : new FTComponent._c13b_._c13c_ { _f2a9e_ = t._f2a9e_, _f7c_ = t._f7c_, _f95_ = t._f95_, _f2a9f_ = t._f2a9f_ });

        return copy;
      }

      /// <summary>
      /// Helper class for the pins
      /// </summary>
      public class _c13c_
      {
        public string _f2a9e_;
        public long _f7c_;
        public string _f95_;
        public bool _f2a9f_ = true;
      }

      /// <summary>
      /// Returns the 1-based position of the first entry with the given id, or -1 if there is none.
      /// Every entry is counted, including those whose _f2a9f_ is false, so the position always
      /// matches the array slot plus one.
      /// </summary>
      public int _f2aa0_(long t_id)
      {
        try
        {
          int _f2aa2_ = 1;
          foreach (_c13c_ cc in terminals)
          {
            if (cc._f7c_ == t_id) return _f2aa2_;
            _f2aa2_++;
          }
        }
        catch { }
        return -1;
      }

      /// <summary>
      /// Returns a 0-based index. A designation that parses as a number is taken first as a 1-based
      /// slot, then the designation is matched against entry names, and finally the first entry
      /// with _f2a9f_ set is used. Only entries with _f2a9f_ set are ever returned; -1 means no
      /// such entry exists.
      /// </summary>
      public int _f2aa1_(FTComponent._c13a_ td)
      {
        try
        {
          string _f2aa2_ = (td != null) ? td.designation : null;
          if (!string.IsNullOrEmpty(_f2aa2_))
          {
            int index;
            // For example, designation "2" with three entries returns index 1 if that entry has
            // _f2a9f_ set. If it does not, the search goes on by name.
            if (int.TryParse(_f2aa2_, out index) && index > 0 && index <= terminals.Length && terminals[index - 1]._f2a9f_) return index - 1;
            for (int i = 0; i < terminals.Length; i++)
            {
              if (terminals[i]._f2a9f_ && terminals[i]._f2a9e_ == _f2aa2_) return i;
            }
          }
          for (int i = 0; i < terminals.Length; i++)
          {
            if (terminals[i]._f2a9f_) return i;
          }
        }
        catch { }

        return -1;
      }

      /// <summary>
      /// p is 1-based. Entry p is listed even when its _f2a9f_ is false, so the current choice
      /// always shows up. An entry at slot 2 named "B" gives "2: B", or just "2" when it has no
      /// name.
      /// </summary>
      public string[] _f2aa3_(int p, out string p_string)
      {
        // If p matches no entry, p_string stays the plain number.
        p_string = p.ToString();

        try
        {
          var _f2aa4_ = new List<string>(terminals.Length);

          for (int i = 0; i < terminals.Length; i++)
            if (terminals[i]._f2a9f_ || i + 1 == p)
            {
              int _f2452_ = i + 1;
              var _f2417_ = _f2452_.ToString();
              if (terminals[i]._f2a9e_ != null) _f2417_ += ": " + terminals[i]._f2a9e_;
              if (i + 1 == p) p_string = _f2417_;
              _f2aa4_.Add(_f2417_);
            }

          return _f2aa4_.ToArray();
        }
        catch { }

        // Reached only when an exception was swallowed, for example when terminals is null.
        return null;
      }
    }

    /// <summary>
    /// Helper class for the markers.
    /// </summary>
    public class _c13d_
    {
      public string text;
      public Bitmap bmp;
    }

    /// <summary>
    /// Wire class. Replacement for the old wires.
    /// </summary>
    public class _c13e_
    {
      public string _f2aa8_;
      public bool _f2aa7_ = true;
      public List<_c13f_> wires = new List<_c13f_>();
      public _c13e_ Clone()
      {
        // The wire list is rebuilt from cloned entries so the copy and the original never share
        // _c13f_ objects.
        _c13e_ copy = (_c13e_)MemberwiseClone();
        if (wires != null)
        {
          copy.wires = new List<_c13f_>(wires.Count);
          for (int i = 0; i < wires.Count; i++)
            copy.wires.Add(wires[i].Clone());
        }
        return copy;
      }
      /// <summary>
      /// Helper class for wires
      /// </summary>
      public class _c13f_
      {
        public string _f2aa6_;
        public long _f104a_ = -1;
        public long _f2aa4_ = -1;
        public long _f2aa5_ = -1;
        public _c13f_ Clone()
        {
          // _c13f_ holds only a string and longs, so a memberwise copy is already independent.
          return (_c13f_)MemberwiseClone();
        }
      }
    }

    /// <summary>
    /// Cable class. Replacement for the old WireLink.
    /// </summary>
    public class _c140_
    {
      public int _f18ff_ = 1;
      public List<_c141_> cables = new List<_c141_>();
      public _c140_ Clone()
      {
        // Each _c141_ entry is cloned, so changing a cable in the copy leaves the original
        // untouched.
        _c140_ copy = (_c140_)MemberwiseClone();
        if (cables != null)
        {
          copy.cables = new List<_c141_>(cables.Count);
          for (int i = 0; i < cables.Count; i++)
            copy.cables.Add(cables[i].Clone());
        }
        return copy;
      }
      /// <summary>
      /// Helper Class for cables
      /// </summary>
      public class _c141_
      {
        public long _f7c_;
        public string _f95_;
        public _c141_ Clone()
        {
          return new _c141_
          {
            _f7c_ = _f7c_,
            _f95_ = _f95_,
          };
        }
      }
    }

    /// <summary>
    /// The radio class contains all information about a radio component.
    /// This class was made visible because it is used in the circuit to pass important
    /// configuration settings between components.
    /// </summary>
    public class _c142_ : IEnumerable
    {
      private string _f2aaa_;
      /// <summary>
      /// The part number of the device.
      /// </summary>
      public string part_nr
      {
        get { return _f2aaa_; }
        set { _f2aaa_ = value; }
      }
      private string _f25f1_;
      /// <summary>
      /// The symbol name.
      /// </summary>
      public string sym_name
      {
        get { return _f25f1_; }
        set { _f25f1_ = value; }
      }
      private string _f2116_;
      /// <summary>
      /// The textual description of the component.
      /// (e.g. resistor 0.34 Ohms velimeter)
      /// </summary>
      public string description
      {
        get { return _f2116_; }
        set { _f2116_ = value; }
      }

      /// <summary>
      /// Gets the translated description for the specified common resources.
      /// </summary>
      /// <param name="_ff9b_">The common resources.</param>
      /// <returns></returns>
      public string _f2aac_(SharedResources._c11f_ _ff9b_)
      {
        // Falls back to the untranslated description when it is empty, when no resources are
        // given, or when no translation exists.
        var desc = _f2116_;

        try
        {
          if (!string.IsNullOrEmpty(desc) && _ff9b_ != null && _ff9b_._f1917_.ContainsKey(desc))
          {
            desc = _ff9b_._f1917_[desc];
          }
        }
        catch { }

        return desc;
      }

      private string _f2aab_;
      /// <summary>
      /// Gets or sets the product id.
      /// </summary>
      /// <value>
      /// The product id.
      /// </value>
      public string _f1344_
      {
        get { return _f2aab_; }
        set { _f2aab_ = value; }
      }

      public string _f2120_;
      public List<ComponentAttribute> _f2aae_;
      public int _f2aad_
      {
        get
        {
          if (_f2aae_ != null)
            return _f2aae_.Count;
          return 0;
        }
      }

      /// <summary>
      /// Returns a deep copy of the specific radio component.
      /// </summary>
      /// <param name="new_id">if set to <c>true</c> the components gets a new id.</param>
      /// <returns>
      /// A copy of the radio instance.
      /// </returns>
      public _c142_ Clone(bool new_id)
      {
        // deep copy
        _c142_ copy = (_c142_)MemberwiseClone();

        // Attributes are cloned one by one, and new_id is passed on, so the copy can get fresh ids
        // without affecting the source. The other fields are strings and are shared.
        if (_f2aae_ != null)
        {
          copy._f2aae_ = new List<ComponentAttribute>(_f2aae_.Count);
          foreach (ComponentAttribute att in _f2aae_)
            copy._f2aae_.Add(att.Clone(new_id));
        }

        return copy;
      }

      /// <summary>
      /// Adds the specified component attribute to the radio data.
      /// The specific attribut is identified by name and id to it's constant value.
      /// The component attribute instance specifies also the element id for the attribute.
      /// </summary>
      /// <param name="_fe91_">key</param>
      /// <param name="name_str">name</param>
      /// <param name="_f2abd_">value</param>
      /// <returns>the added component attribut</returns>
      public ComponentAttribute SetAttribute(string _fe91_, string name_str, string _f2abd_, string _f3e1a_)
      {
        try
        {
          // Ids are compared with string equality and the first match is updated. A new attribute
          // is appended only when none has this id.
          if (_f2aae_ == null)
          {
            // if there are no attributes create list
            _f2aae_ = new List<ComponentAttribute>(1);
          }
          else
          {
            // search for existing attribute
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == _fe91_)
              {
                _f2ab6_.name = name_str;
                _f2ab6_.value = _f2abd_;
                return _f2ab6_;
              }
          }

          // create new (not found)
          ComponentAttribute out_attr = new ComponentAttribute(_fe91_, name_str, _f2abd_, "");
          // A new attribute always gets an empty string as its fourth constructor argument.
          _f2aae_.Add(out_attr);

          return out_attr;
        }
        catch { }

        return null;
      }

      /// <summary>
      /// Same update as SetAttribute, but it never adds an attribute; returns null when the id is
      /// absent.
      /// </summary>
      public ComponentAttribute _f2aaf_(string _fe91_, string name_str, string _f2abd_, string _f3e1a_)
      {
        try
        {
          if (_f2aae_ != null)
          {
            // search for existing attribute
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == _fe91_)
              {
                _f2ab6_.name = name_str;
                _f2ab6_.value = _f2abd_;
                return _f2ab6_;
              }
          }
        }
        catch { }

        return null;
      }

      /// <summary>
      /// Only the name is changed; the value stays as it is.
      /// </summary>
      public ComponentAttribute _f2ab0_(string _fe91_, string name_str)
      {
        try
        {
          if (_f2aae_ != null)
          {
            // search for existing attribute
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == _fe91_)
              {
                _f2ab6_.name = name_str;
                return _f2ab6_;
              }
          }
        }
        catch { }

        return null;
      }

      public ComponentAttribute GetAttribute(string _fe91_)
      {
        try
        {
          if (_f2aae_ != null)
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == _fe91_)
                return _f2ab6_;
        }
        catch { }

        return null;
      }

      public bool _f2ab1_(string _fe91_)
      {
        try
        {
          if (_f2aae_ != null)
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == _fe91_)
              {
                // Returning right after Remove is required, because continuing the foreach over a
                // modified list would throw. Only the first attribute with this id is removed.
                _f2aae_.Remove(_f2ab6_);
                return true;
              }
        }
        catch { }

        return false;
      }

      /// <summary>
      /// Gets the attribute of the radio attributes by name
      /// </summary>
      /// <param name="name">The name</param>
      /// <returns>The first occurence of the name</returns>
      /// <summary>
      /// Gets the attribute of radio by name.
      /// </summary>
      /// <param name="name">The name.</param>
      /// <returns>
      /// The component attribute.
      /// </returns>
      public ComponentAttribute _f2ab2_(string name)
      {
        // Returns the first attribute whose name matches, in list order.
        try
        {
          if (_f2aae_ != null)
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.name == name)
                return _f2ab6_;
        }
        catch { }

        return null;
      }

      /// <summary>
      /// Gets the attribute of the radio attributes by id
      /// </summary>
      /// <param name="id">The id</param>
      /// <returns>The occurance of the attribute with the specific id</returns>
      /// <summary>
      /// Gets the attribute of radio by identifier.
      /// </summary>
      /// <param name="id">The identifier.</param>
      /// <returns>
      /// The component attribute.
      /// </returns>
      public ComponentAttribute _f2ab3_(string id)
      {
        try
        {
          if (_f2aae_ != null)
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == id)
                return _f2ab6_;
        }
        catch { }

        return null;
      }

      /// <summary>
      /// Gets the name of the attribut.
      /// </summary>
      /// <param name="_fe91_">key</param>
      /// <returns>the attribut name</returns>
      /// <summary>
      /// Gets the name of the attribute.
      /// </summary>
      /// <param name="_fe91_">The key.</param>
      /// <returns>
      /// The attribute name.
      /// </returns>
      public string GetAttributeName(string _fe91_)
      {
        try
        {
          if (_f2aae_ != null)
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == _fe91_)
                return _f2ab6_.name;
        }
        catch { }
        //-------------
        return null;
      }

      /// <summary>
      /// Gets the attribut value.
      /// </summary>
      /// <param name="_fe91_">key</param>
      /// <returns>the attribute value</returns>
      /// <summary>
      /// Gets the value of the attribute.
      /// </summary>
      /// <param name="_fe91_">The key.</param>
      /// <returns>
      /// The attribute value.
      /// </returns>
      public string GetAttributeValue(string _fe91_)
      {
        try
        {
          if (_f2aae_ != null)
            foreach (var _f2ab6_ in _f2aae_)
              if (_f2ab6_.id == _fe91_)
                return _f2ab6_.value;
        }
        catch { }
        //-------------
        return null;
      }

      /// <summary>
      /// Removes all attributes of the radio
      /// </summary>
      public void _f2ab4_()
      {
        if (_f2aae_ != null) _f2aae_.Clear();
      }

      public bool _f2ab5_
      {
        // True when an attribute with either of the two constant ids is present.
        get { return _f2ab3_(FTConst._f2f7e_) != null || _f2ab3_(FTConst._f2f7f_) != null; }
      }

      System.Collections.IEnumerator IEnumerable.GetEnumerator()
      {
        // Yields nothing while the attribute list is null.
        if (_f2aae_ != null)
        {
          foreach (var _f2ab6_ in _f2aae_)
          {
            yield return _f2ab6_;
          }
        }
      }
    }

    /// <summary>
    /// Helper class for the measuring points.
    /// </summary>
    public partial class _c143_
    {
      public int _f2900_;
      public _ce7_ _f2901_;
      public string ErrorText;
      public _f25fb_ _f2add_;

      public long[] _f2ad2_ = new long[3];
      public string[] _f2ad3_ = new string[3];

      public bool _f2ad6_;
      public bool ShowUnit = true;
      public bool _f2ad7_ = true;
      public bool _f2ad9_;
      public bool _f2ada_;
      public bool _f2adb_ = true;
      public double _f2902_ = 0.1;

      public _c143_(long[] _f206b_, _c297_ type)
      {
        try
        {
          // At most three connector ids are copied; extra entries are ignored. Missing entries
          // stay 0, which counts as "not set".
          if (_f206b_ != null)
          {
            if (_f206b_.Length > 0) _f2ad2_[0] = _f206b_[0];
            if (_f206b_.Length > 1) _f2ad2_[1] = _f206b_[1];
            if (_f206b_.Length > 2) _f2ad2_[2] = _f206b_[2];
          }
          else
            _f2ad2_ = new long[3];
        }
        catch { }

        // The param field initializer runs before this constructor body, so param is already
        // non-null here.
        param._f2d7d_ = _c166_._c167_._c194_._f2d7c_.Variable;
      }

      public static string _f2acb_(_ce7_ type)
      {
        try
        {
          if (MeasuringStringMapping.ContainsKey(type))
          {
            string _f7e2_ = MeasuringStringMapping[type];
            // Returns the text before the first colon of the mapped string, so "abc:def" gives
            // "abc". A string without a colon is returned whole. Kinds missing from the mapping
            // give "".
            return _f7e2_.Split(":".ToCharArray(), 2)[0];
          }
        }
        catch { }

        return "";
      }

      /// <summary>
      /// Lists the fluid measurement kinds; _f2ace_ and the _c297_ property depend on this list.
      /// </summary>
      public static bool _f2acd_(_ce7_ type)
      {
        switch (type)
        {
          case _ce7_.AbsolutePressure:
          case _ce7_.RelativePressure:
          case _ce7_.PressureDifference:
          case _ce7_.HydraulicFlow:
          case _ce7_.HydraulicVolume:
          case _ce7_.PneumaticMassFlow:
          case _ce7_.PneumaticMass:
            return true;
        }
        return false;
      }

      public static bool _f2ace_(_ce7_ type)
      {
        // Every kind except the default value that is not listed in _f2acd_ counts as electric. A
        // newly added fluid kind must therefore be added to _f2acd_.
        return type != default(_ce7_) && !_f2acd_(type);
      }

      public static bool _f2acf_(_ce7_ type)
      {
        switch (type)
        {
          case _ce7_.CurrentVoltage:
          case _ce7_.RMSVoltageWithDC:
          case _ce7_.RMSVoltageWithoutDC:
          case _ce7_.AverageVoltage:
          case _ce7_.AbsolutePressure:
          case _ce7_.RelativePressure:
          case _ce7_.PressureDifference:
            return true;
        }

        return false;
      }

      public _c166_._c167_.FTParameterReal param = new _c166_._c167_.FTParameterReal("param", null, 0, 0, 0);

      /// <summary>
      /// True when the kind needs more connectors than are set. Ids of 0 or below count as unset.
      /// For example, a kind that needs 2 with ids (5, 0, 0) has 1 set, so the result is true.
      /// </summary>
      public static bool _f2ad0_(_ce7_ type, long con1ID, long con2ID, long con3ID)
      {
        try
        {
          // A kind missing from usedConnectorsMapping throws here; the exception is caught and the
          // method returns false.
          int _f1cf_ = usedConnectorsMapping[type];
          int _f2ad1_ = 0;

          if (con1ID > 0) _f2ad1_++;
          if (con2ID > 0) _f2ad1_++;
          if (con3ID > 0) _f2ad1_++;

          return _f1cf_ > _f2ad1_;
        }
        catch { }

        return false;
      }

      /// <summary>
      /// Counts the connector slots holding an id greater than 0, so the result is between 0 and 3.
      /// </summary>
      public int _f2ad4_
      {
        get
        {
          int i = 0;
          try
          {
            if (_f2ad2_[0] > 0) i++;
            if (_f2ad2_[1] > 0) i++;
            if (_f2ad2_[2] > 0) i++;
          }
          catch { }
          return i;
        }
      }

      public _c297_ _c297_
      {
        get
        {
          // Electric is checked first. A kind in neither group, such as the default value, gives
          // NA.
          if (_f2ace_(_f2901_))
            return _c297_.Electric;
          else if (_f2acd_(_f2901_))
            return _c297_._e16b_;

          return _c297_.NA;
        }
      }

      /// <summary>
      /// True when any set connector has the requested type. Asking for _e16b_ also accepts
      /// pneumatic and hydraulic connectors.
      /// </summary>
      public bool _f2ad5_(FTCircuit circ, _c297_ type)
      {
        try
        {
          if (_f2ad2_[0] > 0)
          {
            FTConnector _f2a33_ = circ._f3f8_(_f2ad2_[0]);
            if (_f2a33_._f1d68_ == type) return true;
            else if (type == _c297_._e16b_ && _f2a33_._f1d68_ == _c297_.Pneumatic) return true;
            else if (type == _c297_._e16b_ && _f2a33_._f1d68_ == _c297_.Hydraulic) return true;
          }
          if (_f2ad2_[1] > 0)
          {
            FTConnector _f2a34_ = circ._f3f8_(_f2ad2_[1]);
            if (_f2a34_._f1d68_ == type) return true;
            else if (type == _c297_._e16b_ && _f2a34_._f1d68_ == _c297_.Pneumatic) return true;
            else if (type == _c297_._e16b_ && _f2a34_._f1d68_ == _c297_.Hydraulic) return true;
          }
          if (_f2ad2_[2] > 0)
          {
            FTConnector _f2a35_ = circ._f3f8_(_f2ad2_[2]);
            if (_f2a35_._f1d68_ == type) return true;
            else if (type == _c297_._e16b_ && _f2a35_._f1d68_ == _c297_.Pneumatic) return true;
            else if (type == _c297_._e16b_ && _f2a35_._f1d68_ == _c297_.Hydraulic) return true;
          }
        }
        catch { }

        return false;
      }

      public string _f2ad8_
      {
        get
        {
          if (!MeasuringTypeString.ContainsKey(_f2901_))
            return "";

          return MeasuringTypeString[_f2901_];
        }
      }

      public int _f2adc_
      {
        // Gives 0 for kinds without a mapping, where _f2ad0_ would return false instead.
        get { return usedConnectorsMapping.ContainsKey(_f2901_) ? usedConnectorsMapping[_f2901_] : 0; }
      }

      public _c143_ Clone()
      {
        _c143_ copy = (_c143_)MemberwiseClone();

        // Relies on _f2ad2_ having exactly three slots, as the constructor ensures. A new array
        // keeps connector edits on the copy separate from the original.
        copy._f2ad2_ = new long[] { _f2ad2_[0], _f2ad2_[1], _f2ad2_[2] };
        // param is cloned so that parameter changes on the copy do not affect the original.
        if (param != null) copy.param = (_c166_._c167_.FTParameterReal)param.Clone();

        return copy;
      }
    }
    #endregion
  }
}
