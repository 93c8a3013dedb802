/*
 * Runs a tabbed options window that slides down from above the screen on Show and slides away
 * below it after OK. Start caches up to three tab templates and hides them. ActivateTab builds a
 * live copy of a template on first use and afterwards only toggles copies, wiring the sound tab's
 * buttons to Player.player settings when that copy is created. Update drives the slide from a
 * single t value and keeps the game paused while the window is active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Options : UIElement
{
    public static Options wnd;
    Vector3 defaultPosition;
    Vector3 centerPosition;
    Vector3 topPosition;
    float t;
    bool close;
    /// <summary>
    /// Live tab copies by index, each cloned from the matching template in tabs.
    /// </summary>
    GameObject[] list;
    GameObject[] btnspushed;
    GameObject[] btns;
    /// <summary>
    /// Hidden tab templates tab1 to tab3; a missing child leaves its slot null.
    /// </summary>
    GameObject[] tabs;
    UIElement panel = null;
    UnityEngine.Events.UnityAction fnc = null;
    // Use this for initialization
    void Start()
    {
        FitUI(1.0f);
        tabs = new GameObject[3];
        list = new GameObject[3];
        btnspushed = new GameObject[3];
        btns = new GameObject[3];
        defaultPosition = transform.position;
        centerPosition = transform.position;
        // One screen height above the resting position, where the slide starts.
        topPosition = defaultPosition;
        topPosition.y += Camera.main.pixelHeight;
        wnd = this;
        wnd.gameObject.SetActive(false);
        for (int i = 0; i < 3; i++)
        {
            Transform itab = transform.Find("tab" + (i + 1));
            if (itab != null)
            {
                tabs[i] = itab.gameObject;
                tabs[i].SetActive(false);
            }
        }
        InitButton("optionsclose", OK);
        // The first child is a button that also closes the window.
        transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() =>
        {
            OK();
        });

        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Replaces any existing copy of tab id with a fresh clone of its template, placed and scaled
    /// like the template.
    /// </summary>
    void CreateTab(int id)
    {
        if (list[id] != null)
        {
            Destroy(list[id]);
        }
        list[id] = Instantiate(tabs[id]);
        list[id].transform.SetParent(transform);
        list[id].SetActive(true);
        list[id].transform.position = tabs[id].transform.position;
        list[id].transform.localScale = tabs[id].transform.localScale;
    }

    /// <summary>
    /// Hides every copy and shows tab id, building it on first use. Only tab 0 gets its buttons
    /// wired, and since a copy is built here only once, it is wired once.
    /// </summary>
    void ActivateTab(int id)
    {
        for (int i = 0; i < 3; i++)
        {
            if (list[i] != null)
            {
                list[i].SetActive(false);
            }
        }
        if (list[id] != null)
        {
            list[id].SetActive(true);
        }
        else
        {
            CreateTab(id);
            if (id == 0)
            {
                InitTab1(list[id]);
            }
        }
    }

    void Sound()
    {
        ActivateTab(0);
    }

    void FBTab()
    {
    }

    void Support()
    {
    }

    /// <summary>
    /// Positions are rebuilt from centerPosition on each call, so a changed screen height moves the
    /// start point. t = 0 puts the window at topPosition, from where Update slides it down over
    /// half a second.
    /// </summary>
    public void Show(UIElement thePanel,UnityEngine.Events.UnityAction theFnc = null, int tab=0)
    {
        panel = thePanel;
        AudioManager.Sfx("popup");
        defaultPosition = centerPosition;
        topPosition = centerPosition;
        topPosition.y += Camera.main.pixelHeight;
        t = 0;
        close = false;
        ActivateTab(tab);
        fnc = theFnc;
        transform.position = topPosition;
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Each setting has an on and an off button, and only the one that would change the setting is
    /// shown: with music enabled, musicoff shows. The notification pair follows nonotifications
    /// directly: noton shows while it is true, and pressing noton sets it to false.
    /// </summary>
    void InitTab1(GameObject tab1)
    {
        GameObject musicon = tab1.transform.Find("musicon").gameObject;
        GameObject musicoff = tab1.transform.Find("musicoff").gameObject;
        GameObject sfxon = tab1.transform.Find("sfxon").gameObject;
        GameObject sfxoff = tab1.transform.Find("sfxoff").gameObject;
        GameObject noton = tab1.transform.Find("noton").gameObject;
        GameObject notoff = tab1.transform.Find("notoff").gameObject;

        musicon.SetActive(!Player.player.music);
        musicoff.SetActive(Player.player.music);
        sfxon.SetActive(!Player.player.sound);
        sfxoff.SetActive(Player.player.sound);
        noton.SetActive(Player.player.nonotifications);
        notoff.SetActive(!Player.player.nonotifications);
        musicon.GetComponent<Button>().onClick.AddListener(() =>
        {
            Player.player.music = true;
            musicon.SetActive(!Player.player.music);
            musicoff.SetActive(Player.player.music);
        });
        musicoff.GetComponent<Button>().onClick.AddListener(() =>
        {
            Player.player.music = false;
            musicon.SetActive(!Player.player.music);
            musicoff.SetActive(Player.player.music);
        });

        sfxon.GetComponent<Button>().onClick.AddListener(() =>
        {
            Player.player.sound = true;
            sfxon.SetActive(!Player.player.sound);
            sfxoff.SetActive(Player.player.sound);
        });
        sfxoff.GetComponent<Button>().onClick.AddListener(() =>
        {
            Player.player.sound = false;
            sfxon.SetActive(!Player.player.sound);
            sfxoff.SetActive(Player.player.sound);
        });

        noton.GetComponent<Button>().onClick.AddListener(() =>
        {
            Player.player.nonotifications = false;
            noton.SetActive(Player.player.nonotifications);
            notoff.SetActive(!Player.player.nonotifications);
        });
        notoff.GetComponent<Button>().onClick.AddListener(() =>
        {
            Player.player.nonotifications = true;
            noton.SetActive(Player.player.nonotifications);
            notoff.SetActive(!Player.player.nonotifications);
        });
    }

    /// <summary>
    /// Only flags the close; Update carries out the slide and hides the window.
    /// </summary>
    void OK()
    {
        close = true;

    }

    // Update is called once per frame
    void Update()
    {
        // Re-set on every frame while the window is active, and cleared only when the slide-out
        // ends.
        Player.player.pause = true;
        // t rises at 2 per second and is clamped at 1 while open. After OK it runs on, carrying
        // the window past its rest point downward; at t = 3 it is two screen heights below centre,
        // one second after closing from t = 1.
        t += Time.deltaTime*2;
        if (t > 1.0f && !close)
        {
            t = 1.0f;
        }
        transform.position = (defaultPosition - topPosition) * t + topPosition;
        if (t >= 3.0f)
        {
            gameObject.SetActive(false);
            Player.player.pause = false;
        }
    }
}
