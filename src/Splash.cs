/*
 * Shows splash0.jpg and splash1.jpg from StreamingAssets in turn, each fading in, holding and
 * fading out over three seconds, then hides itself and marks the menu visited; a missing image or
 * an already visited menu ends it early.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Collections;
using UnityEngine.Events;

public class Splash : MonoBehaviour {

	public static Splash wnd;

	Image splash;
	float t;
	int splashid;

	/// <summary>
	/// Loads a StreamingAssets file through WWW and passes fnc a sprite, or null when no texture
	/// loaded.
	/// </summary>
	public IEnumerator LoadSprite(string filename, UnityAction<Sprite> fnc) {
		Texture texture = null;
		Sprite sprite = null;
		string absoluteImagePath = Path.Combine(Application.streamingAssetsPath, filename);
		string finalPath = "file://" + absoluteImagePath;
		WWW localFile = new WWW(finalPath);
		yield return localFile;
		texture = localFile.texture;
		if (localFile != null && localFile.texture != null)
			sprite = Sprite.Create(texture as Texture2D, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
        if (fnc != null)
            fnc(sprite);
    }

    void Awake() {
		wnd = this;
	}
	
	void Start () {
		splash = gameObject.GetComponent<Image>();
		splash.color = Color.black;
		splashid = 0;
		t = 0;
		LoadNextSplash();
	}

	void LoadNextSplash() {
		StartCoroutine(LoadSprite("splash" + splashid + ".jpg", (Sprite sprite) => {
			splash.sprite = sprite;
			t = 0;
			if (sprite == null) {
				gameObject.SetActive(false);
				Fader.fader.cs.alpha = 1;
				Settings.settings.menuVisited = true;
			}
			if (Settings.settings.menuVisited)
				gameObject.SetActive(false);
		}));
	}

	void Update () {
		if (splash.sprite != null) {
			float previousT = t;
			t += Time.deltaTime;
			float brightness = 1;
			// Brightness rises over the first second, holds, then falls, e.g. t = 2.5 gives 0.5.
			if (t < 1)
				brightness = t;
			if (t > 2)
				brightness = 3 - t;
			// Crossing three seconds advances to the next image; after two images the sequence
			// ends.
			if (previousT < 3 && t >= 3) {
				brightness = 0;
				t = 0;
				splash.sprite = null;
				splashid++;
				if (splashid < 2)
					LoadNextSplash();
				else {
					gameObject.SetActive(false);
					Fader.fader.cs.alpha = 1;
					Settings.settings.menuVisited = true;
				}
			}
			splash.color = new Color(brightness, brightness, brightness);
		}
	}
}
