/*
 * Drives the click-to-move player built by Level with simulated clicks and frames, checking walk
 * and run flags, footstep audio, facing and distance covered. Expected positions use Speed 2 and
 * RunSpeed 4 from Level and a 0.02 second frame.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
    [Fact]
    public void ClickToWalkThenRunAndStop()
    {
        var player = Level();
        var animator = player.GetComponent<Animator>();
        Host.Click(3, 0);
        Host.Frame();
        Assert.True(animator.GetBool("walk"));
        Assert.True(player.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(2 * 0.02f, player.transform.position.x, 3);

        Host.Click(3, 0);
        Host.Frame();
        Assert.True(animator.GetBool("Run"));
        // A second click at the same spot switches to running, so x adds 4 × 0.02 to the 0.04 from
        // the walking frame.
        Assert.Equal(0.04f + 4 * 0.02f, player.transform.position.x, 3);
        Host.Run(1);
        Assert.False(player.Move);
        Assert.False(animator.GetBool("walk"));
        var stop = player.transform.position.x;
        // The player must stop within 0.1 past the clicked x of 3.
        Assert.InRange(stop, 3, 3.1f);

        Host.Click(-5, 0);
        Host.Frame();
        Assert.True(player.transform.localScale.x < 0);
        player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Body("wall").gameObject));
        Host.Run(0.5f);
        // After the left click, the wall collision allows only the one walking step, leaving x
        // 0.04 left of where it stopped.
        Assert.Equal(stop - 0.04f, player.transform.position.x, 3);
    }

    [Fact]
    public void BareGroundDropsTheKeyAndNothingMovesOutsidePlay()
    {
        var player = Level();
        var inventory = Object.FindObjectOfType<GetKey>();
        inventory.Enable(1);
        Host.Click(3, 0);
        Host.Frame();
        Assert.False(inventory.keyPressed);
        Assert.False(inventory.ImgEnable[1].activeSelf);

        Object.FindObjectOfType<GmaeManager>().GetState(GameState.InCotScene);
        Host.Run(0.5f);
        Host.Click(-3, 0);
        Host.Run(0.5f);
        // Only the first 0.04 step happens; once the manager is in the cutscene state, the later
        // click moves nothing.
        Assert.Equal(0.04f, player.transform.position.x, 3);
        Assert.False(player.GetComponent<Animator>().GetBool("walk"));
    }
}
