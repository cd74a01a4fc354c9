namespace GalriVia
{
    public partial class FTObject
    {
        public FTObject()
        {
            // Each new object takes its ID from SharedResources._f25c1_ when it is constructed.
            this.ID = SharedResources._f25c1_;
        }

        ~FTObject()
        {
        }

        public static string _f2042_(string label)
        {
            return SharedResources._f2042_(label);
        }
    }
}
