/*
 * Shows the end-of-game score screen. Start copies the grid's score into an animated counter,
 * records a new best in PlayerPrefs when it beats the stored one, then scales this panel in.
 * Restart and BackMenuScene fade the screen before loading a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OverScene : MonoBehaviour {

	public Text scoreText;
	public Text bestText;
	public GameGrid gameGird;

	public GameObject faderScreen;

	private float score;
	private float bestScore;

	// Use this for initialization
	IEnumerator Start () {
		score = gameGird.GetComponent<GameGrid>().score;

		scoreText.GetComponent<TextManager>().Score = score;

		// Falls back to 0 when no best has been saved yet, so any positive first score becomes the
		// best.
		bestScore = PlayerPrefs.GetFloat("best_score");

		if(bestScore < score)
		{
			bestScore = score;
			PlayerPrefs.SetFloat("best_score",score);
		}

		bestText.GetComponent<TextManager>().Score = bestScore;

		// Grows from zero to 2.5 over 0.5 seconds, then settles back to 2 over 0.2 seconds.
		yield return StartCoroutine(this.transform.ScaleLerpType2(new Vector3(0f, 0f, 0f),new Vector3(2.5f, 2.5f, 2.5f), 0.5f));
		yield return StartCoroutine(this.transform.ScaleLerpType2(new Vector3(2.5f, 2.5f, 2.5f),new Vector3(2f, 2f, 2f), 0.2f));
	}

	public void Restart()
	{
		StartCoroutine("ReloadWithFader");
	}

	/// <summary>
	/// The scene loads only after the fade-in coroutine finishes, so the reload is hidden.
	/// </summary>
	IEnumerator ReloadWithFader()
	{
		faderScreen.SetActive (true);
		yield return StartCoroutine(faderScreen.FadeIn() );
		Application.LoadLevel(Application.loadedLevelName);
	}


	public void BackMenuScene()
	{
		StartCoroutine("BackMenuScreenWithFader");
	}

	IEnumerator BackMenuScreenWithFader()
	{
		faderScreen.SetActive (true);

		yield return StartCoroutine(faderScreen.FadeIn() );

		Application.LoadLevel("MenuScene");
	}
}
