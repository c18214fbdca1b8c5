// Stand-in for Unity's UnityEngine.SceneManagement: the scene asked for is loaded by the example after the frame.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The objects of the scene now loaded, with those kept by DontDestroyOnLoad.
        public static readonly List<GameObject> objects = new List<GameObject>();

        // The last call in a frame wins.
        public static string requested { get; set; }

        public static void LoadScene(string sceneName)
        {
            requested = sceneName;
        }
    }
}
