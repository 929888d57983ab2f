/*
 * Shrinks the object from scale 50 to 1, pops it to 1.5, holds 2 seconds, grows it back to 50,
 * then hides it and sets the game to RUN.
 */
using System.Collections;
using UnityEngine;

public class OneMinute : MonoBehaviour
{
	private IEnumerator Start()
	{
		yield return StartCoroutine(gameObject.transform.ScaleLerpType2(new Vector3(50f, 50f), new Vector3(1f, 1f), 0.5f));
		yield return StartCoroutine(gameObject.transform.ScaleLerpType2(new Vector3(1f, 1f), new Vector3(1.5f, 1.5f), 0.2f));
		yield return new WaitForSeconds(2f);
		yield return StartCoroutine(gameObject.transform.ScaleLerpType2(new Vector3(1.5f, 1.5f), new Vector3(50f, 50f), 0.5f));
		gameObject.SetActive(false);
		GameManager.instance.SetState(GameManager.StateGame.RUN);
	}
}
