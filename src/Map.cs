/*
 * Runs the world-map scene. Start finds the template objects, hides them and keeps them for later
 * code to clone: effects, labels, mode and anomaly badges, talismans, path nodes and location
 * sprites. It then links the path nodes into a graph from their names, builds the map and runs the
 * quest logic. UpdateLocations rebuilds a child "map" object holding clickable location sprites
 * and labels from player progress. UpdateLogic settles a finished quest's rewards, diary pages,
 * level-up and new quests, and hands off to QuestDone, which opens the next quest dialog. Each
 * frame Update moves characters along the graph, lays out talisman pedestals, handles the opening
 * letter and turns a short tap into loading a location, a quest talk or a talisman window, with
 * most state shared through Player.player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Map : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the instance that woke, so other scripts can reach the map without a scene
	/// search.
	/// </summary>
	public static Map wnd;

	public MapInterface ui;

	/// <summary>
	/// Templates found in Start and hidden at once. Clones of coin, exp and energy become Loot
	/// pieces, and shadow is passed to Loot.Move.
	/// </summary>
	GameObject coin;
	GameObject exp;
	GameObject taskpointer;
	GameObject lockedlock;
	GameObject shadow;
	GameObject crystal;
	GameObject energy;
	/// <summary>
	/// Scene uid to the hidden location sprite found under this transform in Start; UpdateLocations
	/// clones from it and GetSpriteForLocation reads it.
	/// </summary>
	Dictionary<string, GameObject> locations;
	Dictionary<string, GameObject> locationslocked;
	/// <summary>
	/// label_0 to label_4, so the list index equals the label tier computed in UpdateLocations (0
	/// for locked, 1 to 4 by progress).
	/// </summary>
	List<GameObject> labels;
	List<GameObject> talismans;
	/// <summary>
	/// Path graph built in Start from the children of "path"; characters walk between these nodes.
	/// </summary>
	List<MapNode> nodes;
	List<Character> characters;
	/// <summary>
	/// Set when the app goes to the background, so a later resume knows to rerun the first-time
	/// events.
	/// </summary>
	bool appPaused=false;
	GameObject monster;
	GameObject citizen;
	CameraControl cc;
	GameObject canvas;
	GameObject emptyimage;

	/// <summary>
	/// mode_1 to mode_6 stored at indices 0 to 5, so a mode value from UpdateLocations indexes the
	/// list directly.
	/// </summary>
	List<GameObject> modes;
	/// <summary>
	/// an1 to an3, picked with anomaly minus 1, so an anomaly of 0 shows no badge.
	/// </summary>
	List<GameObject> anomalies;

	/// <summary>
	/// Pedestal clones in slot order; each is named either "empty" or the id of the talisman it
	/// holds, and those names drive UpdateTalismans.
	/// </summary>
	List<GameObject> activeTalismans;

	GameObject letters;

	GameObject basement;
	GameObject basementGlints;

	/// <summary>
	/// Container for every object UpdateLocations creates; it stays null until the first rebuild,
	/// which ShowLocation checks.
	/// </summary>
	GameObject map;

	/// <summary>
	/// TextMesh template cloned for each location's name.
	/// </summary>
	GameObject levellabel;

	Vector3 mousePosition;

	/// <summary>
	/// Tap state for Update: 0 is idle, a value counting down from 0.3 is an open tap window, and
	/// 1000 marks a press still held after the window, kept until release.
	/// </summary>
	float touchTime=0;

	Loading loader;

	/// <summary>
	/// Location or quest uid that ShowLocationC points at; set whenever a quest is started or
	/// talked about.
	/// </summary>
	string nextLocation="forest";
	string nextItemToFind="";

	/// <summary>
	/// While a letter is set, Update only reacts to presses on activeLetterObj and skips normal map
	/// input.
	/// </summary>
	DataTypes.Letters activeLetter=null;
	GameObject activeLetterObj;

	/// <summary>
	/// Level that UpdateLocations last built the map for.
	/// </summary>
	int prevLvl=-1;

	/// <summary>
	/// Returns null for a uid that Start did not register as a location child.
	/// </summary>
	public Sprite GetSpriteForLocation(string uid)
	{
		if(locations.ContainsKey(uid)){
			var go=locations[uid];
			return go.GetComponent<SpriteRenderer>().sprite;
		}
		return null;
	}

	IEnumerator ShowDlg(){
		yield return new WaitForSeconds(1.0f);
	}
	/// <summary>
	/// Awake runs before any Start, so Map.wnd is set before other objects' Start methods need it.
	/// </summary>
	void Awake () 
	{
		wnd = this;
	}

	private float checkWheel=1;
	private bool wheelShown=false;

	/// <summary>
	/// The order matters: every template and list is filled before UpdateLocations and UpdateLogic,
	/// which clone from them and read them.
	/// </summary>
	void Start () 
	{
		ui=MapInterface.wnd;
		// A player whose tutorial is before bca1 is put back on tutorial step 0.
		if(Player.player.tutorial<Tutorial.bca1){
			Player.player.TutorialStep(0);
		}

		canvas = GameObject.Find ("Canvas");
		// Loot pieces clone this "emptyimage" child of the canvas as their canvasObj.
		emptyimage = canvas.transform.Find ("emptyimage").gameObject;
		if (canvas != null) {
			ui = canvas.GetComponent<MapInterface> ();
		}

		if (ui != null) {
			ui.map = this;
		}
		checkWheel=1f;
		prevLvl=-1;
		letters = transform.Find ("letters").gameObject;
		letters.SetActive (false);

		loader = GameObject.Find ("loader").GetComponent<Loading>();
		levellabel=GameObject.Find ("levellabel");

		cc=Camera.main.GetComponent<CameraControl>();
		// Camera bounds come from the bg sprite and are then scaled vertically about the world
		// origin, e.g. a bg spanning y from -10 to 10 gives limits from -7.5 to 7.5.
		cc.bounds=transform.Find("bg").GetComponent<SpriteRenderer>().bounds;
		Vector3 min=cc.bounds.min;
		Vector3 max=cc.bounds.max;

		min.y*=0.75f;
		max.y*=0.75f;
		cc.bounds.SetMinMax(min,max);
		Camera.main.orthographicSize=7.5f;
		cc.map=true;
		// Equal minimum and maximum fix the zoom at the orthographic size set above.
		cc.SetZoomBounds(7.5f,7.5f);

		shadow = GameObject.Find ("FX/shadow");
		shadow.gameObject.SetActive (false);

		coin = GameObject.Find ("FX/coin");
		coin.gameObject.SetActive (false);

		exp = GameObject.Find ("FX/star");
		exp.gameObject.SetActive (false);

		crystal= GameObject.Find ("FX/crystal");
		crystal.gameObject.SetActive (false);

		energy= GameObject.Find ("FX/energy");
		energy.gameObject.SetActive (false);

		basementGlints = GameObject.Find ("FX/basementglints");
		basementGlints.gameObject.SetActive (false);

		monster=transform.Find("monster").gameObject;
		monster.gameObject.SetActive (false);

		citizen=transform.Find("citizen").gameObject;
		citizen.gameObject.SetActive (false);

		characters = new List<Character> ();
		activeTalismans = new List<GameObject> ();

		basement = transform.Find ("a1").gameObject;
		basement.SetActive (false);

		lockedlock = transform.Find("lockedlock").gameObject;
		lockedlock.gameObject.SetActive (false);

		taskpointer= transform.Find("taskpointermap").gameObject;
		taskpointer.gameObject.SetActive (false);

		labels = new List<GameObject> ();
		for (int i = 0; i <= 4; i++) {
			var go=transform.Find("label_"+i).gameObject;
			go.SetActive(false);
			labels.Add(go);
		}


		modes = new List<GameObject> ();
		for (int i = 1; i <= 6; i++) {
			var go=transform.Find("mode_"+i).gameObject;
			go.SetActive(false);
			modes.Add(go);
		}

		anomalies = new List<GameObject> ();
		for (int i = 1; i <= 3; i++) {
			var go=transform.Find("an"+i).gameObject;
			go.SetActive(false);
			anomalies.Add(go);
		}

		talismans = new List<GameObject> ();
		nodes = new List<MapNode> ();

		// Direct children whose name contains "7000" are talisman templates; talismans[0] is also
		// the base clone for talismans whose sprite comes from the bundle.
		foreach (Transform item in transform) {
			if (item.name.Contains ("7000")) {
				talismans.Add (item.gameObject);
				item.gameObject.SetActive (false);
			}
		}

		// Node names follow "node_<id>_<next>_<next>...", split on "_" with empty parts dropped;
		// "node_3_4_7" gives id 3 with links to 4 and 7. A part that isn't an integer makes
		// int.Parse throw.
		var path = GameObject.Find ("path");
		foreach (Transform item in path.transform) {
			if (item.name.Contains ("node")) {
				string[] separator = {"_"};
				string[] nameParts = item.name.Split(separator,StringSplitOptions.RemoveEmptyEntries);

				var node = new MapNode ();
				node.self = item.gameObject;
				node.self.SetActive (false);

				node.id=int.Parse (nameParts[1]);
				node.nextId = new List<int> ();
				node.next = new List<MapNode>();
				if(nameParts.Length>=2){

					for(int i=2;i<nameParts.Length;i++){
						int nId=int.Parse (nameParts [i]);
						node.nextId.Add (nId);
					}
				}

				nodes.Add (node);
			}
		}

		// Turns the linked ids into node references. An id with no node is skipped, and a
		// duplicated id links to the first node found; links are one-way as named.
		foreach (var node in nodes) {
			foreach (var nid in node.nextId) {
				foreach (var n in nodes) {
					if (n.id == nid) {
						node.next.Add (n);
						break;
					}
				}
			}
		}

		locations = new Dictionary<string, GameObject>();

		// Each scene uid must name a child of this transform; the loop stops at the first scene
		// without one, so no later scene is registered.
		foreach (DataTypes.Scenes item in Data.scenes) {
			var go=this.transform.Find(item.uid);
			if(go==null)break;
			go.gameObject.SetActive(false);
			locations.Add(item.uid,go.gameObject);
		}

		// UpdateLocations must run first because UpdateLogic reads map.transform to find the
		// finished quest's location.
		UpdateLocations();
		UpdateLogic();

		Player.player.visitedMap = true;
	}

	/// <summary>
	/// Slot 0 sits on the basement pedestal; odd slots step outwards to the left and even slots to
	/// the right, 2 units per step, all 0.1 lower. Only the step counters carry across iterations,
	/// so slot 3 ends at basement plus (-4, -0.1).
	/// </summary>
	Vector3 GetTalismanPosition(int id){
		Vector3 pos=new Vector3();
		int leftStep = 1;
		int rightStep = 1;
		for (int i = 0; i <= id; i++) {
			pos = basement.transform.position;
			if (i > 0) {
				if (i % 2 > 0)  {
					pos += Vector3.left * leftStep++ * 2f;
				} else {
					pos += Vector3.right * rightStep++ * 2f;
				}
			}
			pos += Vector3.down * 0.1f;

		}
		return pos;
	}

	/// <summary>
	/// Runs every frame. The first call creates 11 empty pedestals without panning the camera.
	/// Later calls retire at most one pedestal per frame whose talisman is no longer activated,
	/// then place each player talisman that has no pedestal into the first empty slot.
	/// </summary>
	void UpdateTalismans()
	{
		bool move = true;
		if (activeTalismans.Count == 0) {
			move = false;
			for (int i = 0; i < 11; i++) {
				var talismanoBasement = GameObject.Instantiate (basement);
				talismanoBasement.SetActive (true);
				talismanoBasement.name = "empty";
				talismanoBasement.transform.position = GetTalismanPosition (activeTalismans.Count);
				activeTalismans.Add (talismanoBasement);
			}
		}
		for (int i = 0; i < activeTalismans.Count; i++) {
			// The retired pedestal gets a Fader with destroy set, and a fresh empty pedestal takes
			// its slot; the break limits this to one per frame.
			if (activeTalismans [i].name != "empty" && !Player.player.TalismanActivated (activeTalismans [i].name)) {
				var f=activeTalismans [i].AddComponent<Fader> ();
				f.destroy = true;

				var talismanoBasement = GameObject.Instantiate (basement);
				talismanoBasement.SetActive (true);
				talismanoBasement.name = "empty";
				talismanoBasement.transform.position = GetTalismanPosition (i);
				activeTalismans[i]=talismanoBasement;

				break;
			}
		}

		// A talisman counts as placed when a pedestal's name equals its id.
		foreach (TalismanItem item in Player.player.talismans) {
			bool active=false;
			foreach (var at in activeTalismans) {
				if (at.name == item.id) {
					active = true;
					break;
				}
			}
			if (!active) {

				var talismanoBasement = GameObject.Instantiate (basement);
				var talismanoBasementGlints = GameObject.Instantiate (basementGlints);
				talismanoBasement.SetActive (true);
				talismanoBasementGlints.SetActive (true);
				talismanoBasementGlints.transform.SetParent (talismanoBasement.transform);
				talismanoBasementGlints.transform.position = talismanoBasement.transform.position + Vector3.up*0.6f;
				talismanoBasement.name=item.id;
				// With no empty slot left, pos stays 0 and slot 0 is replaced.
				int pos = 0;
				for (int i = 0; i < activeTalismans.Count; i++) {
					if (activeTalismans [i].name == "empty") {
						pos = i;
						break;
					}
				}

				Destroy (activeTalismans [pos]);

				activeTalismans[pos]=talismanoBasement;
				talismanoBasement.transform.position = GetTalismanPosition (pos);
				if (move) {
					cc.PanCameraTo (talismanoBasement.transform.position);
				}


				// A talisman with no sprite of its own is built from the "items" bundle sprite.
				bool gotSpriteFromData=false;
				foreach (var ts in talismans) {
					if (ts.name == item.id) {
						var talisman = GameObject.Instantiate (ts);
						talisman.name = ts.name;
						talisman.SetActive (true);
						talisman.transform.SetParent (talismanoBasement.transform);
						talisman.transform.position = talismanoBasement.transform.position + Vector3.up*0.6f;
						talisman.AddComponent<BoxCollider2D> ();
						var fader = talisman.AddComponent<Fader> ();
						fader.fadeIn = true;
						gotSpriteFromData = true;
					}
				}
				if (!gotSpriteFromData) {
					// If the bundle has no sprite, the pedestal still carries the item id as its
					// name, so the talisman counts as placed and isn't retried.
					var spr = Player.player.LoadSpriteFromBundle ("items", "Assets/items/" + item.id + ".png");
					if (spr != null) {
						var talisman = GameObject.Instantiate (talismans [0]);
						talisman.name = item.id;
						talisman.SetActive (true);
						talisman.transform.SetParent (talismanoBasement.transform);
						// Bundle sprites sit 0.7 above the pedestal instead of 0.6 and are scaled
						// up by 1.3.
						talisman.transform.position = talismanoBasement.transform.position + Vector3.up*0.7f;
						talisman.transform.localScale *= 1.3f;
						talisman.AddComponent<BoxCollider2D> ();
						var fader = talisman.AddComponent<Fader> ();
						fader.fadeIn = true;
						talisman.GetComponent<SpriteRenderer> ().sprite = spr;
					}
				}
			}
		}
	}

	/// <summary>
	/// Consumes the potion, replaces the quest in questSettings with what RemoveBanishQuests
	/// returns and marks it complete, so the UpdateLogic call below takes its reward branch before
	/// the save.
	/// </summary>
	public void BanishMonster(string id,string potion){
		Player.player.RemoveItem (potion,false);
		Player.player.questSettings.quest = Player.player.RemoveBanishQuests (id);
		Player.player.questSettings.complete = true;
		Player.player.AddAchievementProgress ("banish", 1);
		RemoveCharacter (id);
		UpdateLogic ();

		Player.player.Save ();
	}

	/// <summary>
	/// Removes the first character whose icon name matches; the break is needed because changing
	/// the list would make the foreach throw on its next step.
	/// </summary>
	public void RemoveCharacter(string name){
		foreach (var ch in characters) {
			if (ch.icon.name == name) {
				Destroy (ch.icon);
				Destroy (ch.shadow);
				characters.Remove (ch);
				break;
			}
		}
	}

	/// <summary>
	/// Walks a copy of the list, so every friend is removed.
	/// </summary>
	public void RemoveAllFriends(){
		foreach (var ch in characters.ToArray()) {
			if (ch.fbFriend) {
				Destroy (ch.icon);
				Destroy (ch.shadow);
				characters.Remove (ch);
			}
		}
	}

	/// <summary>
	/// Linear search by icon name; returns null when none matches.
	/// </summary>
	public Character FindCharacter(string name){
		foreach (var ch in characters) {
			if (ch.icon.name == name) {
				return ch;
			}
		}
		return null;
	}

	/// <summary>
	/// Puts a quest character on the map once per name. It walks the path from a random node; on a
	/// map with no path it stands on a node of its own, in a row below the centre.
	/// </summary>
	public Character AddCharacter(Sprite spr,string name,string quest,Sprite shadow,float defaultScale=0.7f,bool fbFriend=false){
		// A repeated name returns the existing character unchanged, ignoring the new sprite and
		// quest.
		var ch = FindCharacter (name);
		if (ch != null)
			return ch;
		ch = new Character ();
		ch.fbFriend = fbFriend;
		ch.quest = quest;
		ch.speed = 1f;
		ch.icon = new GameObject (name);
		ch.icon.AddComponent<SpriteRenderer> ().sprite = spr;
		ch.icon.transform.localScale *= defaultScale;
		ch.icon.AddComponent<BoxCollider2D> ();
		ch.shadow = new GameObject (name + "_shadow");
		ch.shadow.AddComponent<SpriteRenderer> ().sprite = shadow;
		ch.shadow.transform.localScale *= defaultScale;
		if (nodes.Count > 0) {
			ch.current = nodes [UnityEngine.Random.Range (0, nodes.Count)];
		} else {
			ch.current = new MapNode ();
			ch.current.self = new GameObject ("node_" + name);
			ch.current.self.transform.SetParent (transform);
			// Characters placed this way line up 1.5 apart, 2 below the map origin; with two
			// characters already present, the next one sits at x + 3.
			ch.current.self.transform.position = transform.position + new Vector3 (characters.Count * 1.5f, -2f);
			ch.current.next = new List<MapNode> ();
			// A self-link makes the node its own next, so on arrival UpdateCharacters just waits 1
			// to 3 seconds and stays in place.
			ch.current.next.Add (ch.current);
		}
		ch.next = ch.current.next.Count > 0 ? ch.current.next [UnityEngine.Random.Range (0, ch.current.next.Count)] : ch.current;
		ch.icon.transform.position = ch.current.self.transform.position;
		ch.shadow.transform.position = ch.icon.transform.position;
		// Only the icon goes under map, so UpdateLocations must have run first; the shadow stays
		// at the scene root.
		ch.icon.transform.SetParent (map.transform);
		characters.Add (ch);
		return ch;
	}
	/// <summary>
	/// Eases each character towards its next node. Frame time is clamped to 0.03 s, and the
	/// velocity moves a fraction of td*3 per frame towards a target of td*0.3*speed along the
	/// direction, e.g. 6% per frame at td 0.02.
	/// </summary>
	void UpdateCharacters()
	{
		if (Player.player.pause)
			return;
		foreach (var item in characters) {
			var target = item.next.self.transform.position;
			var cur = item.icon.transform.position;
			// Within 0.1 of the target counts as arrived.
			if (Vector3.Distance (cur, target) > 0.1f) {
				var td = Time.deltaTime;
				if (td > 0.03f)
					td = 0.03f;
				if (item.wait <= 0) {
					var dir=Vector3.Normalize (target - cur)*td*0.3f*item.speed;
					item.dir += (dir - item.dir) * td*3;
					var pos = item.icon.transform.position;
					pos += item.dir;
					pos.z = -0.1f;
					item.icon.transform.position = pos;
					if (!item.fbFriend) {
						// The offset drops the shadow 0.05 right and down; friends keep theirs
						// directly under the icon.
						item.shadow.transform.position = pos + Vector3.right*0.05f + Vector3.down*0.05f;
					} else {
						item.shadow.transform.position = pos;
					}
				} else {
					// Waiting runs on real frame time, not the clamped value.
					item.wait -= Time.deltaTime;
				}
			} else {
				// On arrival, current and next swap, then a random link of the new node is drawn
				// until it differs by id from the node just left. A node with fewer than two links
				// stops the search and sets a 1 to 3 second wait, so at a dead end the character
				// heads back after pausing.
				var tmp=item.current;
				item.current = item.next;
				item.next = tmp;
				while (item.next.id == tmp.id) {
					item.next = item.current.next [UnityEngine.Random.Range (0, item.current.next.Count)];
					if (item.current.next.Count < 2) {
						item.wait = UnityEngine.Random.Range (1f, 3f);
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Takes no arguments so it fits the UnityAction callbacks used with waitThenCallback.
	/// </summary>
	public void ShowLocationC(){
		ShowLocation (nextLocation);
	}

	public void ShowLocation(string location)
	{
		if (map == null)return;

		// A quest uid is mapped to the scene it looks in; if several quests share the uid, the
		// last one wins.
		var targetLocation=location;
		foreach (DataTypes.Quests item in Data.quests) {
			if (item.uid == targetLocation) {
				targetLocation = item.lookin;
				nextItemToFind = item.find;
			}

		}

		foreach (Transform item in map.transform) {
			if (item.name ==targetLocation ) {
				
				// Each call adds a new floating pointer under the first map child with the target
				// name; it goes away when UpdateLocations destroys map.
				var go=GameObject.Instantiate(taskpointer);
				go.transform.SetParent(item.transform);
				go.transform.position=item.position;
				go.AddComponent<FloatingObject>();
				if(Player.player.tutorial!=Tutorial.none){
					var fader=go.AddComponent<Fader>();
					// During the tutorial the pointer gets a Fader with a 3 second delay.
					fader.delay=3.0f;
					fader.Restart();
				}
				go.SetActive(true);
				break;
			}
		}
	}
	/// <summary>
	/// Runs the action at index start. "diary" and "diary:&lt;page&gt;" open the diary and continue
	/// with the next action once it closes; "dialog:&lt;id&gt;" opens a quest talk and ends the
	/// chain.
	/// </summary>
	void ProcessAction(string[] str,int start)
	{
		if (start >= str.Length)
			return;
		string[] separator = {":"};
		string[] actionParts = str [start].Split (separator,StringSplitOptions.RemoveEmptyEntries);

		if (actionParts [0] == "diary") {
			if (ui != null)
				ui.show = false;

			// A bare "diary" resets the diary to pages 0 and 1 with a counter of 1; "diary:5" adds
			// page 5 and raises the counter.
			if(actionParts.Length==1){
				Player.player.diary=1;
				Player.player.diaryPages.Clear();
				Player.player.diaryPages.Add(0);
				Player.player.diaryPages.Add(1);
			}else{
				Player.player.diary++;
				Player.player.diaryPages.Add(int.Parse(actionParts[1]));
			}

			ui.InitWindow ("diary", () => { 
				Diary.wnd.Show (()=>{
					Player.player.diary++;
					Player.player.Save();
					ProcessAction (str, start + 1);
					return;
				});
				// After Show returns, the counter is lowered and saved; the close callback raises
				// it back before running the next action.
				Player.player.diary--;
				Player.player.Save ();
				return;
			}, "DiaryCanvas");
		}


		if (actionParts [0] == "dialog") {
			if (ui != null)
				ui.show = false;

			if(actionParts[1]!=null){
				ui.InitWindow ("gui_quest", () => { 
					QuestTalk.wnd.Show (ui, actionParts[1], true,()=>{
						// After the talk closes, each dialog with this id whose activate reads
						// "quest:<uid>" adds that quest and saves.
						foreach(DataTypes.Dialogs d in Data.dialogs){
							if(d.id==actionParts[1]){
								string[] activateParts=d.activate.Split(separator,StringSplitOptions.RemoveEmptyEntries);
								if(activateParts[0]=="quest"){
									Player.player.AddQuest(activateParts[1]);
									Player.player.Save();
								}
							}
						}
						return;
					},null);
					return;
				}, "Canvas");
			}
		}
	}
	
	/// <summary>
	/// Given to ui.ShowLetter as its close callback. The letter's activate text is split on commas
	/// and run from the first action, so "diary,dialog:12" shows the diary and then that dialog.
	/// </summary>
	void CloseLetter()
	{
		if (activeLetter != null) {
			string[] separator = {","};
			string[] actionLst = activeLetter.activate.Split (separator,StringSplitOptions.RemoveEmptyEntries);
				ProcessAction (actionLst, 0);
			AudioManager.Sfx ("pageturn");

		}
		activeLetter = null;
		activeLetterObj = null;
		letters.SetActive (false);
	}
	/// <summary>
	/// letter.close names a child of letters; if it is missing, nothing is shown and the letter
	/// state stays cleared. The collider lets Update's raycast hit the shown page.
	/// </summary>
	void ShowLetter(DataTypes.Letters letter)
	{
		activeLetter = null;
		activeLetterObj = null;
		var which=letters.transform.Find (letter.close);
		if (which == null)
			return;
		if (ui != null) 
			ui.show = false;

		letters.SetActive (true);

		activeLetter = letter;

		foreach (Transform item in letters.transform) {
			item.gameObject.SetActive (false);
		}
		var obj=letters.transform.Find (letter.close).gameObject;
		obj.SetActive (true);
		obj.AddComponent(typeof(BoxCollider2D));
		activeLetterObj = obj;
	}
	void UpdateWheel()
	{
		
	}
	/// <summary>
	/// Called from Start, BanishMonster and quest talk callbacks. It settles any finished quest in
	/// questSettings, or offers new quests when none is finished, then clears several fixed quest
	/// ids and shows the end-of-event message.
	/// </summary>
	public void UpdateLogic()
	{
		Player.player.UpdateEvents ();

		Player.player.UpdateEvents ();

		if (Player.player.lvl == 0) {
			// ShowLetter replaces any letter already set, so if several letters use "gamestart",
			// the last one stays active.
			foreach (DataTypes.Letters letter in Data.letters) {
				if (letter.trigger == "gamestart") {
					ShowLetter (letter);
				}
			}
		}

		// Active "talk" quests outside "social" complete at once. A copy is walked because the
		// list changes, and when questSettings is set, only the first active quest is checked.
		foreach (var q in Player.player.activeQuests.ToArray()) {
			foreach (DataTypes.Quests data in Data.quests) {
				if (data.uid == q && data.type == "talk" && data.lookin != "social") {
					Player.player.completeQuests.Add(data.uid);
					Player.player.activeQuests.Remove(data.uid);
					Player.player.Save ();
				}
			}
			if (Player.player.questSettings != null) {
				break;
			}
		}
	
		// Until quest 30001 is complete, energy of 10 or less forces a completed empty quest, so
		// the reward branch below runs and can hand out 30001.
		if(!Player.player.completeQuests.Contains("30001")){
			if(Player.player.energy<=10){
				if(Player.player.questSettings==null || !Player.player.questSettings.complete){
					Player.player.StartEmptyQuest();
					Player.player.questSettings.complete=true;

				}

			}
		}

		if (Player.player.questSettings != null && Player.player.questSettings.complete) {
			Vector3 pos = new Vector3();
			// Origin is kept if no map child carries the quest's location name.
			foreach (Transform item in map.transform) {
				if(item.name==Player.player.questSettings.location){
					pos = item.position;
					break;
				}
			}
			int toAddCoins = 0;
			int toAddExp = 0;
			while (toAddCoins > 0) {
				int addCoins = 10;
				if (addCoins > toAddCoins)
					addCoins = toAddCoins;
				toAddCoins -= addCoins;
				var loot = GameObject.Instantiate (coin).GetComponent<Loot> ();
				loot.transform.SetParent (gameObject.transform);
				loot.canvasObj = GameObject.Instantiate (emptyimage);
				loot.canvasObj.transform.SetParent (canvas.transform);
				loot.transform.position = pos;
				loot.transform.localScale *= 1.1f;
				loot.Move (() => {  
					Player.player.coins += addCoins;
				}, shadow);
				loot.SetTarget (new Vector3 (Camera.main.pixelWidth * 0.95f, Camera.main.pixelHeight * 0.95f, 0));

				loot.GetComponent<SpriteRenderer> ().sortingOrder = UnityEngine.Random.RandomRange (1000, 1200);
			}

			bool newLevel = false;
			bool showDiary = false;
			// Tested before the exp is added; only the flag is set here, and the level itself is
			// raised in QuestDone.
			if (Player.player.exp + Player.player.questSettings.exp >= Player.player.CalcMaxExp (-1)) {
				newLevel = true;
				Debug.Log ("new level :" + (Player.player.lvl+1));
			}
			// A quest with a diary page unlocks it once its item is collected or it is a banish
			// quest; diary "7" adds page 7 only if it isn't already unlocked.
			if (Player.player.questSettings.quest != null && Player.player.questSettings.quest.diary.Length > 0) {
				if (Player.player.questSettings.questItems.Contains (Player.player.questSettings.quest.find)||Player.player.questSettings.quest.type=="banish") {
					int pg=int.Parse(Player.player.questSettings.quest.diary);
					if (!Player.player.diaryPages.Contains (pg)) {
						showDiary = true;
						Player.player.diaryPages.Add (pg);
						Player.player.diary++;
					}
				}
			}



			Player.player.exp += Player.player.questSettings.exp;
			Player.player.coins += Player.player.questSettings.coins;
			while (toAddExp > 0) {
				int addExp = 10;
				if (addExp > toAddExp)
					addExp = toAddExp;
				toAddExp -= addExp;

				var loot = GameObject.Instantiate (exp).GetComponent<Loot> ();
				loot.transform.SetParent (gameObject.transform);
				loot.canvasObj = GameObject.Instantiate (emptyimage);
				loot.canvasObj.transform.SetParent (canvas.transform);
				loot.transform.position = pos;
				loot.transform.localScale *= 1.1f;
				loot.Move (() => {  
				}, shadow);
				loot.SetTarget (new Vector3 (Camera.main.pixelWidth * 0.2f, Camera.main.pixelHeight * 0.9f, 0));

				loot.GetComponent<SpriteRenderer> ().sortingOrder = UnityEngine.Random.RandomRange (1000, 1200);
			}
			List<string> newQuests=null;
			// Player.QuestDone runs only when the find item was collected, the quest is "social"
			// or it is a banish quest; either way the quest is cleared.
			if (Player.player.questSettings.quest != null) {
				if(Player.player.questSettings.questItems.Contains (Player.player.questSettings.quest.find)|| Player.player.questSettings.quest.lookin=="social"  || Player.player.questSettings.quest.type=="banish")
				{
					newQuests = Player.player.QuestDone (Player.player.questSettings.quest);
				}
				Player.player.questSettings.quest = null;
			}
			if (newQuests == null) {
				newQuests = new List<string> ();
			}
			// Each new-level quest is inserted at the front, so these end up before the others, in
			// reverse order.
			if (newLevel) {
				var newLvlQuests = NewQuestsFromNewLevel ();
				foreach (var item in newLvlQuests) {
					newQuests.Insert(0,item);
				}
			}

			// Low energy puts quest 30001 first in both lists and grants one item 500001.
			if (Player.player.energy <= 10&& !Player.player.completeQuests.Contains("30001")&& !Player.player.activeQuests.Contains("30001")) {
					Player.player.activeQuests.Insert(0,"30001");
					newQuests.Insert(0,"30001");
					Player.player.AddItem("500001",1);
			}

			Player.player.Save ();

			// With a new diary page, the diary opens first and QuestDone runs when it closes,
			// followed by the win message if the game is finished.
			if (!showDiary) {
				QuestDone (newLevel, newQuests);
			} else {
				ui.InitWindow ("diary", () => { 
					Diary.wnd.Show (()=>{
						QuestDone (newLevel, newQuests);
						if(Player.player.GameFinished()){
							MapInterface.wnd.InitWindow ("gui_messagebox", () => { 
							MessageBox.wnd.Show("youwin","gamecomplete","msgboxok","",null,null,true);
							}, "Canvas");
						}
						
					});
					return;
				}, "DiaryCanvas");
			}
			// The rebuild shows the new progress; it runs before the delayed dialogs that
			// QuestDone starts.
			UpdateLocations ();
		}else{
			NewQuestsFromPreviousLevel();
		}
		if (Player.player.activeQuests.Contains ("200021")) {
			Player.player.activeQuests.Remove ("200021");
			Player.player.completeQuests.Add ("200021");
		}
		if (Player.player.activeQuests.Contains ("20002")) {
			Player.player.activeQuests.Remove ("20002");
			Player.player.completeQuests.Add ("20002");
		}
		if (Player.player.activeQuests.Contains ("20001")) {
			Player.player.activeQuests.Remove ("20001");
			Player.player.completeQuests.Add ("20001");
		}
		if (Player.player.activeQuests.Contains ("200011")) {
			Player.player.activeQuests.Remove ("200011");
			Player.player.completeQuests.Add ("200011");
		}
		if (Player.player.prefferedEventOver.Length > 0) {
			foreach (DataTypes.Events ev in Data.events) {
				if (ev._event == Player.player.prefferedEventOver) {
					MapInterface.wnd.InitWindow ("gui_messagebox", () => { 
						MessageBox.wnd.Show(ev._event+"_event_name",ev.over,"msgboxok","",null,null,true);
					}, "Canvas");
				}
			}

		}

		Player.player.StartEmptyQuest ();
	}
	public void RateApp()
	{
	}
	/// <summary>
	/// Adds every dependency-free quest that is neither active nor complete and whose scene is
	/// unlocked (unlock not -1 and at most the current level). nextLocation ends on the last one
	/// added.
	/// </summary>
	private List<string> NewQuestsFromPreviousLevel(){
		var ret=new List<string>();
			foreach (DataTypes.Quests item in Data.quests) {
				if (item.dependency.Length == 0 && !Player.player.activeQuests.Contains(item.uid) && !Player.player.completeQuests.Contains(item.uid)) {
					foreach (DataTypes.Scenes sc in Data.scenes) {
						if (sc.unlock != -1 && sc.unlock <= Player.player.lvl && sc.uid == item.lookin) {
							nextLocation = sc.uid;
							nextItemToFind = item.find;
							Player.player.AddQuest (item.uid);
							ret.Add (item.uid);
							break;
						}
					}
				}
			}
		return ret;
	}
	/// <summary>
	/// Called before the level is raised, so it picks dependency-free quests whose scene unlocks at
	/// the next level, without checking whether they are already active or complete.
	/// </summary>
	private List<string> NewQuestsFromNewLevel()
	{
		var ret=new List<string>();
		foreach(DataTypes.Quests item in Data.quests) {
			if (item.dependency.Length == 0) {
				foreach (DataTypes.Scenes sc in Data.scenes) {
					if (sc.unlock == (Player.player.lvl+1) && sc.uid == item.lookin) {
						nextLocation = sc.uid;
						nextItemToFind = item.find;
						Player.player.AddQuest (item.uid);
						ret.Add(item.uid);
					}
				}
			}
		}
		return ret;
	}
	/// <summary>
	/// Picks the first entry in newQuests that is a talk quest or a find quest whose scene is
	/// available (any find quest on a level-up), leaving out "facebook" items. It then shows that
	/// quest in QuestTalk on a later frame.
	/// </summary>
	private void QuestDone(bool newLevel,List<string> newQuests)
	{
		bool showTalk = true;

		float waitTime = 0.001f;

		
		// With no new quests and a quest still set in questSettings, every active quest becomes a
		// candidate.
		if (newQuests.Count == 0 && Player.player.questSettings.quest!=null) {
			foreach (var nq in Player.player.activeQuests) {
				newQuests.Add (nq);
			}
		}
		if (newQuests.Count > 0) {
			int questIndex = -1;
			bool updateLogicAfter = false;
			int highestLvl = 0;
			for (int i = 0; i < newQuests.Count; i++) {
				foreach (DataTypes.Quests data in Data.quests) {
					if (data.find != "facebook" &&  data.uid == newQuests [i] && data.type == "find") {
						if (Player.player.SceneAvailable(data.lookin) || newLevel) {
							questIndex = i;
							// This break only leaves the inner loop; the check below stops the
							// outer one.
							break;
						}
					}
					if (data.uid == newQuests [i] && data.type == "talk" && data.find != "facebook") {
						updateLogicAfter = true;
						questIndex = i;
						break;
					}
				}
				if (questIndex != -1) {
					break;
				}
			}
			// No quest to show on a level-up: the level rises at once with no dialog.
			if (questIndex == -1 && newLevel) {
				UpdateLocations ();
				Player.player.lvl++;
				Player.player.Save ();
			} else if (questIndex != -1) {
				foreach (DataTypes.Quests quest in Data.quests) {
					if (quest.uid == newQuests [questIndex]) {
						base.StartCoroutine (waitThenCallback (waitTime, () => {
							if (newLevel) {
								Player.player.lvl++;
								Player.player.Save ();
								// The level is raised and saved first; the map is rebuilt a second
								// later so that newly unlocked scenes appear before the talk
								// opens.
								base.StartCoroutine (waitThenCallback (1.0f, () => {
									UpdateLocations ();
									nextLocation = quest.lookin;
									nextItemToFind = quest.find;
									if (showTalk) {
										ui.InitWindow ("gui_quest", () => { 
											QuestTalk.wnd.Show (ui, quest.uid, false,()=>{
												// The first callback points at the quest's location
												// after a second; both callbacks rerun UpdateLogic
												// for talk quests so their completion gets
												// processed.
												base.StartCoroutine (waitThenCallback (1.0f, ShowLocationC));
												if (updateLogicAfter) {
													UpdateLogic ();
												}
											},()=>{
												if (updateLogicAfter) {
													UpdateLogic ();
												}
											}); 
										}, "Canvas");
									}
								}));
							} else {
								nextLocation= quest.lookin;
								nextItemToFind = quest.find;
								if (showTalk) {
									ui.InitWindow ("gui_quest", () => { 
										QuestTalk.wnd.Show (ui, quest.uid, false,()=>{
											base.StartCoroutine (waitThenCallback (1.0f, ShowLocationC));
											if (updateLogicAfter) {
												UpdateLogic ();
											}
										},()=>{
											if (updateLogicAfter) {
												UpdateLogic ();
											}
										});
									}, "Canvas");
								}
							}
						}));
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds map from scratch. Character icons are detached before the old map is destroyed, so
	/// they survive, and are then moved under the new one.
	/// </summary>
	public void UpdateLocations()
	{
		prevLvl = Player.player.lvl;

		if (map != null) {
			foreach (var ch in characters) {
				ch.icon.transform.SetParent (null);
				ch.shadow.transform.SetParent (null);
			}
			Destroy (map);
		}
		map = new GameObject ();
		foreach (var ch in characters) {
			ch.icon.transform.SetParent (map.transform);
		}
		map.name = "map";
		map.transform.SetParent (transform);

		foreach (DataTypes.Scenes dt in Data.scenes) {
			GameObject go = null;
			if (locations.ContainsKey (dt.uid)) {
				go=locations[dt.uid];
			}
			if (go != null) {
				var s = GameObject.Instantiate (go);
				s.SetActive (true);
				s.transform.SetParent (map.transform);
				s.name = dt.uid;

				// A location is clickable when an active quest looks in it, when the game is
				// finished, or during the tutorial before bca3; labels only appear in the first
				// two cases.
				bool ok = false;
				foreach(var item in Player.player.activeQuests){
					if(Data.quests.ContainsKey(item)){
						if(Data.quests[item].lookin==dt.uid){
							ok=true;
							break;
						}
					}
				}
				if (Player.player.GameFinished ()) {
					ok = true;
				}
				if (ok || Player.player.tutorial<Tutorial.bca3) {
					s.AddComponent (typeof(BoxCollider2D));
				}

				float pr = Player.player.GetProgress(dt.uid);
				int mode=0;
				int anomaly=0;
				// Progress chooses a difficulty row at one row per 10 points, e.g. 37 gives row 3.
				// Past the end of the table, mode 5 (the mode_6 badge) is used with no anomaly.
				int difficultyRow=((int)(pr/10.0f));
				if (difficultyRow >= Data.difficulty.Length) {
					difficultyRow = UnityEngine.Random.Range(0,Data.difficulty.Length);
					mode = 5;
				}else{
					// Type abc, sil and bca give modes 0, 1 and 2; any other type keeps mode 0.
					if(Data.difficulty[difficultyRow].type=="abc"){
						mode=0;
					}

					if(Data.difficulty[difficultyRow].type=="sil"){
						mode=1;
					}

					if(Data.difficulty[difficultyRow].type=="bca"){
						mode=2;
					}
					anomaly=Data.difficulty[difficultyRow].anomaly;
				}
				// A scene's own mode overrides the table, counted from 1 (mode 3 means index 2),
				// and removes the anomaly.
				if (dt.mode != 0) {
					mode = dt.mode-1;
					anomaly = 0;
				}
				int tier;
				tier=1;
				// The label tier is 1 plus one per 100 begun past the first 100, capped at 4, as in
				// the win window: 100 stays tier 1, 200 gives tier 2 and 250 gives tier 3.
				while (pr > 100) {
					pr -= 100;
					tier++;
					if (tier > 4)
						tier = 4;
				}
				// An unlock of 0 or less gets no label; a level below the unlock gets the locked
				// tier 0 label.
				if (dt.unlock <= 0) {
					tier = -1;
				}
				if(Player.player.lvl< dt.unlock)
				{
					tier=0;
				}

				if(tier>=0 && ok){
					var markerHeight = s.GetComponent<SpriteRenderer> ().bounds.size.y;
					var lbl = GameObject.Instantiate (labels [tier]);
					lbl.SetActive (true);

					lbl.transform.SetParent (map.transform);
					lbl.transform.position = s.transform.position;
					// Puts the label at the bottom edge of the location sprite, half its height
					// below the centre.
					lbl.transform.position += Vector3.down * markerHeight / 2f; 


					var lt = GameObject.Instantiate (levellabel);
					lt.transform.localScale *= 0.9f;
					lt.transform.position = lbl.transform.position;
					lt.transform.SetParent (map.transform);
					var lttm=lt.GetComponent<TextMesh> ();
					lttm.text = LocalizedString.Localize (dt.name, false);

					if (tier == 0) {
						var c = lttm.color;
						// Locked names are drawn at half their alpha.
						c.a *= 0.5f;
						lttm.color = c;
					}

					// The name is shrunk to fit 80% of the label's width; a half-width of 2 on a
					// label with half-width 2 is scaled by 0.8.
					var textHalfWidth = lt.GetComponent<Renderer> ().bounds.extents.x;
					var maxTextHalfWidth = lbl.GetComponent<SpriteRenderer> ().bounds.extents.x*0.80f;
					if (textHalfWidth > maxTextHalfWidth) {
						float fitScale = maxTextHalfWidth / textHalfWidth;
						lt.transform.localScale *= fitScale;
					}

					if (tier > 0) {
						var labelWidth = lbl.GetComponent<SpriteRenderer>().bounds.size.x;
						var mode_lbl = GameObject.Instantiate (modes [mode]);
						mode_lbl.SetActive (true);
						mode_lbl.transform.SetParent (map.transform);
						mode_lbl.transform.position = s.transform.position + Vector3.right*0.05f;
						mode_lbl.transform.localScale*=2.0f;

						if(anomaly>0){
							var anomaly_lbl = GameObject.Instantiate (anomalies [anomaly-1]);
							anomaly_lbl.SetActive (true);
							anomaly_lbl.transform.SetParent (map.transform);
							anomaly_lbl.transform.position = s.transform.position;
							// Moves the anomaly badge so its right edge lines up half a label
							// width to the right of the location centre.
							anomaly_lbl.transform.position += Vector3.right*(labelWidth*0.5f-anomaly_lbl.GetComponent<SpriteRenderer>().bounds.size.x*0.5f);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Map input is refused while the UI is hidden, the loader is showing or the game is paused.
	/// </summary>
	bool CanClick()
	{
		if (ui != null) {
			if (!ui.show)
				return false;
		}
		if (loader.gameObject.activeSelf)
			return false;
		if (Player.player.pause)
			return false;
		return true;
	}

	void OnApplicationPause(bool pauseStatus) 
	{
		// On resume after a pause, eventShown is reset and the event check runs again.
		if (!pauseStatus) {
			if (appPaused) {
				appPaused = false;
				Player.player.eventShown = false;
				UpdateFirstTimeEvents ();
			}
		} else {
			appPaused = true;
		}
	}

	void ShowEvent(string id)
	{
	}
	/// <summary>
	/// Nothing runs while paused, without active events or below level 2, and at most one event is
	/// picked per 15 minutes since lastEventShownTime, e.g. a call 10 minutes later returns early.
	/// Incomplete events at the player's level are gathered, limited to the preferred one if set.
	/// </summary>
	void UpdateFirstTimeEvents()
	{
		if (Player.player.pause || 
			!Player.player.HaveActiveEvents ()||
			Player.player.lvl<2) 
			return;
		if (Player.player.lastEventShownTime != 0) {
			var nextEventTime = System.DateTime.FromBinary (Player.player.lastEventShownTime).AddMinutes (15);
			var now = System.DateTime.Now;
			if (System.DateTime.Compare (nextEventTime, now) > 0) {
				return;
			}
		}
		List<string> eventIds = new List<string> ();
		foreach (GameEvent ev in Player.player.activeEvents) {
			foreach (DataTypes.Events evd in Data.events) {
				if (ev.id == evd._event) {
					if (Player.player.lvl >= evd.minLvl) {
						if (!ev.complete) {
							if (Player.player.prefferedEvent.Length == 0 || Player.player.prefferedEvent == ev.id) {
								eventIds.Add (ev.id);
							}
						}
					}
				}
			}
		}
		if (eventIds.Count > 0) {
			Player.player.lastEventShownTime = System.DateTime.Now.ToBinary();
			ShowEvent (eventIds [UnityEngine.Random.Range(0,eventIds.Count)]);
		}
		// The preferred event is cleared and eventShown set even when no event was picked.
		Player.player.prefferedEvent = "";
		Player.player.eventShown = true;
	}
	/// <summary>
	/// Spawns one energy piece per 3 points, e.g. 12 gives 4 pieces, spaced 1/count seconds apart
	/// but at most 0.1 s. They fly from the top centre of the screen to the location's screen
	/// point, at a speed scaled to screen width over 1024; under 3 points spawns none.
	/// </summary>
	IEnumerator SpendEnergy(int amount,Vector3 locationPos)
	{
		Vector3 start = new Vector3 (Camera.main.pixelWidth * 0.5f, Camera.main.pixelHeight * 0.95f, 0);
		Vector3 end=Camera.main.WorldToScreenPoint(locationPos);
		int count = amount / 3;
			float wt = 1.0f / count;
			if (wt > 0.1f)
				wt = 0.1f;
			for (int i = 0; i < count; i++) {
				Loot loot = GameObject.Instantiate (energy).GetComponent<Loot> ();
				loot.transform.SetParent (this.gameObject.transform);
				loot.canvasObj = GameObject.Instantiate (emptyimage);
				loot.canvasObj.transform.SetParent (canvas.transform);
				loot.transform.position = start;
				loot.canvasObj.transform.position = start;
				loot.MoveOnScreen (start, end, 1.5f*Camera.main.pixelWidth/1024.0f);
				yield return new WaitForSeconds (wt);
			}
	}
	void Update () 
	{
		// Characters and talismans update every frame, even while a letter is open.
		Player.player.timePlayed += Time.deltaTime;
		UpdateWheel ();
		UpdateCharacters ();
		UpdateTalismans ();

		if (activeLetter != null) {
			if (Player.player.pause)
				return;
			if (Input.GetMouseButton (0)) {
				Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				RaycastHit2D hit = Physics2D.Raycast (wp, Vector2.zero);
				if (hit != null && hit.collider!=null && hit.collider.gameObject == activeLetterObj) {
					if (Player.player.tutorial == Tutorial.none) {
						Player.player.TutorialStep (1);
					}
					// Hiding the letters stops the held button from hitting the letter again on
					// the next frame.
					letters.SetActive (false);
					if(ui!=null)ui.ShowLetter (activeLetter, CloseLetter);
				}
			}
			return;
		}

		if (loader.gameObject.activeSelf) {
			return;
		}

		// The camera takes input when map clicks are allowed or while a tap is being tracked.
		cc.canClick = CanClick ();

		if (touchTime > 0) {
			cc.canClick = true;
		}

		// A press starts a 0.3 second tap window from its screen position.
		if (touchTime == 0 && Input.GetMouseButton (0) && !Player.player.pause && CanClick ()) {
			mousePosition = Input.mousePosition;
			touchTime = 0.3f;
		}
		if (touchTime > 0) {
			touchTime -= Time.deltaTime;
			// The window ends on release or after 0.3 s. A tap needs the button up, no options
			// panel and less than 1% of screen width of movement, e.g. under 10.24 px on a 1024 px
			// screen; the 1000 held state fails touchTime<100.
			if (touchTime <= 0 || !Input.GetMouseButton(0)) {
				if (!ui.showOptions && touchTime<100 && !Input.GetMouseButton (0) && !Player.player.pause && CanClick()) {
					var v = Input.mousePosition - mousePosition;
					if (v.magnitude < Camera.main.pixelWidth * 0.01f) {
						Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						var hit = Physics2D.Raycast (wp, Vector2.zero);
						if (hit != null && hit.collider != null) {
							bool found = false;

							foreach (DataTypes.Scenes sc in Data.scenes) {
								// A collider named after a scene uid loads scene "ho"+uid; the
								// music is track2 to track6, since Range(0,100)%5 gives 0 to 4.
								if (sc.uid == hit.collider.name) {
									found = true;
									Player.player.Save ();
									string music="track"+((UnityEngine.Random.Range(0,100)%5)+2);
									Player.player.StartNewQuestFromLocation(sc.uid);
									loader.ChangeScene ("ho"+sc.uid,music,"");
									AudioManager.Sfx("build");
									break;
								}
							}
							if (!found) {
								// Otherwise the name is treated as a quest avatar. Find quests
								// point at their location after the talk; banish and help quests
								// whose item is in the bag open the banish confirmation, which
								// runs BanishMonster.
								var qst=Player.player.FindFirstQuestByAvatar(hit.collider.name);
								if (qst != null) {
									nextLocation = qst.lookin;
									nextItemToFind = qst.find;
									ui.InitWindow ("gui_quest", () => { 
										QuestTalk.wnd.Show (ui, qst.uid, false,()=>{

											if(qst.type=="findbanish" || qst.type=="find"){
												StartCoroutine (waitThenCallback (1.0f, ShowLocationC));
											}
											if(qst.type=="banish" || qst.type=="help"){
												if(Player.player.GetItemCount(qst.find)>0){
													StartCoroutine (waitThenCallback (1.0f, () => {
														ui.InitWindow ("gui_banishcomplete", () => { 
															BanishComplete.wnd.Show (ui, ()=>{
																BanishMonster(hit.collider.name,qst.find);
															}, null,true);
														}, "Canvas");
													}));
												}
											}
										},null); 
									}, "Canvas");
								}
								if (qst == null) {
									// Names containing 7000 or 7100 are talismans and open the
									// talisman window with their sprite.
									if (hit.collider.name.Contains ("7000") || hit.collider.name.Contains("7100")) {
										ui.InitWindow ("gui_talisman", () => { 
											Talisman.wnd.Show (hit.collider.name,hit.collider.GetComponent<SpriteRenderer>().sprite);
										}, "Canvas");
									}
								}
							}
						}
					}
				}
				// A press still held after the decision parks touchTime at 1000 so no new tap
				// starts until release; release returns it to 0.
				if (Input.GetMouseButton (0)) {
					touchTime = 1000;
				}
				if (!Input.GetMouseButton (0)) {
					touchTime = 0;
				}
			}
		}
	}
	/// <summary>
	/// Waits in scaled game time, then invokes the callback.
	/// </summary>
	IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback ();
	}
}
