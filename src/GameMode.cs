/// <summary>
/// Match modes; GangsterQ is an alias sharing CompetitiveMode's value, 0.
/// </summary>
public enum GameMode{
	CompetitiveMode,
	EliteMode,
	ZombieMode,
	KnifeMode,
	SniperMode,
	BreakBomb,
	HostageRescue,
	MixedMode,
	GangsterQ = CompetitiveMode
}
