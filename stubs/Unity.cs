// Stand-in for Unity's UnityEngine and UnityEngine.UI: only what the plugin calls.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Plain fields: setting anchoredPosition leaves position unchanged here, unlike Unity, where
    /// the two are linked.
    /// </summary>
    public class RectTransform
    {
        public Vector2 anchoredPosition;
        public Vector2 position;
    }
}

namespace UnityEngine.UI
{
    public class Slider
    {
        public float maxValue;
    }
}
