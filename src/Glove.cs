/// <summary>
/// Glove kinds; AGGRESSOR is the only one, value 0.
/// </summary>
public enum Glove{
	AGGRESSOR
}
