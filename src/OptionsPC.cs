/*
 * Runs the desktop options window. Show opens it paused, with volume sliders, toggles and buttons
 * loaded from Settings.settings; Update grows and fades it in; OK saves the toggles and lets it
 * shrink and fade out. While it is open, Update copies the three slider values into
 * Settings.settings on every frame, so volume changes apply at once, but Save is called only from
 * OK.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsPC : UIElement
{
    public static OptionsPC wnd;
    float t;
    bool close;
    /// <summary>
    /// Scale at full open: Update multiplies t by this, giving 1.04 at t = 0.8 and 1.3 at t = 1.
    /// </summary>
    float maxScale = 1.3f;
    void Start()
    {
        wnd = this;
        gameObject.SetActive(false);

        transform.Find("close").GetComponent<Button>().onClick.AddListener(OK);
        // Applies the cursor as soon as the toggle changes; a null texture restores the system
        // cursor.
        transform.Find("customcursor").GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
        {
            AudioManager.Sfx("btn");
            Cursor.SetCursor(isOn ? Settings.settings.cursor : null, Vector2.zero, CursorMode.Auto);
        });
        transform.Find("ok").GetComponent<Button>().onClick.AddListener(OK);
        if (callback != null)
        {
            callback();
        }
    }

    public void Show()
    {
        gameObject.SetActive(true);
        close = false;
        // t runs from 0.8 (invisible) to 1 (opaque); the alpha formula maps 0.8 to 0 and 0.9 to
        // 0.5.
        t = 0.8f;
        Player.player.pause = true;
        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / 0.2f;
        transform.localScale = new Vector2(t, t);
        if (transform.Find("mainmenu") != null)
        {
            // The listeners are replaced on every Show, so each button keeps one handler.
            transform.Find("mainmenu").GetComponent<Button>().onClick.RemoveAllListeners();
            transform.Find("mainmenu").GetComponent<Button>().onClick.AddListener(() =>
            {
                AudioManager.Sfx("btn");
                // NextScene.Start copies this flag into showMenuAfterLoading, which makes that
                // loading screen stop at its main menu.
                Player.player.showMenu = true;
                Loading.wnd.ChangeScene("map","track1");
            });
        }
        if (transform.Find("difficulty") != null)
        {
            transform.Find("difficulty").GetComponent<Button>().onClick.RemoveAllListeners();
            transform.Find("difficulty").GetComponent<Button>().onClick.AddListener(() =>
            {
                AudioManager.Sfx("btn");
                // Opens the difficulty picker on the current mode and stores the pick.
                Difficulty.wnd.Show((int mode) =>
                {
                    Player.player.mode = mode;
                },Player.player.mode);
            });
        }
        if (Settings.settings != null)
        {
            transform.Find("soundvolume").GetComponent<Slider>().value = Settings.settings.sound;
            transform.Find("musicvolume").GetComponent<Slider>().value = Settings.settings.music;
            transform.Find("ambientvolume").GetComponent<Slider>().value = Settings.settings.ambient;
            transform.Find("fullscreen").GetComponent<Toggle>().isOn = Settings.settings.fullscreen;
            // Setting isOn runs the toggle's existing listeners when the value changes, so the
            // customcursor listener from Start applies the stored cursor here.
            transform.Find("customcursor").GetComponent<Toggle>().isOn = Settings.settings.customcursor;
            transform.Find("fullscreen").GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
            transform.Find("fullscreen").GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
            {
                AudioManager.Sfx("btn");
                Settings.SetFullScreenMode(isOn);
            });
        }
    }

    /// <summary>
    /// Only the two toggles are copied here; Update has already copied the slider values, so Save
    /// stores all of them.
    /// </summary>
    void OK()
    {
        AudioManager.Sfx("btn");
        close = true;
        if (Settings.settings != null)
        {
            Settings.settings.fullscreen = transform.Find("fullscreen").GetComponent<Toggle>().isOn;
            Settings.settings.customcursor = transform.Find("customcursor").GetComponent<Toggle>().isOn;
            Settings.settings.Save();
        }
        Player.player.pause = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (Settings.settings != null)
        {
            Settings.settings.sound = transform.Find("soundvolume").GetComponent<Slider>().value;
            Settings.settings.music = transform.Find("musicvolume").GetComponent<Slider>().value;
            Settings.settings.ambient = transform.Find("ambientvolume").GetComponent<Slider>().value;
        }
        // While open, t climbs to 1 at one unit per second, a 0.2-second fade-in. While closing,
        // it falls back to 0.8, where the window deactivates.
        if (!close)
        {
            t += Time.deltaTime;
            if (t > 1.0f)
            {
                t = 1.0f;
            }
        }

        else
        {
            t -= Time.deltaTime;
            if (t < 0.8f)
            {
                t = 0.8f;
                 gameObject.SetActive(false);
            }

        }
        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / 0.2f;
        transform.localScale = new Vector2(t*maxScale, t*maxScale);
    }
}
