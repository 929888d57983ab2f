// The program's start: it does the engine's part for one scene at a time. It builds the scene's
// objects as the scene would, plays frames and calls the buttons typed on standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		// Any first argument other than "menu" or "over" builds the game scene; "over" also needs
		// a score as the second argument.
		switch (args[0])
		{
			case "menu": Menu(); break;
			case "over": Over(float.Parse(args[1])); break;
			default: Game(); break;
		}
		// Two seconds is 100 frames of the engine's 0.02-second step, played before any input is
		// read.
		Engine.Play(2f);
		// The first line is empty, which Do ignores, so the first print shows the scene after
		// those two seconds; the loop ends when input returns null.
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			Do(line);
			Print();
		}
	}

	public static void Menu()
	{
		// The level is loaded first because loading marks every existing object destroyed, which
		// would also drop objects built before it.
		Application.LoadLevel("MenuScene");
		// Fields set right after AddComponent are in place before Start, which runs at the first
		// played frame.
		new GameObject("ads").AddComponent<AdsManager>().bannerId = "menu-banner";
		new GameObject("menu").AddComponent<MenuScene>().faderScreen = Sprite("fader", 1f);
	}

	public static void Over(float score)
	{
		Application.LoadLevel("GameScene");
		OverScene over = Sprite("panel", 1f).AddComponent<OverScene>();
		over.gameGird = new GameObject("grid").AddComponent<GameGrid>();
		over.gameGird.score = score;
		over.scoreText = Label("score");
		over.bestText = Label("best");
		// The fader starts clear and inactive, so it is neither printed nor run until a button
		// shows it.
		over.faderScreen = Sprite("fader", 0f);
		over.faderScreen.SetActive(false);
	}

	public static void Game()
	{
		Application.LoadLevel("GameScene");
		new GameObject("game").AddComponent<GameManager>();
		Sprite("one minute", 1f).AddComponent<OneMinute>();
		LightCreator creator = new GameObject("lights").AddComponent<LightCreator>();
		creator.lightingStore = Bolt("bolt");
		creator.lightingBlueStore = Bolt("blue bolt");
		creator.numberLighting = 3;
		creator.numberLightingBlue = 2;
		creator.breakItem = new GameObject("break");
		creator.breakItem.AddComponent<ParticleSystem>();
		creator.breakItem.AddComponent<Renderer>();
		SortParticle sort = creator.breakItem.AddComponent<SortParticle>();
		sort.sortingLayerName = "Effects";
		sort.orderLayer = 3;
		creator.breakItem.SetActive(false);
		// The first candy falls 6 per second, reaching y -9.6 after 1.6 seconds; the second is
		// only at -2 after 2 seconds.
		Candy(-1f, -6f);
		Candy(1f, -1f);
		ScoreEffect effect = Sprite("score", 1f).AddComponent<ScoreEffect>();
		effect.speed = 1f;
		effect.timeMove = 1.5f;
		effect.duration = 1f;
	}

	private static GameObject Sprite(string name, float alpha)
	{
		GameObject sprite = new GameObject(name);
		sprite.AddComponent<Renderer>().material.color = new Color(0f, 0f, 0f, alpha);
		return sprite;
	}

	private static Text Label(string name)
	{
		GameObject label = new GameObject(name);
		Text text = label.AddComponent<Text>();
		label.AddComponent<TextManager>().text = text;
		return text;
	}

	private static Lighting Bolt(string name)
	{
		GameObject bolt = new GameObject(name);
		bolt.AddComponent<LineRenderer>();
		SortLineRenderer sort = bolt.AddComponent<SortLineRenderer>();
		sort.sortingLayerName = "Lightning";
		sort.orderLayer = 5;
		bolt.SetActive(false);
		// The Lighting component is returned so the creator's fields hold it, and copying it
		// yields the copy's own Lighting.
		return bolt.AddComponent<Lighting>();
	}

	private static void Candy(float x, float fallSpeed)
	{
		GameObject candy = Sprite("candy", 1f);
		candy.transform.position = new Vector3(x, 0f);
		candy.AddComponent<ResetCandy>();
		candy.AddComponent<Rigidbody2D>().velocity = new Vector2(0f, fallSpeed);
	}

	// Plays seconds, or calls a public method of a script with its points and starts the routine it answers.
	public static void Do(string line)
	{
		// Empty words are dropped, so repeated spaces are harmless and a blank line does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		// A leading number plays that many seconds; for example "0.5" plays 25 frames.
		if (float.TryParse(words[0], out float seconds))
		{
			Engine.Play(seconds);
			return;
		}
		Queue<float> numbers = new Queue<float>(words.Skip(1).Select(float.Parse));
		foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
		{
			// The first active script whose own class declares a public instance method of that
			// name wins; inherited methods are not searched.
			MethodInfo method = script.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (method != null)
			{
				// Each parameter takes the next two numbers as a Vector3, so "CreateLighting 0 0 9
				// 2" passes (0, 0, 0) and (9, 2, 0); spare numbers are ignored and too few make
				// Dequeue throw.
				object[] arguments = method.GetParameters().Select(p => (object)new Vector3(numbers.Dequeue(), numbers.Dequeue())).ToArray();
				// A method that returns an IEnumerator is started as a routine on the script that
				// declares it.
				if (method.Invoke(script, arguments) is IEnumerator routine)
				{
					script.StartCoroutine(routine);
				}
				return;
			}
		}
		Console.WriteLine("no button " + words[0]);
	}

	// One line for each active object that a player would see.
	private static void Print()
	{
		foreach (GameObject shown in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			// A LineRenderer is also a Renderer, so a bolt prints both its points and its alpha
			// and layer.
			string seen = (shown.GetComponent<LineRenderer>() is LineRenderer line ? $" points {string.Join(" ", Enumerable.Range(0, line.positionCount).Select(line.GetPosition))} colour {line.startColor}" : "")
				+ (shown.GetComponent<Renderer>() is Renderer renderer ? $" alpha {renderer.material.color.a:0.##} layer {renderer.sortingLayerName} {renderer.sortingOrder}" : "")
				+ (shown.GetComponent<Rigidbody2D>() is Rigidbody2D body ? $" velocity {body.velocity}" : "")
				+ (shown.GetComponent<Text>() is Text text ? $" text {text.text}" : "")
				+ (shown.GetComponent<GameManager>() is GameManager game ? $" state {game.state}" : "");
			if (seen != "")
			{
				Console.WriteLine($"{shown.name} at {shown.transform.position} scale {shown.transform.localScale}{seen}");
			}
		}
		Console.WriteLine("--");
	}
}
