using UnityEngine;

public class ScrollScriptthree : MonoBehaviour {
	public float speed;
	
	/// <summary>
	/// Vertical scroll; a speed of 0.5 moves the texture one full tile every 2 seconds.
	/// </summary>
	void Update () {
		// Animate the texture by modifying the texture offset 
		// every frame
		renderer.material.mainTextureOffset = new Vector2(0, Time.time * speed);
	}
}
