/// <summary>
/// Six prop categories, numbered from 0 in declared order.
/// </summary>
public enum PropsClassify{
	Gloves,
	Armor,
	Medical,
	Grenade,
	Decoy,
	Radar
}
