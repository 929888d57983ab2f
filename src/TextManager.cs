/*
 * Shows a score on a UI Text, counting up from zero to the new value over half a second each time
 * Score is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextManager : MonoBehaviour {

	public Text text;

	float score;

	public float Score
	{
		get
		{
			return score;
		}
		set
		{
			score = value;
			// Each set starts another count-up from zero, even if an earlier one is still running.
			StartCoroutine("UpdateTextUI");
		}
	}

	// Use this for initialization
	void Start () 
	{
		text = GetComponent<Text>();
	}

	IEnumerator UpdateTextUI()
	{
		float t = 0;
		float duration = 0.5f;

		while(t <= 1f)
		{
			t += Time.deltaTime / duration;

			float currentScore = Mathf.Lerp(0,score, t);

			// Clamps the overshoot on the final frame, where t can pass 1.
			if(currentScore >= score) currentScore = score;

			string valueText = string.Format("{0:00}", currentScore);

			text.text = valueText;
		
			yield return null;
		}
	}
}
