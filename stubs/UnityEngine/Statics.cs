// A stand-in for the Unity engine: its static services. The device's parts (the store, the activity indicator)
// only record what they were asked, for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;

		/// <summary>
		/// The new size applies at once, where Unity applies it when the current frame ends.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and are lost when the process ends, unlike Unity, which saves
		/// them on the device.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Application
	{
		public static int loadedLevel => Host.loaded;
		public static string loadedLevelName => Host.levels[Host.loaded].name;

		public static void LoadLevel(int index) => Host.Load(index);
		public static void LoadLevel(string name) => Host.Load(Host.levels.FindIndex(level => level.name == name));
		public static void OpenURL(string url) => Host.Opened.Add(url);
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() => Host.IndicatorStarted = true;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static bool Button(Rect position, string text, GUIStyle style) => Host.Take(position);
		public static void Label(Rect position, string text) => Host.Drawn.Add(text);
		public static void Label(Rect position, string text, GUIStyle style) => Host.Drawn.Add(text);
		public static void DrawTexture(Rect position, Texture image) => Host.Drawn.Add(image.name);
	}
}
