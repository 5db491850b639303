// Заглушка Unity (UnityEngine.SceneManagement): смена сцены в конце кадра, сцены строит host/.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(Player.BuildIndex[sceneBuildIndex]);
        }

        /// <summary>
        /// Stores any name without checking it; Unity logs an error for a scene not in the build.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Player.Requested = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Player.Active };
        }
    }
}
