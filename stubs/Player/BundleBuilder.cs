// Stand-in for the engine editor's bundle build step (not Unity's code): packs the bundle sources
// under Assets into StreamingAssets, where the game's start unpacks them from. Each folder of
// Assets/Bundles and each config table Assets/Config/main.<table>.xml becomes a bundle in the
// platform's folder; the Lua scripts become lua/lua.unity3d (the top folder) and
// lua/lua_<folder>.unity3d; config.txt is copied; files.txt lists every file as path|md5|size.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using LuaFramework;

namespace Player
{
    public static class BundleBuilder
    {
        static readonly DateTimeOffset Stamp = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);

        public static void Build(string assets, string streaming)
        {
            if (Directory.Exists(streaming))
                Directory.Delete(streaming, true);
            string platform = Path.Combine(streaming, Util.GetCurPlatform());
            Directory.CreateDirectory(platform);
            foreach (string folder in Directory.GetDirectories(Path.Combine(assets, "Bundles")))
                Pack(Path.Combine(platform, Path.GetFileName(folder) + ".unity3d"), Directory.GetFiles(folder));
            foreach (string table in Directory.GetFiles(Path.Combine(assets, "Config"), "main.*.xml"))
                Pack(Path.Combine(platform, Path.GetFileName(table).Substring("main.".Length).Replace(".xml", ".unity3d")), new[] { table });
            string lua = Path.Combine(assets, "LuaFramework", "Lua");
            Directory.CreateDirectory(Path.Combine(streaming, "lua"));
            foreach (string folder in new[] { lua }.Concat(Directory.GetDirectories(lua, "*", SearchOption.AllDirectories)))
            {
                string[] scripts = Directory.GetFiles(folder, "*.lua");
                string name = folder == lua ? "lua" : "lua_" + Path.GetRelativePath(lua, folder).Replace(Path.DirectorySeparatorChar, '_').ToLower();
                if (scripts.Length > 0)
                    Pack(Path.Combine(streaming, "lua", name + ".unity3d"), scripts);
            }
            File.Copy(Path.Combine(assets, "Config", "config.txt"), Path.Combine(streaming, "config.txt"));
            string[] files = Directory.GetFiles(streaming, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => Path.GetRelativePath(streaming, f).Replace('\\', '/') + "|" + Util.md5file(f) + "|" + new FileInfo(f).Length).ToArray();
            File.WriteAllText(Path.Combine(streaming, "files.txt"), string.Join("\n", files) + "\n");
        }

        static void Pack(string bundle, string[] files)
        {
            using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
            {
                foreach (string file in files.Where(f => !Path.GetFileName(f).StartsWith(".")).OrderBy(f => f, StringComparer.Ordinal))
                {
                    ZipArchiveEntry entry = zip.CreateEntry(Path.GetFileName(file));
                    entry.LastWriteTime = Stamp;
                    using (Stream source = File.OpenRead(file))
                    using (Stream target = entry.Open())
                        source.CopyTo(target);
                }
            }
        }
    }
}
