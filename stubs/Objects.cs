// Stand-in for the Unity engine (not Unity's code): the scene's objects, their components and the
// messages the engine sends them. The host (the tests, the example) makes the objects a scene would
// hold and sends Start, Update, OnGUI and collisions through SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// The delay is not simulated: the object goes at once.
		public static void Destroy(Object obj, float t) {
			Destroy(obj);
		}

		// A destroyed GameObject leaves the scene but keeps its components readable; a destroyed
		// component leaves its object.
		public static void Destroy(Object obj) {
			if (obj is GameObject go) {
				GameObject.scene.Remove(go);
			} else if (obj is Component c) {
				c.gameObject.components.Remove(c);
			}
		}
	}

	public class GameObject : Object {
		// The live objects of the loaded scene.
		public static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		// What a scene load does: the old scene's objects are gone.
		public static void NewScene() {
			scene.Clear();
		}

		// The host's frame: calls the method on every live, active object of the scene that has it.
		public static void SendToAll(string methodName) {
			foreach (GameObject go in scene.ToArray()) {
				if (go.active && scene.Contains(go)) {
					go.Send(methodName, null);
				}
			}
		}

		public static GameObject Find(string name) {
			return scene.Find(go => go.active && go.name == name);
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public void SendMessage(string methodName, object value = null) {
			if (!Send(methodName, value)) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		// Calls the method of that name on each component, passing the value only to a method
		// that takes one; false when no component has it.
		bool Send(string methodName, object value) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null) {
					continue;
				}
				received = true;
				object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			return received;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName) {
			gameObject.SendMessage(methodName);
		}
	}

	public class Coroutine {
	}

	public class MonoBehaviour : Component {
		public static void print(object message) {
			Debug.Log(message);
		}

		// Runs the routine to its end at once: nothing is waited for.
		public Coroutine StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {
				if (routine.Current is IEnumerator inner) {
					StartCoroutine(inner);
				}
			}
			return new Coroutine();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
	}

	public class Collider : Component {
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	// No physics step: the pushes are summed so that they can be read.
	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force) {
			velocity = velocity + force;
		}

		public void AddForce(float x, float y, float z) {
			AddForce(new Vector3(x, y, z));
		}

		public void AddTorque(Vector3 torque) {
			angularVelocity = angularVelocity + torque;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class GUIText : Component {
		public string text;
		public Font font;
		public FontStyle fontStyle;
	}

	public class Collision {
		public GameObject gameObject;

		public Collision(GameObject other) {
			gameObject = other;
		}
	}

	// Looks straight down: screen x and y are world x and z, one pixel to one unit.
	public class Camera : Component {
		public static Camera mainCamera {
			get {
				GameObject go = GameObject.scene.Find(o => o.active && o.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 screenPoint) {
			return new Ray(new Vector3(screenPoint.x, transform.position.y, screenPoint.y), new Vector3(0, -1, 0));
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		// The rays here point straight down, as ScreenPointToRay makes them: the hit is the
		// highest collider box under the ray's origin.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float top = float.MinValue;
			foreach (GameObject go in GameObject.scene) {
				Collider c = go.GetComponent<Collider>();
				if (c == null || !go.active) {
					continue;
				}
				Bounds box = c.bounds;
				Vector3 min = box.center - box.extents;
				Vector3 max = box.center + box.extents;
				if (ray.origin.x >= min.x && ray.origin.x <= max.x && ray.origin.z >= min.z && ray.origin.z <= max.z
					&& min.y <= ray.origin.y && max.y > top) {
					top = max.y;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}

		// Collisions come from the host, so there is nothing to ignore.
		public static void IgnoreCollision(Collider a, Collider b) {
		}
	}
}
