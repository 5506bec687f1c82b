// Runs the start as a player would: a scene, then input lines; returns what it printed. Each run
// loads the game into a context of its own, so it begins as a new process does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play : AssemblyLoadContext
{
    Play() : base(true)
    {
    }

    protected override Assembly Load(AssemblyName name)
    {
        string file = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
        return name.Name != "Tests" && File.Exists(file) && !name.Name.StartsWith("xunit") ? LoadFromAssemblyPath(file) : null;
    }

    // The output less the ad list's cache miss that every first start logs (no WL.wat yet).
    public static string Errors(string output)
    {
        return Regex.Replace(output, @"System\.IO\.FileNotFoundException: Could not find file '[^']*WL\.wat'\.\n(File name: .*\n)?(   at .*\n)*", "");
    }

    // What each "show OBJECT" of the output printed for a key ("position", "UIPanel.clipRange"...), in order;
    // for the key "" its first line (the path and whether it is active, or "no object OBJECT").
    public static string[] Shown(string output, string obj, string key)
    {
        return output.Replace("\r", "").Split("\n> ").Where(part => part.StartsWith("show " + obj + "\n"))
            .Select(part => part.Split('\n').Skip(1).Select(line => line.Trim()).ToList())
            .Select(lines => key == "" ? lines[0] : lines.Where(line => line.StartsWith(key + " ")).Select(line => line.Substring(key.Length).TrimStart(' ', '=')).FirstOrDefault())
            .ToArray();
    }

    public static string NewDataDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string RunIn(string dataDir, params string[] lines)
    {
        return RunIn(dataDir, false, lines);
    }

    // paid: billing answers paid in this run (the stand-in's switch, set from the tests alone).
    public static string RunIn(string dataDir, bool paid, params string[] lines)
    {
        return RunIn(dataDir, paid, null, lines);
    }

    // call: runs once the scene is up, before the input lines, with the game's types by name (for a
    // public call that no input reaches).
    public static string RunIn(string dataDir, bool paid, Action<Func<string, Type>> call, params string[] lines)
    {
        return Start("UI2", dataDir, paid, call, lines);
    }

    static string Start(string scene, string dataDir, bool paid, Action<Func<string, Type>> call, string[] lines)
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        Play context = new Play();
        context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "Stubs.dll")).GetType("Adunion4Unity").GetField("paid").SetValue(null, paid);
        Type session = context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "GameStart.dll")).GetType("GameStart.Session");
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            session.GetMethod("Begin").Invoke(null, new object[] { scene });
            if (call != null)
                call(name => context.Assemblies.Select(a => a.GetType(name)).First(t => t != null));
            session.GetMethod("Run").Invoke(null, new object[] { new StringReader(string.Join("\n", lines)) });
        }
        finally
        {
            Console.SetOut(console);
            context.Unload();
        }
        return output.ToString();
    }

    public static string Run(params string[] lines)
    {
        return RunIn(NewDataDir(), false, lines);
    }

    public static string RunPaid(params string[] lines)
    {
        return RunIn(NewDataDir(), true, lines);
    }

    public static string RunScene(string name, params string[] lines)
    {
        return Start(name, NewDataDir(), false, null, lines);
    }

    public static string RunSceneIn(string name, string dataDir, Action<Func<string, Type>> call, params string[] lines)
    {
        return Start(name, dataDir, false, call, lines);
    }
}
