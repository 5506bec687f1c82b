/// <summary>
/// Gun ids with explicit values; the numbers jump from 2 to 8.
/// </summary>
public enum GUNS{
	G18 = 0,
	AWP = 1,
	AK47 = 2,
	BOMB = 8
}
