/*
 * Persistent, single-instance sound effect player. Sfx forwards a name to Play, which restarts the
 * child AudioSource of that name at the current sound volume. Sfx calls made before any instance
 * exists are ignored.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour 
{
	public static AudioManager manager = null;
	private AudioSource[] _audioSources;

	public static void Sfx(string sfx) 
	{
		if (manager == null)
			return;
		manager.Play (sfx);
	}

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
	}

	public void Play (string transformName) 
	{
		// Only the first source with that name is restarted, and an unknown name does nothing.
		for (int i = 0; i < _audioSources.Length; i++) {
			if (_audioSources [i].name == transformName) {
				_audioSources [i].Stop ();
				_audioSources [i].volume = Settings.settings.sound;
				_audioSources [i].Play ();
				break;
			}
		}
	}
}
