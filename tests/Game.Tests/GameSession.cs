using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// One run of the game for the tests that need its start: the player's scene on the shipped
    /// Assets, with the Lua scripts under Assets/LuaFramework/Lua (and the tests' Record.lua)
    /// packed into Lua bundles in a fresh persistent folder.
    /// </summary>
    public class GameSession : IDisposable
    {
        public static readonly string Assets = FindAssets();
        public readonly string Persistent = Path.Combine(Path.GetTempPath(), "GameTests" + Guid.NewGuid().ToString("N"));

        const string Record = @"Record = {printed = {}}
print = function(...) Record.printed[#Record.printed + 1] = table.pack(...) end
function Record.Has(text)
    for _, line in ipairs(Record.printed) do
        if tostring(line[1]) == text then return true end
    end
    return false
end
function Record.Last(text)
    for i = #Record.printed, 1, -1 do
        local line = Record.printed[i]
        if line[1] == text then return table.unpack(line, 2, line.n) end
    end
end
function Record.Send(id, text)
    local buffer = LuaFramework.ByteBuffer.New()
    buffer:WriteBuffer(text)
    LuaFramework.LuaHelper.GetNetManager():SendMessage(id, buffer)
end
function Record.Timeout() print('timeout') end";

        static string FindAssets()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "Assets", "Config")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "Assets");
        }

        public GameSession()
        {
            string lua = Path.Combine(Assets, "LuaFramework", "Lua");
            string bundles = Path.Combine(Persistent, "luaframework", "lua");
            Directory.CreateDirectory(bundles);
            using (ZipArchive logic = ZipFile.Open(Path.Combine(bundles, "lua_logic.unity3d"), ZipArchiveMode.Create))
            {
                foreach (string file in Directory.GetFiles(Path.Combine(lua, "Logic"), "*.lua"))
                    logic.CreateEntryFromFile(file, Path.GetFileName(file));
                using (StreamWriter record = new StreamWriter(logic.CreateEntry("Record.lua").Open()))
                    record.Write(Record);
            }
            Player.Program.Start(Assets, Persistent);
            PlayerLoop.RunFrame();
        }

        public LuaManager Lua
        {
            get { return AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua); }
        }

        /// <summary>
        /// Starts Lua afresh with the record script and the given ones.
        /// </summary>
        public void StartLua(params string[] scripts)
        {
            Lua.Close();
            Lua.InitStart();
            Lua.DoFile("Logic/Record");
            foreach (string script in scripts)
                Lua.DoFile(script);
        }

        public bool Printed(string text)
        {
            return (bool)Lua.CallFunction("Record.Has", text)[0];
        }

        /// <summary>
        /// Runs frames until done holds; false if the seconds ran out first.
        /// </summary>
        public bool RunUntil(Func<bool> done, double seconds = 5)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                    return false;
                PlayerLoop.RunFrame();
                Thread.Sleep(5);
            }
            return true;
        }

        public void Dispose()
        {
            Lua.Close();
            PlayerLoop.Quit();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameSession>
    {
    }
}
