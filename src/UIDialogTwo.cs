/*
 * Plays the five-line dialogue after level one. OnClick moves the step on, Update shows that
 * step's line with the saved name and sets changeState to match, and the fifth click loads
 * "scrollieThree".
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDialogTwo : MonoBehaviour {

	public Text dialogText;
	private string charName;
	private string dialogString;
	private int clickCount;
	private int animationState;
	public Animator animator;
	// Use this for initialization
	void Start () {
		dialogText=GameObject.Find("DialogText").GetComponent<Text>();
		// Without a saved name, PlayerPrefs yields an empty string, which the lines insert as is.
		charName=PlayerPrefs.GetString("charName");
		animator = GetComponent<Animator>();
	}
	
	void Update(){
		// The text is written before dialogString changes this frame, so the screen lags the click
		// by one frame.
		dialogText.text=dialogString;
		if (clickCount == 0) {
			dialogString="Well you did it, "+charName+".  you beat level one.";
		}
		if(animationState == 0){
			// changeState equals the step, 0 to 4, because both counters start at 0 and rise
			// together.
			animator.SetInteger("changeState",0);
		}
		if (clickCount == 1) {
			dialogString="And I gotta say,  "+charName+", that was some amazing driving, man, especially considering what was in that chocolate!";
		}
		if(animationState == 1){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 2) {
			dialogString="But we're not out of the woods yet, still a long way to the show, and I should have told you...";
		}
		if(animationState == 2){
			animator.SetInteger("changeState",2);
		}
		if (clickCount == 3) {
			dialogString="The fuzz is on my tail man, they got my number, that means they got yours, man.  Level 2 approacheth!";
		}
		if(animationState == 3){
			animator.SetInteger("changeState",3);
		}
		if (clickCount == 4) {
			dialogString="You gotta grab as much gas and spare change as you can, man, and above all else, AVOID THE COPS!";
		}
		if(animationState == 4){
			animator.SetInteger("changeState",4);
		}
		if (clickCount == 5) {
			Application.LoadLevel("scrollieThree");
		}
	}
	
	public void OnClick(){
		clickCount++;
		animationState++;
	}
}
