/*
 * Puts the LineRenderer on this object into the chosen sorting layer and order when it starts.
 */
using UnityEngine;

public class SortLineRenderer : MonoBehaviour {

	public string sortingLayerName;
	public int orderLayer;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<LineRenderer>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		gameObject.GetComponent<LineRenderer>().GetComponent<Renderer>().sortingOrder = orderLayer;

	}
}
