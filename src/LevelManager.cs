/*
 * The player's experience level, read from the save. Level 1 needs startExperience, each level
 * below 15 needs addExperience more, and from level 15 on a level needs maxExperience.
 */
public class LevelManager {

	public static LevelManager instance = new LevelManager ();

	public bool isupgrade;
	public int startExperience = 100;
	public int addExperience = 50;
	public int maxExperience = 800;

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
}
