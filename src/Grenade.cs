/// <summary>
/// Grenade kinds; EXPLOSIVE is the only one, value 0.
/// </summary>
public enum Grenade{
	EXPLOSIVE
}
