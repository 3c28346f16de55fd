/*
 * Sets the Animator's PlayerContact bool once the player's playerContactMaqNievesTrasero flag
 * turns true; this script never resets it.
 */
using UnityEngine;

public class MaqQuitaNievesTrasero : MonoBehaviour {
    public PlayerController player;
    public Animator anim;


    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (player.playerContactMaqNievesTrasero)
        {
            anim.SetBool("PlayerContact", player.playerContactMaqNievesTrasero);

        }

    }
}
