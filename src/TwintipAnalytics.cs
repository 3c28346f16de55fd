using UnityEngine;

/// <summary>
/// Empty component; both callbacks do nothing.
/// </summary>
public class TwintipAnalytics : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
