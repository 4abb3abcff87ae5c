using UnityEngine;

public class ScrollingScript : MonoBehaviour {
	
	/// <summary>
	/// Public so the speed can be set per object in the Inspector.
	/// </summary>
	public Vector2 speed = new Vector2(2,2);
	
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
