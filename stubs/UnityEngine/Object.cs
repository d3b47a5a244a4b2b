// Stand-in for the Unity engine (not Unity's code): the base of everything in a scene.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }
}
