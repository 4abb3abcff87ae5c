/*
 * Runs a five-line dialogue between levels. OnClick advances the step, Update writes that step's
 * line with the saved name and sets its animator state each frame, and the fifth click loads
 * "scrollieFive".
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDialogThree : MonoBehaviour {
	public Text dialogText;
	private string charName;
	private string dialogString;
	private int clickCount;
	private int animationState;
	public Animator animator;
	// Use this for initialization
	void Start () {
		dialogText=GameObject.Find("DialogText").GetComponent<Text>();
		// A missing name comes back from PlayerPrefs as an empty string.
		charName=PlayerPrefs.GetString("charName");
		animator = GetComponent<Animator>();
	}

	void Update(){
		// The text is set from the previous frame's string, so each new line appears one frame
		// late.
		dialogText.text=dialogString;
		if (clickCount == 0) {
			dialogString="Dang "+charName+", you really are great at this, man.  You've driven to Dead shows before haven't ya?";
		}
		if(animationState == 0){
			animator.SetInteger("changeState",0);
		}
		if (clickCount == 1) {
			dialogString="Oh wow, look up ahead! "+charName+"!  I can't believe my eyes man!";
		}
		if(animationState == 1){
			// Steps 1 to 4 all use changeState 1; only step 0 uses 0.
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 2) {
			dialogString="Holy cow, man!  I mean, look at this "+charName+"!  This is incredible!  Sugar Magnolias!";
		}
		if(animationState == 2){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 3) {
			dialogString="Sugar Magnolias as far as the eye can see man!  This is a great omen!  The Dead must be playing close by!  Soon we will dance among them!";
		}
		if(animationState == 3){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 4) {
			dialogString="I've got to jump out the bus, man!  I have to do a groovy dance of gratitude, man!";
		}
		if(animationState == 4){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 5) {
			// clickCount reaches 5 only after the fifth click, once the last line has been shown.
			Application.LoadLevel("scrollieFive");
		}
	}
	
	public void OnClick(){
		clickCount++;
		animationState++;
	}
}
