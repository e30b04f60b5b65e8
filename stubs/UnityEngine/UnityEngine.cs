// Stand-in for the Unity engine, which can't run here: only the members that imagehandler.cs and the example's scene use, doing their plain work.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Removes and deactivates at once, and casting any Component fails; Unity delays
		/// destruction and can destroy components.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject gameObject = (GameObject)obj;
			GameObject.scene.Remove(gameObject);
			gameObject.SetActive(false);
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}
		public void SetActive(bool value) {
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T found) return found;
			}
			return null;
		}
		/// <summary>
		/// An unknown tag just matches nothing here; Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return scene.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {}

	public class SpriteRenderer : Component {
		public Color color;
	}

	public class Collider : Component {
		public Vector3 center, size;
	}

	public class Camera : Component {
		/// <summary>
		/// Unity projects through the camera; here the pixel becomes a ray straight along z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		public float this[int i] {
			get { return i == 0 ? x : i == 1 ? y : z; }
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin; this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// the nearest active collider box that the ray enters, found by the slab test
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject o in GameObject.scene) {
				Collider collider = o.GetComponent<Collider>();
				if (!o.activeSelf || collider == null) continue;
				float near = 0, far = nearest;
				for (int i = 0; i < 3; i++) {
					float low = collider.center[i] - collider.size[i] / 2 - ray.origin[i], high = low + collider.size[i];
					if (ray.direction[i] == 0) {
						if (low > 0 || high < 0) far = -1;
						continue;
					}
					float a = low / ray.direction[i], b = high / ray.direction[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near <= far) {
					nearest = near;
					hit.collider = collider;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static int releasedButton = -1;
		/// <summary>
		/// Stays true on every call until releasedButton changes; Unity reports the release for one
		/// frame only.
		/// </summary>
		public static bool GetMouseButtonUp(int button) {
			return button == releasedButton;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		// stands in for the phone's browser
		public static void OpenURL(string url) {
			Console.WriteLine(url);
		}
	}
}
