/// <summary>
/// Enemy states; RoleImp's PlayStateAnim maps each to a clip and a move speed.
/// </summary>
public enum RoleState{
	Idle,
	Hide,
	ReadyFight,
	Fighting,
	RandomWalk,
	FindingPlayer,
	Reload,
	Hited,
	Die,
	SeekHostage,
	NurseHostage,
	FindingDestroyObj,
	FightingDestroyObj,
	FindingEggObj,
	FightingEggObj
}
