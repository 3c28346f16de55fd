using UnityEngine;

/// <summary>
/// The rider: holds the contact flags that its sensors set and derives from them the states the
/// trick scripts read.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public bool grounded, crushed, crushedLevelContact, receptionNose, receptionTail;
    public bool helicopterTouch, contactBox, contactTube, contactMachineUp;
    public bool playerContactMaqNievesCentral, playerContactMaqNievesFrontal, playerContactMaqNievesSuperior, playerContactMaqNievesTrasero;
    public bool JumpOnTricksOn, JumpOffTricksBoxOnNoFrontBack, JumpOffTricksBoxOnYesFrontBack;
    public bool startAnimation, startAnimation2, bigJumpOn;

    public GameObject force_down;
    public ElementoInteractivo forceButton;
    public ElementoInteractivo2 flip;
    public ParticleSystem psIdle;
    public Rigidbody2D rb2d;

    void Awake()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // On a box, tube or the machine's top; on the machine's front or back; in the air.
        JumpOffTricksBoxOnNoFrontBack = contactBox || contactTube || contactMachineUp;
        JumpOffTricksBoxOnYesFrontBack = playerContactMaqNievesFrontal || playerContactMaqNievesTrasero;
        JumpOnTricksOn = !grounded && !JumpOffTricksBoxOnNoFrontBack && !crushed;

        if (forceButton.press)
        {
            // ElementoInteractivo hides it again after the release.
            force_down.SetActive(true);
            if (helicopterTouch)
            {
                startAnimation = true;
            }
        }

        // Leaving the helicopter after the push starts its second animation.
        if (startAnimation && !helicopterTouch)
        {
            startAnimation2 = true;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        Contact(col.gameObject.tag, true);
    }

    void OnTriggerExit2D(Collider2D col)
    {
        Contact(col.gameObject.tag, false);
    }

    void Contact(string tag, bool touching)
    {
        switch (tag)
        {
            case "MaquinaNieveCentral":
                playerContactMaqNievesCentral = touching;
                break;
            case "MaquinaNieveFrontal":
                playerContactMaqNievesFrontal = touching;
                break;
            case "MaquinaNieveSuperior":
                playerContactMaqNievesSuperior = touching;
                break;
            case "MaquinaNieveTrasero":
                playerContactMaqNievesTrasero = touching;
                break;
            case "Helicopter":
                helicopterTouch = touching;
                break;
        }
    }
}
