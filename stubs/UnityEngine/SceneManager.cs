// A stand-in for the Unity engine, not Unity: scene loading.
// There are no scene files: on sceneLoaded the host builds the scene's objects.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static event Action<Scene> sceneLoaded;

        private static Scene activeScene;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        // a scene loaded by name has no build index (-1)
        public static void LoadScene(string sceneName)
        {
            Load(sceneName, -1);
        }

        // a scene loaded by build index has no name
        public static void LoadScene(int sceneBuildIndex)
        {
            Load("", sceneBuildIndex);
        }

        // destroys the objects of the scene before, then makes the new scene the active one
        private static void Load(string sceneName, int sceneBuildIndex)
        {
            // Loading happens at once here, whereas Unity completes a LoadScene in the next frame.
            Engine.sceneObjects = new List<GameObject>();
            activeScene = new Scene();
            activeScene.name = sceneName;
            activeScene.buildIndex = sceneBuildIndex;

            if (sceneLoaded != null)
            {
                sceneLoaded(activeScene);
            }
        }
    }
}
