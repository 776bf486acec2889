/*
 * Drives the title menu. It starts the gameplay scene with an animated loading screen and progress
 * bar, toggles the instructions panel, quits the application and opens a link. It also binds the
 * volume slider to the shared master volume. Menu controls are disabled while instructions are
 * open or a load is running.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class TitleSceneController : MonoBehaviour
{
    public Button play, quit, instructions;
    public Slider volume;
    public Animator loadingScreen;
    public Slider loadingBar;
    public TextMeshProUGUI loadPercent;
    public Animator instructionsPanel;
    public string playScene = "_SCENE_";

    void OnEnable()
    {
        // Each time this object is enabled, the slider is reset to the current shared master
        // volume.
        volume.value = AudioController.masterVolume;
    }


    void Start()
    {
        // The cursor is freed and shown so the menu buttons can be clicked.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }



    public void Play()
    {
        StartCoroutine(LoadAsync(playScene));
        // Every menu control is disabled so a second load cannot be started.
        play.interactable = quit.interactable = 
            instructions.interactable = volume.interactable = false;
    }
    
    public void Quit()
    {
        Application.Quit();
    }
    
    public void Plug()
    {
        Application.OpenURL("https://social.example/dev_profile");
    }

    public void Instructions(bool toggle)
    {
        // Controls are disabled while the instructions panel is shown and re-enabled when it
        // closes.
        play.interactable = quit.interactable = 
            instructions.interactable = volume.interactable = !toggle;
            
        if (toggle)
            instructionsPanel.SetTrigger("flyIn");
            
        else
            instructionsPanel.SetTrigger("flyOut");
        
    }

    public void VolumeSlider(float value)
    {
        AudioController.masterVolume = value;
    }
    
    System.Collections.IEnumerator LoadAsync(string sceneName)
    {
        loadingScreen.SetTrigger("flyIn");
        
        // Polls every frame until the current state on layer 0 reports a normalized time of at
        // least 1. Only then does the scene load begin.
        var state =  loadingScreen.GetCurrentAnimatorStateInfo(0);
        while(state.normalizedTime < 1f)
        {
            yield return null;
            state = loadingScreen.GetCurrentAnimatorStateInfo(0);
        }

        AsyncOperation op = SceneManager.LoadSceneAsync(sceneName);
        while (!op.isDone)
        {
            // Load progress stops at 0.9 until the new scene activates, so dividing by 0.9 maps it
            // to 0–1. For example, 0.45 becomes 0.5.
            loadingBar.value = Mathf.Clamp01(op.progress / 0.9f);
            // The percentage is relative to the slider's maximum. With a maximum of 1 and a value
            // of 0.5, this shows 50%.
            loadPercent.text = (int)(loadingBar.value / loadingBar.maxValue * 100) + "%";
            yield return null;
        }
    }
}
