/// <summary>
/// Two gunman kinds; the mode managers pick one at random per spawn.
/// </summary>
public enum GType{
	GT47,
	GTM4
}
