/*
 * Runs a loading screen that fades out a black overlay and fills a loading bar over time. It then
 * either fades back to black and loads the next scene, or reveals a main menu whose Play button
 * starts that load. Update drives everything from shared fields: progress climbs toward
 * targetProgress, and reaching LOAD_READY_PERCENTAGE switches from the fade-out to either the
 * fade-in or the menu path. ChangeScene resets that state so the same object can run another load,
 * and Start begins one from a scene name left in Player.player. The menu path also reads a remote
 * version string and, when it is newer than the data version, shows an update message first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Serialization;

public class NextScene : MonoBehaviour
{
    /// <summary>
    /// Async load handle kept by LoadingSceneRealProgress; ChangeScene clears it.
    /// </summary>
    AsyncOperation sceneAO = null;
    GameObject loadingbar;
    GameObject loadingbarbg;
    CanvasGroup fader;
    string textKey;
    public string nextScene;
    public string nextMusic = "";
    Vector3 defaultLoadingBarScale;
    float t;
    /// <summary>
    /// Displayed bar progress; it chases targetProgress at 0.5 per second and only reaches
    /// LOAD_READY_PERCENTAGE once the fader has fully cleared and set that target.
    /// </summary>
    float progress;
    float targetProgress;
    bool fadeIn = false;
    bool loading = false;
    bool canChangeScene = false;
    Transform logo;
    Transform tooltip;
    GameObject menu;
    /// <summary>
    /// When set, the ready state shows the main menu instead of loading at once; Start copies it
    /// from Player.player.showMenu and the Play button clears it.
    /// </summary>
    bool showMenuAfterLoading = false;
    bool updateShown = false;
    /// <summary>
    /// False forces the menu branch of Update to reload the player once, even when the profile id
    /// already matches; the new-profile callback clears it so the welcome text is refreshed.
    /// </summary>
    bool updatedProfile = false;
    /// <summary>
    /// Bar fill counts as complete at this value; the bar scale divides by it, so 0.9 shows full
    /// width.
    /// </summary>
    const float LOAD_READY_PERCENTAGE = 0.9f;

    GameObject bg;
    // Use this for initialization
    void Start()
    {
        Player.player.pause = false;
        updateShown = false;
        float deviceAspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
        float resolutionAspect = 4 / 3.0f;
        float scale = resolutionAspect / deviceAspect;
        menu = transform.Find("menu").gameObject;
        menu.SetActive(false);
        bg = transform.Find("bg").gameObject;
        tooltip = transform.Find("tooltip");
        fader = transform.Find("fader").gameObject.GetComponent<CanvasGroup>();
        loadingbar = transform.Find("loadingbar").gameObject;
        loadingbarbg = transform.Find("loadingbarbg").gameObject;
        defaultLoadingBarScale = loadingbar.transform.localScale;
        logo = transform.Find("logo");
        tooltip.gameObject.SetActive(false);
        loadingbar.gameObject.SetActive(false);
        loadingbarbg.gameObject.SetActive(false);
        t = 1.0f;
        fadeIn = false;

        // The fader starts active and Update lowers its alpha while progress is below the ready
        // value, revealing the screen.
        fader.gameObject.SetActive(true);
        // A scene name left in Player.player starts a load as soon as the screen opens; showMenu
        // is taken and cleared so it applies to this load only.
        if (Player.player.nextScene != string.Empty)
        {
            ChangeScene(Player.player.nextScene, Player.player.nextMusic);
            showMenuAfterLoading = Player.player.showMenu;
            Player.player.showMenu = false;
        }
    }

    void StartLoading()
    {
        // The loading flag makes this run once per ChangeScene, since Update calls it on every
        // frame the fader stays opaque. An empty nextScene still sets the flag but loads nothing.
        if (!loading)
        {
            Debug.Log("start loading");
            loading = true;
            if (nextScene.Length > 0)
            {
                SceneManager.LoadScene(nextScene);
            }
        }
    }

    /// <summary>
    /// Returns 1, 0 or -1 as serverVersion is above, equal to or below dataVersion, comparing up to
    /// three dot-separated integer parts; missing minor and patch parts count as 0. Example: "2.1"
    /// against "2.0.5" gives 2001000 against 2000005 and returns 1. Every part must parse as an
    /// integer, as int.Parse throws otherwise.
    /// </summary>
    int CompareVersions(string serverVersion, string dataVersion)
    {
        int serverVer1 = 1, serverVer2 = 0, serverVer3 = 0, dataVer1=1, dataVer2=0, dataVer3=0;
        string[] srvvers = serverVersion.Split('.');
        if (srvvers.Length > 0)
            serverVer1 = int.Parse(srvvers[0]);
        if (srvvers.Length > 1)
            serverVer2 = int.Parse(srvvers[1]);
        if (srvvers.Length > 2)
            serverVer3 = int.Parse(srvvers[2]);
        string[] datavers = dataVersion.Split('.');
        if (datavers.Length > 0)
            dataVer1 = int.Parse(datavers[0]);
        if (datavers.Length > 1)
            dataVer2 = int.Parse(datavers[1]);
        if (datavers.Length > 2)
            dataVer3 = int.Parse(datavers[2]);

        // Weights are 1000000/1000/1, so minor and patch parts up to 999 keep to their own place.
        int serverNumber = serverVer1 * 1000000 + serverVer2*1000 + serverVer3;
        int dataNumber = dataVer1 * 1000000 + dataVer2 * 1000 + dataVer3;
        if (serverNumber == dataNumber)
            return 0;
        return serverNumber > dataNumber ? 1 : -1;
    }
    void Update()
    {
        // While the menu shows, reload the player whenever the settings profile differs or a
        // reload was requested, then refresh the welcome line with the loaded name.
        if (menu.activeSelf)
        {
            if (Settings.settings.profile != Player.player.id || !updatedProfile)
            {
                updatedProfile = true;
                Player.player.id = Settings.settings.profile;
                Player.player.Load();
                menu.transform.Find("profiles/text").GetComponent<Text>().text = LocalizedString.Localize("welcome") + " " + Player.player.playername;

            }
        }
        // With loading ready and no profile chosen yet (-1), the profile window is opened. Its
        // callback makes profile 0 from the entered name and avatar, saves settings and player,
        // and clears updatedProfile so the menu branch reloads it.
        if (progress >= LOAD_READY_PERCENTAGE && !Profile.wnd.gameObject.activeSelf && Settings.settings.profile == -1)
        {
            Profile.wnd.Show(false, (string playerName, int avatar) =>
            {
                updatedProfile = false;
                Settings.settings.profile = 0;
                Player.player.id = 0;
                Player.player.playername = playerName;
                Player.player.avatar = avatar;
                Settings.settings.Save();
                Player.player.Save();
            });
        }
        if (progress >= LOAD_READY_PERCENTAGE)
        {
            // Direct path: fade the overlay back in at one unit per second and load once it is
            // fully opaque; canChangeScene marks that moment for LoadingSceneRealProgress.
            if (!showMenuAfterLoading)
            {
                fader.alpha += Time.deltaTime;
                if (fader.alpha >= 1)
                {
                    fader.alpha = 1;
                    canChangeScene = true;
                    StartLoading();
                }
            }
            else
            {
                CanvasGroup menuGroup = menu.GetComponent<CanvasGroup>();

                // Runs on the frame the menu first appears, because the menu is activated at the
                // end of this block; later frames only fade the menu in.
                if (!menu.activeSelf)
                {
                    // A non-empty remote value replaces the stored one; otherwise the last stored
                    // value is compared.
                    string remoteVer = RemoteSettings.GetString("version");
                    if (remoteVer.Length > 0)
                    {
                        Player.player.remoteVersion = remoteVer;
                    }

                    // Shows the update message once, and only when a message box exists, nothing
                    // is paused and the remote version is newer than Data.settings.version.
                    if (!updateShown && MessageBox.wnd != null && !Player.player.pause && Player.player.remoteVersion.Length>0 && CompareVersions(Player.player.remoteVersion, Data.settings.version._value) > 0)
                    {
                        updateShown = true;
                        Debug.Log(" NEW VERSION AVAILABLE");
                        Debug.Log("Remote version " + Player.player.remoteVersion);
                        Debug.Log("Data version " + Data.settings.version._value);
                        // Clears the overlay so the message is visible. The pause freezes the bar
                        // and keeps LoadingSceneRealProgress from activating a scene; both dialog
                        // buttons lift it and load nextScene without waiting for Play.
                        fader.GetComponent<CanvasGroup>().alpha = 0;
                        Player.player.pause = true;
                        Player.player.needUpdate = true;
                        Player.player.Save();
                        MessageBox.wnd.Show("wrongversionheader", "wrongversion", "wrongversionbtn", string.Empty, onOk :()=>
                        {
                            updateShown = true;
                            Player.player.pause = false;
                            StartLoading();
                        }, onCancel: () =>
                        {
                            updateShown = true;
                            Player.player.pause = false;
                            StartLoading();
                        });
                    }
                    // The menu is activated at zero alpha and faded in on later frames; the bar,
                    // its background and the tooltip are hidden behind it.
                    menuGroup.alpha = 0;
                    loadingbar.SetActive(false);
                    loadingbarbg.SetActive(false);
                    tooltip.gameObject.SetActive(false);
                    menu.gameObject.SetActive(true);
                    Button playbutton = menu.transform.Find("play").GetComponent<Button>();
                    // Old handlers are removed first so a repeated menu setup leaves a single Play
                    // handler.
                    playbutton.onClick.RemoveAllListeners();
                    playbutton.onClick.AddListener(() =>
                    {
                        AudioManager.Sfx("btn");
                        // Disabled at once so a second click cannot start another difficulty
                        // prompt or load.
                        playbutton.interactable=false;
                        // With mode 0 the Difficulty window is shown first, offering
                        // QuestMode.relaxed, and its callback stores the chosen mode before
                        // clearing the flag. Clearing showMenuAfterLoading sends the next Update
                        // into the fade-in branch, which loads nextScene once the overlay is
                        // opaque.
                        if (Player.player.mode == 0)
                        {
                            Difficulty.wnd.Show((int mode) =>
                            {
                                Player.player.mode = mode;
                                showMenuAfterLoading = false;
                            }, QuestMode.relaxed);

                        }
                        else
                        {
                            showMenuAfterLoading = false;
                        }
                    });

                    Button opts = menu.transform.Find("options").GetComponent<Button>();
                    opts.onClick.AddListener(() =>
                    {
                        AudioManager.Sfx("btn");
                        OptionsPC.wnd.Show();
                    });

                    Button quit = menu.transform.Find("quit").GetComponent<Button>();
                    quit.onClick.AddListener(() =>
                    {
                        // Quits only after the player confirms in the message box; cancel does
                        // nothing.
                        MessageBox.wnd.Show("quitheader", "quittext", "msgboxyes", "msgboxno",onOk: () =>
                        {
                            Application.Quit();
                        }, onCancel: null);
                    });
                    Button profiles = menu.transform.Find("profiles").GetComponent<Button>();
                    profiles.onClick.AddListener(() =>
                    {
                        AudioManager.Sfx("btn");
                        Profiles.wnd.Show();
                    });

                }
                else
                {
                    menuGroup.alpha = menuGroup.alpha + Time.deltaTime;
                }
            }
        }
        else
        {
            // Fade-out phase: the overlay clears at one unit per second, and targetProgress rises
            // to the ready value only once it is transparent, so the bar starts filling after the
            // fade.
            fader.alpha -= Time.deltaTime;
            if (fader.alpha <= 0f)
            {
                fader.alpha = 0;
                targetProgress = LOAD_READY_PERCENTAGE;
            }
        }

        // Progress advances at 0.5 per second toward targetProgress and stops while paused, so
        // going from 0 to 0.9 takes 1.8 seconds. The two clamps keep it from passing the target or
        // 1.
        if (progress < targetProgress && !Player.player.pause)
        {
            progress += Time.deltaTime * 0.5f;
            if (progress > 1)
            {
                progress = 1;
            }
            if (progress > targetProgress)
            {
                progress = targetProgress;
            }
        }

        // Scales the bar against its original width: progress 0.45 gives half width and 0.9 full
        // width. The two-argument Vector3 sets z to 0.
        loadingbar.transform.localScale = new Vector3(defaultLoadingBarScale.x * progress / LOAD_READY_PERCENTAGE, defaultLoadingBarScale.y);
        // The bar is shown only outside the menu, and only when there is a scene to load.
        if (!menu.activeSelf)
        {
            if (nextScene.Length > 0)
            {
                loadingbar.SetActive(true);
                loadingbarbg.SetActive(true);
                loadingbar.gameObject.SetActive(true);
                loadingbarbg.gameObject.SetActive(true);
            }
            else
            {
                loadingbar.SetActive(false);
                loadingbarbg.SetActive(false);

            }
        }
        // Keeps the tooltip hidden on every frame, whatever ChangeText has written into it.
        tooltip.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the tooltip text from a localization key, or from a random key tip1 to tip10 when the
    /// key is empty (Random.Range excludes its int maximum). It then shows only the logo child
    /// named after the current language. A repeated key returns early and skips both steps.
    /// </summary>
    public void ChangeText(string info)
    {
        if (textKey == info)
        {
            return;
        }
        textKey = info;
        Text tooltipText = transform.Find("tooltip/text").GetComponent<Text>();
        if (info == string.Empty)
        {
            tooltipText.text = LocalizedString.Localize("tip" + Random.Range(1, 11));
        }
        else
        {
            tooltipText.text = LocalizedString.Localize(info);
        }
        foreach (Transform child in logo)
        {
            if (child.name != Settings.settings.lang)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Resets all loading state so Update starts again from the fade-out phase toward sceneName;
    /// the bar collapses to zero width and waits for the overlay to clear.
    /// </summary>
    public void ChangeScene(string sceneName, string music = "",string info = "")
    {
        // Music changes only for a non-empty track that differs from the current one, so repeated
        // calls with the same track do not call PlayMusic again.
        if (music.Length > 0 && nextMusic != music)
        {
            nextMusic = music;
            MusicManager mm = FindObjectOfType<MusicManager>();
            if (mm != null && nextMusic.Length>0)
            {
                mm.PlayMusic(nextMusic);
            }
        }

        ChangeText(info);
        nextScene = sceneName;
        t = 1f;
        fadeIn = false;
        sceneAO = null;
        loading = false;
        canChangeScene = false;
        progress = 0;
        targetProgress = 0;
        loadingbar.transform.localScale = new Vector3(0, 1);
    }

    /// <summary>
    /// Loads sceneName asynchronously with activation held back; Unity reports progress up to 0.9
    /// while activation is blocked. Activation is allowed once that point is reached, the overlay
    /// is fully opaque (canChangeScene) and nothing is paused. targetProgress follows the real
    /// progress each frame, so the bar tracks it.
    /// </summary>
    IEnumerator LoadingSceneRealProgress(string sceneName)
    {
        yield return new WaitForSeconds(0.1f);
        sceneAO = SceneManager.LoadSceneAsync(sceneName);
        sceneAO.allowSceneActivation = false;
        while (!sceneAO.isDone)
        {
            if (sceneAO.progress >= LOAD_READY_PERCENTAGE && canChangeScene && !Player.player.pause)
            {
                sceneAO.allowSceneActivation = true;
            }
            targetProgress = sceneAO.progress;
            yield return null;
        }
    }
}
