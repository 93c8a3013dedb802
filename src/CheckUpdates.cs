/*
 * Holds the start screen until it can move on to the map. The canvas is hidden at start and a
 * timer runs each frame; after more than four seconds, with the splash window hidden and no
 * message box open, it loads the map scene once and asks the player to show the menu and set up
 * notifications.
 */
using UnityEngine;
using UnityEngine.Events;
using System.IO.Compression;

public class CheckUpdates : MonoBehaviour {
	Loading loader;

	float updatesTimer;
	bool reloadComplete;
	bool loadingMap;
	bool startCheckUpdates;

	bool canProceedToTheMap;
	bool loadedFromCloud;

	bool obbAvailable;

	void Awake() {
		obbAvailable = true;
	}


	// Use this for initialization
	void Start () {
		loader = GameObject.Find ("loader").GetComponent<Loading> ();
		startCheckUpdates = false;
		canProceedToTheMap = false;
		loadedFromCloud = false;
		loadingMap = false;
		fetchingObb = false;
		reloadComplete = true;
		GameObject.Find ("Canvas").SetActive (false);
	}

	void ReloadComplete() {
		reloadComplete = true;
	}

	bool fetchingObb;

	void Update() {
		float maxWait = 4.0f;
		updatesTimer += Time.deltaTime;
		if (obbAvailable) {
			// canProceedToTheMap is set only after four seconds, so the two-second path still
			// waits for it.
			if ((reloadComplete && updatesTimer > 2f) || updatesTimer > maxWait) {
				if (!Splash.wnd.gameObject.activeSelf) {
					if (canProceedToTheMap) {
						if (MessageBox.wnd == null || !MessageBox.wnd.gameObject.activeSelf) {
							// loadingMap makes the scene change happen only once.
							if (!loadingMap) {
								// go to the map 
								loadingMap = true;
								Debug.Log ("loading map");
								loader.ChangeScene ("map", "track1", string.Empty);
								// show menu after tileset initialization

								Player.player.showMenu = true;
								Player.player.InitNotifications ();
							}
						}
					}
				} else {
				}
			}
		}


		if (updatesTimer > maxWait) {
			// can proceed after 4 seconds
			canProceedToTheMap = true;
		}
	}

}
