/*
 * Disables the assigned collider once the player's force button is pressed; nothing here enables
 * it again.
 */
using UnityEngine;

public class HelicopterLevel : MonoBehaviour {
    public PlayerController player;
    public Collider2D col;

    void Awake()
    {
        

    }


    // Update is called once per frame
    void Update()
    {
        if (player.forceButton.press)
        {
           col.enabled = false ;
        } 
        
    }

   
}
