/*
 * On each frame, a touch that ends is turned into a world point and tested against 2D colliders.
 * Hitting the collider named Restart loads scrollie, and hitting Home loads tutorial4.
 */
using UnityEngine;

public class GameoverButtonPressed : MonoBehaviour {
	
	void Update () {
		AndroidCheck ();
	}
	
	void AndroidCheck () {
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
			Vector3 position = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			// A ray with zero direction returns only a collider that contains the point; other
			// names and misses do nothing.
			RaycastHit2D hit = Physics2D.Raycast(position, Vector2.zero);
			if(hit.collider != null) {
				switch(hit.collider.name) {
					case "Restart":
						Application.LoadLevel("scrollie");
						break;
					case "Home":
						Application.LoadLevel("tutorial4");
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Mouse version of the same test, acting when the left button is released.
	/// </summary>
	void EditorCheck () {
		if (Input.GetMouseButtonUp (0)) {
			Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(position, Vector2.zero);
			if(hit.collider != null) {
				switch(hit.collider.name) {
					case "Restart":
						Application.LoadLevel("scrollie");
						break;
					case "Home":
						Application.LoadLevel("tutorial4");
						break;
				}
			}
		}
	}
}
