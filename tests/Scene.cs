using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds a job's objects as a scene would, on a world reset for every test.</summary>
public abstract class Scene
{
	protected Scene() { Host.Reset(); }

	protected static void Run(float seconds) { Host.Run(seconds); }
	protected static bool On(GameObject go) { return go.activeSelf; }
	protected static List<AudioClip> Played(Component c) { return c.GetComponent<AudioSource>().played; }
	protected static int Count(string name) { return Host.Objects.Count(o => o.name == name); }

	/// <summary>An inactive object, with the animation and renderer the scripts may ask of it.</summary>
	protected static GameObject Obj(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		go.AddComponent<Animation>();
		go.AddComponent<Renderer>();
		return go;
	}

	/// <summary>A prefab: kept out of the scene, as Unity keeps its assets.</summary>
	protected static GameObject Prefab(string name) { return (GameObject)Resources.Load(name, typeof(GameObject)); }

	/// <summary>The component on a new active object with an AudioSource, every unassigned
	/// GameObject, Transform or Text field given an inactive object and every AudioClip a clip.</summary>
	protected static T Make<T>(string name = null) where T : MonoBehaviour
	{
		GameObject go = Obj(name ?? typeof(T).Name);
		go.AddComponent<AudioSource>();
		T c = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(f.Name));
			else if (f.FieldType == typeof(Transform)) f.SetValue(c, Obj(f.Name).transform);
			else if (f.FieldType == typeof(Text) || f.FieldType == typeof(RectTransform)) f.SetValue(c, Obj(f.Name).AddComponent(f.FieldType));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
		}
		go.SetActive(true);
		return c;
	}

	/// <summary>The store where the scripts look for it, "/IAP/SniperHero/StoreManager".</summary>
	protected static StoreManager Store()
	{
		var hero = new GameObject("SniperHero");
		hero.transform.parent = new GameObject("IAP").transform;
		StoreManager store = Make<StoreManager>("StoreManager");
		store.transform.parent = hero.transform;
		return store;
	}

	/// <summary>The objective manager on "Main Camera", with the store it pays from.</summary>
	protected static gerenciadorObjetivos Camera(int inimigosTotais = 5)
	{
		Store();
		gerenciadorObjetivos manager = Make<gerenciadorObjetivos>("Main Camera");
		manager.inimigosTotais = inimigosTotais;
		var titulo = new GameObject("titulo");
		titulo.transform.parent = manager.recompensaMenu.transform;
		for (int i = 0; i < 5; i++) new GameObject("t" + i).transform.parent = titulo.transform;
		titulo.transform.GetChild(4).gameObject.AddComponent<Text>();
		Run(Host.FrameTime);
		return manager;
	}

	/// <summary>OnTriggerEnter as Unity delivers it, from a collider with that tag.</summary>
	protected static Collider Hit(Component target, string tag, Transform parent = null)
	{
		var other = new GameObject(tag) { tag = tag }.AddComponent<Collider>();
		other.transform.parent = parent;
		target.SendMessage("OnTriggerEnter", other);
		return other;
	}
}
