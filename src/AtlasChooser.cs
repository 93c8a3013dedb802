/*
 * Answers Unity's late-binding sprite atlas requests by loading "atlases/<tag>" from Resources. It
 * answers null instead when the tag contains "halloween" and that player event is inactive. The
 * object persists across scenes, and the handler is subscribed only while the component is
 * enabled.
 */
using UnityEngine;

using UnityEngine.U2D;


using System;



public class AtlasChooser : MonoBehaviour

{

	void Start()
	{
		DontDestroyOnLoad (this);
	}
    void OnEnable()

    {

        SpriteAtlasManager.atlasRequested += RequestAtlas;

    }



    void OnDisable()

    {

        SpriteAtlasManager.atlasRequested -= RequestAtlas;

    }



    void RequestAtlas(string tag, Action<SpriteAtlas> callback)

    {

        bool highQuality = true;
		bool allowAtlas = true;
		if (tag.Contains("halloween")) {
			if (!Player.player.EventActive ("halloween")) {
				allowAtlas = false;
			}
		}
        string atlasName = "atlases/" + tag + (highQuality?string.Empty:"_1024");
		SpriteAtlas atlas = null;
		if (allowAtlas) {
			atlas = Resources.Load<SpriteAtlas> (atlasName);
			if (atlas == null) {
				Debug.Log ("Atlas not found " + tag);
				if (!highQuality) {
					Debug.Log ("Trying to load high quality version " + tag);
					atlasName = "atlases/" + tag;
					atlas = Resources.Load<SpriteAtlas> (atlasName);
					if (atlas == null) {
						Debug.Log ("Atlas not found " + tag);
					} else {
						Debug.Log ("Loaded atlas " + atlasName);
					}
				}

			} else {
				Debug.Log ("Loaded atlas " + atlasName);
			}
		} else {
			Debug.Log ("Skipping atlas " + tag);
		}

        // The callback runs on every request, with null when the atlas was skipped or not found.
        callback(atlas);



    }

}
