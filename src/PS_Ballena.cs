using UnityEngine;

/// <summary>
/// Plays this particle effect while the player overlaps its trigger.
/// </summary>
public class PS_Ballena : MonoBehaviour {

    public PlayerController player;
    private ParticleSystem pSBallena;


    // Use this for initialization
    void Start () {
        pSBallena = GetComponent<ParticleSystem>();
        // Stopped at start so it only shows after the first player contact.
        pSBallena.Stop();

    }

    // OnTriggerEnter2D is called when the Collider2D other enters the trigger
    void OnTriggerEnter2D(Collider2D col)
    {
        // Guarded by isPlaying to avoid restarting the effect on repeated enters.
        if (col.gameObject.tag == "Player" && !pSBallena.isPlaying)
        {
            pSBallena.Play();
        }
    }

    // OnTriggerExit2D is called when the Collider2D other has stopped touching the trigger
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" && pSBallena.isPlaying)
        {
            pSBallena.Stop();
        }
    }

}
