/*
 * Record of a point, an angle and two ComponentGraphics values, stored in con_descr_pos.
 */
using GalriVia;

namespace GalriVia
{
  public class _c19f_
  {
    public PointD _f2e11_;
    public double angle;
    public FTComponent.ComponentGraphics._f273a_ _f278c_;
    public FTComponent.ComponentGraphics._f273b_ _f278d_;
  }
}
