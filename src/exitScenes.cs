/*
 * Quits the application when exitScene is called; the editor ignores the call.
 */
using UnityEngine;

public class exitScenes : MonoBehaviour {

	public void exitScene(){
		Application.Quit();
	}
}
