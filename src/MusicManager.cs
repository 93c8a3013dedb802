/*
 * Keeps one music player alive across scene loads and plays at most one child AudioSource at a
 * time, picked by GameObject name. Awake makes the first instance the shared manager and destroys
 * later copies. Update watches Settings.settings.music. When the value changes, it stops every
 * source at zero, restarts the current track on coming back from zero, and applies the value as
 * the volume. Losing focus or pausing stops all sources, and returning restarts the current track
 * if music is above zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour
{
    public static MusicManager manager;

    private AudioSource[] _audioSources;
    public string playingTrackName = "Nothing";
    /// <summary>
    /// A value of -1 means no track has been chosen, and it is checked before any indexing into
    /// _audioSources.
    /// </summary>
    public int playingTrackIndex = -1;

    public string lastTrackName = "Nothing";
    public float playingTrackVolume;
    public int lastTrackIndex;
    public float lastTrackVolume;
    public bool isPlaying;
    public bool musicInit;
    public float musicState;

    void Awake()
    {
        if (manager == null)
        {
            DontDestroyOnLoad(transform.gameObject);
            manager = this;

            _audioSources = GetComponentsInChildren<AudioSource>();


        }
        else if (manager != this)
        {
            // Only the first instance survives, so a copy placed in a later scene removes itself.
            Destroy(gameObject);
        }

        playingTrackIndex = -1;
        musicInit = false;
    }

    void Update()
    {
        if (musicInit == false)
        {
            musicInit = true;
            // The first frame takes a snapshot of the setting, so no change is seen at startup.
            musicState = Settings.settings.music;
        }

        if (musicState != Settings.settings.music)
        {
            if (Settings.settings.music == 0)
            {
                for (int i = 0; i < _audioSources.Length; i++)
                {
                    _audioSources[i].Stop();
                }
            }
            else
            {
                // A restart is needed only when the old value was zero, because the track was
                // stopped then. Otherwise it is still playing and only its volume changes.
                if (playingTrackIndex != -1 && musicState == 0)
                    _audioSources[playingTrackIndex].Play();
            }

            if (playingTrackIndex != -1)
                _audioSources[playingTrackIndex].volume = Settings.settings.music;
            musicState = Settings.settings.music;
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        // Losing focus is handled the same as pausing, and regaining focus the same as resuming.
        OnApplicationPause(!hasFocus);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            for (int i = 0; i < _audioSources.Length; i++)
            {
                _audioSources[i].Stop();
            }
        }
        else
        {
            if (playingTrackIndex != -1)
            {
                if (Settings.settings.music > 0) _audioSources[playingTrackIndex].Play();
            }
        }

    }

    public void PlayMusic(string transformName)
    {
        for (int i = 0; i < _audioSources.Length; i++)
        {
            // Asking for the track already playing does nothing, so it does not restart. An
            // unknown name leaves everything unchanged.
            if (_audioSources[i].name == transformName && playingTrackIndex != i)
            {
                for (int j = 0; j < _audioSources.Length; j++)
                {
                    _audioSources[j].Stop();
                }

                playingTrackIndex = i;
                _audioSources[i].Play();

                // The track starts even when the setting is zero, but its volume is then zero.
                _audioSources[playingTrackIndex].volume = Settings.settings.music;
                break;
            }
        }
    }
}
