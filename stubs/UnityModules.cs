// Stand-in for Unity's scene loading, UI and TextMesh Pro, written from the scripts' calls.
using System;
using System.Collections;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> sceneLoaded;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation operation = new AsyncOperation();
            Engine.routines.Add(Load(operation, sceneName));
            return operation;
        }

        // Progress rises to 0.9 over three frames; the next frame changes the scene.
        static IEnumerator Load(AsyncOperation operation, string sceneName)
        {
            for (int step = 1; step <= 3; step++)
            {
                operation.progress = step * 0.3f;
                yield return null;
            }
            Engine.Unload();
            operation.isDone = true;
            sceneLoaded(sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button { public bool interactable = true; }

    public class Slider { public float value, maxValue = 1f; public bool interactable = true; }
}

namespace TMPro
{
    public class TextMeshProUGUI { public string text; public UnityEngine.Color color; }
}
