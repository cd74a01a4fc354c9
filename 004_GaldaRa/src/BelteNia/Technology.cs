namespace BelteNia
{
	/// <summary>
	/// The FluidSIM technologies a licence, a server list and a chat belong to.
	/// </summary>
	public enum Technology
	{
		Pneumatics,
		Hydraulics,
		Electrical,
		MecLab,
		Undefined
	}
}
