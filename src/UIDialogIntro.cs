/*
 * Plays the five-line opening dialogue. Each OnClick moves both counters forward together, Update
 * shows the line for the current step with the saved name inserted, and after the fifth click the
 * "scrollieTwo" scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDialogIntro : MonoBehaviour {

	public Text dialogText;
	private string charName;
	private string dialogString;
	private int clickCount;
	private int animationState;
	public Animator animator;
	// Use this for initialization
	void Start () {
		dialogText=GameObject.Find("DialogText").GetComponent<Text>();
		// This is empty when no name has been saved, since PlayerPrefs then returns an empty
		// string.
		charName=PlayerPrefs.GetString("charName");
		animator = GetComponent<Animator>();
	}

	void Update(){
		// The text is assigned before this frame's line is chosen, so it trails the click by one
		// frame.
		dialogText.text=dialogString;
		if (clickCount == 0) {
			dialogString="Hey, "+charName+".  how are ya?  You're coming with me to the Dead show right, man?";
		}
		if(animationState == 0){
			// Here changeState follows the step exactly, 0 through 4, because clickCount and
			// animationState always hold the same value.
			animator.SetInteger("changeState",0);
		}
		if (clickCount == 1) {
			dialogString="Come on, "+charName+"!  You don't remember old Uncle Gary?!  I guess it has been a while, man.";
		}
		if(animationState == 1){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 2) {
			dialogString="Anyway man, you are in for quite a ride.  To get to the show you're going to have to drive this bus, man.";
		}
		if(animationState == 2){
			animator.SetInteger("changeState",2);
		}
		if (clickCount == 3) {
			dialogString="Just tap on the screen and collect the good stuff, and avoid scary stuff like lions!  It shouldn't be too hard man, just keep your eyes open.";
		}
		if(animationState == 3){
			animator.SetInteger("changeState",3);
		}
		if (clickCount == 4) {
			dialogString="Hey wait a second man, did you eat that chocolate covered mushroom?!  Oh man, we are in for a long strange trip!  You gotta figure out how to get 75 points, or we're done for man!";
		}
		if(animationState == 4){
			animator.SetInteger("changeState",4);
		}
		if (clickCount == 5) {
			Application.LoadLevel("scrollieTwo");
		}
	}

	public void OnClick(){
		clickCount++;
		animationState++;
	}
}
