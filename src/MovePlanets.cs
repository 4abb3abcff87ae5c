/*
 * Launches each planet leftward at planetSpeed.x, with a random vertical speed between -0.5 and
 * 0.5, set once in Start.
 */
using UnityEngine;
public class MovePlanets : MonoBehaviour{
	
	public Vector2 planetSpeed=new Vector2(-2.5f,0f);
	private float maxPlanetSpeedDeviation;
	
	void Awake() {
		maxPlanetSpeedDeviation = 0.5f;
			
	}
	
	void Start() {
		rigidbody2D.velocity = new Vector2 (planetSpeed.x, Random.Range(-maxPlanetSpeedDeviation, maxPlanetSpeedDeviation));
	}
}
