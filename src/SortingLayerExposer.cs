/*
 * Applies the inspector-set sorting layer name and order to this object's MeshRenderer on Awake.
 */
using UnityEngine;

public class SortingLayerExposer : MonoBehaviour {
	public int SortingOrder;
	public string SortingLayerName = "Default";

	void Awake() {
		GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName;
		GetComponent<MeshRenderer>().sortingOrder = SortingOrder;
	}
}
