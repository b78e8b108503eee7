// A plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	static List<Object> made = new ();
	public Object () => made.Add (this);
	///The newest made: each scene's own
	public static T FindObjectOfType<T> () where T : Object => made.FindLast (o => o is T) as T;
	public static implicit operator bool (Object o) => o != null;
}

public class GameObject : Object
{
	List<Component> components = new ();
	public Transform transform;
	public GameObject () => transform = AddComponent<Transform> ();

	public T AddComponent<T> () where T : Component, new ()
	{
		T component = new T { gameObject = this };
		components.Add (component);
		// Calls Start at once when the component is added, unlike Unity, which calls it later,
		// before the first frame update.
		Call (component, "Start");
		return component;
	}

	public T GetComponent<T> () where T : Component => components.Find (c => c is T) as T;
	public void BroadcastMessage (string methodName) => components.ForEach (c => Call (c, methodName));
	static void Call (Component c, string methodName) => c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
}

public class Transform : Component
{
	public Vector3 localPosition;
	public Quaternion rotation;
	public Transform root => this;
}

public class MonoBehaviour : Component
{
	public void StartCoroutine (System.Collections.IEnumerator routine)
	{
		// Runs the whole coroutine to its end at once and ignores what it yields, unlike Unity,
		// which advances it frame by frame.
		while (routine.MoveNext ()) {
		}
	}
}

public class TextMesh : Component
{
	public string text;
}

public class Rigidbody2D : Component
{
	public bool isKinematic;
}

public struct Vector3
{
	public float x, y, z;
	public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Quaternion
{
}

public static class Debug
{
	public static void Log (object message) => System.Console.WriteLine (message);
}

public static class PlayerPrefs
{
	static Dictionary<string, object> prefs = new ();
	public static void SetInt (string key, int value) => prefs [key] = value;
	public static int GetInt (string key) => prefs.GetValueOrDefault (key) as int? ?? 0;
	public static void SetString (string key, string value) => prefs [key] = value;
	public static string GetString (string key) => prefs.GetValueOrDefault (key) as string ?? "";
	public static void Save () { }
}
