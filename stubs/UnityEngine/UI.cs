// Stand-in for Unity's UI (UnityEngine.UI): the members of Text, Image, Button and Scrollbar that
// the game's scripts use. Nothing is drawn; the host's `ver` command shows them.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Scrollbar : MonoBehaviour
    {
        public float value { get; set; }
    }
}
