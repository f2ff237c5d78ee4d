// Stand-in for Unity's scene loading: no scene files exist, so loading a scene empties the current one
// and takes the new name; the host then makes that scene's objects.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }


    public static class SceneManager
    {
        static Scene activeScene;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        public static void LoadScene(string sceneName)
        {
            foreach (var gameObject in GameObject.all.ToArray())
            {
                Object.Destroy(gameObject);
            }

            activeScene = new Scene { name = sceneName };
        }
    }
}
