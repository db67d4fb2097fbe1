// Stand-in for the Unity engine: the two UI components the scripts use.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Sprite overrideSprite;
        public Color color = Color.white;
    }

    public class ScrollRect : Behaviour
    {
        public Vector2 normalizedPosition;
    }
}
