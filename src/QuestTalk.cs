/*
 * Slides a quest or dialog window in from the left over a given panel and fills it with localized
 * text and a character portrait. Quests come from Data.quests and dialogs from Data.dialogs;
 * banish-style quests also get a row of location item slots. Long text auto-scrolls down and back.
 * Show sets up the content and resets the slide timer t. Update then moves the window each frame,
 * and after Accept or OK sets close it keeps moving it right until it hides itself and unpauses
 * the player. Start caches the child objects Show relies on, so it must run before Show.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class QuestTalk : UIElement {
	/// <summary>
	/// Static handle to the single instance, assigned in Start just before the object is
	/// deactivated.
	/// </summary>
	public static QuestTalk wnd;
	private UIElement panel;
	private Vector3 defaultPosition;
	/// <summary>
	/// Off-screen start point: defaultPosition shifted left by the screen width in pixels.
	/// </summary>
	private Vector3 topPosition;
	/// <summary>
	/// Slide progress: 0 is topPosition and 1 is defaultPosition; values above 1 continue along the
	/// same line, carrying the window further right.
	/// </summary>
	private float t = 0;
	/// <summary>
	/// Set by Accept or OK; only then may Update let t pass 1 and slide the window out.
	/// </summary>
	private bool close = false;
	private bool dialog = false;
	private string uid;
	List<GameObject> characters;
	GameObject questPanel,talkPanel,banish,questhint,questitem,questdesc;
	UnityAction accept,closefnc;
	Vector3 questImgDefaultPosition;
	DataTypes.Quests currentQuest;
	GameObject text;
	/// <summary>
	/// Set once the left mouse button is held; MoveText then stops moving the text for the rest of
	/// this Show.
	/// </summary>
	bool disableScroll = false;
	GameObject pointer,pointerquest;

	void Start() {
		questImgDefaultPosition = transform.Find("quest/questimg").position+Vector3.left*Camera.main.pixelWidth;
		pointer = transform.Find("pointer").gameObject;
		pointerquest = transform.Find("pointerquest").gameObject;
		pointer.SetActive(false);
		pointerquest.SetActive(false);
		currentQuest = null;
		FitUI();
		wnd = this;
		wnd.gameObject.SetActive(false);
		defaultPosition = transform.position;
		topPosition = defaultPosition;
		topPosition.x -=Camera.main.pixelWidth;
		banish = transform.Find("quest/banish").gameObject;
		questhint = transform.Find("quest/questhint").gameObject;
		questitem = transform.Find("quest/questslot").gameObject;
		questdesc = transform.Find("quest/questdesc").gameObject;
		transform.Find("talk/ok").GetComponent<Button>().onClick.AddListener(delegate { Accept(); });
		transform.Find("quest/ok").GetComponent<Button>().onClick.AddListener(delegate { Accept(); });
		Button questclose = transform.Find("quest/questclose").GetComponent<Button>();
		questclose.onClick.AddListener(delegate { OK(); });
		// The close button exists only while a tutorial is running, the opposite condition to the
		// pointers in Show.
		questclose.gameObject.SetActive (Player.player.tutorial != Tutorial.none);
		questPanel = transform.Find("quest").gameObject;
		talkPanel = transform.Find("talk").gameObject;
		characters = new List<GameObject>();
		Transform ch = transform.Find("characters");
		// Every portrait placed under characters starts hidden; ShowCharacter enables one by name.
		foreach (Transform t in ch) {
			characters.Add (t.gameObject);
			t.gameObject.SetActive (false);
		}
		// callback is inherited and runs once the child references above are cached.
		if (callback != null)
			callback ();
	}

	/// <summary>
	/// Waits in scaled game time, so a paused time scale would also delay the callback.
	/// </summary>
	IEnumerator waitThenCallback(float time,UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback();
	}

	/// <summary>
	/// Hides all portraits, then shows the one whose object name equals avatar. On a miss it
	/// instantiates Resources characters/avatar, places it at the x of characters[1] (so at least
	/// two entries must exist) and appends it. The next call then finds it by name. A missing
	/// resource leaves no portrait shown.
	/// </summary>
	void ShowCharacter(string avatar) {
		foreach(GameObject c in characters) c.SetActive(false);
		foreach(GameObject c in characters) {
			if (c.name == avatar) {
				c.SetActive(true);
				return;
			}
		}
		UnityEngine.Object avatarPrefab = Resources.Load ("characters/"+avatar);
		if (avatarPrefab != null) {
			Transform ch = transform.Find("characters");
			GameObject avatarObject = Instantiate(avatarPrefab) as GameObject;
			Vector3 oldScale = avatarObject.transform.localScale;
			// Both coordinates are scaled by pixelHeight/1536, but only y is kept, since x is
			// replaced from characters[1] after parenting.
			float x = avatarObject.transform.position.x*(Camera.main.pixelHeight/1536f)-Camera.main.pixelWidth;
			float y = avatarObject.transform.position.y*(Camera.main.pixelHeight/1536f);
			avatarObject.transform.position = new Vector2(x,y);
			Vector3 oldPosition = avatarObject.transform.position;
			avatarObject.transform.SetParent(ch);
			avatarObject.transform.position = new Vector2(characters[1].transform.position.x,y);
			// SetParent keeps the world position and adjusts local scale, so the prefab's own
			// scale is put back.
			avatarObject.transform.localScale = oldScale;
			avatarObject.SetActive(true);
			avatarObject.name = avatar;
			characters.Add(avatarObject);
		}
	}
	/// <summary>
	/// Returns early when the game is paused during a tutorial, with only panel changed. Otherwise
	/// it resets the slide and looks up the quest by uid. It fills the talk panel from the matching
	/// dialog when theDialog is true, else from the quest; fnc and fncclose are kept for Accept and
	/// OK.
	/// </summary>
	public void Show(UIElement thePanel, string theUid,bool theDialog=false,UnityAction fnc=null,UnityAction fncclose=null) {
		panel = thePanel;
		if(Player.player.pause&&Player.player.tutorial>Tutorial.none)return;
		disableScroll = false;
		dialog = theDialog;
		uid = theUid;
		// Hint pointers appear only when no tutorial runs, one for dialogs and one for quests.
		pointer.SetActive (dialog&&Player.player.tutorial==Tutorial.none);
		pointerquest.SetActive (!dialog&&Player.player.tutorial==Tutorial.none);
		Player.player.pause = true;
		currentQuest = null;
		DataTypes.Quests quest = null;
		AudioManager.Sfx ("popup");
		accept = fnc;
		closefnc = fncclose;
		transform.position = topPosition;
		t = 0;
		close = false;
		GameObject listWindow=null;
		gameObject.SetActive (true);
		foreach(DataTypes.Quests q in Data.quests) {
			if (q.uid == uid) {
				quest = q;
				break;
			}
		}
		if (quest != null) currentQuest = quest;
		string txt = string.Empty;
		GameObject shownPanel=null;
		if (dialog) {
			shownPanel = talkPanel;
			text = shownPanel.transform.Find ("list/viewport/text").gameObject;
			listWindow = shownPanel.transform.Find ("list").gameObject;
			talkPanel.SetActive (true);
			questPanel.SetActive (false);
			foreach (GameObject g in characters)
				g.SetActive (false);
			// A uid with no matching dialog leaves txt empty, so the talk panel shows no text.
			foreach (DataTypes.Dialogs d in Data.dialogs) {
				if (d.id == uid) {
					ShowCharacter (d.avatar);
					txt = LocalizedString.Localize ("dialog_" + uid + "_text");
					talkPanel.transform.Find ("ok/text").GetComponent<Text> ().text = LocalizedString.Localize ("dialog_" + uid + "_button");
					talkPanel.transform.Find ("social").gameObject.SetActive (false);
					transform.Find ("questcharacter/charactername").GetComponent<Text> ().text = LocalizedString.Localize ("avatar_" + d.avatar + "_name");
					if (transform.Find (d.avatar) != null)
						transform.Find (d.avatar).gameObject.SetActive (true);
					break;
				}
			}
		}  else {
			shownPanel = questPanel;
			text = shownPanel.transform.Find ("list/viewport/text").gameObject;
			listWindow = shownPanel.transform.Find ("list").gameObject;
			// uid may name an avatar instead of a quest; the player's first quest for that avatar
			// is then used.
			if (quest == null)
				quest = Player.player.FindFirstQuestByAvatar (uid);
			if (quest != null) {
				currentQuest = quest;
				// Type talk uses the talk panel with its own button label; every other type uses
				// the quest panel.
				if (quest.type != "talk") {
					shownPanel = questPanel;
					talkPanel.SetActive (false);
					questPanel.SetActive (true);
					txt = LocalizedString.Localize ("quest_" + quest.uid + "_text");
				} else {
					shownPanel = talkPanel;
					talkPanel.SetActive (true);
					questPanel.SetActive (false);
					txt = LocalizedString.Localize ("quest_" + quest.uid + "_text");
					talkPanel.transform.Find ("ok/text").GetComponent<Text> ().text = LocalizedString.Localize ("quest_" + quest.uid + "_button");
					// Social talk quests, unless find is rate, use the listsocial scroll area, so
					// text and listWindow are redirected there.
					bool isSocial = currentQuest != null && currentQuest.lookin == "social" && currentQuest.find != "rate";
					if (isSocial) {
						text = shownPanel.transform.Find ("listsocial/viewport/text").gameObject;
						listWindow = shownPanel.transform.Find ("listsocial").gameObject;
						shownPanel.transform.Find ("listsocial").gameObject.SetActive (true);
						shownPanel.transform.Find ("list").gameObject.SetActive (false);
					} else {
						text = shownPanel.transform.Find ("list/viewport/text").gameObject;
						listWindow = shownPanel.transform.Find ("list").gameObject;
						shownPanel.transform.Find ("listsocial").gameObject.SetActive (false);
						shownPanel.transform.Find ("list").gameObject.SetActive (true);
					}
					talkPanel.transform.Find ("social").gameObject.SetActive (isSocial);
				}
				ShowCharacter (quest.avatar);

				questPanel.transform.Find ("questname").GetComponent<Text> ().text = LocalizedString.Localize ("quest_" + quest.uid + "_name");
				// If lookin is neither collections nor a scene key, the hint keeps its text from
				// the previous Show.
				if (quest.lookin == "collections")
					questhint.GetComponent<Text> ().text = LocalizedString.Localize ("craftcollection")+" "+LocalizedString.Localize("collection_"+quest.find+"_name");
				else if (Data.scenes.ContainsKey (quest.lookin))
					questhint.GetComponent<Text> ().text = LocalizedString.Localize ("quest_lookin")+" "+LocalizedString.Localize (Data.scenes [quest.lookin].name);

				questitem.transform.Find ("questitemcount").GetComponent<Text> ().text = LocalizedString.Localize ("youhave") + " " + Player.player.GetItemCount (quest.find);
				float itemScale = 1f;
				float srot = 0;
				// find and findbanish show the hint instead of the banish list; findbanish also
				// hides the item slot and enlarges the image 2.5 times.
				if (quest.type == "find" || quest.type=="findbanish") {
					banish.SetActive (false);
					questitem.SetActive (true);
					questdesc.SetActive (true);
					questhint.SetActive (true);
					if (quest.type == "findbanish") {
						questitem.SetActive (false);
						itemScale = 2.5f;
						srot = 40f;
					}
				}
				else {
					// Any other type starts the banish quest, loads its loot and rebuilds the slot
					// row from questSettings.locationItems.
					Player.player.StartBanishQuest (quest.uid);
					Player.player.FillLootFromString (quest.loot);
					banish.SetActive (true);
					questitem.SetActive (true);
					questdesc.SetActive (true);
					questhint.SetActive (false);
					GameObject bswin = questPanel.transform.Find ("banish/list").gameObject;
					GameObject bscontent = bswin.transform.Find ("viewport/content").gameObject;
					GameObject bsslot = bswin.transform.Find ("viewport/slot").gameObject;
					// Removes slots from an earlier Show; Destroy takes effect at the end of the
					// frame.
					foreach (Transform t in bscontent.transform) {
						Destroy (t.gameObject);
					}
					List<string> items = Player.player.questSettings.locationItems;
					// Starts at -750, grows 150 per loaded slot, then is clamped at 0: 7 slots
					// give 300, and five or fewer give 0.
					int contentWidth = -750;
					for (int i = 0; i < items.Count; i++) {
						Texture2D texitem = Resources.Load ("items/" + items [i]) as Texture2D;
						// Items without a texture under items/ get no slot and add no width.
						if (texitem) {
							Sprite spriteitem = Sprite.Create (texitem, new Rect (0, 0, texitem.width, texitem.height), new Vector2 ());
							if (spriteitem != null) {
								GameObject newslot = Instantiate (bsslot);
								newslot.transform.SetParent (bscontent.transform);
								newslot.GetComponent<Image> ().sprite = spriteitem;
								RectTransform rt = newslot.GetComponent<RectTransform> ();
								rt.sizeDelta = new Vector2 (100, 100);
								newslot.transform.localScale = new Vector3 (1f, 1f, 1f);
								contentWidth += 150;
								Button slotButton = newslot.AddComponent<Button> ();
								// Copied to a local so each click handler keeps its own item id,
								// not the shared loop index.
								string itemid = items [i];
								slotButton.onClick.AddListener (() => {
									panel.InitWindow ("gui_iteminfo", delegate {
										Iteminfo.wnd.Show (itemid, false, null, null, "msgboxok", "locexplore", string.Empty, string.Empty);
									}, "Canvas");
								});
							}
						}
					}
					if (contentWidth < 0) contentWidth = 0;
					Vector2 contentSize = bscontent.GetComponent<RectTransform> ().sizeDelta;
					contentSize.x = contentWidth;
					bscontent.GetComponent<RectTransform> ().sizeDelta = contentSize;
				}

				this.transform.Find ("questcharacter/charactername").GetComponent<Text> ().text = LocalizedString.Localize ("avatar_" + quest.avatar + "_name");
				if (transform.Find (quest.avatar) != null) transform.Find (quest.avatar).gameObject.SetActive (true);

				Texture2D tex2d = Resources.Load ("items/" + quest.find) as Texture2D;
				if (tex2d != null) {
					Sprite sprite = Sprite.Create (tex2d, new Rect (0, 0, tex2d.width, tex2d.height), new Vector2 ());
					Image img = questPanel.transform.Find ("questimg").GetComponent<Image> ();
					img.GetComponent<Image> ().sprite = sprite;
					// Keeps the texture's aspect at height 0.7: a 200x100 texture gives 1.4 by
					// 0.7, or 3.5 by 1.75 with the findbanish factor 2.5.
					img.transform.localScale = new Vector3(((float)sprite.texture.width/sprite.texture.height)*0.7f*itemScale,0.7f*itemScale,1f);
				}
				if (quest.type == "find" || quest.type=="findbanish") transform.Find ("quest/ok/text").GetComponent<Text> ().text = LocalizedString.Localize ("questok");
				if (quest.type == "banish") transform.Find ("quest/ok/text").GetComponent<Text> ().text = LocalizedString.Localize ("questbanish");
				if (quest.type == "help") transform.Find ("quest/ok/text").GetComponent<Text> ().text = LocalizedString.Localize ("questhelp");
			}
		}
		// The text rect gets its preferred height times 1536/pixelHeight, so with pixelHeight 768
		// a height of 300 becomes 600. size.y is then raised to at least the list height.
		Text txtComp = text.GetComponent<Text> ();
		txtComp.text = txt;
		Vector2 size = listWindow.GetComponent<RectTransform> ().sizeDelta;
		float listSizeY = size.y;
		TextGenerationSettings txtSets = txtComp.GetGenerationSettings (size);
		size.y = (txtComp.cachedTextGeneratorForLayout).GetPreferredHeight (txtComp.text, txtSets)*1536f/Camera.main.pixelHeight;
		txtComp.rectTransform.sizeDelta = size;
		if (size.y < listSizeY)
			size.y = listSizeY;
		txtComp.alignment = TextAnchor.UpperCenter;
		listWindow.GetComponent<ScrollRect> ().vertical = true;
		// The text is placed half its height below its anchor.
		Vector3 textPos = text.transform.localPosition;
		textPos.y = -size.y / 2;
		text.transform.localPosition = textPos;
		// After one second, scrolls by the overflow size.y-listSizeY; text that fits gives 0, and
		// MoveText then does nothing.
		StartCoroutine (waitThenCallback (1.0f, delegate {
			MoveDownAndUp (size.y-listSizeY);
		}));
		txtComp.text = txt;
	}

	/// <summary>
	/// Moves text by d in direction dir over about one second: the local t grows deltaTime*d per
	/// step until it reaches d, and each step moves deltaTime*d. While disableScroll is set, steps
	/// are skipped, not delayed.
	/// </summary>
	private IEnumerator MoveText(float d,float dir) {
		float t = 0;
		while (t < d) {
			t+=Time.deltaTime*d;
			if (text != null) {
				Vector3 pos = text.transform.localPosition;
				pos += Vector3.up * Time.deltaTime * dir * d;
				if(!disableScroll)text.transform.localPosition = pos;
			}
			yield return new WaitForFixedUpdate();
		}
	}
	/// <summary>
	/// Scrolls the text up by s, then back down; the return starts 1.5 s after the first move,
	/// leaving about half a second at rest.
	/// </summary>
	void MoveDownAndUp(float s) {
		StartCoroutine (MoveText (s, 1f));
		StartCoroutine (waitThenCallback (1.5f, delegate {
			StartCoroutine (MoveText (s, -1f));
		}));
	}
	void CraftPotion() {

	}
	/// <summary>
	/// Close-button path: starts the slide-out without calling accept and runs the close callback;
	/// a quest whose find is rate also opens the app rating.
	/// </summary>
	void OK() {
		AudioManager.Sfx ("btn");
		pointer.SetActive(false);
		pointerquest.SetActive(false);
		close = true;
		if (closefnc != null)
			closefnc ();
		if (currentQuest != null && currentQuest.find == "rate") {
			Map.wnd.RateApp();
		}
	}
	/// <summary>
	/// OK-button path for both panels: starts the slide-out and advances the tutorial for certain
	/// uids; the first two do so only when no tutorial is running.
	/// </summary>
	void Accept() {
		AudioManager.Sfx ("btn");
		close = true;
		pointer.SetActive(false);
		pointerquest.SetActive(false);
		if (uid == "40001" && Player.player.tutorial == Tutorial.none)
			Player.player.TutorialStep (4);
		if (uid == "10001" && Player.player.tutorial == Tutorial.none)
			Player.player.TutorialStep(6);
		if (uid == "101")
			Player.player.TutorialStep(9);
		if (uid == "102")
			Player.player.TutorialStep(11);
		if (uid == "103")
			Player.player.TutorialStep(14);
		if (currentQuest != null) {
			// accept runs whether or not the player owns the quest's item; without it a message
			// box opens as well.
			if (currentQuest.type == "banish" || currentQuest.type == "help") {
				if (Player.player.GetItemCount (currentQuest.find) <= 0) {
					panel.InitWindow("gui_messagebox",delegate {
						MessageBox.wnd.Show("sorry","notenoughpotion","msgboxok",string.Empty,null,null,true);
					}, "Canvas");
					if (accept != null)
						accept();
				} else {
					if (accept != null)
						accept();
				}
			} else if (currentQuest != null && currentQuest.find == "rate") {
				// A rate quest opens the rating instead of calling accept.
				Map.wnd.RateApp();
			} else if (currentQuest != null && currentQuest.find == "facebook") {
				
			} else {
				if (accept != null)
					accept ();
			}
		} else {
			if (accept != null)
				accept ();

		}
	}

	/// <summary>
	/// t grows 2 per second, so the window reaches defaultPosition after half a second and is held
	/// at 1 until close is set. Then t of 2 puts it one screen width right of its place, and at 3,
	/// one second after closing, the object hides and the game unpauses.
	/// </summary>
	void Update () {
		Player.player.pause = true;
		t += Time.deltaTime*2f;
		if (t > 1f && !close)
			t = 1;
		if (Input.GetMouseButton (0)) disableScroll = true;
		transform.position = ((defaultPosition - topPosition) * t) + topPosition;
		if (t >= 3) {
			gameObject.SetActive (false);
			Player.player.pause = false;
		}
	}
}
