/*
 * Draws a Change Level button at mid-screen. It loads DidIChange when the current build index is
 * 1, or StoryMenu when it is 3.
 */
using UnityEngine;

public class LevelChanger_GUI : MonoBehaviour {
	
	void OnGUI(){
		
		if (GUI.Button(new Rect((Screen.width/2),(Screen.height/2),100,30), "Change Level")){
			
			if (Application.loadedLevel == 1){
				Application.LoadLevel("DidIChange");
			}

			if (Application.loadedLevel == 3){
				Application.LoadLevel("StoryMenu");
			}
		}
		
	}
}
