// Unity motorunun yerine duran sade taklit: grafik ve ses yok.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        readonly List<UnityAction> dinleyiciler = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            dinleyiciler.Add(call);
        }

        public void Invoke()
        {
            foreach (var dinleyici in dinleyiciler.ToArray())
            {
                dinleyici();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public class Scene
    {
        internal readonly List<GameObject> nesneler = new List<GameObject>();
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects()
        {
            return nesneler.ToArray();
        }
    }

    public static class SceneManager
    {
        static Scene etkin = new Scene();

        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return etkin;
        }

        public static void LoadScene(string sceneName)
        {
            // The scene swaps and sceneLoaded fires during this call; in Unity, LoadScene
            // completes the load in the next frame.
            etkin = new Scene { name = sceneName };
            sceneLoaded?.Invoke(etkin, LoadSceneMode.Single);
        }
    }
}
