// Stand-in for Unity's UI components (UnityEngine.UI): they hold what the screen would show.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
    }

    public class Image : Component
    {
        public Sprite overrideSprite;
    }

    public class Button : Component
    {
        public Image image = new Image();
        public bool interactable = true;
    }
}
