/*
 * Keeps one persistent Settings object with profile, volume, display, cursor and app-rating
 * values, stored as JSON in settings.dat under persistentDataPath. Awake on the first instance
 * applies defaults, then Load, so saved values override them; Save writes the fields back. The
 * language comes separately from language.txt in streaming assets, and neither lang nor
 * menuVisited is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plain serializable copy of the saved fields, converted to and from Settings by the two mapping
/// methods.
/// </summary>
[Serializable]
public class SettingsData {
    public int profile;
    public float sound;
    public float music;
    public float ambient;
    public bool fullscreen;
    public bool fullversion;
    public bool customcursor;
	public int levelsPlayed;
	public bool appRated;
	public long lastAppRateTime;
}

public class Settings : MonoBehaviour {
    public Texture2D cursor;
    public static Settings settings;
    public string lang;
    public int profile;
    public float sound;
    public float music;
    public float ambient;
    public bool fullscreen;
    public bool customcursor;
    public bool fullversion;
	public int levelsPlayed;
	public bool appRated;
	public long lastAppRateTime;
    public bool menuVisited;
    void Defaults() {
        lang = "en";
        fullversion = false;
        menuVisited = false;
        profile = -1;
        sound = 1f;
        music = 0.3f;
        ambient = 0.2f;
        customcursor = false;
        fullscreen = true;
        Load();
    }

    /// <summary>
    /// Switches between a 1366x768 window and 2732x1536 full screen; does nothing when the mode
    /// already matches.
    /// </summary>
    public static void SetFullScreenMode(bool value) {
        if (Screen.fullScreen == value) return;
        if (value==false)
            Screen.SetResolution(1366, 768, false);
        else
            Screen.SetResolution(2732, 1536, true);
        Screen.fullScreen = value;
    }
    void SettingsDataToSettings(SettingsData data) {
        ambient = data.ambient;
        fullversion = data.fullversion;
        profile = data.profile;
        sound = data.sound;
        music = data.music;
        fullscreen = data.fullscreen;
        customcursor = data.customcursor;
		levelsPlayed = data.levelsPlayed;
		appRated = data.appRated;
		lastAppRateTime = data.lastAppRateTime;
    }

    SettingsData SettingsToSettingsData() {
        return new SettingsData() {
            ambient = ambient,
            fullversion = fullversion,
            profile = profile,
            sound = sound,
            music = music,
            fullscreen = fullscreen,
            customcursor = customcursor,
			levelsPlayed =levelsPlayed,
			appRated = appRated,
			lastAppRateTime = lastAppRateTime
        };
    }

    /// <summary>
    /// A missing file or invalid JSON (JsonUtility throws ArgumentException) keeps the current
    /// values, and fields absent from the file read as 0 or false. The cursor is applied in every
    /// case: software-rendered, or the system cursor when customcursor is off.
    /// </summary>
    public void Load() {
        if (File.Exists (Application.persistentDataPath + "/settings.dat")) {
            SettingsData data = null;
            try {
                data = JsonUtility.FromJson<SettingsData> (File.ReadAllText (Application.persistentDataPath + "/settings.dat"));
            } catch (ArgumentException) {
            }
            if (data != null) {
                SettingsDataToSettings (data);
                // Only a successful load applies the screen mode; the default fullscreen value is
                // not applied when no file is read.
                SetFullScreenMode (fullscreen);
            }
        }
        Cursor.SetCursor (customcursor? cursor : null, Vector2.zero, CursorMode.ForceSoftware);
    }

    void Start() {
        StartCoroutine(LoadTextConfig());
    }

    public void Save() {
        File.WriteAllText (Application.persistentDataPath + "/settings.dat", JsonUtility.ToJson (SettingsToSettingsData ()));
    }
    public IEnumerator LoadTextConfig() {
        string languageFilePath = Path.Combine(Application.streamingAssetsPath, "language.txt");
        string finalPath = "file://" + languageFilePath;
        WWW localFile = new WWW(finalPath);
        yield return localFile;
        if (localFile != null && !string.IsNullOrEmpty(localFile.text)) {
            lang = localFile.text.Trim();
            if (string.IsNullOrEmpty(lang))
                lang = "en";
        }
    }
    public void OnDestroy() {
    }
    /// <summary>
    /// The first instance becomes settings and survives scene loads; any later one destroys its own
    /// object.
    /// </summary>
    void Awake() {
        if (settings == null) {
            settings = this;
            Defaults ();
            DontDestroyOnLoad (this);
        }
        else if (settings!=this) {
            Destroy (gameObject);
            return;
        }
    }
}
