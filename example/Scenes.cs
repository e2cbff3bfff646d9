// The host's part of the game: the build's scene list, and each scene's objects made in code as its
// scene file would hold them. Art and sound are blank placeholders named after the fields they fill.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

static class Scenes {
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	static Camera camera;

	public static void Register() {
		Engine.AddScene("Splash", Menu<Splash>);
		Engine.AddScene("MainMenu", Menu<MainMenu>);
		Engine.AddScene("Options", Menu<OptionScreen>);
		Engine.AddScene("About", Menu<About>);
		Engine.AddScene("Instruction", Menu<Instruction>);
		Engine.AddScene("LevelSelection", Menu<LevelSelection>);
		Engine.AddScene("Racing1", Begin);
		Engine.AddScene("Firelevel2", Begin);
		Engine.AddScene("Racing2", Begin);
		Engine.AddScene("Racing3", Begin);
		Engine.AddScene("Racing4", Begin);
		Engine.AddScene("firelevel4", Begin);
		Engine.AddScene("Firelevel1", Begin);
		Engine.AddScene("firelevel3", Begin);
	}

	static void Begin() {
		scripts.Clear();
		camera = (Camera)Engine.Make("Camera").Add(typeof(Camera));
	}

	static void Menu<T>() {
		Begin();
		Obj(typeof(T).Name, typeof(T));
		Wire(null);
	}

	static GameObject Obj(string name, params Type[] parts) => With(Engine.Make(name), parts);

	static GameObject With(GameObject go, Type[] parts) {
		foreach (var type in parts)
			if (go.Add(type) is MonoBehaviour script) scripts.Add(script);
		return go;
	}

	/// <summary>
	/// Points each script's fields at the camera and at the objects that the scene shares by field
	/// name; every other GameObject, Texture, GUIStyle, GUISkin and AudioClip field gets a blank
	/// placeholder named after the field.
	/// </summary>
	static void Wire(Func<string, GameObject> shared) {
		foreach (var script in scripts)
			foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (field.GetValue(script) == null) field.SetValue(script, Fill(field, shared));
	}

	static object Fill(FieldInfo field, Func<string, GameObject> shared) {
		var type = field.FieldType;
		if (type == typeof(Camera)) return camera;
		if (type == typeof(GameObject)) return shared?.Invoke(field.Name) ?? Engine.Make(field.Name);
		if (type == typeof(GUIStyle)) return new GUIStyle(field.Name);
		if (type != typeof(Texture) && type != typeof(AudioClip) && type != typeof(GUISkin)) return null;
		var asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = field.Name;
		return asset;
	}
}
