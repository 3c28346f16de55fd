/*
 * Drives the level and the menu the way the host does: a scene is built and one 0.25 s frame runs
 * its Awake and Start. Each test then delivers contacts with SendMessage, touches through the
 * pointer handlers and keys through Engine.Press and Release, stepping time in 0.25 s frames and
 * checking scores, texts, flags and saved settings. Flags that sensors set change at once, while
 * states the scripts derive in Update need a frame, which is why most asserts follow Frames.
 * Listener observes notifications by registering directly with the NotificationCenter.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The scripts share static state (score, stars, notifications, the engine's objects, PlayerPrefs):
// one class, so the tests run one at a time, each from a fresh scene.
public class GameTests
{
    public class Listener : MonoBehaviour
    {
        public List<string> heard = new List<string>();
        void OnNotification(string name) => heard.Add(name);
    }

    /// <summary>
    /// Fresh never touches ScoreManager.scoreCount, yet the first test expects 0 afterwards, so
    /// that reset must come from the scene being built. The single frame runs Awake and Start, so
    /// goal subscriptions exist before the test acts.
    /// </summary>
    static Level Fresh()
    {
        // Observers from a dropped scene stay in the NotificationCenter singleton, but SendMessage
        // skips them because a dropped object counts as inactive.
        Engine.NewScene();
        PlayerPrefs.DeleteAll();
        Lvl01Goals.totalStarsPerLevel = 0;
        var level = Level.Build();
        Engine.Frame(0.25f);
        return level;
    }

    static List<string> Listen(params string[] names)
    {
        // OnNotification is private; Engine.Call still finds it through non-public binding. The
        // returned list is live, so later asserts see each name as it is posted.
        var listener = new GameObject("Listener").AddComponent<Listener>();
        foreach (var name in names) NotificationCenter.DefaultCenter().AddObserver(listener, name);
        return listener.heard;
    }

    static void Frames(int count)
    {
        // Each frame advances 0.25 s, so four frames make one second.
        for (int i = 0; i < count; i++) Engine.Frame(0.25f);
    }

    static void Enter(Component sensor, Collider2D col) => sensor.gameObject.SendMessage("OnTriggerEnter2D", col);
    static void Exit(Component sensor, Collider2D col) => sensor.gameObject.SendMessage("OnTriggerExit2D", col);
    /// <summary>
    /// Goes to the knob, where TricksManager sits; each call stands for one physics step inside the
    /// zone.
    /// </summary>
    static void Stay(Level l, string zone) => l.knob.SendMessage("OnTriggerStay2D", l.zones[zone]);
    static PointerEventData Touch(float x = 0, float y = 0) => new PointerEventData { position = new Vector2(x, y) };

    [Fact]
    public void ScoreRestartsAtZeroAndShowsWholePoints()
    {
        // Set before Fresh to show that the scene restarts the count; 12.6 then shows as 13, so
        // the text is not truncated.
        ScoreManager.scoreCount = 50;
        var l = Fresh();
        Assert.Equal("0", l.score.text);
        ScoreManager.scoreCount = 12.6f;
        Frames(1);
        Assert.Equal("13", l.score.text);
    }

    [Fact]
    public void GrabZonesInTheAirNameTheTrickScoreAndPost()
    {
        var l = Fresh();
        // Tag, expected trick name and one-time bonus; DOUBLE TAIL gives no bonus, only the
        // per-second points.
        var tricks = new (string tag, string name, int bonus)[] {
            ("Trick01", "TAIL", 10), ("Trick02", "NOSE", 15), ("Trick03", "SAFETY", 11), ("Trick04", "SUPERMAN", 10),
            ("Trick05", "JAPAN", 16), ("Trick06", "TRUCK DRIVER", 17), ("Trick07", "DOUBLE TAIL", 0), ("Trick08", "EAGLE", 16) };
        var heard = Listen("Trick01", "Trick02", "Trick03", "Trick04", "Trick05", "Trick06", "Trick07", "Trick08", "DoingTrick");
        foreach (var (tag, name, bonus) in tricks)
        {
            float before = ScoreManager.scoreCount;
            // A second Stay must not add the bonus again. For TAIL from 0 the count stays at 10,
            // then one frame adds 30 × 0.25 = 7.5, giving 17.5.
            Stay(l, tag);
            Stay(l, tag);
            Assert.Equal(name, l.trick1.text);
            Assert.Equal(before + bonus, ScoreManager.scoreCount);
            Assert.True(l.tricks.doingTrick);
            Assert.Equal(tag, heard[^1]);
            Frames(1);
            Assert.Equal(before + bonus + 30 * 0.25f, ScoreManager.scoreCount, 3);
            Assert.Equal("DoingTrick", heard[^1]);
            // After the exit, one more frame adds nothing because the grab has ended.
            Exit(l.knob.transform, l.zones[tag]);
            Frames(1);
            Assert.False(l.tricks.doingTrick);
            Assert.Equal(before + bonus + 30 * 0.25f, ScoreManager.scoreCount, 3);
        }
    }

    [Fact]
    public void AGrabOnTheGroundScoresNothing()
    {
        var l = Fresh();
        // The frame lets PlayerController.Update clear JumpOnTricksOn before the grab is tried.
        Enter(l.grounded, l.ground);
        Frames(1);
        Stay(l, "Trick01");
        Frames(1);
        Assert.Equal(0, ScoreManager.scoreCount);
        Assert.False(l.tricks.doingTrick);
        Assert.Equal("", l.trick1.text);
    }

    [Fact]
    public void BoxZonesScoreOnTheBoxAndAGrabThereCrashes()
    {
        var l = Fresh();
        var heard = Listen("TrickBoxUp", "TrickBoxDown", "TrickBoxForward", "TrickBoxBack");
        // Landing on the box through GroundedBox, followed by a frame, sets up the state in which
        // the four box zones score.
        Enter(l.groundedBox, l.box);
        Frames(1);
        var tricks = new (string tag, string name)[] {
            ("TrickBoxUp", "NUGGET"), ("TrickBoxDown", "DOWNSOUL"), ("TrickBoxForward", "NOSE SLIDE"), ("TrickBoxBack", "TAIL SLIDE") };
        foreach (var (tag, name) in tricks)
        {
            float before = ScoreManager.scoreCount;
            // Each box trick adds a one-time 16, even though its zone reports twice.
            Stay(l, tag);
            Stay(l, tag);
            Assert.Equal(name, l.trick1.text);
            Assert.Equal(before + 16, ScoreManager.scoreCount);
            Assert.True(l.tricks.doingTrickBox);
            Assert.Equal(tag, heard[^1]);
        }
        Assert.False(l.player.crushed);

        // Leaving the box, grabbing TAIL in the air and touching the box again while the grab
        // lasts sets crushed after a frame.
        Exit(l.groundedBox, l.box);
        Frames(1);
        Stay(l, "Trick01");
        Enter(l.groundedBox, l.box);
        Frames(1);
        Assert.True(l.player.crushed);
    }

    [Fact]
    public void TrickTextClearsOneSecondAfterLanding()
    {
        var l = Fresh();
        // Grab in the air, then land at once. After 3 frames (0.75 s) the name still shows, and
        // after 5 (1.25 s) it has cleared.
        Stay(l, "Trick01");
        Enter(l.grounded, l.ground);
        Frames(3);
        Assert.Equal("TAIL", l.trick1.text);
        Frames(2);
        Assert.Equal("", l.trick1.text);
    }

    [Fact]
    public void FlipAndSpinKeysScoreInTheAir()
    {
        var l = Fresh();
        var heard = Listen("Spin");
        // Holding F for one frame gives 55 points; holding S in the next frame adds another 55,
        // for 110.
        Engine.Press(KeyCode.F);
        Frames(1);
        Assert.True(l.tricks.doingTrickFlip);
        Assert.Equal(55, ScoreManager.scoreCount, 3);
        // Release puts F in the released set for the next frame only, so that frame reads
        // GetKeyUp(F) while S is held.
        Engine.Release(KeyCode.F);
        Engine.Press(KeyCode.S);
        Frames(1);
        Assert.False(l.tricks.doingTrickFlip);
        Assert.True(l.tricks.doingTrickSpin);
        Assert.Equal(110, ScoreManager.scoreCount, 3);
        Assert.Equal(new[] { "Spin" }, heard);
    }

    [Fact]
    public void FlipAndSpinButtonsRefusedOnTheGroundWithPushOnABoxOrAfterACrash()
    {
        var l = Fresh();
        // The pointer calls act at once, with no frame between them. Spin is refused on the ground
        // and again while push is held in the air, and accepted once push is released.
        Enter(l.grounded, l.ground);
        l.spin.OnPointerDown(Touch());
        Assert.False(l.spin.spin);
        Exit(l.grounded, l.ground);
        l.push.OnPointerDown(Touch());
        l.spin.OnPointerDown(Touch());
        Assert.False(l.spin.spin);
        l.push.OnPointerUp(Touch());
        l.spin.OnPointerDown(Touch());
        Assert.True(l.spin.spin);
        l.spin.OnPointerUp(Touch());

        // On a box the flip button gives no flip trick. After a crash sensor contact neither
        // button scores, so the count stays 0.
        Enter(l.groundedBox, l.box);
        l.flip.OnPointerDown(Touch());
        Frames(1);
        Assert.False(l.tricks.doingTrickFlip);
        Exit(l.groundedBox, l.box);
        Enter(l.crushed, l.ground);
        l.spin.OnPointerDown(Touch());
        Frames(1);
        Assert.False(l.tricks.doingTrickFlip || l.tricks.doingTrickSpin);
        Assert.Equal(0, ScoreManager.scoreCount);
    }

    [Fact]
    public void PushButtonSwapsLabelsAndShowsForceDownWhileHeld()
    {
        var l = Fresh();
        // While push is held, JUMP replaces PUSH and force_down is shown; two frames after the
        // release, both are back.
        l.push.OnPointerDown(Touch());
        Frames(1);
        Assert.True(l.jumpLabel.enabled && !l.pushLabel.enabled);
        Assert.True(l.player.force_down.activeInHierarchy);
        l.push.OnPointerUp(Touch());
        Frames(2);
        Assert.True(l.pushLabel.enabled && !l.jumpLabel.enabled);
        Assert.False(l.player.force_down.activeInHierarchy);
    }

    [Fact]
    public void SensorsSetAndClearContactsAndThePlayerDerivesItsStates()
    {
        var l = Fresh();
        // With no contacts the rider is in the air, so one Update makes JumpOnTricksOn = !grounded
        // && !onBox && !crushed true.
        Frames(1);
        Assert.True(l.player.JumpOnTricksOn);
        Enter(l.grounded, l.ground);
        Frames(1);
        Assert.True(l.player.grounded);
        Assert.False(l.player.JumpOnTricksOn);
        // The sensor clears grounded at once; only the derived flags wait for Update.
        Exit(l.grounded, l.ground);
        Assert.False(l.player.grounded);

        // The machine's top part, the box and the tube reach the rider through GroundedBox. The
        // front and back parts are matched by the rider's own trigger in PlayerController.Contact.
        var part = l.machine["MaquinaNieveSuperior"].GetComponent<Collider2D>();
        foreach (var surface in new[] { l.box, l.tube, part })
        {
            Enter(l.groundedBox, surface);
            Frames(1);
            Assert.True(l.player.JumpOffTricksBoxOnNoFrontBack);
            Assert.False(l.player.JumpOnTricksOn);
            Exit(l.groundedBox, surface);
            Frames(1);
            Assert.False(l.player.contactBox || l.player.contactTube || l.player.contactMachineUp);
            Assert.False(l.player.JumpOffTricksBoxOnNoFrontBack);
        }
        foreach (var tag in new[] { "MaquinaNieveFrontal", "MaquinaNieveTrasero" })
        {
            Enter(l.player, l.machine[tag].GetComponent<Collider2D>());
            Frames(1);
            Assert.True(l.player.JumpOffTricksBoxOnYesFrontBack);
            Exit(l.player, l.machine[tag].GetComponent<Collider2D>());
            Frames(1);
            Assert.False(l.player.JumpOffTricksBoxOnYesFrontBack);
        }
    }

    [Fact]
    public void HelicopterKeepsGroundedAndARightLeftSurfaceCrashes()
    {
        var l = Fresh();
        // While the helicopter is touched, leaving the ground keeps grounded set. A contact
        // between the grounded sensor and the Wall surface then crashes the rider.
        Enter(l.grounded, l.ground);
        Enter(l.player, l.helicopter);
        Exit(l.grounded, l.ground);
        Assert.True(l.player.grounded);
        Assert.False(l.player.crushed);
        Enter(l.grounded, l.rightLeft);
        Assert.True(l.player.crushed);
    }

    [Fact]
    public void CrashSensorOnTheLevelCrashesAndClearsLandings()
    {
        var l = Fresh();
        // The landing flags are set by hand to show that a crash sensor contact with the level
        // clears them.
        l.player.receptionNose = l.player.receptionTail = true;
        Enter(l.crushed, l.ground);
        Assert.True(l.player.crushed && l.player.crushedLevelContact);
        Assert.False(l.player.receptionNose || l.player.receptionTail);
    }

    [Fact]
    public void LandingDustPlaysByLandingSpeedAndStopsByItsOwnRule()
    {
        var l = Fresh();
        // Both systems start out playing, so by the end of Fresh's frame the scripts have stopped
        // them.
        Assert.False(l.dust.isPlaying || l.dustSmall.isPlaying);
        // A landing at speed 20 starts only the big dust; after leaving the ground at speed 10,
        // the big dust stops.
        l.player.rb2d.velocity = new Vector2(20, 0);
        Enter(l.midle, l.ground);
        Frames(1);
        Assert.True(l.dust.isPlaying);
        Assert.False(l.dustSmall.isPlaying);
        Exit(l.midle, l.ground);
        l.player.rb2d.velocity = new Vector2(10, 0);
        Frames(1);
        Assert.False(l.dust.isPlaying);

        // At speed 10 a landing starts the small dust, which keeps playing in the air at 10 and
        // stops at 5.
        Enter(l.midle, l.ground);
        Frames(1);
        Assert.True(l.dustSmall.isPlaying);
        Exit(l.midle, l.ground);
        Frames(1);
        Assert.True(l.dustSmall.isPlaying);
        l.player.rb2d.velocity = new Vector2(5, 0);
        Frames(1);
        Assert.False(l.dustSmall.isPlaying);

        // A crash stops both systems, even after they were started by hand.
        l.dust.Play();
        l.dustSmall.Play();
        l.player.crushed = true;
        Frames(1);
        Assert.False(l.dust.isPlaying || l.dustSmall.isPlaying);
    }

    [Fact]
    public void WhalePlaysWhileThePlayerIsInside()
    {
        var l = Fresh();
        Assert.False(l.whaleEffect.isPlaying);
        // Only the rider's collider starts the whale effect; the ground entering or leaving
        // changes nothing.
        Enter(l.whaleEffect, l.ground);
        Assert.False(l.whaleEffect.isPlaying);
        Enter(l.whaleEffect, l.riderCollider);
        Exit(l.whaleEffect, l.ground);
        Assert.True(l.whaleEffect.isPlaying);
        Exit(l.whaleEffect, l.riderCollider);
        Assert.False(l.whaleEffect.isPlaying);
    }

    [Fact]
    public void SnowMachinePartsAnimateOnTheRidersContact()
    {
        var l = Fresh();
        // After a frame, the rider's contact with each part sets that part's PlayerContact
        // animator bool.
        foreach (var part in l.machine.Values)
        {
            Assert.False(part.GetComponent<Animator>().GetBool("PlayerContact"));
            Enter(l.player, part.GetComponent<Collider2D>());
            Frames(1);
            Assert.True(part.GetComponent<Animator>().GetBool("PlayerContact"));
        }
    }

    [Fact]
    public void PushOnTheHelicopterStartsBothAnimations()
    {
        var l = Fresh();
        // PlayerController.Contact sets helicopterTouch at once. With push held, the frames set
        // startAnimation, bigJumpOn and the animator bool and disable the helicopter's collider.
        // startAnimation2 waits until the rider leaves, because Update requires startAnimation &&
        // !helicopterTouch.
        Enter(l.player, l.helicopter);
        Assert.True(l.player.helicopterTouch);
        l.push.OnPointerDown(Touch());
        Frames(2);
        Assert.False(l.helicopter.enabled);
        Assert.True(l.player.startAnimation && l.player.bigJumpOn);
        Assert.True(l.helicopterAnimator.GetBool("startAnimation"));
        Assert.False(l.player.startAnimation2);
        l.push.OnPointerUp(Touch());
        Exit(l.player, l.helicopter);
        Frames(2);
        Assert.True(l.player.startAnimation && l.player.startAnimation2);
        Assert.True(l.helicopterAnimator.GetBool("startAnimation2"));
    }

    [Fact]
    public void GrabColliderIsEnabledOnlyDuringAGrab()
    {
        var l = Fresh();
        // Disabled at first, enabled one frame into a grab and disabled one frame after the zone
        // is left.
        Assert.False(l.grabCollider.enabled);
        Stay(l, "Trick05");
        Frames(1);
        Assert.True(l.grabCollider.enabled);
        Exit(l.knob.transform, l.zones["Trick05"]);
        Frames(1);
        Assert.False(l.grabCollider.enabled);
    }

    /// <summary>
    /// Hides or shows the body, both sprite groups and both camera objects, the state the two bug
    /// tests put the rider in.
    /// </summary>
    static void HideAll(Level l, bool hidden)
    {
        foreach (var o in new[] { l.body, l.spin360, l.spin360Box, l.frontCamera, l.backCamera }) o.SetActive(!hidden);
    }

    [Fact]
    public void SuperBugLastingTwoSecondsRestoresTheBodyAndCrashes()
    {
        var l = Fresh();
        HideAll(l, true);
        // Nine frames are 2.25 s, past two seconds: the body is back, the snow tail hidden, the
        // idle particles stopped and the rider crashed.
        Frames(9);
        Assert.True(l.body.activeInHierarchy);
        Assert.False(l.snowTail.activeInHierarchy);
        Assert.False(l.player.psIdle.isPlaying);
        Assert.True(l.player.crushed);
    }

    [Fact]
    public void SuperBugShorterThanTwoSecondsCrashesNobody()
    {
        var l = Fresh();
        HideAll(l, true);
        // Hidden for one 0.25 s frame, then shown for twelve (3 s): there is no crash and the snow
        // tail stays shown.
        Frames(1);
        HideAll(l, false);
        Frames(12);
        Assert.False(l.player.crushed);
        Assert.True(l.snowTail.activeInHierarchy);
    }

    [Fact]
    public void JoystickGivesAClampedDirectionAndMovesTheKnob()
    {
        var l = Fresh();
        var knob = (RectTransform)l.knob.transform;
        // A touch at the centre gives no direction. At 75 on x the direction is 0.5 and the knob
        // sits at 50. A drag to (150, 150), length about 212, is clamped to unit length: 0.7071 on
        // each axis, with the knob's y at 70.71. In both cases the knob's offset is 100 times the
        // direction. The screen's y becomes InputDirection.z, and release returns both to zero.
        l.joystick.OnPointerDown(Touch());
        Assert.Equal(0f, l.joystick.InputDirection.magnitude);
        l.joystick.OnPointerDown(Touch(75, 0));
        Assert.Equal(0.5f, l.joystick.InputDirection.x, 3);
        Assert.Equal(0f, l.joystick.InputDirection.z, 3);
        Assert.Equal(50f, knob.anchoredPosition.x, 3);
        l.joystick.OnDrag(Touch(150, 150));
        Assert.Equal(0.7071f, l.joystick.InputDirection.x, 3);
        Assert.Equal(0.7071f, l.joystick.InputDirection.z, 3);
        Assert.Equal(70.71f, knob.anchoredPosition.y, 2);
        l.joystick.OnPointerUp(Touch());
        Assert.Equal(0f, l.joystick.InputDirection.magnitude);
        Assert.Equal(0f, knob.anchoredPosition.x);
    }

    [Fact]
    public void EachGoalEarnsOneStarOnceAndTheLevelKeepsItsBest()
    {
        var l = Fresh();
        // Grabbing TAIL twice earns one star and the Spin key earns a second. In the new scene a
        // fresh Lvl01Goals reaches one goal, and a count of 1 is not above the static 2, so the
        // total stays 2. The dropped scene's goals object no longer receives notifications.
        Stay(l, "Trick01");
        Stay(l, "Trick01");
        Frames(1);
        Assert.Equal(1, Lvl01Goals.totalStarsPerLevel);
        Engine.Press(KeyCode.S);
        Frames(1);
        Assert.Equal(2, Lvl01Goals.totalStarsPerLevel);

        Engine.NewScene();
        l = Level.Build();
        Frames(1);
        Stay(l, "Trick05");
        Assert.Equal(2, Lvl01Goals.totalStarsPerLevel);
    }

    static Menu OpenMenu()
    {
        Engine.NewScene();
        var menu = Menu.Build();
        Frames(1);
        return menu;
    }

    [Fact]
    public void StarsOpenGroupsAndTheSavedTotalNeverShrinks()
    {
        // With no saved stars, one group opens and all four overlays show. At 5 stars a second
        // group opens, the amateur overlay hides and the text reads 5. Reopening with the level
        // total reset to 0 keeps two groups open, and the saved 5 is not lowered.
        PlayerPrefs.DeleteAll();
        Lvl01Goals.totalStarsPerLevel = 0;
        var menu = OpenMenu();
        Assert.Equal(1, menu.OpenGroups());
        Assert.True(menu.amateur.activeInHierarchy && menu.rocky.activeInHierarchy && menu.pro.activeInHierarchy && menu.master.activeInHierarchy);
        Assert.Equal("0", menu.stars.text);

        Lvl01Goals.totalStarsPerLevel = 5;
        Frames(2);
        Assert.Equal(2, menu.OpenGroups());
        Assert.False(menu.amateur.activeInHierarchy);
        Assert.Equal("5", menu.stars.text);

        Lvl01Goals.totalStarsPerLevel = 0;
        menu = OpenMenu();
        Assert.Equal(2, menu.OpenGroups());
        Assert.Equal(5, PlayerPrefs.GetFloat("SaveStarsLvls"));
    }

    [Fact]
    public void UnlockAllSpaceAndDeleteAllButtons()
    {
        PlayerPrefs.DeleteAll();
        Lvl01Goals.totalStarsPerLevel = 0;
        var menu = OpenMenu();
        // UnlockAll opens all six groups and hides every overlay after a frame.
        menu.unlocked.UnlockAll();
        Frames(1);
        Assert.Equal(6, menu.OpenGroups());
        Assert.False(menu.amateur.activeInHierarchy || menu.rocky.activeInHierarchy || menu.pro.activeInHierarchy || menu.master.activeInHierarchy);

        PlayerPrefs.SetFloat("SaveStarsLvls", 30);
        // Press and Release both come before the frame, so Space counts as released in that frame
        // only; the saved stars drop from 30 to 0.
        Engine.Press(KeyCode.Space);
        Engine.Release(KeyCode.Space);
        Frames(1);
        Assert.Equal(0, PlayerPrefs.GetFloat("SaveStarsLvls"));

        // After a frame, DeleteAll brings the menu back to one open group and a star text of 0.
        menu.unlocked.DeleteAll();
        Frames(1);
        Assert.Equal(1, menu.OpenGroups());
        Assert.Equal("0", menu.stars.text);
    }
}
