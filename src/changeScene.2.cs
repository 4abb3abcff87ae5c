/*
 * Loads the scene whose build index is passed in, replacing the current one.
 */
using UnityEngine;

public class changeScene : MonoBehaviour {
	
	public void ChangeToScene(int sceneToChangeTo){
		Application.LoadLevel(sceneToChangeTo);
	}
}
