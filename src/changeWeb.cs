/*
 * Hands the given address string to Application.OpenURL, which opens it outside the app.
 */
using UnityEngine;

public class changeWeb : MonoBehaviour {

	public void changeToWeb(string website){
		Application.OpenURL(website);
	}
	
}
