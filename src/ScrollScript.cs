using UnityEngine;

public class ScrollScript : MonoBehaviour {
	public float speed;

/// <summary>
/// The offset grows with Time.time, so the scroll speed is the same at any frame rate.
/// </summary>
void Update () {
		// Animate the texture by modifying the texture offset 
		// every frame
		renderer.material.mainTextureOffset = new Vector2(0, Time.time * speed);
	}
}
