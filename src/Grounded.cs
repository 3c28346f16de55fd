/*
 * Updates the parent player's grounded and crushed flags from trigger contacts; Start finds the
 * player via GetComponentInParent.
 */
using UnityEngine;
using UnityEngine.UI;

public class Grounded : MonoBehaviour
{
    public PlayerController player;

    // Use this for initialization
    void Start()
    {
        player = GetComponentInParent<PlayerController>();     

    }

    /// OnTriggerEnter is called when the Collider other enters the trigger
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "LevelContact")
        {
            player.grounded = true;
        }

        // A collider without a shared material yields an empty name, so it never matches and never
        // crushes.
        string sMaterialName = (col.sharedMaterial == null) ? string.Empty : col.sharedMaterial.name;
        if (sMaterialName == "RightLeft")
        {
            player.crushed = true;
           
        }
        
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        // While helicopterTouch is set, leaving the ground keeps grounded true.
        if( col.gameObject.tag == "LevelContact" && !player.helicopterTouch)
        {
            player.grounded = false;

        }
    }
}
