// Stand-in for the Unity engine: the components and assets that the scripts in src/ use. It draws
// nothing, plays no sound and simulates no particles; it keeps the values that the scripts set.
namespace UnityEngine {

public class Camera : Behaviour {
	public float orthographicSize { get; set; } = 5;
}

public class Texture : Object {
}

public class Material : Object {
	public Vector2 mainTextureOffset { get; set; }
}

public class Renderer : Component {
	public Material material { get; set; } = new Material();
}

public class AudioClip : Object {
}

public class AudioSource : Behaviour {
	internal int shots;
	public float volume { get; set; } = 1;
	public bool mute { get; set; }
	/// <summary>Nothing plays here, so no sound is ever still playing.</summary>
	public bool isPlaying => false;
	public void Stop() { }
	public void PlayOneShot(AudioClip clip, float volumeScale) { shots++; }
}

public static class AudioListener {
	public static bool pause { get; set; }
}

public class ParticleSystem : Component {
	internal bool playing = true;
	public float startSize { get; set; } = 1;
	public float startLifetime { get; set; } = 5;
	public float gravityModifier { get; set; }
	public void Play() { playing = true; }
	public void Pause() { playing = false; }
	/// <summary>No particles are simulated, so there are none to clear.</summary>
	public void Clear() { }
}

public class Collider : Component {
}

public class BoxCollider : Collider {
	public Vector3 size { get; set; } = new Vector3(1, 1, 1);
}

public class Collider2D : Behaviour {
}

public class Rigidbody2D : Component {
	internal float fall;
	public bool isKinematic { get; set; }
}
}
