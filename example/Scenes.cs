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
	const float FireSize = 2;

	public static void Register() {
		Engine.AddScene("Splash", Menu<Splash>);
		Engine.AddScene("MainMenu", Menu<MainMenu>);
		Engine.AddScene("Options", Menu<OptionScreen>);
		Engine.AddScene("About", Menu<About>);
		Engine.AddScene("Instruction", Menu<Instruction>);
		Engine.AddScene("LevelSelection", Menu<LevelSelection>);
		Engine.AddScene("Racing1", () => Racing(typeof(BgMove), typeof(SpawnCar), typeof(RedCar), typeof(BlueCar), typeof(GreenCar), typeof(YellowCar), typeof(LeftWallCollision), typeof(rightWallCollision), typeof(map1)));
		Engine.AddScene("Firelevel2", Firelevel2);
		Engine.AddScene("Racing2", () => Racing(typeof(BgMOveC2), typeof(SpawnCar2), typeof(RedCar2), typeof(BlueCarc2), typeof(GreenCar2), typeof(YellowCar2), typeof(LeftWall2), typeof(Rightwall2), typeof(Map2)));
		Engine.AddScene("Racing3", () => Racing(typeof(BgMove3), typeof(SpawnCar3), typeof(RedCar3), typeof(BlueCar3), typeof(GreenCar3), typeof(YellowCar3), typeof(LeftWall3), typeof(RightWall3), typeof(MAp3)));
		Engine.AddScene("Racing4", () => Racing(typeof(BgMove4), typeof(SpawnCar4), typeof(RedCar4), typeof(BlueCar4), typeof(GreenCar4), typeof(YellowCar4), typeof(LeftWall4), typeof(RightWall4), typeof(Map4)));
		Engine.AddScene("firelevel4", Firelevel4);
		Engine.AddScene("Firelevel1", Begin);
		Engine.AddScene("firelevel3", Firelevel3);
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

	/// <summary>The jet and the gauge against two fires; the jet pushes the car Capat_cube to open a wall.</summary>
	static void Firelevel4() {
		Begin();
		Obj("level", typeof(BGFIRE5));
		var jet = Obj("water", typeof(waterAnim_5), typeof(ParticleSystem), typeof(AudioSource));
		var fireman = At(Obj("fireman"), -100, -100);
		var car = At(Obj("Capat_cube"), 148, -50);
		// Turned about y, so a push along its own x moves it right.
		car.transform.eulerAngles = new Vector3(0, 180, 0);
		var shared = new Dictionary<string, GameObject> {
			["water"] = jet, ["water_obj"] = jet, ["Fireman"] = fireman, ["fireman_obj"] = fireman, ["car_capat"] = car, ["capat_obj"] = car,
			["fire1_obj"] = Fire("Cube_fire1", -60, -80), ["fire2_obj"] = Fire("Cube_fire2", 60, -80),
		};
		shared["subWater_obj"] = Obj("subWater", typeof(SubWater5), typeof(ParticleSystem));
		Wire(field => shared.GetValueOrDefault(field));
	}

	/// <summary>The jet against five fires and the clock, the fireman turning with it, and the ladder.</summary>
	static void Firelevel2() {
		Begin();
		Obj("level", typeof(BGFIRE2));
		var jet = Obj("water", typeof(WaterAni), typeof(ParticleSystem), typeof(AudioSource));
		var fireman = At(Obj("fireman"), 0, -100);
		var shared = new Dictionary<string, GameObject> { ["water"] = jet, ["water_obj"] = jet, ["character"] = fireman, ["fireman_obj"] = fireman };
		for (int n = 1; n <= 5; n++) shared["fire" + n + "_obj"] = Fire("Fire_" + n, 80 * n - 240, 0);
		var ladder = shared["lader_obj"] = At(Obj("ladder", typeof(LaderHandling)), 100, 0);
		ladder.transform.localScale = new Vector3(1, 20, 1);
		Wire(field => shared.GetValueOrDefault(field));
	}

	/// <summary>The jet against burning parachutes, copied from two prefabs that each hold a fire.</summary>
	static void Firelevel3() {
		Begin();
		Obj("level", typeof(Level3BG));
		var jet = Obj("water", typeof(WaterLevel3), typeof(ParticleSystem), typeof(AudioSource));
		Obj("spawner", typeof(SpawnParachute));
		var shared = new Dictionary<string, GameObject> { ["water"] = jet, ["water1_obj"] = jet };
		foreach (var (n, script) in new[] { (1, typeof(MoveRParachute)), (2, typeof(MoveYParachute)) }) {
			var parachute = With(Engine.Make("parachute" + n, null, true), new[] { script, typeof(Rigidbody2D) });
			shared["particle" + n + "_obj"] = parachute;
			shared["fire" + n + "_obj"] = At(With(Engine.Make("fire" + n, parachute), new[] { typeof(ParticleSystem), typeof(BoxCollider) }), 0, -20);
		}
		Wire(field => shared.GetValueOrDefault(field));
	}

	static GameObject Fire(string name, float x, float y) {
		var fire = At(Obj(name, typeof(ParticleSystem), typeof(BoxCollider)), x, y);
		fire.particleSystem.startSize = FireSize;
		return fire;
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
