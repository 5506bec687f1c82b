/*
 * The player's experience level, read from the save. Level 1 needs startExperience, each level
 * below 15 needs addExperience more, and from level 15 on a level needs maxExperience. Each kill
 * gives killExperience; reaching the need levels up and shows the match's level-up shade.
 */
public class LevelManager {

	public static LevelManager instance = new LevelManager ();

	public bool isupgrade;
	public int startExperience = 100;
	public int addExperience = 50;
	public int maxExperience = 800;
	public int killExperience = 20;

	private int level = 1;
	private int experience;

	public LevelManager () {
		level = PreviewLabs.PlayerPrefs.GetInt ("L.level", 1);
		experience = PreviewLabs.PlayerPrefs.GetInt ("L.experience", 0);
	}

	public int getlevel () {
		return level;
	}

	public int getexperience () {
		return experience;
	}

	public void addexperience () {
		experience += killExperience;
		int need = level < 15 ? startExperience + (level - 1) * addExperience : maxExperience;
		if (experience >= need) {
			experience -= need;
			level++;
			PlayUI.playUIScript.LvupSet (true);
			QDT.qdt.showlevelgrade ();
		}
		PreviewLabs.PlayerPrefs.SetInt ("L.level", level);
		PreviewLabs.PlayerPrefs.SetInt ("L.experience", experience);
		PreviewLabs.PlayerPrefs.Flush ();
	}
}
