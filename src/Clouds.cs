using UnityEngine;

public class Clouds : MonoBehaviour {
	Vector3 pos;
	float t;
	float width;

	public static Clouds clouds;
	public float speed = 1f;
	// Use this for initialization
	void Start () {
		// We need to create similar object just to the left of the current.
		if (clouds == null) {
			clouds = this;
		} else {
			return;
		}
		width = GetComponent<SpriteRenderer>().bounds.size.x;
		pos = transform.position;
		t = 0;
		var copy = Instantiate (gameObject);
		// The copy sits one width to the left and moves with its parent, which covers the gap as
		// the original scrolls.
		copy.transform.position = pos + Vector3.left * width;
		copy.transform.SetParent (transform);
	}
	
	// Update is called once per frame
	void Update () {
		if (clouds != this) {
			return;
		}
		// A full width takes 50 seconds at speed 1, then snaps back. The copy one width away makes
		// the snap seamless.
		t += Time.deltaTime * 0.02f * speed;
		if (t >= 1f) {
			t = 0f;
		}
		if (Player.player.questSettings.anomaly == Anomaly.reverse_location) {
			transform.position = pos + Vector3.left * t * width;
		} else {
			transform.position = pos + Vector3.right * t * width;
		}
	}
}
