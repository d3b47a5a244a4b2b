// Stand-in for the Unity engine (not Unity's code): immediate-mode controls. The host has no
// pointer, so no button is clicked.
namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }
}
