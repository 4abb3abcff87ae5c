/*
 * Steps through a five-line dialogue. Each OnClick raises clickCount and animationState together,
 * and Update picks the line and the Animator changeState value for the current count, inserting
 * charName from PlayerPrefs. The fifth click loads DidIChange.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDialog : MonoBehaviour {

	public	Text 		dialogText;
	string 		charName;	
	string 		dialogString;
	int 		clickCount;
	int			animationState;
	public Animator 	animator;

	// Use this for initialization
	void Start () {

		// Start looks up the object named DialogText and this object's Animator, which replace any
		// values assigned in the Inspector.
		dialogText = GameObject.Find ("DialogText").GetComponent<Text> ();
		charName = PlayerPrefs.GetString("charName");
		animator = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
		// The text is set before dialogString is chosen, so each new line shows one frame after
		// its click.
		dialogText.text = dialogString;
			
		if (clickCount == 0) {
			dialogString = "Well you did it, " + charName + ".  you beat level one.";
		}

		if (animationState == 0){
			animator.SetInteger("changeState", 0);
		}
		
		if (clickCount == 1) {
			dialogString = "And I gotta say,  " + charName + ", that was some amazing driving, man, especially considering what was in that chocolate!";
		}
		
		if (animationState == 1){
			animator.SetInteger("changeState", 1);
		}
		if (clickCount == 2) {
			dialogString = "But we're not out of the woods yet, still a long way to the show, and I should have told you...";
		}
		
		if (animationState == 2){
			animator.SetInteger("changeState", 2);
		}
		if (clickCount == 3) {
			dialogString = "The fuzz is on my tail man, they got my number, that means they got yours, man.  Level 2 approacheth!";
		}
		
		if (animationState == 3){
			animator.SetInteger("changeState", 3);
		}
		if (clickCount == 4) {
			dialogString = "You gotta grab as much gas and spare change as you can, man, and above all else, AVOID THE COPS!";
		}
		
		if (animationState == 4){
			animator.SetInteger("changeState", 4);
		}
		
		if (clickCount == 5) {
			Application.LoadLevel("DidIChange");
		}
		
	}
	
	public void OnClick() {
		// Both counters rise in step, so changeState N is sent while line N is shown, for N from 0
		// to 4.
		clickCount++;
		animationState++;
	}
}
