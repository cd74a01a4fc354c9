/*
 * Builds a table of attribute values for a circuit's components and lines, and provides helpers
 * that adjust component data: repairing group and link back-references, typing connector ends by
 * comparing neighbours with cached template components, adding terminals to open connectors,
 * drawing pin stubs, and matching text primitives to connectors. _f248a_ works in two phases. Four
 * passes over comps collect the column set, and then one row is filled per collected component and
 * line. A pending BackgroundWorker cancellation returns the partly built result before _f209d_ is
 * set to true. Five static template components are created lazily by _f2496_ and shared by later
 * calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace GalriVia
{
  public partial class FTCircuit
  {
    /// <summary>
    /// Returns columns in the order they were first collected: the five fixed ones, then component
    /// DKI ids, component named attributes, line DKI ids and line named attributes. Rows hold
    /// components first, then lines. Each cell is a prefixed string or null when the row has no
    /// value for that column.
    /// </summary>
    public static _s11_ _f248a_(
      _cee_<FTComponent> comps,
      FTCircuit ref_circ,
      FTProject prj,
      FTObject._c127_ references,
      FTProject._c1cd_ ref_tree,
      Dictionary<long, FTCircuit> _f183a_,
      _cf0_[] Layers,
      bool _f1673_,
      BackgroundWorker _f2398_)
    {
      _s11_ result = new _s11_();
      // When _f2020_ is set on the circuit, an empty result is returned and no column or row is
      // built.
      if (ref_circ._f2020_)
        return result;
      // References are collected only when the caller passed none. The out arguments overwrite the
      // local parameter copies, so the caller's own variables stay unchanged.
      if (references == null && prj != null && prj._f32a9_ != null)
        prj.CollectReferences(ref_circ, out ref_tree, out references, true, true, true, true, true, false, false);
      SharedResources._f25ae_(ref_circ, prj);
      result._f209d_ = false;
      // Column order in this list becomes the column order of the result. knownColumns keeps a key
      // from being added twice.
      List<_s10_> columns = new List<_s10_>(100);
      _cee_<FTComponent> exportable = new _cee_<FTComponent>(comps.Count, comps._f1ddc_);
      List<FTLine> lines = new List<FTLine>(comps.Count);
      Dictionary<string, bool> knownColumns = new Dictionary<string, bool>();
      // The designation column uses the same constant as both text and id, so lookups by either
      // key find it.
      _f248c_(new _s10_() { text = FTConst._f2f9c_, _f91d_ = FTConst._f2f9c_, _f209c_ = true }, columns, knownColumns);
      _f248c_(_f248f_(FTConst._f2f8c_, true), columns, knownColumns);
      _f248c_(_f248f_(FTConst._f2f8d_, true), columns, knownColumns);
      _f248c_(_f248f_(FTConst._f2f93_, true), columns, knownColumns);
      _f248c_(_f248f_(FTConst._f2f94_, true), columns, knownColumns);
      foreach (FTComponent component1 in comps)
      {
        // The first two passes skip components that fail these flag checks.
        if (component1._f64e_ && !component1._f2a57_ && (!component1._f2a4c_ && !component1._f26e3_) && !component1._f26e5_)
        {
          int layer = component1.GraphProps.layer;
          // With no Layers table every layer passes. Otherwise the layer must be 1..255, and the
          // layer must be visible, have no entry, or _f1673_ must be set. The object also has to
          // be a drawn, visible, non-cross-reference object; terminal strips and _e139_ objects
          // pass even when hidden.
          if ((Layers == null || layer > 0 && layer <= 255 && (layer >= 1 && (_f1673_ || Layers[layer] == null || Layers[layer].visible))) && (!component1.is_cross_reference_object && component1._f26c6_ != FTObject.ObjectType.FunctionalDiagram && (component1._f26c6_ != FTObject.ObjectType.LineEnd && (component1.GraphProps.visible || component1._f26c6_ == FTObject.ObjectType.TerminalStrip || component1._f26c6_ == FTObject.ObjectType._e139_)) && !component1._f2a47_))
          {
            if (_f2398_ != null && _f2398_.CancellationPending)
              return result;
            // A component gets a row from its designation alone only when _f2a75_ is null.
            if (component1._f2a75_ == null && component1.designation != null && !component1._f2a4c_)
              exportable.Add(component1);
            // Any DKI entry forces a row even without a designation. The Contains check keeps a
            // component from getting a second row.
            if (component1.DKI._f2aad_ > 0)
            {
              if (!exportable.Contains(component1))
                exportable.Add(component1);
              foreach (FTComponent.ComponentAttribute componentAttribute in component1.DKI)
              {
                // DKI columns are keyed by attribute id only and leave text unset. Only non-empty
                // values create a column.
                if (!string.IsNullOrEmpty(componentAttribute.value) && !_s11_._f209f_(knownColumns, componentAttribute.id))
                {
                  _s10_ column = new _s10_();
                  column._f91d_ = componentAttribute.id;
                  column._f209c_ = true;
                  _f248c_(column, columns, knownColumns);
                }
              }
            }
          }
        }
      }
      // The second pass runs after the first, so every component DKI column comes before any
      // named-attribute column.
      foreach (FTComponent component2 in comps)
      {
        if (component2._f64e_ && !component2._f2a57_ && (!component2._f2a4c_ && !component2._f26e3_) && !component2._f26e5_)
        {
          int layer = component2.GraphProps.layer;
          if ((Layers == null || layer > 0 && layer <= 255 && (layer >= 1 && (_f1673_ || Layers[layer] == null || Layers[layer].visible))) && (!component2.is_cross_reference_object && component2._f26c6_ != FTObject.ObjectType.FunctionalDiagram && (component2._f26c6_ != FTObject.ObjectType.LineEnd && (component2.GraphProps.visible || component2._f26c6_ == FTObject.ObjectType.TerminalStrip || component2._f26c6_ == FTObject.ObjectType._e139_)) && !component2._f2a47_))
          {
            if (_f2398_ != null && _f2398_.CancellationPending)
              return result;
            if (component2._f2ae9_ != null && component2._f2ae9_.Count > 0)
            {
              if (!exportable.Contains(component2))
                exportable.Add(component2);
              foreach (FTComponent.ComponentAttribute componentAttribute in component2._f2ae9_)
              {
                // Attributes flagged _f2a32_ never create a column, although their value can still
                // fill a column of the same name below.
                if (!string.IsNullOrEmpty(componentAttribute.value) && !componentAttribute._f2a32_)
                {
                  string name = componentAttribute.name;
                  if (!_s11_._f209f_(knownColumns, name))
                    _f248c_(new _s10_() { text = name }, columns, knownColumns);
                }
              }
            }
          }
        }
      }
      // Lines are reached through the connectors of every component in comps, without the
      // component filter used above, and must pass only their own layer test.
      foreach (FTComponent comp in comps)
      {
        if (_f2398_ != null && _f2398_.CancellationPending)
          return result;
        foreach (FTConnector connector in comp)
        {
          if (connector.line != null && connector.line._f64e_)
          {
            FTLine line = connector.line;
            int layer = line.GraphProps.layer;
            if (Layers == null || layer > 0 && layer <= 255 && (layer >= 1 && (_f1673_ || Layers[layer] == null || Layers[layer].visible)))
            {
              // A line attached to several connectors gets only one row.
              if (!lines.Contains(line))
                lines.Add(line);
              foreach (FTComponent.ComponentAttribute componentAttribute in (IEnumerable) connector.line.DKI)
              {
                if (!string.IsNullOrEmpty(componentAttribute.value) && !_s11_._f209f_(knownColumns, componentAttribute.id))
                  _f248c_(new _s10_() { _f91d_ = componentAttribute.id, _f209c_ = true }, columns, knownColumns);
              }
            }
          }
        }
      }
      foreach (FTComponent comp in comps)
      {
        if (_f2398_ != null && _f2398_.CancellationPending)
          return result;
        foreach (FTConnector connector in comp)
        {
          if (connector.line != null && connector.line._f64e_ && (connector.line._f2ae9_ != null && connector.line._f2ae9_.Count > 0))
          {
            FTLine line = connector.line;
            int layer = line.GraphProps.layer;
            if (Layers == null || layer > 0 && layer <= 255 && (layer >= 1 && (_f1673_ || Layers[layer] == null || Layers[layer].visible)))
            {
              if (!lines.Contains(line))
                lines.Add(line);
              foreach (FTComponent.ComponentAttribute componentAttribute in line._f2ae9_)
              {
                if (!string.IsNullOrEmpty(componentAttribute.value) && !componentAttribute._f2a32_)
                {
                  string name = componentAttribute.name;
                  if (!_s11_._f209f_(knownColumns, name))
                    _f248c_(new _s10_() { text = name }, columns, knownColumns);
                }
              }
            }
          }
        }
      }
      // The column set is fixed from here on. Every row array gets this length.
      result._f209e_ = new _s10_[columns.Count];
      columns.CopyTo(result._f209e_);
      columns = null;
      // The array is sized for every row. After a cancellation the unfilled trailing entries stay
      // null.
      result.lines = new _sf_[exportable.Count + lines.Count];
      int lineIndex = 0;
      // Both text and id map to the column index. If one column's text equals another column's id,
      // the later index wins. Example: the designation column at 0 registers its key twice, both
      // pointing to 0.
      Dictionary<string, int> columnIndex = new Dictionary<string, int>();
      for (int index = 0; index < result._f209e_.Length; ++index)
      {
        if (!string.IsNullOrEmpty(result._f209e_[index].text))
          columnIndex[result._f209e_[index].text] = index;
        if (!string.IsNullOrEmpty(result._f209e_[index]._f91d_))
          columnIndex[result._f209e_[index]._f91d_] = index;
      }
      // The circuit map is fetched only when the caller supplied none and the project's _f32a9_
      // accepts ref_circ.
      if (_f183a_ == null && prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
        _f183a_ = prj.GetComponetCircuits();
      foreach (FTComponent comp in exportable)
      {
        if (_f2398_ != null && _f2398_.CancellationPending)
          return result;
        _sf_ row = new _sf_();
        row.columns = new string[result._f209e_.Length];
        row._f209b_ = comp;
        // The designation is written with a "+" prefix. The other fixed and DKI values use "-".
        if (columnIndex.ContainsKey(FTConst._f2f9c_))
          row.columns[columnIndex[FTConst._f2f9c_]] = "+" + comp.designation;
        // When _f2019_ is set, the value is also written to the first column whose id matches.
        // That column can differ from the columnIndex entry when a text and an id share a key.
        if (_f2019_)
        {
          for (int index = 0; index < result._f209e_.Length; ++index)
          {
            if (result._f209e_[index]._f91d_ == FTConst._f2f9c_)
            {
              if (row.columns[index] != "+" + comp.designation)
                row.columns[index] = "+" + comp.designation;
              break;
            }
          }
        }
        if (columnIndex.ContainsKey(FTConst._f2f8c_))
        {
          string text = _f2421_(prj, ref_circ, comp, false, _f183a_);
          // Literal backslash-n pairs in the text are flattened to spaces. Example: "A\nB" written
          // with a real backslash becomes "A B", stored as "-A B".
          if (!string.IsNullOrEmpty(text) && text.Contains("\\n"))
            text = text.Replace("\\n", " ");
          row.columns[columnIndex[FTConst._f2f8c_]] = "-" + text;
        }
        if (_f2019_)
        {
          for (int index = 0; index < result._f209e_.Length; ++index)
          {
            if (result._f209e_[index]._f91d_ == FTConst._f2f8c_)
            {
              string text = _f2421_(prj, ref_circ, comp, false, _f183a_);
              if (!string.IsNullOrEmpty(text) && text.Contains("\\n"))
                text = text.Replace("\\n", " ");
              if (row.columns[index] != "-" + text)
                row.columns[index] = "-" + text;
              break;
            }
          }
        }
        if (columnIndex.ContainsKey(FTConst._f2f8d_))
          row.columns[columnIndex[FTConst._f2f8d_]] = "-" + _f248b_(comp);
        if (_f2019_)
        {
          for (int index = 0; index < result._f209e_.Length; ++index)
          {
            if (result._f209e_[index]._f91d_ == FTConst._f2f8d_)
            {
              if (row.columns[index] != "-" + _f248b_(comp))
                row.columns[index] = "-" + _f248b_(comp);
              break;
            }
          }
        }
        // A null DKI value becomes "", so the cell holds just "-". Line rows below skip empty DKI
        // values instead.
        foreach (FTComponent.ComponentAttribute componentAttribute in (IEnumerable) comp.DKI)
        {
          string str = componentAttribute.value;
          if (str == null)
            str = "";
          if (columnIndex.ContainsKey(componentAttribute.id))
            row.columns[columnIndex[componentAttribute.id]] = "-" + str;
          if (_f2019_)
          {
            for (int index = 0; index < result._f209e_.Length; ++index)
            {
              if (result._f209e_[index]._f91d_ == componentAttribute.id)
              {
                if (row.columns[index] != "-" + str)
                  row.columns[index] = "-" + str;
                break;
              }
            }
          }
        }
        // Only attributes with both a value and a name are written. _f2a31_ selects the prefix: a
        // value "24V" becomes "-24V" when it is set and "+24V" when it is not.
        if (comp._f2ae9_ != null)
        {
          foreach (FTComponent.ComponentAttribute componentAttribute in comp._f2ae9_)
          {
            if (!string.IsNullOrEmpty(componentAttribute.value) && !string.IsNullOrEmpty(componentAttribute.name))
            {
              string name = componentAttribute.name;
              if (columnIndex.ContainsKey(name))
                row.columns[columnIndex[name]] = (componentAttribute._f2a31_ ? "-" : "+") + componentAttribute.value;
              if (_f2019_)
              {
                for (int index = 0; index < result._f209e_.Length; ++index)
                {
                  // Names starting with "~" can also match a column by its id. Other names match
                  // only by column text.
                  if (result._f209e_[index].text == name || name.StartsWith("~") && result._f209e_[index]._f91d_ != null && result._f209e_[index]._f91d_ == name)
                  {
                    string value = (componentAttribute._f2a31_ ? "-" : "+") + componentAttribute.value;
                    if (row.columns[index] != value)
                      row.columns[index] = value;
                    break;
                  }
                }
              }
            }
          }
        }
        // lineIndex is shared with the line loop, so line rows follow the component rows.
        result.lines[lineIndex++] = row;
      }
      foreach (FTLine line in lines)
      {
        if (_f2398_ != null && _f2398_.CancellationPending)
          return result;
        _sf_ row = new _sf_();
        row.columns = new string[result._f209e_.Length];
        row._f209b_ = line;
        if (columnIndex.ContainsKey(FTConst._f2f9c_))
          row.columns[columnIndex[FTConst._f2f9c_]] = "+" + line.designation;
        // The four single-field columns are filled only if a column with that key was collected
        // from some attribute, since none is added as a fixed column.
        if (columnIndex.ContainsKey(FTConst._f2f8f_))
          row.columns[columnIndex[FTConst._f2f8f_]] = "-" + line._f2635_;
        if (columnIndex.ContainsKey(FTConst._f2f90_))
          row.columns[columnIndex[FTConst._f2f90_]] = "-" + line._f2636_;
        if (columnIndex.ContainsKey(FTConst._f2f91_))
          row.columns[columnIndex[FTConst._f2f91_]] = "-" + line._f2637_;
        if (columnIndex.ContainsKey(FTConst._f2f92_))
          row.columns[columnIndex[FTConst._f2f92_]] = "-" + line._f2638_;
        // Combined column: fields "K1" and "3" give "-K1:3". An empty second field gives "-K1".
        if (columnIndex.ContainsKey(FTConst._f2f93_))
          row.columns[columnIndex[FTConst._f2f93_]] = "-" + line._f2635_ + (string.IsNullOrEmpty(line._f2636_) ? "" : ":" + line._f2636_);
        if (columnIndex.ContainsKey(FTConst._f2f94_))
          row.columns[columnIndex[FTConst._f2f94_]] = "-" + line._f2637_ + (string.IsNullOrEmpty(line._f2638_) ? "" : ":" + line._f2638_);
        // Unlike component rows, this scan has no break, so every column whose id matches one of
        // these keys is overwritten.
        if (_f2019_)
        {
          for (int index = 0; index < result._f209e_.Length; ++index)
          {
            if (result._f209e_[index]._f91d_ == FTConst._f2f9c_)
              row.columns[index] = "+" + line.designation;
            else if (result._f209e_[index]._f91d_ == FTConst._f2f8f_)
              row.columns[index] = "-" + line._f2635_;
            else if (result._f209e_[index]._f91d_ == FTConst._f2f90_)
              row.columns[index] = "-" + line._f2636_;
            else if (result._f209e_[index]._f91d_ == FTConst._f2f91_)
              row.columns[index] = "-" + line._f2637_;
            else if (result._f209e_[index]._f91d_ == FTConst._f2f92_)
              row.columns[index] = "-" + line._f2638_;
            else if (result._f209e_[index]._f91d_ == FTConst._f2f93_)
              row.columns[index] = "-" + line._f2635_ + (string.IsNullOrEmpty(line._f2636_) ? "" : ":" + line._f2636_);
            else if (result._f209e_[index]._f91d_ == FTConst._f2f94_)
              row.columns[index] = "-" + line._f2637_ + (string.IsNullOrEmpty(line._f2638_) ? "" : ":" + line._f2638_);
          }
        }
        // Empty DKI values on lines leave the cell null instead of writing a bare "-".
        foreach (FTComponent.ComponentAttribute componentAttribute in (IEnumerable) line.DKI)
        {
          if (!string.IsNullOrEmpty(componentAttribute.value))
          {
            if (columnIndex.ContainsKey(componentAttribute.id))
              row.columns[columnIndex[componentAttribute.id]] = "-" + componentAttribute.value;
            if (_f2019_)
            {
              for (int index = 0; index < result._f209e_.Length; ++index)
              {
                if (result._f209e_[index]._f91d_ == componentAttribute.id)
                {
                  if (row.columns[index] != "-" + componentAttribute.value)
                    row.columns[index] = "-" + componentAttribute.value;
                  break;
                }
              }
            }
          }
        }
        if (line._f2ae9_ != null)
        {
          foreach (FTComponent.ComponentAttribute componentAttribute in line._f2ae9_)
          {
            if (!string.IsNullOrEmpty(componentAttribute.value) && !string.IsNullOrEmpty(componentAttribute.name))
            {
              if (columnIndex.ContainsKey(componentAttribute.name))
                row.columns[columnIndex[componentAttribute.name]] = (componentAttribute._f2a31_ ? "-" : "+") + componentAttribute.value;
              if (_f2019_)
              {
                for (int index = 0; index < result._f209e_.Length; ++index)
                {
                  string name = componentAttribute.name;
                  if (result._f209e_[index].text == name || name.StartsWith("~") && result._f209e_[index]._f91d_ != null && result._f209e_[index]._f91d_ == name)
                  {
                    string value = (componentAttribute._f2a31_ ? "-" : "+") + componentAttribute.value;
                    if (row.columns[index] != value)
                      row.columns[index] = value;
                    break;
                  }
                }
              }
            }
          }
        }
        // When this loop ends the array is full, because exactly one row was written for each
        // component and each line.
        result.lines[lineIndex++] = row;
      }
      // _f209d_ becomes true only here, after every row was built without cancellation.
      result._f209d_ = true;
      return result;
    }

    /// <summary>
    /// Builds a column whose text and id are both the given name, with _f209c_ set from the flag.
    /// </summary>
    private static _s10_ _f248f_(string _f2232_, bool _f2034_) => new _s10_()
    {
      text = _f2232_,
      _f91d_ = _f2232_,
      _f209c_ = _f2034_
    };

    /// <summary>
    /// Makes parent and link back-references agree with each component's child and link lists. A
    /// null list does nothing.
    /// </summary>
    public static void _f2490_(FTCircuit._cee_<FTComponent> component_list)
    {
      if (component_list == null)
        return;
      Dictionary<long, FTComponent> byId = new Dictionary<long, FTComponent>();
      foreach (FTComponent component in component_list)
      {
        // The ID map built in this first pass is used to find a linked component's previous owner
        // in the second pass.
        byId[component.ID] = component;
        if (component._f26c6_ == FTObject.ObjectType._e134_)
          component._f2490_();
      }
      foreach (FTComponent component in component_list)
      {
        if (component._f2a35_ != null)
        {
          // After each reassignment the child scan restarts from the first child. The loop ends
          // only after a scan where every child already points back to this component.
          bool changed = true;
          while (changed)
          {
            changed = false;
            foreach (FTComponent child in component._f2a35_)
            {
              if (child.GroupParent != component)
              {
                // A child is taken from its old parent's child list and graphics list before it is
                // moved, so only the new parent keeps it.
                if (child.GroupParent != null)
                {
                  child.GroupParent._f2a35_.Remove(child);
                  if (child.GroupParent.GraphProps._f271e_ != null)
                    child.GroupParent.GraphProps._f271e_.Remove(child.GraphProps);
                }
                child.GraphProps._f271f_ = component.GraphProps;
                child.GroupParent = component;
                changed = true;
                break;
              }
            }
          }
        }
        // _f2a38_ holds the owning component's ID. Example: linked._f2a38_ = 7 and component.ID =
        // 12 means the entry is removed from component 7's list, if 7 is in the map, and then set
        // to 12.
        if (component._f2a37_ != null)
        {
          bool changed = true;
          while (changed)
          {
            changed = false;
            foreach (FTComponent linked in component._f2a37_)
            {
              if (linked._f2a38_ != component.ID)
              {
                if (byId.ContainsKey(linked._f2a38_))
                {
                  FTComponent previous = byId[linked._f2a38_];
                  if (previous._f2a37_ != null)
                    previous._f2a37_.Remove(linked);
                }
                linked._f2a38_ = component.ID;
                changed = true;
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Assigns each connector of Component and LineEnd objects an end type from the object it
    /// touches. Returns null on cancellation and the same list otherwise, even after a swallowed
    /// exception.
    /// </summary>
    public static _cee_<FTComponent> _f2496_(
      _cee_<FTComponent> component_list,
      double _f1ddc_,
      BackgroundWorker _f2398_ = null)
    {
      try
      {
        // The templates are built once with layer 1 and then reused by every call. A failure is
        // swallowed and leaves that template null, and its comparison below is then skipped.
        if (FTCircuit._f2491_ == null)
          FTCircuit._f2491_ = _f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.NA, _f1ddc_, false);
        if (FTCircuit._f2492_ == null)
          FTCircuit._f2492_ = _f24ac_(1, FTConnector._f2b1c_._e191_, FTObject._c297_.NA, _f1ddc_, false);
        if (FTCircuit._f2493_ == null)
          FTCircuit._f2493_ = _f24ac_(1, FTConnector._f2b1c_.Silencer, FTObject._c297_.NA, _f1ddc_, false);
        if (FTCircuit._f2494_ == null)
          FTCircuit._f2494_ = _f24ac_(1, FTConnector._f2b1c_._e192_, FTObject._c297_.NA, _f1ddc_, false);
        if (FTCircuit._f2495_ == null)
          FTCircuit._f2495_ = _f24ac_(1, FTConnector._f2b1c_._e193_, FTObject._c297_.NA, _f1ddc_, false);
      }
      catch
      {
      }
      try
      {
        // The capacity assumes about ten connectors per component. If one connector appears twice,
        // Add throws and the outer catch leaves classification unfinished.
        Dictionary<FTConnector, FTComponent> owners = new Dictionary<FTConnector, FTComponent>(component_list.Count * 10);
        Dictionary<FTConnector, PointD> origins = new Dictionary<FTConnector, PointD>(component_list.Count * 10);
        foreach (FTComponent component in component_list)
        {
          foreach (FTConnector connector in component)
          {
            owners.Add(connector, component);
            origins.Add(connector, connector.Origin);
          }
        }
        foreach (FTComponent component in component_list)
        {
          if (_f2398_ != null && _f2398_.CancellationPending)
            return null;
          if (component._f26c6_ == FTObject.ObjectType.Component || component._f26c6_ == FTObject.ObjectType.LineEnd)
          {
            foreach (FTConnector connector in component)
            {
              // _f2b2d_ looks up the neighbour using the owner and origin maps built above.
              FTComponent neighbour = connector._f2b2d_(owners, origins);
              if (neighbour != null)
              {
                // Each test runs only while the type is still None, so the first match in this
                // order wins. A connector that already has a type keeps it.
                if (connector._f2b1d_ == FTConnector._f2b1c_.None && FTCircuit._f2492_ != null && FTCompare._f2feb_(neighbour, FTCircuit._f2492_))
                  connector._f2b1d_ = FTConnector._f2b1c_._e191_;
                if (connector._f2b1d_ == FTConnector._f2b1c_.None && FTCircuit._f2493_ != null && FTCompare._f2feb_(neighbour, FTCircuit._f2493_))
                  connector._f2b1d_ = FTConnector._f2b1c_.Silencer;
                if (connector._f2b1d_ == FTConnector._f2b1c_.None && FTCircuit._f2494_ != null && FTCompare._f2feb_(neighbour, FTCircuit._f2494_))
                  connector._f2b1d_ = FTConnector._f2b1c_._e192_;
                if (connector._f2b1d_ == FTConnector._f2b1c_.None && FTCircuit._f2495_ != null && FTCompare._f2feb_(neighbour, FTCircuit._f2495_))
                  connector._f2b1d_ = FTConnector._f2b1c_._e193_;
                // After the template tests, a neighbour whose MoName contains "Silencer" gives
                // Silencer, and an empty or null MoName gives _e18f_.
                if (connector._f2b1d_ == FTConnector._f2b1c_.None && neighbour._f2633_.MoName != null && neighbour._f2633_.MoName.Contains("Silencer"))
                  connector._f2b1d_ = FTConnector._f2b1c_.Silencer;
                if (connector._f2b1d_ == FTConnector._f2b1c_.None && string.IsNullOrEmpty(neighbour._f2633_.MoName))
                  connector._f2b1d_ = FTConnector._f2b1c_._e18f_;
              }
              else
                connector._f2b1d_ = FTConnector._f2b1c_.None;
            }
          }
        }
      }
      catch
      {
      }
      return component_list;
    }

    /// <summary>
    /// Gives each open connector of a Component that has an end type a new terminal component built
    /// from that type. The new terminals are appended to component_list.
    /// </summary>
    public static void _f2497_(FTCircuit._cee_<FTComponent> component_list)
    {
      try
      {
        _cee_<FTComponent> added = new _cee_<FTComponent>();
        foreach (FTComponent component in component_list)
        {
          if (component._f26c6_ == FTObject.ObjectType.Component)
          {
            foreach (FTConnector connector in component)
            {
              if (connector.connection == null)
              {
                // A connector counts as open only when it has no connection and _f2b28_ finds no
                // connected connector in the list.
                List<FTConnector> connected = connector._f2b28_(component_list);
                if (connected == null || connected.Count <= 0)
                {
                  try
                  {
                    if (connector._f2b1d_ != FTConnector._f2b1c_.None)
                    {
                      // The terminal is created on the owner's layer, with the connector's end
                      // type and _f1d68_ value.
                      FTComponent terminal = FTCircuit._f24ac_(component.GraphProps.layer, connector._f2b1d_, connector._f1d68_, component_list._f1ddc_, false);
                      if (terminal != null)
                      {
                        connector._f2b25_(terminal, component_list);
                        // New components are collected in added and appended only after the loop,
                        // so component_list is not changed while it is being enumerated.
                        connector._f2b2f_(added, terminal, connector._f2b40_(true));
                      }
                    }
                  }
                  catch
                  {
                  }
                }
              }
            }
            // _f2a61_ is called on the group parent of every Component in the list, whether or not
            // a terminal was added.
            if (component.GroupParent != null)
              component.GroupParent._f2a61_();
          }
        }
        if (added.Count <= 0)
          return;
        component_list.AddRange(added);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Adds short stub lines at visible pneumatic and hydraulic connectors. This applies to
    /// components whose _f26c5_ starts with "WV_" or equals "PVWPV_DXF"; &amp;&amp; binds before
    /// ||, so the null check only guards the first test.
    /// </summary>
    public static void _f2499_(FTCircuit._cee_<FTComponent> component_list)
    {
      try
      {
        foreach (FTComponent component in component_list)
        {
          if (component._f26c5_ != null && component._f26c5_.StartsWith("WV_") || component._f26c5_ == "PVWPV_DXF")
          {
            List<FTComponent.ComponentGraphics._c12c_._s23_> prims = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
            foreach (FTConnector connector in component)
            {
              if (connector.GraphProps.visible && (connector._f1d68_ == FTObject._c297_.Pneumatic || connector._f1d68_ == FTObject._c297_.Hydraulic))
              {
                FTComponent.ComponentGraphics._c12c_._s23_ prim = new FTComponent.ComponentGraphics._c12c_._s23_();
                double dx = 0.0;
                double dy = 0.0;
                FTConnector.Pos pos = connector._f2b40_(false);
                // The stub is 6 units long and points inward from the connector's side. Example: a
                // Left connector at (10,20) gets a line to (16,20). Any side other than Top, Left
                // or Right draws toward −y.
                if (pos == FTConnector.Pos.Top)
                  dy += 6.0;
                else if (pos == FTConnector.Pos.Left)
                  dx += 6.0;
                else if (pos == FTConnector.Pos.Right)
                  dx -= 6.0;
                else
                  dy -= 6.0;
                Color color = component.GraphProps.color;
                // A transparent component colour would make the stub invisible, so black is used
                // instead.
                if (FTCompare._f2fe3_(color, Color.Transparent))
                  color = Color.Black;
                prim.AddLine(connector.GraphProps._f2b0c_.X, connector.GraphProps._f2b0c_.Y, connector.GraphProps._f2b0c_.X + dx, connector.GraphProps._f2b0c_.Y + dy, SharedResources._f2545_, color, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                prims.Add(prim);
              }
            }
            // The stubs are passed to the "pins" layer even when the array is empty.
            component.GraphProps._f275e_("pins")._f28ab_(prims.ToArray());
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Finds the closest unused text primitive to the connector and returns its index within its
    /// layer, or -1. The outputs give the layer, the distance and the text anchor.
    /// </summary>
    private static int _f249b_(
      FTComponent comp,
      int layers,
      bool[][] done,
      FTConnector con,
      out int layer_index,
      out double dist,
      out double text_x,
      out double text_y,
      Dictionary<string, FTConnector[]> ori_cons_on_prim_layer,
      bool explicit_link)
    {
      int found = -1;
      layer_index = -1;
      // A primitive must be strictly closer than 25 units to be chosen. On a tie the earlier
      // primitive is kept.
      dist = 25.0;
      text_x = 0.0;
      text_y = 0.0;
      try
      {
        int primTotal = 0;
        for (int layerNo = 0; layerNo < layers; ++layerNo)
        {
          int primNo = 0;
          FTComponent.ComponentGraphics._c12c_ layer = comp.GraphProps.Layers[layerNo];
          FTComponent.ComponentGraphics._c12c_._s23_[] layerPrims = layer._f28a7_;
          if (layerPrims != null && layerPrims.Length > 0)
          {
            foreach (FTComponent.ComponentGraphics._c12c_._s23_ prim in layerPrims)
            {
              if (prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text)
              {
                if (ori_cons_on_prim_layer != null)
                {
                  bool flag = false;
                  // The key joins the component ID, the layer name and a running primitive count
                  // across all layers. When a map is given, text primitives not listed for this
                  // connector are skipped.
                  string key = comp.ID.ToString() + layer.name + primTotal.ToString();
                  if (ori_cons_on_prim_layer.ContainsKey(key))
                  {
                    FTConnector[] connectorArray = ori_cons_on_prim_layer[key];
                    if (connectorArray != null)
                    {
                      foreach (FTConnector ftConnector in connectorArray)
                      {
                        if (ftConnector == con)
                        {
                          flag = true;
                          break;
                        }
                      }
                    }
                  }
                  if (!flag)
                  {
                    ++primNo;
                    ++primTotal;
                    continue;
                  }
                }
                // Only texts of 1 to 9 characters that no earlier connector has claimed (done) are
                // considered.
                if (!done[layerNo][primNo] && prim.text != null && prim.text.Length > 0 && prim.text.Length < 10)
                {
                  double x1 = prim.x1;
                  double y1 = prim.y1;
                  FTComponent.ComponentGraphics._f273a_ hAlign = prim._f278c_;
                  FTComponent.ComponentGraphics._f273b_ vAlign = prim._f278d_;
                  // The anchor follows the alignment. Example: x1 = 0 and x2 = 4 with Center
                  // alignment give x = 2. Right uses x2 and Bottom uses y2.
                  if (hAlign == FTComponent.ComponentGraphics._f273a_.Right)
                    x1 = prim.x2;
                  if (hAlign == FTComponent.ComponentGraphics._f273a_.Center)
                    x1 = (x1 + prim.x2) / 2.0;
                  if (vAlign == FTComponent.ComponentGraphics._f273b_.Bottom)
                    y1 = prim.y2;
                  if (vAlign == FTComponent.ComponentGraphics._f273b_.Center)
                    y1 = (y1 + prim.y2) / 2.0;
                  double distance = 10000.0;
                  // In explicit mode only a primitive whose _fac6_ equals the connector ID can
                  // win, at distance 0. Any other primitive gets 10000 and is never chosen.
                  if (explicit_link)
                  {
                    if (prim._fac6_ == con.ID)
                      distance = 0.0;
                  }
                  else
                    distance = FTCompare._f2fec_(con.GraphProps._f2b0c_, new PointD(layer.reference_x + x1, layer.reference_y + y1));
                  if (distance < dist)
                  {
                    found = primNo;
                    layer_index = layerNo;
                    dist = distance;
                    text_x = x1;
                    text_y = y1;
                  }
                }
              }
              ++primNo;
              ++primTotal;
            }
          }
        }
      }
      catch
      {
      }
      // If an exception is swallowed, the best match found before it is still returned.
      return found;
    }

    /// <summary>
    /// Replaces each layer's primitives with clones in which any left-aligned text that is exactly
    /// "1" becomes right-aligned.
    /// </summary>
    public static void _f249e_(FTCircuit._cee_<FTComponent> comps)
    {
      foreach (FTComponent comp in comps)
      {
        for (int index = 0; index < comp.GraphProps.Layers.Length; ++index)
        {
          FTComponent.ComponentGraphics._c12c_ layer = comp.GraphProps.Layers[index];
          FTComponent.ComponentGraphics._c12c_._s23_[] layerPrims = layer._f28a7_;
          if (layerPrims != null && layerPrims.Length > 0)
          {
            List<FTComponent.ComponentGraphics._c12c_._s23_> prims = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
            foreach (FTComponent.ComponentGraphics._c12c_._s23_ prim in layerPrims)
            {
              FTComponent.ComponentGraphics._c12c_._s23_ copy = prim.Clone();
              if (copy._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text && copy.text == "1" && copy._f278c_ == FTComponent.ComponentGraphics._f273a_.Left)
                copy._f278c_ = FTComponent.ComponentGraphics._f273a_.Right;
              prims.Add(copy);
            }
            layer._f28aa_(prims);
          }
        }
      }
    }

    /// <summary>
    /// Replaces each layer's primitives with clones whose text primitives are coloured light green.
    /// </summary>
    private static void _f24a0_(FTComponent comp)
    {
      for (int index = 0; index < comp.GraphProps.Layers.Length; ++index)
      {
        FTComponent.ComponentGraphics._c12c_ layer = comp.GraphProps.Layers[index];
        FTComponent.ComponentGraphics._c12c_._s23_[] layerPrims = layer._f28a7_;
        if (layerPrims != null && layerPrims.Length > 0)
        {
          List<FTComponent.ComponentGraphics._c12c_._s23_> prims = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
          foreach (FTComponent.ComponentGraphics._c12c_._s23_ prim in layerPrims)
          {
            FTComponent.ComponentGraphics._c12c_._s23_ copy = prim.Clone();
            if (copy._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text)
              copy.color = Color.LightGreen;
            prims.Add(copy);
          }
          layer._f28aa_(prims);
        }
      }
    }

    /// <summary>
    /// For a Component with layers, collects the text label nearest each connector whose type is
    /// not in export_types, and passes the collected labels to _f28d6_ per layer. export_types must
    /// be non-null.
    /// </summary>
    public static void _f24a1_(
      FTComponent comp,
      List<FTObject._c297_> export_types,
      bool explicit_link)
    {
      if (comp._f26c6_ != FTObject.ObjectType.Component || comp.GraphProps.Layers == null || comp.GraphProps.Layers.Length <= 0)
        return;
      int length = comp.GraphProps.Layers.Length;
      // done marks claimed primitives, so a label goes to at most one connector. Connectors
      // earlier in the enumeration claim their labels first.
      bool[][] done = new bool[length][];
      List<FTComponent.ComponentGraphics._c12c_._s23_>[] list = new List<FTComponent.ComponentGraphics._c12c_._s23_>[length];
      for (int index = 0; index < length; ++index)
      {
        int primCount = comp.GraphProps.Layers[index].get_prim_count;
        done[index] = new bool[primCount];
        list[index] = new List<FTComponent.ComponentGraphics._c12c_._s23_>(primCount);
      }
      foreach (FTConnector connector in comp)
      {
        if (!export_types.Contains(connector._f1d68_))
        {
          int layer_index;
          double dist;
          double text_x;
          double text_y;
          // A null map disables the per-connector filter in _f249b_.
          int primIndex = FTCircuit._f249b_(comp, length, done, connector, out layer_index, out dist, out text_x, out text_y, null, explicit_link);
          if (primIndex >= 0)
          {
            done[layer_index][primIndex] = true;
            list[layer_index].Add(comp.GraphProps.Layers[layer_index]._f28a7_[primIndex]);
          }
        }
      }
      for (int index = 0; index < length; ++index)
        comp.GraphProps.Layers[index]._f28d6_(list[index]);
    }

    /// <summary>
    /// Orders by dist at a resolution of 0.001, truncated to int. Example: 1.2345 and 1.2340 give
    /// 0.5, which truncates to 0, so they compare equal.
    /// </summary>
    public static int _f24a8_(FTCircuit._c11b_ a, FTCircuit._c11b_ b) => (int) (a.dist * 1000.0 - b.dist * 1000.0);
  }
}
