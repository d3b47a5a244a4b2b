// Stand-in for the Unity engine (not Unity's code): a piece's animation clips. Nothing is drawn,
// so playing a clip only records which one plays.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }
}
