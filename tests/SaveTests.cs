/*
 * Checks the checkpoint components that restore the player's position and object visibility from
 * the "Save" value, and the triggers that write save data when the player enters. Each checkpoint
 * is built fresh after Host.Reset with "Save" stored before its first frame. Fields are set by
 * reflection, so one loop covers every checkpoint type.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveTests : Scene
{
    /// <summary>
    /// Resets the host and stores save before building T, so the checkpoint's first frame sees that
    /// value. The component is returned for field checks.
    /// </summary>
    static T At<T>(int save) where T : Component, new()
    {
        Host.Reset();
        PlayerPrefs.SetInt("Save", save);
        var checkpoint = Make<T>();
        Host.Frame();
        return checkpoint;
    }

    [Fact]
    public void CheckpointsRestoreOnlyPastTheirThreshold()
    {
        // A type's index here is its threshold: it restores only when "Save" exceeds the index. So
        // save0 restores from 1 and save19 from 20.
        var byThreshold = new[] { typeof(save0), typeof(Save), typeof(save3), typeof(save4), typeof(save5), typeof(save6),
            typeof(save7), typeof(save8), typeof(save9), typeof(save10), typeof(save11), typeof(save12), typeof(save13),
            typeof(save14), typeof(save15), typeof(save16), typeof(save17), typeof(save18), typeof(save19) };
        for (var threshold = 0; threshold < byThreshold.Length; threshold++)
        {
            foreach (var save in new[] { threshold, threshold + 1 })
            {
                Host.Reset();
                PlayerPrefs.SetInt("Save", save);
                var type = byThreshold[threshold];
                var checkpoint = Make(type);
                type.GetField("Xpos").SetValue(checkpoint, 7f);
                // The ?. skips types that have no pos field.
                type.GetField("pos")?.SetValue(checkpoint, true);
                var (shown, hidden) = (Objects(1), Objects(1, true));
                type.GetField("EnableObjects").SetValue(checkpoint, shown);
                type.GetField("DesibelObjects").SetValue(checkpoint, hidden);
                Host.Frame();
                var restored = save > threshold;
                var player = (GameObject)type.GetField("Player").GetValue(checkpoint);
                // Restoring means the player moved to x 7, the shown objects became active and the
                // hidden ones inactive. Otherwise all three stay as built.
                Assert.Equal((restored, restored, !restored), (player.transform.position.x == 7, shown[0].activeSelf, hidden[0].activeSelf));
            }
        }

        Assert.True(At<save3>(1).usb.activeSelf);
        var doors = At<save12>(11);
        Assert.Equal((true, true, true), (doors.bat.activeSelf, doors.chagho.activeSelf, doors.door3.activeSelf));
        Assert.True(At<save9>(14).klid.activeSelf);
        var hand = At<save16>(16);
        Assert.Equal((true, false), (hand.hand.activeSelf, hand.chagho.activeSelf));
    }

    [Fact]
    public void SavingOnTheWayAndTheSpotOnTheNextLoad()
    {
        var checkpoint = Make<savet>();
        (checkpoint.HaveSave, checkpoint.NumberSave) = (true, 8);
        var spot = Make<sendbool>();
        spot.number = 3;
        var mark = Make<sew>();
        Host.Frame();
        foreach (var other in new[] { Body("enemy"), Body() })
        {
            Enter(checkpoint, other);
            Enter(spot, other);
            Enter(mark, other);
            var player = other.tag == "Player";
            // Only the Player-tagged body writes: savet stores its NumberSave 8 in "Save",
            // sendbool stores number 3 in "reza", and sew sets ss. The enemy-tagged body leaves 0,
            // 0 and false.
            Assert.Equal((player ? 8 : 0, player ? 3 : 0, player), (Saved, PlayerPrefs.GetInt("reza"), mark.ss));
        }

        SceneManager.LoadScene("level 2");
        var restore = Make<GetBool>();
        restore.xpos = new bool[9];
        restore.xpos[3] = true;
        Host.Frame();
        // With entry 3 of xpos true, GetBool is expected to move the player to this exact point in
        // "level 2".
        Assert.Equal(new Vector2(23.88f, -0.2168534f), (Vector2)restore.player.transform.position);
    }
}
