/*
 * Keeps one music player alive across scene loads and plays the child AudioSource whose object
 * name matches the active scene's name. Update polls the scene each frame and calls PlayMusic when
 * the name changes. It also compares the cached musicState with Settings.settings.ambient, so
 * dropping the level to zero stops every source and raising it from zero restarts the current one.
 * playingTrackIndex is -1 when no source matched, and Update, the pause handlers and PlayMusic all
 * check it before touching a source.
 */
using UnityEngine;

public class AmbientManager : MonoBehaviour 
{
	public static AmbientManager manager = null;
	
	private AudioSource[] _audioSources;
	public bool isPlaying = false;
	public float playingTrackVolume = 0;
	public int playingTrackIndex = -1;

	public int lastTrackIndex = 0;
	public string lastTrackName = "Nothing";
	public float lastTrackVolume = 0;
	string playingTrackName = "Nothing";
	public bool musicInit = false;
	public float musicState = 0;
	public bool soundState = false;

	/// <summary>
	/// The first instance persists and collects its child sources, and any later copy destroys its
	/// own object. Clearing musicInit makes the next Update call PlayMusic even when the scene name
	/// already matches.
	/// </summary>
	void Awake()
	{
		if (manager == null) 
		{
			DontDestroyOnLoad (transform.gameObject);
			manager = this;
			_audioSources = GetComponentsInChildren<AudioSource> ();
		} 
		else if (manager != this) 
		{
			Destroy (gameObject);
		}
		playingTrackIndex = -1;
		musicInit = false;
	}

	void Update ()
	{
		string sceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name;
		if (!musicInit || playingTrackName != sceneName) 
		{
			musicInit = true;
			musicState = Settings.settings.ambient;
			PlayMusic(sceneName);
		}

		// Runs only on the frame the setting differs from the cached value. For example, going
		// from 0 to 0.5 restarts the current track at volume 0.5, while going from 0.5 to 0.8 only
		// changes the volume.
		if (musicState != Settings.settings.ambient) 
		{
			if (Settings.settings.ambient == 0) {
				for (int i = 0; i < _audioSources.Length; i++) 
				{
					_audioSources [i].Stop ();
				}
			} else if (playingTrackIndex != -1 && musicState == 0) {
				_audioSources [playingTrackIndex].Play ();
			}
			if (playingTrackIndex != -1) {
				_audioSources [playingTrackIndex].volume = Settings.settings.ambient;
			}
			musicState = Settings.settings.ambient;
		}
	}

	void OnApplicationFocus(bool hasFocus)
	{
		OnApplicationPause (!hasFocus);
	}

	/// <summary>
	/// Sources are stopped, not paused, so on resume the current track starts again from the
	/// beginning, and only if ambient is above zero.
	/// </summary>
	void OnApplicationPause (bool pauseStatus) 
	{
		if (pauseStatus) 
		{
			for (int i = 0; i < _audioSources.Length; i++) 
			{
				_audioSources [i].Stop ();
			}
		} 
		else if (playingTrackIndex != -1 && Settings.settings.ambient > 0) 
		{
			_audioSources [playingTrackIndex].Play ();
		}
	}

	public void PlayMusic(string transformName) 
	{
		for (int i = 0; i < _audioSources.Length; i++) {
			if (_audioSources [i].name == transformName) {
				// The matching track is already current, so it keeps playing without a restart.
				if (playingTrackIndex == i)
					return;
				for (int j = 0; j < _audioSources.Length; j++) {
					_audioSources [j].Stop ();
				}
				playingTrackName = transformName;
				playingTrackIndex = i;
				// At zero ambient the track is recorded but left silent, and Update starts it once
				// the setting rises.
				if (Settings.settings.ambient > 0) {
					_audioSources [i].Play();
					_audioSources [i].volume = Settings.settings.ambient;
				}
				return;
			}
		}
		// No matching source: silence everything and mark no track current, remembering the name
		// so that Update asks again only when the scene changes.
		for (int j = 0; j < _audioSources.Length; j++) {
			_audioSources [j].Stop ();
		}
		playingTrackName = transformName;
		playingTrackIndex = -1;
	}
}
