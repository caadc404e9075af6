// Stand-in for the Unity engine (UnityEngine): the scene's GameObjects, their components and
// transforms, found, copied and destroyed as the game's scripts ask. Written from what the scripts
// call; no renderer, physics or audio is rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
	internal bool destroyed;

	public virtual string name { get; set; }

	// A destroyed object compares equal to null, as the scripts expect after Destroy.
	public static bool operator == (Object a, Object b) {
		return ReferenceEquals (a, b) || (IsNull (a) && IsNull (b));
	}

	public static bool operator != (Object a, Object b) {
		return !(a == b);
	}

	static bool IsNull (Object o) {
		return ReferenceEquals (o, null) || o.destroyed;
	}

	public override bool Equals (object other) {
		return other is Object o && this == o;
	}

	public override int GetHashCode () {
		return base.GetHashCode ();
	}

	/// <summary>
	/// Gives the name alone, where Unity's Object.ToString adds the type in parentheses.
	/// </summary>
	public override string ToString () {
		return name;
	}

	public static GameObject Instantiate (GameObject original) {
		GameObject copy = original.Copy (null);
		copy.name = original.name + "(Clone)";
		return copy;
	}

	/// <summary>Removes the object (or component) at the end of the frame.</summary>
	public static void Destroy (Object obj) {
		if (!ReferenceEquals (obj, null))
			PlayerLoop.doomed.Add (obj);
	}

	/// <summary>
	/// Yields components only, so FindObjectsOfType asked for GameObject finds nothing here, unlike
	/// Unity, which returns the active GameObjects.
	/// </summary>
	static IEnumerable<Component> Active () {
		return PlayerLoop.objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components);
	}

	public static T[] FindObjectsOfType<T> () where T : Object {
		return Active ().OfType<T> ().ToArray ();
	}

	public static T FindObjectOfType<T> () where T : Object {
		return Active ().OfType<T> ().FirstOrDefault ();
	}

	/// <summary>The array is of the asked type itself, so `as AudioSource[]` works.</summary>
	public static Object[] FindObjectsOfType (Type type) {
		Component[] found = Active ().Where (type.IsInstanceOfType).ToArray ();
		Object[] result = (Object[]) Array.CreateInstance (type, found.Length);
		Array.Copy (found, result, found.Length);
		return result;
	}
}

public class GameObject : Object {
	internal readonly List<Component> components = new List<Component> ();
	public string tag = "Untagged";
	public int layer;
	public bool activeSelf = true;

	public GameObject (string name) {
		this.name = name;
		AddComponent<Transform> ();
		PlayerLoop.objects.Add (this);
	}

	public override string name { get; set; }

	public Transform transform { get; private set; }

	public GameObject gameObject {
		get { return this; }
	}

	public bool activeInHierarchy {
		get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public void SetActive (bool value) {
		activeSelf = value;
	}

	public T GetComponent<T> () {
		return components.OfType<T> ().FirstOrDefault ();
	}

	public T[] GetComponents<T> () {
		return components.OfType<T> ().ToArray ();
	}

	public T GetComponentInChildren<T> () {
		// The object's own component is returned even when the object is inactive; Unity returns a
		// component only from an active GameObject.
		T own = GetComponent<T> ();
		if (own != null)
			return own;
		return transform.children.Where (c => c.gameObject.activeInHierarchy)
			.Select (c => c.gameObject.GetComponentInChildren<T> ()).FirstOrDefault (c => c != null);
	}

	/// <summary>A Transform subclass (RectTransform) takes the place of the plain transform.</summary>
	public T AddComponent<T> () where T : Component, new () {
		T component = new T ();
		component.gameObject = this;
		if (component is Transform t) {
			if (transform != null) {
				t.CopyPlace (transform);
				components.Remove (transform);
			}
			transform = t;
		}
		components.Add (component);
		return component;
	}

	/// <summary>
	/// Matches the whole name only; Unity also takes a path through the hierarchy separated by '/'.
	/// </summary>
	public static GameObject Find (string name) {
		return PlayerLoop.objects.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
	}

	public static GameObject[] FindGameObjectsWithTag (string tag) {
		// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		return PlayerLoop.objects.Where (go => go.tag == tag && go.activeInHierarchy).ToArray ();
	}

	/// <summary>A deep copy in the scene: its components are copied field by field.</summary>
	internal GameObject Copy (Transform parent) {
		GameObject copy = new GameObject (name) { tag = tag, layer = layer, activeSelf = activeSelf };
		copy.components.Clear ();
		foreach (Component c in components) {
			Component clone = c.Clone ();
			clone.gameObject = copy;
			copy.components.Add (clone);
			if (clone is Transform t) {
				copy.transform = t;
				t.children = new List<Transform> ();
				t.parent = null;
			}
		}
		copy.transform.SetParent (parent, false);
		foreach (Transform child in transform.children.ToArray ())
			child.gameObject.Copy (copy.transform);
		return copy;
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }

	public Transform transform {
		get { return gameObject.transform; }
	}

	public override string name {
		get { return gameObject.name; }
		set { gameObject.name = value; }
	}

	public string tag {
		get { return gameObject.tag; }
	}

	public T GetComponent<T> () {
		return gameObject.GetComponent<T> ();
	}

	public T GetComponentInChildren<T> () {
		return gameObject.GetComponentInChildren<T> ();
	}

	internal Component Clone () {
		// MemberwiseClone copies fields as they are, so a field pointing into the original
		// hierarchy still points there; Unity's Instantiate remaps such references to the copies.
		Component clone = (Component) MemberwiseClone ();
		clone.destroyed = false;
		if (clone is MonoBehaviour script)
			script.started = false;
		return clone;
	}
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;

	/// <summary>Runs the routine at once up to its first yield; the player loop resumes it.</summary>
	public void StartCoroutine (IEnumerator routine) {
		PlayerLoop.Step (new PlayerLoop.Routine { owner = this, body = routine });
	}

	public static void print (object message) {
		Debug.Log (message);
	}
}

public class Transform : Component {
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = Vector3.one;
	public Transform parent { get; internal set; }
	internal List<Transform> children = new List<Transform> ();

	internal void CopyPlace (Transform other) {
		localPosition = other.localPosition;
		localRotation = other.localRotation;
		localScale = other.localScale;
		parent = other.parent;
		children = other.children;
		if (parent != null)
			parent.children[parent.children.IndexOf (other)] = this;
		foreach (Transform child in children)
			child.parent = this;
	}

	/// <summary>A point in this transform's space, in world space.</summary>
	Vector3 TransformPoint (Vector3 point) {
		Vector3 local = localPosition + localRotation * Vector3.Scale (localScale, point);
		return parent == null ? local : parent.TransformPoint (local);
	}

	public Vector3 InverseTransformPoint (Vector3 point) {
		Vector3 local = (parent == null ? point : parent.InverseTransformPoint (point)) - localPosition;
		local = Quaternion.Inverse (localRotation) * local;
		return new Vector3 (local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
	}

	public Vector3 position {
		get { return parent == null ? localPosition : parent.TransformPoint (localPosition); }
		set { localPosition = parent == null ? value : parent.InverseTransformPoint (value); }
	}

	public Quaternion rotation {
		get { return parent == null ? localRotation : parent.rotation * localRotation; }
		set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
	}

	public Vector3 eulerAngles {
		get { return rotation.eulerAngles; }
	}

	public Vector3 lossyScale {
		get { return parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale); }
	}

	public void SetParent (Transform newParent) {
		SetParent (newParent, true);
	}

	/// <summary>With worldPositionStays the object keeps its place in the world.</summary>
	public void SetParent (Transform newParent, bool worldPositionStays) {
		Vector3 worldPosition = position;
		Quaternion worldRotation = rotation;
		Vector3 worldScale = lossyScale;
		if (parent != null)
			parent.children.Remove (this);
		parent = newParent;
		if (parent != null)
			parent.children.Add (this);
		if (worldPositionStays) {
			position = worldPosition;
			rotation = worldRotation;
			Vector3 parentScale = parent == null ? Vector3.one : parent.lossyScale;
			localScale = new Vector3 (worldScale.x / parentScale.x, worldScale.y / parentScale.y, worldScale.z / parentScale.z);
		}
	}

	/// <summary>Moves along the object's own axes.</summary>
	public void Translate (Vector3 translation) {
		position += rotation * translation;
	}
}

public class RectTransform : Transform {
	public Vector2 sizeDelta;
}
}
