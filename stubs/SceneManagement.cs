// Stand-in for the Unity engine: scene loading. The host hands in the scenes, each the code that
// makes its objects, in build order.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static (string name, Action build)[] scenes;
        internal static List<GameObject> loading;
        private static int pending = -1;

        /// <summary>
        /// As in the engine, the load takes effect at the end of the current frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            pending = Array.FindIndex(scenes, scene => scene.name == sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        /// <summary>
        /// Destroys every object of the scene before but those kept by DontDestroyOnLoad, then
        /// makes the new scene's objects live.
        /// </summary>
        internal static bool LoadPending()
        {
            if (pending < 0)
            {
                return false;
            }
            foreach (GameObject obj in GameObject.live.ToArray())
            {
                if (!obj.kept)
                {
                    Object.Destroy(obj);
                }
            }
            loading = new List<GameObject>();
            scenes[pending].build();
            List<GameObject> made = loading;
            loading = null;
            pending = -1;
            GameObject.MakeLive(made);
            return true;
        }
    }
}
