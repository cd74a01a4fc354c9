/*
 * Bundles the state for one capacitor-motor fitting run: the model object, a breakpoint value, two
 * native int pointers, a background worker and one integer.
 */
namespace GalriVia
{
    public partial class FTCircuit
    {
        public class _c10c_
        {
            public _c10b_ cm = null;
            public int _f82f_ = -1; /* breakpoint */
            unsafe public int* _f1579_ = null;
            unsafe public int* terminate = null;
            public System.ComponentModel.BackgroundWorker _f2398_ = null;
            public int _f2399_;

        };
    }
}
