// Stand-in for the FingerGestures finger-down event: src only names it as a handler parameter type.
public class FingerDownEvent
{
}
