/*
 * Runs one hidden-object round in Unity. Start frames the camera on the background sprite, picks
 * the objects to find from the scene's children, registers them in
 * Player.player.questSettings.items, and sets quest rules from the tutorial and anomaly state.
 * Each frame, Update pushes time and labels to the HOInterface panel, steps the tutorial and the
 * night mask, counts quest time down with talisman slowdowns and click-spam penalties, and
 * raycasts taps onto the first few items. ClickHOObject hides a found sprite, flies a canvas copy
 * to its label and spawns coin and star loot. Public RemoveHOObject drops an item and starts
 * WinRound once the list is empty.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// Most round state lives in Player.player.questSettings (items, time, coins, exp), which this
/// component both reads and rewrites while Start, Update and the booster methods run.
/// </summary>
public class HiddenObjectScene : MonoBehaviour
{
    /// <summary>
    /// Panel found under the Canvas in Start; every label, timer and dialog update goes through it,
    /// so it must be set before the first Update.
    /// </summary>
    HOInterface panel = null;
    /// <summary>
    /// Set at the end of Start so the first Update pushes time and labels to the panel exactly
    /// once.
    /// </summary>
    bool postInit = false;
    Loading loader = null;
    Vector3 touchPosWorld;
    private Camera cam;
    bool touchStarted = false;
    GameObject found = null;
    GameObject hint = null;
    GameObject coin = null;
    GameObject exp = null;
    GameObject canvas = null;
    CameraControl cc = null;
    GameObject emptyimage = null;
    /// <summary>
    /// Seconds of quest time still to apply: positive adds time (Add1Minute), negative drains it
    /// (click penalty). Update moves it one step toward zero per tick and pauses the normal
    /// countdown while it is nonzero.
    /// </summary>
    int minuteTimer = 0;
    /// <summary>
    /// Countdown to the next minuteTimer tick; Update resets it to 1/15 s after each tick.
    /// </summary>
    float minuteTimerDelay = 0;
    /// <summary>
    /// Remaining length of the current click-penalty window; at or below zero means no window is
    /// open.
    /// </summary>
    float lastClickTime = 0;
    /// <summary>
    /// Index into Data.punish; grows by one per penalty and stops at the last entry.
    /// </summary>
    int punish = 0;
    /// <summary>
    /// Clicks counted inside the open penalty window.
    /// </summary>
    int punishClicks = 0;
    /// <summary>
    /// Camera position when the current touch began; UpdateNightPos adds part of the camera's
    /// travel since then to the mask position.
    /// </summary>
    Vector3 touchStartCameraPos;
    GameObject night = null;
    /// <summary>
    /// Target of the night-mask glide, already offset and clamped by UpdateNightPos.
    /// </summary>
    Vector3 nightPos = new Vector3(0, 0, 0);
    /// <summary>
    /// Mask position when the current glide started.
    /// </summary>
    Vector3 startNightPos = new Vector3(0, 0, 0);
    /// <summary>
    /// Glide progress running from 1 down to 0; the mask sits at nightPos once it reaches 0.
    /// </summary>
    float nightPosTimer = 0;
	/// <summary>
	/// Seconds left during which the night mask is forced off; set by DisableNightMode and counted
	/// down in UpdateTutorial.
	/// </summary>
	float nightModeDisableTimer = 0;
    GameObject pointer = null;
    /// <summary>
    /// Ensures panel.HideZoomHand is called only once, after the camera first reports
    /// maxZoomFinished.
    /// </summary>
    bool handHiding = false;

    // Use this for initialization
    void Start()
	{
        // For a player with exactly this name, the round is won automatically one second after
        // start.
        if (Player.player.playername == "W A R P")
        {
            StartCoroutine(waitThenCallback(1.0f, delegate
            {
                StartCoroutine(WinRound());
            }));
        }

        night = GameObject.Find("nightmask");
        punishClicks = 0;
        punish = 0;
		canvas = GameObject.Find("Canvas");
		// Weights canvas scaling 0.7 toward screen height and 0.3 toward width.
		canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.7f;
		loader = GameObject.Find("loader").GetComponent<Loading>();
        pointer = GameObject.Find("scenepointer");
        if (pointer != null)
        {
            pointer.SetActive(false);
        }
		// Seeds Unity's RNG from the clock so object choice, variants and decorations differ
		// between runs; the tick count is truncated to int.
		UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
		coin = GameObject.Find("FX/coin");
		coin.gameObject.SetActive(false);
		exp = GameObject.Find("FX/star");
		exp.gameObject.SetActive(false);
		hint = GameObject.Find("FX/hint");
		hint.SetActive(false);
		found = GameObject.Find("FX/Found");
		found.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		found.SetActive(false);

		cam = Camera.main;
		cc = cam.GetComponent<CameraControl>();
		// The "bg_static" child's sprite bounds are the world area that the camera and all
		// placement rules work from.
		Bounds bounds = transform.Find("bg_static").GetComponent<SpriteRenderer>().bounds;
		Vector3 camPos = (bounds.max - bounds.min) * 0.5f + bounds.min;
		camPos.z = cam.transform.position.z;
		// A wide view of size 8 is used while measuring the screen; it is narrowed to 4 after the
		// objects are chosen.
		cam.orthographicSize = 8.0f;
		// Calculate top left and bottom right bounds
		var min = cam.ScreenToWorldPoint (new Vector3 (0f, cam.pixelHeight * 0.1f));
		var max = cam.ScreenToWorldPoint (new Vector3 (cam.pixelWidth, cam.pixelHeight));
		float width = bounds.max.x - bounds.min.x;
		float height = bounds.max.y - bounds.min.y;
		float screenRatio = cam.pixelWidth / (float)cam.pixelHeight;
		float mapRatio = width / height;
		// Crops the background to the screen's aspect ratio. Example: a 40×20 map (ratio 2) on a
		// 16:9 screen (1.78) keeps height 20 and narrows width to 40·1.78/2 ≈ 35.6; a 30×20 map
		// (1.5) keeps width 30 and cuts height to 20·1.5/1.78 ≈ 16.9.
		if (mapRatio > screenRatio) {
			width = width * screenRatio / mapRatio;
		} else {
			height = height * mapRatio / screenRatio;
		}
		var newMin = min.x;
		if (bounds.min.x > newMin) {
			newMin = bounds.min.x;
		}
		var newMax = max.x;
		if (bounds.max.x < newMax) {
			newMax = bounds.max.x;
		}
		// Centres the camera on the background, shifted up by the camera controller's deltaY.
		camPos = (bounds.max - bounds.min) * 0.5f + bounds.min + cc.deltaY * Vector3.up;
		// Bounds become the cropped rectangle around that centre. As cc.bounds they limit camera
		// panning and the night mask, and the placement margins below use them too.
		bounds.min = camPos + Vector3.left * width / 2.0f + Vector3.down * (height * 0.5f);
		bounds.max = camPos + Vector3.right * width / 2.0f + Vector3.up * height / 2.0f;
		camPos.z = cam.transform.position.z;
		cam.transform.position = camPos;

		cc.bounds = bounds;
        
        handHiding = false;
        Dictionary<string, List<SceneObject>> sceneObjectsList = new Dictionary<string, List<SceneObject>>();
		float lvl = Player.player.lvl;
		if (lvl < 1f) {
			lvl = 1f;
		}
		// Smallest allowed sprite extent, which shrinks as the player level rises (level floored
		// at 1). Example: 1536 px screen height at level 3 gives 1536/2048/3 = 0.25 world units.
		float minSize = UnityEngine.Camera.main.pixelHeight / 2048.0f / lvl;
		// A child is a candidate when it is active and its name contains "_" but neither "static"
		// nor "shadow". The text before the first "_" groups variants: "vase_2" and "vase_5" both
		// go into the "vase" list. Every candidate starts hidden; only the chosen ones are shown
		// again later.
		foreach (Transform child in transform) {
			bool canBeHO = child.name.Contains("_");
			bool canBeHOSkip = child.name.Contains("static");
			bool canBeShadowSkip = child.name.Contains("shadow");
			if (child.gameObject.activeSelf && canBeHO && !canBeHOSkip && !canBeShadowSkip) {
				SceneObject sc = new SceneObject();
				string canvasName = child.name;
				int pos = canvasName.IndexOf("_");
				if (pos >= 0) {
					canvasName = canvasName.Remove(pos);
				}
				sc.obj = child.gameObject;
				sc.canvasName = canvasName;
				sc.obj.SetActive(false);
				// shadow...
				Transform shadow = transform.Find(child.name + "_shadow");
				if (shadow) {
					sc.shadow = shadow.gameObject;
					sc.shadow.SetActive(false);
				}
				// check min size
				List<SceneObject> objs;
				if (!sceneObjectsList.ContainsKey(canvasName)) {
					objs = new List<SceneObject>();
					sceneObjectsList[canvasName] = objs;
				} else {
					objs = sceneObjectsList[canvasName];
				}
				Vector3 objPos = child.transform.position;
				// Keeps a variant only if it lies inside the cropped view with margins: 5% of the
				// width on both sides, 20% of the height at the bottom, 10% at the top. It is then
				// dropped again if its sprite extents fall under minSize. A name can therefore end
				// up with an empty list.
				if (objPos.x >= bounds.min.x + width*0.05f && objPos.x < bounds.max.x - width*0.05f &&
					objPos.y >= bounds.min.y + height*0.2f && objPos.y < bounds.max.y - height*0.1f) {
					objs.Add(sc);
					SpriteRenderer spriteRenderer = child.GetComponent<SpriteRenderer>();
					if (spriteRenderer.bounds.extents.magnitude < minSize)
					{
						objs.Remove(sc);
					}
				}
			}
			// Plain decoration children, whose names have no "_", are each hidden with a 30%
			// chance to vary the scene.
			if (!canBeHO && !canBeHOSkip && !canBeShadowSkip && UnityEngine.Random.Range(0, 100) < 30)
			{
				child.gameObject.SetActive(false);
			}
		}
		cam.orthographicSize = 4.0f;
        List<SceneObject> mySceneObjects = new List<SceneObject>();
        List<string> sceneObjectsLevel = new List<string>();
        List<string> sceneObjectsPriority = new List<string>();
        // Collects every group name, including names whose variant list ended up empty.
        foreach (KeyValuePair<string, List<SceneObject>> item in sceneObjectsList)
        {
            if (!sceneObjectsLevel.Contains(item.Key))
            {
                sceneObjectsLevel.Add(item.Key);
            }
        }
        Player.player.pause = false;
        // The scene object's own name serves as the quest location.
        Player.player.questSettings.location = name;
        Player.player.StartNewQuestFromLocation(Player.player.questSettings.location);
        // Before tutorial stage bca1 the round is a three-item tutorial round. Otherwise twelve
        // items are used, and offset 100 marks that list and offset are to be randomised below.
        if (Player.player.tutorial < Tutorial.bca1)
        {
            Player.player.tutorial = Tutorial.none;
            Player.player.questSettings.defaultCount = 3;
        }
        else
        {
            Player.player.questSettings.offset = 100;
            Player.player.questSettings.defaultCount = 12;
        }
        if (Player.player.questSettings.anomaly == Anomaly.reverse_location)
        {
            Player.player.questSettings.type = "abc";
        }
        // anomaly
        if (Player.player.questSettings.anomaly == Anomaly.reverse_location)
        {
            Vector3 scale = transform.localScale;
            scale.x = -scale.x;
            transform.localScale = scale;
            GameObject go = GameObject.Find("SceneFX");
            if (go != null)
            {
                Vector3 pt = go.transform.position;
                pt.x = -pt.x;
                go.transform.position = pt;
                Vector3 sc = go.transform.localScale;
                sc.x = -sc.x;
                go.transform.localScale = sc;
            }
        }
        // Names listed in the comma-separated priority string come first, in that order, but only
        // if the scene has them. Duplicates and unknown names are dropped.
        if (Player.player.questSettings.priority != null)
        {
            char[] separatorComma = new char[]{','};
            string[] priority = Player.player.questSettings.priority.Split(separatorComma, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in priority)
            {
                if (sceneObjectsLevel.Contains(item) && !sceneObjectsPriority.Contains(item))
                {
                    sceneObjectsPriority.Add(item);
                }
            }
        }
        // The remaining names follow in dictionary order.
        foreach (string item in sceneObjectsLevel)
        {
            if (!sceneObjectsPriority.Contains(item))
            {
                sceneObjectsPriority.Add(item);
            }
        }
        // Replaces the sentinel with random values from 1 to 99 (Random.Range with int arguments
        // excludes its upper bound).
        if (Player.player.questSettings.offset == 100)
        {
            Player.player.questSettings.list = UnityEngine.Random.Range(1, 100);
            Player.player.questSettings.offset = UnityEngine.Random.Range(1, 100);
        }
        int questOffset = Player.player.questSettings.offset;
        if (sceneObjectsLevel.Count > 0)
        {
            // Walks the priority list exactly once, starting at a rotated position. Example: 5
            // names with offset 7 visit indices 7..11, which map to 2, 3, 4, 0, 1, so the earliest
            // names can land at the end.
            for (int i = questOffset; i < sceneObjectsPriority.Count + questOffset; i++)
            {
                List<SceneObject> variants = sceneObjectsList[sceneObjectsPriority[i % sceneObjectsPriority.Count]];
                // Up to 10 tries per name. A name whose tries all fail, or whose variant list is
                // empty, contributes nothing.
                for (int k = 0; k < 10; k++)
                {
                    SceneObject v = null;
                    if (variants.Count > 0) {
                        // Picks among the first (list % count) + 1 variants only. Example: list 7
                        // with 3 variants gives 7 % 3 = 1, so Range(0, 2) yields index 0 or 1.
                        v = variants[UnityEngine.Random.Range(0, Player.player.questSettings.list % variants.Count + 1)];
                    }
                    if (v != null)
                    {
                        foreach (SceneObject mySceneObject in mySceneObjects)
                        {
                            float minDistance = 2.0f;
                            float distance = Vector3.Distance(mySceneObject.obj.transform.position, v.obj.transform.position);
                            // Rejects a variant closer than 2 world units to one already chosen,
                            // so chosen objects never overlap closely.
                            if (distance < minDistance)
                            {
                                v = null;
                                break;
                            }
                        }
                    }
                    if (v != null)
                    {
                        mySceneObjects.Add(v);
                        break;
                    }
                }
            }	
        }
        emptyimage = canvas.transform.Find("emptyimage").gameObject;
        panel = canvas.transform.Find("gui_hopanel").GetComponent<HOInterface>();
        panel.hoscene = this;
        Player.player.questSettings.items = new List<HOObject>();
		int hoObjectCount = 0;
		// The first defaultCount chosen objects become quest items with a collider, an HOObject
		// and a hidden canvas image cloned from emptyimage. Later ones are shown as decoys without
		// a collider, each with a 49% chance (values 51..99 of 0..99), until the total shown
		// reaches twice defaultCount.
		foreach (SceneObject sceneObject in mySceneObjects)
        {
			if (Player.player.questSettings.items.Count < Player.player.questSettings.defaultCount)
            {
				hoObjectCount++;
                sceneObject.obj.SetActive(true);
                if (sceneObject.shadow != null)
                {
                    sceneObject.shadow.SetActive(true);
                }
                sceneObject.obj.AddComponent(typeof(BoxCollider2D));
				sceneObject.obj.AddComponent(typeof(HOObject));
                HOObject hoObject = sceneObject.obj.GetComponent<HOObject>();
                hoObject.scene = this;
                hoObject.shadow = sceneObject.shadow;
                hoObject.canvasName = sceneObject.canvasName;
                hoObject.canvasObj = Instantiate(emptyimage);
                hoObject.canvasObj.transform.SetParent(canvas.transform);
                hoObject.canvasObj.SetActive(false);
                Player.player.questSettings.items.Add(hoObject);
			}
            else if (hoObjectCount < Player.player.questSettings.defaultCount * 2 && UnityEngine.Random.Range(0, 100) > 50)
            {
				hoObjectCount++;
				sceneObject.obj.SetActive(true);
				if (sceneObject.shadow != null)
				{
					sceneObject.shadow.SetActive(true);
				}
            }
        }
		// Shrinks the target count to the number of items actually registered, so a sparse scene
		// yields a shorter quest.
		Player.player.questSettings.defaultCount = Player.player.questSettings.items.Count;
        List<HOObject> items = Player.player.questSettings.items;
        // Shuffles item order with 100 random swaps unless the tutorial is at none. Rounds where
        // the tutorial was just reset to none keep the priority order the tutorial relies on.
        // Order matters because only the first three items can be tapped or hinted.
        if (Player.player.tutorial != Tutorial.none)
        {
            for (int k = 0; k < 100; k++)
            {
                int first = UnityEngine.Random.Range(0, items.Count - 1);
                int second = UnityEngine.Random.Range(0, items.Count - 1);
                HOObject item = items[first];
                items[first] = items[second];
                items[second] = item;
            }
        }
        if (night != null)
        {
            night.SetActive(Player.player.questSettings.night);
        }
        postInit = true;
    }

    /// <summary>
    /// Refuses when nothing is left to find or more than 30 s remain. Otherwise it queues 60 s: the
    /// first tick comes after 1/60 s, later ones every 1/15 s, so the minute is added over about 4
    /// s. The return value reports whether the minute was queued.
    /// </summary>
    public bool Add1Minute()
    {
        if (Player.player.questSettings.items.Count == 0)
        {
            return false;
        }
        if (Player.player.questSettings.time > 30.0f) {
            return false;
        }
        minuteTimer += 60;
        minuteTimerDelay = 1.0f / 60.0f;
        return true;
    }

    /// <summary>
    /// Only one hint may exist at a time, and it targets one of the first three items (the only
    /// tappable ones).
    /// </summary>
    public bool HintObject()
    {
        if (Hint.currentHint != null)
        {
            return false;
        }
        if (Player.player.questSettings.items.Count == 0)
        {
            return false;
        }
        int count = Player.player.questSettings.items.Count;
        if (count > 3)
        {
            count = 3;
        }
        int i = 0;
        // Makes five random picks. An item whose isActive is set is skipped, and if all five picks
        // hit such items no hint is shown.
        while (i++ < 5)
        {
            int offset = UnityEngine.Random.Range(0, count);
            // The hint_first anomaly always targets the first item, and tutorial stage lupa3
            // always the second.
            if (Player.player.questSettings.anomaly == Anomaly.hint_first)
            {
                offset = 0;
            }
            if (Player.player.tutorial == Tutorial.lupa3)
            {
                offset = 1;
            }
            HOObject target = Player.player.questSettings.items[offset];
            if (!target.isActive)
            {
                GameObject hintObject = Instantiate(hint);
                hintObject.GetComponent<Hint>().Show(target.gameObject);
                if (night != null)
                {
                    // Moves the night mask onto the hinted object so it is visible in night
                    // rounds.
                    night.transform.position = target.gameObject.transform.position;
                }
                cam.GetComponent<CameraControl>().zoomOutTime = 3.0f;
                return true;
            }
        }
        return false;
    }

	/// <summary>
	/// Only works while the mask exists, is showing and no disable period is running. It starts a
	/// 60 s period during which UpdateTutorial keeps the mask off.
	/// </summary>
	public bool DisableNightMode() {
		if (night == null) {
			return false;
		}
		if (!night.activeSelf) {
			return false;
		}
		if (nightModeDisableTimer > 0f) {
			return false;
		}
		nightModeDisableTimer = 60.0f;
		return true;
	}

    /// <summary>
    /// Collects up to three items in list order through ClickHOObject, which returns false for
    /// items already marked active, so those do not count.
    /// </summary>
    public bool Remove3Objects()
    {
        int countRemoved = 0;
        foreach (HOObject hoObject in Player.player.questSettings.items)
        {
            if (!hoObject.isActive)
            {
				if (ClickHOObject(hoObject.gameObject)) {
					countRemoved++;
				}
                if (countRemoved >= 3)
                {
                    break;
                }
            }
        }
        if (countRemoved > 0)
        {
            cam.GetComponent<CameraControl>().zoomOutTime = 3.0f;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Swap-remove: the last item fills the removed slot. Example: [A, B, C, D] minus B becomes [A,
    /// D, C]. This pulls the last item into the three tappable slots.
    /// </summary>
    public void RemoveHOObject(GameObject obj)
    {
        List<HOObject> hoObjects = Player.player.questSettings.items;
        for (int i = 0; i < hoObjects.Count; i++)
        {
            if (hoObjects[i].gameObject == obj)
            {
                hoObjects[i] = hoObjects[hoObjects.Count - 1];
                hoObjects.RemoveAt(hoObjects.Count - 1);
                break;
            }
        }
        panel.UpdateHOLabels(name, hoObjects, Player.player.questSettings.defaultCount);
        // An empty list ends the round.
        if (hoObjects.Count == 0)
        {
            StartCoroutine(WinRound());
        }
    }

    /// <summary>
    /// Runs the callback once after the given delay; it stops if this component's coroutines are
    /// stopped first.
    /// </summary>
    private IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback) 
    {
		yield return new WaitForSeconds(time);
		callback();
	}

    IEnumerator ShowDlg()
    {
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Closes the round: advances the tutorial, records achievements, then after one second opens
    /// the win window. That window's callback returns to the "map" scene one second later.
    /// </summary>
    IEnumerator WinRound()
    {
        // Any tutorial stage before bca3 jumps straight to bca3 after winning, skipping the stages
        // in between.
        if (Player.player.tutorial < Tutorial.bca3)
        {
            Player.player.TutorialStep(-1);
            Player.player.tutorial = Tutorial.bca3;
            Player.player.Save();
        }
        if (Player.player.tutorial < Tutorial.ready && Player.player.questSettings.type == "sil")
        {
            Player.player.tutorial = Tutorial.ready;
            Player.player.Save();
        }
        // A long zoom-out shows the whole scene while the win sequence plays.
        cam.GetComponent<CameraControl>().zoomOutTime = 10.0f;
        if (Player.player.questSettings.night) {
            Player.player.AddAchievementProgress("night", 1);
        }
        if (Player.player.questSettings.type == "sil") {
			Player.player.AddAchievementProgress("sil", 1);
        }
		if (Player.player.questSettings.type == "bca") {
			Player.player.AddAchievementProgress("bca", 1);
		}
        yield return new WaitForSeconds(1.0f);
        panel.InitWindow("gui_win", delegate
        {
            Win.win.Show(panel, delegate
            {
                StartCoroutine(waitThenCallback(1.0f, delegate { loader.ChangeScene("map", "track1", string.Empty); }));
            });
        }, "Canvas");
    }

    /// <summary>
    /// Only changes the point while the night mask is showing. It shifts the point 1.5 units
    /// up-left so the lit area sits beside the finger, adds 70% of the camera travel since the
    /// touch began, clamps to cc.bounds and flattens z. Update raycasts taps at this shifted point,
    /// so in night mode a tap hits what the mask shows.
    /// </summary>
    Vector3 UpdateNightPos(Vector3 pos)
    {
        if (night != null && night.activeSelf)
        {
            pos += Vector3.left * 1.5f;
            pos += Vector3.up * 1.5f;
            pos += (cam.transform.position - touchStartCameraPos) * 0.7f;
            if (pos.x < cc.bounds.min.x) {
                pos.x = cc.bounds.min.x;
            }
            if (pos.y < cc.bounds.min.y) {
                pos.y = cc.bounds.min.y;
            }
            if (pos.x > cc.bounds.max.x) {
                pos.x = cc.bounds.max.x;
            }
            if (pos.y > cc.bounds.max.y) {
                pos.y = cc.bounds.max.y;
            }
            pos.z = 0f;
        }
        return pos;
    }

    /// <summary>
    /// Restarts the pointer's animation from scratch: it removes any old Fader and FloatingObject,
    /// places the pointer, makes it fully transparent and adds fresh components that fade it in.
    /// </summary>
    void PointerStartFloat(Vector3 pos)
    {
        if (pointer == null)
        {
            return;
        }
        pointer.SetActive(true);
        Fader faderPointer = pointer.GetComponent<Fader>();
        if (faderPointer != null)
        {
            Destroy(faderPointer);
        }
        FloatingObject floater = pointer.GetComponent<FloatingObject>();
        if (floater != null)
        {
            Destroy(floater);
        }
        pointer.transform.position = pos;
        pointer.AddComponent<FloatingObject>();
        pointer.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
        pointer.AddComponent<Fader>().fadeIn = true;
    }

    /// <summary>
    /// Called every frame. The anomaly intros run once per player and are remembered in settings.
    /// Then at most one tutorial branch runs per frame, and most branches advance
    /// Player.player.tutorial and save, so each dialog appears once.
    /// </summary>
    void UpdateTutorial()
    {
        // anomaly tutorial
        if (Player.player.questSettings.anomaly == Anomaly.reverse_location && Player.player.GetSetting("anomaly3") != "true")
        {
            panel.InitWindow("gui_quest", delegate
            {
                if (QuestTalk.wnd != null)
                {
                    StartCoroutine(waitThenCallback(1.0f, delegate { QuestTalk.wnd.Show(panel, "112", true, null, null); }));
                }
            }, "Canvas");
            Player.player.SetSetting("anomaly3", "true");
        }
        if (Player.player.questSettings.anomaly == Anomaly.hint_first && Player.player.GetSetting("anomaly2") != "true")
        {
            panel.InitWindow("gui_quest", delegate
            {
                if (QuestTalk.wnd != null)
                {
                    StartCoroutine(waitThenCallback(1.0f, delegate { QuestTalk.wnd.Show(panel, "108", true, null, null); }));
                }
            }, "Canvas");
            Player.player.SetSetting("anomaly2", "true");
        }
        // common tutorial
        if (!Player.player.pause && Player.player.tutorial == Tutorial.none)
        {
            panel.InitWindow("gui_quest", delegate
            {
                if (QuestTalk.wnd != null)
                {
                    QuestTalk.wnd.Show(panel, "101", true, null, null);
                }
            }, "Canvas");
            Player.player.tutorial = Tutorial.lupa1;
            if (Player.player.GetItemCount("900001") < 1)
            {
                Player.player.AddItem("900001", 1);
            }
            Player.player.Save();
        }
        else if (!Player.player.pause && Player.player.tutorial == Tutorial.lupa1)
        {
            // While all three items remain, the pointer and a particle-free hint mark the first
            // item, and the activeSelf check keeps them from restarting every frame. Once the
            // count changes, or if there is no pointer, the tutorial moves to lupa2.
            if (Player.player.questSettings.items.Count == 3 && pointer != null)
            {
                HOObject hoObject = Player.player.questSettings.items[0];
                if (!pointer.activeSelf)
                {
                    PointerStartFloat(hoObject.gameObject.transform.position + Vector3.up * 0.7f);
                    GameObject hintObject = Instantiate(hint);
                    hintObject.GetComponent<Hint>().Show(hoObject.gameObject);
                    hintObject.GetComponent<ParticleSystem>().Stop();
                }
            }
            else
            {
                if (pointer != null)
                {
                    pointer.SetActive(false);
                }
                Player.player.tutorial = Tutorial.lupa2;
                Player.player.Save();
            }
        }
        else if (!Player.player.pause && Player.player.tutorial == Tutorial.lupa2)
        {
            panel.InitWindow("gui_quest", delegate
            {
                if (QuestTalk.wnd != null)
                {
                    QuestTalk.wnd.Show(panel, "102", true, null, null);
                }
            }, "Canvas");
            Player.player.tutorial = Tutorial.lupa3;
            Player.player.Save();
        }
        else if (!Player.player.pause && Player.player.tutorial == Tutorial.lupa4) {
            // Waits until only one item is left before moving on to bca1.
            if (Player.player.questSettings.items.Count == 1) {
                panel.InitWindow("gui_quest", delegate {
                    if (QuestTalk.wnd != null) {
                        QuestTalk.wnd.Show(panel, "103", true, null, null);
                    }
                }, "Canvas");
                Player.player.tutorial = Tutorial.bca1;
                Player.player.Save();
            }
        }
        else if (!Player.player.pause && Player.player.tutorial == Tutorial.bca3 && Player.player.questSettings.type == "sil")
        {
            panel.InitWindow("gui_quest", delegate {
                QuestTalk.wnd.Show(panel, "104", true, null, null);
            }, "Canvas");
            Player.player.tutorial = Tutorial.bca4;
            Player.player.Save();
        }
        else if (!Player.player.pause && Player.player.tutorial == Tutorial.bca4)
        {
            // Same guided step as lupa1, but with a six-item round; it ends in the ready stage.
            if (Player.player.questSettings.items.Count == 6 && pointer != null)
            {
                HOObject hoObject = Player.player.questSettings.items[0];
                if (!pointer.activeSelf)
                {
                    PointerStartFloat(hoObject.gameObject.transform.position + Vector3.up * 0.7f);
                    GameObject hintObject = Instantiate(hint);
                    hintObject.GetComponent<Hint>().Show(hoObject.gameObject);
                    hintObject.GetComponent<ParticleSystem>().Stop();
                }
            }
            else
            {
                if (pointer != null)
                {
                    pointer.SetActive(false);
                }
                Player.player.tutorial = Tutorial.ready;
                Player.player.Save();
            }
        }
        else if (Player.player.pause && Player.player.questSettings.items.Count == 0)
        {
            if (pointer != null)
            {
                pointer.SetActive(false);
            }
        }
        else if (!Player.player.pause && Player.player.tutorial == Tutorial.ready && Player.player.questSettings.night)
        {
            panel.InitWindow("gui_quest", delegate
            {
                if (QuestTalk.wnd != null)
                {
                    // After dialog 105 closes, the panel's button 2 gets a floating pointer for 3
                    // s.
                    QuestTalk.wnd.Show(panel, "105", true, delegate {
                        panel.PointerFloatButton(2, 3.0f);
                    }, null);
                }
            }, "Canvas");
            Player.player.tutorial = Tutorial.ready_hint;
            Player.player.Save();
        }
        else if (!Player.player.pause && Player.player.tutorial == Tutorial.ready_hint && Player.player.questSettings.type == "bca") {
            panel.InitWindow("gui_quest", delegate { 
                if (QuestTalk.wnd != null)
                {
                    QuestTalk.wnd.Show(panel, "107", true, null, null); 
                }
            }, "Canvas");
            Player.player.tutorial = Tutorial.ready_end;
            Player.player.Save();
        }
        // night mode
        if (night != null)
        {
            if (nightModeDisableTimer > 0f) {
                nightModeDisableTimer -= Time.deltaTime;
            }
            // The mask shows only in night quests and only when no disable period is running.
            night.SetActive(nightModeDisableTimer <= 0f && Player.player.questSettings.night);
            if (Input.GetMouseButton(0) && !Player.player.pause)
            {
                Vector3 pos = Input.mousePosition;
                // Touches in the bottom 12% of the screen are ignored. Each held frame restarts
                // the glide from the mask's current spot toward the new target, so the mask trails
                // the finger.
                if (pos.y > UnityEngine.Camera.main.pixelHeight * 0.12f) {
                    nightPos = UpdateNightPos(cam.ScreenToWorldPoint(pos));
                    nightPosTimer = 1.0f;
                    startNightPos = night.transform.position;
                }
            }
            if (night.activeSelf)
            {
                // The camera controller is told whether night mode is active in every frame where
                // the mask exists.
                cc.nightMode = true;
                if (nightPosTimer > 0)
                {
                    // The glide lasts 1/8 s. Example: after 1/16 s the timer is 0.5, putting the
                    // mask halfway between start and target.
                    nightPosTimer -= Time.deltaTime * 8;
                    if (nightPosTimer < 0)
                    {
                        nightPosTimer = 0;
                    }
                    night.transform.position = (nightPos - startNightPos) * (1.0f - nightPosTimer) + startNightPos;
                }
            }
            else
            {
                cc.nightMode = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // prepare loop
        if (cc.maxZoomFinished && !handHiding)
        {
            handHiding = true;
            panel.HideZoomHand();
        }
        if (postInit)
        {
            panel.SetTime(Player.player.questSettings.time, false);
            panel.UpdateHOLabels(name, Player.player.questSettings.items, Player.player.questSettings.defaultCount);
            postInit = false;
        }
        UpdateTutorial();
        if (!Player.player.pause) {
            // Playtime achievement progress is counted in hours.
            Player.player.AddAchievementProgress("hotime", UnityEngine.Time.deltaTime / 3600f);
        }
        // game loop
        float questTimeOld = Player.player.questSettings.time;
		// Applies queued minuteTimer seconds one per tick while not paused: positive adds a second
		// of time, negative removes one.
		if (!Player.player.pause && minuteTimer != 0) {
			minuteTimerDelay -= Time.deltaTime;
			if (minuteTimerDelay <= 0.0f) {
				minuteTimerDelay = 1.0f / 15.0f;
				if (minuteTimer > 0) {
					minuteTimer--;
					Player.player.questSettings.time++;
				} else {
					minuteTimer++;
					Player.player.questSettings.time--;
				}
			}
		}
		// The countdown runs only while items remain and after the camera's first zoom-out. It is
		// also suspended while queued seconds are being applied.
		if (!Player.player.pause && Player.player.questSettings.items.Count > 0 && !cc.firstTimeZoomOut) {
			if (minuteTimer == 0) {
				float deltaTime = Time.deltaTime;
                // Talisman slowdowns stack by multiplication: all three give 0.8·0.7·0.7 ≈ 0.39,
                // so one real second costs about 0.39 s of quest time.
                if (Player.player.TalismanActivated("700006"))
				{
					deltaTime = deltaTime * 80 / 100; // + 20%
				}
				if (Player.player.TalismanActivated("710001")) {
					deltaTime = deltaTime * 70 / 100; // + 30%
				}
				if (Player.player.TalismanActivated("700007")) {
					deltaTime = deltaTime * 70 / 100; // + 30%
				}
                if (Player.player.mode == QuestMode.time_limited)
                {
                    Player.player.questSettings.time -= deltaTime;
                    // The clock sound plays once, on the frame the time crosses 15 s.
                    if (questTimeOld > 15.0f && Player.player.questSettings.time <= 15.0f) {
                        AudioManager.Sfx("clock");
                    }
				}
            }
            if (Player.player.questSettings.time < 0) {
                Player.player.questSettings.time = 0;
            }
            // The timeout dialog opens only on the frame the time first reaches zero. Item
            // "900004"'s count is captured beforehand, so the buy button can tell whether a
            // purchase happened while the dialog was open.
            if (Player.player.questSettings.time <= 0 && questTimeOld > 0)
            {
                Player.player.questSettings.time = 0;
                int countBoosters = Player.player.GetItemCount("900004");
                string desc = LocalizedString.Localize("timeout", false) + " " + LocalizedString.Localize(countBoosters > 0 ? "timeoutusetime" : "timeoutgotoshop", false);
                panel.InitWindow("gui_iteminfo", delegate
                {
                    Iteminfo.wnd.Show(
                        "900004",
                        true,
                        // usebonus
                        delegate { 
                            panel.Booster4(null);
                            // Adding 0.5 s lifts time above zero, so the countdown resumes and a
                            // later timeout triggers the dialog again.
                            Player.player.questSettings.time += 0.5f;
                        }, 
                        // buybonus
                        delegate
                        {
                            if (Player.player.GetItemCount("900004") > countBoosters) {
                                panel.Booster4(null);
                                Player.player.questSettings.time += 0.5f;
                            } else {
                                panel.InitWindow("gui_messagebox", delegate
                                {
                                    MessageBox.wnd.Show("timeoutheader",
                                        "timeoutlostlive",
                                        "msgboxok",
                                        string.Empty, delegate
                                        {
                                            panel.Quit();
                                            Player.player.LogEvent("level_fail", Player.player.questSettings.location, string.Empty);
                                        }, null, true);
                                }, "Canvas");
                            }
                        },
                        "timeoutquit", 
                        countBoosters > 0 ? "timeoutuse" : "timeoutbuy",
                        LocalizedString.Localize("timeoutheader", false), 
                        desc);
                }, "Canvas");
            }
            // Refreshes the clock only when the whole-second value changes, while queued seconds
            // run, or under 30 s. The second argument marks a running penalty drain.
            if ((int)Player.player.questSettings.time != (int)questTimeOld || minuteTimer != 0 ||
                Player.player.questSettings.time < 30)
            {
                panel.SetTime(Player.player.questSettings.time, minuteTimer < 0);
            }
        }
        // touch scene
        if (!touchStarted && Input.GetMouseButton(0) && !Player.player.pause) {
			Vector3 pos = Input.mousePosition;
			if (pos.y > UnityEngine.Camera.main.pixelHeight * 0.12f && !panel.HandShown()) {
				touchStartCameraPos = cam.transform.position;
				touchStarted = true;
				touchPosWorld = cam.ScreenToWorldPoint(Input.mousePosition);
				touchPosWorld = UpdateNightPos(touchPosWorld);
				// calcs
                if (Player.player.mode == QuestMode.time_limited)
				{
                    // From tutorial stage bca1 on, each click in time-limited mode counts toward
                    // the spam penalty.
                    if (Player.player.tutorial >= Tutorial.bca1)
                    {
                        punishClicks++;
                    }
                    // The first click opens a window of Data.punish[punish].time seconds. Later
                    // clicks inside it are counted. Example: with an entry of clicks 5 and
                    // punishtime 10 and 12 s left, the fifth click queues a 10 s drain (capped at
                    // the remaining time) and raises the penalty level.
                    if (lastClickTime > 0)
                    {
                        lastClickTime -= Time.deltaTime;
                        if (lastClickTime <= 0)
                        {
                            punishClicks = 0;
                        }
                        if (punishClicks >= Data.punish[punish].clicks)
                        {
                            punishClicks = 0;
                            lastClickTime = 0;
                            int punishTime = Data.punish[punish].punishtime;
                            if (punishTime > Player.player.questSettings.time)
                            {
                                punishTime = (int)Player.player.questSettings.time;
                            }
                            minuteTimer -= punishTime;
                            panel.TimePunish(punishTime);
                            punish++;
                            if (punish >= Data.punish.Length)
                            {
                                punish = Data.punish.Length - 1;
                            }
                        }
                    }
                    else
                    {
                        lastClickTime = Data.punish[punish].time;
                        punishClicks = 1;
                    }
				}
				// A zero direction turns the raycast into a point test at the touched spot.
				RaycastHit2D hit = Physics2D.Raycast(touchPosWorld, Vector2.zero);
				if (hit != null && hit.collider != null) {
					// Only the first three items can be tapped. Tutorial lupa1 and the hint_first
					// anomaly allow only the first, lupa3 allows none, and lupa4 accepts only the
					// second.
					int hoCount = Player.player.questSettings.items.Count;
                    if (Player.player.tutorial == Tutorial.lupa1)
                    {
                        hoCount = 1;
                    }
                    if (Player.player.tutorial == Tutorial.lupa3)
                    {
                        hoCount = 0;
                    }
					if (Player.player.questSettings.anomaly == Anomaly.hint_first) {
						hoCount = 1;
					}
					if (hoCount > 3) {
						hoCount = 3;
					}
					for (int i = 0; i < hoCount; i++) {
						if (Player.player.questSettings.items[i].gameObject == hit.collider.gameObject) {
							// tutorial
                            if (Player.player.tutorial != Tutorial.lupa4 || i == 1)
                            {
                                ClickHOObject(hit.collider.gameObject);
                            }
						}
					}
				}
			}
		} else {
            // Frames without a new touch also shrink the click window, closing it when time runs
            // out.
            if (lastClickTime > 0)
            {
                lastClickTime -= Time.deltaTime;
                if (lastClickTime <= 0)
                {
                    punishClicks = 0;
                }
            }
        }
		// touch break
		if (touchStarted && !Input.GetMouseButton(0)) {
            touchStarted = false;
		}
    }

    /// <summary>
    /// Returns false for an item already marked active, so repeated taps or boosters cannot collect
    /// it twice. Otherwise it advances tutorial steps, awards progress and loot, and starts the
    /// flight animation.
    /// </summary>
    bool ClickHOObject(GameObject obj)
    {
        HOObject hoObject = obj.transform.GetComponent<HOObject>();
        if (hoObject.isActive) {
			return false;
		}
        // tutorial
        if (Player.player.tutorial == Tutorial.lupa1)
        {
            Player.player.TutorialStep(10);
        }
        if (Player.player.tutorial == Tutorial.lupa4)
        {
            Player.player.TutorialStep(13);
        }
        if (Player.player.tutorial == Tutorial.bca1)
        {
            Player.player.TutorialStep(15);
        }
        // stats update
        Player.player.AddAchievementProgress("ho", 1);
		// sfx
		AudioManager.Sfx("loot");
		// Briefly blocks camera panning so the tap does not drag the view.
		cc.NoPan(0.33f);
		int hoCount = Player.player.questSettings.items.Count;
        if (hoCount > 3)
        {
            hoCount = 3;
        }
        if (Player.player.questSettings.anomaly == Anomaly.hint_first) {
            hoCount = 1;
        }
        // Items outside the labelled first three fly to the bottom centre of the screen. Under
        // hint_first the single target uses label slot 3.
        Vector3 flyTarget = new Vector3(cam.pixelWidth / 2.0f, cam.pixelHeight * 0.05f, 0.0f);
        for (int i = 0; i < hoCount; i++) {
            if (Player.player.questSettings.items[i].gameObject == obj) {
                if (Player.player.questSettings.anomaly == Anomaly.hint_first) {
                    flyTarget = panel.labels[3].transform.position;
                } else {
				    flyTarget = panel.labels[i].transform.position;
                }
                break;
            }
        }
        SpriteRenderer sprite = obj.transform.GetComponent<SpriteRenderer>();
		// The world sprite is hidden at once, and a canvas image stands in for it during the
		// flight.
		sprite.enabled = false;
		Vector3 spritePos = cam.WorldToScreenPoint(obj.transform.position);
		Vector3 spriteMin = cam.WorldToScreenPoint(sprite.bounds.min);
		Vector3 spriteMax = cam.WorldToScreenPoint(sprite.bounds.max);
		// Screen pixels per sprite pixel, corrected for the 4:3 canvas against the real screen
		// ratio and reduced by 10%. Example: a 200 px sprite spanning 100 screen px gives 0.5; on
		// 16:9 it becomes 0.5/(1.333/1.778) ≈ 0.667, then 0.6, so a 120-unit-tall image.
		float spriteScale = (spriteMax.y - spriteMin.y) / sprite.sprite.rect.height;
        if (hoObject != null)
        {
			float pixelRatio = (float)UnityEngine.Camera.main.pixelWidth / UnityEngine.Camera.main.pixelHeight;
			float canvasRatio = 4.0f / 3.0f;
			spriteScale = spriteScale / (canvasRatio / pixelRatio);
			spriteScale = spriteScale * 0.9f;
            hoObject.canvasObj.transform.GetComponent<Image>().sprite = sprite.sprite;
            RectTransform canvasTransform = hoObject.canvasObj.GetComponent<RectTransform>();
            canvasTransform.sizeDelta = new Vector2(
				sprite.sprite.rect.width * spriteScale, 
				sprite.sprite.rect.height * spriteScale
            );

			// Mirrors the flying image to match the horizontally flipped scene.
			if (Player.player.questSettings.anomaly == Anomaly.reverse_location) {
				Vector3 canvasScale = hoObject.canvasObj.transform.localScale;
				canvasScale.x = -canvasScale.x;
				hoObject.canvasObj.transform.localScale = canvasScale;
			}

            hoObject.Move(spritePos, flyTarget, 1.0f, found);
		}
        List<GameObject> lootObjects = new List<GameObject>();
        // A coin drops with a 49% chance, or always with talisman "700011", which also adds a
        // second coin. Stars follow the same rule with talisman "700005". Each entry adds one to
        // the quest's coins or exp.
        if (UnityEngine.Random.Range(0, 100) > 50 || Player.player.TalismanActivated("700011"))
        {
            if (Player.player.TalismanActivated("700011"))
            {
                lootObjects.Add(coin);
                Player.player.questSettings.coins++;
            }
            lootObjects.Add(coin);
            Player.player.questSettings.coins++;
        }
        if (UnityEngine.Random.Range(0, 100) > 50 || Player.player.TalismanActivated("700005"))
        {
            if (Player.player.TalismanActivated("700005")) {
                lootObjects.Add(exp);
                Player.player.questSettings.exp++;
            }
            lootObjects.Add(exp);
            Player.player.questSettings.exp++;
        }

        // Each loot copy starts at the found object with its own canvas image. Coins are sent
        // toward the top-right screen corner.
        for (int i = 0; i < lootObjects.Count; i++) {
            Loot lootObject = Instantiate(lootObjects[i]).GetComponent<Loot>();
            lootObject.transform.SetParent(gameObject.transform);
            lootObject.canvasObj = Instantiate(emptyimage);
            lootObject.canvasObj.transform.SetParent(canvas.transform);
            lootObject.transform.position = obj.transform.position;
            lootObject.Move(null, null);
            // target
            if (lootObjects[i] == coin) {
                lootObject.SetTarget(new Vector3(UnityEngine.Camera.main.pixelWidth, UnityEngine.Camera.main.pixelHeight, 0.0f));
            }
        }
        return true;
    }
}
