/*
 * Checks item scripts as the player meets them in a level: an item to look at, a key to pick up, a
 * lock and a port that take keys, and two dialog sources. Thing gives each item a 1 by 4 collider,
 * so a ray cast point within 0.5 across and 2 up or down of the item hits it. The assertions
 * follow the dialog text, the inventory's key icons and selection, the player's animation and the
 * saved value.
 */
using UnityEngine;
using Xunit;

public class ItemTests : Scene
{
    static T Thing<T>(string tag, float x) where T : Component, new()
    {
        var thing = Make<T>(tag, x);
        thing.gameObject.AddComponent<Collider2D>().size = new Vector2(1, 4);
        return thing;
    }

    [Fact]
    public void LookAtAnItemThenWithAKeySelected()
    {
        var player = Level();
        var dialogs = Object.FindObjectOfType<GetDialog>();
        var item = Thing<SendDialog>("Item", 2);
        item.MyDialog = new[] { "A painting.", "Its eyes move." };
        player.Dialog = new[] { "No." };
        Host.Frame();
        Tap(2);
        Enter(player, item.GetComponent<Collider2D>());
        Assert.False(player.Move);
        Assert.True(Is(player.GetComponent<Animator>(), "See"));
        Assert.Equal(("A painting.", true), (dialogs.TxtBox.text, dialogs.DialogBox.activeSelf));
        Host.Run(2.1f);
        Assert.False(dialogs.DialogBox.activeSelf);
        // Entering twice more after the box has closed shows the first line again, not the second.
        Enter(player, item.GetComponent<Collider2D>());
        Enter(player, item.GetComponent<Collider2D>());
        Assert.Equal("A painting.", dialogs.TxtBox.text);

        var inventory = Object.FindObjectOfType<GetKey>();
        // With slot 1 selected, meeting a plain item clears the selection and shows the player's
        // own line instead.
        inventory.Enable(1);
        Enter(player, item.GetComponent<Collider2D>());
        Assert.False(inventory.keyPressed);
        Assert.Equal("No.", dialogs.TxtBox.text);
    }

    [Fact]
    public void PickUpAKeyAndHoldStillUntilIdle()
    {
        var player = Level();
        var key = Thing<SendKey>("key", 2);
        (key.Number, key.HaveSave, key.NumberSave, key.haveopen) = (1, true, 4, true);
        key.ghofle.SetActive(true);
        Host.Frame();
        Use(player, key, 1.5f);
        var animator = player.GetComponent<Animator>();
        Assert.True(Is(animator, "Touch-Up"));
        Assert.True(Object.FindObjectOfType<GetKey>().Key[1].activeSelf);
        Assert.Equal(4, Saved);
        Assert.Equal((false, true, false), (key.ghofle.activeSelf, key.nextlevel.activeSelf, key.gameObject.activeSelf));

        // While Touch-Up plays, a tap does not set walk. Once the animator is back at Idle and a
        // frame has passed, the same tap does.
        Tap(-3);
        Assert.False(animator.GetBool("walk"));
        animator.Play("Idle");
        Host.Frame();
        Tap(-3);
        Assert.True(animator.GetBool("walk"));
    }

    [Fact]
    public void UseAKeyOnALock()
    {
        var player = Level();
        var inventory = Object.FindObjectOfType<GetKey>();
        var dialogs = Object.FindObjectOfType<GetDialog>();
        var door = Thing<UseKey>("usekey", 2);
        (door.Number, door.HaveSave, door.NumberSave, door.t) = (1, true, 6, true);
        (door.NormalDialogs, door.KeyDialogs, player.Dialog) = (new[] { "Locked." }, new[] { "Try the key." }, new[] { "Wrong key." });
        var port = Make<usb>();
        port.NormalDialogs = new[] { "A port." };
        Host.Frame();
        // Before the door opens there are three cases. With no key held it shows NormalDialogs,
        // with key 1 held but not selected it shows KeyDialogs, and with the wrong key selected it
        // shows the player's line and clears the selection.
        Use(player, door);
        Assert.Equal("Locked.", dialogs.TxtBox.text);
        inventory.Key[1].SetActive(true);
        Tap(2);
        Assert.Equal("Try the key.", dialogs.TxtBox.text);
        inventory.Enable(0);
        Tap(2);
        Assert.Equal(("Wrong key.", false), (dialogs.TxtBox.text, inventory.keyPressed));

        player.GetComponent<Animator>().Play("Idle");
        inventory.Enable(1);
        // Selecting key 1, the number the door holds, shows the cutscene and bat objects, hides
        // the door and that key's icon, and saves 6.
        Tap(2);
        Assert.Equal((true, true, false, false), (door.cotscene.activeSelf, door.bat.activeSelf, door.gameObject.activeSelf, inventory.Key[1].activeSelf));
        Assert.Equal(6, Saved);

        port.Use();
        Assert.Equal("A port.", dialogs.TxtBox.text);
        inventory.Key[0].SetActive(true);
        inventory.Enable(0);
        // The port shows its plain line until key 0 is held and selected. It then shows NextLevel
        // and hides itself and the icon.
        port.Use();
        Assert.Equal((true, false, false), (port.NextLevel.activeSelf, port.gameObject.activeSelf, inventory.Key[0].activeSelf));
    }

    [Fact]
    public void DialogSources()
    {
        var dialogs = Make<GetDialog>();
        var source = Make<dialog>();
        source.MyDialog = new[] { "First.", "Second." };
        var auto = Make<txtauto>();
        auto.MyDialog = new[] { "Hello." };
        Host.Frame();
        // Two SND calls step through the lines, leaving the second shown. After that, txtauto
        // shows its line when any body enters and then hides itself.
        source.SND();
        source.SND();
        Assert.Equal(("Second.", true, true), (dialogs.TxtBox.text, source.h1.activeSelf, dialogs.DialogBox.activeSelf));
        Enter(auto, Body("Untagged"));
        Assert.Equal(("Hello.", false), (dialogs.TxtBox.text, auto.gameObject.activeSelf));
    }
}
