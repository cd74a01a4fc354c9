/*
 * Keeps a tree of named rows, each with numeric parameters that carry a min and max, and general
 * properties that hold a list of values. ParamsTable owns the root row and a hashtable of the rows
 * it created, keyed by dotted full name, and FindRow with create set builds and registers a row
 * under a father. Lookups with create unset search the row and then its parents, so a row inherits
 * what its ancestors define. With create set they add to that row only, hiding any same-named
 * entry above it.
 */
using System;
using System.Collections;

namespace GalriVia
{

  public class ParamsTable
  {
    public class TableRow
    {
      public class NamedParam
      {
        public string name;
        /// <summary>
        /// MemberwiseClone gives a shallow copy, and every subclass field is a number or a string,
        /// so the copy can be changed without touching the table.
        /// </summary>
        public NamedParam Clone()
        {
          return (NamedParam)this.MemberwiseClone();
        }

        public virtual void SetValue(int v) { }
        public virtual void SetValue(double v) { }
        public virtual string GetValueString() { return null; }
        public virtual string GetMinMaxString() { return null; }
      }

      public class DoubleParam : NamedParam
      {
        public double value;
        public double min;
        public double max;
        public DoubleParam(string name, double v, double v_min, double v_max)
        {
          this.name = name;
          this.value = v;
          this.min = v_min;
          this.max = v_max;
        }
        /// <summary>
        /// Neither setter checks the value against min and max.
        /// </summary>
        public override void SetValue(int v)
        {
          this.value = v;
        }
        public override void SetValue(double v)
        {
          this.value = v;
        }

        public static System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;	// to write doubles to XML we should use the "en-US" culture
        public override string GetValueString()
        {
          return string.Format(numberFormat, "{0:G}", value);
        }
        public override string GetMinMaxString()
        {
          return string.Format(numberFormat, "({0:G} .. {1:G})", min, max);
        }

      }

      public class IntParam : NamedParam
      {
        public int value;
        public int min;
        public int max;
        public IntParam(string name, int v, int v_min, int v_max)
        {
          this.name = name;
          this.value = v;
          this.min = v_min;
          this.max = v_max;
        }

        public override void SetValue(int v)
        {
          this.value = v;
        }
        public override void SetValue(double v)
        {
          // The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
          this.value = (int)v;
        }

        public override string GetValueString()
        {
          return value.ToString();
        }
        public override string GetMinMaxString()
        {
          return string.Format("({0:D} .. {1:D})", min, max);
        }
      }

      public class Property
      {
        public string name;
        public enum PropertyType
        {
          INT = 0,
          FLOAT,
          STRING,
          BOOLEAN,
          SYMBOL,
          OBJECT
        }
        public PropertyType type;
        public ArrayList values = new ArrayList();

        public Property(string name)
        {
          this.name = name;
        }

        // better access to data
        public int IntValue
        {
          // Throws if the list is empty or if index 0 holds another boxed type, such as a double
          // read as an int.
          get { return (int)values[0]; }
          set
          {
            // Here and in the properties below, a single existing entry is replaced, while an
            // empty or multi-entry list is cleared and left holding just this value.
            if (values.Count == 1)
              values[0] = value;
            else
            {
              values.Clear();
              values.Add(value);
            }
          }
        }
        public double DoubleValue
        {
          get { return (double)values[0]; }
          set
          {
            if (values.Count == 1)
              values[0] = value;
            else
            {
              values.Clear();
              values.Add(value);
            }
          }
        }
        public string StringValue
        {
          get { return (string)values[0]; }
          set
          {
            if (values.Count == 1)
              values[0] = value;
            else
            {
              values.Clear();
              values.Add(value);
            }
          }
        }
        public bool BoolValue
        {
          get { return (bool)values[0]; }
          set
          {
            if (values.Count == 1)
              values[0] = value;
            else
            {
              values.Clear();
              values.Add(value);
            }
          }
        }

        public TableRow RowValue
        {
          get { return (TableRow)values[0]; }
          set
          {
            if (values.Count == 1)
              values[0] = value;
            else
            {
              values.Clear();
              values.Add(value);
            }
          }
        }
      }

      // table fields
      public string ident;
      /// <summary>
      /// The dotted full name made in the constructor, which is also the key under which
      /// ParamsTable stores the row.
      /// </summary>
      public string name;
      public string description;
      public string aliases;

      public string extra;

      public TableRow parent;
      public ArrayList children;

      public Hashtable properties = new Hashtable();
      public Hashtable parameters = new Hashtable();

      public TableRow(string id, TableRow parent)
      {
        ident = id;
        this.parent = parent;
        // Example: a row "AND2" under the root is named "AND2", a row "input1" under it is named
        // "AND2.input1", and a row "delay" under that is named "AND2.input1.delay".
        name = parent != null && parent.ident != "root" ? parent.name + "." + ident : ident;
        if (parent != null)
        {
          // The children list is created with the first child, so a row without children keeps
          // null.
          if (parent.children == null)
            parent.children = new ArrayList();
          parent.children.Add(this);
        }
      }

      // param access
      DoubleParam GetDoubleParam(string param_name, bool create)
      {
        // Throws InvalidCastException if an IntParam is stored under this name, and GetIntParam
        // follows the same rule the other way.
        DoubleParam param = (DoubleParam)parameters[param_name];
        if (param != null) return param;
        // With create set the parent is not consulted: a new zeroed parameter is added here and
        // hides any inherited one of the same name.
        if (create)
        {
          DoubleParam newpar = new DoubleParam(param_name, 0, 0, 0);
          parameters[param_name] = newpar;
          return newpar;
        }
        else if (parent != null) return parent.GetDoubleParam(param_name, false);
        else return null;
      }

      IntParam GetIntParam(string param_name, bool create)
      {
        IntParam param = (IntParam)parameters[param_name];
        if (param != null) return param;
        if (create)
        {
          IntParam newpar = new IntParam(param_name, 0, 0, 0);
          parameters[param_name] = newpar;
          return newpar;
        }
        else if (parent != null) return parent.GetIntParam(param_name, false);
        else return null;
      }

      ArrayList CollectParams(ArrayList list)
      {
        // Recursing first puts the root's parameters at the front and this row's at the end. A
        // name defined at several levels appears once per level, and order within a row follows
        // Hashtable enumeration.
        if (parent != null)
          parent.CollectParams(list);
        if (parameters.Count > 0)
          list.AddRange(parameters.Values);
        return list;
      }

      public NamedParam[] GetParams()
      {
        ArrayList bl = CollectParams(new ArrayList());
        NamedParam[] arr = new NamedParam[bl.Count];
        int i = 0;
        foreach(NamedParam par in bl)
        {
          // Copies are returned so that editing them leaves the stored parameters as they were.
          NamedParam p = par.Clone();
          arr[i++] = p;
        }
        return arr;
      }

      public Property GetProperty(string name, bool create)
      {
        Property param = (Property)properties[name];
        if (param != null) return param;
        if (create)
        {
          Property newpar = new Property(name);
          properties[name] = newpar;
          return newpar;
        }
        else if (parent != null) return parent.GetProperty(name, false);
        else return null;
      }

      public string GetString(string name)
      {
        Property param = GetProperty(name, false);
        if (param != null && param.type == Property.PropertyType.STRING)
          return param.StringValue;
        return null;
      }

      public string GetString(string name, int n)
      {
        Property param = GetProperty(name, false);
        // Only STRING properties answer; a missing property, another type, or n outside 0..Count-1
        // gives null.
        if (param != null && param.type == Property.PropertyType.STRING && n >= 0 && n < param.values.Count)
          return (string)param.values[n];
        return null;
      }

      public void SetString(string name, string value)
      {
        Property param = GetProperty(name, true);
        // Sets the type and collapses the values to this one string, even if the property held
        // several.
        param.type = Property.PropertyType.STRING;
        param.StringValue = value;
      }

      public void AddString(string name, string value)
      {
        Property param = GetProperty(name, true);
        param.type = Property.PropertyType.STRING;
        // Example: SetString("x", "a") then AddString("x", "b") gives values ["a", "b"], so
        // GetString("x") returns "a" and GetString("x", 1) returns "b".
        param.values.Add(value);
      }

      // param value
      public void SetParam(string param_name, double value, double min, double max)
      {
        // Creates or overwrites the parameter in this row only, leaving a parent's parameter of
        // the same name unchanged.
        DoubleParam param = GetDoubleParam(param_name, true);
        param.value = value;
        param.min = min;
        param.max = max;
      }

      public void SetParam(string param_name, int value, int min, int max)
      {
        IntParam param = GetIntParam(param_name, true);
        param.value = value;
        param.min = min;
        param.max = max;
      }

    }

    /// <summary>
    /// The root is made directly, not through FindRow, so it is not in rows and FindRow("root")
    /// returns null.
    /// </summary>
    public TableRow root = new TableRow("root", null);
    Hashtable rows = new Hashtable();

    public TableRow FindRow(string ident, ParamsTable.TableRow father, bool create)
    {
      // Built the same way as TableRow's name, so the key matches row.name; father must not be
      // null.
      string fullName = father.ident != "root" ? father.name + "." + ident : ident;
      TableRow param = (TableRow)rows[fullName];
      if (param != null) return param;
      if (create)
      {
        param = new TableRow(ident, father);
        rows[fullName] = param;
        return param;
      }
      return null;
    }


    public TableRow FindRow(string name)
    {
      if (name == null) return null;
      TableRow param = (TableRow)rows[name];
      return param;
    }

    // find the table the alias "alias" is alias for
    // like AND2.input1.delay alias "in"
    //alias must be exact match for one alias, including "."
    public TableRow FindRowByAlias(string alias)
    {
      // A linear scan over the rows registered through FindRow, with aliases split on single
      // spaces. When two rows share an alias, which one is returned depends on Hashtable order.
      foreach (TableRow row in rows.Values)
      {
        if (row.aliases != null)
        {
          string[] aliases = row.aliases.Split(new char[] { ' ' });
          foreach (string s in aliases)
          {
            if (s == alias)
              return row;
          }

        }
      }
      return null;
    }
  }


}
