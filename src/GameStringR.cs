/*
 * Fixed texts of the game's messages. TJResult is filled through Replace("a".."d") and the task
 * and unlock texts through Replace("$"), so those letters stand only where the values go.
 */
public class GameStringR {

	public static string TJResult = "WIN:a LOST:b KILLS:c HS:d";
	public static string TJBestResult = "BEST KILLS:";
	public static string coins = " Coins";
	public static string cantBuyBullet = "Buy this weapon first.";
	public static string invalidCode = "Invalid code.";
	public static string getGift3Success = "Gift received!";
	public static string maxedLevel = "Already at the highest level.";
	public static string noBombs = "No grenades left.";
	public static string noBullets = "No bullets left.";
	public static string task1 = "Kill $ zombies";
	public static string task2 = "Kill $ medium bosses";
	public static string task3 = "Kill $ bosses";
	public static string tjUpgradeTo = "Upgrade to level ";
	public static string unlockSuccessGunAndEquiped = "$ unlocked and equipped!";
}
