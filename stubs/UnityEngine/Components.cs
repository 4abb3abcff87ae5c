// Stand-in for the Unity engine, which can't be had here: the components and values the scripts
// use. Nothing is rendered, played or simulated; each keeps the state that is set on it.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2(0, 0); }
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 normalized {
			get {
				// Any length above zero is normalized, unlike Unity, which returns the zero vector
				// when the length is below a small epsilon.
				float length = (float) Math.Sqrt(x * x + y * y + z * z);
				return length > 0 ? this * (1 / length) : this;
			}
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion(0, 0, 0, 1); }
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red {
			get { return new Color(1, 0, 0, 1); }
		}

		public static Color blue {
			get { return new Color(0, 0, 1, 1); }
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	// Screen and world points map one to one.
	public class Camera : Component {
		public static Camera main {
			get {
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera ? camera.GetComponent<Camera>() : null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			return position;
		}
	}

	public class Collider2D : Component {
		public Vector2 size;
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public static class Physics2D {
		// Only the point is tested: the hit is the active collider whose box holds it.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject gameObject in Engine.scene) {
				Collider2D box = gameObject.GetComponent<Collider2D>();
				Vector3 center = gameObject.transform.position;
				if (gameObject.active && box && Math.Abs(origin.x - center.x) <= box.size.x / 2 && Math.Abs(origin.y - center.y) <= box.size.y / 2) {
					hit.collider = box;
					break;
				}
			}
			return hit;
		}
	}

	// No physics is simulated: the velocities are kept as they are set.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
		public bool fixedAngle;

		/// <summary>
		/// The torque is added to angularVelocity at once, unlike Unity, where it changes the spin
		/// through the body's inertia during the physics steps.
		/// </summary>
		public void AddTorque (float torque) {
			angularVelocity += torque;
		}
	}

	public class Animator : Component {
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger (string name, int value) {
			integers[name] = value;
		}

		public int GetInteger (string name) {
			int value;
			integers.TryGetValue(name, out value);
			return value;
		}
	}

	public class AudioClip : Object {
	}

	// Records the clips played.
	public class AudioSource : Component {
		public float volume = 1;
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot (AudioClip clip) {
			played.Add(clip);
		}
	}

	public class GUIText : Component {
		public string text;
	}

	public class Material {
		public Vector2 mainTextureOffset;

		/// <summary>
		/// Only _MainTex reaches mainTextureOffset and other names are dropped, unlike Unity, which
		/// keeps an offset for any texture property.
		/// </summary>
		public void SetTextureOffset (string name, Vector2 offset) {
			if (name == "_MainTex") {
				mainTextureOffset = offset;
			}
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}
}
