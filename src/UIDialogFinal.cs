/*
 * Shows a five-line closing dialogue built around the saved player name. OnClick advances the step
 * counters, Update displays that step's line and animator state every frame, and the fifth click
 * loads the "tutorial4" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDialogFinal : MonoBehaviour {

	public Text dialogText;
	private string charName;
	private string dialogString;
	private int clickCount;
	private int animationState;
	public Animator animator;
	// Use this for initialization
	void Start () {
		dialogText=GameObject.Find("DialogText").GetComponent<Text>();
		// PlayerPrefs returns an empty string when no name was saved, so the lines then read
		// without one.
		charName=PlayerPrefs.GetString("charName");
		animator = GetComponent<Animator>();
	}

	void Update(){
		// This copies last frame's string before a new one is picked, so a new line shows one
		// frame after its click.
		dialogText.text=dialogString;
		if (clickCount == 0) {
			dialogString="Congratulations "+charName+", you just won the game, man.";
		}
		if(animationState == 0){
			// changeState is 0 only on the first step; steps 1 to 4 all set it to 1.
			animator.SetInteger("changeState",0);
		}
		if (clickCount == 1) {
			dialogString="Now comes the crazy part "+charName+".  There is no Dead show man, the Dead stopped touring.";
		}
		if(animationState == 1){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 2) {
			dialogString="This was a test, "+charName+".  Guess what, you passed with flying colors.";
		}
		if(animationState == 2){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 3) {
			dialogString="You see, though The Dead no longer play, they wish for their spirit of grooviness to like, live on indefinitely, man.";
		}
		if(animationState == 3){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 4) {
			dialogString="You are a true Dead Head... A Dead Head in a new world my friend.  You must carry the torch for those of us slipping through the sands of time.  Thank you for everything.";
		}
		if(animationState == 4){
			animator.SetInteger("changeState",1);
		}
		if (clickCount == 5) {
			Application.LoadLevel("tutorial4");
		}
	}

	public void OnClick(){
		clickCount++;
		animationState++;
	}

}
