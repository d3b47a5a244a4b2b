/*
 * Boots the player once for every test in the "game" collection and drives its start-up from
 * outside. Unity log messages are appended to Log under a lock, and every reader takes the same
 * lock. Progress comes only from RunUntil, which pumps player frames until a condition holds or
 * time runs out. The served update folder is filled before BundleServer starts and before Retry is
 * pressed, because the retry is what fetches from it. GameCollection binds this one instance to
 * the collection name the test classes use, and Dispose stops the player and both servers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using LuaFramework;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// One run of the game for the tests that need its start: the player on the shipped Assets
    /// with a fresh persistent folder. Its bundle server is down at first, so the loading panel
    /// offers retry or quit; then it serves version 2 with one changed bundle, which the player
    /// agrees to download, and the start goes on to Lua's Game.OnInitOK. The log is kept.
    /// </summary>
    public class GameSession : IDisposable
    {
        /// <summary>
        /// A static field, so it is found once, before the first session is built.
        /// </summary>
        public static readonly string Assets = FindAssets();
        /// <summary>
        /// A GUID-named temp folder per session, so downloads and saved files don't mix with an
        /// earlier run.
        /// </summary>
        public readonly string Persistent = Path.Combine(Path.GetTempPath(), "GameTests" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Log = new List<string>();
        /// <summary>
        /// The second comma-separated field of config.txt's second line; a line "a,b,c" gives "b".
        /// </summary>
        public readonly string BundleUrl = File.ReadAllLines(Path.Combine(Assets, "Config", "config.txt"))[1].Split(',')[1];
        readonly BundleServer bundles;
        public readonly PlatformServer Platform;

        /// <summary>
        /// Walks up from the test binary's folder, one parent at a time, until a folder holding
        /// Assets/Config is found.
        /// </summary>
        static string FindAssets()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "Assets", "Config")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "Assets");
        }

        public GameSession()
        {
            // Subscribed before Player.Program.Start so messages logged during start-up are
            // captured too.
            Application.logMessageReceived += (message, stack, type) => { lock (Log) Log.Add(message); };
            Player.Program.Start(Assets, Persistent);
            string[] socket = File.ReadAllLines(Path.Combine(Assets, "Config", "socket.txt"));
            // Host and port are the second fields of socket.txt's first two lines. Uploads go to a
            // folder under this session's Persistent.
            Platform = new PlatformServer(Servers.Program.PlatformUrl(Assets), socket[0].Split(',')[1], int.Parse(socket[1].Split(',')[1]), Path.Combine(Persistent, "uploads"));
            UILoading loading = GameObject.Find("GameManager/GUI/Camera/LoadingPanel").GetComponent<UILoading>();
            // The bundle server isn't running yet, so the first update attempt must fail and the
            // panel must offer its choice. The result is stored rather than asserted so a test can
            // check it.
            UpdateFailedOffered = RunUntil(() => loading.isUpdateFailedShown);

            string server = Path.Combine(Persistent, "server");
            // The served folder has to exist before BundleServer starts serving it.
            ServedUpdate = ServeAnUpdate(server);
            bundles = new BundleServer(BundleUrl, server);
            loading.Retry();
            RunUntil(() => loading.isDownloadTipsShown);
            // Read between the download tip and Confirm. StartTests compares it with the byte
            // length in ServedUpdate.
            OfferedDownload = loading.downloadSize;
            loading.Confirm();
            // Boot gets 30 seconds instead of the default 5, since the download and the Lua start
            // run over many frames.
            Booted = RunUntil(() => Logged("Game.OnInitOK"), 30);
        }

        public readonly bool UpdateFailedOffered;
        public readonly string ServedUpdate;
        public readonly float OfferedDownload;
        public readonly bool Booted;

        /// <summary>
        /// Record prints each callback's name and arguments, so Lua's tab-joined print turns them
        /// into log lines such as "Record.Done\tparam". Listed also keeps the list for DoString to
        /// read back. Battle builds a stage of 81 identical blocks and 9 drop columns. It wraps
        /// Game's round hooks so each original still runs first, then the AI moves while
        /// GetGameStatus is below 3.
        /// </summary>
        const string Record = @"Record = {}
function Record.Send(id, text)
    local buffer = LuaFramework.ByteBuffer.New()
    buffer:WriteBuffer(text)
    LuaFramework.LuaHelper.GetNetManager():SendMessage(id, buffer)
end
function Record.Callbacks()
    return {CompleteCbScript = 'Record', CompleteCbFunction = 'Done', CompleteCbFunctionParam = 'param',
        FailCbScript = 'Record', FailCbFunction = 'Failed', FailCbFunctionParam = {PlatformMsgCBParam = 'no server'},
        GetPlatformReturnMsgFailCbScript = 'Record', GetPlatformReturnMsgFailCbFunction = 'NoReply',
        ConnectPlatformServerFailCbScript = 'Record', ConnectPlatformServerFailCbFunction = 'Unreachable'}
end
function Record.Params(...) return {...} end
for _, name in ipairs({'Done', 'Failed', 'NoReply', 'Unreachable'}) do
    Record[name] = function(...) print('Record.' .. name, ...) end
end
function Record.Listed(isMine, nextPage, list, total) Record.list = list print('Record.Listed', total) end

Battle = {}
function Battle.Stage(steps)
    local blocks, drops = {}, {}
    for i = 1, 81 do blocks[i] = {Id1 = 1000, Id2 = 2009, Id3 = 0, Id4 = 0, Id5 = 0, Id6 = 0, Id7 = 0} end
    for i = 1, 9 do drops[i] = {DropIds = {2009}} end
    return {StageId = 1, Name = 'battle', Step = steps, IsConditionLimit = true, IsStepLimit = true,
        Blocks = blocks, DropBlocks = drops, SetColorNumElement = {1, 2, 3, 4},
        Targets1 = {{Target = 2002, Num = 99, Cur = 0}}, Targets2 = {{Target = 2002, Num = 99, Cur = 0}},
        ItemIds = {}, ItemNums = {}, PropChests = {}, Caterpillars = {}, ItemMotifs = {}, DropModels = {}, Belts = {},
        ARollTargets = {}, BRollTargets = {}, AutoRollTargets = {},
        ALimitTargets1 = {}, BLimitTargets1 = {}, ALimitTargets2 = {}, BLimitTargets2 = {}}
end
local function player() return Battle.game:IsARound() and 1 or 2 end
local function aiMove() Battle.game:OnAiDoExchange(0) end
local shown = {}
for _, name in ipairs({'GameStart', 'ReceiveDoExchangeMessage', 'RequestFinishRound', 'ChangeRoundState'}) do shown[name] = Game[name] end
function Battle.Start(seed, level, steps)
    function Game.GameStart() shown.GameStart() aiMove() end
    function Game.ReceiveDoExchangeMessage(a, b) shown.ReceiveDoExchangeMessage(a, b) Battle.game:HandleDoExchange(player(), a, b) end
    function Game.RequestFinishRound() shown.RequestFinishRound() Battle.game:HandleChangeRound(player(), Battle.game:GetGameLogicsCount()) end
    function Game.ChangeRoundState() shown.ChangeRoundState() if Battle.game:GetGameStatus() < 3 then aiMove() end end
    Battle.game = Core.Objects.TG_GameCenter.CreateGame(TG_StageHelper.CreateStage(Battle.Stage(steps)), 1, 2, seed, level)
    Battle.game:HandleChooseProp(true)
    Battle.game:HandleChooseProp(false)
    return Battle.game
end";

        /// <summary>
        /// A copy of the built bundles as version 2, with Record.lua, a test script, added to the
        /// Lua logic bundle: the one file that changed. Gives that file's line in files.txt.
        /// </summary>
        static string ServeAnUpdate(string server)
        {
            // Copies every built file under its relative path. File.Copy throws on an existing
            // copy, which the fresh Persistent folder avoids.
            string built = Path.Combine(Assets, "StreamingAssets");
            foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(server, Path.GetRelativePath(built, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // Only the version line changes; Replace acts on every "version,1" occurrence in the
            // served config.
            File.WriteAllText(Path.Combine(server, "config.txt"), File.ReadAllText(Path.Combine(server, "config.txt")).Replace("version,1", "version,2"));
            string logic = Path.Combine(server, "lua", "lua_logic.unity3d");
            // Both usings close before hashing, so the md5 and length below describe the zip with
            // Record.lua added.
            using (ZipArchive bundle = ZipFile.Open(logic, ZipArchiveMode.Update))
            using (StreamWriter record = new StreamWriter(bundle.CreateEntry("Record.lua").Open()))
                record.Write(Record);
            // A manifest line is path|md5|length, for example
            // "lua/lua_logic.unity3d|<md5>|<bytes>".
            string changed = "lua/lua_logic.unity3d|" + Util.md5file(logic) + "|" + new FileInfo(logic).Length;
            string[] files = File.ReadAllLines(Path.Combine(server, "files.txt"));
            for (int i = 0; i < files.Length; i++)
            {
                if (files[i].StartsWith("lua/lua_logic.unity3d|"))
                    files[i] = changed;
            }
            // Rejoined with "\n" plus a trailing newline, so only the logic bundle's line differs
            // from the copied manifest.
            File.WriteAllText(Path.Combine(server, "files.txt"), string.Join("\n", files) + "\n");
            return changed;
        }

        public LuaManager Lua
        {
            get { return AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua); }
        }

        /// <summary>
        /// Starts Lua again as the game does, with the record script too, and forgets the log.
        /// </summary>
        public void RestartLua()
        {
            // Closing first means the new state starts with no globals from earlier tests.
            // Record.lua loads from the downloaded logic bundle, so it is only there after the
            // update.
            Lua.Close();
            Lua.InitStart();
            Lua.DoFile("Logic/Game");
            Lua.DoFile("Logic/Network");
            Lua.DoFile("Logic/Record");
            ClearLog();
        }

        /// <summary>
        /// Runs a chunk of Lua and gives back its results.
        /// </summary>
        public object[] DoString(string chunk)
        {
            // Lua's load compiles the chunk into a function without running it. Calling that
            // function runs the chunk and returns its values.
            return ((LuaInterface.LuaFunction)Lua.CallFunction("load", chunk)[0]).Call();
        }

        public void ClearLog()
        {
            lock (Log) Log.Clear();
        }

        public bool Logged(string line)
        {
            lock (Log) return Log.Contains(line);
        }

        public bool LoggedStart(string start)
        {
            // Ordinal comparison, so the prefix test doesn't depend on the current culture.
            lock (Log) return Log.Exists(line => line.StartsWith(start, StringComparison.Ordinal));
        }

        /// <summary>
        /// Runs frames until done holds; false if the seconds ran out first.
        /// </summary>
        public bool RunUntil(Func<bool> done, double seconds = 5)
        {
            // done is checked before each frame, so a condition that already holds returns at once
            // without running a frame. The 5 ms sleep gives other work time between frames.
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
            // Stops the player first, then the bundle and platform servers.
            PlayerLoop.Quit();
            bundles.Dispose();
            Platform.Dispose();
        }
    }

    /// <summary>
    /// Every class marked [Collection("game")] gets this one GameSession. xUnit creates it before
    /// the first of those classes runs and disposes it after the last.
    /// </summary>
    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameSession>
    {
    }
}
