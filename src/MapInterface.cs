/*
 * Drives the map screen's heads-up display. Start finds every child widget by path, hides the
 * templates and panels, wires the buttons and draws the first values. After that, each Update
 * polls Player.player: energy, level, avatar and funds are redrawn only when they differ from
 * cached prev* values, and the quest list is rebuilt only when the set of active quests or the
 * level changes. Visibility is driven by the show flag, which fades all CanvasGroups in
 * opacityList together. Other windows are opened through InitWindow, and their follow-up work runs
 * in callbacks. The static wnd reference is set in Awake, before any Start runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class MapInterface : UIElement {
    /// <summary>
    /// Set in Awake to the most recently awakened instance.
    /// </summary>
    public static MapInterface wnd;
    /// <summary>
    /// Receives character sprites while the quest list is rebuilt, and receives location and banish
    /// requests; ShowLocationC skips the call when this is unassigned.
    /// </summary>
    public Map map;
    GameObject energyBar;
    GameObject expBar;
    GameObject questUp;
    GameObject questDown;
    GameObject eventsUp;
    GameObject eventsDown;
    /// <summary>
    /// Captured once in Start; the bars are rescaled in x from these and keep their y.
    /// </summary>
    Vector3 defEnergyBarScale;
    Vector3 defExpBarScale;
    Text time;
    Text energy;
    /// <summary>
    /// The prev* fields hold the last values drawn; each Update* method returns early while they
    /// still match Player.player, so labels and bars are rewritten only on change.
    /// </summary>
    int prevEnergy;
    int prevLvl;
    int prevExp;
    int prevGold;
    int prevCrystals;
    int prevAvatar;
    long prevTime;
    string prevName;
    /// <summary>
    /// Quest uid that ShowLocationC passes to map.ShowLocation; it is set by a quest row click, by
    /// Update's automatic quest talk, or by ShowLocation with a non-empty argument.
    /// </summary>
    string showLocation;
    GameObject letters;
    GameObject newtask;
    UnityAction letterCloseFnc;
    /// <summary>
    /// CanvasGroups faded together by Update: seven are added at the top of Start, then diary and
    /// settings further down.
    /// </summary>
    List<CanvasGroup> opacityList;
    /// <summary>
    /// Six setting buttons in a fixed order that UpdateOptions relies on: indexes 0 to 3 are music
    /// on, music off, sound on and sound off.
    /// </summary>
    List<GameObject> options;
    Vector3 defOptionsPos;
    /// <summary>
    /// Layout position of each option button, recorded in Start before UpdateOptions first moves
    /// them; defOptionsPos is the settings button they slide out from.
    /// </summary>
    List<Vector3> optionsPos;
    public bool showOptions;
    /// <summary>
    /// Slide progress of the option buttons, from 0 (collapsed) to 1 (open); opacity uses the same
    /// 0..1 range for the whole HUD.
    /// </summary>
    float optionsT;
    float opacity;
    GameObject list; // 'content' container
    GameObject content; // container, whrere slots will be placed
    GameObject slot; // prefab for lest slot
    GameObject eventslist; // 'content' container
    GameObject eventscontent; // container, whrere slots will be placed
    GameObject eventsslot; // prefab for lest slot
    /// <summary>
    /// Quest uids the list was last built from, compared each frame against
    /// Player.player.activeQuests to decide whether to rebuild.
    /// </summary>
    List<string> activeQuests;
    List<UIEvent> activeEvents;
    /// <summary>
    /// Countdown in seconds; it is restarted at 0.5 while the mouse is held with options open, and
    /// closes the options when it runs out.
    /// </summary>
    float autoCloseOptions;
    float updateEventsTimer;
    GameObject collection;
    GameObject blocker;
    Button googleplay;
    Button gamecenter;
    Button gamecentergrey;
    GameObject notify_ach;
    GameObject notify_guild;
    Transform charactersIcons;
    /// <summary>
    /// When false, Update fades the HUD out. Update sets it back to true whenever the player is
    /// unpaused, has an active quest and has an avatar above 0.
    /// </summary>
    public bool show { set; get; }
    /// <summary>
    /// Waits the given scaled time, then invokes the callback; like any coroutine, it stops if this
    /// object is disabled or destroyed first.
    /// </summary>
    IEnumerator waitThenCallback (float time, UnityAction callback)
    {
        yield return new WaitForSeconds (time);
        callback.Invoke ();
    }

    void Awake ()
    {
        // Assigned in Awake so that other objects can reach MapInterface.wnd from their own Start.
        wnd = this;
    }
    // use for initialization
    void Start ()
    {
        // Cleared each time the map starts; clicking a quest row sets it again.
        Player.player.prefferedQuest = string.Empty;
        autoCloseOptions = 0;
        // find local variables 
        charactersIcons = transform.Find ("characters");
        // Holds template character images, kept hidden; UpdateQuests looks up sprites by
        // quest.avatar and clones them into the list.
        charactersIcons.gameObject.SetActive (false);
        updateEventsTimer = 1.0f;
        activeQuests = new List<string> ();
        activeEvents = new List<UIEvent> ();

        questUp = transform.Find ("quests/arrowup").gameObject;
        questUp.SetActive (false);
        questDown = transform.Find ("quests/arrowdown").gameObject;
        questDown.SetActive (false);
        list = transform.Find ("quests/list").gameObject;
        newtask = transform.Find ("quests/newtask").gameObject;
        newtask.SetActive (false);
        content = list.transform.Find ("viewport/content").gameObject;
        slot = list.transform.Find ("viewport/slot").gameObject;
        // Hidden template whose localScale is copied onto every quest row.
        slot.SetActive (false);

        activeEvents = new List<UIEvent> ();
        eventsUp = transform.Find ("events/arrowup").gameObject;
        eventsUp.SetActive (false);
        eventsDown = transform.Find ("events/arrowdown").gameObject;
        eventsDown.SetActive (false);
        eventslist = transform.Find ("events/list").gameObject;
        eventscontent = eventslist.transform.Find ("viewport/content").gameObject;
        eventsslot = eventslist.transform.Find ("viewport/slot").gameObject;
        eventsslot.SetActive (false);
        opacity = 0;
        show = true;
        // make list of all elements of window
        opacityList = new List<CanvasGroup> ();
        opacityList.Add (transform.Find ("rightbottom").GetComponent<CanvasGroup> ());
        opacityList.Add (transform.Find ("leftbottom").GetComponent<CanvasGroup> ());
        opacityList.Add (transform.Find ("funds").GetComponent<CanvasGroup> ());
        opacityList.Add (transform.Find ("energy").GetComponent<CanvasGroup> ());
        opacityList.Add (transform.Find ("quests").GetComponent<CanvasGroup> ());
        opacityList.Add (transform.Find ("events").GetComponent<CanvasGroup> ());
        opacityList.Add (transform.Find ("avatar").GetComponent<CanvasGroup> ());
        // Any tutorial stage before bca1 is reset to none; closing a letter then advances it with
        // TutorialStep(2).
        if (Player.player.tutorial < Tutorial.bca1) {
            Player.player.tutorial = Tutorial.none;
        }
        blocker = transform.Find ("blocker").gameObject;
        blocker.gameObject.SetActive (false);
        letters = transform.Find ("letters").gameObject;
        letters.SetActive (false);
        // create options button moving stuff
        options = new List<GameObject> ();
        options.Add (transform.Find ("energy/musicon").gameObject);
        options.Add (transform.Find ("energy/musicoff").gameObject);
        options.Add (transform.Find ("energy/soundon").gameObject);
        options.Add (transform.Find ("energy/soundoff").gameObject);
        options.Add (transform.Find ("energy/fb").gameObject);
        options.Add (transform.Find ("energy/fbconnected").gameObject);
        optionsPos = new List<Vector3> ();
        // Positions must be read here, before UpdateOptions collapses the buttons onto the
        // settings button.
        foreach (GameObject g in options) {
            optionsPos.Add (g.transform.position);
        }
        defOptionsPos = transform.Find ("energy/settings").position;
        // With showOptions false, optionsT clamps to 0, so this first call parks every option
        // button at the settings button and deactivates it.
        UpdateOptions ();
        transform.Find ("leftbottom/shop").GetComponent<Button> ().onClick.AddListener (OpenShop);
        transform.Find ("leftbottom/inv").GetComponent<Button> ().onClick.AddListener (OpenInventory);
        transform.Find ("funds/add_crystal").GetComponent<Button> ().onClick.AddListener (AddCrystals);
        transform.Find ("funds/add_gold").GetComponent<Button> ().onClick.AddListener (AddCoins);
        googleplay = transform.Find ("energy/googleplay").GetComponent<Button> ();
        gamecenter = transform.Find ("energy/gamecenter").GetComponent<Button> ();
        gamecentergrey = transform.Find ("energy/gamecentergrey").GetComponent<Button> ();
        gamecenter.gameObject.SetActive (false);
        gamecentergrey.gameObject.SetActive (false);
        googleplay.gameObject.SetActive (false);
        transform.Find ("energy/settings").GetComponent<Button> ().onClick.AddListener (ShowOptions);
        transform.Find ("energy/soundon").GetComponent<Button> ().onClick.AddListener (SoundOn);
        transform.Find ("energy/soundoff").GetComponent<Button> ().onClick.AddListener (SoundOff);
        transform.Find ("energy/musicon").GetComponent<Button> ().onClick.AddListener (MusicOn);
        transform.Find ("energy/musicoff").GetComponent<Button> ().onClick.AddListener (MusicOff);
        transform.Find ("energy/fb").GetComponent<Button> ().onClick.AddListener (FacebookConnect);
        transform.Find ("energy/fbconnected").GetComponent<Button> ().onClick.AddListener (FacebookDisconnect);
        // init some start values
        energyBar = transform.Find ("energy/energybar").gameObject;
        defEnergyBarScale = energyBar.transform.localScale;
        expBar = transform.Find ("avatar/avatar_bar").gameObject;
        defExpBarScale = expBar.transform.localScale;
        energy = transform.Find ("energy/energytext").gameObject.GetComponent<Text> ();
        time = transform.Find ("energy/time").gameObject.GetComponent<Text> ();
        // -1 makes the first UpdateAvatar see a change for any avatar id of 0 or more.
        prevAvatar = -1;
        // Fills the HUD once before the first Update; the prev* fields hold the drawn values
        // afterwards.
        UpdateGoldCrystalsCount ();
        UpdateLvlLabel ();
        UpdateEnergy ();
        UpdateAvatar ();

        // setup left/right button panels
        collection = transform.Find ("rightbottom/collections").gameObject;
        collection.SetActive (false);
        transform.Find ("rightbottom/collection").GetComponent<Button> ().onClick.AddListener (() => {
        });
        transform.Find ("rightbottom/potion").GetComponent<Button> ().onClick.AddListener (() => {
        });
        transform.Find ("rightbottom/ach").GetComponent<Button> ().onClick.AddListener (() => {
        });
        notify_ach = transform.Find ("rightbottom/notify_ach").gameObject;
        notify_ach.SetActive (false);
        notify_guild = transform.Find ("rightbottom/notify_guild").gameObject;
        notify_guild.SetActive (false);
        // Clears the guild flag, which Update mirrors into notify_guild on the next frame; below
        // level 3 a message box explains the requirement.
        transform.Find ("rightbottom/guild").GetComponent<Button> ().onClick.AddListener (() => {
            Player.player.notify_guilds = false;
            if (Player.player.lvl < 3) {
                InitWindow ("gui_messagebox", () => {
                    MessageBox.wnd.Show ("guildsheader", "guildneedlvl", "msgboxok");
                }, "Canvas");
            } else {
            }
        });
        transform.Find ("leftbottom/diary").GetComponent<Button> ().onClick.AddListener (() => {
            ShowDiary ();
        });
        opacityList.Add (transform.Find ("diary").GetComponent<CanvasGroup> ());

        transform.Find ("diary").GetComponent<Button> ().onClick.AddListener (() => {
            ShowDiary ();
        });
        opacityList.Add (transform.Find ("settings").GetComponent<CanvasGroup> ());
        transform.Find ("settings").GetComponent<Button> ().onClick.AddListener (() => {
            OptionsPC.wnd.Show ();
        });

        transform.Find ("avatar/avatar_frame").GetComponent<Button> ().onClick.AddListener (() => {
            EditProfile (true);
        });
        // Paired with the unsubscribe in OnDestroy, so the static event holds no reference to a
        // destroyed HUD.
        Application.lowMemory += OnLowMemory;
        // off all UI for now
        transform.Find ("rightbottom").gameObject.SetActive (false);
        transform.Find ("leftbottom").gameObject.SetActive (false);
        transform.Find ("energy").gameObject.SetActive (false);
        transform.Find ("events").gameObject.SetActive (false);

    }
    
	/// <summary>
	/// Diary.wnd is used only inside the InitWindow callback, after InitWindow has handled the
	/// diary window on DiaryCanvas.
	/// </summary>
	public void ShowDiary () {
		InitWindow ("diary", () => {
	  		Diary.wnd.Show ();
	  	}, "DiaryCanvas");
	}
    /// <summary>
    /// Hooked to Application.lowMemory in Start.
    /// </summary>
    void OnLowMemory () {
        DestroyUnusedWindows ();
    }

    void OnDestroy () {
        Application.lowMemory -= OnLowMemory;
    }

    /// <summary>
    /// Fades the popup in: alpha rises by twice the frame time per step, reaching 1 in about half a
    /// second, and the last step clamps it to exactly 1.
    /// </summary>
    IEnumerator ShowCollection () {
        collection.SetActive (true);
        float t = 0;
        CanvasGroup cg = collection.GetComponent<CanvasGroup> ();
        while (t < 1) {
            t += Time.deltaTime * 2;
            if (t > 1) {
                t = 1;
            }
            cg.alpha = t;
            yield return new WaitForFixedUpdate ();
        }
    }

    /// <summary>
    /// Mirror of ShowCollection: fades alpha to 0 in about half a second, then deactivates the
    /// popup.
    /// </summary>
    IEnumerator HideCollection () {
        float t = 1;
        CanvasGroup cg = collection.GetComponent<CanvasGroup> ();
        while (t > 0) {
            t -= Time.deltaTime * 2;
            if (t < 0) {
                t = 0;
            }
            cg.alpha = t;
            yield return new WaitForFixedUpdate ();
        }
        collection.SetActive (false);
    }

    /// <summary>
    /// Searches every collection's comma-separated item list for uid; potions are searched only
    /// when no collection matched. The break leaves only the item loop, so if several collections
    /// contain uid, the last one fills the popup. Empty entries are dropped, so "a,,b" gives two
    /// items. Returns the on-screen position of uid's picture, or (0,0) when nothing matched. The
    /// popup is shown only on a match and starts fading out 4 seconds later.
    /// </summary>
    public Vector3 ShowCollectionWindow (string uid) {
        Vector3 pos = new Vector3 (0, 0);
        bool found = false;
        foreach (DataTypes.Collections c in Data.collections) {
            string[] items = c.items.Split (new Char[] {
                ','
            }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string u in items) {
                if (u == uid) {
                    FillCollectionImages ("collection_" + c.mainitem + "_name", items, uid, out pos);
                    found = true;
                    break;
                }
            }
        }
        if (!found) {
            foreach (DataTypes.Potions c in Data.potions) {
                string[] items = c.items.Split (new Char[] {
                    ','
                }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string u in items) {
                    if (u == uid) {
                        FillCollectionImages ("potion_" + c.mainitem + "_name", items, uid, out pos);
                        found = true;
                        break;
                    }
                }
            }
        }
        if (found) {// hide after 4 sec
            StartCoroutine (ShowCollection ());
            StartCoroutine (waitThenCallback (4.0f, () => {
                StartCoroutine (HideCollection ());
            }));
        }
        return pos;
    }

    /// <summary>
    /// Puts the set's name and its item pictures into the collection popup; pos is where the
    /// picture of uid stands.
    /// </summary>
    void FillCollectionImages (string header, string[] items, string uid, out Vector3 pos) {
        // Keeps (0,0) when uid is not among items.
        pos = new Vector3 (0, 0);
        collection.transform.Find ("header").GetComponent<Text> ().text = LocalizedString.Localize (header);
        for (int i = 0; i < items.Length; i++) {
            // Item i is shown in child "item" + (i + 1), so the popup needs at least as many item
            // children as the set has items.
            Image slot = collection.transform.Find ("item" + (i + 1)).GetComponent<Image> ();
            Texture2D tex = Resources.Load ("items/" + items [i]) as Texture2D;
            // When no texture is found, the slot keeps whatever sprite it showed before.
            if (tex != null) {
                // The sprite covers the whole texture, with its pivot at the bottom-left corner.
                slot.sprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), new Vector2 ());
            }
            if (items [i] == uid) {
                pos = slot.transform.position;
            }
        }
    }

    void FacebookConnect () {

    }

    void FacebookDisconnect () {

    }

    void ShowOptions () {

    }

    void SoundOff () {
        // UpdateOptions reads these flags each frame while options are open and swaps which on/off
        // button is visible.
        Player.player.sound = false;
    }

    void SoundOn () {
        Player.player.sound = true;
    }

    void MusicOff () {
        Player.player.music = false;
    }

    void MusicOn () {
        Player.player.music = true;
    }

    /// <summary>
    /// Each frame, optionsT moves toward 1 (open) or 0 (closed) at 4 per second, so a full slide
    /// takes a quarter second. Each button sits at defOptionsPos + (its layout position -
    /// defOptionsPos) * optionsT; at 0.5 it is halfway out. At 0, every button is inactive.
    /// </summary>
    void UpdateOptions () {
        if (autoCloseOptions > 0) {
            autoCloseOptions -= Time.deltaTime;
            if (autoCloseOptions <= 0) {
                showOptions = false;
            }
        }
        // Held while options are open, so they close half a second after the mouse is released.
        if (showOptions && Input.GetMouseButton (0)) {
            autoCloseOptions = 0.5f;
        }
        if (showOptions) {
            optionsT += Time.deltaTime * 4;
            if (optionsT > 1) {
                optionsT = 1;
            }
        } else {
            optionsT -= Time.deltaTime * 4;
            if (optionsT < 0) {
                optionsT = 0;
            }
        }
        for (int i = 0; i < options.Count; i++) {
            Vector3 pos = ((optionsPos [i] - defOptionsPos) * optionsT) + defOptionsPos;
            options [i].transform.position = pos;
            options [i].gameObject.SetActive (optionsT != 0);
        }
        // Overrides the first four buttons: when music is on, musicoff (index 1) is shown instead
        // of musicon, and sound works the same way.
        if (optionsT != 0) {
            options [0].SetActive (!Player.player.music);
            options [1].SetActive (Player.player.music);
            options [2].SetActive (!Player.player.sound);
            options [3].SetActive (Player.player.sound);
        }
    }

    /// <summary>
    /// The profile callback stores the new name and avatar and saves them; UpdateAvatar redraws
    /// them on the next frame.
    /// </summary>
    public void EditProfile (bool canClose = true) {
        InitWindow ("gui_profile", () => {
            Profile.wnd.Show (canClose, (name, avatar) => {
                Player.player.playername = name;
                Player.player.avatar = avatar;
                Player.player.Save ();
            });
        }, "Canvas");
    }

    /// <summary>
    /// letter.open names a child of letters; when no such child exists, the method returns without
    /// pausing or showing anything. Otherwise the game is paused, which also holds off Update's
    /// automatic quest talk, and only that child is shown. A Button is added to it so a click
    /// anywhere closes the letter. The click unpauses, runs fnc and advances the tutorial from
    /// none.
    /// </summary>
    public void ShowLetter (DataTypes.Letters letter, UnityAction fnc = null) {
        letterCloseFnc = null;
        if (letters.transform.Find (letter.open) == null) {
            return;
        }
        letterCloseFnc = fnc;
        Player.player.pause = true;
        letters.SetActive (true);
        foreach (Transform t in letters.transform) {
            t.gameObject.SetActive (false);
        }
        GameObject go = letters.transform.Find (letter.open).gameObject;
        go.SetActive (true);
        Button b = go.AddComponent<Button> ();
        b.transition = Selectable.Transition.None;
        b.onClick.AddListener (() => {
            show = true;
            Player.player.pause = false;
            letters.SetActive (false);
            // Removing the Button lets the same letter be shown again without stacking a second
            // click handler.
            Destroy (b);
            if(fnc != null) {
                fnc();
            }

            if (Player.player.tutorial == Tutorial.none) {
            	Player.player.TutorialStep (2);
            }
        });
    }

    void UpdateEnergy () {
        // Seconds until energy is full; the redraw is skipped while both this and the energy
        // amount are unchanged.
        long toFullEnergy = Player.player.GetTimeToFullEnergy ();
        if (prevEnergy == Player.player.energy && prevTime == toFullEnergy) {
            return;
        }
        prevEnergy = Player.player.energy;
        prevTime = toFullEnergy;
        int maxEnergy = Player.player.CalcMaxEnergy (-1);
        // Fraction of max energy times the default x, clamped to 0..1: with x 1, 30 energy and a
        // max of 60, the scale is 0.5.
        float scale = defEnergyBarScale.x * Player.player.energy / maxEnergy;
        if (scale < 0) {
            scale = 0.0f;
        }
        if (scale > 1) {
            scale = 1;
        }
        energyBar.transform.localScale = new Vector3 (scale, defEnergyBarScale.y);
        energy.text = string.Empty + Player.player.energy + "/" + maxEnergy;
        if (Player.player.energy >= maxEnergy) {
            time.text = "00:00";
        } else {
            // toFullEnergy is in seconds. 125 gives "02:05"; 3725 gives h 1 and m 2, shown as
            // hours and minutes with localized words.
            int h = (int)toFullEnergy / 60 / 60;
            int m = (int)(toFullEnergy / 60) % 60;
            int s = (int)(toFullEnergy % 60);
            if (h < 1) {
                time.text = string.Format ("{0:D2}:{1:D2}", m, s);
            } else {
                time.text = string.Empty + h + " " + LocalizedString.Localize ("hours", false) + " " + m + " " + LocalizedString.Localize ("minutes", false);
            }
        }
    }

    /// <summary>
    /// Each frame this fades quest rows by screen position, then rebuilds the rows only when the
    /// player's quest set or level has changed.
    /// </summary>
    void UpdateQuests () {
        Snap (list, 217, false, true);
        // Rows whose position lies outside 30% to 80% of screen height fade over 25 pixels: a row
        // 10 pixels below the band gets alpha 0.6.
        float minY = Camera.main.pixelHeight * 0.3f;
        float maxY = Camera.main.pixelHeight * 0.8f;
        float itemHeight = 217 * Camera.main.pixelHeight / 2048; // height of one element in Snap
        int visibleElements = 3; // only this count of element in quest list visible
        if (itemHeight * visibleElements > Camera.main.pixelHeight * 0.5f / 2048.0f) {
            visibleElements--;
        }
        // Moves the lower edge down so the band is at least three row heights tall.
        if (maxY - minY < itemHeight * 3) {
            minY = maxY - itemHeight * 3;
        }
        bool up = false;
        bool down = false;
        int count = 0;
        foreach (Transform trans in content.transform) {
            count++;
            CanvasGroup cg = trans.GetComponent<CanvasGroup> ();
            Vector3 pos = trans.transform.position;
            if (pos.y < minY) {
                float t = (minY - pos.y) / 25.0f;
                if (t < 0)
                    t = 0;
                // Below the band, this checks the alpha from the previous frame before writing the
                // new one; a faded row is made non-clickable and turns on the down arrow.
                if (cg.alpha < 1f) {
                    cg.interactable = false;
                    cg.blocksRaycasts = false;
                    down = true;
                } else {
                    cg.interactable = true;
                    cg.blocksRaycasts = true;
                }
                cg.alpha = 1 - t;
            } else if (pos.y > maxY) {
                float t = (pos.y - maxY) / 25.0f;
                if (t < 0)
                    t = 0;
                cg.alpha = 1 - t;
                if (cg.alpha < 1f) {
                    up = true;
                    cg.interactable = false;
                    cg.blocksRaycasts = false;
                } else {
                    cg.interactable = true;
                    cg.blocksRaycasts = true;
                }
            } else {
                cg.interactable = true;
                cg.blocksRaycasts = true;
                cg.alpha = 1;
            }
            // While snapMoving is false, any row that is not fully transparent is forced fully
            // visible and clickable, so the fade only shows while snapping.
            if (!snapMoving && cg.alpha > 0f) {
                cg.interactable = true;
                cg.blocksRaycasts = true;
                cg.alpha = 1;
            }
        }
        RectTransform rt = content.GetComponent<RectTransform> ();
        Vector2 v = rt.sizeDelta;
        // Sized for the current rows plus two spare rows and 30 pixels: 3 rows give 5 * 217 + 30 =
        // 1115; a rebuild below resets it until the next frame.
        v.y = (count+2) * 217+30;
        rt.sizeDelta = v;
        questUp.SetActive (up);
        questDown.SetActive (down);
        // Pins the down arrow at 20% of the screen height.
        questDown.transform.position = new Vector2 (questDown.transform.position.x, Camera.main.pixelHeight * 0.2f);
        // check list state
        bool add = false;
        // A rebuild happens on a different count, a level change or any uid not yet listed; the
        // Contains loop catches swaps that keep the count. prevLvl is updated by UpdateLvlLabel,
        // which Update calls after this method, so a level change is seen here first.
        if (Player.player.activeQuests.Count != activeQuests.Count ||
            Player.player.lvl != prevLvl) {
            add = true;
        }
        if (!add) {
            foreach (string s in Player.player.activeQuests) {
                if (!activeQuests.Contains (s)) {
                    add = true;
                    break;
                }
            }
        }
        if (!add) {
            return;
        }
        List<string> addedQuests = new List<string> ();
        // Destroy takes effect at the end of the frame, so removing the children does not disturb
        // this enumeration.
        foreach (Transform trans in content.transform) {
            Destroy (trans.gameObject);
        }
        int qcount = 0;
        foreach (string uid in Player.player.activeQuests) {
            foreach (DataTypes.Quests quest in Data.quests) {
                // A banish quest whose target item is not held gets no row but is still recorded.
                if (quest.uid == uid && quest.type == "banish" && Player.player.GetItemCount (quest.find) == 0) {
                    addedQuests.Add (uid);
                } else if (quest.uid == uid && Player.player.SceneAvailable (quest.lookin)) {
                    qcount++;
                    GameObject avatarIcon = charactersIcons.Find (quest.avatar).gameObject;
                    GameObject shadowIcon = charactersIcons.Find ("shadow").gameObject;
                    map.AddCharacter (avatarIcon.GetComponent<Image> ().sprite, quest.avatar, quest.avatar, shadowIcon.GetComponent<Image> ().sprite);
                    // The clone of the template icon becomes the list row; it gets a CanvasGroup
                    // because the fade loop reads one from every row.
                    GameObject itm = Instantiate (charactersIcons.Find (quest.avatar).gameObject);
                    itm.SetActive (true);
                    itm.AddComponent<CanvasGroup> ();
                    map.AddCharacter (itm.GetComponent<Image> ().sprite, quest.avatar, quest.find, shadowIcon.GetComponent<Image> ().sprite);
                    if (quest.type == "banish") {
                        // Banish quests get a floating badge 200 units to the right; it keeps the
                        // template's name so Find("newtask") locates it below.
                        GameObject nt = Instantiate (newtask);
                        nt.name = newtask.name;
                        nt.SetActive (true);
                        nt.transform.SetParent (itm.transform);
                        nt.transform.position = itm.transform.position + new Vector3 (200, 0, 0);
                        FloatingObject fl = nt.AddComponent<FloatingObject> ();
                        fl.horizonal = true;
                    }
                    if (!activeQuests.Contains (uid)) {
                        addedQuests.Add (uid);
                    } else {
                        // For a quest that was already listed before this rebuild, the badge is
                        // hidden, so it stays visible only on newly added banish quests.
                        if (itm.transform.Find ("newtask") != null) {
                            itm.transform.Find ("newtask").gameObject.SetActive (false);
                        }
                        addedQuests.Add (uid);
                    }
                    itm.SetActive (true);
                    itm.transform.SetParent (content.transform);
                    itm.transform.localScale = slot.transform.localScale;
                    Button b = itm.AddComponent<Button> ();
                    // Each foreach iteration has its own uid and quest, so every row's handler
                    // keeps its own quest. In QuestTalk's callback, find and findbanish quests pan
                    // the map after 1 second. Banish and help quests whose item is held open the
                    // banish-complete window after 1 second, and its callback removes the monster
                    // through map.BanishMonster.
                    b.onClick.AddListener (() => {
                        AudioManager.Sfx ("btn");
                        showLocation = uid;
                        Player.player.prefferedQuest = quest.uid;
                        InitWindow ("gui_quest", () => {
                            QuestTalk.wnd.Show (this, quest.uid, false, () => {
                                if (quest.type == "findbanish" || quest.type == "find") {
                                    StartCoroutine (waitThenCallback (1.0f, ShowLocationC));
                                }
                                if (Player.player.GetItemCount (quest.find) > 0) {
                                    if (quest.type == "banish" || quest.type == "help") {
                                        StartCoroutine (waitThenCallback (1.0f, () => {
                                            InitWindow ("gui_banishcomplete", () => {
                                                BanishComplete.wnd.Show (this, () => {
                                                    map.BanishMonster (quest.avatar, quest.find);
                                                });
                                            }, "Canvas");
                                        }));
                                    }
                                }
                            });
                        }, "Canvas");
                    });
                }
            }
            // A quest with no data or no available scene gets no icon but is remembered too.
            if (!addedQuests.Contains (uid))
                addedQuests.Add (uid);
        }
        // This now holds every uid in the player's list, so the next frame finds no change until
        // that list changes.
        activeQuests = addedQuests;
        Vector2 contentSize = content.GetComponent<RectTransform> ().sizeDelta;
        // Room for the rows actually created plus 100: 2 rows give 534.
        contentSize.y = qcount * 217+100;
        content.GetComponent<RectTransform> ().sizeDelta = contentSize;
    }

    void UpdateEvents () {
    }

    void UpdateAvatar () {
        if (prevAvatar == Player.player.avatar && prevName == Player.player.playername) {
            return;
        }
        // Avatar id 1000 with a picture shows Player.player.picture; any other id loads
        // avatars/low/<id>, falling back to avatars/low/0.
        if (prevAvatar != Player.player.avatar || (prevAvatar == -1 && Player.player.picture != null)) {
            prevAvatar = Player.player.avatar;
            if (Player.player.avatar != 1000 || Player.player.picture == null) {
                Texture2D texture = Resources.Load ("avatars/low/" + Player.player.avatar) as Texture2D;
                if (texture == null) {
                    texture = Resources.Load ("avatars/low/" + 0) as Texture2D;
                    if (Player.player.avatar == 1000) {
                        // When id 1000 falls back, resetting to -1 makes the next frame retry, so
                        // a picture that arrives later is still shown.
                        prevAvatar = -1;
                    }
                }
                if (texture) {
                    Sprite sprite = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 ());
                    transform.Find ("avatar/icon").GetComponent<Image> ().sprite = sprite;
                }
            } else {
                transform.Find ("avatar/icon").GetComponent<Image> ().sprite = Player.player.picture;
            }
        }
        // The name label is rewritten only when the name changes, independently of the icon.
        if (prevName != Player.player.playername) {
            transform.Find ("avatar/name").GetComponent<Text> ().text = Player.player.playername;
        }
        prevName = Player.player.playername;
    }

    void UpdateLvlLabel () {
        if (prevLvl == Player.player.lvl && prevExp == Player.player.exp) {
            return;
        }
        prevLvl = Player.player.lvl;
        prevExp = Player.player.exp;
        transform.Find ("avatar/lvl").GetComponent<Text> ().text = Player.player.lvl.ToString ();
        // The label shows exp against CalcMaxExp(-1), while the bar below measures within-level
        // progress.
        transform.Find ("avatar/exp").GetComponent<Text> ().text = string.Empty + Player.player.exp + "/" + Player.player.CalcMaxExp (-1);
        // The bar shows progress within the current level. With levelStartExp = 100, levelEndExp =
        // 200 and 150 exp, scale is half the default x. When levelEndExp is not above
        // levelStartExp, the bar is left unchanged.
        int levelStartExp = Player.player.CalcMaxExp (Player.player.lvl - 1);
        int levelEndExp = Player.player.CalcMaxExp (Player.player.lvl);
        if (levelEndExp > levelStartExp) {
            float scale = defExpBarScale.x * (Player.player.exp - levelStartExp) / (levelEndExp - levelStartExp);
            if (scale < 0) {
                scale = 0.0f;
            }
            if (scale > 1) {
                scale = 1.0f;
            }
            expBar.transform.localScale = new Vector3 (scale, defExpBarScale.y);
        }
    }

    void UpdateGoldCrystalsCount () {
        if (prevGold == Player.player.coins && prevCrystals == Player.player.crystals) {
            return;
        }
        transform.Find ("funds/goldcount").GetComponent<Text> ().text = Player.player.coins.ToString ();
        // The label zooms only on a gain; a drop updates the text without the effect.
        if (prevGold < Player.player.coins) {
            transform.Find ("funds/goldcount").GetComponent<ElasticZoom> ().Zoom ();
        }
        transform.Find ("funds/crystalcount").GetComponent<Text> ().text = Player.player.crystals.ToString ();
        if (prevCrystals < Player.player.crystals) {
            transform.Find ("funds/crystalcount").GetComponent<ElasticZoom> ().Zoom ();
        }
        prevGold = Player.player.coins;
        prevCrystals = Player.player.crystals;
    }

    /// <summary>
    /// An empty loc keeps the last remembered location, so a call with no argument pans back to it.
    /// </summary>
    public void ShowLocation (string loc = "")
    {
        if(loc.Length > 0) {
            showLocation = loc;
        }
        ShowLocationC ();
    }

    void ShowLocationC () {
        if (map) {
            map.ShowLocation (showLocation);
        }
    }

    void Update ()
    {
        // The quest talk opens only on a frame where show was false. Setting show to true right
        // after makes this happen once, until show becomes false again. While paused, show is left
        // as it is.
        if (!Player.player.pause && Player.player.activeQuests.Count > 0 && Player.player.avatar > 0) {
            if (!show) {
                showLocation = Player.player.activeQuests [0];
                InitWindow ("gui_quest", () => {
                    QuestTalk.wnd.Show (this, showLocation, false, () => {
                        StartCoroutine (waitThenCallback (1.0f, ShowLocationC));
                    });
                }, "Canvas");
            }
            show = true;
        }
        UpdateOptions ();
        // UpdateQuests must run before UpdateLvlLabel so that it sees a level change through
        // prevLvl.
        UpdateQuests ();
        UpdateEvents ();
        UpdateLvlLabel ();
        UpdateEnergy ();
        UpdateAvatar ();
        UpdateGoldCrystalsCount ();
        notify_ach.SetActive (Player.player.notify_ach);
        notify_guild.SetActive (Player.player.notify_guilds);
        // The alpha from the previous step is applied before opacity moves, and widgets become
        // interactable only at full opacity.
        foreach (CanvasGroup cg in opacityList) {
            cg.alpha = opacity;
            if (opacity < 1) {
                cg.interactable = false;
            } else {
                cg.interactable = true;
            }
        }
        if (show) {
            // opacity changes by 1 per second, so a full fade in or out takes one second.
            opacity += Time.deltaTime;
            if (opacity > 1) {
                opacity = 1;
            }
        } else {
            opacity -= Time.deltaTime;
            if (opacity < 0) {
                opacity = 0;
            }
        }
    }

    void AddCoins () {
    }

    void AddCrystals () {
    }

    void OpenShop () {
    }

    void OpenInventory () {
     }
}
