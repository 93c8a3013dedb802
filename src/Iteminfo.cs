/*
 * Shows an item details popup that slides down from above the screen. Show fills in the item's
 * localized name, the owned count, an icon and a description built from the collection, potion,
 * quest, scene-loot and store tables, and sets up one or two buttons. Update moves the panel by
 * interpolating between topPosition and defaultPosition with t. Any button calls OK, which lets t
 * run past 1 so the panel slides out and deactivates.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Iteminfo : UIElement
{
	/// <summary>
	/// Assigned in Start so other code can reach the single popup as Iteminfo.wnd.
	/// </summary>
	public static Iteminfo wnd;
	private Vector3 defaultPosition;
	private Vector3 topPosition;
	/// <summary>
	/// At 0 the panel is at topPosition, at 1 it rests at defaultPosition, and at 3 it is hidden.
	/// </summary>
	private float t=0;
	private bool close;
	private string itemID;
	private Button ok;
	private Button okleft;
	private Button okright;
	private Button itemclose;
	private Button watchad;
	private UnityAction listener_ok;

	void Start()
	{
		FitUI(1f);
		wnd=this;
		wnd.gameObject.SetActive(false);
		defaultPosition=transform.position;
		// topPosition is defaultPosition raised by one screen height, so the panel starts fully
		// out of view.
		topPosition=defaultPosition;
		topPosition.y+=Camera.main.pixelHeight;
		// All four buttons call only OK here, which starts the slide-out; Show can add more
		// listeners to three of them.
		ok=InitButton("itemok",OK).GetComponent<Button>();
		itemclose=InitButton("itemclose",OK).GetComponent<Button>();
		okleft=InitButton("itemokleft",OK).GetComponent<Button>();
		okright=InitButton("itemokright",OK).GetComponent<Button>();
		watchad=transform.Find("watchad").GetComponent<Button>();
		watchad.gameObject.SetActive(false);
		if(callback!=null)
			callback();
	}
	
	/// <summary>
	/// With showCanFind, the close and left buttons run OK then listenerok, and the right button
	/// runs OK then listener. Otherwise only the single ok button shows, and it keeps just its OK
	/// listener from Start. A non-empty replaceheader or replacedesc overrides the computed name or
	/// description.
	/// </summary>
	public void Show(string itemid,bool showCanFind=false,UnityAction listener=null,UnityAction listenerok=null,string lefttext="msgboxok",string righttext="locexplore",string replaceheader="",string replacedesc="")
	{
		itemID=itemid;
		itemclose.gameObject.SetActive(!showCanFind);
		ok.transform.Find("text").GetComponent<Text>().text=LocalizedString.Localize(lefttext);
		okleft.transform.Find("text").GetComponent<Text>().text=LocalizedString.Localize(lefttext);
		Text righttext_txt=okright.transform.Find("text").GetComponent<Text>();
		listener_ok=listenerok;
		
		righttext_txt.text=LocalizedString.Localize(righttext);
		// Right labels longer than 7 characters are shrunk to 80% scale.
		if(righttext_txt.text.Length>7)
			righttext_txt.transform.localScale=new Vector2(0.8f,0.8f);
		else
			righttext_txt.transform.localScale=new Vector2(1,1);
		AudioManager.Sfx("popup");
		if(showCanFind)
		{
			ok.gameObject.SetActive(false);
			// Clearing also drops the OK listener added in Start, so OK is added back; without the
			// clear, listeners from earlier Show calls would pile up.
			itemclose.onClick.RemoveAllListeners();
			itemclose.onClick.AddListener(OK);
			if(listenerok!=null)
				itemclose.onClick.AddListener(listenerok);
			okleft.gameObject.SetActive(true);
			okleft.onClick.RemoveAllListeners();
			okleft.onClick.AddListener(OK);
			if(listenerok!=null)
				okleft.onClick.AddListener(listenerok);
			okright.gameObject.SetActive(true);
			okright.onClick.RemoveAllListeners();
			okright.onClick.AddListener(OK);
			if(listener!=null)
				okright.onClick.AddListener(listener);
		}
		else
		{
			ok.gameObject.SetActive(true);
			okleft.gameObject.SetActive(false);
			okright.gameObject.SetActive(false);
		}
		// Resetting position, t and close makes Update slide the panel in again and hold it open.
		transform.position=topPosition;
		t=0;
		close=false;
		string itemName=LocalizedString.Localize("item_"+itemid+"_name");
		Text nameText=transform.Find("itemname").GetComponent<Text>();
		nameText.text=itemName;
		nameText.horizontalOverflow=HorizontalWrapMode.Overflow;
		// Names longer than 20 characters get font size 50 instead of 70.
		if(itemName.Length>20)
			nameText.fontSize=50;
		else
			nameText.fontSize=70;
		transform.Find("youhave").GetComponent<Text>().text=LocalizedString.Localize("youhave")+" "+Player.player.GetItemCount(itemid);
		// Recomputed from the current camera height; Update interpolates from this value starting
		// on the next frame.
		topPosition=defaultPosition;
		topPosition.y+=Camera.main.pixelHeight;
		gameObject.SetActive(true);
		
		GameObject list=transform.Find("list").gameObject;
		GameObject slot=transform.Find("slot").gameObject;
		GameObject text=list.transform.Find("viewport/text").gameObject;
		// returnEmpty gives an empty string for a missing key, so the trailing space is only added
		// when text exists.
		string desc=LocalizedString.Localize(("item_"+itemid+"_desc"),true);
		string[] commaSeparator=new []{","};
		string[] colonSeparator=new []{":"};
		if(desc.Length>0)
			desc+=" ";
		bool foundcol=false;
		// For example, an item listed in collections A and B adds the "partofcollection" text,
		// then "A, B. ".
		foreach(DataTypes.Collections col in Data.collections)
		{
			string[] subItems=col.items.Split(commaSeparator,System.StringSplitOptions.RemoveEmptyEntries);
			foreach(string i in subItems)
			{
				if(i==itemid)
				{
					if(foundcol)
						desc+=", ";
					else
						desc+=LocalizedString.Localize("partofcollection")+" ";
					foundcol=true;
					desc+=LocalizedString.Localize("collection_"+col.mainitem+"_name");
				}
			}
		}
		if(foundcol)
			desc+=". ";

		bool foundpot=false;
		foreach(DataTypes.Potions pot in Data.potions)
		{
			string[] subItems=pot.items.Split(commaSeparator,System.StringSplitOptions.RemoveEmptyEntries);
			foreach(string i in subItems)
			{
				if(i==itemid)
				{
					if(foundpot)
						desc+=", ";
					else
						desc+=LocalizedString.Localize("partofpotion")+" ";
					foundpot=true;
					desc+=LocalizedString.Localize("potion_"+pot.mainitem+"_name");
				}
			}
		}
		if(foundpot)
			desc+=". ";

		// Set when the item is itself a collection's or potion's main item; that skips the quest
		// "canfind" list but not the scene-loot search.
		bool fullparts=false;

		foreach(DataTypes.Collections col in Data.collections)
		{
			if(col.mainitem==itemid)
			{
				fullparts=true;
				desc+=LocalizedString.Localize("finalcollection")+" \""+LocalizedString.Localize("collection_"+itemid+"_name")+"\"";
				break;
			}
		}
		
		foreach(DataTypes.Potions pot in Data.potions)
		{
			if(pot.mainitem==itemid)
			{
				fullparts=true;
				desc+=LocalizedString.Localize("finalpotion")+" \""+LocalizedString.Localize("potion_"+itemid+"_name")+"\"";
				break;
			}
		}
		// Shared by the quest and scene-loot passes so that both add to one comma-separated
		// "canfind" list.
		bool foundinthiswalkthrough=false;
		if(!fullparts)
		{
			foreach(DataTypes.Quests q in Data.quests)
			{
				if(q.find==itemid)
				{
					if(foundinthiswalkthrough)
						desc+=", ";
					else
						desc+=LocalizedString.Localize("canfind")+" ";
					foundinthiswalkthrough=true;
					foreach(DataTypes.Scenes s in Data.scenes)
					{
						if(s.uid==q.lookin)
						{
							desc+=LocalizedString.Localize(s.name);
						}
					}
				}
			}
		}

		List<string> foundscenes=new List<string>();

		// Only scenes with unlock above 0 are searched.
		foreach(DataTypes.Scenes s in Data.scenes)
		{
			if(s.unlock>0)
			{
				string[] sceneSlots=s.loot.Split(commaSeparator,System.StringSplitOptions.RemoveEmptyEntries);
				foreach(string slotEntry in sceneSlots)
				{
					// Each loot slot is "id:..." and only the part before the colon is used; an
					// empty slot string would leave slotParts empty and fail on slotParts[0].
					string[] slotParts=slotEntry.Split(colonSeparator,System.StringSplitOptions.RemoveEmptyEntries);
					bool lootFound=false;
					foreach(DataTypes.Loots loot in Data.loots)
					{
						if(loot.id==slotParts[0])
						{
							lootFound=true;
							string[] _subItems=loot.items.Split(commaSeparator,System.StringSplitOptions.RemoveEmptyEntries);
							foreach(string i in _subItems)
							{
								// foundscenes keeps a scene from being listed twice through loot
								// tables, and a scene whose access item is this item is skipped.
								if(i==itemid&&!foundscenes.Contains(s.uid) && itemid!=s.access)
								{
									if(foundinthiswalkthrough)
										desc+=", ";
									else
										desc+=LocalizedString.Localize("canfind")+" ";
									desc+=LocalizedString.Localize(s.name);
									foundscenes.Add(s.uid);
									foundinthiswalkthrough=true;
								}
							}
						}
					}
					// A slot id that matches no loot table is treated as a direct item id.
					if(!lootFound && itemid==slotParts[0])
					{
						if(foundinthiswalkthrough)
							desc+=", ";
						else
							desc+=LocalizedString.Localize("canfind")+" ";
						desc+=LocalizedString.Localize(s.name);
						foundinthiswalkthrough=true;
					}
				}
			}
		}

		
		if(foundinthiswalkthrough)
			desc+=". ";

		// The first store entry for this item priced in coins or crystals adds the shop line once.
		foreach(DataTypes.Store s in Data.store)
		{
			if(s.id==itemid)
			{
				if(s.coins>0 || s.crystals>0)
				{
					desc+=LocalizedString.Localize("sellinshop");
					break;
				}
			}
		}
		if(replacedesc.Length>0)
			desc=replacedesc;
		if(replaceheader.Length>0)
			nameText.text=replaceheader;
		Text thisText=text.GetComponent<Text>();
		thisText.text=desc;
		Vector2 size=list.GetComponent<RectTransform>().sizeDelta;
		TextGenerationSettings settings=thisText.GetGenerationSettings(size);
		// The text's preferred height at the list's width is scaled by 2048 over the screen pixel
		// width; on a 1024-pixel-wide screen it doubles.
		size.y=thisText.cachedTextGeneratorForLayout.GetPreferredHeight(thisText.text,settings)*2048/Camera.main.pixelWidth;
		thisText.rectTransform.sizeDelta=size;
		text.transform.localPosition+=Vector3.down*1000;
		watchad.gameObject.SetActive(false);

		Texture2D texture=Resources.Load("items/"+itemid) as Texture2D;
		// If there is no texture under items/<id>, the slot keeps whatever sprite it showed
		// before.
		if(texture)
		{
			Sprite newSprite=Sprite.Create(texture, new Rect(0,0,texture.width,texture.height), new Vector2());
			slot.GetComponent<Image>().sprite = newSprite;
		}
	}

	private void OnRewardDeclined()
	{
	}
		
	private void OnRewardUnavailable()
	{
	}
	/// <summary>
	/// Only sets the flag; Update performs the slide-out and the deactivation.
	/// </summary>
	private void OK()
	{
		close=true;
	}
	
	/// <summary>
	/// While active, this pauses the player every frame. t rises by 2 per second: about 0.5 s to
	/// slide in, then it holds at 1 until close. After that it takes one more second to reach 3,
	/// two screen heights below defaultPosition, where the panel deactivates and the player is
	/// unpaused.
	/// </summary>
	void Update()
	{
		Player.player.pause=true;
		t+=Time.deltaTime*2;
		if(t>1 && close==false)
			t=1;
		transform.position=(defaultPosition-topPosition)*t+topPosition;
		if(t>=3)
		{
			gameObject.SetActive(false);
			Player.player.pause=false;
		}
	}
}
