/*
 * Location popup for a map scene: it slides down from above the screen, fills itself from the
 * scene's data and the player's progress, and decides what its explore buttons do. Start caches
 * child objects, stores the static wnd instance and hides the window; Show then fills and opens
 * it, so Show must run after Start. Accept checks the access item first and then energy, opening
 * the item info window through the stored MapInterface and retrying itself once the item is
 * supplied. Update drives the slide in and out through t, sets the player's pause flag every frame
 * while active, and hides the window when the exit slide ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class Location : UIElement {
    public static Location wnd;
    
    private Vector3 defaultPositionEn;
    private Vector3 defaultPosition;
    /// <summary>
    /// Offset upward by the camera's pixel height; Show places the window here and Update
    /// interpolates from this point to the resting spot.
    /// </summary>
    private Vector3 topPosition;
    /// <summary>
    /// Slide progress: 0 at topPosition, 1 at rest, and 3 once fully slid off the bottom, when the
    /// window hides.
    /// </summary>
    private float t;
    /// <summary>
    /// Set by Accept or OK; only then may t pass 1 and the exit slide begin.
    /// </summary>
    private bool close;
    private Button explore;
    private Button explore1;
    private Button dispell;
    private Button left;
    private Button right;
    private Image specialimg;
    private Image locationBg;
    private Text specialcost;
    private GameObject sep;
    private GameObject lockedlock;
    /// <summary>
    /// Explore action passed to Show; cleared when the scene is locked, so Accept then only closes.
    /// </summary>
    private UnityAction fnc;
    /// <summary>
    /// Records that Show lifted the locen object by 15 units, so the next Show can lower it back
    /// before deciding again.
    /// </summary>
    private bool movedUp;

    private string locationID;
    private MapInterface mapInterface;
    
    private GameObject pointer;

    /// <summary>
    /// Seconds left during which Update keeps shifting the item list content right.
    /// </summary>
    private float showContent;
    
    /// <summary>
    /// False when the player's level is below the scene's unlock level; Accept then skips its
    /// access and energy checks and just closes.
    /// </summary>
    private bool canExplore;

    private void Start() {
        FitUI(1);
        pointer = transform.Find("pointer").gameObject;
        // The hint pointer shows only when tutorial is none, while the close button below shows
        // only otherwise.
        pointer.SetActive(Player.player.tutorial == Tutorial.none);
        defaultPosition = transform.position;
        topPosition = defaultPosition;
        topPosition.y += Camera.main.pixelHeight;
        wnd = this;
        // Hidden until Show is called; wnd stays set while the window is hidden.
        wnd.gameObject.SetActive(false);
        InitButton("locclose", OK).SetActive(Player.player.tutorial != Tutorial.none);
        // All three action buttons run Accept; the last two and the arrows start hidden.
        explore = InitButton("locexplore", Accept).GetComponent<Button>();
        explore1 = InitButton("locan", Accept).GetComponent<Button>();
        dispell = InitButton("locde", Accept).GetComponent<Button>();
        left = InitButton("locleft", null).GetComponent<Button>();
        right = InitButton("locright", null).GetComponent<Button>();
        transform.Find("locruby").gameObject.SetActive(false);
        locationBg = transform.Find("locationimage").GetComponent<Image>();
        specialimg = transform.Find("specialimg").GetComponent<Image>();
        specialcost = transform.Find("specialcost").GetComponent<Text>();
        sep = transform.Find("locsep").gameObject;
        lockedlock = transform.Find("lockedlock").gameObject;

        sep.gameObject.SetActive(false);
        specialimg.gameObject.SetActive(false);
        specialcost.gameObject.SetActive(false);
        
        explore1.gameObject.SetActive(false);
        dispell.gameObject.SetActive(false);
        left.gameObject.SetActive(false);
        right.gameObject.SetActive(false);

        // Runs the base class's callback only after every child reference above is cached.
        if (callback != null) callback();
    }
    
    /// <summary>
    /// Runs callback after time seconds of scaled game time; Accept uses it to retry one second
    /// after spending an energy item.
    /// </summary>
    private IEnumerator waitThenCallback(float time, UnityAction callback) {
        yield return new WaitForSeconds(time);
        callback();
    }

    /// <summary>
    /// Opens the popup; the explore button runs listener.
    /// </summary>
    public void Show(string lID, List<GameObject> modes, List<GameObject> anomalies, MapInterface ui, UnityAction listener = null) {
        mapInterface = ui;

        AudioManager.Sfx("popup");

        fnc = listener;
        // Half a second of extra rightward pushes of the list content, applied each frame in
        // Update.
        showContent = 0.5f;
        
        locationID = lID;
        transform.position = topPosition;
        // Undoes the 15-unit lift from the previous Show before the access branch below decides
        // again whether to lift it.
        if (movedUp) {
            var locen = transform.Find("locen");
            locen.position -= Vector3.up * 15;
        }        
        movedUp = false;
        // Restarts the slide-in from topPosition; close false lets Update hold the window at rest
        // once t reaches 1.
        t = 0;
        close = false;
        gameObject.SetActive(true);
        transform.Find("reward1").GetComponent<Text>().text = "+ " + Player.player.questSettings.coins;
        transform.Find("reward2").GetComponent<Text>().text = "+ " + Player.player.questSettings.exp;
        transform.Find("energy").GetComponent<Text>().text = "- "  + Player.player.questSettings.energy;

        canExplore = true;
        DataTypes.Scenes sc = null;
        // Linear search of Data.scenes for the first entry whose uid equals the requested id.
        foreach (DataTypes.Scenes scene in Data.scenes) {
            if (scene.uid == locationID) {
                sc = scene;
                break;
            }
        }
        if (Player.player.lvl < sc.unlock) canExplore = false;
        
        bool high = true;
        // systemMemorySize is in megabytes, so devices under 768 MB load the background from the
        // low subfolder.
        if (SystemInfo.systemMemorySize < 768) {
            high = false;
        }
        
        Texture2D source = Resources.Load("locations/" + (high ? "" : "low/" ) + locationID) as Texture2D;
        if (source) {
            // Pivot (0,0) puts the sprite's origin at its bottom-left corner.
            locationBg.sprite = Sprite.Create(source, new Rect(0.0f, 0.0f, source.width, source.height), new Vector2());
        }
        
        float progress = Player.player.GetProgress(locationID.ToString());
        var modeIndex = 0;
        // Each 10 points of progress moves one row down the difficulty table, clamped to the last
        // row; for example 57 gives row 5, and any value past the table uses the final row.
        var difficultyRow = (int)(progress / 10);
        if (difficultyRow >= Data.difficulty.Length) difficultyRow = Data.difficulty.Length - 1;
        int anomalyID = Data.difficulty[difficultyRow].anomaly;
        // Maps the row's type code to an index in modes; an unknown code keeps index 0.
        if (Data.difficulty[difficultyRow].type == "abc") modeIndex = 0;
        if (Data.difficulty[difficultyRow].type == "sil") modeIndex = 1;
        if (Data.difficulty[difficultyRow].type == "bca") modeIndex = 2;
        // A nonzero scene mode is 1-based and overrides the table, and such scenes show no
        // anomaly.
        if (sc.mode != 0) {
            modeIndex = sc.mode - 1;
            anomalyID = 0;
        }

        Image locImage = transform.Find("locationmode").GetComponent<Image>();
        locImage.sprite = modes[modeIndex].GetComponent<SpriteRenderer>().sprite;
        // Mode and anomaly icons stay hidden while the scene is locked.
        locImage.enabled = (Player.player.lvl >= sc.unlock);

        Image anomImage = transform.Find("anomalymode").GetComponent<Image>();
        if (Player.player.lvl >= sc.unlock && anomalyID > 0) {
            // anomalyID is 1-based into anomalies; 0 means none, which the condition above
            // excludes.
            anomImage.sprite = anomalies[anomalyID - 1].GetComponent<SpriteRenderer>().sprite;
            anomImage.SetNativeSize();
            anomImage.enabled = true;
        } else {
            anomImage.enabled = false;
        }
        anomImage.gameObject.transform.localScale = new Vector3(1.5f, 1.5f);
        
        // Progress is shown per rank: each full 100 beyond the first 100 raises the rank, capped
        // at 4 with a full bar. For example 250 gives rank 3 at 50%, exactly 200 gives rank 2 at
        // 100%, and 450 hits the cap as rank 4 at 100%.
        int rank = 1;
        while (progress > 100.0f) {
            progress -= 100.0f;
            rank++;
            if (rank > 4) {
                rank = 4;             
                progress = 100;
                break;
            }
        }

        string access = "";
        // Show always requires one access item, the same count Accept checks.
        int requiredAccess = 1;

        if (sc != null) {
            transform.Find("header").GetComponent<Text>().text = LocalizedString.Localize(sc.name);
            access = sc.access;
            requiredAccess = 1;
            if (sc.unlock > Player.player.lvl) {
                transform.Find("lockedlock/tounlock").GetComponent<Text>().text = LocalizedString.Localize("needlevel") +" "+sc.unlock + " "+ LocalizedString.Localize("tounlock");
                lockedlock.SetActive(true);
                // Locked scene: clearing fnc and relabelling the explore button make that button
                // act as a close button.
                fnc = null;
                explore.transform.Find("header").GetComponent<Text>().text = LocalizedString.Localize("closewindow");
            } else {
                lockedlock.SetActive(false);
                explore.transform.Find("header").GetComponent<Text>().text = LocalizedString.Localize("locexplore");
            }
        }


        // Scenes with an access item show its icon and a required/owned label, e.g. "1/0" in red
        // when none are owned.
        if (access.Length > 0) {
            specialimg.sprite = Player.player.LoadSpriteFromBundle("items", "Assets/items/" + access + ".png");
            int currentCount = Player.player.GetItemCount(access);
            specialcost.text = "" + requiredAccess + "/" + currentCount;
            if (currentCount < requiredAccess) {
                specialcost.color = Color.red;
            } else {
                specialcost.color = Color.white;
            }

            specialimg.gameObject.SetActive(true);
            specialcost.gameObject.SetActive(true);

            Button button = specialimg.GetComponent<Button>();
            // This image keeps its button across calls, so old listeners are cleared before each
            // Show adds a new one.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() => OnClickItem(access));
            // Clicking the access icon opens item info, except for coin, whose button is disabled.
            if (access != "coin") {
                button.enabled = true;
            } else {
                button.enabled = false;
            }
            
            Transform locen = transform.Find("locen");
            locen.localScale = new Vector3(0.8f, 0.7f);
            // Lifts and shrinks locen to make room for the access icon; movedUp lets the next Show
            // undo the lift.
            locen.position += Vector3.up * 15;
            movedUp = true;
        } else {
            specialimg.gameObject.SetActive(false);
            specialcost.gameObject.SetActive(false);
            Transform locen = transform.Find("locen");
            locen.localScale = new Vector3(1, 1);       
        }

        transform.Find("rank").GetComponent<Text>().text = LocalizedString.Localize("rank_" + rank);
        transform.Find("progress").GetComponent<Text>().text = "" + (int)(progress) + "%";
        transform.Find("locexplore_progress").localScale = new Vector3(progress / 100.0f, 1.0f, 0  );
        
        
        // Show items
        GameObject list = transform.Find("list").gameObject;
        GameObject content = list.transform.Find("viewport/content").gameObject;
        GameObject slotPrefab = list.transform.Find("viewport/slot").gameObject;
        // Old slots are removed before refilling; Destroy takes effect at the end of the frame.
        foreach (Transform childTransform in content.transform) {
            Destroy(childTransform.gameObject);
        }

        List<string> loot = Player.player.questSettings.locationItems;
        // Starts at -750 and grows 150 per slot with a sprite, then is clamped at zero below: 3
        // slots give 0 and 7 slots give 300, so the width only grows from the sixth slot on.
        var contentWidth = -750;
        for (int i = 0; i < loot.Count; i++) {
            Sprite sprite = Player.player.LoadSpriteFromBundle("items", "Assets/items/" + loot[i] + ".png");
            // Items whose sprite fails to load get no slot and add no width.
            if (sprite != null) {
                GameObject newSlot = Instantiate(slotPrefab);
                newSlot.transform.SetParent(content.transform);
                Image image = newSlot.GetComponent<Image>();
                image.sprite = sprite;
                RectTransform rt = newSlot.GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2(100, 100);
                newSlot.transform.localScale = new Vector3(1,1,1);
                
                contentWidth = contentWidth + 150;
                Button button = newSlot.AddComponent<Button>();
                // Copied into a per-iteration local so each button's lambda keeps its own item id.
                string itemID = loot[i];
                button.onClick.AddListener(() => OnClickItem(itemID));
            }
        }

        if (contentWidth < 0) contentWidth = 0;
        
        Vector2 size = content.GetComponent<RectTransform>().sizeDelta;
        size.x = contentWidth;
        content.GetComponent<RectTransform>().sizeDelta = size;
        // Update keeps adding this same shift each frame while showContent lasts.
        content.transform.localPosition += Vector3.right * 1000;
    }

    private void OnClickItem(string item) {
        // Asks mapInterface to open the item info window on the Canvas, then fills it with item
        // from the delegate.
        mapInterface.InitWindow("gui_iteminfo", delegate {
            Iteminfo.wnd.Show(item, false, null, null, "msgboxok", "locexplore", "", "");
        }, "Canvas");
    }
    
    /// <summary>
    /// Returns the id of the first type 5 store entry the player owns, or an empty string if none
    /// is owned; Accept uses it to pick which energy item to offer.
    /// </summary>
    private string HaveEnergyItem() {
        foreach (DataTypes.Store item in Data.store) {
            if (item.type == 5) {
                if (Player.player.GetItemCount(item.id) > 0) {
                    return item.id;
                }
            }
        }
        return "";
    }

    private void Accept() {
        if (Player.player.tutorial == Tutorial.none) {
            Player.player.TutorialStep(8);
        }
        pointer.SetActive(false);
        // The access item is read from questSettings here, while Show reads it from the scene
        // entry; both require one.
        string access = Player.player.questSettings.access;
        int requiredAccess = 1;
        
        // Checks run in order: missing access item first, then energy, then the actual explore; a
        // locked scene skips both checks and just closes.
        if (canExplore && access != null && access.Length > 0 && Player.player.GetItemCount(access) < requiredAccess) {
            mapInterface.InitWindow("gui_iteminfo", delegate {
                Iteminfo.wnd.Show(access, true, delegate {
                    // Either dialog action retries Accept once the item is owned, so the energy
                    // check runs next on the same path.
                    if (Player.player.GetItemCount(access) >= requiredAccess) {
                        Accept();
                    } else {
                        
                    }
                }, delegate {
                    if (Player.player.GetItemCount(access) >= requiredAccess) {
                        Accept();
                    } else {
                        // Item still missing: close the popup and point the map at a location that
                        // can supply it.
                        OK();
                        string whereCanGet = Player.player.WhereCanFindItem(access);
                        if (mapInterface != null) {
                            mapInterface.ShowLocation(whereCanGet);
                        }
                    }
                }, "locfind", "timeoutbuy", LocalizedString.Localize("notenoughaccess"), "");
            }, "Canvas");
        } else if (canExplore && Player.player.questSettings.energy > Player.player.energy) { // no energy, use alternative from inventory or buy from store?
            string energyitem = HaveEnergyItem();
            // With no owned energy item, a fixed fallback item id is offered instead, with the buy
            // label.
            if (energyitem == "") {
                energyitem = "500001";
            }
            int ownedCount = Player.player.GetItemCount(energyitem);
            string desc = LocalizedString.Localize("notenoughenergy");
            mapInterface.InitWindow("gui_iteminfo", delegate {
                Iteminfo.wnd.Show(energyitem, true, delegate {
                    // Both dialog actions do the same thing: if the item is owned, its _params
                    // value is parsed as the energy amount and added, the item is removed, the
                    // player saved, and Accept reruns after one second.
                    if (Player.player.GetItemCount(energyitem) > 0) {
                        foreach (DataTypes.Items item in Data.items) {
                            if (item.id == energyitem) {
                                Player.player.energy += int.Parse(item._params);                                
                                Player.player.AddAchievementProgress("useenergy", 1);
                                Player.player.RemoveItem(item.id);
                                Player.player.Save();
                                break;
                            }
                        }
                        // The retry repeats the energy check, so if energy still falls short this
                        // dialog opens again.
                        StartCoroutine(waitThenCallback(1, delegate {
                            Accept();
                        }));
                    } else {
                        
                    }
                }, delegate { 
                    if (Player.player.GetItemCount(energyitem) > 0) {
                        foreach (DataTypes.Items item in Data.items) {
                            if (item.id == energyitem) {
                                Player.player.energy += int.Parse(item._params);
                                Player.player.AddAchievementProgress("useenergy", 1);
                                Player.player.RemoveItem(item.id);
                                Player.player.Save();
                                break;
                            }
                        }
                        StartCoroutine(waitThenCallback(1, delegate {
                            Accept();
                        }));
                    }
                }, "msgboxno", (ownedCount > 0) ? "energyuse" : "timeoutbuy", LocalizedString.Localize("notenoughenergyheader"), desc);
            }, "Canvas");
        } else {
            // Closing starts the exit slide; the explore action runs only for unlocked scenes.
            close = true;
            if (canExplore) {
                if (fnc != null) fnc();            
            }
        }

    }

    private void Dispell() {

    }
    
    private void OK() {
        // Closes without running the explore action.
        close = true;
        pointer.SetActive(false);
    }


    
    private void Update() {
        // While the mouse button is up, the list snaps to 150-unit steps, the same as the slot
        // spacing in Show.
        if (Input.GetMouseButton(0) == false) {
            Snap(transform.Find("list").gameObject, 150, true, false);
        }
        
        if (showContent > 0) {
            showContent -= Time.deltaTime;
            GameObject content = transform.Find("list/viewport/content").gameObject;
            content.transform.localPosition += Vector3.right * 1000;
        }

        // Set every frame while active and cleared only when the exit slide finishes.
        Player.player.pause = true;
        // t rises at 2 per second: 0.5 s to slide in, then it is held at 1 until close is set.
        t += Time.deltaTime * 2;
        if (t > 1 && !close) {
            t = 1;
        }

        // Stays linear past t = 1: t = 2 puts the window one screen height below rest, t = 3 two
        // heights below.
        transform.position = ((defaultPosition - topPosition) * t) + topPosition;
        // The exit from t = 1 to 3 takes one second, after which the window hides and the pause
        // flag is cleared.
        if (t >= 3) {
            gameObject.SetActive(false);
            Player.player.pause = false;
        }
    }
}
