/*
 * Drives the heads-up panel of the card round. It finds its labels, clock and buttons under its
 * own and its parent's transforms, then registers itself with the scene's PanelListener so the
 * scene can push the clock and the pairs-left count into it. The two booster buttons spend player
 * items only when the scene accepts the action, and open the small shop when none are held. Update
 * polls the booster item counts each frame and redraws the labels when one changes, and an
 * application pause opens the options window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

public class CardsInterface : UIElement {
	// ============= LABELS & BUTTONS ================
	public Text label;

	Text[] boosters;
	Text timer;
	GameObject hoprogress;

	/// <summary>
	/// Last counts seen for item ids 900001 to 900004, at indexes 0 to 3; Update compares against
	/// them so labels are rewritten only when a count changes.
	/// </summary>
	int[] boosterCount;

	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds (time);
		callback ();
	}

	Loading loader;
	public PanelListener scene;

	// gui for minute countdown
	GameObject hotimer;

	// ============= INIT =================
	void Start() {
		// Start looks these up by fixed names; only the pointer may be absent.
		hotimer = transform.parent.Find ("hotimer").gameObject;
		loader = GameObject.Find ("loader").GetComponent<Loading> ();
		var pointerObj = transform.parent.Find ("pointer");
		if (pointerObj != null) {
			pointer = pointerObj.gameObject;
			pointer.gameObject.SetActive (false);
		}

		boosterCount = new int[4];

		label = transform.Find("label").GetComponent<Text>();
		timer = transform.parent.Find ("hotimer/text").GetComponent<Text>();
		hoprogress = transform.Find ("hoprogress").gameObject;

		// ======= BOOSTERS =========
		boosters = new Text[2];
		boosters[0] = transform.Find("booster1").GetComponent<Text>();
		boosters[1] = transform.Find("booster4").GetComponent<Text>();

		InitButton ("hopause", FncPause);
		InitButton ("hobooster_1_btn", Booster1);
		InitButton ("hobooster_4_btn", Booster4);
		UpdateBoostersLabels();

		scene = GameObject.Find ("scene").GetComponent<PanelListener>();
		// Registering here lets the scene call SetTime, UpdateLabels and the booster methods on
		// this panel.
		scene.SetUI (this);

		Application.lowMemory += OnLowMemory;

	}

	void OnLowMemory() {
		DestroyUnusedWindows ();
	}

	void OnDestroy() {
		Application.lowMemory -= OnLowMemory;
	}

	public void Quit() {
		// Waits one second before the fail sound and the return to the map scene.
		StartCoroutine( waitThenCallback ( 1, () => {
			AudioManager.Sfx("fail");
			loader.ChangeScene ("map", "track1", string.Empty);
		}));
	}

	// call when we lost focus
	void OnApplicationPause( bool pauseStatus ) {
		// Only pauses when the app is being suspended, and leaves an already paused game as it is.
		if (pauseStatus && !Player.player.pause) {
			FncPauseNow ();
		}
	}

	public void FncPause() {
		// The options window is shown inside the callback of the first InitWindow, after the
		// difficulty window has been requested.
		InitWindow ("optionsPC", () => {
			InitWindow("difficulty", () => {

			});
			OptionsPC.wnd.Show();
		});
	}


	public void FncPauseNow() {
		FncPause ();
	}



	public void Booster1() {
		// During the tutorial this booster is locked until the cards_shop stage, except at the
		// card_looking_for_pair step.
		if (Player.player.tutorial < TutorialState.cards_shop && Player.player.tutorial != TutorialState.card_looking_for_pair) {
			return;
		}
		if (Player.player.GetItemCount ("900001") > 0) {
			// The item is removed and progress saved only when the scene accepts the hint;
			// CardsScene refuses while cards are on show or none are left, so nothing is spent
			// then.
			if (scene.Hint ()) {
				Player.player.AddAchievementProgress ("tools", 1); // achievement
				Player.player.AddAchievementProgress ("tool1", 1); // achievement
				AudioManager.Sfx ("found");
				Player.player.RemoveItem ("900001");
				// booster
				UpdateBoostersLabels ();
				Player.player.Save ();
			}
		} else {
			// With none held, the small shop opens on this item instead.
			InitWindow ("gui_shopsmall", () => {
				Shop.wnd.Show (this, false, 0, null, "900001");
			});
		}
	}

	public void Booster4() {
		if (Player.player.tutorial < TutorialState.cards_shop) {
			return;
		}
		if (Player.player.GetItemCount ("900004") > 0) {
			// CardsScene refuses once all cards are gone, so the item is kept.
			if (scene.Add1Minute ()) {
				Player.player.AddAchievementProgress ("tools", 1); // achievement
				Player.player.AddAchievementProgress ("tool4", 1); // achievement
				AudioManager.Sfx ("found");
				Player.player.RemoveItem ("900004");
				// booster
				UpdateBoostersLabels ();
				Player.player.Save ();
			}
		} else {
			InitWindow ("gui_shopsmall", () => {
				Shop.wnd.Show (this, false, 0, null, "900004");
			});
		}
	}

	public void SetTime(float time, bool blink = false) {
		if (timer != null) {
			// Minutes and seconds are truncated: 125.4 gives "02:05".
			timer.text = string.Format ("{0:D2}:{1:D2}", (int)(time / 60f), (int)time % 60);
			if (blink || time < 30) {
				// Under 30 seconds or when blink is set, (int)(time * 2) changes every half
				// second, so the colour alternates: at 29.3 it is 58, even, light red; at 29.7 it
				// is 59, white.
				if ((int)(time * 2) % 2 == 0) {
					timer.color = new Color (1f, 0.5f, 0.5f);
				} else {
					timer.color = Color.white;
				}
			} else {
				timer.color = Color.white;
			}
		}
	}

	public void UpdateBoostersLabels() {
		boosters [0].text = Player.player.GetItemCount ("900001").ToString ();
		boosters [1].text = Player.player.GetItemCount ("900004").ToString ();
	}

	/// <summary>
	/// Draws a random index from the undrawn front of a copied list and moves the last undrawn
	/// element into that slot, so each element appears once in random order and the source array is
	/// untouched. For {a,b,c}, drawing index 0 gives a, and c takes its place for the next draw
	/// from {c,b}.
	/// </summary>
	public static T[] Randomize<T>(T[] source)
	{
		List<T> lcCopy = new List<T>();
		List<T> lcSource = new List<T>(source);

		for (int i = lcSource.Count; i > 0; i--)
		{
			var rnd = UnityEngine.Random.Range(0, i);
			lcCopy.Add(lcSource[rnd]);
			lcSource[rnd] = lcSource[i - 1];
		}

		return lcCopy.ToArray();
	}

	public void UpdateLabels(string text, int count, int defaultCount) {
		// The bar fills by pairs removed: 2 left of 5 gives a width scale of 0.6.
		float progress = 1f - (float)count / defaultCount;
		hoprogress.transform.localScale = new Vector3 (progress, 1.0f, 1.0f);
		label.text = LocalizedString.Localize(text, false) + " " + count;
	}

	GameObject pointer;
	List<GameObject> sil;

	#region auxiliary methods
	/// <summary>
	/// Old Fader and FloatingObject components are destroyed and fresh ones added, so the pointer
	/// starts transparent, fades in and floats about pos with a swing of 2% of the screen height.
	/// </summary>
	void PointerStartFloat(Vector3 pos) {
		if (pointer == null) {
			return;
		}
		pointer.SetActive (true);
		CanvasGroup cg = pointer.GetComponent<CanvasGroup> ();
		if (cg != null) {
			cg.alpha = 0f;
		}
		Fader fader = pointer.GetComponent<Fader> ();
		if (fader != null) {
			Destroy (fader);
		}
		var flo = pointer.GetComponent<FloatingObject> ();
		if (flo != null) {
			Destroy (flo);
		}
		pointer.transform.position = pos;
		flo = pointer.AddComponent<FloatingObject> ();
		flo.SetDefaultPosition (pos);
		flo.SetVMovementSize (Camera.main.pixelHeight * 0.02f);
		if (cg == null) {
			cg = pointer.AddComponent<CanvasGroup> ();
			cg.alpha = 0f;
		}
		fader = pointer.AddComponent<Fader> ();
		fader.fadeIn = true;
	}

	#endregion

	void Update () {
		// The clock panel is visible only in time-limited mode.
		hotimer.SetActive( Player.player.mode == QuestMode.time_limited );

		// update boosters
		bool countsChanged = false;
		// Polls all four booster item ids although only the first and fourth have labels; any
		// change redraws both labels.
		for (int i = 0; i < 4; i++) {
			if (boosterCount [i] != Player.player.GetItemCount ("90000" + (i + 1))) {
				boosterCount [i] = Player.player.GetItemCount ("90000" + (i + 1));
				countsChanged = true;
			}
		}
		if (countsChanged) {
			UpdateBoostersLabels ();
		}
	}
}
