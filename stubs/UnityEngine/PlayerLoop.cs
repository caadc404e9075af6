// Stand-in for the Unity engine's runtime (UnityEngine, UnityEngine.SceneManagement,
// UnityEngine.EventSystems, UnityEngine.UI): the player loop that the host drives frame by frame,
// the messages it delivers, scene loading, time, input, the screen, the log and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

public static class PlayerLoop {
	internal static readonly List<GameObject> objects = new List<GameObject> ();
	internal static readonly List<Object> doomed = new List<Object> ();
	static readonly List<Routine> routines = new List<Routine> ();
	static float time;

	internal class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public float resumeAt;
	}

	/// <summary>The objects in the scene, active or not; prefabs are not among them.</summary>
	public static IReadOnlyList<GameObject> Objects {
		get { return objects; }
	}

	/// <summary>Empties the scene for the scene with this build index.</summary>
	public static void Clear (int buildIndex) {
		objects.Clear ();
		doomed.Clear ();
		routines.Clear ();
		SceneManager.active = buildIndex;
		SceneManager.requested = null;
	}

	/// <summary>Takes the object and its children out of the scene, to serve as a prefab.</summary>
	public static void Prefab (GameObject go) {
		objects.Remove (go);
		foreach (Transform child in go.transform.children)
			Prefab (child.gameObject);
	}

	/// <summary>The scene that a script asked for in the last frame, if any.</summary>
	public static int? TakeSceneRequest () {
		int? request = SceneManager.requested;
		SceneManager.requested = null;
		return request;
	}

	/// <summary>
	/// One frame: Start on each enabled script not yet started, Update on the started ones, then
	/// the coroutines that are due, then the objects destroyed in the frame go.
	/// </summary>
	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		time += deltaTime;
		foreach (MonoBehaviour script in Running ()) {
			if (!script.started && Running (script)) {
				script.started = true;
				Call (script, "Start");
			}
		}
		foreach (MonoBehaviour script in Running ()) {
			if (script.started && Running (script))
				Call (script, "Update");
		}
		foreach (Routine routine in routines.ToArray ()) {
			if (routine.resumeAt <= time + 1e-5f) {
				routines.Remove (routine);
				if (Running (routine.owner))
					Step (routine);
			}
		}
		foreach (Object obj in doomed.ToArray ())
			Remove (obj);
		doomed.Clear ();
		Input.touches = Input.touches.Where (t => t.phase != TouchPhase.Ended)
			.Select (t => new Touch { phase = TouchPhase.Stationary, position = t.position }).ToArray ();
	}

	static List<MonoBehaviour> Running () {
		return Object.FindObjectsOfType<MonoBehaviour> ().ToList ();
	}

	static bool Running (MonoBehaviour script) {
		return script.enabled && !script.destroyed && !script.gameObject.destroyed && script.gameObject.activeInHierarchy;
	}

	static void Remove (Object obj) {
		obj.destroyed = true;
		if (obj is Component component) {
			component.gameObject.components.Remove (component);
			return;
		}
		GameObject go = (GameObject) obj;
		objects.Remove (go);
		foreach (Component c in go.components)
			c.destroyed = true;
		foreach (Transform child in go.transform.children.ToArray ())
			Remove (child.gameObject);
		if (go.transform.parent != null)
			go.transform.SetParent (null, false);
	}

	internal static void Step (Routine routine) {
		try {
			if (!routine.body.MoveNext ())
				return;
		} catch (Exception e) {
			Report (e);
			return;
		}
		WaitForSeconds wait = routine.body.Current as WaitForSeconds;
		routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
		routines.Add (routine);
	}

	/// <summary>
	/// Delivers a message to each script of an active object, private methods included, as the
	/// engine does: mouse messages need an enabled collider on it, trigger messages on both
	/// objects. Returns false when the engine would not deliver it.
	/// </summary>
	public static bool Send (GameObject target, string message, GameObject other = null) {
		if (!target.activeInHierarchy || !objects.Contains (target))
			return false;
		object argument = null;
		if (message.StartsWith ("OnMouse") || message.StartsWith ("OnTrigger")) {
			if (!HasCollider (target))
				return false;
		}
		if (message.StartsWith ("OnTrigger")) {
			if (other == null || !other.activeInHierarchy || !HasCollider (other))
				return false;
			argument = other.GetComponent<Collider2D> ();
		}
		if (message.StartsWith ("OnPointer"))
			argument = new EventSystems.PointerEventData ();
		foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour> ().ToArray ())
			Call (script, message, argument);
		return true;
	}

	static bool HasCollider (GameObject go) {
		return go.components.OfType<Collider2D> ().Any (c => c.enabled);
	}

	static void Call (MonoBehaviour script, string method, object argument = null) {
		MethodInfo info = script.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == (argument == null ? 0 : 1));
		if (info == null)
			return;
		try {
			info.Invoke (script, argument == null ? null : new[] { argument });
		} catch (TargetInvocationException e) {
			Report (e.InnerException);
		}
	}

	static void Report (Exception e) {
		Console.WriteLine (e.GetType ().Name + ": " + e.Message + " " + e.StackTrace?.Split ('\n').FirstOrDefault ()?.Trim ());
	}
}

public class WaitForSeconds {
	internal readonly float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

public static class Time {
	public static float deltaTime;
}

/// <summary>The screen's size in pixels, as the host sets it.</summary>
public static class Screen {
	public static int width;
	public static int height;
}

public enum TouchPhase {
	Began,
	Moved,
	Stationary,
	Ended
}

public struct Touch {
	public TouchPhase phase;
	public Vector2 position;
}

/// <summary>Input as the host delivers it: the pointer in screen pixels, the button and the touches.</summary>
public static class Input {
	public static Vector3 mousePosition;
	public static bool mouseButtonHeld;
	public static Touch[] touches = new Touch[0];

	public static bool GetMouseButton (int button) {
		return button == 0 && mouseButtonHeld;
	}

	public static int touchCount {
		get { return touches.Length; }
	}

	public static Touch GetTouch (int index) {
		return touches[index];
	}
}

public static class Debug {
	public static void Log (object message) {
		Console.WriteLine (message);
	}
}

/// <summary>Saved integers, kept in memory and written to the host's file by Save as key=value lines.</summary>
public static class PlayerPrefs {
	static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
	static string file;

	/// <summary>Keeps the prefs in this file and reads what it holds.</summary>
	public static void Use (string path) {
		file = path;
		values.Clear ();
		if (File.Exists (path)) {
			foreach (string line in File.ReadAllLines (path)) {
				string[] pair = line.Split ('=');
				if (pair.Length == 2 && int.TryParse (pair[1], out int value))
					values[pair[0]] = value;
			}
		}
	}

	public static int GetInt (string key, int defaultValue = 0) {
		return values.TryGetValue (key, out int value) ? value : defaultValue;
	}

	public static void SetInt (string key, int value) {
		values[key] = value;
	}

	public static void Save () {
		if (file != null)
			File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
	}
}
}

namespace UnityEngine.SceneManagement {

public struct Scene {
	public int buildIndex;
}

/// <summary>LoadScene takes effect after the frame: the host then builds the scene asked for.</summary>
public static class SceneManager {
	internal static int active;
	internal static int? requested;

	public static Scene GetActiveScene () {
		return new Scene { buildIndex = active };
	}

	public static void LoadScene (int sceneBuildIndex) {
		requested = sceneBuildIndex;
	}
}
}

namespace UnityEngine.EventSystems {

public class PointerEventData {
}

public interface IPointerDownHandler {
	void OnPointerDown (PointerEventData eventData);
}

public interface IPointerUpHandler {
	void OnPointerUp (PointerEventData eventData);
}
}

// The scripts import UnityEngine.UI and use none of its types.
namespace UnityEngine.UI {
	internal static class Namespace {
	}
}
