// Stand-in for the Unity engine: the small runtime that loads the scenes of the build's list and
// calls the scripts frame by frame as the engine does, and the host's surface for making objects,
// adding components, feeding input and reading what was drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public static class Engine {
	const float Gravity = 9.81f;
	static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
	static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	static readonly List<(MonoBehaviour owner, double at, Action run)> waits = new List<(MonoBehaviour, double, Action)>();
	static List<GameObject> objects = new List<GameObject>();
	internal static readonly List<Object> doomed = new List<Object>();
	internal static int? requested;
	static double time;
	static int width = 480, height = 320;
	static Vector2 began, last;

	/// <summary>Where the lines `load`, `quit` and `open` go.</summary>
	public static TextWriter Out { get; set; } = Console.Out;
	public static bool Quitting { get; internal set; }

	/// <summary>Forgets the scenes, the clock, the waits and the PlayerPrefs read so far.</summary>
	public static void Reset() {
		scenes.Clear();
		waits.Clear();
		doomed.Clear();
		objects = new List<GameObject>();
		requested = null;
		time = 0;
		width = 480;
		height = 320;
		Quitting = false;
		PlayerPrefs.Forget();
		GUI.drawn.Clear();
	}

	/// <summary>Adds the next scene of the build's list, built by the given code when it loads.</summary>
	public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

	public static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

	/// <summary>The screen size for the scenes loaded after this.</summary>
	public static void Resize(int screenWidth, int screenHeight) {
		width = screenWidth;
		height = screenHeight;
	}

	/// <summary>Replaces the scene at once; statics keep their values.</summary>
	public static bool Load(int index) {
		if (index < 0 || index >= scenes.Count) return false;
		foreach (var go in objects.ToArray()) Kill(go);
		objects = new List<GameObject>();
		waits.Clear();
		doomed.Clear();
		Screen.width = width;
		Screen.height = height;
		Out.WriteLine("load " + index + " " + scenes[index].name);
		scenes[index].build();
		return true;
	}

	/// <summary>A new object, in the scene unless it is a prefab or a prefab's child.</summary>
	public static GameObject Make(string name, GameObject parent = null, bool prefab = false) {
		var go = new GameObject(name) { parent = parent, prefab = prefab || (parent != null && parent.prefab) };
		if (parent != null) parent.children.Add(go);
		if (!go.prefab) objects.Add(go);
		return go;
	}

	public static Component Add(this GameObject go, Type type) {
		var part = (Component)Activator.CreateInstance(type);
		part.gameObject = go;
		go.components.Add(part);
		return part;
	}

	/// <summary>The first live object of the scene with that name.</summary>
	public static GameObject Find(string name) => objects.FirstOrDefault(go => go.name == name && !go.destroyed);

	/// <summary>This frame's touch, at a point counted from the screen's top left.</summary>
	public static void Press(TouchPhase phase, float x, float y) {
		var at = new Vector2(x, y);
		if (phase == TouchPhase.Began) {
			began = at;
			GUI.tap = at;
		}
		if (phase == TouchPhase.Moved) {
			GUI.dragStart = began;
			GUI.dragBy = new Vector2(x - last.x, y - last.y);
		}
		last = at;
		Input.current = new[] { new Touch { position = new Vector2(x, Screen.height - y), phase = phase } };
	}

	/// <summary>This frame's key.</summary>
	public static void Press(KeyCode key) { Input.key = key; }

	/// <summary>A and B meet: OnTriggerEnter2D on the scripts of each, with the other's Collider2D.</summary>
	public static void Trigger(GameObject a, GameObject b) {
		foreach (var script in Scripts(a)) Send(script, "OnTriggerEnter2D", b.Get<Collider2D>());
		foreach (var script in Scripts(b)) Send(script, "OnTriggerEnter2D", a.Get<Collider2D>());
	}

	/// <summary>A particle of A hits B: OnParticleCollision on the scripts of each, with the other.</summary>
	public static void Spray(GameObject a, GameObject b) {
		foreach (var script in Scripts(a)) Send(script, "OnParticleCollision", b);
		foreach (var script in Scripts(b)) Send(script, "OnParticleCollision", a);
	}

	/// <summary>One frame, in the engine's order.</summary>
	public static void Frame() {
		for (int i = 0; i < objects.Count; i++)
			foreach (var script in Scripts(objects[i]))
				if (!script.started) {
					script.started = true;
					Send(script, "Start");
				}
		foreach (var script in objects.ToArray().SelectMany(Scripts)) if (script.started) Send(script, "Update");
		var due = waits.Where(w => w.at <= time + 1e-6).OrderBy(w => w.at).ToList();
		foreach (var wait in due) waits.Remove(wait);
		foreach (var wait in due) if (!wait.owner.gameObject.destroyed) wait.run();
		foreach (var go in objects) {
			var body = go.Get<Rigidbody2D>();
			if (body == null || body.isKinematic || !go.Live) continue;
			body.fall += Gravity * Time.deltaTime;
			var position = go.transform.position;
			position.y -= body.fall * Time.deltaTime;
			go.transform.position = position;
		}
		GUI.BeginFrame();
		foreach (var script in objects.ToArray().SelectMany(Scripts)) if (script.started) Send(script, "OnGUI");
		GUI.tap = null;
		GUI.dragStart = null;
		Input.current = new Touch[0];
		Input.key = null;
		foreach (var obj in doomed.ToArray()) Kill(obj);
		doomed.Clear();
		time += Time.deltaTime;
		if (requested is int index) {
			requested = null;
			if (!Load(index)) Debug.Log("Level " + index + " is not in the build's list");
		}
	}

	/// <summary>The scene's objects, a line each, then the GUI drawn in the last frame.</summary>
	public static IEnumerable<string> Show() {
		foreach (var go in objects) {
			var t = go.transform;
			var line = "object " + go.name + " pos " + Numbers(t.position.x, t.position.y, t.position.z) + " scale " + Numbers(t.localScale.x, t.localScale.y, t.localScale.z);
			var look = go.Get<Renderer>();
			if (look != null) line += " offset " + Numbers(look.material.mainTextureOffset.x, look.material.mainTextureOffset.y);
			var jet = go.Get<ParticleSystem>();
			if (jet != null) line += " particles size " + Numbers(jet.startSize) + " life " + Numbers(jet.startLifetime) + " gravity " + Numbers(jet.gravityModifier) + (jet.playing ? " playing" : " paused");
			var sound = go.Get<AudioSource>();
			if (sound != null) line += " audio volume " + Numbers(sound.volume) + " mute " + (sound.mute ? "true" : "false") + " shots " + sound.shots;
			var box = go.Get<BoxCollider>();
			if (box != null) line += " box " + Numbers(box.size.x, box.size.y, box.size.z);
			if (!go.Live) line += " inactive";
			yield return line;
		}
		foreach (var line in GUI.drawn) yield return line;
	}

	public static IEnumerable<string> Prefs() => PlayerPrefs.Lines().Select(line => "pref " + line);

	internal static string Numbers(params float[] values) =>
		string.Join(",", values.Select(v => (Math.Round(v, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture)));

	internal static void Wait(MonoBehaviour owner, float seconds, Action run) { waits.Add((owner, time + seconds, run)); }

	/// <summary>Calls a script's method by name, as the engine sends its messages; an error in it is logged.</summary>
	internal static object Send(MonoBehaviour script, string name, params object[] args) {
		var key = (script.GetType(), name);
		if (!methods.TryGetValue(key, out var method))
			methods[key] = method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method == null) return null;
		try {
			return method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
		} catch (TargetInvocationException error) {
			Debug.Log(error.InnerException);
			return null;
		}
	}

	/// <summary>A copy of the object with its children and components, joining the scene.</summary>
	internal static GameObject Copy(GameObject original) {
		var map = new Dictionary<Object, Object>();
		var copy = Copy(original, null, map);
		copy.name = original.name + "(Clone)";
		foreach (var script in map.Values.OfType<MonoBehaviour>())
			for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (field.GetValue(script) is Object value && map.TryGetValue(value, out var own)) field.SetValue(script, own);
		return copy;
	}

	static GameObject Copy(GameObject original, GameObject parent, Dictionary<Object, Object> map) {
		var copy = Make(original.name, parent);
		map[original] = copy;
		copy.active = original.active;
		copy.components.Clear();
		foreach (var part in original.components.Where(c => !c.destroyed)) {
			var own = part.Copy();
			own.gameObject = copy;
			if (own is MonoBehaviour script) script.started = false;
			copy.components.Add(own);
			map[part] = own;
		}
		foreach (var child in original.children.Where(c => !c.destroyed)) Copy(child, copy, map);
		return copy;
	}

	static IEnumerable<MonoBehaviour> Scripts(GameObject go) =>
		go.Live ? go.components.OfType<MonoBehaviour>().Where(s => !s.destroyed).ToArray() : new MonoBehaviour[0];

	static void Kill(Object obj) {
		obj.destroyed = true;
		if (obj is Component part) {
			part.gameObject.components.Remove(part);
			return;
		}
		var go = (GameObject)obj;
		foreach (var own in go.components) own.destroyed = true;
		foreach (var child in go.children.ToArray()) Kill(child);
		if (go.parent != null) go.parent.children.Remove(go);
		objects.Remove(go);
	}
}
}
