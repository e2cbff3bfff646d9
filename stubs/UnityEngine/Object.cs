// Stand-in for the Unity engine: objects, components and scripts, with Unity's null for destroyed
// objects. It holds only the members that the scripts in src/ call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

public class Object {
	public string name { get; set; }
	internal bool destroyed;

	static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;

	public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => !Gone(o);
	public override bool Equals(object other) => ReferenceEquals(this, other);
	public override int GetHashCode() => base.GetHashCode();

	public static Object Instantiate(Object original) => Engine.Copy((GameObject)original);

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var copy = Engine.Copy((GameObject)original);
		copy.transform.position = position;
		// Quaternion.identity is the only rotation a script here can make.
		copy.transform.eulerAngles = new Vector3(0, 0, 0);
		return copy;
	}

	/// <summary>The object goes at the end of the frame, a GameObject with its children.</summary>
	public static void Destroy(Object obj) {
		if (!Gone(obj)) Engine.doomed.Add(obj);
	}
}

public class GameObject : Object {
	internal readonly List<Component> components = new List<Component>();
	internal readonly List<GameObject> children = new List<GameObject>();
	internal GameObject parent;
	internal bool active = true;
	internal bool prefab;

	internal GameObject(string name) {
		this.name = name;
		components.Add(new Transform { gameObject = this });
	}

	public Transform transform => (Transform)components[0];
	public GameObject gameObject => this;
	public ParticleSystem particleSystem => Get<ParticleSystem>();
	public Collider collider => Get<Collider>();
	public Rigidbody2D rigidbody2D => Get<Rigidbody2D>();
	public void SetActive(bool value) { active = value; }

	internal bool Live => !destroyed && active && (parent == null || parent.Live);

	internal T Get<T>() where T : Component {
		foreach (var c in components) if (c is T t && !c.destroyed) return t;
		return null;
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public AudioSource audio => GetComponent<AudioSource>();
	public Renderer renderer => GetComponent<Renderer>();
	public T GetComponent<T>() where T : Component => gameObject.Get<T>();
	internal Component Copy() => (Component)MemberwiseClone();
}

public class Behaviour : Component {
}

public class MonoBehaviour : Behaviour {
	internal bool started;

	public void Invoke(string methodName, float time) {
		Engine.Wait(this, time, () => Engine.Send(this, methodName));
	}

	/// <summary>Runs the routine at once up to its first yield, as the engine does.</summary>
	public void StartCoroutine(IEnumerator routine) {
		if (!routine.MoveNext()) return;
		var wait = routine.Current as WaitForSeconds;
		Engine.Wait(this, wait == null ? 0 : wait.seconds, () => StartCoroutine(routine));
	}

	public void StartCoroutine(string methodName) { StartCoroutine(methodName, null); }

	/// <summary>A method without parameters ignores the value.</summary>
	public void StartCoroutine(string methodName, object value) {
		var routine = Engine.Send(this, methodName, value) as IEnumerator;
		if (routine != null) StartCoroutine(routine);
	}

	public static void print(object message) { Debug.Log(message); }
}

public class Transform : Component {
	// Relative to the parent's position; a parent's rotation and scale do not carry over.
	internal Vector3 local;

	public Vector3 position {
		get => gameObject.parent == null ? local : Vector3.Add(gameObject.parent.transform.position, local, 1);
		set { local = gameObject.parent == null ? value : Vector3.Add(value, gameObject.parent.transform.position, -1); }
	}

	public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	public Vector3 eulerAngles { get; set; }

	/// <summary>Moves along the object's own axes: turned about z, then x, then y, as Unity turns.</summary>
	public void Translate(float x, float y, float z) {
		var e = eulerAngles;
		Turn(e.z, ref x, ref y);
		Turn(e.x, ref y, ref z);
		Turn(e.y, ref z, ref x);
		position = Vector3.Add(position, new Vector3(x, y, z), 1);
	}

	static void Turn(float degrees, ref float a, ref float b) {
		double r = degrees * System.Math.PI / 180, cos = System.Math.Cos(r), sin = System.Math.Sin(r);
		float na = (float)(a * cos - b * sin), nb = (float)(a * sin + b * cos);
		a = na;
		b = nb;
	}
}
}
