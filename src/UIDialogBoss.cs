/*
 * Runs the boss dialogue. OnClick advances clickCount and animationState, and Update shows the
 * line for the current count, with charName from PlayerPrefs inserted. The fifth click loads
 * scrollieFour. Every animation branch sets changeState to 5, so the Animator gets the same value
 * whichever line is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDialogBoss : MonoBehaviour {

	public	Text 		dialogText;
	string 		charName;	
	string 		dialogString;
	int 		clickCount;
	int			animationState;
	public Animator 	animator;

	// Use this for initialization
	void Start () {

		// Start finds the object named DialogText and this object's Animator, overriding any
		// values assigned in the Inspector.
		dialogText = GameObject.Find ("DialogText").GetComponent<Text> ();
		charName = PlayerPrefs.GetString("charName");
		animator = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
		// The label is copied before dialogString is updated, so it lags the click by one frame.
		dialogText.text = dialogString;
			
		if (clickCount == 0) {
			dialogString = "Well well well, if it isn't " + charName + ".  I guess you're wondering where Uncle Gary is?";
		}

		if (animationState == 0){
			animator.SetInteger("changeState", 5);
		}
		
		if (clickCount == 1) {
			dialogString = "Don't look at me that way, " + charName + "!  Don't act surprised, this was the way it was always meant to go!";
		}
		
		if (animationState == 1){
			animator.SetInteger("changeState", 5);
		}
		if (clickCount == 2) {
			dialogString = "Join me " + charName + "!  With you by my side, we can make sure everything The Dead ever played meant nothing!";
		}
		
		if (animationState == 2){
			animator.SetInteger("changeState", 5);
		}
		if (clickCount == 3) {
			dialogString = "We take dirty hippies out of the equation!  We sell to the one percent!  Hippie Chic!  Box sets costing thousands of dollars!";
		}
		
		if (animationState == 3){
			animator.SetInteger("changeState", 5);
		}
		if (clickCount == 4) {
			dialogString = "What's that, " + charName + "?!  You refuse to sell out?!  Then if you ever want to see Uncle Gary again, you'll have to get past me!  MWAHAHAHAHA!!!!";
		}
		
		if (animationState == 4){
			animator.SetInteger("changeState", 5);
		}
		
		if (clickCount == 5) {
			Application.LoadLevel("scrollieFour");
		}
		
	}
	
	public void OnClick() {
		// animationState rises with clickCount but only selects branches that all send the value
		// 5.
		clickCount++;
		animationState++;
	}
}
