// Stand-in for ToLua's runtime (not its code): where Lua scripts are read from. Out of bundles
// (beZip false) "Logic/Game" is Logic/Game.lua under a search path; from bundles it is the asset
// "Game.lua" in the bundle added under "lua_logic" (a file at the top, in "lua").
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance;

        public bool beZip = false;
        protected readonly List<string> searchPaths = new List<string>();
        protected readonly Dictionary<string, AssetBundle> zipMap = new Dictionary<string, AssetBundle>();

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null)
                    instance = new LuaFileUtils();
                return instance;
            }
        }

        public void AddSearchPath(string path)
        {
            if (!searchPaths.Contains(path))
                searchPaths.Add(path);
        }

        public void AddSearchBundle(string name, AssetBundle bundle)
        {
            zipMap[name] = bundle;
        }

        /// <summary>
        /// The script's bytes, or null when no search path or bundle has it.
        /// </summary>
        public virtual byte[] ReadFile(string fileName)
        {
            if (fileName.EndsWith(".lua", StringComparison.Ordinal))
                fileName = fileName.Substring(0, fileName.Length - 4);
            if (beZip)
                return ReadZipFile(fileName);
            foreach (string dir in searchPaths)
            {
                string path = Path.Combine(dir, fileName + ".lua");
                if (File.Exists(path))
                    return File.ReadAllBytes(path);
            }
            return null;
        }

        byte[] ReadZipFile(string fileName)
        {
            string zipName = "lua";
            int slash = fileName.LastIndexOf('/');
            if (slash > 0)
            {
                zipName = "lua_" + fileName.Substring(0, slash).Replace('/', '_').ToLower();
                fileName = fileName.Substring(slash + 1);
            }
            AssetBundle bundle;
            if (!zipMap.TryGetValue(zipName, out bundle))
                return null;
            TextAsset script = bundle.Load(fileName + ".lua", typeof(TextAsset)) as TextAsset;
            return script == null ? null : script.bytes;
        }
    }

    /// <summary>
    /// Bytes that go to Lua as a string rather than a table.
    /// </summary>
    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buffer)
        {
            this.buffer = buffer;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class LuaByteBufferAttribute : Attribute
    {
    }
}
