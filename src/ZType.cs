/// <summary>
/// Spawned zombie kinds: ZombieQModeManager gives plain zombies Zombie1 and medium bosses Zombie2.
/// </summary>
public enum ZType{
	Zombie1,
	Zombie2,
	Boss
}
