using UnityEngine;

/// <summary>
/// Trigger under the middle of the board; receptionMidle is set while it touches the level.
/// </summary>
public class ReceptionMidleContactPs : MonoBehaviour
{
    public bool receptionMidle;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "LevelContact")
        {
            receptionMidle = true;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "LevelContact")
        {
            receptionMidle = false;
        }
    }
}
