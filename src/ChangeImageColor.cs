/*
 * Recolors the Image on this object red or blue on request; Start must have found the Image before
 * Red or Blue is called.
 */
using UnityEngine;

using UnityEngine.UI;

public class ChangeImageColor : MonoBehaviour {
	Image image;

	void Start(){
		image = GetComponent<Image> (); 
	}
	public void Red () {
		image.color = Color.red;
	}
	
	public void Blue () {
		image.color = Color.blue;
	}
}
