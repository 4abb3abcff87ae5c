using UnityEngine;

public class ScrollingBG : MonoBehaviour {
	public float speed;
	
	/// <summary>
	/// Horizontal scroll; the offset is based on time since startup, not time since the scene
	/// loaded.
	/// </summary>
	void Update () {
		// Animate the texture by modifying the texture offset 
		// every frame
		renderer.material.mainTextureOffset = new Vector2(Time.time * speed, 0);
	}
}
