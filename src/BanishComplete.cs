/*
 * Popup shown when a quest location is finished. Start records the instance in wnd, hides it,
 * wires its buttons and runs callback when one is set. Show fills the header and text, builds a
 * horizontal row of item slots, and grants each displayed item to the player. Update slides the
 * window down from one screen height above to its rest position and holds it there until Accept
 * sets close. It then lets the window keep moving until it hides and unpauses the player.
 */
using UnityEngine;
using System.Collections.Generic;

public class BanishComplete : UIElement {
	public static BanishComplete wnd;
	MapInterface mapInterface;
	Vector3 defaultPositionEn;
	Vector3 defaultPosition;
	Vector3 topPosition;
	float t;
	bool close = false;
	UnityEngine.UI.Button left;
	UnityEngine.UI.Button right;
	GameObject sep;
	bool showItemInfo;
	UnityEngine.Events.UnityAction fnc;
	void Start() {
		FitUI(1);
		defaultPosition = transform.position;
		topPosition = defaultPosition;
		// topPosition is one screen height above the rest position, so each showing starts off
		// screen.
		topPosition.y += UnityEngine.Camera.main.pixelHeight;
		wnd = this;
	    wnd.gameObject.SetActive(false);
 		InitButton("itemclose", Accept);
 		InitButton("itemok", Accept);
 		left = InitButton("locleft").GetComponent<UnityEngine.UI.Button>();
 		right = InitButton("locright").GetComponent<UnityEngine.UI.Button>();
 		left.gameObject.SetActive(false);
        right.gameObject.SetActive(false);

	    if (callback!=null)
	    {
	      callback();
	    }
	}
	public void Show(MapInterface ui, UnityEngine.Events.UnityAction listener = null, System.Collections.Generic.List<int> count = null, bool itemInfo = true, string info ="")
    {
    	mapInterface = ui;
        AudioManager.Sfx ("popup");
        showItemInfo = itemInfo;
        fnc = listener;
        transform.position = topPosition;
	    t = 0;
	    close = false;
	    gameObject.SetActive(true);
	    if (!itemInfo) {
	    	// With itemInfo false, the header names the quest's find item; otherwise it shows the
	    	// banish-complete title.
	    	transform.Find("header").GetComponent<UnityEngine.UI.Text>().text = LocalizedString.Localize("item_"+Player.player.questSettings.quest.find+"_name");
		} else {
	    	transform.Find("header").GetComponent<UnityEngine.UI.Text>().text = LocalizedString.Localize("banishcomplete");
		}
		// An empty info string falls back to the location's completion text.
		if (info.Length==0) info = LocalizedString.Localize("quest_"+Player.player.questSettings.location+"_complete");
		transform.Find("banishtext").GetComponent<UnityEngine.UI.Text>().text = info;
		GameObject list = transform.Find("list").gameObject;
		GameObject content = list.transform.Find("viewport/content").gameObject;
		GameObject slotPrefab = list.transform.Find("viewport/slot").gameObject;
		// Slots from an earlier showing are removed before the new row is built.
		foreach (Transform child in content.transform) {
			GameObject.Destroy(child.gameObject);
		}
		List<string> locationItems = Player.player.questSettings.locationItems;
		// Width starts at -750 and adds 150 per slot, with negative totals clamped to 0. For
		// example, 4 items give -150, which becomes 0, and 7 items give 300.
		int contentWidth = -750;
		int i = 0;
	    for (int x = 0; x < locationItems.Count; x ++) {
	      Texture2D itemTex = Resources.Load("items/"+locationItems[x]) as Texture2D;
		    if(itemTex)
		    {
		      Sprite itemSprite = Sprite.Create(itemTex, new Rect(0, 0, itemTex.width, itemTex.height), new Vector2(0, 0));
		      if (itemSprite!=null) {
		      	// Every displayed item is passed to AddItem with 10 as the amount, each time Show
		      	// runs.
		      	Player.player.AddItem(locationItems[x], 10);
		      	GameObject slot = GameObject.Instantiate(slotPrefab);
		      	// count is indexed by i, the number of slots made so far, so its entries line up
		      	// only with items whose texture loaded.
		      	if (count!=null && count[i] > 1) {
		      		slot.transform.Find("text").GetComponent<UnityEngine.UI.Text>().text = "x"+count[i];
		      	}
				i++;
			    slot.transform.SetParent(content.transform);
				slot.GetComponent<UnityEngine.UI.Image>().sprite = itemSprite;
				slot.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
				slot.transform.localScale = new Vector3(1,1,1);
				contentWidth+=150;
				if (showItemInfo) {
					UnityEngine.UI.Button itembutton = slot.AddComponent<UnityEngine.UI.Button>();
	                // Copying into a local gives each listener its own item id rather than a
	                // reference to the shared loop variable.
	                string itemID = locationItems[x];
					itembutton.onClick.AddListener(()=>{OnClickItem(itemID);});
				}
		      }
		    }
	    }
	    if (contentWidth<0) contentWidth = 0;
	    Vector2 contentSize = content.GetComponent<RectTransform>().sizeDelta;
	    contentSize.x = contentWidth;
	    content.GetComponent<RectTransform>().sizeDelta = contentSize;
    }
    void OnClickItem(string itemSprite) {
    	mapInterface.InitWindow("gui_iteminfo", ()=>{Iteminfo.wnd.Show(itemSprite, false, null, null, "msgboxok", "locexplore");});
    }
    void Accept() {
    	close = true;
    	if (fnc!=null) fnc();
    }
    void Update () {
    	// The player is forced paused on every frame the window is active.
    	Player.player.pause = true;
		// t rises 2 per second, so the window reaches rest in half a second and is held there.
		// After close, t runs past 1 and the same formula carries the window below its rest point.
		// At t = 3, one second later, the window is hidden.
		t+=Time.deltaTime*2;
		if (t>1 && !close) {
			t = 1;
		}
	  	transform.position = (defaultPosition-topPosition)*t+topPosition;
	  	if (t>=3) {
	    	gameObject.SetActive(false);
	    	Player.player.pause = false;
	  	}
	}
}
