/*
 * Plays triggered set pieces, doors, a timed fight and a capture scene forward with Host.Run,
 * checking what they show, hide, play and save over time. Piece adds an AudioSource and, where the
 * type has them, sets HaveSave and NumberSave 9, so saving pieces write 9 to "Save".
 */
using UnityEngine;
using Xunit;

public class SetPieceTests : Scene
{
    static T Piece<T>() where T : Component, new()
    {
        var piece = Make<T>();
        piece.gameObject.AddComponent<AudioSource>();
        // With ?., types lacking HaveSave or NumberSave are left as built.
        typeof(T).GetField("HaveSave")?.SetValue(piece, true);
        typeof(T).GetField("NumberSave")?.SetValue(piece, 9);
        return piece;
    }

    [Fact]
    public void TriggeredCutscenesShowHideAndHandBackPlay()
    {
        var manager = Make<GmaeManager>();
        var doorScene = Piece<cotscene8>();
        var tv = Piece<tv>();
        (tv.AllText, tv.cotscene) = (Objects(2), tv.gameObject);
        var open = Piece<cot13>();
        open.ghofle.SetActive(true);
        open.text.SetActive(true);
        var fall = Piece<down>();
        // The fall sound is started before the entries so the test can see the piece stop it.
        fall.seda.AddComponent<AudioSource>().Play();
        fall.Enamy4.SetActive(true);
        fall.Enamy5.SetActive(true);
        Host.Frame();
        foreach (var other in new[] { Body("enemy"), Body() })
        {
            foreach (Component piece in new Component[] { doorScene, tv, open, fall }) Enter(piece, other);
        }
        // Host.Run times add up, so the checks below fall at 0.1, 0.4, 2.1, 5.1, 9.1, 10.6 and
        // 11.1 seconds after the entries.
        Host.Run(0.1f);
        Assert.Equal(GameState.InCotScene, manager.CurrentState);
        Assert.Equal((true, true, false, true, false), (Is(doorScene._door, "door"), Is(open.open, "open"), open.ghofle.activeSelf, open.nextlevel.activeSelf, fall.seda.GetComponent<AudioSource>().isPlaying));
        Assert.Equal((false, true), (open.text.activeSelf, open.text2.activeSelf));
        Host.Run(0.3f);
        Assert.Equal((false, false, 9), (fall.Enamy4.activeSelf, fall.Enamy5.activeSelf, Saved));
        // "Save" is cleared after the fall piece wrote 9, so the 9 seen at 2.1 seconds shows that
        // a piece writes it again in between.
        PlayerPrefs.SetInt("Save", 0);
        Host.Run(1.7f);
        Assert.Equal((true, true, true, GameState.InGame, false), (doorScene.enamy4.activeSelf, doorScene.enamy5.activeSelf, doorScene._seda.activeSelf, manager.CurrentState, doorScene.gameObject.activeSelf));
        Assert.Equal((false, 9), (open.gameObject.activeSelf, Saved));
        Host.Run(3);
        Assert.Equal((true, true), (tv.jen.activeSelf, Is(tv._jen, "jen")));
        Host.Run(4);
        Assert.False(tv.jen.activeSelf);
        Host.Run(1.5f);
        Assert.Equal((true, true), (tv.AllText[1].activeSelf, tv.gameObject.activeSelf));
        Host.Run(0.5f);
        Assert.False(tv.gameObject.activeSelf);
    }

    [Fact]
    public void DoorsAndObjectSwaps()
    {
        var enemies = Piece<seda>();
        var door = Piece<ture>();
        var opens = Piece<H22>();
        opens.h1.SetActive(true);
        opens.h2.SetActive(true);
        var swap = Piece<OBJFALSE>();
        swap.one.SetActive(true);
        var off = Piece<on>();
        off.False.SetActive(true);
        Host.Frame();
        foreach (Component piece in new Component[] { enemies, door, swap, off }) Enter(piece, Body("enemy"));
        // Enemy-tagged entries change none of these; the Player-tagged ones activate the enemies,
        // the door and the swap, and hide off's object.
        Assert.Equal((false, false, true), (enemies.enamy4.activeSelf, door.H2.activeSelf, swap.one.activeSelf));
        foreach (Component piece in new Component[] { enemies, door, swap, off }) Enter(piece, Body());
        Assert.Equal((true, true, true), (enemies.enamy4.activeSelf, enemies.enamy5.activeSelf, door.H2.activeSelf));
        Assert.Equal((true, true), (door.GetComponent<AudioSource>().isPlaying, Is(door.door, "door")));
        Assert.Equal((false, true, false), (swap.one.activeSelf, swap.two.activeSelf, off.False.activeSelf));
        Enter(opens, Body("enemy"));
        // H22 reacts to the enemy-tagged body: afterwards the door's audio has stopped, h1 is
        // hidden and nextlevel shown. By 1.6 seconds h2 and the seda object are hidden too.
        Assert.Equal((false, false, true, true), (door.GetComponent<AudioSource>().isPlaying, opens.h1.activeSelf, opens.nextlevel.activeSelf, opens.h2.activeSelf));
        Host.Run(1.6f);
        Assert.Equal((false, false), (opens.h2.activeSelf, enemies.gameObject.activeSelf));
    }

    [Fact]
    public void FightIsWonByAClickInTimeAndLostWithout()
    {
        // Runs the same fight twice, first without and then with a tap on the BoolTrue button at x
        // 5, resetting the host between runs.
        foreach (var click in new[] { false, true })
        {
            Host.Reset();
            var manager = Make<GmaeManager>();
            var fight = Piece<CotScene14>();
            fight.chagho.SetActive(true);
            var button = Make<BoolTrue>(x: 5);
            button.gameObject.AddComponent<Collider2D>();
            Host.Frame();
            Enter(fight, Body());
            // The button must stay hidden through 8.2 seconds and be shown by 8.4, so the tap
            // lands in that window.
            Host.Run(8.2f);
            Assert.Equal((GameState.InCotScene, false, false), (manager.CurrentState, fight.chagho.activeSelf, fight.btn.activeSelf));
            Host.Run(0.2f);
            Assert.True(fight.btn.activeSelf);
            if (click) Tap(5);
            Host.Run(2);
            Assert.False(fight.btn.activeSelf);
            Assert.Equal(!click, Is(fight.Enamy, "dead p"));
            // At 17.9 seconds in all, the lost fight shows Meno and stays in the cutscene state.
            // The won fight is back in InGame with "Save" 9, hand shown, itself hidden and the
            // player at (5.8, 1.3).
            Host.Run(7.5f);
            Assert.Equal(!click, fight.Meno.activeSelf);
            Assert.Equal(click ? (GameState.InGame, 9, true, false) : (GameState.InCotScene, 0, false, true),
                (manager.CurrentState, Saved, fight.hand.activeSelf, fight.gameObject.activeSelf));
            if (click) Assert.Equal(new Vector2(5.8f, 1.3f), (Vector2)fight.Player.transform.position);
        }
    }

    [Fact]
    public void CaughtMeansGameOver()
    {
        var manager = Make<GmaeManager>();
        var caught = Make<cotcscene2>();
        caught._seda.Play();
        Host.Frame();
        Enter(caught, Body("enemy"));
        // The enemy-tagged entry keeps the state InGame; only the Player-tagged entry ends the
        // game.
        Assert.Equal(GameState.InGame, manager.CurrentState);
        Enter(caught, Body());
        Assert.Equal((GameState.GameOver, false, true), (manager.CurrentState, caught._seda.isPlaying, Is(caught._attack, "Attack")));
        Host.Run(0.6f);
        Assert.True(Is(caught._dead, "dead"));
        Assert.False(caught.PouseMeno.activeSelf);
        // PouseMeno, still hidden at 0.6 seconds, must appear by 2.1 seconds.
        Host.Run(1.5f);
        Assert.True(caught.PouseMeno.activeSelf);
    }
}
