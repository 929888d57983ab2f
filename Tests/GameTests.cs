/*
 * Each test starts from a freshly built game scene, since Program.Game loads the level and drops
 * the previous test's objects. It then plays fixed times and checks what the scene's scripts did.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	public GameTests()
	{
		Program.Game();
	}

	[Fact]
	public void OneMinuteBannerZoomsHoldsThenRunsTheGame()
	{
		Transform banner = Find<OneMinute>().transform;
		// At 0.3 s the banner is mid-zoom; at 1.3 s it holds at 1.5 while the game still waits; by
		// 3.7 s it has zoomed to 50, gone, and the game runs.
		Engine.Play(0.3f);
		Assert.InRange(banner.localScale.x, 1.1f, 49f);
		Engine.Play(1f);
		Assert.Equal(new Vector3(1.5f, 1.5f), banner.localScale);
		Assert.Equal(GameManager.StateGame.WAIT, GameManager.instance.state);
		Engine.Play(2.4f);
		Assert.Equal(new Vector3(50f, 50f), banner.localScale);
		Assert.Empty(Object.FindObjectsOfType<OneMinute>());
		Assert.Equal(GameManager.StateGame.RUN, GameManager.instance.state);
	}

	// A mostly sideways bolt jitters in y, a mostly upright one in x; both ends stay pinned.
	[Theory]
	[InlineData("CreateLighting", "bolt", 4, 9f, 2f)]
	[InlineData("CreateLightingBlue", "blue bolt", 3, 2f, 9f)]
	public void LightningMakesPinnedJitteredBoltsThatFadeThenABreak(string button, string store, int bolts, float x, float y)
	{
		// The button gets two points: the bolt's start (0, 0) and its end (x, y).
		Program.Do($"{button} 0 0 {x} {y}");
		Dictionary<Lighting, int> framesSeen = new Dictionary<Lighting, int>();
		for (int frame = 0; frame < 20; frame++, Engine.Play(0.02f))
		{
			foreach (Lighting bolt in Object.FindObjectsOfType<Lighting>())
			{
				framesSeen[bolt] = framesSeen.GetValueOrDefault(bolt) + 1;
				Assert.Equal(store, bolt.gameObject.name);
				LineRenderer line = bolt.GetComponent<LineRenderer>();
				if (line.positionCount > 0)
				{
					Assert.Equal(new Color(1f, 1f, 1f, line.startColor.a), line.startColor);
				}
				for (int i = 0; i < line.positionCount; i++)
				{
					Vector3 point = line.GetPosition(i);
					// Ten points run from 0 to the long side, point i at i × long / 9, so with x 9
					// point 3 sits at x 3; the short axis may stray 0.5 from the straight line
					// except at both ends.
					float jitter = i % 9 == 0 ? 0f : 0.5f;
					Assert.Equal(i * (x > y ? x : y) / 9f, x > y ? point.x : point.y, 4);
					Assert.InRange(x > y ? point.y - i * y / 9f : point.x - i * x / 9f, -jitter, jitter);
				}
			}
		}
		Assert.Equal(bolts, framesSeen.Count);
		// Each bolt lives 4 to 7 frames, and the break is left at the bolt's end.
		Assert.All(framesSeen.Values, frames => Assert.InRange(frames, 4, 7));
		Assert.Equal(new Vector3(x, y), Find<SortParticle>().transform.position);
	}

	[Fact]
	public void CandyBelowTheLineGoesBackStillAndOthersAreLeftAlone()
	{
		Rigidbody2D[] candies = Object.FindObjectsOfType<Rigidbody2D>();
		Vector3 start = candies[0].transform.position;
		Engine.Play(1.6f);
		// At -6 per second the first candy is at y -9.6 after 1.6 s, still falling; 0.4 s later it
		// is back at its start and still.
		Assert.InRange(candies[0].transform.position.y, -10f, -9f);
		Assert.Equal(-6f, candies[0].velocity.y);
		Engine.Play(0.4f);
		Assert.Equal(start, candies[0].transform.position);
		Assert.Equal(new Vector2(0f, 0f), candies[0].velocity);
		Assert.Equal(-2f, candies[1].transform.position.y, 2);
		Assert.Equal(-1f, candies[1].velocity.y);
	}

	[Fact]
	public void FloatingScoreRisesThenFadesAndGoes()
	{
		ScoreEffect effect = Find<ScoreEffect>();
		Engine.Play(effect.timeMove + 0.1f);
		float top = effect.transform.position.y;
		Assert.Equal(effect.speed * effect.timeMove, top, 1);
		Engine.Play(effect.duration / 2f);
		Assert.Equal(top, effect.transform.position.y);
		Assert.InRange(Alpha(effect.gameObject), 0.2f, 0.8f);
		Engine.Play(effect.duration);
		Assert.Empty(Object.FindObjectsOfType<ScoreEffect>());
	}

	[Fact]
	public void BoltsAndTheBreakTakeTheirSortingLayer()
	{
		Program.Do("CreateLighting 0 0 9 2");
		Engine.Play(0.02f);
		Renderer bolt = Find<Lighting>().GetComponent<Renderer>();
		Assert.Equal("Lightning", bolt.sortingLayerName);
		Assert.Equal(5, bolt.sortingOrder);
		Engine.Play(0.2f);
		Renderer breakItem = Find<SortParticle>().GetComponent<Renderer>();
		Assert.Equal("Effects", breakItem.sortingLayerName);
		Assert.Equal(3, breakItem.sortingOrder);
	}
}
