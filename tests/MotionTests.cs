/*
 * Checks per-frame movement of enemy, camera and walking components against positions derived from
 * their speeds and a 0.02 second frame step. Each test builds objects with Make, sets public
 * tuning fields, advances time with Host.Frame or Host.Run, then compares positions, scales,
 * velocities and animator values. The game manager's state gates the enemies, so the chase test
 * switches it to GameOver and back to InGame.
 */
using UnityEngine;
using Xunit;

public class MotionTests : Scene
{
    [Fact]
    public void ChasingEnemiesWalkBetweenTheirDistances()
    {
        var manager = Make<GmaeManager>();
        var player = new GameObject("Player") { tag = "Player" };
        var chaser = Make<Ebany>(x: 5, y: 1);
        var guard = Make<Ebany1>(x: 20);
        var watcher = Make<hosh>(x: 2, y: 1);
        foreach (Component enemy in new Component[] { chaser, guard, watcher }) enemy.gameObject.AddComponent<Animator>();
        guard.gameObject.AddComponent<AudioSource>();
        Host.Frame();
        Assert.True(chaser.GetComponent<Animator>().GetBool("iswalk"));
        Assert.True(chaser.transform.localScale.x < 0);
        // Expected x after one frame is the start 5 minus speed 3 times 0.02, which gives 4.94.
        // The chaser faces left because the player sits at the origin.
        Assert.Equal(5 - 3 * 0.02f, chaser.transform.position.x, 1);
        Host.Run(2);
        // After two seconds the chaser must stop between 2.9 and 3 units from the player rather
        // than reaching it.
        Assert.InRange(Vector3.Distance(chaser.transform.position, player.transform.position), 2.9f, 3);
        Assert.Equal((20f, 2f), (guard.transform.position.x, watcher.transform.position.x));
        Assert.Equal((true, 1), (guard.GetComponent<AudioSource>().isPlaying, guard.GetComponent<AudioSource>().Starts));

        // In GameOver the guard stays put even with the player moved to x 15, and the watcher
        // plays "noll".
        manager.GetState(GameState.GameOver);
        player.transform.position = new Vector3(15, 0, 0);
        Host.Frame();
        Assert.Equal(20f, guard.transform.position.x);
        Assert.True(Is(watcher.GetComponent<Animator>(), "noll"));

        // The player to the right, below or steeply above: each turns to face right, whichever way it faced.
        manager.GetState(GameState.InGame);
        player.transform.position = new Vector3(4, 0, 0);
        (chaser.transform.position, guard.transform.position, watcher.transform.position) = (new Vector3(0, 1, 0), new Vector3(-1, 1, 0), new Vector3(3.9f, -1, 0));
        Host.Frame();
        Assert.Equal((true, true, true), (chaser.transform.localScale.x > 0, guard.transform.localScale.x > 0, watcher.transform.localScale.x > 0));
    }

    [Fact]
    public void OtherEnemyScripts()
    {
        var speaker = new GameObject("speaker").AddComponent<AudioSource>();
        var player = Level();
        var body = Make<Enamy>(x: 15).gameObject.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(2, 1);
        var follower = Make<EnemyAI>(x: 10);
        (follower.moveSpeed, follower.rotationSpeed) = (5, 100);
        var looker = Make<Hye>(x: 15);
        looker.Player = player.gameObject;
        Host.Frame();
        // The Player from Level sits at the origin, so the follower at x 10 faces negative x. The
        // Enamy body loses its horizontal velocity but keeps its vertical 1.
        Assert.Equal(new Vector2(0, 1), body.velocity);
        Assert.False(speaker.isPlaying);
        Assert.Equal(-1, follower.transform.forward.x, 3);
        Host.Run(3);
        // Three seconds at speed 5 from x 10 would carry the follower past the origin, so ending
        // between 1.9 and 2 means it halts about 2 units short of the player.
        Assert.InRange(follower.transform.position.x, 1.9f, 2);

        body.transform.position = new Vector3(5, 0, 0);
        body.velocity = new Vector2(2, 1);
        looker.transform.position = new Vector3(5, 0, 0);
        Host.Frame();
        // Moved to x 5, the body keeps its velocity. A second frame starts the speaker exactly
        // once, and the looker turns to negative x.
        Assert.Equal(new Vector2(2, 1), body.velocity);
        Host.Frame();
        Assert.Equal((true, 1), (speaker.isPlaying, speaker.Starts));
        Assert.Equal(-1, looker.transform.forward.x, 3);
    }

    [Fact]
    public void CamerasEaseTowardTheirTargetOnX()
    {
        var follow = Make<Follow>();
        var snap = Make<ssk>();
        follow.transform.position = snap.transform.position = new Vector3(0, 2, -10);
        follow.Target.position = snap.Target.position = new Vector3(10, 5, 0);
        (follow.Speed, snap.Speed) = (5, 0.5f);
        Host.Frame();
        // The expected x values match a step of Speed times 0.02 of the gap for Follow (10 × 5 ×
        // 0.02 = 1) and of Speed alone for ssk (10 × 0.5 = 5).
        Assert.Equal(1, follow.transform.position.x, 4);
        Assert.Equal(5, snap.transform.position.x, 4);
        Assert.Equal((2f, -10f, 2f, -10f), (follow.transform.position.y, follow.transform.position.z, snap.transform.position.y, snap.transform.position.z));
    }

    [Fact]
    public void KeyboardWalkingMovesAndTurns()
    {
        var walker = Make<plyermove>();
        walker.gameObject.AddComponent<Animator>();
        walker.gameObject.AddComponent<Rigidbody2D>();
        Host.Axis("Horizontal", 1);
        Host.Frame();
        // Horizontal input 1 moves x by 10 × 0.02 and sets localScale.x to -1, so this walker's
        // scale sign is opposite to its walking direction.
        Assert.Equal((10 * 0.02f, -1f, true), (walker.transform.position.x, walker.transform.localScale.x, walker.GetComponent<Animator>().GetBool("iswalk")));
        Host.Axis("Horizontal", -1);
        Host.Axis("Vertical", 1);
        Host.Frame();
        // With both axes at magnitude 1, the 0.2 step is divided by √2, about 0.141 per axis, so
        // diagonal input is normalized.
        Assert.Equal(0.2f - 0.2f / System.MathF.Sqrt(2), walker.transform.position.x, 4);
        Assert.Equal(0.2f / System.MathF.Sqrt(2), walker.transform.position.y, 4);
        Assert.Equal(1f, walker.transform.localScale.x);
        Host.Axis("Horizontal", 0);
        Host.Axis("Vertical", 0);
        Host.Frame();
        Assert.False(walker.GetComponent<Animator>().GetBool("iswalk"));
    }

    [Fact]
    public void AutoRunMovesThePlayerRight()
    {
        var run = Make<ghofle>();
        run.speed = 3;
        Host.Run(0.1f);
        // x equals speed times elapsed time: 3 × 0.1 = 0.3.
        Assert.Equal(3 * 0.1f, run.xplayer.transform.position.x, 4);
        Assert.True(run.animplay.GetBool("Run"));
    }
}
