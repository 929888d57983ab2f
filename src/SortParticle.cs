/*
 * Puts the ParticleSystem on this object into the chosen sorting layer and order when it starts.
 */
using UnityEngine;

public class SortParticle : MonoBehaviour {

	public string sortingLayerName;
	public int orderLayer;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = orderLayer;

	}
}
