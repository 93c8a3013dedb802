using UnityEngine;

public class ClickToHide : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any click or tap, wherever it lands, hides this object.
		if (Input.GetMouseButtonDown (0)) {
			gameObject.SetActive (false);
		}
	}
}
