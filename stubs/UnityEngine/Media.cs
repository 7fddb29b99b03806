// Stand-in for the Unity engine: assets and the built-in components the scripts drive. What was
// played, is playing or is shown is readable.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		[NonSerialized] public bool isPlaying;
		[NonSerialized] public List<AudioClip> played = new List<AudioClip>();
		/// <summary>
		/// Once set, isPlaying stays true until Stop is called; in Unity it goes false by itself
		/// when playback ends.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { played.Add(clip); isPlaying = true; }
		public void Play() { PlayOneShot(clip); }
		public void Stop() { isPlaying = false; }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		[NonSerialized] public List<string> played = new List<string>();
		[NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState(); return s; }
		}
		public bool Play() { return Play(clip != null ? clip.name : ""); }
		/// <summary>
		/// Always records the name and returns true; Unity's Play returns false when no clip of
		/// that name can be played.
		/// </summary>
		public bool Play(string animation) { played.Add(animation); return true; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public Vector4 GetVector(string propertyName) { Vector4 v; vectors.TryGetValue(propertyName, out v); return v; }
		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}

namespace UnityEngine.Cloud.Analytics
{
	/// <summary>Stand-in for Unity Analytics: keeps the id it was started with.</summary>
	public static class UnityAnalytics
	{
		public static string projectId;
		static UnityAnalytics() { Host.Resetting += () => projectId = null; }
		public static void StartSDK(string appId) { projectId = appId; }
	}
}
