/*
 * The ad list: its version id, where the ad row starts on each screen, and the ads (one entry per ad name).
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

	// A newer copy of a listed ad replaces it, keeping its loaded image (same file) and its show count.
	public void addGameWL (GameWL gameWL) {
		for (int i = 0; i < gameWLS.Count; i++) {
			GameWL old = (GameWL)gameWLS[i];
			if (old.name == gameWL.name) {
				if (old.filename == gameWL.filename)
					gameWL.texture = old.texture;
				gameWL.hasShowCount = old.hasShowCount;
				gameWLS[i] = gameWL;
				return;
			}
		}
		gameWLS.Add (gameWL);
	}

	public void loadTextures () {
		FileManager file = new FileManager ();
		for (int i = 0; i < gameWLS.Count; i++) {
			GameWL gameWL = (GameWL)gameWLS[i];
			Texture2D tex = new Texture2D (2, 2);
			tex.LoadImage (file.ReadFile (file.PathForFile (gameWL.filename)));
			tex.name = gameWL.filename;
			gameWL.texture = tex;
		}
	}
}
