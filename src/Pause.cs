/*
 * Runs the in-game pause window with sound and music toggles, a resume button and an exit-to-map
 * button. Show fades it in over a second, or opens it at once with now, and Update holds
 * Player.player.pause on while it is shown. Resume or a confirmed Exit fade it out, and the pause
 * clears once it has fully faded, just before it deactivates.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : UIElement
{
    public static Pause wnd;
    float t;
    bool show;
    UnityEngine.Events.UnityAction fnc;
    UIElement panel;

    void Start()
    {
        transform.localScale = Vector3.one;
        wnd = this;
        gameObject.SetActive(false);
        InitButton("exit", Exit);
        InitButton("music", MusicOn);
        InitButton("musicoff", MusicOff);
        InitButton("sfxon", SfxOn);
        InitButton("sfxoff", SfxOff);
        InitButton("pause", Resume);
        show = false;
        // Applies the stored settings so the visible buttons match them from the start.
        if (Player.player.sound)
        {
            SfxOn();
        }
        else
        {
            SfxOff();
        }
        if (Player.player.music)
        {
            MusicOn();
        }
        else
        {
            MusicOff();
        }
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Each toggle shows the button for the opposite action: with sound on, sfxoff is the visible
    /// one.
    /// </summary>
    public void SfxOn()
    {
        Player.player.sound = true;
        transform.Find("sfxoff").gameObject.SetActive(true);
        transform.Find("sfxon").gameObject.SetActive(false);
    }
    public void SfxOff()
    {
        Player.player.sound = false;
        transform.Find("sfxon").gameObject.SetActive(true);
        transform.Find("sfxoff").gameObject.SetActive(false);
    }

    public void MusicOn()
    {
        Player.player.music = true;
        transform.Find("music").gameObject.SetActive(false);
        transform.Find("musicoff").gameObject.SetActive(true);
    }

    public void MusicOff()
    {
        Player.player.music = false;
        transform.Find("music").gameObject.SetActive(true);
        transform.Find("musicoff").gameObject.SetActive(false);
    }

    public void Show(UIElement thePanel, UnityEngine.Events.UnityAction listener = null, bool now = false)
    {
        panel = thePanel;
        AudioManager.Sfx("popup");
        fnc = listener;
        gameObject.SetActive(true);
        // With now, t starts at 1 and the first Update sets full alpha; otherwise the window fades
        // in at one unit per second.
        t = now ? 1f : 0;
        show = true;
        gameObject.GetComponent<CanvasGroup>().alpha = 0;
    }

    /// <summary>
    /// Opens a confirmation through the panel passed to Show. Only OK hides the window, runs the
    /// listener given to Show and logs level_quit; cancel leaves it open.
    /// </summary>
    void Exit()
    {
        panel.InitWindow("gui_messagebox", () =>
        {
            MessageBox.wnd.Show("areyousure", "exittomap", "msgboxok", "msgboxcancel", onOk: () =>
            {
                show = false;
                if (fnc != null)
                {
                    fnc();
                }
                Player.player.LogEvent("level_quit", string.Empty, string.Empty);
            });
        }, "Canvas");

    }

    void Resume()
    {
        show = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!show)
        {
            // Fading out: once t reaches 0 the pause is released and the window deactivates, which
            // stops further Updates.
            t -= Time.deltaTime;
            if (t <= 0)
            {
                Player.player.pause = false;
                gameObject.SetActive(false);
            }
        }
        else
        {
            Player.player.pause = true;
            t += Time.deltaTime;
            if (t > 1f)
            {
                t = 1f;
            }
        }
        gameObject.GetComponent<CanvasGroup>().alpha = t;
    }
}
