// Stand-in for the Unity engine (not Unity's code): the kinds of asset the game loads. There is
// no renderer, so textures keep their size and bytes, and fonts and sounds are blank placeholders.
namespace UnityEngine
{
    public enum TextureFormat
    {
        ARGB32 = 5,
        DXT5 = 12,
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        public int width { get; private set; }
        public int height { get; private set; }
        public byte[] data { get; private set; }

        /// <summary>
        /// Takes the image's bytes; a PNG's size is read from its header.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            this.data = data;
            if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            }
            return true;
        }
    }

    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters)
        {
        }
    }

    public class AudioClip : Object
    {
        public float[] samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        public static AudioClip Create(string name, float[] samples, int channels, int frequency)
        {
            return new AudioClip { name = name, samples = samples, channels = channels, frequency = frequency };
        }
    }

    public static class Shader
    {
        public static void WarmupAllShaders()
        {
        }
    }

    /// <summary>
    /// Assets built into the player: the files under the data folder's Resources, found by their
    /// path there without the extension, and loaded as a bundle's asset of that file is.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string folder = System.IO.Path.Combine(Application.dataPath, "Resources", System.IO.Path.GetDirectoryName(path));
            if (!System.IO.Directory.Exists(folder))
                return null;
            foreach (string file in System.IO.Directory.GetFiles(folder, System.IO.Path.GetFileName(path) + ".*"))
            {
                string name = System.IO.Path.GetFileName(path);
                Object asset = AssetBundle.FromFile(name, System.IO.Path.GetExtension(file), System.IO.File.ReadAllBytes(file));
                asset.name = name;
                return asset;
            }
            return null;
        }
    }
}
