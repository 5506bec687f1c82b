// Stand-in for the FingerGestures drag gesture event: src only names it as a handler parameter type.
public class DragGesture
{
}
