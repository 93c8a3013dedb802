/*
 * A sliding window that lists store items for sale or the player's owned items across seven
 * category tabs, with an optional single-item filter mode. Show sets the mode, positions and
 * callbacks, then ActivateTab displays a tab, building its list lazily through the PopulateList
 * coroutine and caching it in list until UpdateShop discards the cache. Slot buttons lead to
 * OnClickItem for buying and OnUseItem for using owned items, which may open a chest through
 * FillChestInfo. OK only sets a flag; Update then animates the window off screen, hides it, and
 * keeps the player paused while it is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using System;

public class Shop : UIElement {

	/// <summary>
	/// Shared instance, assigned in Start; the go-to-shop button reopens the window through it.
	/// </summary>
	public static Shop wnd;
	private UIElement ui;
	MapInterface mapInterface;

	/// <summary>
	/// Resting position while open; Show recomputes it from centerPosition depending on filter
	/// mode.
	/// </summary>
	Vector3 defaultPosition;
	Vector3 centerPosition;
	/// <summary>
	/// Off-screen start position, one screen height above the resting position.
	/// </summary>
	Vector3 topPosition;
	/// <summary>
	/// Animation progress advanced in Update: 0 at topPosition, 1 at rest, up to 3 while sliding
	/// out.
	/// </summary>
	float t;
	DataTypes.Store rewardItem = null;
	/// <summary>
	/// Set by OK; lets t run past 1 so Update slides the window out.
	/// </summary>
	bool close;

	/// <summary>
	/// Cached list objects per tab index; a null entry means the tab is built on its next
	/// activation.
	/// </summary>
	GameObject[] list;
	GameObject emptylist;
	GameObject emptylistfilter;
	GameObject bg;
	GameObject bgfilter;
	GameObject tabname;
	GameObject tabnamefilter;
	GameObject gotoshopBtn;
	GameObject[] btnspushed;
	GameObject[] btns;
	/// <summary>
	/// Keeps the window active after sliding out so the reopen coroutine started by the go-to-shop
	/// button can still run.
	/// </summary>
	bool gotoShop;
	/// <summary>
	/// Callback passed to Show, invoked on each gold/crystal refresh.
	/// </summary>
	UnityAction fnc;

	bool inventory;
	/// <summary>
	/// Non-empty in filter mode: only the store entry with this id is shown, at most three slots,
	/// without tabs.
	/// </summary>
	string filter;
	int activeTab;

	Button ok;

	/// <summary>
	/// When set, the Use button on inventory slots passes the item id here and closes instead of
	/// using the item.
	/// </summary>
	UnityAction<string> overrideUseFnc;
	UnityAction closeFnc;

	void Start() {
		mapInterface = null;
		FitUI();
		filter = string.Empty;
		list = new GameObject[7];
		btnspushed = new GameObject[7];
        btns = new GameObject[7];
        defaultPosition = transform.position;
        centerPosition = transform.position;
		topPosition = defaultPosition;
        // The window starts one screen height above its resting position.
        topPosition.y += Camera.main.pixelHeight;
		wnd = this;
		// Registered first, then hidden; Show reactivates it.
		wnd.gameObject.SetActive(false);
		// The order of names defines the tab ids 0 to 6 used by ActivateTab.
		string[] names = { "tools", "energy", "talisman", "fixers", "potion", "access", "chests" };
		UnityAction[] fncs = { Tools, Energy, Talisman, Fixers, Potion, Access, Chests };
		int q = 0;
		foreach (string n in names) {
			// Each tab has a normal button and a "_pushed" object that marks the active tab.
			btns[q] = InitButton("shopsmall" + n, fncs[q]);
			btnspushed[q] = transform.Find("shopsmall" + n + "_pushed").gameObject;
			btnspushed[q].SetActive(false);
			q++;
		}
		ok = InitButton("shopsmallclose", OK).GetComponent<Button>();
		// These hidden objects serve as templates that PopulateList clones.
		emptylist = transform.Find("list").gameObject;
		emptylist.SetActive(false);
		emptylistfilter = transform.Find("listfilter").gameObject;
		emptylistfilter.SetActive(false);
		bg = transform.Find("shopsmall").gameObject;
		bg.SetActive(false);
		bgfilter = transform.Find("shopsmallfilter").gameObject;
		bgfilter.SetActive(false);
		tabname = transform.Find("tabname").gameObject;
		tabname.SetActive(false);
		tabnamefilter = transform.Find("tabnamefilter").gameObject;
		tabnamefilter.SetActive(false);
		gotoshopBtn = transform.Find("gotoshop").gameObject;
		gotoshopBtn.SetActive(false);
		// The first child acts as a close button as well.
		transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => { OK(); });
		// callback comes from UIElement and runs once setup is done.
		if (callback != null)
			callback();
	}

	/// <summary>
	/// Shows tab id, building its list on first use; tabStoreTypes maps tab index to Data.store
	/// type by position, so tab 0 lists type 9 and tab 6 (chests) type 3.
	/// </summary>
	void ActivateTab(int id) {
		activeTab = id;
		int[] tabStoreTypes = { 9, 5, 7, 8, 6, 4, 3 };
		for (int q = 0; q < 7; q++) {
			if (list[q] != null)
				list[q].SetActive(false);
		}
		for (int q = 0; q < 7; q++) {
			btnspushed[q].SetActive(false);
		}
		if (list[id] != null)
			list[id].SetActive(true);
		else {
			// The coroutine stores the built object in list[id], so later activations only
			// re-enable it.
			StartCoroutine(PopulateList(id, tabStoreTypes[id]));
		}
		// Tab buttons appear only in the plain view; filter and override-use modes hide all of
		// them.
		if (filter.Length == 0 && overrideUseFnc == null) {
			for (int q = 0; q < 7; q++) {
				btns[q].SetActive(true);
			}
			btnspushed[id].SetActive(true);
		}
		else {
			for (int q = 0; q < 7; q++) {
				btns[q].SetActive(false);
			}
		}
		if (filter.Length > 0) {
			// Tab titles use keys inv1 to inv7, e.g. id 2 gives inv3.
			tabnamefilter.GetComponent<Text>().text = LocalizedString.Localize("inv" + (id + 1));
		} else {
			tabname.GetComponent<Text>().text = LocalizedString.Localize("inv" + (id + 1));
		}
	}

	void Tools() {
		ActivateTab(0);
	}

	void Energy() {
		ActivateTab(1);
	}

	void Talisman() {
		ActivateTab(2);
	}
	
	void Fixers() {
		ActivateTab(3);
	}

	void Potion() {
		ActivateTab(4);
	}

	void Access() {
		ActivateTab(5);
	}

	void Chests() {
		ActivateTab(6);
	}
	
	void UpdateGoldCrystalsCountAll() {
		UpdateGoldCrystalsCount(true, true);
	}

	/// <summary>
	/// Refreshes both counters from the player; the flags only choose which label plays its zoom
	/// effect. Then fnc is called.
	/// </summary>
	void UpdateGoldCrystalsCount(bool gold = false, bool crystals = false) {
		transform.Find("goldcount").GetComponent<Text>().text = Player.player.coins.ToString();
		if (gold)
			transform.Find("goldcount").GetComponent<ElasticZoom>().Zoom();
		transform.Find("crystalcount").GetComponent<Text>().text = Player.player.crystals.ToString();
		if (crystals)
			transform.Find("crystalcount").GetComponent<ElasticZoom>().Zoom();
		if (fnc != null)
			fnc();
	}

	public void SetMapInterface(MapInterface mi) {
		mapInterface = mi;
	}

	public void UpdateShop() {
		// Destroys every cached tab list so the next ActivateTab rebuilds it from current data.
		foreach (GameObject g in list) {
			if (g)
				Destroy(g);
		}
		list = new GameObject[7];
	}
    
	// Tab 0: tools
	// Tab 1: energy
	// Tab 2: talisman
	// Tab 3: fixers
	// Tab 4: potion
	// Tab 5: access
	// Tab 6: chests

	public void Show(UIElement theUI, bool theInventory, int tab, UnityAction theFnc = null, string flt = "", UnityAction theCloseFnc = null, UnityAction<string> useFnc = null, bool noTabsUpdate = false) {
		// useFnc switches inventory Use buttons to override mode, flt selects filter mode,
		// theCloseFnc runs when the close button is pressed, and theFnc runs on counter refreshes.
		ui = theUI;
		AudioManager.Sfx("popup");
		gotoShop = false;
		overrideUseFnc = useFnc;
		string prevFilter = filter;
		filter = flt;
		closeFnc = theCloseFnc;
		// Listeners are cleared first so repeated Show calls do not stack closeFnc handlers.
		ok.onClick.RemoveAllListeners();
		ok.onClick.AddListener(OK);
		if (closeFnc != null)
			ok.onClick.AddListener(closeFnc);
        // Filter mode rests 100 units below center; both modes start one screen height above
        // center.
        if (filter.Length > 0) {
            defaultPosition = centerPosition + Vector3.down * 100;
            topPosition = centerPosition;
            topPosition.y += Camera.main.pixelHeight;
		} else {
            defaultPosition = centerPosition;
            topPosition = centerPosition;
            topPosition.y += Camera.main.pixelHeight;
		}
		t = 0;
		close = false;
		// Cached lists depend on mode and filter, so a change of either discards them.
		if (theInventory != inventory || filter != prevFilter)
			UpdateShop();
		inventory = theInventory;
		// Placing the window at topPosition with t = 0 makes Update slide it down into view.
		transform.position = topPosition;
		gameObject.SetActive(true);
		if (filter.Length > 0) {
			tabname.SetActive(false);
			tabnamefilter.SetActive(true);
			bg.SetActive(false);
			bgfilter.SetActive(true);
		}
		else {
			tabname.SetActive(true);
			tabnamefilter.SetActive(false);
			bg.SetActive(true);
			bgfilter.SetActive(false);
		}
		UpdateGoldCrystalsCount(true, true);
		if (inventory)
			transform.Find("shopname").GetComponent<Text>().text = LocalizedString.Localize("inventory");
		else
			transform.Find("shopname").GetComponent<Text>().text = LocalizedString.Localize("shopsmall");
		ActivateTab(tab);
		fnc = theFnc;
	}

	/// <summary>
	/// Builds the list object for tab id from store entries of the given type, yielding once per
	/// created slot.
	/// </summary>
	IEnumerator PopulateList(int id, int type) {
		List<Button> requestButtons = new List<Button>();
		List<DataTypes.Store> localStore = new List<DataTypes.Store>();
		// Shop mode takes every entry of this type, or only the one whose id equals the filter.
		if (!inventory) {
			foreach (DataTypes.Store x in Data.store) {
				if (x.type == type) {
					if (filter.Length == 0 || x.id == filter)
						localStore.Add(x);
				}
			}
		} else {
			foreach (DataTypes.Store x in Data.store) {
				// Inventory mode takes only single-unit, priced entries the player owns, copied
				// into a new Store whose count is the owned amount, e.g. owning 4 gives count 4.
				if (x.type == type && x.count == 1 && Player.player.GetItemCount(x.id) > 0) {
					if (x.coins > 0 || x.crystals > 0) {
						DataTypes.Store p = new DataTypes.Store();
						p.count = Player.player.GetItemCount(x.id);
						p.type = type;
						p.id = x.id;
						localStore.Add(p);
					}
				}
			}
		}
		// An empty inventory tab gets a go-to-shop button instead; clicking it closes the window
		// and after one second reopens it as the shop on the same tab.
		if (inventory && localStore.Count == 0) {
			list[id] = Instantiate(gotoshopBtn);
			list[id].transform.SetParent(transform);
			list[id].transform.position = emptylist.transform.position;
			list[id].transform.localScale = emptylist.transform.localScale;
			list[id].SetActive(true);
			list[id].transform.Find("noinv").GetComponent<Text>().text = LocalizedString.Localize("noinv" + (id + 1));
			list[id].transform.Find("shopsmall").GetComponent<Text>().text = LocalizedString.Localize("shopsmall");
			list[id].GetComponent<Button>().onClick.AddListener(() => { 
				OK(); 
				// Set after OK so Update keeps the object active until the delayed Show runs.
				gotoShop = true;
				StartCoroutine(waitThenCallback(1, () => {
					wnd.Show(ui, false, id);
				}));
            });
		} else {
			if (filter.Length > 0) {
				list[id] = Instantiate(emptylistfilter);
			} else {
				list[id] = Instantiate(emptylist);
			}
			list[id].transform.SetParent(transform);
			list[id].transform.position = emptylist.transform.position;
			list[id].transform.localScale = emptylist.transform.localScale;
			list[id].SetActive(true);
			// The template slot inside the cloned list is hidden and cloned once per item.
			GameObject content = list[id].transform.Find("viewport/content").gameObject;
			GameObject emptyslot = content.transform.Find("slot").gameObject;
			emptyslot.SetActive(false);
			int itemsAdded = 0;
			foreach (DataTypes.Store item in localStore) {
				// Filter mode shows at most three slots.
				if (filter.Length > 0 && itemsAdded >= 3)
					break;
				// Free items are left out of the unfiltered shop.
				if (!inventory && item.crystals == 0 && item.coins == 0 && filter.Length == 0)
					continue;
				// Items with no texture under Resources/items are skipped and not counted.
				Texture2D itemTexture = Resources.Load("items/" + item.id) as Texture2D;
				if (itemTexture) {
					itemsAdded++;
					Sprite spr = Sprite.Create(itemTexture, new Rect(0, 0, itemTexture.width, itemTexture.height), new Vector2());
					GameObject slot = Instantiate(emptyslot);
					slot.transform.SetParent(content.transform);
					slot.transform.localScale = emptyslot.transform.localScale;
					slot.SetActive(true);
					slot.transform.Find("itemname").GetComponent<Text>().text = LocalizedString.Localize("item_" + item.id + "_name");
					GameObject itemdescription = slot.transform.Find("itemdescription").gameObject;
                    itemdescription.GetComponent<Text>().text = LocalizedString.Localize("item_" + item.id + "_desc");
					Text itmcount = slot.transform.Find("itemcount").GetComponent<Text>();
					// Counts show for multi-unit offers and always in inventory, where the font
					// grows by half, e.g. 20 to 30.
					if (item.count > 1 || inventory) {
						itmcount.text = "x" + item.count;
						if (inventory)
							itmcount.fontSize = itmcount.fontSize * 3 / 2;
					}
					else
						itmcount.enabled = false;
					GameObject buyfor = slot.transform.Find("buyfor").gameObject;
					if (!inventory) {
						// Price is (count - discount) times unit price, e.g. count 3, discount 1
						// and 5 crystals give 10.
						int pricecrystals = item.count * item.crystals - item.discount * item.crystals;
						// Without a crystal price the slot shows the coin price in a slightly
						// smaller layout; pricecrystals is then reused to hold the displayed
						// price.
						if (pricecrystals == 0) {
							int pricecoins = item.count * item.coins - item.discount * item.coins;
							slot.transform.Find("crystal").gameObject.SetActive(false);
							Vector3 buyforScale = buyfor.transform.localScale;
							buyforScale.x = buyforScale.x * 0.85f;
							buyforScale.y = buyforScale.y * 0.9f;
							buyfor.transform.localScale = buyforScale;
							buyfor.transform.position += Vector3.right * 10;
							itemdescription.transform.localScale = itemdescription.transform.localScale * 0.9f;
							itemdescription.GetComponent<Text>().lineSpacing = 0.7f;
							// A coin price hides the band and watchad objects; a zero price hides
							// the coin icon instead.
							if (pricecoins != 0) {
									slot.transform.Find("band").gameObject.SetActive(false);
									slot.transform.Find("watchad").gameObject.SetActive(false);
							}
							else
								slot.transform.Find("coin").gameObject.SetActive(false);
							pricecrystals = pricecoins;
						} else {
							slot.transform.Find("coin").gameObject.SetActive(false);
							slot.transform.Find("band").gameObject.SetActive(false);
							slot.transform.Find("watchad").gameObject.SetActive(false);
						}
						// A displayed price of zero or less hides the slot and takes it back out
						// of itemsAdded.
						if (pricecrystals > 0) 
							buyfor.GetComponent<Text>().text = LocalizedString.Localize("shopsmallok") + " " + pricecrystals;
						else {
							slot.gameObject.SetActive(false);
							if (!slot.gameObject.activeSelf)
								itemsAdded--;
						}
					}
					slot.transform.SetParent(content.transform);
					GameObject itemimage = slot.transform.Find("itemimage").gameObject;
					itemimage.GetComponent<Image>().sprite = spr;
					// On the chests tab (type 3) the image opens a preview: the chest's _params in
					// Data.items is its loot id, FillChestInfo runs with random = true so nothing
					// is granted, and the results window lists the contents.
					if (type == 3) {
						Button previewButton = itemimage.AddComponent<Button>();
						string chestId = item.id;
						string chestLoot = string.Empty;
						foreach (DataTypes.Items x in Data.items) {
							if (x.id == item.id) {
								chestLoot = x._params;
								break;
							}
						}
						previewButton.onClick.AddListener(() => {
							List<int> countList = FillChestInfo(chestLoot, true);
							Player.player.questSettings.quest = new DataTypes.Quests();
							Player.player.questSettings.quest.find = chestId;
							Player.player.questSettings.location = "chestinfo";
							ui.InitWindow("gui_banishcomplete", () => {
								BanishComplete.wnd.Show(mapInterface, null, countList, false, string.Empty);
							});
						});
					}
                    Button btn = slot.transform.Find("buy").GetComponent<Button>();
					DataTypes.Store itemtobuy = item;
					btn.onClick.AddListener(() => {
						OnClickItem(itemtobuy, itemimage);
					});
					GameObject use = slot.transform.Find("use").gameObject;
					GameObject useitem = slot.transform.Find("useitem").gameObject;
					Button ask = null;
					Button refuse = null;
					Transform itemask = slot.transform.Find("itemask");
					Transform itemremove = slot.transform.Find("itemremove");
					if (itemask != null) {
						ask = itemask.GetComponent<Button>();
					}
					if (itemremove != null) {
						refuse = itemremove.GetComponent<Button>();
					}
					// Inventory slots hide all price and buy widgets and offer Use only when a
					// Data.items entry with this id has a non-empty btn label key.
					if (inventory) {
						if (ask != null) {
							ask.gameObject.SetActive(false);
						}
						if (refuse != null) {
							refuse.gameObject.SetActive(false);
						}
						slot.transform.Find("band").gameObject.SetActive(false);
						slot.transform.Find("watchad").gameObject.SetActive(false);
						slot.transform.Find("buyfor").gameObject.SetActive(false);
						slot.transform.Find("crystal").gameObject.SetActive(false);
						slot.transform.Find("coin").gameObject.SetActive(false);
						btn.gameObject.SetActive(false);
						DataTypes.Items itemtouse = null;
						foreach (DataTypes.Items x in Data.items) {
							if (x.id == item.id && x.btn != string.Empty) {
								itemtouse = x;
								break;
							}
						}
						if (itemtouse != null) {
							useitem.GetComponent<Text>().text = LocalizedString.Localize(itemtouse.btn);
							if (overrideUseFnc != null)
								useitem.GetComponent<Text>().text = LocalizedString.Localize("guildgift");
							// Use either applies the item through OnUseItem or, in override mode,
							// hands the id to overrideUseFnc and closes.
							use.GetComponent<Button>().onClick.AddListener(() => {
								if (overrideUseFnc == null)
									OnUseItem(itemtouse, itemimage, slot, itmcount, id, type);
								else {
									overrideUseFnc(itemtouse.id);
									OK();
								}
							});
							itemdescription.transform.localScale = itemdescription.transform.localScale * 0.9f;
							itemdescription.GetComponent<Text>().lineSpacing = 0.7f;
						} else {
							use.SetActive(false);
							useitem.SetActive(false);
						}
					} else {
						use.SetActive(false);
						useitem.SetActive(false);
					}
					// Waiting a fixed update after each slot spreads list building over several
					// frames.
					yield return new WaitForFixedUpdate();
				}
			}
			Vector2 size = content.GetComponent<RectTransform>().sizeDelta;
			// Content height fits rows of three slots at 410 units plus 20, e.g. 7 items give 3
			// rows and 1250.
			size.y = Mathf.CeilToInt(itemsAdded / 3f) * 410 + 20;
			content.GetComponent<RectTransform>().sizeDelta = size;
		}
	}

	/// <summary>
	/// Runs callback after time seconds; as a Unity coroutine it stops if this object is
	/// deactivated first.
	/// </summary>
	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback();
	}

	/// <summary>
	/// Resolves loot id info to item ids, records them in questSettings.questItems and returns
	/// counts. With random false each item is granted to the player; with random true nothing is
	/// granted and group entries become placeholder ids.
	/// </summary>
	List<int> FillChestInfo(string info, bool random = false) {
		Player.player.StartEmptyQuest();
		string[] commaSeparator = new string[] { "," };
		string[] colonSeparator = new string[] { ":" };
		List<int> countList = new List<int>();
		foreach (DataTypes.Loots l in Data.loots) {
			if (l.id == info) {
				// items holds comma-separated "id" or "id:count" entries; count defaults to 1, and
				// a non-numeric count makes int.Parse throw.
				string[] items = l.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
				foreach (string item in items) {
					int count = 1;
					string[] parameters = item.Split(colonSeparator, StringSplitOptions.RemoveEmptyEntries);
					if (parameters.Length == 2)
						count = int.Parse(parameters[1]);
					// Group keywords draw from a pool instead of naming an item.
					if (parameters[0] == "random" || parameters[0] == "potions" || parameters[0] == "collections") {
						List<string> allRandom = new List<string>();
						if (!random) {
							if (parameters[0] == "random") {
								// random pools store entries of count 1 with the loot's type;
								// potions and collections pool every item id listed in those
								// groups.
								foreach (DataTypes.Store r in Data.store) {
									if (r.count == 1 && l.type == r.type) {
										allRandom.Add(r.id);
									}
								}
							}
							else if (parameters[0] == "potions") {
								foreach (DataTypes.Potions r in Data.potions) {
									string[] groupItems = r.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
									foreach (string c in groupItems) {
										allRandom.Add(c);
									}
								}
							}
							else if (parameters[0] == "collections") {
								foreach (DataTypes.Collections r in Data.collections) {
									string[] groupItems = r.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
									foreach (string c in groupItems) {
										allRandom.Add(c);
									}
								}
							}
							// Draws count distinct items, removing each pick from the pool; an
							// exhausted pool adds nothing more, e.g. count 3 with 2 candidates
							// yields 2 items.
							for (int q = 0; q < count; q++) {
								if (allRandom.Count > 0) {
									int pick = UnityEngine.Random.Range(0, allRandom.Count);
									countList.Add(1);
									if (!random)
										Player.player.AddItem(allRandom[pick]);
									Player.player.questSettings.questItems.Add(allRandom[pick]);
									allRandom.Remove(allRandom[pick]);
								}
							}
						}
						else {
							// Preview records placeholder ids by loot type and group instead of
							// drawn items, plus one entry holding the full count.
							if (l.type == 7)
								Player.player.questSettings.questItems.Add("700000");
							else if (l.type == 8)
								Player.player.questSettings.questItems.Add("800000");
							if (parameters[0] == "potions")
								Player.player.questSettings.questItems.Add("600000");
							if (parameters[0] == "collections")
								Player.player.questSettings.questItems.Add("100000");
							countList.Add(count);
						}
					}
					else {
						countList.Add(count);
						if (!random)
							Player.player.AddItem(parameters[0], count);
						Player.player.questSettings.questItems.Add(parameters[0]);
					}
				}
			}
		}	
		return countList;
	}

	/// <summary>
	/// Applies the item by its fnc, then consumes one unit, updates the slot, and rebuilds the tab
	/// when no slot remains visible.
	/// </summary>
	void OnUseItem(DataTypes.Items item, GameObject itemImage, GameObject slot, Text itmcount, int id, int type) {
		if (item.fnc == "useEnergy") {
			// _params holds the energy amount as an integer.
			Player.player.energy += int.Parse(item._params);
			Player.player.AddAchievementProgress("useenergy", 1);
			// Using energy completes quest 30001 if active, then closes the window and updates map
			// logic.
			if (Player.player.activeQuests.Contains("30001")) {
				Player.player.activeQuests.Remove("30001");
				Player.player.completeQuests.Add("30001");
				Player.player.Save();
				OK();
				Player.player.StartEmptyQuest();
				Player.player.questSettings.complete = true;
				mapInterface.map.UpdateLogic();
			}
		}
		if (item.fnc == "openChest") {
			OK();
			// Unlike the preview, this call grants the loot items to the player.
			List<int> countList = FillChestInfo(item._params);
			Player.player.questSettings.complete = true;
			Player.player.questSettings.location = "chest";
			ui.InitWindow("gui_banishcomplete", () => {
				BanishComplete.wnd.Show(mapInterface, mapInterface.map.UpdateLogic, countList, true, string.Empty);
			});
			OK();
		}
		if (item.fnc == "useTalisman") {
			// An already active talisman shows a message and returns before any unit is consumed.
			if (Player.player.TalismanActivated(item.id)) {
				ui.InitWindow("gui_messagebox", () => {
					MessageBox.wnd.Show("talisman", "talismanactivated", "msgboxok");
				});
				return;
			}
			AudioManager.Sfx("build");
			TalismanItem talisman = new TalismanItem();
			talisman.id = item.id;
			// Activation time is stored in DateTime binary form.
			talisman.time = DateTime.Now.ToBinary();
			Player.player.talismans.Add(talisman);
			OK();
			Player.player.AddAchievementProgress("talismans", 1);
		}
		itemImage.GetComponent<ElasticZoom>().Zoom();
		Player.player.RemoveItem(item.id, false);
		if (Player.player.GetItemCount(item.id) == 0)
			slot.gameObject.SetActive(false);
		else
			itmcount.text = "x" + Player.player.GetItemCount(item.id);
		// Counts visible slots; the hidden template slot is not counted, so 0 means the tab is
		// empty and ActivateTab rebuilds it from the player's current items.
		int stillAvailable = 0;
		foreach (Transform child in slot.transform.parent) {
			if (child.gameObject.activeSelf)
				stillAvailable++;
		}
		if (stillAvailable == 0) {
			Destroy(list[id]);
			list[id] = null;
			ActivateTab(id);
		}
		Player.player.Save();
	}

	void OnClickItem(DataTypes.Store item, GameObject itemImage) {
		// Same price formula as in PopulateList.
		int pricecrystals = item.count * item.crystals - item.discount * item.crystals;
		int pricecoins = item.count * item.coins - item.discount * item.coins;
        // A free item is stored as rewardItem, filter becomes "reward", and the window closes.
        if (pricecrystals == 0 && pricecoins == 0) {
			rewardItem = item;
			filter = "reward";
			OK();
		} else {
			// Both prices must be affordable; the purchase then deducts both, grants count units,
			// saves and logs item_acquired.
			if (pricecrystals <= Player.player.crystals && pricecoins <= Player.player.coins) {
				Player.player.crystals -= pricecrystals;
				Player.player.coins -= pricecoins;
				itemImage.GetComponent<ElasticZoom>().Zoom();
				Player.player.AddItem(item.id, item.count);
				UpdateGoldCrystalsCount(false, true);
				Player.player.Save();
				AudioManager.Sfx("buy");
				Player.player.LogEvent("item_acquired", item.id);
			} else {
				ui.InitWindow("gui_messagebox", () => {
					// The message key depends on whether the item costs coins.
					MessageBox.wnd.Show("notenoughfunds", pricecoins > 0 ? "buymoreinbankcoins" : "buymoreinbank", "msgboxok");
				});
			}
		}
	}

	void ContinueShopping() {
		// Reopens with the current mode, tab, filter and callbacks.
		Show(ui, inventory, activeTab, fnc, filter, closeFnc, overrideUseFnc);
	}

	void OK() {
        // Only flags closing; Update performs the slide-out and hides the window.
        close = true;
	}

	void Update() {
		// While CanSnap allows, every built list is passed to Snap with 411. t grows by 2 per
		// second and stops at 1 until closed; position extrapolates from topPosition through
		// defaultPosition, so t = 2 puts the window one screen height below rest, and at t = 3,
		// one second after OK, it hides and unpauses the player unless gotoShop holds it.
		if (CanSnap()) {
            foreach (GameObject g in list) {
                if (g != null)
                    Snap(g, 400 + 11, false, false);
            }			
        }
		// Gameplay stays paused on every frame the window is active.
		Player.player.pause = true;
		t += Time.deltaTime * 2;
        if (t > 1 && !close)
			t = 1;
        transform.position = (defaultPosition - topPosition) * t + topPosition;
		if (t >= 3 && !gotoShop) {
			gameObject.SetActive(false);
			Player.player.pause = false;
		}
	}
}
