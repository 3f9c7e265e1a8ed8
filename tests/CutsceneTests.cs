/*
 * Drives cutscene components through Host frames and checks the GmaeManager's game state, which
 * lines, objects and sounds are on, the saved value and the loaded scene, at moments just before
 * and after each step. Cut gives each cutscene its own AudioSource and fills AllText, HaveSave and
 * NumberSave by reflection, but only where the type has those fields.
 */
using System;
using UnityEngine;
using Xunit;

public class CutsceneTests : Scene
{
    // A cutscene object with its own sound source and lines, saving 9 where it has HaveSave.
    static Component Cut(Type type, int lines = 4)
    {
        var cut = Make(type);
        cut.gameObject.AddComponent<AudioSource>();
        type.GetField("AllText")?.SetValue(cut, Objects(lines));
        type.GetField("HaveSave")?.SetValue(cut, true);
        type.GetField("NumberSave")?.SetValue(cut, 9);
        return cut;
    }

    [Fact]
    public void OpeningCutsceneShowsNineLinesThenHandsBackPlay()
    {
        var manager = Make<GmaeManager>();
        var cut = (CotScene1)Cut(typeof(CotScene1), 9);
        Host.Frame();
        Assert.Equal(GameState.InCotScene, manager.CurrentState);
        // After 2.1 s the first of nine lines and the sound are on. At 21.1 s the sound has
        // stopped and the talk animation plays.
        Host.Run(2.1f);
        Assert.True(cut.AllText[0].activeSelf);
        Assert.True(cut.GetComponent<AudioSource>().isPlaying);
        Host.Run(19);
        Assert.False(cut.GetComponent<AudioSource>().isPlaying);
        Assert.True(cut.enamy4.activeSelf);
        Assert.True(Is(cut._talk, "talk"));
        Host.Run(3.5f);
        Assert.Equal((GameState.InCotScene, false, true), (manager.CurrentState, cut.AllText[7].activeSelf, cut.AllText[8].activeSelf));
        Host.Run(0.5f);
        Assert.Equal((GameState.InGame, false, false, true), (manager.CurrentState, cut.CotSceneDialogsGM.activeSelf, cut.gameObject.activeSelf, cut._usb.activeSelf));
        Assert.Equal(9, Saved);
    }

    [Fact]
    public void LoadTimeCutscenesHandBackPlayOnTime()
    {
        foreach (var (type, seconds) in new[] { (typeof(CotScene4), 9.7f), (typeof(cotscene6), 13.1f), (typeof(cotscene7), 2.5f),
            (typeof(cotscene10), 10.3f), (typeof(cotscene11), 6.7f), (typeof(cotscene12), 6.5f) })
        {
            Host.Reset();
            var manager = Make<GmaeManager>();
            var cut = Cut(type);
            Host.Frame();
            // Each case runs to 0.1 s before its listed length, where play must still be held with
            // nothing saved. It then runs 0.2 s more, where play is back; cotscene7 saves nothing
            // even with HaveSave set.
            Host.Run(seconds - 0.1f);
            Assert.Equal(GameState.InCotScene, manager.CurrentState);
            Assert.Equal(0, Saved);
            if (cut is cotscene6 six)
            {
                Assert.False(six._aseda.isPlaying);
                Assert.Equal((true, true, true), (six.enamy4.activeSelf, six.enamy5.activeSelf, six._seda.activeSelf));
            }
            Host.Run(0.2f);
            Assert.Equal(GameState.InGame, manager.CurrentState);
            Assert.Equal(type == typeof(cotscene7) ? 0 : 9, Saved);
            Assert.True(cut is not cotscene6 restarted || restarted._aseda.isPlaying);
        }
        // No Reset follows the last case, so that case's cotscene12 is still live here.
        Assert.True(Is(UnityEngine.Object.FindObjectOfType<cotscene12>()._player, "Idle"));
    }

    [Fact]
    public void SceneEndingCutscenesLoadTheirScene()
    {
        foreach (var (type, scene, seconds, trigger) in new[] { (typeof(cotscene9), "hotel 4", 5.4f, null),
            (typeof(cotscene13), "MainMenu", 29.8f, null), (typeof(CotScene3), "hotel 1", 22f, "Player"),
            (typeof(cotscene5), "level5-1", 9f, "Player"), (typeof(cotcene12), "hotel 9", 21f, "enemy") })
        {
            Host.Reset();
            var manager = Make<GmaeManager>();
            var cut = Cut(type, 3);
            Host.Frame();
            // For the Player trigger, an enemy body enters first and a full run follows, so the
            // later checks show that a wrong tag starts nothing.
            if (trigger == "Player")
            {
                Enter(cut, Body("enemy"));
                Host.Run(seconds);
            }
            if (trigger != null) Enter(cut, Body(trigger));
            if (cut is CotScene3 breakIn)
            {
                Host.Run(19.6f);
                Assert.Equal((true, GameState.InGame, 9), (Is(breakIn._playeranim, "Idle"), manager.CurrentState, Saved));
                Host.Run(seconds - 19.6f - 0.1f);
            }
            else if (cut is cotcene12 reveal)
            {
                // cotcene12 is entered at once and again 2.5 s later, which turns its black
                // animation on. The following run brings it to 20.9 s, 0.1 s before its 21 s
                // length.
                Host.Run(2.5f);
                Enter(cut, Body(trigger));
                Assert.True(Is(reveal._blackanim, "On"));
                Host.Run(seconds - 2.6f);
            }
            else Host.Run(seconds - 0.1f);
            // "Scene" is the name Host.Reset gives, so no scene has loaded yet; 0.2 s later the
            // cutscene's own scene must be loaded.
            Assert.Equal("Scene", Loaded);
            if (cut is cotscene9 nine) Assert.Equal((true, true), (nine._black.activeSelf, nine.wait.activeSelf));
            if (cut is cotscene13 last) Assert.True(last.end.activeSelf);
            Host.Run(0.2f);
            Assert.Equal(scene, Loaded);
        }
    }
}
