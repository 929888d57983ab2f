/*
 * Returns the object to its starting position with zero velocity once it falls below y = -10.
 */
using UnityEngine;

public class ResetCandy : MonoBehaviour
{
	private Vector3 beginPos;

	private void Start()
	{
		beginPos = gameObject.transform.position;
	}

	private void Update()
	{
		if (gameObject.transform.position.y < -10f)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
			gameObject.transform.position = beginPos;
		}
	}
}
