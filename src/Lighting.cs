using UnityEngine;

public class Lighting : MonoBehaviour
{
	public Vector3 beginPos { get; set; }

	public Vector3 endPos { get; set; }

	private LineRenderer lineRenderer;

	private int noSegments = 10;

	private float range = 0.5f;

	private Color color = Color.white;

	private void Start()
	{
		lineRenderer = base.gameObject.GetComponent<LineRenderer>();
		lineRenderer.SetVertexCount(noSegments);
		float x = endPos.x - beginPos.x;
		float y = endPos.y - beginPos.y;
		// Only inner points get jitter; both ends are pinned after the loop so the bolt always
		// joins its two points.
		for (int num = 1; num < noSegments - 1; num++)
		{
			// With 10 segments the step is a ninth of the span, e.g. x = 9 gives points 1, 2 ... 8
			// apart.
			float x2 = (float)num * (x / (float)(noSegments - 1));
			float y2 = (float)num * (y / (float)(noSegments - 1));
			// Jitter goes across the main direction: vertical for mostly horizontal bolts,
			// horizontal otherwise.
			if (Mathf.Abs(x) > Mathf.Abs(y))
			{
				lineRenderer.SetPosition(num, new Vector3(beginPos.x + x2, beginPos.y + y2 + UnityEngine.Random.Range(0f - range, range)));
			}
			else
			{
				lineRenderer.SetPosition(num, new Vector3(beginPos.x + x2 + UnityEngine.Random.Range(0f - range, range), beginPos.y + y2));
			}
		}
		lineRenderer.SetPosition(0, beginPos);
		lineRenderer.SetPosition(noSegments - 1, endPos);
	}

	private void Update()
	{
		// Alpha drops 10 per second, so a bolt starting at alpha 1 lasts about 0.1 s before it is
		// destroyed.
		color.a -= 10f * Time.deltaTime;
		lineRenderer.SetColors(color, color);
		if (color.a < 0f)
		{
			Object.Destroy(base.gameObject);
		}
	}
}
