/*
 * Tracks which trick zones the player's trigger overlaps and turns that into score and state.
 * OnTriggerStay2D matches the other collider's tag, sets the matching flag, shows the trick name,
 * pays a flat bonus, turns on per-second scoring and posts a notification; OnTriggerExit2D clears
 * that flag and the scoring. Update adds the per-second score and derives doingTrick and
 * doingTrickBox from the flags. It sets crushed when doingTrick coincides with the player's
 * JumpOffTricksBoxOnNoFrontBack flag and clears the trick text after landing. The score is the
 * static ScoreManager.scoreCount, shared with other classes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TricksManager : MonoBehaviour
{
    public PlayerController player;

    /// <summary>
    /// One flag per air trick zone, each set while its zone is overlapped; Update clears doingTrick
    /// only when all eight and the player's flip are false.
    /// </summary>
    public bool tail;
    public bool nose;
    public bool safety;
    public bool superman;
    public bool japan;
    public bool truckDriver;
    public bool doubleTail;
    public bool eagle;
    public bool upperBox;

    /// <summary>
    /// Box edge flags, set by the TrickBox tags; doingTrickBox is cleared when all four are false.
    /// </summary>
    public bool BoxUp;
    public bool BoxDown;
    public bool BoxBack;
    public bool BoxForward;


    public bool doingTrick;
    public bool doingTrickBox;
    public bool doingTrickFlip;
    public bool doingTrickSpin;
    /// <summary>
    /// Latched: once any of the four doingTrick flags is true, this stays true, since nothing here
    /// resets it.
    /// </summary>
    public bool trickAccepted;

    /// <summary>
    /// Score added per second while scoreIncreasing is set; at 20, half a second of overlap adds 10
    /// beyond the flat bonus.
    /// </summary>
    public float pointsPerSecond;
    /// <summary>
    /// One flag shared by all zones, so exiting any zone turns it off; OnTriggerStay2D turns it
    /// back on at the next physics step if another zone still overlaps.
    /// </summary>
    public bool scoreIncreasing;

    public Text trick1, trick2;

    // Use this for initialization
    public void Start()
    {
        trick1.text = string.Empty;
        trick2.text = string.Empty;
    }

    // Update is called once per frame
    public void Update()
    {

        if (scoreIncreasing)
        {
            // Scaled by frame time so the rate does not depend on frame rate.
            ScoreManager.scoreCount += pointsPerSecond * Time.deltaTime;
        }
        // Checked before doingTrick is recomputed below, so it sees the value left from the
        // previous frame and from the trigger callbacks.
        if (doingTrick && player.JumpOffTricksBoxOnNoFrontBack)
        {

            player.crushed = true;
            print("Crushed por estar haciendo doingtricks y tocar o box o tubo o maq.superior ");
        }
        // Box flags are not in this list; box tricks set doingTrickBox instead and never set
        // doingTrick.
        if (!tail && !nose && !safety && !superman && !japan && !truckDriver && !doubleTail && !eagle && !player.flip.flip)
        {
            doingTrick = false;
        }
        //-------------------------------------


        if (!BoxUp && !BoxDown && !BoxBack && !BoxForward)
        {
            doingTrickBox = false;
        }

        //--------------------------------
        if (player.grounded && !player.crushed)
        {
            // A new coroutine starts on every such frame, and each clears both texts one second
            // after its start, so the trick name disappears about a second after landing.
            StartCoroutine(TimeToShowOffText());
        }
        //------------------------------------------------
        //-----------------------------------------------tricks
        if (doingTrick)
        {
            // Posted every frame while doingTrick holds, not once per trick.
            NotificationCenter.DefaultCenter().PostNotification(this, "DoingTrick");
        }
        trickAccepted |= doingTrick || doingTrickBox || doingTrickFlip || doingTrickSpin;
        //------------------------------------------
    }//update


    /// <summary>
    /// Clears the texts unconditionally, including any trick name shown after this coroutine
    /// started.
    /// </summary>
    IEnumerator TimeToShowOffText()
    {
        yield return new WaitForSeconds(1);
        trick1.text = string.Empty;
        trick2.text = string.Empty;
    }

    /// <summary>
    /// Runs every physics step while overlapping; the flat bonus is added once, when the trick's
    /// flag is first set.
    /// </summary>
    public void OnTriggerStay2D(Collider2D col)
    {

        // Air tricks count only while the player's JumpOnTricksOn flag is set; without it the
        // overlap is ignored. Each call handles one collider, so its tag selects at most one
        // branch.
        if (col.gameObject.tag == "Trick01" && player.JumpOnTricksOn)
        {
            Debug.Log("TAIL");
            trick1.text = "TAIL";
            // Bonuses are TAIL 10, NOSE 15, SAFETY 11, SUPERMAN 10, JAPAN 16, TRUCK DRIVER 17,
            // EAGLE 16 and 16 for each box edge. Since exit clears the flag, leaving and
            // re-entering the zone pays the bonus again.
            if (!tail) ScoreManager.scoreCount += 10;
            tail = true;


            scoreIncreasing = true;

            doingTrick = true;

            // The notification name matches the tag, and it is posted at every physics step of the
            // overlap, not once.
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick01");
        }
        else if (col.gameObject.tag == "Trick02" && player.JumpOnTricksOn)
        {
            print("NOSE");
            trick1.text = "NOSE";
            if (!nose) ScoreManager.scoreCount += 15;
            nose = true;

            scoreIncreasing = true;

            doingTrick = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick02");
        }
        else if (col.gameObject.tag == "Trick03" && player.JumpOnTricksOn)
        {
            print("SAFETY");
            trick1.text = "SAFETY";
            if (!safety) ScoreManager.scoreCount += 11;
            safety = true;


            scoreIncreasing = true;

            doingTrick = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick03");
        }

        else if (col.gameObject.tag == "Trick04" && player.JumpOnTricksOn)
        {
            print("SUPERMAN");
            trick1.text = "SUPERMAN";
            if (!superman) ScoreManager.scoreCount += 10;
            superman = true;


            scoreIncreasing = true;

            doingTrick = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick04");
        }
        else if (col.gameObject.tag == "Trick05" && player.JumpOnTricksOn)
        {
            print("JAPAN");
            trick1.text = "JAPAN";
            if (!japan) ScoreManager.scoreCount += 16;
            japan = true;


            scoreIncreasing = true;

            doingTrick = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick05");
        }

        else if (col.gameObject.tag == "Trick06" && player.JumpOnTricksOn)
        {
            print("TRUCKDRIVER");
            trick1.text = "TRUCK DRIVER";
            if (!truckDriver) ScoreManager.scoreCount += 17;
            truckDriver = true;


            scoreIncreasing = true;

            doingTrick = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick06");
        }
        else if (col.gameObject.tag == "Trick07" && player.JumpOnTricksOn)
        {
            print("DOUBLETAIL");
            trick1.text = "DOUBLE TAIL";
            // This branch pays no flat bonus; DOUBLE TAIL scores only through the per-second rate.
            doubleTail = true;

            scoreIncreasing = true;

            doingTrick = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick07");
        }
        else if (col.gameObject.tag == "Trick08" && player.JumpOnTricksOn)
        {
            print("EAGLE");
            trick1.text = "EAGLE";
            if (!eagle) ScoreManager.scoreCount += 16;
            eagle = true;


            scoreIncreasing = true;

            doingTrick = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "Trick08");
        }

        //-------------------------------------------------borderes de cajones

        else if (col.gameObject.tag == "TrickBoxUp" && player.JumpOffTricksBoxOnNoFrontBack)
        {
            print("NUGGET");
            trick1.text = "NUGGET";
            if (!BoxUp) ScoreManager.scoreCount += 16;
            BoxUp = true;


            scoreIncreasing = true;

            // Box edges are gated by JumpOffTricksBoxOnNoFrontBack rather than JumpOnTricksOn, and
            // they set doingTrickBox while leaving doingTrick alone.
            doingTrickBox = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "TrickBoxUp");
        }

        else if (col.gameObject.tag == "TrickBoxDown" && player.JumpOffTricksBoxOnNoFrontBack)
        {
            print("DOWNSOUL");
            trick1.text = "DOWNSOUL";
            if (!BoxDown) ScoreManager.scoreCount += 16;
            BoxDown = true;

            scoreIncreasing = true;


            doingTrickBox = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "TrickBoxDown");
        }

        else if (col.gameObject.tag == "TrickBoxForward" && player.JumpOffTricksBoxOnNoFrontBack)
        {
            print("NOSE SLIDE");
            trick1.text = "NOSE SLIDE";
            if (!BoxForward) ScoreManager.scoreCount += 16;
            BoxForward = true;

            scoreIncreasing = true;

            doingTrickBox = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "TrickBoxForward");
        }

        else if (col.gameObject.tag == "TrickBoxBack" && player.JumpOffTricksBoxOnNoFrontBack)
        {
            print("TAIL SLIDE");
            trick1.text = "TAIL SLIDE";
            if (!BoxBack) ScoreManager.scoreCount += 16;
            BoxBack = true;

            scoreIncreasing = true;

            doingTrickBox = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "TrickBoxBack");
        }

    }

    public void OnTriggerExit2D(Collider2D col)
    {


        // Unknown tags fall through with no change. Any matched exit clears scoreIncreasing, but
        // doingTrick and doingTrickBox are left for Update to recompute from the remaining flags.
        switch (col.gameObject.tag)
        {
            case "Trick01":
                scoreIncreasing = false;
                tail = false;
                break;
            case "Trick02":
                scoreIncreasing = false;
                nose = false;
                break;
            case "Trick03":
                scoreIncreasing = false;
                safety = false;
                break;
            case "Trick04":
                scoreIncreasing = false;
                superman = false;
                break;
            case "Trick05":
                scoreIncreasing = false;
                japan = false;
                break;
            case "Trick06":
                scoreIncreasing = false;
                truckDriver = false;
                break;
            case "Trick07":
                scoreIncreasing = false;
                doubleTail = false;
                break;
            case "Trick08":
                scoreIncreasing = false;
                eagle = false;
                break;
            case "TrickBoxUp":
                scoreIncreasing = false;
                BoxUp = false;
                break;
            case "TrickBoxDown":
                scoreIncreasing = false;
                BoxDown = false;
                break;
            case "TrickBoxForward":
                scoreIncreasing = false;
                BoxForward = false;
                break;
            case "TrickBoxBack":
                scoreIncreasing = false;
                BoxBack = false;
                break;
        }


    }
}//class
