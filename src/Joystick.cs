/*
 * Turns pointer drags on a UI background image into a direction clamped to length one and moves
 * the child knob image to match. A press goes through OnDrag so a tap registers at once; a release
 * recenters both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Joystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    private Image bgImg;
    private Image joystickImg;
    public Vector3 InputDirection { get; set; }

    // Use this for initialization
    void Start()
    {
        bgImg = GetComponent<Image>();
        joystickImg = transform.GetChild(0).GetComponent<Image>();
        InputDirection = Vector3.zero;
    }

    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 pos = Vector2.zero;

        // If the point cannot be mapped into the rectangle, the previous direction and knob
        // position are kept.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgImg.rectTransform, ped.position, ped.pressEventCamera, out pos))
        {
            pos.x = (pos.x / bgImg.rectTransform.sizeDelta.x);
            pos.y = (pos.y / bgImg.rectTransform.sizeDelta.y);

            // Shifts to -1..1 for any pivot; with a left pivot (0) pos runs 0..1, so 0.25
            // becomes -0.5.
            float x = (pos.x + bgImg.rectTransform.pivot.x - 0.5f) * 2;
            float y = (pos.y + bgImg.rectTransform.pivot.y - 0.5f) * 2;

            InputDirection = new Vector3(x, 0, y);
            // Vertical input is stored in z. Lengths above one are normalized: (1, 0, 1) becomes
            // about (0.71, 0, 0.71), while (0.6, 0, 0.8) is kept.
            InputDirection = (InputDirection.magnitude > 1) ? InputDirection.normalized : InputDirection;

            // Move Joystick IMG
            joystickImg.rectTransform.anchoredPosition = new Vector3(InputDirection.x * (bgImg.rectTransform.sizeDelta.x / 3), InputDirection.z * (bgImg.rectTransform.sizeDelta.y / 3));


        }
    }

    public virtual void OnPointerDown(PointerEventData ped)
    {
        OnDrag(ped);
    }

    public virtual void OnPointerUp(PointerEventData ped)
    {
        InputDirection = Vector3.zero;
        joystickImg.rectTransform.anchoredPosition = Vector3.zero;
    }
}
