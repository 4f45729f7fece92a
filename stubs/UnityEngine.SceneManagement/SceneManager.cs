// Stand-in for Unity's scene loading: the old scene's objects end, and the scene is built again
// through the builder that the host registered. PlayerPrefs and static fields live on.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<int> builder;

        public static void LoadScene(int sceneBuildIndex) => Engine.Load(() => builder(sceneBuildIndex));
    }
}
