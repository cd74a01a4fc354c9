namespace GalriVia
{
    public partial class FTProject
    {
        /// <summary>
        /// Lock held by passes over the whole project.
        /// </summary>
        public static readonly object _f32ab_ = new object();
    }
}
