/*
 * Tracks a touch button's press state and swaps which of two labels is visible. While the button
 * is released, it keeps the player's force_down object deactivated every frame.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class ElementoInteractivo : MonoBehaviour, IPointerDownHandler,IPointerUpHandler
{
    public PlayerController completeLevel;
    public Text push, jump;

    public bool press, up;


    void Update()
    {
        // up stays true from release until the next press, so the object is switched off
        // repeatedly during that time.
        if (up)
        {
            completeLevel.force_down.SetActive(false);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        press = true;

        if (press)
        {
            push.enabled = false;
            jump.enabled = true;
        }

        up = false;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        press = false;

        if (!press)
        {
            push.enabled = true;
            jump.enabled = false;

        }

        up = true;
    }
}
