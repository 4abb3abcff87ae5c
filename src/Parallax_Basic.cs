/*
 * Scrolls the material's main texture by an offset that grows with Time.time. For example, after 5
 * seconds at speed 0.1 the offset is 0.5.
 */
using UnityEngine;

public class Parallax_Basic : MonoBehaviour {
	
	//set scale of background scroll
	public float ScrollSpeedX = 0.1f;
	public float ScrollSpeedY = 0.1f;
	
	void Update () {
		float offsetX = (Time.time * ScrollSpeedX);
		float offsetY = (Time.time * ScrollSpeedY);
		
		renderer.material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
	}
}
