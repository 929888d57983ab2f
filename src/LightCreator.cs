/*
 * Spawns lightning bolts one per frame between two points, then places a breakItem at the end
 * point; both coroutines share the number counter.
 */
using System.Collections;
using UnityEngine;

public class LightCreator : MonoBehaviour
{
	public Lighting lightingStore;

	public Lighting lightingBlueStore;

	public GameObject breakItem;

	public int numberLighting;

	public int numberLightingBlue;

	private int number;

	public IEnumerator CreateLighting(Vector3 beginPos, Vector3 endPos)
	{
		// Runs numberLighting + 1 times: with 3, bolts spawn at counts 0 through 3, four in all.
		while (number <= numberLighting)
		{
			number++;
			Lighting lighting = Object.Instantiate(lightingStore, transform.position, Quaternion.identity);
			lighting.beginPos = beginPos;
			lighting.endPos = endPos;
			yield return null;
		}
		// Reset so the next burst starts over.
		number = 0;
		Object.Instantiate(breakItem, endPos, Quaternion.identity);
	}

	public IEnumerator CreateLightingBlue(Vector3 beginPos, Vector3 endPos)
	{
		while (number <= numberLightingBlue)
		{
			number++;
			Lighting lighting = Object.Instantiate(lightingBlueStore, transform.position, Quaternion.identity);
			lighting.beginPos = beginPos;
			lighting.endPos = endPos;
			yield return null;
		}
		number = 0;
		Object.Instantiate(breakItem, endPos, Quaternion.identity);
	}
}
