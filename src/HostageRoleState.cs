/// <summary>
/// Four hostage states, numbered from 0 in declared order.
/// </summary>
public enum HostageRoleState{
	Up,
	Down,
	Stand,
	Walk
}
