using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
	public static Loading wnd;
	private CanvasGroup fader;
	private bool fade;
	private float t;

	void Awake()
	{
		wnd=this;
	}
	
	// Use this for initialization
	void Start ()
	{
		t=1;
		fader=transform.Find("fader").gameObject.GetComponent<CanvasGroup>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(fade)
		{
			float previousT=t;
			t+=Time.deltaTime;
			// Loads only on the frame t crosses 1, so the scene load happens once per fade; after
			// that t is held at 1.
			if(previousT<1 && t>=1)
			{
				t=1;
				SceneManager.LoadScene("nextscene");
			}
			fader.GetComponent<CanvasGroup>().alpha=t;
		}
		else
		{
			float previousT=t;
			t-=Time.deltaTime;
			// Hides the fader once when it reaches fully transparent.
			if(previousT>0 && t<=0)
			{
				t=0;
				gameObject.SetActive(false);
			}
			fader.GetComponent<CanvasGroup>().alpha=t;
		}
	}
	
	public void ChangeScene(string sceneName,string music="",string info="")
	{
		// The target scene and music are stored on Player; the fade then always loads the fixed
		// "nextscene".
		Player.player.nextScene=sceneName;
		Player.player.nextMusic=music;
		// Called before the fade-out began, t is still 1 and would never cross it, so the fade
		// starts from 0.
		if(t>=1)t=0;
		fade=true;
		gameObject.SetActive(true);
	}
}
