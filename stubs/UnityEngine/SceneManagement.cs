// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). The scenes are builders that
// the host registers with Motor.RegistrarCena; a load takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Motor.PedirCena(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Motor.cenaAtiva };
    }
}
