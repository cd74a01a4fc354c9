using GalriVia;

namespace GalriVia
{
  /// <summary>
  /// Label placement for a connector: position, rotation angle and alignments.
  /// </summary>
  public class ConnectorLabelPos
  {
    public PointD position;
    public double angle;
    public FTComponent._c87_._f13ee_ horizontalAlignment;
    public FTComponent._c87_._f13ef_ verticalAlignment;
  }
}
