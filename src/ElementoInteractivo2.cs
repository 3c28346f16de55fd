/*
 * Holds a flip flag that is true while the F key or this UI element is held; releasing either one
 * clears it, even if the other is still held.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class ElementoInteractivo2 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool flip;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.F))
            flip = true;

        if (Input.GetKeyUp(KeyCode.F))

        {
            flip = false;

        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {

        flip = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        flip = false;
    }
}
