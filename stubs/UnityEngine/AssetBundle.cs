// Stand-in for the Unity engine (not Unity's code): an asset bundle. A .unity3d file here is a zip
// archive with one entry per asset, named by the asset's file name; an asset is found by that name
// with or without its extension. A text entry (.txt .xml .lua .bytes .json) loads as a TextAsset,
// a .png as a Texture2D, a .ttf or .otf as a blank Font, anything else as a placeholder GameObject
// of that name: blank, with the scripts its file names, one full type name a line.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly string[] TextExtensions = { ".txt", ".xml", ".lua", ".bytes", ".json" };

        ZipArchive archive;

        public static AssetBundle CreateFromFile(string path)
        {
            return File.Exists(path) ? CreateFromMemoryImmediate(File.ReadAllBytes(path)) : null;
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            try
            {
                return new AssetBundle { archive = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read) };
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        public Object Load(string name)
        {
            return Load(name, typeof(Object));
        }

        /// <summary>
        /// The asset of this name, or null when the bundle has none of that name and type.
        /// </summary>
        public Object Load(string name, Type type)
        {
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                string extension = Path.GetExtension(entry.Name);
                if (entry.Name != name && entry.Name != name + extension)
                    continue;
                MemoryStream bytes = new MemoryStream();
                using (Stream stream = entry.Open())
                    stream.CopyTo(bytes);
                Object asset = FromFile(name, extension, bytes.ToArray());
                if (type.IsInstanceOfType(asset))
                {
                    asset.name = name;
                    return asset;
                }
            }
            return null;
        }

        /// <summary>
        /// The asset a file of this extension holds, the way a bundle or the player's Resources gives it.
        /// </summary>
        internal static Object FromFile(string name, string extension, byte[] bytes)
        {
            extension = extension.ToLowerInvariant();
            if (Array.IndexOf(TextExtensions, extension) >= 0)
                return new TextAsset(bytes);
            if (extension == ".ttf" || extension == ".otf")
                return new Font();
            if (extension == ".png")
            {
                Texture2D texture = new Texture2D(0, 0);
                texture.LoadImage(bytes);
                return texture;
            }
            GameObject go = new GameObject(name, false);
            foreach (string script in System.Text.Encoding.UTF8.GetString(bytes).Split('\n'))
            {
                Type component = FindType(script.Trim());
                if (component != null)
                    go.AddComponent(component);
            }
            return go;
        }

        static Type FindType(string name)
        {
            if (name.Length > 0)
            {
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType(name);
                    if (type != null)
                        return type;
                }
            }
            return null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            archive.Dispose();
        }
    }
}
