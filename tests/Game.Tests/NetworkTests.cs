/*
 * Drives the game's socket client against local servers. Each test sets AppConst.SocketPort, calls
 * OnInit and waits through RunUntil for a Lua Network handler to print its event. The constructor
 * restarts Lua, which also clears the log, so checks see only this test's lines. Servers bind port
 * 0 so the OS picks a free port. A refused port and a listener that never answers cover the error
 * and timeout paths, while the last test checks the account id without any socket.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Core.Objects;
using LuaFramework;
using Msg;
using Servers;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class NetworkTests
    {
        readonly GameSession game;

        public NetworkTests(GameSession game)
        {
            this.game = game;
            game.RestartLua();
        }

        NetworkManager Net
        {
            get { return LuaHelper.GetNetManager(); }
        }

        void Connect(int port)
        {
            // The port is a shared static; it is set before OnInit so the connection goes to this
            // test's server.
            AppConst.SocketPort = port;
            Net.OnInit();
            Assert.True(game.RunUntil(() => game.Logged("Network.OnConnected")));
        }

        [Fact]
        public void PacketsFromLuaAndCSharpComeBackToNetworkOnSocket()
        {
            // Port 0 lets the OS choose; server.Port gives the port actually bound.
            using (GameServer server = new GameServer(AppConst.SocketAddress, 0))
            {
                Connect(server.Port);

                game.Lua.CallFunction("Record.Send", 101, "hello");
                // Network.OnSocket prints the message id and body separated by tabs, so this line
                // shows id 101 with body "hello" came back.
                Assert.True(game.RunUntil(() => game.Logged("Network.OnSocket\t101\thello")));

                TG_Stage stage = TG_Stage.Create(Battle.Stage(Battle.Board()));
                Net.AddStageToServer(stage);
                // Only the id is matched; the body is whatever the stage serializes to.
                Assert.True(game.RunUntil(() => game.LoggedStart("Network.OnSocket\t" + (int)MsgId.N_AddStage + "\t")));
            }
        }

        [Fact]
        public void ALuaChunkSavesAStoryReadsAnElementRowAndSendsAMotifGroupThroughLuaHelper()
        {
            using (GameServer server = new GameServer(AppConst.SocketAddress, 0))
            {
                Connect(server.Port);
                // Backslashes become slashes so the path can sit inside a single-quoted Lua string
                // without being read as escapes.
                string path = System.IO.Path.Combine(game.Persistent, "story.bytes").Replace('\\', '/');

                // One chunk saves a two-stage story and reads it back, and reads element row 1. It
                // also sends a motif group and builds a stage with items 1 and 2 in counts 3 and
                // 5, returning all the results together. Bound lists and dictionaries are read
                // through get_Item, indexed from 0.
                object[] back = game.DoString(@"local res = LuaFramework.LuaHelper.GetResManager()
                    local story = Core.Objects.TG_StageStory.New()
                    story.Id, story.Name = 'story9', 'two stages'
                    story.DoStageInThisStory:Add(TG_StageHelper.CreateStage(Battle.Stage(10)))
                    story.DoStageInThisStory:Add(TG_StageHelper.CreateStage(Battle.Stage(20)))
                    res:SaveStoryToBinary(story, '" + path + @"', '', '')
                    local row = LuaFramework.LuaHelper.GetEntryLoader():GetElementConfigEntry(1)
                    local group = Core.Objects.TG_MotifGroup.New()
                    group.Id, group.Name = 7, 'skins'
                    LuaFramework.LuaHelper.GetNetManager():OnNcUpdateMotifGroup(group)
                    local rows = LuaFramework.LuaHelper.GetEntryLoader():GetElementListByEditTypeForSetMotif(4)
                    local info = Battle.Stage(10)
                    info.ItemIds, info.ItemNums = {1, 2}, {3, 5}
                    local stage, counts = TG_StageHelper.CreateStage(info), {}
                    local ids = stage:GetItemsID()
                    for i = 0, ids.Count - 1 do counts[i + 1] = ids:get_Item(i) .. '=' .. stage.Items:get_Item(ids:get_Item(i)) end
                    return res:ReadStoryDataFromBinary('" + path + @"'), row.name, #rows, rows[1].name, table.concat(counts, ','), stage");

                TG_StageStory story = (TG_StageStory)back[0];
                Assert.Equal("story9", story.Id);
                Assert.Equal(new[] { 10, 20 }, story.DoStageInThisStory.ConvertAll(stage => stage.Step));
                Assert.Equal("ground", back[1]);
                // #rows is a Lua length, so it arrives as 6L.
                Assert.Equal(6L, back[2]);
                Assert.Equal("ice 1", back[3]);
                Assert.Equal("1=3,2=5", back[4]);
                // The same counts read from C# must match the Lua string, in the same key order.
                Assert.Equal(back[4], string.Join(",", ((TG_Stage)back[5]).Items.Select(item => item.Key + "=" + item.Value)));
                Assert.True(game.RunUntil(() => game.LoggedStart("Network.OnSocket\t" + (int)MsgId.N_UpdateMotifGroup + "\t")));
            }
        }

        [Fact]
        public void ARefusedConnectionReachesOnConnectError()
        {
            // A listener started on port 0 and then stopped leaves a port with nothing bound, so
            // the connect is refused.
            TcpListener free = new TcpListener(IPAddress.Parse(AppConst.SocketAddress), 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            AppConst.SocketPort = port;

            Net.OnInit();

            Assert.True(game.RunUntil(() => game.Logged("Network.OnConnectError")));
            // A refused connect must not also report success.
            Assert.False(game.Logged("Network.OnConnected"));
        }

        [Fact]
        public void TheServerHangingUpReachesOnConnectClose()
        {
            using (GameServer server = new GameServer(AppConst.SocketAddress, 0))
            {
                Connect(server.Port);

                // The close has to come from the server side to raise OnConnectClose.
                server.CloseClients();

                Assert.True(game.RunUntil(() => game.Logged("Network.OnConnectClose")));
            }
        }

        [Fact]
        public void ARequestLeftUnansweredRunsTheTimeoutFunction()
        {
            // Started but never accepting: the connect completes, but nothing ever replies.
            TcpListener silent = new TcpListener(IPAddress.Parse(AppConst.SocketAddress), 0);
            silent.Start();
            try
            {
                Connect(((IPEndPoint)silent.LocalEndpoint).Port);
                // Names the Lua script and function to run when a request times out.
                Net.InitTimeoutDeal("Game", "AddTipsMessage");

                game.Lua.CallFunction("Record.Send", 7, "ping");

                // The first 15 seconds pass with no timeout call, so the deadline is longer than
                // that. The next 10 seconds must see it, so it fires within 25 seconds in all.
                Assert.False(game.RunUntil(() => game.Logged("Game.AddTipsMessage"), 15));
                Assert.True(game.RunUntil(() => game.Logged("Game.AddTipsMessage"), 10));
            }
            finally
            {
                silent.Stop();
                // Disconnects so no connection to the stopped listener is left for the next test.
                Net.Disconnect();
            }
        }

        [Fact]
        public void AnAccountIdIsTheNamesCrc32MadePositive()
        {
            // A fixed value for a fixed input pins the exact result. The next two lines check that
            // the same name gives the same id and two names give different ids.
            Assert.Equal(873187034, Net.CalcAccountId("123456789"));
            Assert.Equal(Net.CalcAccountId("alice"), Net.CalcAccountId("alice"));
            Assert.NotEqual(Net.CalcAccountId("alice"), Net.CalcAccountId("bob"));
        }
    }
}
