// Stand-in for the Unity engine: only the members that the page scripts and the example call.
// The example program plays the player: it builds the scenes, sends the messages and sets the taps.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public sealed class GameObject {
		// The open scene's objects.
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public static void print (object message) { Console.WriteLine(message); }
		// Nothing is invoked later here, so there is nothing to cancel.
		public void CancelInvoke (string methodName) { }
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	// An orthographic camera, one world unit a screen point.
	public class Camera : Behaviour {
		public static Camera main { get { return GameObject.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
		public Ray ScreenPointToRay (Vector3 position) { return new Ray { origin = position }; }
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo); }
		// Hits the first active object whose enabled box collider, a unit square around it, holds the ray's point.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit { collider = GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<BoxCollider>())
				.FirstOrDefault(c => c != null && c.enabled && Math.Abs(c.transform.position.x - ray.origin.x) <= 0.5f && Math.Abs(c.transform.position.y - ray.origin.y) <= 0.5f) };
			return hitInfo.collider != null;
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		// Set by the example for the one frame of a tap.
		public static bool tapping;
		public static bool GetMouseButtonDown (int button) { return button == 0 && tapping; }
	}

	public static class Application {
		public static string loadedLevelName;
		// A load waits here until the example opens the scene.
		public static bool isLoadingLevel;
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			isLoadingLevel = true;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		public static Dictionary<string, object> saved = new Dictionary<string, object>();
		public static bool HasKey (string key) { return saved.ContainsKey(key); }
		public static int GetInt (string key) { return saved.TryGetValue(key, out object value) && value is int number ? number : 0; }
		public static void SetInt (string key, int value) { saved[key] = value; }
		public static void SetFloat (string key, float value) { saved[key] = value; }
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public static class GUI {
		public static Color contentColor = Color.white;
		public static void Label (Rect position, string text, GUIStyle style) {
			Console.WriteLine("label " + text + " at (" + Math.Round(position.x) + ", " + Math.Round(position.y) + ")");
		}
	}

	public class GUIStyle {
		public int fontSize;
		public FontStyle fontStyle;
	}

	public enum FontStyle { Normal, Bold }

	public struct Rect {
		public float x, y;
		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public struct Vector2 { }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) { }
	}

	public class HideInInspector : Attribute { }
}
