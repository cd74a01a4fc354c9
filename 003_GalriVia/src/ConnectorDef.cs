namespace GalriVia
{
  /// <summary>
  /// Connector entry of a component definition, with its symbol, count and visibility.
  /// </summary>
  public class ConnectorDef
  {
    public string symbol;
    public string connector;
    public int count;
    public bool visible;
  }
}
