
/*
 * Three plain data holders with public fields and no behavior: a symbol-connector pairing with
 * count and fixed flag, a typed set of three pins, and a positioned connection point.
 */
namespace GalriVia
{
    public class SymbolConnectorInfo
    {
        public string symbol;
        public string connector;
        public int count;
        public bool isFixed;
    }

    public class ConnectionPinInfo
    {
        public string type;
        public string pin1;
        public string pin2;
        public string pin3;
    }

    public class ConnectionPointInfo
    {
        public PointD position;
        public FTComponent.ComponentGraphics._f273a_ anchor;
        public FTComponent.ComponentGraphics._f273b_ mode;
    }
}
