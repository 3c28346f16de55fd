/*
 * Drives this object's particle system from the mid-reception contact flag and the player's
 * horizontal speed, and stops it whenever the player is crushed.
 */
using UnityEngine;
using UnityEngine.UI;

public class PS_AfterJump : MonoBehaviour
{

    public PlayerController player;
    public ReceptionMidleContactPs controlMidle;
    private ParticleSystem pSAfterJump;
    public GameObject Ps_AfterJump;

    // Use this for initialization
    void Start()
    {
        pSAfterJump = GetComponent<ParticleSystem>();

    }

    // Update is called once per frame
    void Update()
    {
        if (controlMidle.receptionMidle)
        {
            if (player.rb2d.velocity.x > 15 && !pSAfterJump.isPlaying)
            {
                pSAfterJump.Play();
            }
        }

        // The start and stop conditions differ. At speed 20 during contact it plays, and once
        // contact ends it keeps playing until speed falls to 15 or below.
        if (!controlMidle.receptionMidle)
        {
            if (player.rb2d.velocity.x <= 15 && pSAfterJump.isPlaying)
            {
                pSAfterJump.Stop();
            }
        }

        //controles qudefinitivos ------------

        if (player.crushed && pSAfterJump.isPlaying)
        {
            pSAfterJump.Stop();
        }
    }
}
