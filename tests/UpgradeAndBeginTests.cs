using System.Collections.Generic;
using System.IO;
using Xunit;

public class UpgradeAndBeginTests
{
    // While the button is held, each frame costs a fiftieth of the next level's 1000 coins and fills
    // 0.06 of the bar; the 17th step levels up (four zombie levels are open, so the level may rise). Letting
    // go stops the spending. The next start shows the level read back, and the defense tab's own level still 0.
    [Theory]
    [InlineData("UPGRADEDEFENSE", "UpgradeUI/upgradeUI/UpgradeBtn", "click AttributeUI.AttributeBtnResponse Upgrade")]
    [InlineData("UPGRADETJ", "UpgradeTjUI/upgradeTjUI/upgradeObj/UpgradeBtn", "click ModeUI.ModeBtnResponse zombiebtn", "click LevelInfoUI.LevelSelectedBtnResponse Start")]
    public void HoldingUpgradeSpendsCoinsAndLevelsUpWhenTheBarIsFull(string state, string button, params string[] open)
    {
        List<string> lines = new List<string> { "wait 5" };
        lines.AddRange(open);
        lines.AddRange(new[] { "show", "press " + button, "wait 0.3", "show", "wait 0.3", "release " + button, "wait 1", "show" });
        string dir = Play.NewDataDir();
        File.AppendAllText(Path.Combine(dir, "prefs.txt"), "i\tZombieModeLevel\t4\n");
        string output = Play.RunIn(dir, lines.ToArray());
        Assert.Contains("state " + state + ", coins 2000", output);
        Assert.Contains("nd: \"Level 1 needs 1000 coins\"", output);
        Assert.Contains("state " + state + ", coins 1800", output);
        Assert.Contains("nd: \"Level 1 needs 400 coins\"", output);
        Assert.Contains("Upgraded to level 1!", output);
        Assert.Contains("state " + state + ", coins 1600", output);
        Assert.Contains("leftDefenseV: \"1\"", output);
        Assert.DoesNotContain("Exception", Play.Errors(output));
        lines = lines.GetRange(0, open.Length + 2);
        lines.AddRange(new[] { "click Store.StoreBtnResponse Defense", "show" });
        output = Play.RunIn(dir, lines.ToArray());
        Assert.Contains("leftDefenseV: \"1\"", output);
        Assert.Contains("nd: \"Level 2 needs 1500 coins\"", output);
        Assert.Contains("Store/defense/defensePoint: \"0\"", output);
    }

    // The weapon screens' Begin opens the recommended gear, the next Begin the map. There the zombie mode
    // lists its levels (Begin shows the highest open level's tasks, level 1's on a new save; Start the
    // upgrade offer) and the other modes open the weapon offer at once. Closing the offer starts loading
    // the map scene.
    [Theory]
    [InlineData("elitebtn", new string[0], new[] { "state UPGRADETJ", "gunName: \"AK47\"" })]
    [InlineData("zombiebtn", new[] { "click CommonUI.CommonBtnResponse BeginButtom", "show", "click LevelInfoUI.LevelSelectedBtnResponse Start", "show" },
        new[] { "state LEVEL,", "LevelNum: \"4\"", "state LEVELSELECT", "task1: \"Kill 1 zombies\"", "state UPGRADETJ" })]
    public void BeginStepsFromTheWeaponsThroughTheGearAndTheMapToTheMatch(string mode, string[] toTheOffer, string[] shown)
    {
        List<string> lines = new List<string> { "wait 5", "click Store.StoreBtnResponse Weapon", "click CommonUI.CommonBtnResponse SwitchMode", "show",
            "click ModeUI.ModeBtnResponse " + mode, "click Store.StoreBtnResponse Weapon", "show" };
        for (int i = 0; i < 3; i++)
            lines.AddRange(new[] { "click CommonUI.CommonBtnResponse BeginButtom", "show" });
        lines.AddRange(toTheOffer);
        lines.Add("click UpgradeTjUI.UpgradeDefenseTjBtnResponse OK");
        string output = Play.Run(lines.ToArray());
        List<string> steps = new List<string> { "state MODE", "state WEAPON", "state RECOMMANDEQUIPED", "state MAP" };
        steps.AddRange(shown);
        steps.Add("map1");
        int at = 0;
        foreach (string step in steps)
        {
            at = output.IndexOf(step, at);
            Assert.True(at >= 0, step + " is missing or out of order:\n" + output);
        }
        Assert.DoesNotContain("Exception", Play.Errors(output));
    }
}
