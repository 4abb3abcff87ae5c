/*
 * Destroys any object entering this 2D trigger whose tag is one of five listed names; objects with
 * other tags are left alone.
 */
using UnityEngine;

public class wall_destroyer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Tags are compared as exact strings, so each spelling must match precisely.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "RedDonutTag") {
			Destroy (other.gameObject);
		}
		if (other.tag == "RedPlanetTag") {
			Destroy (other.gameObject);
		}
		if (other.tag == "GreenPlanetTag") {
			Destroy (other.gameObject);
		}
		if (other.tag == "BluePlanetTag") {
			Destroy (other.gameObject);
		}
		if (other.tag == "YellowPlanetTag") {
			Destroy (other.gameObject);
		}
	}
}
