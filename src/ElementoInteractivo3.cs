/*
 * Holds a spin flag set by holding S or by pressing this element; either release clears it.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class ElementoInteractivo3 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool spin;
    public PlayerController player;
    public ElementoInteractivo push;
    public ElementoInteractivo2 flip;

    void Update()
    {
        if (Input.GetKey(KeyCode.S))
            spin = true;

        if (Input.GetKeyUp(KeyCode.S))

        {
            spin = false;

        }


    }

    public void OnPointerDown(PointerEventData eventData)
    {

        // A press counts only while the push button is up and the player is airborne; otherwise it
        // clears spin. The S key path skips these checks.
        if (!push.press && !player.grounded)
        {
            spin = true;
            print("presiono boton Spin");
        }
        else if (push.press || player.grounded)
        {
            spin = false;

        }


    }

    public void OnPointerUp(PointerEventData eventData)
    {

        spin = false;

    }
}
