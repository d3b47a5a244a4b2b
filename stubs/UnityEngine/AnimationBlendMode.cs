// Stand-in for the Unity engine (not Unity's code): how an animation mixes with others.
namespace UnityEngine
{
    public enum AnimationBlendMode
    {
        Blend = 0,
        Additive = 1,
    }
}
