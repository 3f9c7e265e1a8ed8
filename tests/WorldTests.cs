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
        foreach (var digit in new[] { 1, 2, 4 }) pad.GetNumber(digit);
        Assert.Equal("124", pad.mytxt.text);
        pad.tst();
        Assert.Equal("Error", pad.mytxt.text);
        pad.Clear();
        Assert.Equal("000", pad.mytxt.text);
        foreach (var digit in new[] { 1, 2, 3 }) pad.GetNumber(digit);
        pad.tst();
        Assert.Equal("Open Door", pad.mytxt.text);
        Host.Run(0.9f);
        Assert.True(pad.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.Equal((false, GameState.InGame, true), (pad.gameObject.activeSelf, manager.CurrentState, pad.nextlevel.activeSelf));
    }
}
