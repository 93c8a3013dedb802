/*
 * On its first Update, sizes a UI Text to fit its content. If the text fits inside its
 * grandparent's box, the text is centred and vertical scrolling there is turned off. Otherwise,
 * after three seconds it scrolls by the overflow and then back. Any left mouse press sets
 * disableScroll, which stops the automatic movement from then on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoTextFitter : MonoBehaviour {
	bool updated = false;
	bool disableScroll = false;
	void Start () {
		
	}
	
	IEnumerator MoveText(float d, float dir) {
		float t = 0;
		while (t < d)
		{
			// Both t and the offset grow by deltaTime times d, so the loop lasts about one second
			// and moves about d in total. For example, d = 200 moves roughly 200 units.
			t += Time.deltaTime*d;
			Vector3 pos = transform.localPosition;
			pos+=Vector3.up*Time.deltaTime*dir*d;
			if (!disableScroll)
			transform.localPosition = pos;
			yield return new WaitForFixedUpdate();
		}
	}
	void MoveDownAndUp(float s) {
		StartCoroutine(MoveText(s, 1));
		// The return move starts 1.5 seconds after the first, once the roughly one-second outward
		// move has finished.
		StartCoroutine(waitThenCallback(1.5f, ()=>{
			StartCoroutine(MoveText(s, -1));
		}));
	}

	private IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback) {
	    yield return new WaitForSeconds (time);
	     callback();
	  }

	void Update () {
		if (Input.GetMouseButton(0))
		{
			disableScroll = true;
		}
		if (!updated)
		{
			Text textBox = GetComponent<Text>();
			textBox.alignment = TextAnchor.UpperCenter;

			// The blank lines above and below add padding to the measured height. The updated flag
			// keeps them from being added twice.
			textBox.text = "\n"+textBox.text+"\n";
			Vector2 size = textBox.GetComponent<RectTransform>().sizeDelta;
			TextGenerationSettings genSettings = textBox.GetGenerationSettings(size);
			// The preferred height is in screen pixels and is rescaled to a 480-pixel-high
			// reference. For example, 960 pixels of text on a 960-pixel screen gives 480.
			size.y = textBox.cachedTextGeneratorForLayout.GetPreferredHeight(textBox.text, genSettings) * 480f / UnityEngine.Camera.main.pixelHeight;
			textBox.rectTransform.sizeDelta = size;

			transform.localPosition+=Vector3.down*1000;
			Transform parent = transform.parent.parent;
			if (parent!=null) {
				Vector2 maxSize = parent.GetComponent<RectTransform>().sizeDelta;
				if (maxSize.y > size.y) {
					parent.GetComponent<ScrollRect>().vertical = false;
					Vector3 temp = transform.localPosition;
					temp.y = -size.y/2;
					transform.localPosition = temp;
				} else {
					StartCoroutine(waitThenCallback(3, ()=>{
						MoveDownAndUp(size.y-maxSize.y);
					}));
				}
			}
			updated = true;


		}
	}
}
