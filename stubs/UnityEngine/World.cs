// Stand-in for the Unity engine: the scene, its frame loop and the host side (Host) that runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What plays Unity's part: runs frames, builds scenes, resets the world between runs.</summary>
	public static class Host
	{
		public const float FrameTime = 0.02f;
		public static SystemLanguage Language = SystemLanguage.English;
		public static string OpenedURL;
		public static bool QuitCalled;
		/// <summary>Errors and exceptions as Unity's console would print them.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<(Rect rect, Texture texture, Color color)> Drawn = new List<(Rect, Texture, Color)>();
		public static GameObject[] Objects { get { return World.objects.ToArray(); } }
		/// <summary>Raised by Reset, for the other stand-ins to clear their state.</summary>
		public static event Action Resetting;

		public static void Scene(string name, Action build)
		{
			World.scenes[name] = build;
			if (!World.sceneNames.Contains(name)) World.sceneNames.Add(name);
		}

		/// <summary>Advances this much real time, one frame every FrameTime.</summary>
		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds / FrameTime)); i > 0; i--) World.Step(FrameTime);
		}

		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void SetButton(string name, bool down) { Input.buttons[name] = down; }
		/// <summary>The key is seen released during the next frame.</summary>
		public static void KeyUp(KeyCode key) { Input.keysUp.Add(key); }

		public static void Reset()
		{
			foreach (GameObject go in World.objects.ToArray()) World.Kill(go);
			World.destroyQueue.Clear(); World.scenes.Clear(); World.sceneNames.Clear();
			World.now = World.fixedNow = 0; World.frame = 0; World.levelToLoad = null;
			Time.timeScale = 1; Time.deltaTime = 0;
			Application.loadedLevelName = "";
			PlayerPrefs.DeleteAll();
			Input.axes.Clear(); Input.buttons.Clear(); Input.keysUp.Clear();
			Random.rng = new System.Random(1);
			Language = SystemLanguage.English; OpenedURL = null; QuitCalled = false;
			Errors.Clear(); Drawn.Clear();
			GUI.color = Color.white; GUI.depth = 0;
			if (Resetting != null) Resetting();
		}
	}

	static class World
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<string> sceneNames = new List<string>();
		internal static double now, fixedNow;
		internal static int frame;
		internal static string levelToLoad;
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		const double Eps = 1e-6;

		internal static MethodInfo Method(Type type, string name)
		{
			var key = new KeyValuePair<Type, string>(type, name);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			return methods[key] = found;
		}

		/// <summary>Calls the named method as Unity calls a message; false when there is none.</summary>
		internal static bool Call(Component c, string name, object value)
		{
			var mb = c as MonoBehaviour;
			MethodInfo m = mb == null ? null : Method(c.GetType(), name);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
				if (r is IEnumerator) mb.StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return true;
		}

		internal static void Awaken(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && go.activeInHierarchy) Awaken((MonoBehaviour)c);
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.activeInHierarchy) Awaken(t.gameObject);
		}

		internal static void Awaken(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake", null);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return co;
			}
			coroutines.Add(co);
			Resume(co);
			return co;
		}

		static void Resume(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e) { Debug.LogException(e); co.done = true; return; }
			// Only WaitForSeconds delays a resume in this stub, and any other yielded value, a
			// nested coroutine included, resumes on the next frame. Unity instead waits for a
			// yielded Coroutine to finish.
			var wait = co.routine.Current as WaitForSeconds;
			co.at = now + (wait != null ? wait.seconds : 0);
			co.frame = frame + 1;
		}

		/// <summary>Stops what belongs to destroyed objects, and the coroutines of inactive ones.</summary>
		internal static void Prune()
		{
			behaviours.RemoveAll(b => b.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			foreach (Coroutine co in coroutines)
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
		}

		internal static void Kill(Object o)
		{
			if (o == null) return;
			var go = o as GameObject;
			if (go != null)
			{
				foreach (Transform t in go.transform.children.ToArray()) Kill(t.gameObject);
				go.transform.parent = null;
				foreach (Component c in go.components) Destroyed(c);
				go.destroyed = true;
				objects.Remove(go);
			}
			else
			{
				Destroyed((Component)o);
				((Component)o).gameObject.components.Remove((Component)o);
			}
			Prune();
		}

		/// <summary>Marks a component destroyed, after OnDestroy for a script that has awoken.</summary>
		static void Destroyed(Component c)
		{
			var mb = c as MonoBehaviour;
			if (mb != null && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy", null);
			c.destroyed = true;
		}

		static void CallAll(string name)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Call(mb, name, null);
		}

		static void RunStarts()
		{
			for (bool any = true; any; )
			{
				any = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (!mb.started && mb.awoken && !mb.destroyed && mb.isActiveAndEnabled)
					{
						mb.started = any = true;
						Call(mb, "Start", null);
					}
			}
		}

		internal static void Step(float realTime)
		{
			frame++;
			double end = now + realTime * Time.timeScale;
			RunStarts();
			Time.deltaTime = Time.fixedDeltaTime;
			while (fixedNow + Time.fixedDeltaTime <= end + Eps)
			{
				fixedNow += Time.fixedDeltaTime;
				now = fixedNow;
				CallAll("FixedUpdate");
			}
			now = Math.Max(end, now);
			Time.deltaTime = (float)(realTime * Time.timeScale);
			RunStarts();
			// This stub makes no LateUpdate pass, unlike Unity, which calls LateUpdate on active
			// scripts after Update every frame.
			CallAll("Update");
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && frame >= co.frame && now + Eps >= co.at) Resume(co);
			coroutines.RemoveAll(co => co.done);
			foreach (Invocation inv in invokes.ToArray())
				while (!inv.owner.destroyed && invokes.Contains(inv) && now + Eps >= inv.next)
				{
					inv.next += inv.rate;
					if (inv.rate <= 0) invokes.Remove(inv);
					Call(inv.owner, inv.method, null);
				}
			// OnGUI runs once per frame in this stub, unlike Unity, which calls it once per GUI
			// event, usually several times a frame.
			CallAll("OnGUI");
			foreach (var d in destroyQueue.ToArray())
				if (d.Value <= now + Eps) { destroyQueue.Remove(d); Kill(d.Key); }
			Input.keysUp.Clear();
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject go in objects.ToArray()) Kill(go);
				if (!sceneNames.Contains(level)) sceneNames.Add(level);
				Application.loadedLevelName = level;
				Action build;
				if (scenes.TryGetValue(level, out build)) build();
			}
		}
	}
}
