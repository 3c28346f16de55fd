/*
 * Forces a crash after a delay once five player parts are all inactive at the same time. Awake
 * looks the parts up by name. Each frame Update recomputes a flag from their active state and
 * starts the SuperBug coroutine while the flag holds. Stopping all coroutines cancels the pending
 * crash as soon as any part is active again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlBugGameOver : MonoBehaviour {

    public GameObject Body;
    public GameObject Spin360;
    public GameObject Spin360Box;
    public GameObject FrontCamera, BackCamera;
    public GameObject PS_snowTail;
    public PlayerController player;

    public bool ohNoSuperBug;
    // Use this for initialization
    void Awake () {

        // GameObject.Find returns only active objects, so each of these must be active when Awake
        // runs.
        Body = GameObject.Find("Body");
        Spin360 = GameObject.Find("Sprites_360");
        Spin360Box = GameObject.Find("Sprites360Box");
        FrontCamera = GameObject.Find("FrontCamera");
        BackCamera = GameObject.Find("BackCamera");
        PS_snowTail = GameObject.Find("PS_snowTail");
    }
	
	// Update is called once per frame
	void Update () {

        //-----------
        if (!Body.activeInHierarchy && !Spin360.activeInHierarchy && !Spin360Box.activeInHierarchy && !FrontCamera.activeInHierarchy && !BackCamera.activeInHierarchy)
        {
            ohNoSuperBug = true;
            print("OH NO! SUPER BUG :(");
        }

        // Exactly one of these two branches applies each frame, since this condition is the
        // negation of the one above.
        if (Body.activeInHierarchy || Spin360.activeInHierarchy ||Spin360Box.activeInHierarchy|| FrontCamera.activeInHierarchy|| BackCamera.activeInHierarchy)
        {
            ohNoSuperBug = false;
            print("OH YES! NO SUPER BUG :)");
        }

        
        //-------
        if (ohNoSuperBug)
        {
            StartCoroutine(SuperBug());

        }
        if (!ohNoSuperBug)
        {
            // Stops every pending SuperBug started while the state lasted.
            StopAllCoroutines();
        }
        //------------






    }


    /// <summary>
    /// After two seconds, shows Body again, hides the snow tail, stops the idle particles and marks
    /// the player crushed.
    /// </summary>
    IEnumerator SuperBug()
    {
        yield return new WaitForSeconds(2);
        Body.SetActive(true);
        PS_snowTail.SetActive(false);

        player.psIdle.Stop();
        player.crushed = true;
    }

}
