using System.Collections.Generic;
using GalriVia;

namespace GalriVia
{
  /// <summary>
  /// Component definition record; con_descr_pos maps a connector name to its label placement.
  /// </summary>
  public class _c1a0_
  {
    /// <summary>
    /// Connector names of older symbols, keyed by "SYMBOL.CONNECTOR", giving the name used now.
    /// </summary>
    public static Dictionary<string, string> CompatConnectionMapping = new Dictionary<string, string>();

    public string name;
    public FTComponent.DesignatingSystem designating_system;
    public string description;
    public string designation;
    public string _fe8a_;
    public string connectors;
    public bool _f2e13_;
    public List<_c19d_> requirements;
    public List<_c19e_> _f2e14_;
    public Dictionary<string, _c19f_> con_descr_pos;
    public int index;
    public _f2e12_ _f2ae6_ = _f2e12_.NW;
  }
}
