/*
 * The ad list: its version id, where the ad row starts on each screen, and the ads.
 */
using System.Collections;
using UnityEngine;

public class GameWLManager {

	public int id;
	public Vector2 menuShowPos;
	public Vector2 storeShowPos;
	public Vector2 playShowPos;
	public Vector2 exitShowPos;
	public ArrayList gameWLS = new ArrayList ();

	public void addGameWL (GameWL gameWL) {
		gameWLS.Add (gameWL);
	}

	public void loadTextures () {
	}
}
