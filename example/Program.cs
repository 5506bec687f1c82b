// The start: does the Unity player's part. It registers the scenes, loads the first one (UI2, or the
// scene named by the first argument), then runs the frame loop on the input lines of standard input.
namespace GameStart
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Session.Begin(args.Length > 0 ? args[0] : "UI2");
            Session.Run(System.Console.In);
            return 0;
        }
    }
}
