/*
 * Runs the memory card round. MagicCard holds each card's objects, its image id, its turn position
 * and whether it should face down or has been matched. PanelListener, the base the interface panel
 * talks to, counts down Player.player.questSettings.time, feeds added minutes in a second at a
 * time and raises the timeout dialog. CardsScene builds a grid of paired cards from the card_N
 * children, shows them face up for a moment, then handles taps, flies matched pairs to the centre,
 * deletes them and starts the win dialog when the last card is gone. SetUI must have set the panel
 * before the first Update, which uses it at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

public class MagicCard {
	public GameObject obj;
	public GameObject front;
	public GameObject back;
	public GameObject img;

	public int id;
	/// <summary>
	/// Turn position from 0, face up, to 1, face down; UpdateCard moves it toward the side flip
	/// asks for.
	/// </summary>
	public float t;
	/// <summary>
	/// True when the card should face down.
	/// </summary>
	public bool flip;
	/// <summary>
	/// Set once a pair is matched; the card then turns face up and flies to the centre.
	/// </summary>
	public bool removed;
}

public class PanelListener : MonoBehaviour {
	public CardsInterface panel;
	public virtual void SetUI(CardsInterface ui) {
		panel = ui;
	}

	/// <summary>
	/// Seconds still to add (positive) or take away (negative) from the clock, one per step.
	/// </summary>
	public int minuteTimer;
	public float minuteTimerDelay;

	public void UpdateTime() {
		// The clock value from before this frame, used below to detect crossings.
		float timer = Player.player.questSettings.time;
		if (!Player.player.pause && minuteTimer != 0) {
			minuteTimerDelay -= Time.deltaTime;
			if (minuteTimerDelay <= 0f) {
				// One second moves every fifteenth of a second, so the 60 seconds queued by
				// Add1Minute reach the clock in about four seconds.
				minuteTimerDelay = 1f / 15f;
				if (minuteTimer > 0) {
					minuteTimer--;
					Player.player.questSettings.time += 1f;
				} else {
					minuteTimer++;
					Player.player.questSettings.time -= 1f;
				}
			}
		}

		if (!Player.player.pause) {
			float dt = Time.deltaTime;
			// Talismans slow the countdown by scaling dt before it is used.
			if (Player.player.TalismanActivated ("700006")) {
				// With both talismans the clock runs at 0.8 × 0.7 = 56% of real time.
				dt = dt * 80f / 100f;
			}
			if (Player.player.TalismanActivated ("700007")) {
				dt = dt * 70f / 100f;
			}
			if (Player.player.mode == QuestMode.time_limited) {
				Player.player.questSettings.time -= dt;
			}

			// The clock sound plays once, on the frame the time crosses 15 seconds.
			if (timer > 15f && Player.player.questSettings.time <= 15f) {
				AudioManager.Sfx ("clock");
			}

			if (Player.player.questSettings.time < 0) {
				Player.player.questSettings.time = 0;
			}
			// The dialog opens only on the frame the clock reaches zero from above; the clamp
			// above holds it at zero afterwards.
			if (Player.player.questSettings.time <= 0 && timer > 0) {
				var timeBoosters = Player.player.GetItemCount ("900004");
				Player.player.questSettings.time = 0;
				var desc = LocalizedString.Localize ("timeout", false) + " " + LocalizedString.Localize (timeBoosters > 0 ? "timeoutusetime" : "timeoutgotoshop", false);
				panel.InitWindow ("gui_iteminfo", () => {
					Iteminfo.wnd.Show ("900004", true, () => {
						// use
						panel.Booster4 ();
						// Booster4 spends the item or opens the shop; the half second puts the
						// clock above zero again.
						Player.player.questSettings.time += 0.5f;
					}, () => {
						panel.InitWindow ("gui_messagebox", () => {
							// Declining shows the lost-life message and leaves the round through
							// Quit.
							MessageBox.wnd.Show ("timeoutheader", "timeoutlostlive", "msgboxok", string.Empty, () => {
								panel.Quit ();
							});

						});
					}, "timeoutquit", timeBoosters > 0 ? "timeoutuse" : "timeoutbuy", LocalizedString.Localize ("timeoutheader", false), desc);

				});
			}
			// Redraws on a whole-second change, while minutes are being fed in, and every frame
			// under 30 seconds so the blink can change colour.
			if ((int)Player.player.questSettings.time != (int)timer || minuteTimer != 0 || Player.player.questSettings.time < 5f * 6f) {
				// Blinking is requested while time is being taken away.
				panel.SetTime (Player.player.questSettings.time, minuteTimer < 0);
			}
		}
	}
	public virtual bool Hint() {
		return false;
	}

	public virtual bool Add1Minute() {
		// Sixty seconds are queued; the short first delay starts feeding them almost at once.
		minuteTimer += 60;
		minuteTimerDelay = 1f / 60f;
		return true;
	}
}

public class CardsScene : PanelListener {
	GameObject front;
	GameObject back;
	GameObject container;

	List<GameObject> img;
	bool postInit;
	Loading loader;

	Vector3 touchPosWorld;
	Camera cam;

	bool touchStarted;
	GameObject found;
	GameObject hint;
	GameObject coin;
	GameObject exp;

	// parent of card images
	GameObject canvas;

	// camera control
	CameraControl cc;

	float lastClickTime;
	Vector3 touchStartCameraPos;
	float autoFlip;
	MagicCard firstFlip;
	List<MagicCard> cards;

	// ----------------------------------------------

	// Use this for initialization
	void Start () {
		// A player with this exact name wins the round a second after it starts.
		if (Player.player.playername == "W A R P") {
			StartCoroutine (waitThenCallback (1, () => {
				StartCoroutine (WinRound ());
			}));
		}

		firstFlip = null;
		cards = new List<MagicCard> ();
		container = new GameObject ();
		container.name = "cards";
		container.transform.SetParent( transform.parent);

		canvas = GameObject.Find("Canvas");
		loader = GameObject.Find ("loader").GetComponent<Loading> ();

		// Seeds Unity's generator from the clock so each round gets a different layout.
		Random.InitState((int)System.DateTime.Now.Ticks);
		coin = GameObject.Find ("FX/coin");
		coin.gameObject.SetActive (false);

		exp = GameObject.Find ("FX/star");
		exp.gameObject.SetActive (false);

		hint = GameObject.Find ("FX/hint");
		hint.SetActive (false);

		found = GameObject.Find ("FX/Found");
		found.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
		found.SetActive (false);

		back = transform.Find ("back").gameObject;
		back.gameObject.SetActive (false);

		front= transform.Find ("front").gameObject;
		front.gameObject.SetActive (false);

		img = new List<GameObject> ();
		// Collects card_1, card_2 and so on up to card_49, stopping at the first missing one; a
		// child's index in img is its image id.
		for (int i = 1; i < 50; i++) {
			var it = transform.Find ("card_" + (i));
			if (it != null) {
				img.Add (it.gameObject);
				it.gameObject.SetActive (false);
			} else {
				break;
			}
		}

		cam = Camera.main;
		cc = cam.GetComponent<CameraControl> ();


		// background setup
		var bg2732 = transform.Find ("bg_2732").gameObject;
		var bg2048 = transform.Find ("bg_2048").gameObject;

		bg2732.SetActive (false);
		bg2048.SetActive (false);
		var bgobj = bg2048;
		// Screens wider than 3:2 use the wider background.
		if ((float)Camera.main.pixelWidth / Camera.main.pixelHeight > 3f/2f) {
			bgobj = bg2732;
		}
		bgobj.gameObject.SetActive (true);

		var bounds = bgobj.GetComponent<SpriteRenderer> ().bounds;
		var bgCenter = (bounds.max - bounds.min) * 0.5f + bounds.min;
		bgCenter.z = cam.transform.position.z;

		// The camera bounds are measured at size 8 and play then runs at size 6.
		cam.orthographicSize = 8f;

		// camera size must not be bigger than background!
		var bgMin = cam.ScreenToWorldPoint (new Vector3(0,0));
		var bgMax = cam.ScreenToWorldPoint (new Vector3(cam.pixelWidth, cam.pixelHeight));
		var left = bgMin.x;
		if (bounds.min.x > left) {
			left = bounds.min.x;
		}
		var right = bgMax.x;
		if (bounds.max.x < right) {
			right = bounds.max.x;
		}
		// The horizontal limits are clipped to what the size-8 view shows, and the bottom edge is
		// multiplied by 1.09, so −8 becomes −8.72.
		bounds.min = new Vector3 (left, bounds.min.y * 1.09f); // because height 3 bottom panel
		bounds.max = new Vector3 (right, bounds.max.y);
		bgCenter = (bounds.max - bounds.min) * 0.5f + bounds.min;
		bgCenter.z = cam.transform.position.z;

		// CameraControl receives these bounds.
		cc.bounds = bounds;

		cam.orthographicSize = 6;


		// field setup - select n cards.
		Player.player.questSettings.location = "16";
		Player.player.StartNewQuestFromLocation (Player.player.questSettings.location);

		// Pairs start at three and grow by one for every 10 points of progress in location 16,
		// capped by the images found. Progress 25 gives 5 pairs, 10 cards, laid out 5 by 2.
		var count = 3 + Player.player.GetProgress(Player.player.questSettings.location) / 10;
		if (count > img.Count) {
			count = img.Count;
		}

		var cardCount = count * 2; // must be even
		// ideal layouts: 2x3, 2x4, 2*5, 3*4,     2*7, x

		int x = 1;
		int y = 1;
		if (cardCount == 6) {
			x = 3; y = 2;
		} else if (cardCount == 8) {
			x = 4; y = 2;
		} else if (cardCount == 10) {
			x = 5; y = 2;
		} else if (cardCount == 12) {
			x = 4; y = 3;
		} else if (cardCount == 14) { // reduce count !
			count = 7; x = 7; y = 2;
		} else {
			// Other even counts use four rows and round down to whole rows: 18 cards give x = 4
			// and 8 pairs, so 16 cards.
			y = 4;
			x = cardCount / y;
			count = x * y / 2;
		}

		// defaultCount is the pair total the progress bar divides by.
		Player.player.questSettings.defaultCount = count;
		autoFlip = 2f;
		// Rounds with more than three pairs show the cards face up for one second instead of two.
		if (count > 3) {
			// another timeout
			autoFlip = 1f;
		}

		float  containerScale = 1.0f;
		var  vMax = (bounds.max - bounds.min).x;
		Vector3 gridOrigin = new Vector3 (0f, 0f);
		float columnSpacing = 2.5f;
		var fieldHeight = (bounds.max - bounds.min).y;
		float rowSpacing = 3.5f;
		// Rows are 3.5 units apart; if they would take more than 70% of the field height the
		// container shrinks, e.g. 4 rows (14 units) on a 14-unit field scale by 9.8 / 14 = 0.7.
		// The scale is applied after all cards are parented, shrinking the grid about the
		// container's origin.
		if (rowSpacing * y > fieldHeight * 0.7f) {
			containerScale *= (fieldHeight * 0.7f) / (rowSpacing * y);
		}

		Vector3 columnStep = new Vector3(columnSpacing, 0);
		Vector3 rowStep = new Vector3(0, rowSpacing);
		// Centres the grid on the origin: with 4 columns the first sits at −3.75 and the others at
		// −1.25, 1.25 and 3.75.
		gridOrigin -= columnStep * (x/2f - 0.5f);
		gridOrigin -= rowStep * (y/2f - 0.5f);
		var pos = gridOrigin;



		// =============== FILL ARRAY OF IMAGES =================
		var id = UnityEngine.Random.Range(0, img.Count - 1);
		// The start image is 0 to img.Count − 2, since Range on ints excludes the top. Doubling
		// the counter and using id / 2 gives two cards per image; with 10 images and a start of 8
		// the cards get 8, 8, 9, 9, 0, 0, wrapping at the end.
		id *= 2; // id is in range of  [0..cards.Count]
		for (var j = 0; j < y; j++) {
			for (var i = 0; i < x; i++) {
				AddCardAt (pos, id/2);
				id++;
				if (id / 2 >= img.Count) {
					id = 0;
				}
				pos += columnStep;
			}
			pos.x = gridOrigin.x;
			pos += rowStep;
		}

		// fit scaling
		container.transform.localScale = new Vector3(containerScale,containerScale);

		// random swap array elements
		if (cards.Count > 0) {
			// Shuffles by swapping the world positions of random pairs of cards 100 times; the
			// list order and ids stay as built.
			for (int i = 0; i < 100; i++) {
		   	  var a = Random.Range (0, cards.Count);
		  	  var b = Random.Range (0, cards.Count);
			  Vector3 positionA = cards [a].obj.transform.position;
			  SetCardPosition (a, cards [b].obj.transform.position);
			  SetCardPosition (b, positionA);
			}
		}


		postInit = true;
	}

	/// <summary>
	/// Runs the round: the clock, the cards' turning, and taps. A tap turns a face-down card; a
	/// second card equal to the first removes both, a different one shows for a second and both
	/// turn back. While autoFlip runs the cards stay as they are, then every card left turns down.
	/// </summary>
	void Update () {
		// The labels are set on the first frame, once the panel has been registered.
		if (postInit) {
			panel.SetTime (Player.player.questSettings.time);
			panel.UpdateLabels ("pairsleft", cards.Count / 2, Player.player.questSettings.defaultCount);
			postInit = false;
		}
		// The clock stops once all cards are gone.
		if (cards.Count > 0) {
			UpdateTime ();
		}
		// When the show time ends every card left turns face down; taps are ignored until then.
		if (autoFlip > 0f) {
			autoFlip -= Time.deltaTime;
			if (autoFlip <= 0f) {
				foreach (var card in cards) {
					card.flip = true;
				}
			}
		}
		// A copy is iterated because RemoveCard takes cards out of the list.
		foreach (var card in cards.ToArray ()) {
			UpdateCard (card);
			// A removed pair goes once it has flown to the centre.
			if (card.removed && card.t == 0f && card.obj.transform.position.magnitude <= 0.1f) {
				RemoveCard (card.obj);
			}
		}
		// One pick per press: touchStarted blocks further picks until the button is released.
		if (!touchStarted && Input.GetMouseButton (0) && !Player.player.pause) {
			touchStarted = true;
			touchPosWorld = cam.ScreenToWorldPoint (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (touchPosWorld, Vector2.zero);
			if (hit != null && hit.collider != null && autoFlip <= 0f) {
				var card = FindCard (hit.collider.gameObject);
				if (card != null && card.flip && !card.removed) {
					card.flip = false;
					if (firstFlip == null) {
						firstFlip = card;
					} else {
						// A match marks both cards as removed; a mismatch sets a one-second show,
						// after which the autoFlip branch turns both down again.
						if (firstFlip.id == card.id) {
							firstFlip.removed = true;
							card.removed = true;
						} else {
							autoFlip = 1f;
						}
						firstFlip = null;
					}
				}
			}
		}
		if (touchStarted && !Input.GetMouseButton (0)) {
			touchStarted = false;
		}
	}

	private void SetCardPosition(int cardIndex, Vector3 pos) {
		cards[cardIndex].obj.transform.position = pos;
	}

	void UpdateCard(MagicCard card) {
		// A full turn takes a quarter of a second.
		float flipStep = Time.deltaTime * 4;
		if (card.flip && !card.removed) {
			card.t += flipStep;
			if (card.t > 1f) {
				card.t = 1f;
			}
		} else {
			card.t -= flipStep;
			if (card.t < 0f) {
				card.t = 0f;
			}
		}
		float val = card.t * 2;
		// Width follows |2t − 1|: full at t 0 and 1, zero at 0.5 when the card is edge on; t 0.75
		// gives a width of 0.5 with the back showing.
		card.obj.transform.localScale = new Vector3(Mathf.Abs(val - 1f), 1f);


		// A matched card moves only once fully face up, at 10 units a second toward the world
		// origin, never overshooting.
		if (card.removed && val == 0f) {
			Vector3 moveStep = new Vector3 (0, 0, 0);
			moveStep -= card.obj.transform.position;
			var mag = moveStep.magnitude;
			if (mag > 0.1f) {
				moveStep /= mag ;
				float dist = 10 * Time.deltaTime ;
				if (dist > mag) {
					dist = mag;
				}
				moveStep *= dist;

				card.obj.transform.position = card.obj.transform.position + moveStep;
			}
		}

		// Past the half-turn the back shows; otherwise the front and image.
		if (val > 1f) {
			card.front.SetActive (false);
			card.img.SetActive (false);
			card.back.SetActive (true);
		} else {
			card.front.SetActive (true);
			card.img.SetActive (true);
			card.back.SetActive (false);
		}

	}

	private MagicCard AddCardAt(Vector3 pos, int id) {
		// MAGIC CARD
		var card = new MagicCard ();
		card.id = id;
		// The holder takes the image id as its name; its children are copies of the front, back
		// and image templates, and its 2 by 3 collider is what the tap raycast hits.
		card.obj = new GameObject ();
		card.obj.name = "" + id;

		card.front = GameObject.Instantiate(front);
		card.front.SetActive (true);
		card.back = GameObject.Instantiate(back);
		card.back.SetActive (true);


		card.img = GameObject.Instantiate(img[id]);
		card.img.SetActive (true);

		card.back.transform.localPosition = new Vector3 (0,0);
		card.front.transform.localPosition = new Vector3 (0,0);
		card.img.transform.localPosition = new Vector3 (0,0);
		card.back.transform.SetParent (card.obj.transform);
		card.front.transform.SetParent (card.obj.transform);
		card.img.transform.SetParent (card.obj.transform);

		// With no parent yet, local position equals world position, and SetParent keeps it when
		// the card joins the container.
		card.obj.transform.localPosition = pos;
		var bc = card.obj.AddComponent<BoxCollider2D> ();
		bc.size = new Vector2 (2f, 3f);

		card.obj.transform.SetParent (container.transform);

		// MAGIC CARD added
		cards.Add (card);
		return card;
	}

	public override bool Add1Minute() {
		// Refusing with no cards left stops Booster4 spending its item.
		if (cards.Count == 0) {
			return false;
		}
		return base.Add1Minute ();
	}

	public override bool Hint() {
		// No hint while cards are on show or none remain, so Booster1 keeps its item.
		if (cards.Count == 0 || autoFlip>0f) {
			return false;
		}
		foreach (var card in cards) {
			card.flip = true;
		}
		// Every card turns face down except both cards of one randomly chosen pair.
		var shownCard = UnityEngine.Random.RandomRange (0, cards.Count);
		foreach (var card in cards) {
			if (card.id == cards [shownCard].id) {
				card.flip = false;
			}
		}

		// All cards but the chosen pair turn down one second later through Update, and taps are
		// blocked meanwhile.
		autoFlip = 1f; // card exist during seconds

		return true;
	}

	public MagicCard FindCard(GameObject obj) {
		foreach (var card in cards) {
			if (card.obj == obj) {
				return card;
			}
		}
		return null;
	}
	public void RemoveCard(GameObject obj) {
		// The loop breaks straight after Remove, since changing the list ends the enumeration.
		foreach (var card in cards) {
			if (card.obj == obj) {
				GameObject.Destroy (card.obj);
				cards.Remove (card);
				break;
			}
		}
		// The label refreshes after each removal; the two cards of a pair are removed on separate
		// calls.
		panel.UpdateLabels ("pairsleft", cards.Count / 2, Player.player.questSettings.defaultCount);
		if (cards.Count <= 0) {
			StartCoroutine (WinRound ());
		}
	}

	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds (time);
		callback ();
	}
	IEnumerator ShowDlg() {
		yield return new WaitForSeconds (0.5f);
	}


	IEnumerator WinRound() {
		// Sets the camera's zoom-out time before the win window appears a second later; closing it
		// returns to the map after one more second.
		cam.GetComponent<CameraControl> ().zoomOutTime = 10;

		yield return new WaitForSeconds (1);
		panel.InitWindow ("gui_win", () => {
			Win.win.Show (panel, () => {
				StartCoroutine( waitThenCallback ( 1, () => {
					loader.ChangeScene ("map", "track1", string.Empty);
				}));
			});
		});
	}
}
