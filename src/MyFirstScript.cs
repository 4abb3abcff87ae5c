/*
 * Prints a title line once at Start, then the frame count and elapsed time on every frame.
 */
using UnityEngine;

public class MyFirstScript:MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		print ("-- Dr. Floppy : The Game --");
		print ("Inside start().");
		
	}
	
	
	void Update () {
		print ("Frame Count: "+Time.frameCount + "Time: "+Time.time);
	}
}
