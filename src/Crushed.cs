using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Trigger on a child of the player; touching level geometry with it counts as a crash.
/// </summary>
public class Crushed : MonoBehaviour
{

    public PlayerController player;

    // Use this for initialization
    void Start()
    {
        // Must sit under an object with PlayerController, otherwise the trigger handler
        // dereferences null.
        player = GetComponentInParent<PlayerController>();
    }

    /// OnTriggerEnter is called when the Collider other enters the trigger
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "LevelContact")
        {
            player.crushed = true;
            player.crushedLevelContact = true;
            print("CRUSHED!");

            // Clears both landing orientations so a crash is not scored as a landing.
            player.receptionNose = false;
            player.receptionTail = false;
        }
    }
}
