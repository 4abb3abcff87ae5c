using UnityEngine;

public class AnimationAttempt : MonoBehaviour
{
    public Animator animator;
    int animationState = 0; //keeps state of character, allows for switch case if elements are ever added


    void Start()
    {
     

        // Replaces any Inspector-assigned Animator with this GameObject's own.
        animator = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        if (animationState == 0)
        {
            animator.SetInteger("changeState", 0);
        }
        if (animationState == 1)
        {
            animator.SetInteger("changeState", 1);
        }
        if (animationState == 2)
        {
            animator.SetInteger("changeState", 2);
        }
        if (animationState == 3)
        {
            animator.SetInteger("changeState", 3);
        }
        if (animationState == 4)
        {
            animator.SetInteger("changeState", 4);
        }
    }
    public void OnClick()
    {
        // Unbounded: from the fifth click the value exceeds 4, Update stops setting changeState,
        // and the animator keeps 4.
        animationState += 1;
    }
}
