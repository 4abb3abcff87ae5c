/*
 * In Start, gives the planet a horizontal speed from planetSpeed.x and a random vertical drift of
 * up to 0.5 either way.
 */
using UnityEngine;

public class MovePlanets2 : MonoBehaviour {
	public Vector2 planetSpeed=new Vector2(-2.5f,0f);
	private float maxPlanetSpeedDeviation;
	
	void Awake() {
		maxPlanetSpeedDeviation = 0.5f;
			
	}
	
	void Start() {
		rigidbody2D.velocity = new Vector2 (planetSpeed.x, Random.Range(-maxPlanetSpeedDeviation, maxPlanetSpeedDeviation));
	}
}
