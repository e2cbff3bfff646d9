// Stand-in for the Unity engine: the value types that the scripts in src/ use.
namespace UnityEngine {

public struct Vector2 {
	public float x;
	public float y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 zero => new Vector2(0, 0);
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3 {
	public float x;
	public float y;
	public float z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3(0, 0, 0);
	internal static Vector3 Add(Vector3 a, Vector3 b, float sign) => new Vector3(a.x + sign * b.x, a.y + sign * b.y, a.z + sign * b.z);
}

public struct Quaternion {
	/// <summary>
	/// In this stub identity has no components; in Unity it is the rotation (0,0,0,1).
	/// </summary>
	public static Quaternion identity => new Quaternion();
}

public struct Rect {
	public float x;
	public float y;
	public float width;
	public float height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}
}
