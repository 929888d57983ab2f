using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share one engine and one console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(output);
	}

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectsOfType<T>()[0];
	}

	protected static float Alpha(GameObject gameObject)
	{
		return gameObject.GetComponent<Renderer>().material.color.a;
	}

	// Called just after a button: the fader shows and fades to opaque before the level loads.
	protected void AssertFadesInThenLoads(GameObject fader, string level)
	{
		output.GetStringBuilder().Clear();
		Engine.Play(0.2f);
		Assert.True(fader.activeSelf);
		Assert.InRange(Alpha(fader), 0.1f, 0.9f);
		Assert.Equal("", output.ToString());
		Engine.Play(1f);
		Assert.Equal(1f, Alpha(fader));
		Assert.Equal("LoadLevel " + level + "\n", output.ToString());
	}
}
