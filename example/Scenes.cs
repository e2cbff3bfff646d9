// The host's part of the game: the build's scene list, and each scene's objects made in code as its
// scene file would hold them. Art and sound are blank placeholders named after the fields they fill.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Scenes {
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	static Camera camera;
	const float CarSpeed = 4;

	public static void Register() {
		Engine.AddScene("Splash", Menu<Splash>);
		Engine.AddScene("MainMenu", Menu<MainMenu>);
		Engine.AddScene("Options", Menu<OptionScreen>);
		Engine.AddScene("About", Menu<About>);
		Engine.AddScene("Instruction", Menu<Instruction>);
		Engine.AddScene("LevelSelection", Menu<LevelSelection>);
		Engine.AddScene("Racing1", () => Racing(typeof(BgMove), typeof(SpawnCar), typeof(RedCar), typeof(BlueCar), typeof(GreenCar), typeof(YellowCar), typeof(LeftWallCollision), typeof(rightWallCollision), typeof(map1)));
		Engine.AddScene("Firelevel2", Begin);
		Engine.AddScene("Racing2", () => Racing(typeof(BgMOveC2), typeof(SpawnCar2), typeof(RedCar2), typeof(BlueCarc2), typeof(GreenCar2), typeof(YellowCar2), typeof(LeftWall2), typeof(Rightwall2), typeof(Map2)));
		Engine.AddScene("Racing3", () => Racing(typeof(BgMove3), typeof(SpawnCar3), typeof(RedCar3), typeof(BlueCar3), typeof(GreenCar3), typeof(YellowCar3), typeof(LeftWall3), typeof(RightWall3), typeof(MAp3)));
		Engine.AddScene("Racing4", () => Racing(typeof(BgMove4), typeof(SpawnCar4), typeof(RedCar4), typeof(BlueCar4), typeof(GreenCar4), typeof(YellowCar4), typeof(LeftWall4), typeof(RightWall4), typeof(Map4)));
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

	/// <summary>
	/// A racing level: the road with the level script, the walls, the spawner, the map script, the
	/// truck, the map marker and a car prefab of each colour, which the fields name by their colour.
	/// </summary>
	static void Racing(Type level, Type spawner, Type red, Type blue, Type green, Type yellow, Type left, Type right, Type map) {
		Begin();
		var shared = new Dictionary<string, GameObject> {
			["brigademap"] = At(Obj("brigadeMap"), 200, 100),
			["firebrigade"] = At(Obj("firebrigade", typeof(Collider2D)), 0, -100),
		};
		foreach (var (colour, car) in new[] { ("red", red), ("green", green), ("blue", blue), ("yellow", yellow) }) {
			shared[colour] = With(Engine.Make(colour, null, true), new[] { car, typeof(AudioSource), typeof(Collider2D) });
			foreach (var field in car.GetFields())
				if (field.Name.EndsWith("_speed")) field.SetValue(scripts[scripts.Count - 1], CarSpeed);
		}
		Obj("road", level, typeof(Renderer));
		Obj("spawner", spawner, typeof(AudioSource));
		Obj("leftWall", left, typeof(Renderer));
		Obj("rightWall", right, typeof(Renderer));
		Obj("map", map);
		Wire(field => shared.FirstOrDefault(named => field.ToLowerInvariant().Contains(named.Key)).Value);
	}

	static GameObject At(GameObject go, float x, float y) {
		go.transform.position = new Vector3(x, y, 0);
		return go;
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
