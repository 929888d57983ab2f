/*
 * Runs the main menu: on load it shows a banner ad and plays the fader's FadeOut, and StartGame
 * hides the ad and plays FadeIn before loading GameScene. Other handlers open store pages, share,
 * or quit.
 */
using System.Collections;
using UnityEngine;

public class MenuScene : MonoBehaviour
{
	public GameObject faderScreen;

	private AdsManager ads;

	private IEnumerator Start()
	{
		ads = AdsManager.instance;
		ads.RequestBanner();
		ads.bannerView.Show();
		// The fader is switched off only after FadeOut finishes, and StartGame switches it back on
		// before FadeIn.
		yield return StartCoroutine(faderScreen.FadeOut());
		faderScreen.SetActive(false);
	}

	public void StartGame()
	{
		ads.bannerView.Hide();
		faderScreen.SetActive(true);
		StartCoroutine("StartGameWithFader");
	}

	private IEnumerator StartGameWithFader()
	{
		yield return StartCoroutine(faderScreen.FadeIn());
		Application.LoadLevel("GameScene");
	}

	public void RateGame()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.candylove");
	}

	public void OpenAllGame()
	{
		Application.OpenURL("https://play.google.com/store/search?q=pub:Example Games");
	}

	public void Share()
	{
		ShareAndroid("https://play.google.com/store/apps/details?id=com.examplegames.candylove");
	}

	public void ShareAndroid(string text)
	{
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// Builds a plain-text ACTION_SEND intent with a fixed subject and the given text, then
		// starts it from Unity's current activity, so it needs the Android Java bridge.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), text);
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}

	public void ExitGame()
	{
		Application.Quit();
	}
}
