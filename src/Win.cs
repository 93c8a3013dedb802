/*
 * End-of-quest results panel. Show marks the quest complete, adds progress, works out rank and bar
 * fill, grants and lists the quest items, then saves. Update slides the panel in and counts
 * experience, then coins, up to the quest totals. Only after both totals are reached does it stop
 * holding the list aside and grow the double-reward button. OK closes the panel and calls the
 * listener passed to Show.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
public class Win:UIElement
{
	public static Win win;
	Vector3 defaultPosition;
	Vector3 topPosition;
	float t=0;
	bool close=false;
	UnityAction fnc;

	UIElement panel;

	Button doublereward;

	float reward1=0;
	float reward2=0;
	void Start()
	{
		FitUI(0.95f);
		defaultPosition = transform.position;
		topPosition=defaultPosition;
		topPosition.y+=Camera.main.pixelHeight;
		win=this;
		win.gameObject.SetActive(false);

		GameObject winFx=GameObject.Find("FX/win");
		if(winFx)winFx.gameObject.SetActive(false);

		InitButton("winok",OK);
		InitButton("winclose",OK);

		GameObject canvas=GameObject.Find("Canvas");
		if(canvas!=null)
		{
			canvas.GetComponent<Canvas>().additionalShaderChannels|=AdditionalCanvasShaderChannels.TexCoord1;
		}
		if(callback!=null)callback();
	}
	public void Show(UIElement thePanel, UnityAction listener)
	{
		panel=thePanel;
		AudioManager.Sfx("one");

		fnc=listener;
		transform.position=topPosition;
		t=0f;
		close=false;
		
		
		Player.player.questSettings.complete=true;

		
		reward1=0f;
		reward2=0f;

		transform.Find("reward1").GetComponent<Text>().text="+ "+(int)reward1;
		transform.Find("reward2").GetComponent<Text>().text="+ "+(int)reward2;
		
		// Progress is added before it is read, so the rank and bar include this quest.
		Player.player.AddProgress(Player.player.questSettings.location,Player.player.questSettings.progress);
		float progressValue=Player.player.GetProgress(Player.player.questSettings.location);
		int rank=1;
		// Each full 100 past the first raises the rank, capped at 4, and the remainder fills the
		// bar: 250 gives rank 3 and a half bar, while exactly 100 stays rank 1 with a full bar.
		while(progressValue>100f)
		{
			progressValue-=100f;
			rank++;
			if(rank>4)rank=4;
		}
		transform.Find("rank").GetComponent<Text>().text=LocalizedString.Localize("rank_"+rank);
		
		transform.Find("win_progress").localScale=new Vector3((progressValue)/100f,1f,0f);

		gameObject.SetActive(true);

		GameObject content=transform.Find("list").gameObject;

		GameObject itemsContent=content.transform.Find("viewport/content").gameObject;
		GameObject itemPrefab=content.transform.Find("viewport/slot").gameObject;
		foreach(Transform child in itemsContent.transform)
		{
			UnityEngine.Object.Destroy(child.gameObject); 
		}
		List<string> items=Player.player.questSettings.questItems;

		// Starting at -750 and adding 150 per shown item leaves the width at 0 for up to five
		// items; seven items give 300.
		int contentSize=-750;

		for(int i=0;i<items.Count;i++)
		{
			Texture2D tex=Resources.Load("items/"+items[i]) as Texture2D;
			// An item with no texture under items/ is neither listed nor given to the player.
			if(tex!=null)
			{
				Sprite spr=Sprite.Create(tex, new Rect(0.0f,0.0f, tex.width, tex.height), new Vector2());
				Player.player.AddItem(items[i]);

				GameObject child=GameObject.Instantiate(itemPrefab);
				child.transform.SetParent(itemsContent.transform);
				child.GetComponent<Image>().sprite=spr;

				RectTransform rt = child.GetComponent<RectTransform>();

				rt.sizeDelta=new Vector2(100,100);


				child.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
				contentSize+=150;

			}
		}
		
		if(contentSize<0)contentSize=0;
		Vector2 contentSizeDelta=itemsContent.GetComponent<RectTransform>().sizeDelta;
		contentSizeDelta.x=contentSize;
		itemsContent.GetComponent<RectTransform>().sizeDelta=contentSizeDelta;

		doublereward=transform.Find("doublereward").GetComponent<Button>();
		// Starts at zero scale; Update grows it once both totals are reached.
		doublereward.transform.localScale=Vector2.zero;
		doublereward.gameObject.SetActive(false);
		Player.player.Save();
	}

	void OnRewardDeclined()
	{

	}
	void OnRewardUnavailable()
	{
	
	}
	void OnClickItem(string item)
	{
		// Iteminfo's Show runs once the iteminfo window is ready, or at once if panel already
		// holds it.
		panel.InitWindow("gui_iteminfo",()=>{Iteminfo.wnd.Show(item,false,null,null,"msgboxok","locexplore");});
	}
	void OK()
	{
		close=true;
		if(fnc!=null)fnc();
	}
	void Update()
	{
		Player.player.pause=true;
	
		// t rises 2 per second and stays at 1 until OK is pressed; at 3 the panel is two screen
		// heights below its rest spot and is hidden.
		t+=Time.deltaTime*2f;
		if(t>1f && !close)t=1f;

		bool complete=true;

		if(t>=1f)
		{
			reward1+=Time.deltaTime*50f;
			// Experience counts up at 50 per second first, and coins start only once it reaches
			// the quest's exp; complete stays true only when both totals are reached.
			if(reward1>Player.player.questSettings.exp)
			{
				reward1=Player.player.questSettings.exp;

				reward2+=Time.deltaTime*50f;
				if(reward2>Player.player.questSettings.coins)
				{
					reward2=Player.player.questSettings.coins;
				}
				else
				{
					complete=false;
				}

			}
			else complete=false;

			transform.Find("reward1").GetComponent<Text>().text="+ "+(int)reward1;
			transform.Find("reward2").GetComponent<Text>().text="+ "+(int)reward2;
		}
		else
			complete=false;
			
		if(!complete)
		{
			// While the totals count up, the item list is held 1000 units to the right.
			GameObject itemsContent=transform.Find("list/viewport/content").gameObject;
			Vector3 held=itemsContent.transform.localPosition;
			held.x=1000f;
			itemsContent.transform.localPosition=held;
		}
		else
		{
			{
				float scale=doublereward.transform.localScale.x;
				// Grows to full size in a quarter second.
				scale+=Time.deltaTime*4f;
				if(scale>1)scale=1;
				
				doublereward.transform.localScale=new Vector2(scale,scale);
			}
		}
	
		transform.position=(defaultPosition-topPosition)*t+topPosition;
		
		if(t>=3f)
		{
			gameObject.SetActive(false);	
			Player.player.pause=false;
		}
	}
}
