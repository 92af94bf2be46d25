// Stand-in for the Unity engine: the UI, event-system and scene types that the scripts of src/ use.
using System.Linq;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
        public RectTransform rectTransform => (RectTransform)transform;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }

    public class StandaloneInputModule : MonoBehaviour
    {
        public bool forceModuleActive;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; internal set; }

        // Host side: the live objects of the scene that have no parent.
        public GameObject[] GetRootGameObjects() => Engine.objects.Where(g => g.transform.parent == null).ToArray();
    }

    public static class SceneManager
    {
        // Takes effect at the end of the frame: every object of the scene goes, and the named scene starts empty.
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.requested = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.active };

        // Only Single loading is used, so index 0 is the loaded scene.
        public static Scene GetSceneAt(int index) => GetActiveScene();
    }
}
