/*
 * One cross-promotion ad from the ad list: a banner (adtype 0) or a full-screen ad (adtype 1),
 * the screens it shows on, and how often.
 */
using UnityEngine;

public class GameWL {

	public int adtype;
	public string name;
	public string package;
	public string img;
	public string filename;
	public bool bMenuShow;
	public bool bStoreShow;
	public bool bPlayShow;
	public bool bExitShow;
	public int showinterval;
	public int showcount;
	public int hasShowCount;
	public Texture2D texture;
}
