// Stand-in for the Unity engine, not the engine: the application, saved preferences and the bridge
// to Android's classes. What a device would do is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name)
		{
			Engine.objects.ForEach(o => o.destroyed = true);
			loadedLevelName = name;
			Console.WriteLine("LoadLevel " + name);
		}

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit() => Console.WriteLine("Quit");
	}

	// A file a key in the working folder, so that a value lasts from one run to the next.
	public static class PlayerPrefs
	{
		public static float GetFloat(string key) => File.Exists("PlayerPrefs." + key) ? float.Parse(File.ReadAllText("PlayerPrefs." + key), CultureInfo.InvariantCulture) : 0f;

		public static void SetFloat(string key, float value) => File.WriteAllText("PlayerPrefs." + key, value.ToString(CultureInfo.InvariantCulture));
	}

	// Keeps its class name and the calls made on it; a call that answers an object answers this one.
	public class AndroidJavaObject
	{
		protected string className;
		private List<string> calls = new List<string>();

		public AndroidJavaObject(string className) => this.className = className;

		public void Call(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			if (methodName == "startActivity")
				Console.WriteLine("startActivity " + args[0]);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)this;
		}

		public override string ToString() => className + " " + string.Join(" ", calls);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T GetStatic<T>(string fieldName) => (T)(typeof(T) == typeof(string) ? className + "." + fieldName : (object)new AndroidJavaObject(className + "." + fieldName));
	}
}
