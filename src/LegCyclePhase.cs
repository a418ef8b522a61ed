/// <summary>
/// Four leg-cycle phases numbered 0 to 3 in the order declared, with Stance first and the default.
/// </summary>
public enum LegCyclePhase
{
	Stance,
	Lift,
	Flight,
	Land
}
