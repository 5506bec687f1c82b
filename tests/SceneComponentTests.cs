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
}
