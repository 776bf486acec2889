// The start: does Unity's part, building the scenes and playing the frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Builds the title scene: a controller on a new object, wired with fresh buttons, sliders,
/// animators and a loading text.
/// </summary>
public static class Example
{
    public static TitleSceneController TitleScene()
    {
        var title = new GameObject().AddComponent<TitleSceneController>();
        (title.play, title.quit, title.instructions) = (new Button(), new Button(), new Button());
        (title.volume, title.loadingBar) = (new Slider(), new Slider());
        (title.loadingScreen, title.instructionsPanel) = (new Animator(), new Animator());
        title.loadPercent = new TextMeshProUGUI();
        return title;
    }

    /// <summary>
    /// Builds the play scene: a Timer with its clock text and a star controller with a camera, a
    /// Star2D prefab and 50 stars.
    /// </summary>
    public static Star2DController PlayScene()
    {
        new GameObject().AddComponent<Timer>().timer = new TextMeshProUGUI();
        var stars = new GameObject().AddComponent<Star2DController>();
        (stars.cam, stars.star2DPrefab, stars.numOfStars) = (new Transform(), new GameObject(), 50);
        stars.star2DPrefab.AddComponent<Star2D>();
        return stars;
    }

    static void Main()
    {
        var title = TitleScene();
        // When the load finishes, all running routines are cleared and this builds the play scene
        // in their place.
        SceneManager.sceneLoaded = sceneName => PlayScene();
        Engine.Frame(0.5f);
        title.Play();
        while (!LevelGenerator.gameOver)
        {
            Engine.Frame(0.5f);
            // Timer.control may still be null while the title scene is loading.
            Console.WriteLine($"loading {title.loadPercent.text} clock {Timer.control?.timer.text} score {Score.score}");
        }
    }
}
