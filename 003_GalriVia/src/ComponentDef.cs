using System.Collections.Generic;
using GalriVia;

namespace GalriVia
{
  /// <summary>
  /// Component definition record; con_descr_pos maps a connector name to its label placement.
  /// </summary>
  public class ComponentDef
  {
    public string name;
    public FTComponent._f15be_ kind;
    public string description;
    public string designation;
    public bool hidden;
    public List<ConnectorDef> connectors;
    public List<PinDef> pinDefs;
    public Dictionary<string, ConnectorLabelPos> con_descr_pos;
    public int index;
    public _f179e_ mode = _f179e_._e9a_;
  }
}
