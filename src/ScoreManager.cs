using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds the running score as a static field so trick scripts can add to it without a reference.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public static ScoreManager scoreManager;
    public static float scoreCount;

    public Text scoreText;

    // Use this for initialization
    void Start()
    {
        // The score is reset whenever a ScoreManager starts, so each scene begins at zero.
        scoreCount = 0;
    }

    // Update is called once per frame
    void Update()
    {

        // Format "0" rounds to whole points; the fractional per-frame increments still accumulate.
        scoreText.text = scoreCount.ToString("0");
    }


}
