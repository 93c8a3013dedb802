/*
 * Runs a profile window that drops in from above the screen, takes a player name and an avatar
 * pick, and passes both to the callback given to Show when Accept is pressed. Start must run
 * first: it hides the window, finds its buttons and wires the listeners. Show resets the pending
 * name and avatar and rebuilds the avatar strip through ActivateTab and the PopulateList
 * coroutine. ChangedName, the avatar click handlers and Accept all share nextName and nextAvatar.
 * Update drives the slide animation through t and keeps the player paused while the window is
 * active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Profile : UIElement
{   
	/// <summary>
	/// Set in Start; other code reaches the window through this to call Show.
	/// </summary>
	public static Profile wnd;

	Vector3 defaultPosition;
	Button ok;
	Button accept;
    Button left;
    Button right;

    /// <summary>
    /// The rest position raised by the camera's pixel height, so the window starts fully off-screen
    /// above.
    /// </summary>
    Vector3 topPosition;
	/// <summary>
	/// Slide parameter: 0 puts the window at topPosition and 1 at defaultPosition. Values above 1
	/// carry it further down.
	/// </summary>
	float t;
	bool close;

	/// <summary>
	/// Holds a single element, so 0 is the only valid tab id.
	/// </summary>
	GameObject [] list;
	GameObject emptylist;
    int nextAvatar;
    string nextName;
	InputField inputField;

    GameObject content;
    bool moving;
    UnityEngine.Events.UnityAction<string, int> onAccept;

	// Use this for initialization
	void Start () 
	{
		wnd = this;
        list = new GameObject [1];
		wnd.gameObject.SetActive( false );
		FitUI( 1.0f );
		defaultPosition = transform.position;
        topPosition = defaultPosition;
        topPosition.y += Camera.main.pixelHeight;

		ok = (InitButton("profileclose", OK).GetComponent<Button>()); 
		accept = (InitButton("profileok", Accept).GetComponent<Button>());  
		accept.transform.Find("pointer").gameObject.SetActive(false);

        left = (InitButton( "profileleft", null ).GetComponent<Button>());
        right = (InitButton("profileright", null).GetComponent<Button>());

        left.gameObject.SetActive( false );
        right.gameObject.SetActive( false );
        left.onClick.AddListener( () => { MoveProfileContent( Vector3.right ); } );
        right.onClick.AddListener( () => { MoveProfileContent( Vector3.left ); } );

        emptylist = transform.Find("list").gameObject;
		emptylist.SetActive(false);

		inputField = transform.Find("InputField").GetComponent<InputField>();
		inputField.onValueChanged.AddListener( ChangedName );
		if ( callback != null )
			callback();
	}

    /// <summary>
    /// Slides the content one avatar slot (471 units) in the given direction. Each fixed-update
    /// step adds deltaTime*1884 to both the distance and the position, so a move takes about a
    /// quarter second.
    /// </summary>
    IEnumerator MoveUpdate( Vector3 direction )
    {
        float distance = 0;

        moving = false;
        while ( distance < 471.0f )
        {
            distance += Time.deltaTime * 471.0f * 4;
            
            moving = true;
            if ( content != null )
            {
                Vector3 position = content.transform.localPosition;
                position += (direction * 471.0f) * Time.deltaTime * 4;
                content.transform.localPosition = position;
            }

            yield return new WaitForFixedUpdate();
        }
        moving = false;
    }

    void MoveProfileContent( Vector3 direction )
    {
        // One move at a time, so the strip stops a slot apart.
        if ( !moving )
            StartCoroutine( MoveUpdate(direction) );
    }

    /// <summary>
    /// Accept stays hidden until a non-blank name and an avatar other than 0 are set; OK is only
    /// ever hidden here, and Show shows it when the window may be closed.
    /// </summary>
    void ChangedName(string editedName)
	{
		// Only the first 15 characters are kept; a 20-character entry stores the first 15.
		if (editedName.Length > 15)
			editedName = editedName.Substring(0, 15);
	
		nextName = editedName;
        // A name made only of spaces, such as "   ", becomes empty once spaces are removed, so it
        // counts as blank.
        if (nextName == string.Empty || nextAvatar == 0 || editedName.Replace(" ", string.Empty).Length == 0)
		{
			ok.gameObject.SetActive(false);
			accept.gameObject.SetActive(false);
		}
		else
			accept.gameObject.SetActive(true);
	}

	/// <summary>
	/// Destroys the existing list object, so the null check below always leads to PopulateList.
	/// Every Show therefore rebuilds the strip with the current nextAvatar highlighted.
	/// </summary>
	void ActivateTab(int id)
	{
		for (int a=0; a<1; a++)
        {
			if (list[a] != null)
            {
				Destroy(list[a]);
				list[a] = null;
			}

			if (list[a] != null)
				list[a].SetActive(false);
		}

		if (list[id] != null)
			list[id].SetActive(true);
		else 
			StartCoroutine( PopulateList(id) );
	}

	/// <summary>
	/// With bCanClose the current player's name and avatar are preloaded and OK is shown. Otherwise
	/// both start empty, so Accept stays hidden until the user picks an avatar and types a name.
	/// </summary>
	public void Show(bool bCanClose, UnityEngine.Events.UnityAction<string, int> fnc = null)
	{
        onAccept = fnc;
		AudioManager.Sfx("popup");
        transform.position = topPosition;
        gameObject.SetActive(true);
		t = 0.0f;
		close = false;
		if (bCanClose)
        {
			nextAvatar = Player.player.avatar;
            nextName = Player.player.playername;
        }
		else
        {
			nextAvatar = 0;
            nextName = string.Empty;
        }

		transform.Find("InputField").GetComponent<InputField>().text = nextName;
		ok.gameObject.SetActive(bCanClose);
		ActivateTab(0);
		ChangedName(nextName);
	}

	/// <summary>
	/// Clones the hidden list template and adds one slot for each avatar from 1 to 20. It yields
	/// once per slot, so the strip fills over several frames.
	/// </summary>
	IEnumerator PopulateList(int id)
	{
		list[id] = Instantiate(emptylist);
		list[id].transform.SetParent(transform);
		list[id].transform.position = emptylist.transform.position;
		list[id].transform.localScale = emptylist.transform.localScale;
		list[id].SetActive(true);

		content = list[id].transform.Find("viewport/content").gameObject;

		GameObject emptyslot = content.transform.Find("itemimage").gameObject;
		emptyslot.SetActive(false);

		int itemsAdded = 0;
		int startAvatar = 1;
		int maxAvatars = 20;


        List<GameObject> avatarsList = new List<GameObject>();

		// Placeholder at index 0, so avatarsList index a matches avatar id a in the click handler. It
		// goes with the list when the list is rebuilt.
		if (startAvatar  >  0)
        {
			avatarsList.Add(new GameObject());
			avatarsList[0].transform.SetParent(list[id].transform);
		}

		for (int i = startAvatar; i <= maxAvatars; i++)
        {
			itemsAdded++;	
			GameObject slot = Instantiate(emptyslot);		
			slot.transform.SetParent(emptyslot.transform.parent);
			slot.transform.localScale = emptyslot.transform.localScale;
			slot.SetActive(true);
			slot.transform.SetParent(content.transform);

            if (i > 0)
            {
                // Resources.
                var resource = Resources.Load("avatars/low/"+i) as Texture2D;
                slot.GetComponent<Image>().sprite = Sprite.Create(resource, new Rect(0, 0, resource.width, resource.height), new Vector2());

                slot.transform.Find("fbprofile").gameObject.SetActive(false);
                slot.transform.Find("fbframe").gameObject.SetActive(false);	
            }

            Button btn = slot.GetComponent<Button>(); 

			// A fresh copy for each iteration, so each click handler keeps its own id rather than
			// the final loop value.
			int avatarID = i;
			GameObject currentProfile = slot.transform.Find("activeprofile").gameObject;
			avatarsList.Add(currentProfile);
			if (i == nextAvatar || ( nextAvatar == 1000 && i == 0) )
            {
				currentProfile.SetActive( true );
			}
			else
            {
				currentProfile.SetActive( false );
			}

			btn.onClick.AddListener(() => 
			{
                nextAvatar = avatarID;
                if (avatarID == 0)
                    nextAvatar = 1000;

                // Iterate over all avatars and set them active / disbles.
                for (int a = 0; a < avatarsList.Count;  a++)
                {
					if (nextAvatar == 1000 && a == 0 || a == nextAvatar)
                    {
						avatarsList[a].SetActive( true );
					}
					else
                    {
						avatarsList[a].SetActive( false );
					}
				}
				// Rechecking the name makes Accept appear as soon as both an avatar and a valid
				// name are set.
				ChangedName(nextName);
				AudioManager.Sfx("btn");
			});

			Vector2 size = content.GetComponent<RectTransform>().sizeDelta;
			// After all 20 slots: 20*471 - 1364 = 8056.
			size.x = (itemsAdded * 471) - (1364);
			content.GetComponent<RectTransform>().sizeDelta = size;

			yield return new WaitForFixedUpdate();
		}
	}

	IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback)
	{
		yield return new WaitForSeconds(time);
		callback();
	}

	/// <summary>
	/// Only flags the close; Update then slides the window away.
	/// </summary>
	void OK()
	{
		close = true;
	}

	void Accept()
	{
		close = true;
		if (onAccept != null)
			onAccept(nextName, nextAvatar);
	}

    // Update is called once per frame
    void Update () 
	{
        // The left arrow hides near the start (x >= -100). The right arrow hides at x <= -7536,
        // which is 16 moves of 471.
        if ( content.transform.localPosition.x >= -100 )
            left.gameObject.SetActive( false );
        else
            left.gameObject.SetActive( true );

        if (content.transform.localPosition.x <= -7536 )
            right.gameObject.SetActive(false);
        else
            right.gameObject.SetActive(true);
        
        Player.player.pause = true;
		t += Time.deltaTime * 2;
		// t is clamped at 1 only while open; once closing it keeps growing.
		if (t > 1.0f) 
		{
			if (!close)
            {
				t = 1.0f;
			}
		}

		transform.position = (defaultPosition-topPosition) * t + topPosition;

		// t grows by 2 per second, so going from 1 to 3 takes one second. At that point the window
		// hides and the player is unpaused.
		if (t >= 3.0f)
        {
			gameObject.SetActive(false);
			Player.player.pause = false;
		}
	}
}
