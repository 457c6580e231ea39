// Stand-in for the Unity engine: objects, components, scripts and the engine's loop, as plain as the
// scripts in src/ need. It is not Unity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		public static implicit operator bool (Object o) {
			return !(o is null);
		}

		/// <summary>
		/// Clones the object with a copy of each of its components, into the scene.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name + "(Clone)") { tag = original.tag, layer = original.layer };
			copy.SetActive (original.activeSelf);
			foreach (Component c in original.components.Where (c => !(c is Transform))) {
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) {
			Engine.objects.Remove (obj as GameObject);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		/// <summary>
		/// Runs the coroutine to its first yield now; the engine goes on with it each step.
		/// </summary>
		public void StartCoroutine (string methodName) {
			IEnumerator routine = (IEnumerator)Engine.Call (this, methodName);
			if (routine.MoveNext ()) {
				Engine.coroutines.Add ((this, routine));
			}
		}
	}

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// A new object is in the scene; a prefab is one taken out of Engine.objects.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public Component GetComponent (string type) {
			return components.Find (c => c.GetType ().Name == type);
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find (o => o.tag == tag && o.activeSelf);
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name && o.activeSelf);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every script of the object.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ()) {
				Engine.Call (script, methodName, value);
			}
		}
	}

	public class WaitForSeconds {

		internal readonly float until;

		public WaitForSeconds (float seconds) {
			until = Engine.time + seconds;
		}
	}

	/// <summary>
	/// The stand-in's engine loop: one Step is one fixed step of 0.02 s followed by one frame.
	/// </summary>
	public static class Engine {

		public const float deltaTime = 0.02f;
		public static float time;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		internal static object Call (MonoBehaviour script, string methodName, object value = null) {
			MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions);
			if (method == null) {
				return null;
			}
			return method.Invoke (script, method.GetParameters ().Length == 0 ? null : new[] { value });
		}

		/// <summary>
		/// Empties the scene, as loading another one does.
		/// </summary>
		public static void Clear () {
			objects.Clear ();
			coroutines.Clear ();
			touching.Clear ();
		}

		public static void Step () {
			foreach (MonoBehaviour script in Scripts ().Where (s => !s.started)) {
				script.started = true;
				Call (script, "Start");
			}
			foreach (MonoBehaviour script in Scripts ()) {
				Call (script, "FixedUpdate");
			}
			Physics ();
			foreach (MonoBehaviour script in Scripts ()) {
				Call (script, "Update");
			}
			time += deltaTime;
			foreach ((MonoBehaviour owner, IEnumerator routine) in coroutines.ToArray ()) {
				bool waiting = routine.Current is WaitForSeconds wait && time < wait.until;
				if (!objects.Contains (owner.gameObject) || !waiting && !routine.MoveNext ()) {
					coroutines.Remove ((owner, routine));
				}
			}
			Input.pressed.Clear ();
		}

		/// <summary>
		/// The enabled scripts of the active objects still in the scene, one at a time.
		/// </summary>
		static IEnumerable<MonoBehaviour> Scripts () {
			foreach (GameObject o in objects.ToArray ()) {
				foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ()) {
					if (o.activeSelf && objects.Contains (o) && script.enabled) {
						yield return script;
					}
				}
			}
		}

		/// <summary>
		/// Moves every body, then tells both sides of each pair of boxes that begin to overlap.
		/// </summary>
		static void Physics () {
			List<GameObject> active = objects.Where (o => o.activeSelf).ToList ();
			foreach (Rigidbody2D body in active.SelectMany (o => o.GetComponents<Rigidbody2D> ())) {
				body.Simulate (deltaTime);
			}
			Collider2D[] colliders = active.SelectMany (o => o.GetComponents<Collider2D> ()).ToArray ();
			for (int i = 0; i < colliders.Length; i++) {
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider2D a = colliders [i], b = colliders [j];
					if (!a.Overlaps (b)) {
						touching.Remove ((a, b));
					} else if (objects.Contains (a.gameObject) && objects.Contains (b.gameObject) && (a.gameObject.GetComponent ("Rigidbody2D") != null || b.gameObject.GetComponent ("Rigidbody2D") != null) && touching.Add ((a, b))) {
						if (a.isTrigger || b.isTrigger) {
							a.gameObject.SendMessage ("OnTriggerEnter2D", b);
							b.gameObject.SendMessage ("OnTriggerEnter2D", a);
						} else {
							a.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { collider = b });
							b.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { collider = a });
						}
					}
				}
			}
		}
	}
}
