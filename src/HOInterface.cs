/*
 * Drives the hidden-object play screen's heads-up display: the list of objects still to find, the
 * countdown timer, the progress bar and the counts of four booster items, with booster clicks
 * turned into calls on hoscene. Start caches every child it needs by name, so it must run before
 * Update or the public setters are used. Update polls Player.player each frame to refresh booster
 * labels, refill the first booster on a 60-second countdown, drive tutorial pointers and float the
 * time-penalty popup. The scene pushes its state in through SetTime, TimePunish and
 * UpdateHOLabels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class HOInterface : UIElement
{
    /// <summary>
    /// Slots 0-2 hold the ordinary list entries and slot 3 the single entry used by the hint_first
    /// anomaly; Start replaces whatever the inspector assigned.
    /// </summary>
    public Text[] labels;
    Text[] boosters;
    Text timer;
    GameObject hoprogress;
    /// <summary>
    /// Last item counts seen by Update for items 900001-900004; a mismatch triggers
    /// UpdateBoostersLabels, so count changes made by other code show up.
    /// </summary>
    int[] boosterCount;
    Loading loader;
    GameObject harpy;
    GameObject hand;
    /// <summary>
    /// One-shot flag: UpdateTutorial runs its zoom-hand check only on its first call.
    /// </summary>
    bool updateTutorial;
    /// <summary>
    /// True until the timer tutorial has been shown; persisted through the timertutorial setting.
    /// </summary>
    bool showTimerTutorial;

    public HiddenObjectScene hoscene;

    GameObject punishTimer;
    Button[] btns;

    GameObject pointer;
    /// <summary>
    /// Seconds left for the time-penalty popup to float upward; once it reaches zero or below, the
    /// popup is hidden.
    /// </summary>
    float showPunish;

    GameObject hotimer;

    /// <summary>
    /// Silhouette templates gathered once from the sil object in quests of type sil; stays null for
    /// other quest types.
    /// </summary>
    List<GameObject> sil;
    
    /// <summary>
    /// Runs callback once after time seconds of scaled time; it has to be started with
    /// StartCoroutine on an active object.
    /// </summary>
    System.Collections.IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback)
    {
        yield return new WaitForSeconds(time);
        callback();
    }

    /// <summary>
    /// Seconds without a mouse-down left before the booster buttons start to shine; Update resets
    /// it to 5 on each click.
    /// </summary>
    float shineTimeout;
    void Start()
    {
        nextHint = 60;
        shineTimeout = 5;
        btns = new Button[4];
        // The lookups below throw if a required child or component is missing; only pointer and
        // hand are optional and are left null when absent.
        loader = GameObject.Find("loader").GetComponent<Loading>();
        Transform tpointer = transform.parent.Find("pointer");
        if(tpointer != null)
        {
            pointer = tpointer.gameObject;
            pointer.gameObject.SetActive(false);
        }

        boosterCount = new int[4];

        punishTimer = transform.Find("timepunish").gameObject;
        punishTimer.SetActive(false);
        showPunish = 0;

        harpy = transform.Find("harpy").gameObject;
        harpy.SetActive(false);

        // holabelone goes into slot 3 so UpdateHOLabels can reach it with skip = 3.
        labels = new Text[4];
        labels[0] = transform.Find("holabel1").GetComponent<Text>();
        labels[1] = transform.Find("holabel2").GetComponent<Text>();
        labels[2] = transform.Find("holabel3").GetComponent<Text>();
        labels[3] = transform.Find("holabelone").GetComponent<Text>();
        

        Transform thand = transform.parent.Find("hand");
        hand = null;
        if (thand != null)
        {
            hand = thand.gameObject;
        }
        if (hand != null) hand.SetActive(false);
        updateTutorial = true;
        

        hotimer = transform.parent.Find("hotimer").gameObject;


        timer = transform.parent.Find("hotimer/text").GetComponent<Text>();
        hoprogress = transform.Find("hoprogress").gameObject;
        boosters = new Text[4]; 
        boosters[0] = transform.Find("booster1").GetComponent<Text>();
        boosters[1] = transform.Find("booster2").GetComponent<Text>();
        boosters[2] = transform.Find("booster3").GetComponent<Text>();
        boosters[3] = transform.Find("booster4").GetComponent<Text>();

        InitButton("hopause", FncPause);
        // Each lambda passes its own button, so the booster handler puts exactly that button on
        // cooldown.
        btns[0] = InitButton("hobooster_1_btn", null).GetComponent<Button>();
        btns[0].onClick.AddListener(() => Booster1(btns[0]));
        btns[1] = InitButton("hobooster_2_btn", null).GetComponent<Button>();
        btns[1].onClick.AddListener(() => Booster2(btns[1]));
        btns[2] = InitButton("hobooster_3_btn", null).GetComponent<Button>();
        btns[2].onClick.AddListener(() => Booster3(btns[2]));
        btns[3] = InitButton("hobooster_4_btn", null).GetComponent<Button>();
        btns[3].onClick.AddListener(() => Booster4(btns[3]));

        // Any stored value other than "true" means the timer tutorial has not been shown yet.
        showTimerTutorial = Player.player.GetSetting("timertutorial") != "true";

        UpdateBoostersLabels();

        // Paired with the unsubscribe in OnDestroy, so the static event never calls into a
        // destroyed component.
        Application.lowMemory += OnLowMemory;
    }

    void OnLowMemory()
    {
        DestroyUnusedWindows();
    }

    void OnDestroy()
    {
        Application.lowMemory -= OnLowMemory;
    }

    /// <summary>
    /// Blocks repeated presses: a coroutine on this component re-enables the button delay seconds
    /// later, 2 by default.
    /// </summary>
    void DisableButton(Button btn, float delay = 2)
    {
        btn.interactable = false;
        StartCoroutine(waitThenCallback(delay, delegate ()
        {
            btn.interactable = true;
        }));
    }

    public bool HandShown()
    {
        if (hand != null)
        {
            return hand.activeSelf;
        }
        return false;
    }

    /// <summary>
    /// Called every frame from Update. The timer part fires at most once, when the game is not
    /// paused and the quest time is under 90, and stores the timertutorial setting at once so it
    /// does not repeat in later sessions. The zoom-hand part runs only on the first call, and only
    /// during the bca3 tutorial step.
    /// </summary>
    void UpdateTutorial()
    {
        

        if (!Player.player.pause)
        {
            if (showTimerTutorial)
            {
                if(Player.player.questSettings.time < 90)
                {
                    InitWindow("gui_quest", () =>
                    {
                        if (QuestTalk.wnd != null)
                        {
                            QuestTalk.wnd.Show(this, "115", true, () =>
                            {
                                // Places the pointer a seventh of the screen height below the
                                // timer, rotated 180 degrees, and fades it out after 2 seconds.
                                PointerStartFloat(timer.transform.position + Vector3.down * Camera.main.pixelHeight / 7);
                                if (pointer != null) pointer.transform.eulerAngles = new Vector3(0, 0, 180);
                                StartCoroutine(waitThenCallback(2, () =>
                                {
                                    PointerStopFloat();
                                }));
                            });
                        }
                    }, "Canvas");
                    // Cleared here rather than inside the callback, so the check does not fire
                    // again on the next frame.
                    showTimerTutorial = false;
                    Player.player.SetSetting("timertutorial", "true");
                }
            }
        }

        if (!updateTutorial) return;

        updateTutorial = false;
        if (Player.player.tutorial == Tutorial.bca3 && Player.player.GetSetting("zoomhand") != "true")
        {
            
            InitWindow("gui_quest", () =>
            {
                if (QuestTalk.wnd != null)
                {
                    StartCoroutine(waitThenCallback(1, () =>
                    {
                        QuestTalk.wnd.Show(this, "114", true);
                    }));
                    
                }

            }, "Canvas");
            
            // Marks the zoom-hand dialog as shown, so later bca3 sessions skip it.
            Player.player.SetSetting("zoomhand", "true");
        }
    }

    public void ShowZoomHand()
    {
        StartCoroutine(ShowZoomHandI());
    }
    public void HideZoomHand()
    {
        StartCoroutine(HideZoomHandI());
    }

    /// <summary>
    /// Fades the hand in by adding Time.deltaTime to its CanvasGroup alpha each step, clamped at 1;
    /// the hand needs a CanvasGroup.
    /// </summary>
    IEnumerator ShowZoomHandI()
    {
        if(hand != null)
        {
            hand.SetActive(true);
            float t = 0;
            CanvasGroup cg = hand.GetComponent<CanvasGroup>();
            while (t < 1)
            {
                t += Time.deltaTime;
                if (t > 1) t = 1;
                cg.alpha = t;
                yield return new WaitForFixedUpdate();
            }
        }
    }

    /// <summary>
    /// Reverse of ShowZoomHandI: alpha falls from 1 to 0, and the hand is deactivated only once it
    /// is fully transparent.
    /// </summary>
    IEnumerator HideZoomHandI()
    {
        if (hand != null)
        {
            float t = 1;
            CanvasGroup cg = hand.GetComponent<CanvasGroup>();
            while (t > 0)
            {
                t -= Time.deltaTime;
                if (t < 0) t = 0;
                cg.alpha = t;
                yield return new WaitForFixedUpdate();
            }
            hand.SetActive(false);
        }
    }

    /// <summary>
    /// Returns to the map scene after a one-second delay, playing the fail sound as it goes.
    /// </summary>
    public void Quit()
    {
        StartCoroutine(waitThenCallback(1f, delegate ()
        {
            AudioManager.Sfx("fail");
            loader.ChangeScene("map", "track1", string.Empty);
        }));
    }

    /// <summary>
    /// Losing focus or being suspended opens the pause menu, unless the game is already paused.
    /// </summary>
    void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus && !Player.player.pause)
        {
            FncPauseNow();
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus && !Player.player.pause)
        {
            FncPauseNow();
        }
    }

    
    /// <summary>
    /// Opens optionsPC, and from its callback also the difficulty window, then shows OptionsPC.wnd;
    /// FncPauseNow simply calls this.
    /// </summary>
    public void FncPause()
    {
        InitWindow("optionsPC", () =>
        {
            InitWindow("difficulty", () =>
            {

            }, "Canvas");
            OptionsPC.wnd.Show();
        }, "Canvas");
    }
    public void FncPauseNow()
    {
        FncPause();
    }



    public void Booster1(Button btn)
    {
        // Relies on the order of the Tutorial enum: before bca1 this booster is locked, except at
        // the lupa3 step.
        if (Player.player.tutorial < Tutorial.bca1 && Player.player.tutorial != Tutorial.lupa3) return;
        if(Player.player.GetItemCount("900001") > 0)
        {
            // Only a successful hint uses up an item; a false result leaves the count, the
            // cooldown and the free-hint countdown unchanged.
            if(hoscene.HintObject())
            {
                // Restarts the free-hint countdown that Update runs while no 900001 items remain.
                nextHint = 60;
                if (Player.player.tutorial == Tutorial.lupa3)
                {
                    // Moves the tutorial from lupa3 to lupa4 and hides the pointer that Update
                    // showed over this booster.
                    Player.player.TutorialStep(12);
                    Player.player.tutorial = Tutorial.lupa4;
                    if (pointer != null) pointer.gameObject.SetActive(false);
                }


                Player.player.AddAchievementProgress("tools", 1);
                Player.player.AddAchievementProgress("tool1", 1);
                AudioManager.Sfx("found");
                Player.player.RemoveItem("900001", false);
                UpdateBoostersLabels();
                Player.player.Save();
                DisableButton(btn);
            }
        }else
        {
            // With none in stock, a click opens the small shop set to this booster's item.
            InitWindow("gui_shopsmall", () =>
            {
                Shop.wnd.Show(this, false, 0, null, "900001");
            }, "Canvas");
        }
    }

    public void Booster2(Button btn)
    {
        // Boosters 2-4 follow the pattern of Booster1: locked before bca1, one item used only when
        // hoscene reports success, otherwise the shop opens.
        if (Player.player.tutorial < Tutorial.bca1) return;
        if (Player.player.GetItemCount("900002") > 0)
        {
            if (hoscene.Remove3Objects())
            {
                Player.player.AddAchievementProgress("tools", 1);
                Player.player.AddAchievementProgress("tool2", 1);
                AudioManager.Sfx("wildcard");
                Player.player.RemoveItem("900002", false);
                UpdateBoostersLabels();
                Player.player.Save();
                DisableButton(btn);
            }
        }else
        {
            InitWindow("gui_shopsmall", () =>
            {
                Shop.wnd.Show(this, false, 0, null, "900002");
            }, "Canvas");
        }
    }

    public void Booster3(Button btn)
    {
        if (Player.player.tutorial < Tutorial.bca1 ) return;
        if (Player.player.GetItemCount("900003") > 0)
        {
            if (hoscene.DisableNightMode())
            {
                Player.player.AddAchievementProgress("tools", 1);
                Player.player.AddAchievementProgress("tool3", 1);
                AudioManager.Sfx("found");
                Player.player.RemoveItem("900003", false);
                UpdateBoostersLabels();
                Player.player.Save();
                DisableButton(btn);
            }
        }
        else
        {
            InitWindow("gui_shopsmall", () =>
            {
                Shop.wnd.Show(this, false, 0, null, "900003");
            }, "Canvas");
        }
    }

    /// <summary>
    /// btn may be null when this is called without a button; then no cooldown is applied.
    /// </summary>
    public void Booster4(Button btn = null)
    {
        if (Player.player.tutorial < Tutorial.bca1) return;
        if (Player.player.GetItemCount("900004") > 0)
        {
            
            if (hoscene.Add1Minute())
            {
                Player.player.AddAchievementProgress("tools", 1);
                Player.player.AddAchievementProgress("tool4", 1);
                AudioManager.Sfx("found");
                Player.player.RemoveItem("900004", false);
                UpdateBoostersLabels();
                Player.player.Save();
                if (btn != null)
                {
                    DisableButton(btn);
                }
            }
            
        }
        else
        {
            InitWindow("gui_shopsmall", () =>
            {
                Shop.wnd.Show(this, false, 0, null, "900004");
            }, "Canvas");
        }
    }

    /// <summary>
    /// Shows the penalty at the mouse position for one second while Update drifts it upward.
    /// Example: 30 shows "-30"; 75 shows "-1:15", since 75 / 60 = 1 and 75 % 60 = 15, padded to two
    /// digits.
    /// </summary>
    public void TimePunish(float time)
    {
        if (time < 60)
        {
            punishTimer.transform.Find("text").GetComponent<Text>().text = "-" + (int)time;
        }
        else
        {
            punishTimer.transform.Find("text").GetComponent<Text>().text = "-" + ((int)time / 60) + ":" + string.Format("{0:D2}", ((int)time % 60));
        }
        punishTimer.SetActive(true);
        punishTimer.transform.position = Input.mousePosition;
        showPunish = 1;
    }

    /// <summary>
    /// Formats seconds as MM:SS with both parts truncated, so 75.9 becomes "01:15". Under 30
    /// seconds, or when blink is set, the colour switches between pale red and white every half
    /// second of Time.time.
    /// </summary>
    public void SetTime(float time, bool blink = false)
    {
        
        if (timer == null) return;
        timer.text = string.Format("{0:D2}:{1:D2}",  (int)(time/60), ((int)time % 60));
        if (blink || time < 30)
        {
            if ((int)(Time.time * 2) % 2 == 0)
            {
                timer.color = new Color(1, 0.5f, 0.5f);
            }
            else
            {
                timer.color = new Color(1, 1, 1);
            }
        }
        else
        {
            timer.color = new Color(1, 1, 1);
        }
    }

    /// <summary>
    /// Item ids are built as "90000" plus 1 to 4, in the order of the boosters array. A positive
    /// count is shown in black at size 40; zero shows a green outlined "+" at size 100, scaled to
    /// half.
    /// </summary>
    public void UpdateBoostersLabels()
    {
        int i = 1;
        foreach(Text text in boosters)
        {
            Outline outline = text.GetComponent<Outline>();
            int count = Player.player.GetItemCount("90000" + i);
            if(count > 0)
            {
                outline.enabled = false;
                text.text = count.ToString();
                text.color = Color.black;
                text.fontSize = 40;
                text.transform.localScale = new Vector3(1, 1);
                
            }else
            {
                text.fontSize = 100;
                text.transform.localScale = new Vector3(0.5f, 0.5f);
                outline.enabled = true;
                text.text = "+";
                text.color = Color.green;
            }
            i++;
            
        }
    }
    /// <summary>
    /// Returns a shuffled copy and leaves source unchanged. Each pass takes a random entry from the
    /// first i, then overwrites it with entry i-1, so every element is taken exactly once. For abc:
    /// i = 3 might take a, leaving cbc; then i = 2 picks from c and b.
    /// </summary>
    public static T[] Randomize<T>(T[] source)
    {
        List<T> results = new List<T>();
        List<T> objectList= new List<T>(source);
        
        for(int i = objectList.Count;i>0;i--)
        {
            int randomIndex = UnityEngine.Random.Range(0, i);
            results.Add(objectList[randomIndex]);
            objectList[randomIndex] = objectList[i - 1];
        }
        return results.ToArray();
    }
    /// <summary>
    /// Rebuilds the to-find list from the first items (at most three, or one under hint_first) and
    /// sets the progress bar. Each item's screenName is worked out once and stored on the item, so
    /// later calls reuse it.
    /// </summary>
    public void UpdateHOLabels(string sceneName, List<HOObject> items, int defaultCount)
    {
        // Silhouette templates are collected on the first call only; the sil folder and each child
        // are hidden, so a template appears only after it is placed below.
        if(sil == null && Player.player.questSettings.type == "sil")
        {
            GameObject templatesFolder = GameObject.Find("sil");

            if (templatesFolder != null)
            {
                templatesFolder.SetActive(false);
                sil = new List<GameObject>();
                foreach (Transform child in templatesFolder.transform)
                {
                    child.gameObject.SetActive(false);
                    sil.Add(child.gameObject);
                }
            }

        }


        int itemCount = items.Count;

        int skip = 0;
        // Every label and silhouette is hidden first, so no entry from the previous call stays
        // visible.
        for (int i=0;i<4;i++)
        {
            labels[i].gameObject.SetActive(false);
        }
        if(sil != null)
        {
            foreach (GameObject ghost in sil)
            {
                ghost.SetActive(false);
            }
        }
        

        
        if (itemCount > 3) itemCount = 3;

        // hint_first shows only one item, in labels[3] through skip = 3, and reveals the harpy.
        if (Player.player.questSettings.anomaly == Anomaly.hint_first)
        {
            skip = 3;
            if (itemCount > 1) itemCount = 1;
            harpy.SetActive(true);

        }

        for (int i=0;i< itemCount;i++)
        {
            if(items[i].screenName == null || items[i].screenName.Length == 0)
            {
                string key = "ho_" + sceneName + "_" + items[i].canvasName;
                string loc = LocalizedString.Localize(key, false);
                // Compare returns 0 when Localize gave back the key itself, so scrambling applies
                // only to a real translation, and only in bca quests. The text is split on spaces,
                // each word's letters are shuffled with Randomize, and the words are rejoined with
                // single spaces.
                if(string.Compare(loc, key) != 0 &&  Player.player.questSettings.type == "bca")
                {
                    //BCA
                    string[] words = loc.Split(new[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
                    loc = string.Empty;
                    bool wasword = false;
                    foreach(string str in words)
                    {
                        if (wasword) loc += " ";
                        loc += new string(Randomize(str.ToCharArray()));
                        wasword = true;
                    }
                }
                items[i].screenName = loc;
            }
            // reverse_location mirrors the label through a negative x scale; otherwise the scale
            // is reset, because labels are reused between calls.
            if(Player.player.questSettings.anomaly == Anomaly.reverse_location)
            {
                labels[i + skip].transform.localScale = new Vector2(-1, 1);
            }else
            {
                labels[i + skip].transform.localScale = new Vector2(1, 1);
            }
            labels[i + skip].text = items[i].screenName;

            bool showLabel = true;
            // In sil quests, a template whose name equals the item's canvasName takes the label's
            // place: it is moved to the label position and reparented to this interface, and the
            // label stays hidden. Items without a matching template fall back to the text label.
            if (sil != null && Player.player.questSettings.type == "sil")
            {
                foreach(GameObject ghost in sil)
                {
                    if(ghost.name == items[i].canvasName)
                    {
                        showLabel = false;
                        ghost.transform.position = labels[i + skip].transform.position;
                        ghost.SetActive(true);
                        ghost.transform.SetParent(transform);
                        ghost.transform.localScale = new Vector2(1, 1);
                        ghost.transform.SetSiblingIndex(transform.GetSiblingIndex());
                        break;
                    }
                }

            }

            if (showLabel)
            {
                labels[i + skip].gameObject.SetActive(true);
            }


        }
        // Fraction found so far: with 3 items left of a default of 12, prog = 1 - 3/12 = 0.75, so
        // the bar is three-quarters wide.
        float prog = 1- (float)items.Count / defaultCount;
        hoprogress.transform.localScale = new Vector3(prog, 1, 1);
    }
    
    float nextHint;

    /// <summary>
    /// Floats the pointer a fifth of the screen height above booster id for the given seconds, then
    /// fades it out.
    /// </summary>
    public void PointerFloatButton(int id, float seconds = 3)
    {
        PointerStartFloat(boosters[id].transform.position + Vector3.up * Camera.main.pixelHeight / 5);
        StartCoroutine(waitThenCallback(seconds, delegate ()
        {
            PointerStopFloat();
        }));
    }

    /// <summary>
    /// Swaps any running Fader for a fade-out, then a second later deactivates the pointer and
    /// resets its rotation.
    /// </summary>
    void PointerStopFloat()
    {
        if (pointer == null) return;

        Fader fader = pointer.GetComponent<Fader>();
        if(fader != null)
        {
            Destroy(fader);
        }

        Fader f = pointer.AddComponent<Fader>();
        f.fadeIn = false;
        StartCoroutine(waitThenCallback(1f, delegate ()
        {
            if (pointer != null) pointer.SetActive(false);
            pointer.transform.eulerAngles = new Vector3(0, 0, 0);
        }));
    }
    /// <summary>
    /// Restarts the pointer animation: the old Fader and FloatingObject are removed so a new bob
    /// centre and fade-in take effect. The bob is 2% of the screen height, and alpha starts at 0
    /// for the Fader to raise.
    /// </summary>
    void PointerStartFloat(Vector3 pos)
    {
        if (pointer == null) return;
        pointer.SetActive(true);
        CanvasGroup cg = pointer.GetComponent<CanvasGroup>();
        if(cg != null)
        {
            cg.alpha = 0;
        }

        Fader fader = pointer.GetComponent<Fader>();
        if (fader != null)
        {
            Destroy(fader);
        }

        FloatingObject floating = pointer.GetComponent<FloatingObject>();
        if (floating != null)
        {
            Destroy(floating);
        }
        pointer.transform.position = pos;
        floating = pointer.AddComponent<FloatingObject>();
        floating.SetDefaultPosition(pos);
        floating.SetVMovementSize(Camera.main.pixelHeight*0.02f);

        if (cg == null) cg =  pointer.AddComponent<CanvasGroup>();
        cg.alpha = 0;

        Fader f = pointer.AddComponent<Fader>();
        f.fadeIn = true;
    }
    private void Update()
    {
        // While no 900001 items remain, a 60-second countdown grants one item for free, and each
        // frame the first booster label is overwritten with the seconds left. Once the item is
        // added, the boosterCount check below redraws the label.
        if(Player.player.GetItemCount("900001") <= 0)
        {
            nextHint -= Time.deltaTime;
            if (nextHint < 0)
            {
                nextHint = 60;
                Player.player.AddItem("900001", 1);
            }
            else
            {
                boosters[0].text = (int)nextHint + LocalizedString.Localize("seconds", false);
                boosters[0].fontSize = 70;
                boosters[0].color = Color.black;
                boosters[0].GetComponent<Outline>().enabled = false;
            }
        }

        // The timer is shown only in time-limited quests, checked again every frame.
        hotimer.SetActive(Player.player.mode == QuestMode.time_limited);


        // Shine plays on all four buttons only after five seconds without a click, once the
        // tutorial has reached bca3, and never while paused.
        shineTimeout -= Time.deltaTime;
        foreach (Button btn in btns)
        {
            btn.GetComponent<Coffee.UIExtensions.UIShiny>().enabled = shineTimeout < 0 && Player.player.tutorial >= Tutorial.bca3 && !Player.player.pause;
        }
        if (Input.GetMouseButtonDown(0))
        {
            shineTimeout = 5;
        }

        UpdateTutorial();

        // Polls the four booster counts and redraws the labels only when one has changed.
        bool countsChanged = false;
        for (int i = 0; i < 4; i++)
        {
            if (boosterCount[i] != Player.player.GetItemCount("90000" + (i + 1)))
            {
                boosterCount[i] = Player.player.GetItemCount("90000" + (i + 1));
                countsChanged = true;
            }
        }
        if (countsChanged)
        {
            UpdateBoostersLabels();
        }

        if(pointer != null && !Player.player.pause)
        {
            // During the lupa3 step, once two items remain to be found, the pointer is shown over
            // the first booster if it is not already visible.
            if (Player.player.tutorial == Tutorial.lupa3)
            {
                if(!pointer.activeSelf && Player.player.questSettings.items.Count == 2)
                {
                    PointerStartFloat(boosters[0].transform.position + Vector3.up * Camera.main.pixelHeight / 5);
                }
            }
        }



        // The penalty popup rises 5% of the screen height per second until showPunish, which
        // TimePunish sets to 1, runs out.
        if (showPunish > 0)
        {
            showPunish -= Time.deltaTime;
            punishTimer.transform.position += Vector3.up * Time.deltaTime * Camera.main.pixelHeight * 0.05f;
            if(showPunish  <= 0)
            {
                punishTimer.SetActive(false);
            }
        }
    }
}
