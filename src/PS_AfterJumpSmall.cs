/*
 * Drives this object's particle system at lower horizontal speeds from the mid-reception contact
 * flag, and stops it whenever the player is crushed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PS_AfterJumpSmall : MonoBehaviour
{

    public PlayerController player;
    public ReceptionMidleContactPs controlMidle;

    public GameObject Ps_AfterJumpSmall;
    private ParticleSystem pSAfterJumpSmall;
    // Use this for initialization
    void Start()
    {
        pSAfterJumpSmall = GetComponent<ParticleSystem>();

    }

    // Update is called once per frame
    void Update()
    {
        if (controlMidle.receptionMidle)
        {
            if (player.rb2d.velocity.x < 15 && !pSAfterJumpSmall.isPlaying)
            {
                pSAfterJumpSmall.Play();
            }
        }

        // During contact it starts below speed 15. After contact it stops only at 5 or less, so at
        // speed 10 it keeps playing; negative speeds also count as below both limits.
        if (!controlMidle.receptionMidle)
        {
            if (player.rb2d.velocity.x <= 5 && pSAfterJumpSmall.isPlaying)
            {
                pSAfterJumpSmall.Stop();
            }
        }

        //controles qudefinitivos ------------

        if (player.crushed && pSAfterJumpSmall.isPlaying)
        {
            pSAfterJumpSmall.Stop();
        }
    }
}
