/*
 * Moves this object each frame toward the target plus offset, clamped per axis into the box from
 * min to max.
 */
using UnityEngine;

namespace Spine.Unity.Examples {
	public class ConstrainedCamera : MonoBehaviour {
		public Transform target;
		public Vector3 offset;
		public Vector3 min;
		public Vector3 max;
		public float smoothing = 5;

		void LateUpdate () {
			Vector3 destination = target.position + offset;

			destination.x = Mathf.Clamp(destination.x, min.x, max.x);
			destination.y = Mathf.Clamp(destination.y, min.y, max.y);
			destination.z = Mathf.Clamp(destination.z, min.z, max.z);
			// Lerp covers smoothing times deltaTime of the remaining gap each frame; at 5 and 60
			// fps that is about 8%.
			transform.position = Vector3.Lerp(transform.position, destination, smoothing * Time.deltaTime);
		}
	}
}
