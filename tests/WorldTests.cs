/*
 * Exercises world objects the player reaches by clicking: a button, a keypad door, swipe-to-jump
 * gaps and scene-loading doors. Use and Tap from the base class deliver clicks and trigger
 * messages in the order a player would produce them. The jump test finds numbered variants of its
 * types by name and reads their fields by reflection, so one loop covers all five variants.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
    [Fact]
    public void WorldButtonsAndTheDoorKeypad()
    {
        var player = Level();
        var manager = Object.FindObjectOfType<GmaeManager>();
        var fight = Make<cotcscene2>();
        var button = Make<startcot>("butn", 2);
        button.gameObject.AddComponent<Collider2D>();
        var keypad = Make<animplay>("play", -2);
        keypad.gameObject.AddComponent<Collider2D>();
        var pad = Make<passsword>();
        (pad.mpassword, pad.truepas, keypad.ramze) = (new int[3], new[] { 1, 2, 3 }, pad.gameObject);
        pad.gameObject.SetActive(false);
        Host.Frame();
        Use(player, button);
        Assert.True(fight.fight);

        Use(player, keypad);
        Host.Frame();
        Assert.Equal((true, GameState.InCotScene), (pad.gameObject.activeSelf, manager.CurrentState));
        pad.Exit();
        Assert.Equal((false, GameState.InGame), (pad.gameObject.activeSelf, manager.CurrentState));

        Tap(-2);
        // Digits appear in typing order in mytxt; a wrong code shows "Error", and Clear resets the
        // text to "000".
        foreach (var digit in new[] { 1, 2, 4 }) pad.GetNumber(digit);
        Assert.Equal("124", pad.mytxt.text);
        pad.tst();
        Assert.Equal("Error", pad.mytxt.text);
        pad.Clear();
        Assert.Equal("000", pad.mytxt.text);
        foreach (var digit in new[] { 1, 2, 3 }) pad.GetNumber(digit);
        pad.tst();
        Assert.Equal("Open Door", pad.mytxt.text);
        // After "Open Door" the pad stays open past 0.9 seconds and is gone by 1.1, at which point
        // play is InGame and nextlevel is shown.
        Host.Run(0.9f);
        Assert.True(pad.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.Equal((false, GameState.InGame, true), (pad.gameObject.activeSelf, manager.CurrentState, pad.nextlevel.activeSelf));
    }

    [Fact]
    public void JumpAGapBySwipingOrFall()
    {
        // Expected positions of each variant's Xpos object after a successful jump, indexed by
        // variant; entries 1 and 2 are equal.
        var landings = new[] { new Vector2(11.63f, 2.54f), new Vector2(21.22f, 0.08f), new Vector2(21.22f, 0.08f),
            new Vector2(71.11f, 1.887025f), new Vector2(38.53f, 1.887025f) };
        for (var variant = 0; variant < 5; variant++)
        {
            Host.Reset();
            var player = Level();
            var manager = Object.FindObjectOfType<GmaeManager>();
            // Variant 0 uses the unsuffixed names; variant 3 pairs onclick3 and jump3 with the
            // unsuffixed btnjump.
            var suffix = variant == 0 ? "" : variant.ToString();
            var zone = Make(typeof(Player).Assembly.GetType("onclick" + suffix));
            var gap = Make(typeof(Player).Assembly.GetType("jump" + suffix));
            var button = Make(typeof(Player).Assembly.GetType("btnjump" + (variant == 3 ? "" : suffix)));
            var animator = (Animator)zone.GetType().GetField("_playee").GetValue(zone);
            var landing = (GameObject)zone.GetType().GetField("Xpos").GetValue(zone);
            Host.Frame();
            Host.Touch(TouchPhase.Began);
            Enter(zone, Body(), "OnTriggerStay2D");
            // A touch that has only begun leaves the state InGame. The Moved touch in the zone,
            // followed by entering the gap, starts the jump.
            Host.Frame();
            Assert.Equal(GameState.InGame, manager.CurrentState);
            Host.Touch(TouchPhase.Moved);
            Enter(zone, Body(), "OnTriggerStay2D");
            Enter(gap, Body());
            Host.Run(0.2f);
            Assert.True(player.DontMove);
            Host.Run(2.9f);
            // 3.1 seconds after the swipe, the animator is back to Idle, play is InGame and the
            // landing object sits at the variant's point.
            Assert.Equal((true, GameState.InGame, landings[variant]), (Is(animator, "Idle"), manager.CurrentState, (Vector2)landing.transform.position));
            Assert.False(zone.gameObject.activeSelf);
            Enter(button, Body());
            Assert.True(((GameObject)button.GetType().GetField("butten").GetValue(button)).activeSelf);

            // Second pass in a fresh scene: entering the gap with no swipe switches to the
            // cutscene state. After 7 seconds meno is shown and the enemy has moved off x 0.
            Host.Reset();
            Level();
            Make(typeof(Player).Assembly.GetType("onclick" + suffix));
            gap = Make(typeof(Player).Assembly.GetType("jump" + suffix));
            var meno = (GameObject)gap.GetType().GetField("meno").GetValue(gap);
            var enemy = (GameObject)gap.GetType().GetField("_Enamy1").GetValue(gap);
            Host.Frame();
            Enter(gap, Body());
            Assert.Equal(GameState.InCotScene, Object.FindObjectOfType<GmaeManager>().CurrentState);
            Host.Run(7);
            Assert.True(meno.activeSelf);
            Assert.NotEqual(0, enemy.transform.position.x);
        }
    }

    [Fact]
    public void DoorsLoadTheirSceneOnlyWithThePlayerInRange()
    {
        var film = Make<playfilm>(x: 10);
        var lift = Make<next>(x: 5);
        var door = Make<LoadScene>();
        foreach (var part in new Component[] { film, lift, door }) part.gameObject.AddComponent<Collider2D>();
        (lift.NameLevel, door.NameLevel) = ("level 2", "level 3");
        Host.Frame();
        // A tap on the film object does nothing until the player is reported inside its trigger;
        // after that, a tap plays "open2".
        Tap(10);
        Assert.False(Is(film.asan, "open2"));
        Enter(film, Body(), "OnTriggerStay2D");
        Tap(10);
        Assert.True(Is(film.asan, "open2"));

        Tap(0);
        Enter(lift, Body());
        // Leaving lift's trigger cancels the entry, so the tap at x 5 loads nothing within 1.2
        // seconds.
        Enter(lift, Body(), "OnTriggerExit2D");
        Tap(5);
        Host.Run(1.2f);
        Assert.Equal("Scene", Loaded);
        Enter(lift, Body());
        Tap(5);
        Assert.True(Is(lift._asan, "open"));
        // After the player re-enters, the tap opens lift, and the scene changes between 0.9 and
        // 1.1 seconds later.
        Host.Run(0.9f);
        Assert.Equal("Scene", Loaded);
        Host.Run(0.2f);
        Assert.Equal("level 2", Loaded);

        door = Make<LoadScene>();
        door.gameObject.AddComponent<Collider2D>();
        door.NameLevel = "level 3";
        Host.Frame();
        // With the player inside, a tap at x 0 makes the fresh LoadScene play "off" and load
        // "level 3" within 0.2 seconds.
        Enter(door, Body());
        Tap(0);
        Assert.True(Is(door._BlacAnim, "off"));
        Host.Run(0.2f);
        Assert.Equal("level 3", Loaded);
    }
}
