/*
 * Replaces the current scene with the one at the given build index.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour {

	public void ChangeToScene(int sceneToChangeTo){
		Application.LoadLevel (sceneToChangeTo);
	}
}
