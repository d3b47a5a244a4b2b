// Stand-in for the Unity engine (not Unity's code): physics and layers. There is no physics
// scene, so a ray hits nothing.
namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }

    public class Collider : Component
    {
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            return false;
        }
    }

    public static class LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(builtIn, layerName);
        }
    }
}
