namespace GalriVia
{
	// Panel data that FTTreeNode's reference list and optimisation ask each circuit and component
	// for. No file of the program holds where a circuit keeps it, so a circuit reports none.
	public partial class FTCircuit
	{
		public string GetIlluminationPanelLength(FTProject prj) { return null; }
		public string GetIlluminationPanelUnit(FTProject prj) { return null; }
		public string GetIlluminationPanelDepth(FTProject prj) { return null; }
		public FTComponent[] GetOptimizationTargetComps() { return null; }
	}

	public partial class FTComponent
	{
		// a component with panel connectors (_f2aff_)
		public bool isPanel { get { return _f2aff_(); } }
		public bool isPanelFrame { get { return false; } }
	}
}
