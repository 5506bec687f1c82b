using System;
using System.IO;
using System.Linq;
using Xunit;

public class MatchActionTests
{
    static readonly string[] ToTheMatch = { "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4",
        "click LevelS.LevelBtnResponse Play", "wait 1" };

    static string[] Lines(params string[] more)
    {
        string[] lines = new string[ToTheMatch.Length + more.Length];
        ToTheMatch.CopyTo(lines, 0);
        more.CopyTo(lines, ToTheMatch.Length);
        return lines;
    }

    // Holding fire on level 1 of Ghost Ship with 17 AK47 rounds loaded shoots: half a second takes 4 rounds, and
    // the ray from the sight hits the crate in front (the hit effect stands on its near face). With no
    // rounds and no clips left, pressing fire opens the ammo panel and pauses.
    [Fact]
    public void FireShootsWhatIsInFrontAndAnEmptyGunOpensTheAmmoPanel()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n");
        Type gameObject = null;
        string[] shows = Play.RunIn(dir, false, type => gameObject = type("UnityEngine.GameObject"),
            Lines("press PlayUI/playUI/FireBtn", "wait 0.5", "release PlayUI/playUI/FireBtn", "show")).Split("> show");
        Assert.Contains("scene map4, state PLAY", shows[1]);
        Assert.Contains("PlayUI/playUI/gunClip: \"13/4\"", shows[1]);
        object[] effects = (object[])gameObject.GetMethod("FindGameObjectsWithTag").Invoke(null, new object[] { "EF" });
        Assert.NotEmpty(effects);
        object transform = gameObject.GetProperty("transform").GetValue(effects[0]);
        Assert.Contains(", 9.5)", transform.GetType().GetProperty("position").GetValue(transform).ToString());

        dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t0\ni\tW.clipsak47\t0\n");
        string output = Play.RunIn(dir, Lines("show AddBulletClipObj", "press PlayUI/playUI/FireBtn", "show", "show AddBulletClipObj"));
        Assert.Contains("scene map4, state PAUSE", output.Split("> show")[2]);
        Assert.Contains("PlayUI/playUI/gunClip: \"0/0\"", output.Split("> show")[2]);
        Assert.Equal(new[] { "PlayUI/AddBulletClipObj, inactive", "PlayUI/AddBulletClipObj, active" }, Play.Shown(output, "AddBulletClipObj", ""));
    }

    // Reload after 4 shots of the AK47's 17 rounds fills the clip from a spare one (30 rounds, 3 clips):
    // the next shot shows 29/3.
    [Fact]
    public void ReloadFillsTheClipFromASpareOne()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n");
        string show = Play.RunIn(dir, Lines("press PlayUI/playUI/FireBtn", "wait 0.5", "release PlayUI/playUI/FireBtn", "wait 1",
            "click PlayUI.PlayBtnResponse ReloadBtn", "wait 1", "press PlayUI/playUI/FireBtn", "release PlayUI/playUI/FireBtn", "show")).Split("> show")[1];
        Assert.Contains("scene map4, state PLAY", show);
        Assert.Contains("PlayUI/playUI/gunClip: \"29/3\"", show);
    }

    // The AK47's sound controller on its slot hears the draw (the bolt), and on reload plays the clip out
    // and, 1.6 s later, the clip in.
    [Fact]
    public void TheHeldGunsSoundControllerPlaysItsDrawAndReload()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n");
        System.Collections.IList played = null;
        Play.RunIn(dir, false, type => played = (System.Collections.IList)type("UnityEngine.AudioSource").GetField("played").GetValue(null),
            Lines("press PlayUI/playUI/FireBtn", "release PlayUI/playUI/FireBtn", "wait 1", "click PlayUI.PlayBtnResponse ReloadBtn", "wait 3"));
        string sounds = string.Join(" ", played.Cast<string>());
        Assert.Matches("boltpull.*clipout.*clipin", sounds);
    }

    // A finger drag of 100 pixels on the right of the screen turns the view 50 degrees; holding the joystick forward
    // for a second then walks the player 4.5 that way from map 4's first position (400, 1, 0).
    [Fact]
    public void TheJoystickMovesThePlayerWhereADragTurnedTheView()
    {
        string output = Play.Run(Lines("drag 100 0", "wait 1", "stick 0 1", "wait 1", "stick 0 0", "show FPSCamera"));
        Assert.Equal("(-0.0, 50.1, 0.0)", Play.Shown(output, "FPSCamera", "rotation")[0]);
        Assert.Equal("(403.5, 1.0, 2.9)", Play.Shown(output, "FPSCamera", "position")[0]);
    }

    // An enemy's hit sent to the player at defense level 10 (armor 10 a level stops half of it): 30 takes
    // 15 blood, and the medical kit brings it back up to 100, its count going from 3 to 2. A hit of 300 leaves
    // the player at zero with the revive panel up; giving up there ends the match as lost.
    [Fact]
    public void HitsFollowTheDefenseRulesAMedicalKitHealsAndZeroBloodOffersRevival()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tP.deflevel\t10\n");
        string output = Play.RunIn(dir, false, type =>
        {
            Type session = type("GameStart.Session");
            Action<string> execute = line => session.GetMethod("Execute").Invoke(null, new object[] { line });
            Type gameObject = type("UnityEngine.GameObject");
            Action<float> hit = damage => gameObject.GetMethod("SendMessage", new Type[] { typeof(string), typeof(object), type("UnityEngine.SendMessageOptions") })
                .Invoke(gameObject.GetMethod("FindGameObjectWithTag").Invoke(null, new object[] { "Player" }), new object[] { "ApplyDamage", damage, 1 });
            Array.ForEach(ToTheMatch, execute);
            hit(30f);
            execute("show");
            execute("click PlayUI.PlayBtnResponse MedicalBtn");
            execute("wait 1");
            execute("show");
            hit(300f);
            execute("show");
        }, "click PlayUI.PlayBtnResponse cancleBtn", "wait 1", "show");
        string[] shows = output.Split("> show");
        Assert.Contains("PlayUI/bloodSlider/Label: \"85/100\"", shows[1]);
        Assert.Contains("PlayUI/medicalCount: \"X3\"", shows[1]);
        Assert.Contains("PlayUI/bloodSlider/Label: \"100/100\"", shows[2]);
        Assert.Contains("PlayUI/medicalCount: \"X2\"", shows[2]);
        Assert.Contains("scene map4, state REVIVE", shows[3]);
        Assert.Contains("scene map4, state QGAMEOVER", shows[4]);
        Assert.Contains("OverUI/qOver/result: \"YOU FAIL\"", shows[4]);
    }

    // The switch button swaps the held G18 (5 rounds) for the main gun, a DEAGLE with 7, whose shot then
    // counts down. The grenade button takes the grenades: a throw uses one, a second one 3 s later, within the
    // grenade's five seconds of cooldown, is refused and keeps its count, and after it the next throw uses
    // another (the player's armor holds off the level's gangster meanwhile).
    [Fact]
    public void SwitchingWeaponsAndThrowingGrenades()
    {
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tW.bulletg18\t5\ni\tW.bulletdeagle\t7\ni\tP.deflevel\t10000\n");
        string[] shows = Play.RunIn(dir, Lines("show", "click PlayUI.PlayBtnResponse SwitchBtn", "wait 1", "press PlayUI/playUI/FireBtn",
            "release PlayUI/playUI/FireBtn", "show", "click PlayUI.PlayBtnResponse GenageBtn", "wait 1", "press PlayUI/playUI/FireBtn",
            "release PlayUI/playUI/FireBtn", "wait 3", "press PlayUI/playUI/FireBtn", "release PlayUI/playUI/FireBtn", "show", "wait 10",
            "press PlayUI/playUI/FireBtn", "release PlayUI/playUI/FireBtn", "show")).Split("> show");
        Assert.Contains("PlayUI/playUI/gunClip: \"5/5\"", shows[1]);
        Assert.Contains("PlayUI/playUI/gunClip: \"6/5\"", shows[2]);
        Assert.Contains("PlayUI/gCount: \"X6\"", shows[2]);
        Assert.Contains("Grenade is cooling down.", shows[2]);
        Assert.Contains("PlayUI/gCount: \"X5\"", shows[3]);
        Assert.Contains("PlayUI/gCount: \"X4\"", shows[4]);
    }

    // Holding fire with the DEAGLE, a sniper gun (no rounds loaded, 5 clips), fires it again each time its shot
    // clip ends and reloads it when it is empty: 5 s take two clips and 2 rounds of the third.
    [Fact]
    public void HoldingFireKeepsASniperGunFiring()
    {
        string show = Play.RunIn(Play.NewDataDir(), Lines("click PlayUI.PlayBtnResponse SwitchBtn", "wait 1", "press PlayUI/playUI/FireBtn",
            "wait 5", "release PlayUI/playUI/FireBtn", "show")).Split("> show")[1];
        Assert.Contains("PlayUI/playUI/gunClip: \"5/3\"", show);
    }

    // A match left with the grenade held starts the next one holding the main gun that its start goes back to,
    // the DEAGLE (slot 8).
    [Fact]
    public void TheNextMatchHoldsTheGunItStartsWith()
    {
        string output = Play.RunIn(Play.NewDataDir(), Lines("click PlayUI.PlayBtnResponse GenageBtn", "wait 1", "click PlayUI.PlayBtnResponse Pause",
            "click OverUI.ResponseQOverBtn RestartBtn", "wait 1", "show Weapons"));
        Assert.Equal("8", Play.Shown(output, "Weapons", "PlayerWeapons.currentWeapon")[0]);
    }

    // With the DEAGLE, a sniper gun, in hand the zoom button brings up the scope's fov slider and hides the gun
    // model, the main camera zooming to the slider's field of view (42 at the slider's end), where a drag of 100
    // pixels turns the view 35 degrees (50 unscoped); a second press goes back.
    [Fact]
    public void ZoomWithASniperGun()
    {
        string[] zoom = { "click PlayUI.PlayBtnResponse Zoom", "wait 0.5", "show PlayUI/cameraFovS", "show Slot8/mesh", "show MainCamera" };
        string output = Play.Run(Lines("click PlayUI.PlayBtnResponse SwitchBtn", "wait 1").Concat(zoom).Concat(new[] { "drag 100 0", "wait 1",
            "show FPSCamera" }).Concat(zoom).ToArray());
        Assert.Equal(new[] { "PlayUI/cameraFovS, active", "PlayUI/cameraFovS, inactive" }, Play.Shown(output, "PlayUI/cameraFovS", ""));
        Assert.Equal(new[] { "inactive", "active" }, Play.Shown(output, "Slot8/mesh", "").Select(line => line.Split(", ")[1]));
        Assert.Equal(new[] { "42", "60" }, Play.Shown(output, "MainCamera", "Camera.fieldOfView"));
        Assert.Equal("(-0.0, 35.1, 0.0)", Play.Shown(output, "FPSCamera", "rotation")[0]);
    }

    // The sniper level's gangster hits the player 11.2 s after the start lines, kicking the main camera off the
    // look (level at 0); 0.6 s later it has eased back (a hair under a full turn).
    [Fact]
    public void ThePainKickReturns()
    {
        string[] rotations = Play.Shown(Play.Run(Lines("wait 11.2", "show MainCamera", "wait 0.6", "show MainCamera")), "MainCamera", "rotation");
        Assert.Equal(new[] { "(355.3, 355.2, 357.9)", "(360.0, 360.0, 360.0)" }, rotations);
    }
}
