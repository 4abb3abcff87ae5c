using UnityEngine;

public class ScrollScripttwo : MonoBehaviour {
	public float speed;
	
	/// <summary>
	/// Vertical scroll; a negative speed reverses the direction.
	/// </summary>
	void Update () {
		// Animate the texture by modifying the texture offset 
		// every frame
		renderer.material.mainTextureOffset = new Vector2(0, Time.time * speed);
	}
}
