using Xunit;

public class SampleTests
{
    // Dropped on a plain label, the item goes back; dropped on the surface (a unit box at 100, 50, 0, scale
    // 2), a copy of its prefab stands where the touch hit its near face, at its scale, and the item is gone.
    [Fact]
    public void ADroppedItemPlacesItsPrefabOnTheSurface()
    {
        string output = Play.RunScene("Samples", "drop Item Link", "drop Item Surface", "show Item", "show Surface/Cube(Clone)");
        Assert.Equal("no object Item", Play.Shown(output, "Item", "")[0]);
        Assert.Equal("(100.0, 50.0, -1.0)", Play.Shown(output, "Surface/Cube(Clone)", "position")[0]);
        Assert.Equal("(2.0, 2.0, 2.0)", Play.Shown(output, "Surface/Cube(Clone)", "scale")[0]);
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
        string output = Play.RunScene("Samples", "choose Colors Magenta", "slide DurationBar 0.5", "show Tinted", "show Tutorial5/Scale", "show Tutorial5/Position");
        Assert.Equal("(1.000, 0.000, 1.000, 1.000)", Play.Shown(output, "Tinted", "UISprite.color")[0]);
        Assert.Equal("1.25", Play.Shown(output, "Tutorial5/Scale", "TweenScale.duration")[0]);
        Assert.Equal("1.25", Play.Shown(output, "Tutorial5/Position", "TweenPosition.duration")[0]);
    }

    // The finger-down button toggles light 1 when pressed (not when let go), the finger-up button light 2
    // when let go (not when pressed); each sample gives its help text to its sample UI.
    [Fact]
    public void ToolboxSamplesToggleTheirLightsAndGiveHelpText()
    {
        string output = Play.RunScene("Samples", "press FingerDownButton", "release FingerDownButton", "press FingerUpButton", "release FingerUpButton",
            "show FingerEvents/Light1", "show FingerEvents/Light2", "show FingerEvents", "show OneFinger", "show Drag");
        Assert.Equal("False", Play.Shown(output, "FingerEvents/Light1", "Light.enabled")[0]);
        Assert.Equal("False", Play.Shown(output, "FingerEvents/Light2", "Light.enabled")[0]);
        Assert.StartsWith("This sample demonstrates the use of the toolbox scripts TBFingerDown and TBFingerUp.", Play.Shown(output, "FingerEvents", "SampleUI.helpText")[0]);
        Assert.StartsWith("This sample demonstrates the use of various toolbox scripts", Play.Shown(output, "OneFinger", "SampleUI.helpText")[0]);
        Assert.Equal("", Play.Shown(output, "Drag", "SampleUI.helpText")[0]);
    }

    // With the mouse at the right edge the panning object turns 5 degrees; in the scene's 92 frames (30 a
    // second) the demo camera orbits the centre 10 ahead by 92 degrees and the projectile flies 92 ahead.
    [Fact]
    public void TheMousePansAndTheDemoCameraAndProjectileMove()
    {
        string output = Play.RunScene("Samples", "mouse 800 240", "wait 3", "show Pan", "show DemoCamera", "show Projectile");
        Assert.Equal("(0.0, 5.0, 0.0)", Play.Shown(output, "Pan", "rotation")[0]);
        Assert.Equal("(-10.0, 0.0, 10.3)", Play.Shown(output, "DemoCamera", "position")[0]);
        Assert.Equal("(0.0, 0.0, 92.0)", Play.Shown(output, "Projectile", "position")[0]);
    }
}
