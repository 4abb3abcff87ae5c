// Stand-in for the Unity engine, which can't be had here: the scene's objects and their
// components, only as far as the scripts in src/ and the host that plays the engine's part need.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	// Identity is the reference, as in the engine; == adds only the destroyed check.
#pragma warning disable 660, 661
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator == (Object a, Object b) {
			return IsNull(a) ? IsNull(b) : (object) a == (object) b;
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool (Object obj) {
			return !IsNull(obj);
		}

		static bool IsNull (Object obj) {
			return (object) obj == null || obj.destroyed;
		}

		// A script that was awake gets OnDestroy.
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			if (obj is GameObject gameObject) {
				Engine.scene.Remove(gameObject);
				foreach (Component component in gameObject.components) {
					component.destroyed = true;
					if (component is MonoBehaviour script && script.awoken) {
						Engine.Call(script, "OnDestroy");
					}
				}
			}
		}

		// Copies a GameObject with its components and their field values; a destroyed one can't
		// be copied, as in the engine.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			if (!original) {
				throw new System.ArgumentException("The object to instantiate is null or destroyed.");
			}
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components) {
				if (!(component is Transform)) {
					copy.Add((Component) component.MemberwiseClone());
				}
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public Rigidbody2D rigidbody2D {
			get { return GetComponent<Rigidbody2D>(); }
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T) Add(new T());
		}

		internal Component Add (Component component) {
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script) {
				script.awoken = script.started = false;
			}
			Engine.Awake(this);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T) components.Find(component => component is T);
		}

		public void SetActive (bool value) {
			active = value;
			Engine.Awake(this);
		}

		// Calls the method on each of the object's scripts, private or not.
		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray()) {
				if (component is MonoBehaviour script) {
					Engine.Call(script, methodName, value);
				}
			}
		}

		// Finds active objects only.
		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.scene.Find(gameObject => gameObject.active && gameObject.tag == tag);
		}

		public static GameObject Find (string name) {
			return Engine.scene.Find(gameObject => gameObject.active && gameObject.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Rigidbody2D rigidbody2D {
			get { return GetComponent<Rigidbody2D>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool started;

		public static void print (object message) {
			Debug.Log(message);
		}

		// Runs to the first yield at once; the engine loop resumes it in later frames.
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}
	}
}
