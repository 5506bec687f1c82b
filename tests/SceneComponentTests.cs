using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class SceneComponentTests
{
    static readonly string[] ToTheMatch = { "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4",
        "click LevelS.LevelBtnResponse Play", "wait 1" };

    // Runs lines and makes the calls that no input reaches, by reflection.
    class Game
    {
        public Func<string, Type> type;

        public void Run(params string[] lines)
        {
            foreach (string line in lines)
                type("GameStart.Session").GetMethod("Execute").Invoke(null, new object[] { line });
        }

        public object Find(string path)
        {
            return type("UnityEngine.GameObject").GetMethod("Find").Invoke(null, new object[] { path });
        }

        public object Part(string path, string component)
        {
            object go = Find(path);
            return go.GetType().GetMethod("GetComponent", new Type[] { typeof(string) }).Invoke(go, new object[] { component });
        }

        // Instantiates a prefab at a point, unrotated, as a spawner does.
        public object Spawn(object prefab, float x, float y, float z)
        {
            Type obj = type("UnityEngine.Object"), vector = type("UnityEngine.Vector3"), rotation = type("UnityEngine.Quaternion");
            return obj.GetMethod("Instantiate", new Type[] { obj, vector, rotation }).Invoke(null,
                new object[] { prefab, Activator.CreateInstance(vector, x, y, z), rotation.GetProperty("identity").GetValue(null) });
        }

        public object Static(string typeName, string member)
        {
            Type t = type(typeName);
            return t.GetProperty(member) != null ? t.GetProperty(member).GetValue(null) : t.GetField(member).GetValue(null);
        }
    }

    static string[] Lines(params object[] parts)
    {
        return parts.SelectMany(part => part is string ? new string[] { (string)part } : (IEnumerable<string>)part).ToArray();
    }

    // On a 1024x768 screen (factors 1.28 and 1.6, narrower than 800:480) the UI camera's size becomes 1.25;
    // half a second in, the panels still have their clip (10, 20, 400, 300); after their delay the stretched
    // panel (scale 1.2, 1.5) takes its stretch into the clip and becomes uniform, the second only becomes
    // uniform, the third scales its clip by the factors, and the scroll view scales its size and sets its
    // offset to the grid's place over its scale 0.5. In the match, the GUI textures scale: the square sight
    // takes the width factor for its height.
    [Fact]
    public void TheScreenFactorsFitTheCameraThePanelClipsAndTheGuiTextures()
    {
        string[] panels = { "SubPanel", "SubPanel2", "SubPanel3", "ScrollPanel" };
        Environment.SetEnvironmentVariable("GAME_SCREEN", "1024x768");
        string output;
        try
        {
            output = Play.Run(Lines("wait 0.4", "show UI Root/Camera/SubPanel3", "wait 1", "show UI Root/Camera", panels.Select(panel => "show UI Root/Camera/" + panel),
                ToTheMatch, "show GuiItems/Sight", "show GuiItems/Tip"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SCREEN", null);
        }
        Func<string, string, string> shown = (panel, key) => string.Join(" ", Play.Shown(output, "UI Root/Camera/" + panel, key));
        Assert.Equal("(10.0, 20.0, 400.0, 300.0) (12.8, 32.0, 512.0, 480.0)", shown("SubPanel3", "UIPanel.clipRange"));
        Assert.Equal("1.25", Play.Shown(output, "UI Root/Camera", "Camera.orthographicSize")[0]);
        Assert.Equal("(12.0, 30.0, 480.0, 450.0)", shown("SubPanel", "UIPanel.clipRange"));
        Assert.Equal("(1.0, 1.0, 1.0)", shown("SubPanel", "scale"));
        Assert.Equal("(10.0, 20.0, 400.0, 300.0)", shown("SubPanel2", "UIPanel.clipRange"));
        Assert.Equal("(1.0, 1.0, 1.0)", shown("SubPanel2", "scale"));
        Assert.Equal("(10.0, 20.0, 512.0, 480.0)", shown("ScrollPanel", "UIPanel.clipRange"));
        Assert.Equal("(100.0, 40.0)", shown("ScrollPanel", "UIPanel.clipOffset"));
        Assert.Equal("(-20.5, -25.6, 41.0, 41.0)", Play.Shown(output, "GuiItems/Sight", "GUITexture.pixelInset")[0]);
        Assert.Equal("(128.0, 80.0, 256.0, 64.0)", Play.Shown(output, "GuiItems/Tip", "GUITexture.pixelInset")[0]);
    }

    // Front end: in a second the showcase weapon yaws at its speed (50, give or take up to 10 at random: 56
    // here), a click stops it and the next turns it back the other way; its model stays at its origin; the
    // light above turns toward it; the window right of the UI camera's centre tilts. Match: the fans spin, the
    // elevator and the platform move between their points, a tracer flies forward at 10 a second and plays its
    // ricochet once; the billboard faces the camera; when the player stands past 700 from the origin the roots
    // shift back by that offset.
    [Fact]
    public void SceneObjectsMove()
    {
        Game game = new Game();
        string[] parts = { "Fan", "Fan3", "Elevator", "Platform" };
        string ricochets = null;
        string output = Play.RunIn(Play.NewDataDir(), false, type =>
        {
            game.type = type;
            game.Run("wait 1", "show Showcase/Weapon", "click Showcase/Weapon", "wait 1", "show Showcase/Weapon", "click Showcase/Weapon", "wait 0.5",
                "show Showcase/Weapon", "show Showcase/Weapon/Model", "show Showcase/Light", "show UI Root/Camera/Window");
            game.Run(ToTheMatch);
            game.Run(parts.Select(part => "show map4(Clone)/" + part).Append("show map4(Clone)/Billboard").ToArray());
            object tracer = game.Spawn(game.Static("GamePlayR", "gameRes").GetType().GetField("lineEf").GetValue(game.Static("GamePlayR", "gameRes")), 400, 2, 0);
            tracer.GetType().GetProperty("name").SetValue(tracer, "Tracer");
            game.Run("wait 1", "show Tracer");
            game.Run(parts.Select(part => "show map4(Clone)/" + part).ToArray());
            game.Run("wait 1", "show map4(Clone)/Elevator", "show map4(Clone)/Platform");
            ricochets = "" + ((List<string>)game.Static("UnityEngine.AudioSource", "played")).FindAll(clip => clip == "ricochet").Count;
            object body = game.Find("PlayerObj").GetType().GetProperty("transform").GetValue(game.Find("PlayerObj"));
            body.GetType().GetProperty("position").SetValue(body, Activator.CreateInstance(game.type("UnityEngine.Vector3"), 1000f, 1f, 0f));
            game.Run("wait 0.1", "show Crate", "show PlayerObj/Player");
        });
        Func<string, string, string> shown = (path, key) => string.Join(" ", Play.Shown(output, path, key));
        Assert.Equal("(-0.0, 58.2, 0.0) (-0.0, 58.2, 0.0) (-0.0, 28.2, 0.0)", shown("Showcase/Weapon", "rotation"));
        Assert.Equal("(0.0, 0.0, 0.0)", shown("Showcase/Weapon/Model", "Transform.localPosition"));
        Assert.Equal("(45.0, 0.0, 0.0)", shown("Showcase/Light", "rotation"));
        Assert.Equal("(-0.0, 4.2, 0.0)", shown("UI Root/Camera/Window", "rotation"));
        Assert.Equal("(24.3, 180.0, 180.0) (8.6, -0.0, -0.0)", shown("map4(Clone)/Fan", "rotation"));
        Assert.Equal("(-0.0, 155.7, -0.0) (-0.0, 8.6, -0.0)", shown("map4(Clone)/Fan3", "rotation"));
        Assert.Equal("1.4 3.4 1.8", string.Join(" ", Play.Shown(output, "map4(Clone)/Elevator", "position").Select(at => at.Split(", ")[1])));
        Assert.Equal("(404.8, 1.0, 9.2) (407.8, 1.0, 6.2) (405.4, 1.0, 8.6)", shown("map4(Clone)/Platform", "position"));
        Assert.Equal("(400.0, 2.0, 10.0)", shown("Tracer", "position"));
        Assert.Equal("1", ricochets);
        Assert.Equal("(26.6, 180.0, 0.0)", shown("map4(Clone)/Billboard", "rotation"));
        Assert.Equal("(-1000.0, 1.0, 10.0)", shown("Crate", "position"));
        Assert.Equal("(0.0, 2.0, 0.0)", shown("PlayerObj/Player", "position"));
    }

    // Shots at the crate leave hit effects that are gone a second later. A red blood effect lives while
    // its particles do (0.8 s) and is then destroyed; the looped explosion's particles (10 s) stop after
    // 2.5 s and the explosion is destroyed at once.
    [Fact]
    public void EffectsEndThemselves()
    {
        string dir = Play.NewDataDir();
        System.IO.File.AppendAllText(System.IO.Path.Combine(dir, "prefs.txt"), "i\tP.curSelectedGun\t2\ni\tP.curSelectedSubGun\t2\ni\tW.bulletak47\t17\n");
        Game game = new Game();
        string explosion = null;
        string output = Play.RunIn(dir, false, type =>
        {
            game.type = type;
            game.Run(ToTheMatch);
            game.Run("press PlayUI/playUI/FireBtn", "wait 0.5", "release PlayUI/playUI/FireBtn", "show hitWallEffect(Clone)");
            object effects = game.Part("Games", "EffectsManagerR");
            object at = Activator.CreateInstance(type("UnityEngine.Vector3"), 400f, 1f, 5f);
            effects.GetType().GetMethod("PlayBloodOutEffect").Invoke(effects, new object[] { at });
            effects.GetType().GetMethod("PlayZombieDieExplosion").Invoke(effects, new object[] { at });
            game.Run("wait 0.6", "show bloodOutEffectRed(Clone)", "wait 0.6", "show hitWallEffect(Clone)", "show bloodOutEffectRed(Clone)", "wait 1.2");
            object particles = game.Part("zombieDieExplosion(Clone)", "ParticleSystem");
            explosion = "" + particles.GetType().GetMethod("IsAlive").Invoke(particles, new object[] { true });
            game.Run("wait 0.2");
            explosion += " " + particles.GetType().GetMethod("IsAlive").Invoke(particles, new object[] { true });
            game.Run("show zombieDieExplosion(Clone)");
        });
        Assert.Equal("hitWallEffect(Clone), active|no object hitWallEffect(Clone)", string.Join("|", Play.Shown(output, "hitWallEffect(Clone)", "")));
        Assert.Equal("bloodOutEffectRed(Clone), active|no object bloodOutEffectRed(Clone)", string.Join("|", Play.Shown(output, "bloodOutEffectRed(Clone)", "")));
        Assert.Equal("True False", explosion);
        Assert.Equal("no object zombieDieExplosion(Clone)", Play.Shown(output, "zombieDieExplosion(Clone)", "")[0]);
    }

    // The UI root caps the shader LOD at 300 for the quality level 2, sets 60 frames a second and disables
    // its MaxFPS.
    [Fact]
    public void TheSettingsComponentsSetTheLodCapAndTheFrameRate()
    {
        Game game = new Game();
        string output = Play.RunIn(Play.NewDataDir(), false, type =>
        {
            game.type = type;
            game.Run("wait 0.1", "show UI Root");
        });
        Assert.Equal("300 60", game.Static("UnityEngine.Shader", "globalMaximumLOD") + " " + game.Static("UnityEngine.Application", "targetFrameRate"));
        Assert.Equal("False", Play.Shown(output, "UI Root", "MaxFPS.enabled")[0]);
    }

    // Walking right into the ladder flags the walker climbing and walking on out of it clears it; walking
    // left into the ambush trigger shows its two enemies and removes the trigger; the locker's enemy is
    // hidden until the player, turned from there to face the locker behind on his right and walked up to it,
    // presses the use key E.
    [Fact]
    public void TriggersFlagClimbingAndShowTheirEnemies()
    {
        string[] ambush = { "show map4(Clone)/AmbushEnemy0", "show map4(Clone)/AmbushEnemy1", "show map4(Clone)/Ambush", "show map4(Clone)/LockerEnemy0" };
        string output = Play.Run(Lines(ToTheMatch, "show PlayerObj/Player", ambush, "stick 1 0", "wait 0.7", "show PlayerObj/Player", "wait 0.5",
            "show PlayerObj/Player", "stick -1 0", "wait 2", ambush, "drag 243 0", "stick 0 1", "wait 1", "stick 0 0", "key E", "wait 0.1",
            "show map4(Clone)/LockerEnemy0"));
        Func<string, string> shown = path => string.Join("|", Play.Shown(output, path, ""));
        Assert.Equal("False True False", string.Join(" ", Play.Shown(output, "PlayerObj/Player", "FPSRigidBodyWalker.climbing")));
        Assert.Equal("map4(Clone)/AmbushEnemy0, inactive|map4(Clone)/AmbushEnemy0, active", shown("map4(Clone)/AmbushEnemy0"));
        Assert.Equal("map4(Clone)/AmbushEnemy1, inactive|map4(Clone)/AmbushEnemy1, active", shown("map4(Clone)/AmbushEnemy1"));
        Assert.Equal("map4(Clone)/Ambush, active|no object map4(Clone)/Ambush", shown("map4(Clone)/Ambush"));
        Assert.Equal("map4(Clone)/LockerEnemy0, inactive|map4(Clone)/LockerEnemy0, inactive|map4(Clone)/LockerEnemy0, active", shown("map4(Clone)/LockerEnemy0"));
    }
}
