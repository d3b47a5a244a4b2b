// Stand-in for the Unity engine (not Unity's code): a text asset from a bundle.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] bytes { get; private set; }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
