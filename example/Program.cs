// The start: does the engine's part for one short ride in the level (push, leave the ground, a
// grab, a spin, the landing), then opens the level-select menu, printing what the screens show.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

var level = Level.Build();
Engine.Frame(0.25f);
level.player.rb2d.velocity = new Vector2(20, 0);
level.grounded.gameObject.SendMessage("OnTriggerEnter2D", level.ground);
Ride("on the slope", 1);

level.push.OnPointerDown(new PointerEventData());
Ride("push held", 0.5f);
level.push.OnPointerUp(new PointerEventData());
Ride("push released", 0.5f);

level.grounded.gameObject.SendMessage("OnTriggerExit2D", level.ground);
level.midle.gameObject.SendMessage("OnTriggerExit2D", level.ground);
Ride("in the air", 0.5f);

// The knob pushed to the left lies on the TAIL zone while the touch lasts.
level.joystick.OnPointerDown(new PointerEventData { position = new Vector2(-150, 0) });
Ride("tail grab", 1, () => level.knob.SendMessage("OnTriggerStay2D", level.zones["Trick01"]));
level.knob.SendMessage("OnTriggerExit2D", level.zones["Trick01"]);
level.joystick.OnPointerUp(new PointerEventData());

Engine.Press(KeyCode.S);
Ride("spin", 1);
Engine.Release(KeyCode.S);

level.grounded.gameObject.SendMessage("OnTriggerEnter2D", level.ground);
level.midle.gameObject.SendMessage("OnTriggerEnter2D", level.ground);
Ride("landed", 0.25f);
Console.WriteLine($"{"",-14} landing dust playing: {level.dust.isPlaying}");
Ride("a second later", 1);

Engine.NewScene();
var menu = Menu.Build();
Engine.Frame(0.25f);
Console.WriteLine($"{"level select",-14} {menu.Screen()}");

void Ride(string step, float seconds, Action eachFrame = null)
{
    for (float t = 0; t < seconds; t += 0.25f)
    {
        eachFrame?.Invoke();
        Engine.Frame(0.25f);
    }
    Console.WriteLine($"{step,-14} {level.Screen()}");
}
