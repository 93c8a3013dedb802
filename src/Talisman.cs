/*
 * Item popup that shows a localized name, description, sprite and time left, sliding in from above
 * while the player is paused. Start registers the instance in wnd, hides it and calls callback.
 * Show fills the popup and opens it. Update animates the popup and closes it after OK, or as soon
 * as the player no longer owns the item.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Linq.Expressions;
public class Talisman:UIElement
{
	public static Talisman wnd;
	Vector3 defaultPosition;
	Vector3 topPosition;
	float t=0;
	bool close=false;
	Text timeleft;
	string uid;
	void Start()
	{
		FitUI(1);
		wnd=this;
		wnd.gameObject.SetActive(false);
		defaultPosition = transform.position;
		topPosition=defaultPosition;
		topPosition.y+=Camera.main.pixelHeight;

		InitButton("close",OK);
		InitButton("ok",OK);

		timeleft=transform.Find("timer").GetComponent<Text>();

		if(callback!=null)callback();
	}
	public void Show(string itemid,Sprite spr)
	{
		AudioManager.Sfx("popup");

		uid=itemid;
		transform.position=topPosition;
		t=0f;
		close=false;

		string itemname=LocalizedString.Localize("item_"+itemid+"_name");

		Text txtname=transform.Find("itemname").GetComponent<Text>();
		txtname.text=itemname;
		txtname.horizontalOverflow=HorizontalWrapMode.Overflow;

		if(itemname.Length>20)txtname.fontSize=50;
		else txtname.fontSize=70;

		topPosition=defaultPosition;
		topPosition.y+=Camera.main.pixelHeight;


		gameObject.SetActive(true);


		transform.Find("info").GetComponent<Text>().text=LocalizedString.Localize("item_"+itemid+"_desc");

		transform.Find("slot").GetComponent<Image>().sprite=spr;

	}
	void OK()
	{
		close=true;
	}
	void Update()
	{
		Player.player.pause=true;
	
		// t rises 2 per second and stays at 1 until close is set. At 0 the panel sits a screen
		// height above its rest spot, at 1 it rests there, and at 3 it is two heights below and
		// gets hidden.
		t+=Time.deltaTime*2f;
		if(t>1f && !close)t=1f;

		transform.position=(defaultPosition-topPosition)*t+topPosition;

		if(t>=3f)
		{
			gameObject.SetActive(false);	
			Player.player.pause=false;
		}

		bool owned=false;
		foreach(TalismanItem itm in Player.player.talismans)
		{
			if(itm.id==uid)
			{
				owned=true;
				DateTime expiryTime=DateTime.FromBinary(itm.time).AddMinutes(Player.player.GetItemTime(itm.id));
				TimeSpan span=expiryTime-DateTime.Now;
				// Under a day shows hh:mm:ss; otherwise it shows the days plus one, so 2 days 5
				// hours shows 3.
				if(span.Days<1)
					timeleft.text=string.Format("{0:D2}:{1:D2}:{2:D2}",span.Hours,span.Minutes,span.Seconds);
				else
					timeleft.text=LocalizedString.Localize("starterpacktimeleft")+" "+(span.Days+1);			
			}
		}
		if(!owned)
		{
			close=true;
		}
	}
}
