/*
 * Drives the menu and in-game manager components through direct calls and simulated frames,
 * checking time scale, animator state, the loaded scene and PlayerPrefs values. Continue and
 * restart pick their scene from the "Save" value, so each check stores that value first.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void MainMenuContinuesFromTheCheckpointAndStartsLevels()
    {
        var menuAnimation = Make<play>()._cansvs;
        var menu = Make<uimanager>();
        // Time scale is zeroed first, so the following frame has to bring it back to 1 for the
        // assertion to hold.
        Time.timeScale = 0;
        Host.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.True(Is(menuAnimation, "meno1"));

        menu.Continue();
        Assert.Equal("Scene", Loaded);
        // Each pair maps a stored "Save" value to the scene Continue must load; for example, 15
        // leads to "level 11-1".
        foreach (var (save, scene) in new[] { (1, "level 3"), (5, "hotel 1"), (15, "level 11-1"), (19, "hotel 9") })
        {
            PlayerPrefs.SetInt("Save", save);
            menu.Continue();
            Assert.Equal(scene, Loaded);
        }

        PlayerPrefs.SetInt("reza", 3);
        menu.LevelScene("level 1");
        // Starting a level is expected to reset both "Save" and "reza" to 0, which is why "reza"
        // was set to 3 just before.
        Assert.Equal(("level 1", 0, 0), (Loaded, Saved, PlayerPrefs.GetInt("reza")));
        menu.Exit();
        menu.OpenUrl("https://example.org/game");
        Assert.True(Application.QuitCalled);
        Assert.Equal("https://example.org/game", Application.OpenedUrl);
    }

    [Fact]
    public void PauseResumeAndRestart()
    {
        var manager = Make<GmaeManager>();
        manager.PouseMeno.SetActive(true);
        Host.Frame();
        Assert.False(manager.PouseMeno.activeSelf);

        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal((GameState.PouseGame, true, 0f), (manager.CurrentState, manager.PouseMeno.activeSelf, Time.timeScale));
        manager.BtnContiniue();
        Assert.Equal((GameState.InGame, false, 1f), (manager.CurrentState, manager.PouseMeno.activeSelf, Time.timeScale));

        // In the cutscene state Escape must not switch to the pause state.
        manager.GetState(GameState.InCotScene);
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(GameState.InCotScene, manager.CurrentState);

        manager.bte_restart();
        Assert.Equal("Scene", Loaded);
        PlayerPrefs.SetInt("Save", 15);
        manager.bte_restart();
        Assert.Equal("red room", Loaded);
        manager.Btn_LoadLevel("level 2");
        Assert.Equal("level 2", Loaded);
    }
}
