// Stand-in for the Unity engine: Time, PlayerPrefs, Application, Input, Screen, GUI, Resources,
// Debug, the attributes and enums the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)World.now; } }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get { return World.sceneNames.IndexOf(loadedLevelName); } }
		public static SystemLanguage systemLanguage { get { return Host.Language; } }
		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string name) { World.levelToLoad = name; }
		public static void LoadLevel(int index) { World.levelToLoad = World.sceneNames[index]; }
		public static void OpenURL(string url) { Host.OpenedURL = url; }
		public static void Quit() { Host.QuitCalled = true; }
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetButton(string buttonName) { bool v; return buttons.TryGetValue(buttonName, out v) && v; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed numbers that any code may overwrite; Unity's Screen.width and height are read-only
		/// and give the real window size.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static void DrawTexture(Rect position, Texture image) { Host.Drawn.Add((position, image, color)); }
	}

	public static class Resources
	{
		/// <summary>The repo has no art: a blank placeholder of that type, named path.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(GameObject))
			{
				var asset = new GameObject(path);
				World.objects.Remove(asset);
				return asset;
			}
			var o = (Object)Activator.CreateInstance(systemTypeInstance);
			o.name = path;
			return o;
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); Host.Errors.Add(message.ToString()); }
		public static void LogException(Exception exception) { LogError(exception); }
	}

	public abstract class PropertyAttribute : Attribute { }

	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;
		public HeaderAttribute(string header) { this.header = header; }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum KeyCode { None = 0, Escape = 27 }
	public enum SystemLanguage { English = 10, Portuguese = 28, Spanish = 34, Unknown = 42 }
}
