/*
 * Copies the player's two animation flags into the Animator each frame and sets bigJumpOn while
 * startAnimation is true, never clearing it here.
 */
using UnityEngine;

public class HelicopterOnAnimForJump : MonoBehaviour
{
    public PlayerController player;
    public Animator animator;

    void Awake()
    {
        animator.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update ()
    {
        animator.SetBool("startAnimation", player.startAnimation);
        animator.SetBool("startAnimation2", player.startAnimation2);

        if (player.startAnimation)
        {
            player.bigJumpOn = true;
        }

    }
}
