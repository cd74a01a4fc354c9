/*
 * Record of a symbol, a connector name, a count and a flag.
 */
namespace GalriVia
{
  public class _c19d_
  {
    public string symbol;
    public string connector;
    public int count;
    public bool _f2e10_;
  }
}
