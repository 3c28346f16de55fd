/*
 * Keeps this object's BoxCollider2D enabled exactly while the tricks manager reports a trick in
 * progress, rechecking the flag every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColliderOnDoingTricks : MonoBehaviour
{

    public TricksManager tricks;
    public PlayerController player;

    // Update is called once per frame
    void Update()
    {


        if (tricks.doingTrick)
        {
            GetComponent<BoxCollider2D>().enabled = true;
        }

        if (!tricks.doingTrick)
        {
            GetComponent<BoxCollider2D>().enabled = false;
        }





    }
}
