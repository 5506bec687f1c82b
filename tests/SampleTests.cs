using System;
using Xunit;

public class SampleTests
{
    // Runs the Samples scene; the objects are then reached by reflection through what returns.
    static Func<string, string, object> Run(params string[] lines)
    {
        Func<string, Type> type = null;
        Play.RunSceneIn("Samples", Play.NewDataDir(), t => type = t, lines);
        // A member of a component on the object at a path ("" for the GameObject itself, "transform"...).
        return (path, member) =>
        {
            object go = type("UnityEngine.GameObject").GetMethod("Find").Invoke(null, new object[] { path });
            if (go == null || member == "")
                return go;
            string[] parts = member.Split('.');
            object o = parts[0] == "transform" ? go.GetType().GetProperty("transform").GetValue(go)
                : go.GetType().GetMethod("GetComponent", new Type[] { typeof(string) }).Invoke(go, new object[] { parts[0] });
            for (int i = 1; i < parts.Length; i++)
                o = o.GetType().GetProperty(parts[i]) != null ? o.GetType().GetProperty(parts[i]).GetValue(o) : o.GetType().GetField(parts[i]).GetValue(o);
            return o;
        };
    }

    // Dropped on a plain label, the item goes back; dropped on the surface (a unit box at 100, 50, 0, scale
    // 2), a copy of its prefab stands where the touch hit its near face, at its scale, and the item is gone.
    [Fact]
    public void ADroppedItemPlacesItsPrefabOnTheSurface()
    {
        Func<string, string, object> scene = Run("drop Item Link", "drop Item Surface");
        Assert.Null(scene("Item", ""));
        Assert.Equal("(100.0, 50.0, -1.0)", scene("Surface/Cube(Clone)", "transform.position").ToString());
        Assert.Equal("(2.0, 2.0, 2.0)", scene("Surface/Cube(Clone)", "transform.localScale").ToString());
    }

    // A click in the middle of a label opens the link there and nothing where the middle is plain text;
    // the level button loads the front end.
    [Fact]
    public void ClicksOpenTheLinkUnderThemAndLoadTheLevel()
    {
        string output = Play.RunScene("Samples", "click Link", "click PlainText", "click Back", "show");
        Assert.Contains("> click Link\n[platform] OpenURL http://www.tasharen.com/forum/\n> click PlainText\n> click Back", output.Replace("\r", ""));
        Assert.Contains("scene UI2", output.Split("> show")[1]);
    }

    // Choosing Magenta in the popup tints the sprite magenta; the bar at 0.5 sets both tweens to 1.25 s.
    [Fact]
    public void ThePopupTintsAndTheBarSetsTweenDurations()
    {
        Func<string, string, object> scene = Run("choose Colors Magenta", "slide DurationBar 0.5");
        Assert.Equal("1 0 1", scene("Tinted", "UISprite.color.r") + " " + scene("Tinted", "UISprite.color.g") + " " + scene("Tinted", "UISprite.color.b"));
        Assert.Equal(1.25f, scene("Tutorial5/Scale", "TweenScale.duration"));
        Assert.Equal(1.25f, scene("Tutorial5/Position", "TweenPosition.duration"));
    }

    // The finger-down button toggles light 1 when pressed (not when let go), the finger-up button light 2
    // when let go (not when pressed); each sample gives its help text to its sample UI.
    [Fact]
    public void ToolboxSamplesToggleTheirLightsAndGiveHelpText()
    {
        Func<string, string, object> scene = Run("press FingerDownButton", "release FingerDownButton", "press FingerUpButton", "release FingerUpButton");
        Assert.Equal(false, scene("FingerEvents/Light1", "Light.enabled"));
        Assert.Equal(false, scene("FingerEvents/Light2", "Light.enabled"));
        Assert.StartsWith("This sample demonstrates the use of the toolbox scripts TBFingerDown and TBFingerUp.", (string)scene("FingerEvents", "SampleUI.helpText"));
        Assert.StartsWith("This sample demonstrates the use of various toolbox scripts", (string)scene("OneFinger", "SampleUI.helpText"));
        Assert.Equal("", scene("Drag", "SampleUI.helpText"));
    }

    // With the mouse at the right edge the panning object turns 5 degrees; in the scene's 92 frames (30 a
    // second) the demo camera orbits the centre 10 ahead by 92 degrees and the projectile flies 92 ahead.
    [Fact]
    public void TheMousePansAndTheDemoCameraAndProjectileMove()
    {
        Func<string, string, object> scene = Run("mouse 800 240", "wait 3");
        Assert.Equal("(0.0, 5.0, 0.0)", scene("Pan", "transform.localEulerAngles").ToString());
        Assert.Equal("(-10.0, 0.0, 10.3)", scene("DemoCamera", "transform.position").ToString());
        Assert.Equal("(0.0, 0.0, 92.0)", scene("Projectile", "transform.position").ToString());
    }
}
