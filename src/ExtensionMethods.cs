/*
 * Routines that fade a renderer's alpha or scale a transform, stepping t from 0 towards 1 by frame
 * time and ending exactly at the target. Fade reads the colour when called, not when first
 * stepped, so the fade starts from the alpha at that moment.
 */
using System;
using System.Collections;
using UnityEngine;

public static class ExtensionMethods
{
	private const float fadeTime = 0.5f;

	public static IEnumerator FadeIn(this GameObject gameObject)
	{
		return gameObject.Fade(1f);
	}

	public static IEnumerator FadeOut(this GameObject gameObject)
	{
		return gameObject.Fade(0f);
	}

	private static IEnumerator Fade(this GameObject gameObject, float alpha)
	{
		Material material = gameObject.GetComponent<Renderer>().material;
		Color beginColor = material.color;
		Color endColor = new Color(beginColor.r, beginColor.g, beginColor.b, alpha);
		return Lerp(fadeTime, t => material.color = Color.Lerp(beginColor, endColor, t));
	}

	public static IEnumerator ScaleLerpType2(this Transform transform, Vector3 from, Vector3 to, float time)
	{
		return Lerp(time, t => transform.localScale = Vector3.Lerp(from, to, t));
	}

	// Applies t from 0 towards 1 over time seconds of game time, one step a frame, and ends at 1.
	private static IEnumerator Lerp(float time, Action<float> apply)
	{
		// With 0.5 s and 0.02 s frames t grows 0.04 a frame, about 25 steps before the final 1.
		for (float t = 0f; t < 1f; t += Time.deltaTime / time)
		{
			apply(t);
			yield return null;
		}
		apply(1f);
	}
}
