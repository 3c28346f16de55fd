/*
 * Each frame, awards 220 points per second for a held spin or flip while the player is airborne
 * and not crushed, and mirrors each into the tricks manager's spin and flip flags.
 */
using UnityEngine;
using UnityEngine.UI;
public class TricksManagerFlipSpin : MonoBehaviour
{

    public ElementoInteractivo2 flip;
    public ElementoInteractivo3 spin;
    public PlayerController player;
    public TricksManager tricks;

    void Update()
    {
        SpinAndFlipPoints();
    }

    public void SpinAndFlipPoints()
    {


        // Spin also requires the player's JumpOffTricksBoxOnYesFrontBack flag to be false and
        // posts Spin every frame; flip checks contactBox instead. Both together add 440 per
        // second, e.g. 110 over a quarter second.
        if (spin.spin && !player.grounded && !player.JumpOffTricksBoxOnYesFrontBack && !player.crushed)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "Spin");
            ScoreManager.scoreCount += 220 * Time.deltaTime;
            tricks.doingTrickSpin = true;
        }
        else
        {
            tricks.doingTrickSpin = false;

        }

        if (flip.flip && !player.grounded && !player.contactBox && !player.crushed)
        {

            ScoreManager.scoreCount += 220 * Time.deltaTime;
            tricks.doingTrickFlip = true;
        }
        else
        {
            tricks.doingTrickFlip = false;

        }

    }
}
