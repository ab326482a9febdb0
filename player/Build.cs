// Helpers for the scene builders: objects, prefab assets, sounds, blank art and the UI buttons'
// click handlers, as the scene files would set them up.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Build
{
	public class Handler
	{
		public GameObject target;
		public string method;
	}

	/// <summary>The methods a UI button calls on a click, besides OnClick.</summary>
	public static readonly Dictionary<GameObject, List<Handler>> clickHandlers = new Dictionary<GameObject, List<Handler>>();

	public static GameObject Obj(string name, Vector3 position, string tag = null, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = position;
		return go;
	}

	/// <summary>At the parent's origin.</summary>
	public static GameObject Obj(string name, string tag = null, GameObject parent = null)
	{
		GameObject go = Obj(name, Vector3.zero, tag, parent);
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	/// <summary>Takes the finished object out of the scene: an asset that Instantiate copies.</summary>
	public static GameObject Prefab(GameObject go)
	{
		EngineHost.MarkPrefab(go);
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	public static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	public static Texture2D Tex(string name, int width = 64, int height = 64)
	{
		return new Texture2D(width, height) { name = name };
	}

	public static BoxCollider Box(GameObject go, Vector3 size, bool trigger = false)
	{
		var box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	public static Rigidbody Body(GameObject go, bool kinematic = false)
	{
		var rb = go.AddComponent<Rigidbody>();
		rb.isKinematic = kinematic;
		return rb;
	}

	public static Light Light(GameObject go, Color color, float intensity)
	{
		var light = go.AddComponent<Light>();
		light.color = color;
		light.intensity = intensity;
		return light;
	}

	public static MeshRenderer Quad(GameObject go, Color color, bool enabled = true)
	{
		var r = go.AddComponent<MeshRenderer>();
		r.material.color = color;
		r.enabled = enabled;
		return r;
	}

	public static UILabel Label(string name, string text = "", GameObject parent = null)
	{
		var label = Add<UILabel>(Obj(name, parent: parent));
		label.text = text;
		return label;
	}

	public static TextMesh Text(string name, Vector3 position, string text = "", GameObject parent = null)
	{
		var mesh = Add<TextMesh>(Obj(name, position, parent: parent));
		mesh.text = text;
		return mesh;
	}

	/// <summary>A button's click also calls method on target.</summary>
	public static void OnClick(GameObject button, GameObject target, string method)
	{
		List<Handler> list;
		if (!clickHandlers.TryGetValue(button, out list)) clickHandlers[button] = list = new List<Handler>();
		list.Add(new Handler { target = target, method = method });
	}

	/// <summary>A panel that slides between two local positions when its UIPlayTween plays.</summary>
	public static GameObject Panel(string name, Vector3 from, Vector3 to, float duration = 0.5f)
	{
		GameObject panel = Obj(name);
		panel.transform.localPosition = from;
		Add<UIPlayTween>(panel);
		var tp = Add<TweenPosition>(panel);
		tp.from = from;
		tp.to = to;
		tp.duration = duration;
		tp.enabled = false;
		return panel;
	}

	/// <summary>An effect that removes itself: ParticleRenderer and TimedObjectDestructor.</summary>
	public static GameObject Effect(string name, float timeOut)
	{
		GameObject go = Obj(name);
		Add<ParticleRenderer>(go);
		Add<TimedObjectDestructor>(go).timeOut = timeOut;
		return Prefab(go);
	}

	public static void Clear()
	{
		clickHandlers.Clear();
	}
}
