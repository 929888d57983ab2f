using UnityEngine;

public class ResetCandy : MonoBehaviour
{
	private Vector3 beginPos;

	private void Start()
	{
		beginPos = base.gameObject.transform.position;
	}

	private void Update()
	{
		// Below y = -10 the candy is treated as lost; velocity is zeroed first so it does not keep
		// falling after the move.
		if (base.gameObject.transform.position.y < -10f)
		{
			base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
			base.gameObject.transform.position = beginPos;
		}
	}
}
