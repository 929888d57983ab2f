/*
 * Makes a score popup drift upward for timeMove seconds, then fade its material to transparent
 * over duration seconds and destroy itself.
 */
using UnityEngine;
using System.Collections;

public class ScoreEffect : MonoBehaviour {

	public float duration;
	public float timeMove;

	private float time;

	public float speed;

	private bool fading;

	// Use this for initialization
	void Start () {
		time = 0;
	}
	
	// Update is called once per frame
	void Update () {

		time += Time.deltaTime;
		if(time < timeMove)
		{
		Vector3 temp = transform.position;
			temp.y += speed * Time.deltaTime;
			transform.position = temp;
		}
		else if( !fading )
		{
			fading = true;
			StartCoroutine(Fader(duration));
		}
	}

	IEnumerator Fader(float duration)
	{
		float t = 0;
		var beginColor = GetComponent<Renderer>().material.color;
		var endColor = new Color (beginColor.r, beginColor.g, beginColor.b, 0);

		while(t <= 1f)
		{
			GetComponent<Renderer>().material.color = Color.Lerp (beginColor, endColor, t);
			// Scaling by duration makes t reach 1 after about duration seconds; with duration 0.5
			// at 60 fps that is about 30 frames.
			t += Time.deltaTime / duration;
			yield return null;
		}

		// Sets full transparency in case the last lerp step stopped short of t = 1.
		GetComponent<Renderer>().material.color = endColor;
		Destroy(gameObject);
		yield break;
	}
}
