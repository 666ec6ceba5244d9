// A stand-in for the Unity engine, which can't be had here: only the members the scripts call, plus the
// engine's part (objects, lifetimes, the frame step and by-name messages). No rendering, physics, sound or scenes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 forward => new Vector3(0, 0, 1);
	public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public override string ToString() => string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
}

// Holds the turn as Euler angles; the scripts only copy rotations and turn about y.
public struct Quaternion {
	public Vector3 eulerAngles;
	public static Quaternion identity => new Quaternion();
}

public struct Color {
	public float r, g, b, a;
	public static Color black => new Color { a = 1 };
	public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
}

public static class Mathf {
	public const float Rad2Deg = 57.29578f, Deg2Rad = 0.01745329f;
	public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
}

public static class Random {
	static System.Random generator = new System.Random();
	public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	public static int Range(int min, int max) => generator.Next(min, max);
}

public static class Time {
	public static float deltaTime = 0.02f;
}

// The host sets the mouse position and the buttons ("Fire1", "mouse 0") pressed or released in this frame.
public static class Input {
	public static Vector3 mousePosition;
	public static HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();
	public static bool GetButtonDown(string button) => pressed.Contains(button);
	public static bool GetButtonUp(string button) => released.Contains(button);
	public static bool GetMouseButtonDown(int button) => GetButtonDown("mouse " + button);
	public static bool GetMouseButtonUp(int button) => GetButtonUp("mouse " + button);
}

// There are no scenes: what was asked is recorded and printed.
public static class Application {
	public static string loadedLevelName, openedURL;
	public static int loadedLevel;
	public static bool quitRequested;
	public static void LoadLevel(string name) { loadedLevelName = name; Console.WriteLine("LoadLevel " + name); }
	public static void LoadLevel(int index) { loadedLevel = index; Console.WriteLine("LoadLevel " + index); }
	public static void Quit() { quitRequested = true; Console.WriteLine("Quit"); }
	public static void OpenURL(string url) { openedURL = url; Console.WriteLine("OpenURL " + url); }
}

public static class PlayerPrefs {
	static Dictionary<string, int> values = new Dictionary<string, int>();
	public static int GetInt(string key) => values.GetValueOrDefault(key);
	public static void SetInt(string key, int value) { values[key] = value; }
}

public class RequireComponent : Attribute {
	public Type m_Type0;
	public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
}

public class Object {
	public string name;
	internal bool destroyed;

	// A destroyed object tests false, as in Unity.
	public static implicit operator bool(Object o) => o != null && !o.destroyed;

	// Clones the original's whole object, every component with its field values, into play.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject source = original as GameObject ?? ((Component)original).gameObject;
		GameObject clone = new GameObject(source.name + "(Clone)");
		clone.tag = source.tag;
		clone.components.Clear();
		foreach (Component component in source.components) {
			Component copy = (Component)component.MemberwiseClone();
			copy.gameObject = clone;
			if (copy is MonoBehaviour) ((MonoBehaviour)copy).started = false;
			clone.components.Add(copy);
		}
		clone.transform.position = position;
		clone.transform.rotation = rotation;
		return original is GameObject ? clone : clone.GetComponent(original.GetType());
	}

	// Takes the object out of play at once; destroying it again does nothing.
	public static void Destroy(Object o) {
		if (!o) return;
		o.destroyed = true;
		GameObject gameObject = o as GameObject;
		if (gameObject == null) {
			((Component)o).gameObject.components.Remove((Component)o);
			return;
		}
		GameObject.all.Remove(gameObject);
		foreach (Component component in gameObject.components) component.destroyed = true;
	}

	public static Object[] FindObjectsOfType(Type type) {
		List<Object> found = new List<Object>();
		foreach (GameObject gameObject in GameObject.all)
			if (gameObject.active) found.AddRange(gameObject.components.FindAll(type.IsInstanceOfType));
		return found.ToArray();
	}
}

public class GameObject : Object {
	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string tag = "Untagged";
	// An inactive object, such as a prefab, is kept out of play.
	public bool active = true;

	public GameObject(string name) { this.name = name; all.Add(this); AddComponent<Transform>(); }
	public GameObject gameObject => this;
	public Transform transform => GetComponent<Transform>();

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component AddComponent(Type type) {
		foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (GetComponent(required.m_Type0) == null) AddComponent(required.m_Type0);
		Component component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

	// Calls the method of that name, of any access, on each of the object's scripts.
	public void SendMessage(string methodName, object value = null) {
		foreach (Component component in components.ToArray())
			if (component is MonoBehaviour) ((MonoBehaviour)component).Call(methodName, value);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public AudioSource audio => gameObject.GetComponent<AudioSource>();
	public Renderer renderer => gameObject.GetComponent<Renderer>();
}

public class Transform : Component {
	public Vector3 position;
	Vector3 angles;

	// Each angle reads back within [0, 360).
	public Vector3 eulerAngles {
		get => angles;
		set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
	}
	public Quaternion rotation {
		get => new Quaternion { eulerAngles = angles };
		set => eulerAngles = value.eulerAngles;
	}
	public Vector3 forward => Turned(Vector3.forward);

	// Moves along the object's own axes.
	public void Translate(Vector3 translation) { position = position + Turned(translation); }

	Vector3 Turned(Vector3 v) {
		float sin = (float)Math.Sin(angles.y * Mathf.Deg2Rad), cos = (float)Math.Cos(angles.y * Mathf.Deg2Rad);
		return new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
	}

	static float Wrap(float angle) { angle %= 360; return angle < 0 ? (angle + 360) % 360 : angle; }
}

public class Behaviour : Component { }

public class MonoBehaviour : Behaviour {
	internal bool started;

	internal void Call(string methodName, object value = null) {
		MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null) method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
	}
}

public class Rigidbody : Component {
	public Vector3 velocity;
	public void AddForce(Vector3 force) { velocity = velocity + force; }
}

public class Collider : Component { }

public class Material {
	public Color color = Color.white;
}

public class Renderer : Component {
	public Material material = new Material();
	public bool enabled = true;
}

public class SpriteRenderer : Renderer { }

public class TextMesh : Component {
	public string text;
}

public class AudioSource : Behaviour {
	public bool mute, playOnAwake, isPlaying;
	public void Play() { isPlaying = true; }
}

public class Animator : Behaviour {
	Dictionary<string, bool> bools = new Dictionary<string, bool>();
	public void SetBool(string name, bool value) { bools[name] = value; }
	public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

// A camera looking straight down: world x maps to screen x and world z to screen y.
public class Camera : Behaviour {
	const float PixelsPerUnit = 100;
	public Vector3 WorldToScreenPoint(Vector3 position) {
		Vector3 eye = transform.position;
		return new Vector3((position.x - eye.x) * PixelsPerUnit, (position.z - eye.z) * PixelsPerUnit, eye.y - position.y);
	}
}

// The host's part: a new, empty scene and one frame of the game loop.
public static class Engine {
	public static void NewScene() { GameObject.all.Clear(); }

	public static void Step() {
		Object[] scripts = Object.FindObjectsOfType(typeof(MonoBehaviour));
		// Main as a script wakes, then Start, once each; then Update every frame.
		foreach (MonoBehaviour script in scripts)
			if (script && !script.started) { script.started = true; script.Call("Main"); script.Call("Start"); }
		foreach (MonoBehaviour script in scripts)
			if (script && script.gameObject.active) script.Call("Update");
		Input.pressed.Clear();
		Input.released.Clear();
	}
}

}
