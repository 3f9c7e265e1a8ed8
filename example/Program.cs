// The host's part, as Unity would do it: builds one level from the game's real classes, sets the
// fields that the scene would, and plays it as a person would, printing what the screen shows.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Host.Reset names the active scene "level 1", sets time 0 at scale 1 and deletes saved prefs, so
// the first Show prints Save 0 and that scene.
Host.Reset("level 1");

// Makes a named, tagged object on the x axis with y left at 0. Since every click below also uses y
// 0, a click at an object's x lands inside a default 1 by 1 Collider2D centred on it.
GameObject Make(string name, string tag = "Untagged", float x = 0)
{
    var made = new GameObject(name) { tag = tag };
    made.transform.position = new Vector3(x, 0, 0);
    return made;
}

// The fields set below are the ones a scene would fill. AddComponent has already given every
// public string and array field an empty value, so any field not set here is empty rather than
// null.
var manager = Make("GameManager").AddComponent<GmaeManager>();
manager.PouseMeno = Make("PauseMenu");
Make("Main Camera", "MainCamera").AddComponent<Camera>();
var playerObject = Make("Player", "Player");
var player = playerObject.AddComponent<Player>();
var animator = playerObject.AddComponent<Animator>();
playerObject.AddComponent<AudioSource>();
player.Speed = 2;
player.RunSpeed = 4;
player.MinYtouch = -1;
player.MaxYtoch = 1;
player.Dialog = new[] { "That won't work." };

var dialogs = Make("Dialogs").AddComponent<GetDialog>();
dialogs.DialogBox = Make("DialogBox");
// The dialog box starts hidden, so Show prints "(hidden)" until a script shows it.
dialogs.DialogBox.SetActive(false);
dialogs.TxtBox = Make("DialogText").AddComponent<Text>();
var inventory = Make("Inventory").AddComponent<GetKey>();
// There is one inventory slot. Its key icon and selection image start hidden, so Show reports the
// key as not held until slot 0's icon is turned on.
inventory.Key = new[] { Make("KeyIcon") };
inventory.ImgEnable = new[] { Make("KeySelected") };
inventory.KeyEnabled = new bool[1];
inventory.Key[0].SetActive(false);
inventory.ImgEnable[0].SetActive(false);

// The items stand at x 4, 8 and 12, to the right of the player at 0. Each has a default collider,
// so a click at its x hits it.
var painting = Make("Painting", "Item", 4);
painting.AddComponent<Collider2D>();
painting.AddComponent<SendDialog>().MyDialog = new[] { "An old painting.", "Its eyes follow me." };
var key = Make("Key", "key", 8);
key.AddComponent<Collider2D>();
var sendKey = key.AddComponent<SendKey>();
sendKey.HaveSave = true;
sendKey.NumberSave = 1;
var door = Make("Lock", "usekey", 12);
door.AddComponent<Collider2D>();
var useKey = door.AddComponent<UseKey>();
// The door object starts hidden, and Show reports the door open only once a script activates it.
useKey.cotscene = Make("OpenDoor");
useKey.cotscene.SetActive(false);
useKey.NormalDialogs = new[] { "It's locked." };
useKey.HaveSave = true;
useKey.NumberSave = 5;

// The dialog text is printed only while its box is active. Save is read through PlayerPrefs, which
// gives 0 for a key never set.
void Show(string step)
{
    Console.WriteLine($"== {step}");
    Console.WriteLine($"   dialog: {(dialogs.DialogBox.activeSelf ? dialogs.TxtBox.text : "(hidden)")}");
    Console.WriteLine($"   inventory: key {(inventory.Key[0].activeSelf ? "held" : "not held")}{(inventory.keyPressed ? ", selected" : "")}");
    Console.WriteLine($"   player at {playerObject.transform.position}, state {manager.CurrentState}, time scale {Time.timeScale}");
    Console.WriteLine($"   Save {PlayerPrefs.GetInt("Save")}, scene {SceneManager.GetActiveScene().name}");
}

// Clicks on an object and plays frames until the player stops, delivering the triggers on the way.
void WalkTo(GameObject target)
{
    Host.Click(target.transform.position.x, 0);
    var inside = false;
    // Frame 0 always runs, because the click is only handled inside Host.Frame, so Move can still
    // be false before it. After that, frames run while the player moves, up to 1000 frames, which
    // is 20 s at 0.02 s each.
    for (var frame = 0; frame < 1000 && (frame == 0 || player.Move); frame++)
    {
        Host.Frame();
        // Reached means within 0.5 of the target's x, the half width of the default collider. The
        // first such frame sends OnTriggerEnter2D and later ones send OnTriggerStay2D, each with
        // the target's collider as the argument.
        var reached = Math.Abs(playerObject.transform.position.x - target.transform.position.x) <= 0.5f;
        if (reached) playerObject.SendMessage(inside ? "OnTriggerStay2D" : "OnTriggerEnter2D", target.GetComponent<Collider2D>());
        inside = reached;
    }
}

// The first frame runs Awake and Start of every component made above.
Host.Frame();
Show("The level loads");
WalkTo(painting);
Show("Click the painting and walk to it");
// This plays 2.1 s of frames, after which the item tests find an item's dialog box closed again.
Host.Run(2.1f);
WalkTo(key);
Host.Click(8, 0);
Host.Frame();
Show("Walk to the key and click it again");
animator.Play("Idle"); // the touch animation ends, and the controller goes back to Idle
// Selects slot 0; Show adds "selected" while keyPressed is true.
inventory.Enable(0);
Show("Select the key in the inventory");
WalkTo(door);
Host.Click(12, 0);
Host.Frame();
Show($"Use it on the lock: the door is {(useKey.cotscene.activeSelf ? "open" : "shut")}");
// The press lasts one frame, because Host.Frame clears pressed keys at its end.
Host.Press(KeyCode.Escape);
Host.Frame();
Show($"Escape: pause menu {(manager.PouseMeno.activeSelf ? "shown" : "hidden")}");
manager.BtnContiniue();
Show($"Continue: pause menu {(manager.PouseMeno.activeSelf ? "shown" : "hidden")}");
manager.Btn_LoadLevel("MainMenu");
// The menu is made after Btn_LoadLevel, so a LoadScene there, which clears Host's objects, cannot
// remove it. The next frame runs its Awake and Start.
var menu = Make("Menu").AddComponent<uimanager>();
Host.Frame();
menu.Continue();
// PlayerPrefs outlives the scene change because Host.Clear leaves it untouched, so Continue reads
// the Save value the level wrote.
Console.WriteLine($"== On the main menu, Continue: Save {PlayerPrefs.GetInt("Save")} loads scene {SceneManager.GetActiveScene().name}");
