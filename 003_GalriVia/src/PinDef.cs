/*
 * Record of a type string and three pin strings.
 */
namespace GalriVia
{
  public class _c19e_
  {
    public string type;
    public string pin1;
    public string pin2;
    public string pin3;
  }
}
