/*
 * Tracks the mouse's world-space movement every frame and moves this object by that amount while
 * it is being dragged.
 */
using UnityEngine;

namespace Spine.Unity.Examples {
	public class DraggableTransform : MonoBehaviour {

		Vector2 mousePreviousWorld, mouseDeltaWorld;
		Camera mainCamera;

		void Start () {
			mainCamera = Camera.main;
		}

		void Update () {
			var mousePos = (Vector2)Input.mousePosition;
			// A depth of minus the camera's z puts the point on the z = 0 plane when the camera
			// looks along +z.
			Vector2 mouseWorld = mainCamera.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, -mainCamera.transform.position.z));
			mouseDeltaWorld = mouseWorld - mousePreviousWorld;
			mousePreviousWorld = mouseWorld;
		}

		void OnMouseDrag () {
			transform.Translate(mouseDeltaWorld);
		}
	}
}
