/*
 * On the game-over screen, each finished first touch is converted to a world point and tested with
 * a zero-length 2D raycast. The name of the collider under the finger chooses the scene to load.
 */
using UnityEngine;

public class GameoverButtonPressedStory : MonoBehaviour {
		
	void Update () {
		AndroidCheck();
	}
	
	void AndroidCheck(){
		
		if( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
			Vector3 worldTouchPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

			RaycastHit2D myHit = Physics2D.Raycast(worldTouchPoint, Vector2.zero);
			
			// A touch over empty space gives a null collider and does nothing. Only colliders
			// named Restart or Home react; Restart goes to talkieOne and Home to tutorial4.
			if( myHit.collider != null) {
				switch (myHit.collider.name) {
					//Restart the level, not the scrolling one
					case "Restart":
						Application.LoadLevel("talkieOne");
					break;
					
					case "Home":
						Application.LoadLevel("tutorial4");
					break;
					
				}
			}
		}
	}
	
	void EditorCheck() {
		
		if( Input.GetMouseButtonUp(0)) {
			Vector3 worldTouchPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			RaycastHit2D myHit = Physics2D.Raycast(worldTouchPoint, Vector2.zero);
			
			if( myHit.collider != null) {
				switch (myHit.collider.name) {
					//Restart the level, not the scrolling one
					case "Restart":
						Application.LoadLevel("talkieOne");
					break;
					
					case "Home":
						Application.LoadLevel("tutorial4");
					break;
					
				}
			}
		}
	}
}
