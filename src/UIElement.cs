/*
 * Base for UI panels: it loads named window prefabs from Resources onto a canvas, keeps them in a
 * list, wires buttons, scales panels and snaps scroll content to fixed steps. A newly created
 * window's callback is pointed at its creator's DoCallback. When that window's Start ends, the
 * creator runs the callback given to InitWindow after a short delay. DestroyUnusedWindows drops
 * every inactive window from the list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;


public class UIWindow
{
	public string name;
	public GameObject instance;
}
public class UIElement:MonoBehaviour
{
	/// <summary>
	/// InitWindow sets this on a created window; the subclasses shown call it at the end of their
	/// Start.
	/// </summary>
	public UnityAction callback;

	public List<UIWindow> windows=null;
	public bool snapMoving=false;


	/// <summary>
	/// Only one pending callback is kept, and each InitWindow call replaces it.
	/// </summary>
	public UnityAction waitCallback;
	public void Start()
	{
		
	}
	IEnumerator waitThenCallback(float time, UnityAction cback)
	{
		yield return new WaitForSeconds(time);
		if(cback!=null)cback();
	}
	public void DoCallback()
	{
		// Defers waitCallback by 0.01 seconds with a coroutine on this element, so this element
		// must be active.
		StartCoroutine(waitThenCallback(0.01f, waitCallback));	
		
	}

	/// <summary>
	/// Returns false when the window is created now, and its callback then runs later through
	/// DoCallback. Returns true for a window already in the list, which is moved to the front and
	/// has its callback run at once.
	/// </summary>
	public bool InitWindow(string name, UnityAction callback, string canvas="Canvas")
	{
		
		Debug.Log("InitWindow "+name);
		waitCallback=callback;

		if(windows==null)windows=new List<UIWindow>();

		bool existWindow=false;

		foreach(UIWindow wnd in windows)
		{
			if(wnd.name==name)
			{
				wnd.instance.transform.SetAsLastSibling();
				existWindow=true;
				break;
			}
		}

		if(!existWindow)
		{
			UIWindow newWindow=new UIWindow();
			UnityEngine.Object canvasPrefab = Resources.Load(name);
			newWindow.instance = Instantiate(canvasPrefab) as GameObject;
			newWindow.instance.GetComponent<UIElement>().callback=DoCallback;

			var prefabPosition=newWindow.instance.transform.position;

			newWindow.instance.transform.SetParent(GameObject.Find(canvas).transform);
			// The prefab's stored position is reused as its offset inside the canvas.
			newWindow.instance.transform.localPosition=prefabPosition;

			newWindow.name=name;
			windows.Add(newWindow);
			return false;
		}
		else
		{
			if(callback!=null)callback();
		}

		return true;
	}

	public void DestroyUnusedWindows()
	{
		if(windows==null)return;

		bool destruct=true;

		while(destruct)
		{
			destruct=false;
			// Removing from the list inside foreach would break the enumeration, so each removal
			// leaves the loop and the scan restarts until a pass finds nothing inactive.
			foreach(UIWindow wnd in windows)
			{
				if(wnd.instance.activeSelf==false)
				{
					Destroy(wnd.instance);
					windows.Remove(wnd);
					destruct=true;
					break;
				}
				
			}
		}
	}
	public static Rect RectTransformToScreenSpace(RectTransform transform)
	{
		Vector2 size = Vector2.Scale(transform.rect.size, transform.lossyScale);
		// Flips y to a top-left origin and shifts by the pivot: size 100x50, pivot 0.5, position
		// (200,300) and screen height 600 give x 150, y 275.
		Rect rect = new Rect(transform.position.x, Screen.height - transform.position.y, size.x, size.y);
		rect.x -= (transform.pivot.x * size.x);
		rect.y -= ((1.0f - transform.pivot.y) * size.y);
		return rect;
	}
	public bool CanSnap()
	{
		// True when the left mouse button is up or any of the three popups is showing.
		if(!Input.GetMouseButton(0)|| (BanishComplete.wnd!=null && BanishComplete.wnd.gameObject.activeSelf)||
			 (Iteminfo.wnd!=null && Iteminfo.wnd.gameObject.activeSelf)|| (MessageBox.wnd!=null && MessageBox.wnd.gameObject.activeSelf))
		return true;
		return false;
	}
	public int Snap(GameObject panel,float dy,bool horizontal = false,bool disableScale=false)
	{
		snapMoving=false;
		
		if(panel.transform.Find("viewport")==null)return 0; // error

		if(!horizontal)
		{
			// A step is dy scaled by screen width over 2048 and by this element's y scale;
			// disableScale drops the width factor.
			float yStep = dy*Camera.main.pixelWidth / (2048.0f) * transform.localScale.y;
			if(disableScale)yStep = dy * transform.localScale.y;

			float viewportY=panel.transform.Find("viewport").position.y;

			GameObject contentObject = panel.transform.Find("viewport/content").gameObject;
		
			Vector3 pos=contentObject.transform.position;
		
			Vector3 npos=pos;
			int step=(int)((npos.y-viewportY)/yStep);
			// Rounds the offset to the nearest step: with step 100 and content 270 above the
			// viewport, step 2 with remainder 0.7 becomes 3, and the target is 300.
			float modulo=(npos.y-viewportY)/yStep-step;
		
			if(modulo>0.5f)step+=1;

			npos.y=yStep*step+viewportY;

			// Moves at most 200 units per second toward the target without overshooting; the
			// returned value is the target step, not the current one.
			if(pos.y>npos.y)
			{
				pos.y-=Time.deltaTime*200f;
				if(pos.y<npos.y)pos.y=npos.y;			
			}
			else if(pos.y<npos.y)
			{
				pos.y+=Time.deltaTime*200f;
				if(pos.y>npos.y)pos.y=npos.y;			
			}		

			contentObject.transform.position=pos;

			return step;
		}
		else
		{
			int xStep = (int)(dy*Camera.main.pixelWidth / (2048.0f) * transform.localScale.x);

			float viewportX=panel.transform.Find("viewport").position.x;

			GameObject contentObject = panel.transform.Find("viewport/content").gameObject;
		
			Vector3 pos=contentObject.transform.position;
		
			Vector3 npos=pos;
			int step=(int)((npos.x-viewportX)/xStep);
			float modulo=(npos.x-viewportX)/xStep-step;
		
			// Only negative remainders round away from zero: -270 with step 100 truncates to -2,
			// then the remainder -0.7 makes it -3.
			if(modulo<-0.5f)step-=1;

			npos.x=xStep*step+viewportX;

			if(pos.x>npos.x)
			{
				pos.x-=Time.deltaTime*200f;
				if(pos.x<npos.x)pos.x=npos.x;			
			}
			else if(pos.x<npos.x)
			{
				pos.x+=Time.deltaTime*200f;
				if(pos.x>npos.x)pos.x=npos.x;			
			}		

			contentObject.transform.position=pos;

			return step;
		}


	}
	public void FitUI(float extraScale=1)
	{
		float sw=Camera.main.pixelWidth;
		float sh=Camera.main.pixelHeight;

		float real_aspect=sw / sh;
		float aspect=1024f/768f;

		float scale=1536f/Camera.main.pixelHeight;


		float uiScale=extraScale;
		this.transform.localScale=new Vector3(uiScale,uiScale,uiScale);

		// Shifts x by half the width freed by scaling, so 1000 pixels at 0.95 moves it 25; y is
		// then set to 0.
		Vector3 pos=this.transform.position+new Vector3(Camera.main.pixelWidth*(1f-uiScale)/2f,Camera.main.pixelHeight/scale  ,0f);
		pos.y=0f;
		this.transform.position=pos;
		
	}
	void BtnSfx()
	{
		AudioManager.Sfx("btn");
	}
	/// <summary>
	/// Returns null if the child is missing. An optional "&lt;name&gt;_pressed" child supplies the
	/// pressed sprite, which the button then swaps in, and is hidden.
	/// </summary>
	public GameObject InitButton(string name,UnityAction fnc=null)
	{
		Transform btn=transform.Find(name);
			
		if(btn!=null)
		{
			Button newBtn = btn.gameObject.AddComponent<Button>();
			
			newBtn.transition=Selectable.Transition.ColorTint;

			if(fnc!=null)newBtn.onClick.AddListener(fnc);
			newBtn.onClick.AddListener(BtnSfx);
			
			Transform pressed=transform.Find(name+"_pressed");
			if(pressed!=null)
			{
				newBtn.transition=Selectable.Transition.SpriteSwap;
				SpriteState state = new SpriteState();
				state.pressedSprite = pressed.GetComponent<Image>().sprite;
				
				pressed.gameObject.SetActive(false);
				newBtn.spriteState = state;
			}
			return btn.gameObject;
		}
		return null;
	}
}
