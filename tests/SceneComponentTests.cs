using System;
using System.Collections.Generic;
using Xunit;

public class SceneComponentTests
{
    static readonly string[] ToTheMatch = { "wait 5", "click Menu.MenuBtnResponse Play", "click Store.MapBtnResponse Map4",
        "click LevelS.LevelBtnResponse Play", "wait 1" };

    // The game's objects by reflection: a path's object, its component, a member's value as text.
    class Game
    {
        public Func<string, Type> type;
        public readonly Dictionary<string, string> seen = new Dictionary<string, string>();

        public void Run(string line)
        {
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

        public static object Get(object o, string member)
        {
            Type t = o.GetType();
            return t.GetProperty(member) != null ? t.GetProperty(member).GetValue(o) : t.GetField(member).GetValue(o);
        }

        // Notes a member's text under a key, e.g. Note("0.4 clip", "UI Root/Camera/SubPanel", "UIPanel", "clipRange").
        public void Note(string key, string path, string component, string member)
        {
            seen[key] = "" + Get(Part(path, component), member);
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

    static string Inset(object rect)
    {
        return Game.Get(rect, "x") + " " + Game.Get(rect, "y") + " " + Game.Get(rect, "width") + " " + Game.Get(rect, "height");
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
        Game game = new Game();
        Play.RunIn(Play.NewDataDir(), false, type =>
        {
            game.type = type;
            type("UnityEngine.Screen").GetField("width").SetValue(null, 1024);
            type("UnityEngine.Screen").GetField("height").SetValue(null, 768);
            type("UnityEngine.EngineHost").GetMethod("LoadScene").Invoke(null, new object[] { "UI2" });
            game.Run("wait 0.4");
            game.Note("early", "UI Root/Camera/SubPanel3", "UIPanel", "clipRange");
            game.Run("wait 1");
            game.seen["size"] = ((float)Game.Get(game.Part("UI Root/Camera", "Camera"), "orthographicSize")).ToString("F2");
            foreach (string panel in new string[] { "SubPanel", "SubPanel2", "SubPanel3", "ScrollPanel" })
            {
                game.Note(panel, "UI Root/Camera/" + panel, "UIPanel", "clipRange");
                game.Note(panel + " scale", "UI Root/Camera/" + panel, "Transform", "localScale");
            }
            game.Note("offset", "UI Root/Camera/ScrollPanel", "UIPanel", "clipOffset");
            Array.ForEach(ToTheMatch, game.Run);
            game.seen["sight"] = Inset(Game.Get(game.Part("GuiItems/Sight", "GUITexture"), "pixelInset"));
            game.seen["tip"] = Inset(Game.Get(game.Part("GuiItems/Tip", "GUITexture"), "pixelInset"));
        });
        Assert.Equal("(10.0, 20.0, 400.0, 300.0)", game.seen["early"]);
        Assert.Equal("1.25", game.seen["size"]);
        Assert.Equal("(12.0, 30.0, 480.0, 450.0)", game.seen["SubPanel"]);
        Assert.Equal("(1.0, 1.0, 1.0)", game.seen["SubPanel scale"]);
        Assert.Equal("(10.0, 20.0, 400.0, 300.0)", game.seen["SubPanel2"]);
        Assert.Equal("(1.0, 1.0, 1.0)", game.seen["SubPanel2 scale"]);
        Assert.Equal("(12.8, 32.0, 512.0, 480.0)", game.seen["SubPanel3"]);
        Assert.Equal("(10.0, 20.0, 512.0, 480.0)", game.seen["ScrollPanel"]);
        Assert.Equal("(100.0, 40.0)", game.seen["offset"]);
        Assert.Equal("-20.48 -25.6 40.96 40.96", game.seen["sight"]);
        Assert.Equal("128 80 256 64", game.seen["tip"]);
    }

    // Front end: in a second the showcase weapon yaws 60 degrees, a click stops it and the next turns it back
    // the other way; its model stays at its origin; the light above turns toward it; the window right of
    // the UI camera's centre tilts. Match: the fans spin, the elevator and the platform move between their
    // points, a tracer flies forward at 10 a second and plays its ricochet once; the billboard faces the
    // camera; when the player stands past 700 from the origin the roots shift back by that offset.
    [Fact]
    public void SceneObjectsMove()
    {
        Game game = new Game();
        Play.RunIn(Play.NewDataDir(), false, type =>
        {
            game.type = type;
            game.Run("wait 1");
            game.Note("weapon", "Showcase/Weapon", "Transform", "eulerAngles");
            game.Run("click Showcase/Weapon");
            game.Run("wait 1");
            game.Note("stopped", "Showcase/Weapon", "Transform", "eulerAngles");
            game.Run("click Showcase/Weapon");
            game.Run("wait 0.5");
            game.Note("back", "Showcase/Weapon", "Transform", "eulerAngles");
            game.Note("model", "Showcase/Weapon/Model", "Transform", "localPosition");
            game.Note("light", "Showcase/Light", "Transform", "eulerAngles");
            game.Note("window", "UI Root/Camera/Window", "Transform", "eulerAngles");
            Array.ForEach(ToTheMatch, game.Run);
            foreach (string part in new string[] { "Fan", "Fan3", "Elevator", "Platform", "Billboard" })
                game.Note(part, "map4(Clone)/" + part, "Transform", part.StartsWith("Fan") || part == "Billboard" ? "eulerAngles" : "position");
            object tracer = game.Spawn(Game.Get(game.Static("GamePlayR", "gameRes"), "lineEf"), 400, 2, 0);
            game.Run("wait 1");
            game.seen["tracer"] = "" + Game.Get(tracer, "position");
            foreach (string part in new string[] { "Fan", "Fan3", "Elevator", "Platform" })
                game.Note(part + "1", "map4(Clone)/" + part, "Transform", part.StartsWith("Fan") ? "eulerAngles" : "position");
            game.Run("wait 1");
            foreach (string part in new string[] { "Elevator", "Platform" })
                game.Note(part + "2", "map4(Clone)/" + part, "Transform", "position");
            game.seen["ricochets"] = "" + ((List<string>)game.Static("UnityEngine.AudioSource", "played")).FindAll(clip => clip == "ricochet").Count;
            object body = Game.Get(game.Find("PlayerObj"), "transform");
            body.GetType().GetProperty("position").SetValue(body, Activator.CreateInstance(game.type("UnityEngine.Vector3"), 1000f, 1f, 0f));
            game.Run("wait 0.1");
            game.Note("crate", "Crate", "Transform", "position");
            game.Note("player", "PlayerObj/Player", "Transform", "position");
        });
        Assert.Equal("(-0.0, 62.0, 0.0)", game.seen["weapon"]);
        Assert.Equal("(-0.0, 62.0, 0.0)", game.seen["stopped"]);
        Assert.Equal("(-0.0, 30.0, 0.0)", game.seen["back"]);
        Assert.Equal("(0.0, 0.0, 0.0)", game.seen["model"]);
        Assert.Equal("(45.0, 0.0, 0.0)", game.seen["light"]);
        Assert.Equal("(-0.0, 4.2, 0.0)", game.seen["window"]);
        Assert.Equal("(24.3, 180.0, 180.0) (8.6, -0.0, -0.0)", game.seen["Fan"] + " " + game.seen["Fan1"]);
        Assert.Equal("(-0.0, 155.7, -0.0) (-0.0, 8.6, -0.0)", game.seen["Fan3"] + " " + game.seen["Fan31"]);
        Assert.Equal("1.4 3.4 1.8", game.seen["Elevator"].Split(", ")[1] + " " + game.seen["Elevator1"].Split(", ")[1] + " " + game.seen["Elevator2"].Split(", ")[1]);
        Assert.Equal("(404.8, 1.0, 9.2) (407.8, 1.0, 6.2) (405.4, 1.0, 8.6)", game.seen["Platform"] + " " + game.seen["Platform1"] + " " + game.seen["Platform2"]);
        Assert.Equal("(400.0, 2.0, 10.0)", game.seen["tracer"]);
        Assert.Equal("1", game.seen["ricochets"]);
        Assert.Equal("(26.6, 180.0, 0.0)", game.seen["Billboard"]);
        Assert.Equal("(-1000.0, 1.0, 10.0)", game.seen["crate"]);
        Assert.Equal("(0.0, 2.0, 0.0)", game.seen["player"]);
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
        Play.RunIn(dir, false, type =>
        {
            game.type = type;
            Array.ForEach(ToTheMatch, game.Run);
            game.Run("press PlayUI/playUI/FireBtn");
            game.Run("wait 0.5");
            game.Run("release PlayUI/playUI/FireBtn");
            game.seen["hits"] = "" + (game.Find("hitWallEffect(Clone)") != null);
            object effects = game.Part("Games", "EffectsManagerR");
            object at = Activator.CreateInstance(type("UnityEngine.Vector3"), 400f, 1f, 5f);
            effects.GetType().GetMethod("PlayBloodOutEffect").Invoke(effects, new object[] { at });
            effects.GetType().GetMethod("PlayZombieDieExplosion").Invoke(effects, new object[] { at });
            game.Run("wait 0.6");
            game.seen["blood"] = "" + (game.Find("bloodOutEffectRed(Clone)") != null);
            game.Run("wait 0.6");
            game.seen["hits after"] = "" + (game.Find("hitWallEffect(Clone)") != null);
            game.seen["blood after"] = "" + (game.Find("bloodOutEffectRed(Clone)") != null);
            game.Run("wait 1.2");
            object explosion = game.Part("zombieDieExplosion(Clone)", "ParticleSystem");
            game.seen["explosion"] = "" + explosion.GetType().GetMethod("IsAlive").Invoke(explosion, new object[] { true });
            game.Run("wait 0.2");
            game.seen["stopped"] = "" + explosion.GetType().GetMethod("IsAlive").Invoke(explosion, new object[] { true });
            game.seen["explosion after"] = "" + (game.Find("zombieDieExplosion(Clone)") != null);
        });
        Assert.Equal("True True", game.seen["hits"] + " " + game.seen["blood"]);
        Assert.Equal("False False", game.seen["hits after"] + " " + game.seen["blood after"]);
        Assert.Equal("True False False", game.seen["explosion"] + " " + game.seen["stopped"] + " " + game.seen["explosion after"]);
    }

    // The UI root caps the shader LOD at 300 for the quality level 2, sets 60 frames a second and disables
    // its MaxFPS.
    [Fact]
    public void TheSettingsComponentsSetTheLodCapAndTheFrameRate()
    {
        Game game = new Game();
        Play.RunIn(Play.NewDataDir(), false, type =>
        {
            game.type = type;
            game.Run("wait 0.1");
        });
        Assert.Equal("300 60 False", game.Static("UnityEngine.Shader", "globalMaximumLOD") + " " + game.Static("UnityEngine.Application", "targetFrameRate")
            + " " + Game.Get(game.Part("UI Root", "MaxFPS"), "enabled"));
    }

    // Walking right into the ladder flags the walker climbing and walking on out of it clears it; walking
    // left into the ambush trigger shows its two enemies and removes the trigger; the locker's enemy is
    // hidden until the locker gets ActivateObject (as the player's use sends it).
    [Fact]
    public void TriggersFlagClimbingAndShowTheirEnemies()
    {
        Game game = new Game();
        Play.RunIn(Play.NewDataDir(), false, type =>
        {
            game.type = type;
            Array.ForEach(ToTheMatch, game.Run);
            object walker = game.Part("PlayerObj/Player", "FPSRigidBodyWalker");
            game.seen["before"] = Game.Get(walker, "climbing") + " " + Game.Get(game.Find("map4(Clone)/AmbushEnemy0"), "activeSelf");
            game.Run("stick 1 0");
            game.Run("wait 0.7");
            game.seen["on"] = "" + Game.Get(walker, "climbing");
            game.Run("wait 0.5");
            game.seen["off"] = "" + Game.Get(walker, "climbing");
            game.Run("stick -1 0");
            game.Run("wait 2");
            game.seen["ambush"] = Game.Get(game.Find("map4(Clone)/AmbushEnemy0"), "activeSelf") + " " + Game.Get(game.Find("map4(Clone)/AmbushEnemy1"), "activeSelf")
                + " " + (game.Find("map4(Clone)/Ambush") != null);
            object locker = game.Find("map4(Clone)/Locker");
            game.seen["locker"] = "" + Game.Get(game.Find("map4(Clone)/LockerEnemy0"), "activeSelf");
            locker.GetType().GetMethod("SendMessageUpwards", new Type[] { typeof(string), typeof(object), type("UnityEngine.SendMessageOptions") })
                .Invoke(locker, new object[] { "ActivateObject", null, 1 });
            game.Run("wait 0.1");
            game.seen["locker after"] = "" + Game.Get(game.Find("map4(Clone)/LockerEnemy0"), "activeSelf");
        });
        Assert.Equal("False False", game.seen["before"]);
        Assert.Equal("True False", game.seen["on"] + " " + game.seen["off"]);
        Assert.Equal("True True False", game.seen["ambush"]);
        Assert.Equal("False True", game.seen["locker"] + " " + game.seen["locker after"]);
    }
}
