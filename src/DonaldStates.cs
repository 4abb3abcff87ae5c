using UnityEngine;

//This script controls my state machine
public class DonaldStates : MonoBehaviour {

	/// <summary>
	/// Null until Start runs, so calling a state method before then throws.
	/// </summary>
	private Animator animator;

	// Use this for initialization
	void Start () 
	{
		//Grab my Animator
		animator = GetComponent<Animator>();
	}

    public void IdleState()
    {
        // Each number must match a changeState transition condition in the Animator controller.
        animator.SetInteger("changeState", 1);
    }
    //These functions convinently expose events to Unity
    public void TalkingState()
    {
        animator.SetInteger("changeState", 0);
    }

    public void AngryState()
    {
        animator.SetInteger("changeState", 3);
    }

    public void LowState()
    {
        animator.SetInteger("changeState", 4);
    }
    public void ShockedState()
    {

        animator.SetInteger("changeState", 5);
    }
}
