// A plain stand-in for Unity's scene manager: the host loads the scene asked for.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static int? requested;

    public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;
}
