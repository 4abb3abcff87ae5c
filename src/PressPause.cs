/*
 * Pause menu for the scrolling level. Each finished first touch is raycast at its world point, and
 * the name of the hit collider pauses, resumes, restarts scrollie or goes to tutorial4. Start
 * hides the menu object; pausing sets timeScale to 0 and shows it.
 */
using UnityEngine;
using System.Collections;

public class PressPause : MonoBehaviour {

	public GameObject floppy;
	public GameObject pausemenu;

	// Use this for initialization
	void Start () {
		pausemenu.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		checkTouchAndroid();
	
	}
	
	void checkTouchAndroid(){
		
		if( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
			Vector3 worldTouchPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

			RaycastHit2D myHit = Physics2D.Raycast(worldTouchPoint, Vector2.zero);
			
			if( myHit.collider != null) {
				switch (myHit.collider.name) {
					case "PauseButton":
						StartCoroutine(stopFloppyFromMoving());
						// Pausing stops scaled time, which halts physics and Update movement that
						// use Time.deltaTime.
						Time.timeScale = 0;
						pausemenu.SetActive(true);
					break;
					
					case "ResumeGame":
						Time.timeScale = 1;
						pausemenu.SetActive(false);
					break;
					
					//Restart the level, not the scrolling one
					case "Restart":
						Application.LoadLevel("scrollie");
						// timeScale is set back to 1 so the loaded scene does not start frozen,
						// because the value carries across scene loads.
						Time.timeScale = 1;
					break;
					
					case "ReturnHome":
						Application.LoadLevel("tutorial4");
						Time.timeScale = 1;
					break;
					
				}
			}
		}
	}
	
	IEnumerator stopFloppyFromMoving() {
		yield return new WaitForSeconds(0.01f);
		floppy.rigidbody2D.velocity = Vector2.zero;
}
}
