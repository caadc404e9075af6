// Stand-in for the Unity engine's built-in components (UnityEngine): they hold what the game's
// scripts set and read. Nothing is drawn, simulated or heard: a Rigidbody2D moves only when told,
// and forces add to a velocity that can be read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

[Flags]
public enum RigidbodyConstraints2D {
	None = 0,
	FreezePositionX = 1,
	FreezePositionY = 2,
	FreezePosition = 3,
	FreezeRotation = 4
}

public class Rigidbody2D : Component {
	public RigidbodyConstraints2D constraints;
	public float drag;
	public Vector2 centerOfMass;
	public Vector2 velocity;
	public float angularVelocity;

	/// <summary>The z angle of the transform, in degrees.</summary>
	public float rotation {
		get { return transform.eulerAngles.z; }
		set { transform.rotation = Quaternion.Euler (new Vector3 (0, 0, value)); }
	}

	public void MovePosition (Vector2 position) {
		transform.position = new Vector3 (position.x, position.y, transform.position.z);
	}

	public void MoveRotation (float angle) {
		rotation = angle;
	}

	public void AddForce (Vector2 force) {
		velocity += force;
	}

	public void AddTorque (float torque) {
		angularVelocity += torque;
	}
}

public class Collider2D : Behaviour {
}

public class BoxCollider2D : Collider2D {
}

public class Material {
	public Color color = new Color (1, 1, 1, 1);

	public override string ToString () {
		return color.ToString ();
	}
}

public class Renderer : Component {
	public Material material = new Material ();
}

public class MeshRenderer : Renderer {
}

public class SpriteRenderer : Renderer {
	public Sprite sprite;
	public Color color = new Color (1, 1, 1, 1);
}

public class LineRenderer : Renderer {
	public float startWidth;
	public float endWidth;
	public Vector3[] positions = new Vector3[0];

	public void SetWidth (float start, float end) {
		startWidth = start;
		endWidth = end;
	}

	public void SetVertexCount (int count) {
		Array.Resize (ref positions, count);
	}

	public void SetPosition (int index, Vector3 position) {
		positions[index] = position;
	}
}

public class Sprite : Object {
	public Sprite (string name) {
		this.name = name;
	}
}

public class TextMesh : Component {
	public string text = "";
}

public class AudioClip : Object {
	public AudioClip (string name) {
		this.name = name;
	}
}

/// <summary>Plays nothing: it keeps the volume that the scripts set.</summary>
public class AudioSource : Behaviour {
	public float volume = 1;

	public void PlayOneShot (AudioClip clip) {
	}
}

public class AnimationState {
	public float length;
}

/// <summary>Keeps the name of the clip playing; the host gives each clip its length.</summary>
public class Animation : Behaviour {
	public string playing;
	readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

	public void AddClip (string clipName, float length) {
		states[clipName] = new AnimationState { length = length };
	}

	public AnimationState this[string clipName] {
		get { return states.TryGetValue (clipName, out AnimationState state) ? state : null; }
	}

	public void Play () {
		playing = states.Keys.FirstOrDefault () ?? "default";
	}

	public void Play (string clipName) {
		playing = clipName;
	}

	public void Stop () {
		playing = null;
	}
}

/// <summary>An orthographic camera: the screen maps onto orthographicSize*aspect by orthographicSize around it.</summary>
public class Camera : Behaviour {
	public float orthographicSize = 5;

	public float aspect {
		get { return (float) Screen.width / Screen.height; }
	}

	/// <summary>The enabled, active camera tagged MainCamera.</summary>
	public static Camera main {
		get { return FindObjectsOfType<Camera> ().FirstOrDefault (c => c.enabled && c.tag == "MainCamera"); }
	}

	public Vector3 ScreenToWorldPoint (Vector3 screen) {
		Vector3 at = transform.position;
		return new Vector3 (
			at.x + (screen.x / Screen.width * 2 - 1) * orthographicSize * aspect,
			at.y + (screen.y / Screen.height * 2 - 1) * orthographicSize,
			at.z + screen.z);
	}

	public Vector3 WorldToScreenPoint (Vector3 world) {
		Vector3 at = transform.position;
		return new Vector3 (
			((world.x - at.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width,
			((world.y - at.y) / orthographicSize + 1) / 2 * Screen.height,
			world.z - at.z);
	}
}

public class HeaderAttribute : Attribute {
	public HeaderAttribute (string header) {
	}
}
}
