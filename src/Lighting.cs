/*
 * Draws one jagged bolt as a LineRenderer line from beginPos to endPos, then fades and destroys
 * it.
 */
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
		lineRenderer = gameObject.GetComponent<LineRenderer>();
		lineRenderer.SetVertexCount(noSegments);
		float x = endPos.x - beginPos.x;
		float y = endPos.y - beginPos.y;
		// Interior points are evenly spaced; with x = 4 each step adds 4/9 ≈ 0.44. Jitter is
		// applied along the axis across the longer span.
		for (int i = 1; i < noSegments - 1; i++)
		{
			float offsetX = i * (x / (noSegments - 1));
			float offsetY = i * (y / (noSegments - 1));
			if (Mathf.Abs(x) > Mathf.Abs(y))
			{
				lineRenderer.SetPosition(i, new Vector3(beginPos.x + offsetX, beginPos.y + offsetY + Random.Range(-range, range)));
			}
			else
			{
				lineRenderer.SetPosition(i, new Vector3(beginPos.x + offsetX + Random.Range(-range, range), beginPos.y + offsetY));
			}
		}
		lineRenderer.SetPosition(0, beginPos);
		lineRenderer.SetPosition(noSegments - 1, endPos);
	}

	private void Update()
	{
		// Alpha drops 10 per second, so a bolt lasts about 0.1 s.
		color.a -= 10f * Time.deltaTime;
		lineRenderer.SetColors(color, color);
		if (color.a < 0f)
		{
			Object.Destroy(gameObject);
		}
	}
}
