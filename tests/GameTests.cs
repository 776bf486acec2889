/*
 * Runs both scenes on the Engine stub, and each test starts with no routines because the stub's
 * statics outlive tests. One test runs the clock to game over, and the other works the title menu
 * and waits for the scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests() => Engine.Unload();

    [Fact]
    public void PlaySceneSpawnsStarsAndItsClockScoresAndEndsTheGame()
    {
        LevelGenerator.gameOver = false;
        Score.score = 0;
        var stars = Example.PlayScene();
        Engine.Frame(1f);
        var clock = Timer.control;
        Timer.AddTime(62.4f);
        Engine.Frame(1f);
        Assert.Equal(("1:15", 1f, 20, 2), (clock.timer.text, clock.timer.color.a, Score.score, stars.transform.children.Count));
        Assert.Same(stars.cam, stars.transform.children[1].GetComponent<Star2D>().cam);
        clock.seconds = 5f;
        Engine.Frame(1f);
        // Time.time is not reset between tests, so the expected alpha is computed from it rather
        // than fixed.
        Assert.Equal(Mathf.Abs(Mathf.Sin(2f * Time.time)), clock.timer.color.a);
        Timer.AddTime(1000f);
        // Adding 1000 to 5 seconds leaves 150, so the clock is capped there.
        Assert.Equal(150f, clock.seconds);
        Timer.AddTime(-1000f);
        Engine.Frame(1f);
        Engine.Frame(1f);
        // Removing 1000 seconds empties the clock at 0, and two frames later the game is over and
        // the score reads 40.
        Assert.Equal((true, 0f, 40), (LevelGenerator.gameOver, clock.seconds, Score.score));
    }

    [Fact]
    public void TitleMenu()
    {
        AudioController.masterVolume = 0.3f;
        var title = Example.TitleScene();
        string loadedScene = null;
        SceneManager.sceneLoaded = sceneName => loadedScene = sceneName;
        Engine.Frame(1f);
        Assert.Equal((CursorLockMode.None, true, 0.3f), (Cursor.lockState, Cursor.visible, title.volume.value));
        title.Instructions(true);
        Assert.Equal(("flyIn", false), (title.instructionsPanel.trigger, title.play.interactable));
        title.Instructions(false);
        Assert.Equal(("flyOut", true), (title.instructionsPanel.trigger, title.volume.interactable));
        title.VolumeSlider(0.7f);
        title.Plug();
        title.Quit();
        Assert.Equal((0.7f, "https://social.example/dev_profile", true), (AudioController.masterVolume, Application.url, Application.quit));
        title.Play();
        // The stub's load needs four frames after it starts, so the loop allows nine and stops as
        // soon as the scene name arrives.
        for (int frame = 0; frame < 9 && loadedScene == null; frame++) Engine.Frame(0.5f);
        Assert.Equal(("_SCENE_", "100%", false), (loadedScene, title.loadPercent.text, title.quit.interactable));
    }
}
