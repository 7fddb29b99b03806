// Stand-in for the Unity engine: UnityEngine.Object and GameObject, as the scripts use them.
// A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if ((object)b == null) return !Alive(a);
			if ((object)a == null) return !Alive(b);
			return false;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { World.destroyQueue.Add(new KeyValuePair<Object, double>(obj, World.now + t)); }

		/// <summary>A copy of the object with its children and components, placed there and started.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, null, map);
			foreach (var pair in map)
				if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) World.Awaken(copy);
			return map[original];
		}

		static GameObject Clone(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag };
			go.self = false;
			map[src] = go;
			foreach (Component c in src.components)
				map[c] = c.GetType() == typeof(Transform) ? go.transform : go.AddComponent(c.GetType());
			go.transform.parent = parent;
			foreach (Transform child in src.transform.children)
				Clone(child.gameObject, go.transform, map);
			go.self = src.self;
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Transform)
			{
				var s = (Transform)src; var d = (Transform)dst;
				d.localPosition = s.localPosition; d.localRotation = s.localRotation; d.localScale = s.localScale;
				return;
			}
			if (src is Behaviour) ((Behaviour)dst).enabled = ((Behaviour)src).enabled;
			for (Type t = src.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
					object v = f.GetValue(src);
					Object mapped;
					if (v is Object && map.TryGetValue((Object)v, out mapped)) v = mapped;
					// Values are assigned as they are, so a List or a serializable class object
					// ends up shared by the original and the copy; Unity's Instantiate gives the
					// copy its own lists and objects, remapping only references to UnityEngine
					// objects.
					f.SetValue(dst, v);
				}
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is taken, unlike Unity, where setting a tag that is not defined in the
		/// project raises an error.
		/// </summary>
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			World.objects.Add(this);
		}

		public bool activeSelf { get { return self; } }
		public bool activeInHierarchy { get { return self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (self == value) return;
			bool was = activeInHierarchy;
			self = value;
			if (!was && activeInHierarchy) World.Awaken(this);
			else if (was && !activeInHierarchy) World.Prune();
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			if (c is Transform)
			{
				var t = (Transform)c;
				t.localPosition = transform.localPosition; t.localRotation = transform.localRotation; t.localScale = transform.localScale;
				t.children.AddRange(transform.children);
				foreach (Transform child in t.children) child.parentT = t;
				Transform p = transform.parent;
				if (p != null) p.children[p.children.IndexOf(transform)] = t;
				t.parentT = p;
				components[0] = transform = t;
				return t;
			}
			components.Add(c);
			var mb = c as MonoBehaviour;
			if (mb != null)
			{
				World.behaviours.Add(mb);
				if (activeInHierarchy) World.Awaken(mb);
			}
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= World.Call(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>An active object by name, or by a path such as "/Root/Child".</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (GameObject go in World.objects)
			{
				if (go.name != parts[0] || !go.activeInHierarchy || (name.StartsWith("/") && go.transform.parent != null)) continue;
				Transform t = go.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
					t = t.children.Find(c => c.name == parts[i] && c.gameObject.activeInHierarchy);
				if (t != null) return t.gameObject;
			}
			return null;
		}
	}
}
