/// <summary>
/// The animations a role maps to clip names through AddAnimName.
/// </summary>
public enum RoleAnim{
	IdleAnim,
	WalkAnim,
	ShootAnim,
	HitedAnim,
	DieAnim
}
