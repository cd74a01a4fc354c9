using GalriVia;

namespace FTHatchingControl
{
    // Callbacks the owner of a HatchingControl hands in (written from their uses in EvviVan).
    /// <summary>Locks (true) or unlocks (false) the owner while the hatching dialog is open.</summary>
    public delegate void ActivateCallBackDelegate(bool do_lock);
    /// <summary>Receives the hatching settings chosen in the dialog.</summary>
    public delegate void HatchingCallBackDelegate(_c1a3_ hatchingSettings);
}
