/*
 * Holds a mutable point with double coordinates; the constructor goes through Set, so both
 * coordinates are always assigned together.
 */
namespace GalriVia
{
    public class LinePoint
    {
        private double x;
        private double y;

        public LinePoint(double x, double y)
        {
            this.Set(x, y);
        }

        public double GetX()
        {
            return this.x;
        }

        public double GetY()
        {
            return this.y;
        }

        public void Set(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
