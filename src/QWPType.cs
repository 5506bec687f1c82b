/// <summary>
/// Weapon classes; ALLWP comes first at 0, ahead of the specific kinds.
/// </summary>
public enum QWPType{
	ALLWP,
	HeavyMachineGun,
	RIFLEWP,
	SHOTGUN,
	SNIPERWP,
	HANDGUN,
	MAINGUN,
	SUBGUN
}
