/*
 * Mirrors overlap with box, Tube and MaquinaNieveSuperior colliders into three flags on the parent
 * player, setting each on enter and clearing it on exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroundedBox : MonoBehaviour {

    public PlayerController player;
    // Use this for initialization
    void Start()
    {
        player = GetComponentInParent<PlayerController>();     
        
    }

    /// OnTriggerEnter is called when the Collider other enters the trigger
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "box")
        {
            player.contactBox = true;

        }

        if (col.gameObject.tag == "Tube")
        {
            player.contactTube = true;

        }
        if (col.gameObject.tag == "MaquinaNieveSuperior")
        {
            player.contactMachineUp = true;

        }

    }

    private void OnTriggerExit2D(Collider2D col)
    {
        // Each flag is a plain bool, not a count: with two overlapping colliders of one tag,
        // leaving either clears the flag while the other still touches.
        if (col.gameObject.tag == "box")
        {
            player.contactBox = false;

        }

        if (col.gameObject.tag == "Tube")
        {
            player.contactTube = false;

        }

        if (col.gameObject.tag == "MaquinaNieveSuperior")
        {
            player.contactMachineUp = false;

        }

    }
}
