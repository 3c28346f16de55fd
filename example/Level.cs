/*
 * Builds the level scene from plain objects and components and returns a Level holding the parts
 * that a driver or a test pokes. Build only creates objects and assigns script fields to each
 * other. No script's Awake or Start runs inside it: with the Engine shown here they run on the
 * first Engine.Frame, after every component exists. Contact surfaces are root objects whose tag
 * equals their name, because PlayerController and ReceptionMidleContactPs match contacts by tag.
 * Screen formats the three texts a player would see.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level scene, built in code as the editor lays it out: the rider and its sensors, the
/// buttons, the joystick with its trick zones, the effects, the snow machine, the helicopter and
/// the level's goals, with the surfaces that the host reports as contacts.
/// </summary>
public class Level
{
    public PlayerController player;
    public GameObject body, spin360, spin360Box, snowTail, frontCamera, backCamera, knob;
    public Grounded grounded;
    public GroundedBox groundedBox;
    public Crushed crushed;
    public ReceptionMidleContactPs midle;
    public ElementoInteractivo push;
    public ElementoInteractivo2 flip;
    public ElementoInteractivo3 spin;
    public Joystick joystick;
    public TricksManager tricks;
    /// <summary>
    /// Screen reads score and trick1, and shows pushLabel's text while pushLabel is enabled,
    /// otherwise jumpLabel's.
    /// </summary>
    public Text pushLabel, jumpLabel, score, trick1;
    public ParticleSystem dust, dustSmall, whaleEffect;
    public Collider2D riderCollider, grabCollider, ground, rightLeft, box, tube, helicopter;
    public Animator helicopterAnimator;
    public Lvl01Goals goals;
    /// <summary>
    /// Trick zones keyed by tag; each is a root BoxCollider2D named and tagged by its key.
    /// </summary>
    public Dictionary<string, Collider2D> zones = new Dictionary<string, Collider2D>();
    /// <summary>
    /// Snow-machine parts keyed by tag, filled by Part; each part has an Animator and a
    /// BoxCollider2D.
    /// </summary>
    public Dictionary<string, GameObject> machine = new Dictionary<string, GameObject>();

    /// <summary>
    /// The rider comes first because most scripts are handed l.player. Every cross-reference is a
    /// plain field assignment and nothing runs during Build, so all that matters is that each field
    /// is set before the first Engine.Frame.
    /// </summary>
    public static Level Build()
    {
        var l = new Level();
        var rider = Object("Player", null, "Player");
        // PlayerController's Awake reads its Rigidbody2D with GetComponent. The body is added
        // after the script, but Awake runs on the first frame, so it is found.
        l.player = rider.AddComponent<PlayerController>();
        rider.AddComponent<Rigidbody2D>();
        l.riderCollider = rider.AddComponent<BoxCollider2D>();
        // Objects given r as parent are the rider's children, so they go inactive whenever the
        // rider does.
        var r = rider.transform;
        l.body = Object("Body", r);
        l.spin360 = Object("Sprites_360", r);
        l.spin360Box = Object("Sprites360Box", r);
        l.snowTail = Object("PS_snowTail", r);
        l.player.psIdle = Object("PS_Idle", r).AddComponent<ParticleSystem>();
        l.player.force_down = Object("force_down", r);
        // Hidden at the start; PlayerController.Update shows it while forceButton.press is set.
        l.player.force_down.SetActive(false);
        l.grounded = Object("Grounded", r).AddComponent<Grounded>();
        l.groundedBox = Object("GroundedBox", r).AddComponent<GroundedBox>();
        l.crushed = Object("Crushed", r).AddComponent<Crushed>();
        l.midle = Object("ReceptionMidle", r).AddComponent<ReceptionMidleContactPs>();
        l.frontCamera = Object("FrontCamera");
        l.backCamera = Object("BackCamera");

        l.pushLabel = Object("PushLabel").AddComponent<Text>();
        l.pushLabel.text = "PUSH";
        l.jumpLabel = Object("JumpLabel").AddComponent<Text>();
        l.jumpLabel.text = "JUMP";
        // Only PUSH is visible at first, so Screen shows "button PUSH" until the push button swaps
        // the labels.
        l.jumpLabel.enabled = false;
        l.push = Object("PushButton").AddComponent<ElementoInteractivo>();
        l.push.completeLevel = l.player;
        l.push.push = l.pushLabel;
        l.push.jump = l.jumpLabel;
        l.flip = Object("FlipButton").AddComponent<ElementoInteractivo2>();
        l.spin = Object("SpinButton").AddComponent<ElementoInteractivo3>();
        l.spin.player = l.player;
        l.spin.push = l.push;
        l.spin.flip = l.flip;
        // PlayerController.Update reads forceButton.press every frame, so this must be set before
        // the first Engine.Frame.
        l.player.forceButton = l.push;
        l.player.flip = l.flip;

        // The joystick's background keeps the default centre pivot; the knob is its first child.
        var stick = UI("Joystick", null, 300);
        l.joystick = stick.AddComponent<Joystick>();
        l.knob = UI("Knob", stick.transform, 100);
        l.tricks = l.knob.AddComponent<TricksManager>();
        l.tricks.player = l.player;
        // At 30 points a second, one 0.25 s frame of a grab adds 7.5, as GameTests expects.
        l.tricks.pointsPerSecond = 30;
        // One Text serves both TricksManager.trick1 and Level.trick1, which Screen reads.
        l.tricks.trick1 = l.trick1 = Object("TrickText1").AddComponent<Text>();
        l.tricks.trick2 = Object("TrickText2").AddComponent<Text>();
        // A zone reaches TricksManager only when the caller sends OnTriggerStay2D or
        // OnTriggerExit2D with that zone's collider to the knob.
        foreach (var tag in new[] { "Trick01", "Trick02", "Trick03", "Trick04", "Trick05", "Trick06", "Trick07", "Trick08",
                                    "TrickBoxUp", "TrickBoxDown", "TrickBoxForward", "TrickBoxBack" })
            l.zones[tag] = Surface(tag);

        // A child of the rider, so it is hidden together with the rider.
        var grab = Object("GrabCollider", r);
        l.grabCollider = grab.AddComponent<BoxCollider2D>();
        var onTricks = grab.AddComponent<ColliderOnDoingTricks>();
        onTricks.tricks = l.tricks;
        onTricks.player = l.player;
        var flipSpin = Object("TricksFlipSpin").AddComponent<TricksManagerFlipSpin>();
        flipSpin.flip = l.flip;
        flipSpin.spin = l.spin;
        flipSpin.player = l.player;
        flipSpin.tricks = l.tricks;
        var scoreManager = Object("ScoreManager").AddComponent<ScoreManager>();
        scoreManager.scoreText = l.score = Object("ScoreText").AddComponent<Text>();

        // dust and dustSmall are the ParticleSystems on the same objects as PS_AfterJump and
        // PS_AfterJumpSmall, and both scripts are handed the rider and the middle sensor.
        var big = Object("PS_AfterJump");
        l.dust = big.AddComponent<ParticleSystem>();
        var bigJump = big.AddComponent<PS_AfterJump>();
        bigJump.player = l.player;
        bigJump.controlMidle = l.midle;
        var small = Object("PS_AfterJumpSmall");
        l.dustSmall = small.AddComponent<ParticleSystem>();
        var smallJump = small.AddComponent<PS_AfterJumpSmall>();
        smallJump.player = l.player;
        smallJump.controlMidle = l.midle;
        var whale = Object("PS_Ballena");
        l.whaleEffect = whale.AddComponent<ParticleSystem>();
        whale.AddComponent<PS_Ballena>().player = l.player;

        // These tags match the cases of PlayerController.Contact, so the rider's own trigger
        // contact with a part sets its playerContactMaqNieves flag.
        l.Part("MaquinaNieveCentral").AddComponent<MaqQuitaNievesCentral>().player = l.player;
        l.Part("MaquinaNieveFrontal").AddComponent<MaqQuitaNievesFrontal>().player = l.player;
        l.Part("MaquinaNieveSuperior").AddComponent<MaqQuitaNievesSuperior>().player = l.player;
        l.Part("MaquinaNieveTrasero").AddComponent<MaqQuitaNievesTrasero>().player = l.player;

        // The "Helicopter" tag is what sets PlayerController.helicopterTouch.
        var heli = Object("Helicopter", null, "Helicopter");
        l.helicopter = heli.AddComponent<BoxCollider2D>();
        l.helicopterAnimator = heli.AddComponent<Animator>();
        var heliLevel = heli.AddComponent<HelicopterLevel>();
        heliLevel.player = l.player;
        heliLevel.col = l.helicopter;
        var heliAnim = heli.AddComponent<HelicopterOnAnimForJump>();
        heliAnim.player = l.player;
        heliAnim.animator = l.helicopterAnimator;

        Object("ControlBugGameOver").AddComponent<ControlBugGameOver>().player = l.player;
        l.goals = Object("Lvl01Goals").AddComponent<Lvl01Goals>();
        // Lvl01Goals subscribes to these names in Start, on the first frame, so a goal posted
        // before that frame earns nothing.
        l.goals.goals = new[] { "Trick01", "Trick05", "Spin", "TrickBoxUp", "TrickBoxDown" };

        // ReceptionMidleContactPs reacts only to the "LevelContact" tag.
        l.ground = Surface("LevelContact");
        l.rightLeft = Surface("Wall");
        // Its tag is "Wall", while the material carries the name RightLeft; GameTests expect a
        // Grounded contact with it to crash the rider.
        l.rightLeft.sharedMaterial = new PhysicsMaterial2D("RightLeft");
        l.box = Surface("box");
        l.tube = Surface("Tube");
        return l;
    }

    /// <summary>
    /// Example: score "13", trick "TAIL" and PUSH enabled give "score    13 | trick TAIL         |
    /// button PUSH".
    /// </summary>
    public string Screen() =>
        $"score {score.text,5} | trick {trick1.text,-12} | button {(pushLabel.enabled ? pushLabel.text : jumpLabel.text)}";

    /// <summary>
    /// Stores the part under its tag and returns it; a repeated tag would replace the earlier
    /// entry.
    /// </summary>
    GameObject Part(string tag)
    {
        var part = Object(tag, null, tag);
        part.AddComponent<Animator>();
        part.AddComponent<BoxCollider2D>();
        return machine[tag] = part;
    }

    /// <summary>
    /// A null parent makes a root object; the default tag equals GameObject's own default.
    /// </summary>
    static GameObject Object(string name, Transform parent = null, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent;
        return o;
    }

    /// <summary>
    /// The added RectTransform takes the place of the plain Transform, so it is set as a child only
    /// afterwards. The first UI object given stick as parent becomes its child 0.
    /// </summary>
    static GameObject UI(string name, Transform parent, float size)
    {
        var o = new GameObject(name);
        var rect = o.AddComponent<RectTransform>();
        rect.parent = parent;
        rect.sizeDelta = new Vector2(size, size);
        o.AddComponent<Image>();
        return o;
    }

    /// <summary>
    /// The object's name and tag are the same string, so tag-matching sensors recognise it.
    /// </summary>
    static Collider2D Surface(string tag) => Object(tag, null, tag).AddComponent<BoxCollider2D>();
}
