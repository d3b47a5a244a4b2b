/*
 * Exercises the platform message manager, file uploads and the device channel against the
 * PlatformServer the session started. The callback tables come from Record.Callbacks in Lua and
 * name Record functions that print their arguments, so outcomes show up as tab-separated log
 * lines. The constructor restarts Lua so each test starts with Record loaded and an empty log.
 * Results that arrive during the call are checked directly; those that take frames are waited on
 * with RunUntil.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Core.Objects;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class PlatformTests
    {
        readonly GameSession game;

        public PlatformTests(GameSession game)
        {
            this.game = game;
            game.RestartLua();
        }

        PlatformMsgManager Platform
        {
            get { return AppFacade.Instance.GetManager<PlatformMsgManager>(ManagerName.PlatformMsg); }
        }

        LuaTable Callbacks()
        {
            // The first return value of the Lua function: a table naming the script and functions
            // for success, failure and the two connection errors.
            return (LuaTable)game.Lua.CallFunction("Record.Callbacks")[0];
        }

        [Fact]
        public void LogInStoresTheGameServerAndAWrongPasswordFails()
        {
            Platform.OnUpRegisterAccount("P", "13800000000", "secret", "secret", "1234", Callbacks());
            // Registration calls back during the call itself, so the log is checked without
            // running frames.
            Assert.True(game.LoggedStart("Record.Done\tP\t13800000000"));
            game.ClearLog();

            Platform.OnUpLoginAccount("13800000000", "wrong", "P", Callbacks());
            Assert.True(game.RunUntil(() => game.LoggedStart("Record.Failed\twrong account or password")));
            game.ClearLog();

            Platform.OnUpLoginAccount("13800000000", "secret", "P", Callbacks());
            Assert.True(game.RunUntil(() => game.LoggedStart("Record.Done\t")));
            // A successful login leaves the game server's address and port in PlayerPrefs,
            // matching the socket settings.
            Assert.Equal(AppConst.SocketAddress, PlayerPrefs.GetString("ip"));
            Assert.Equal(AppConst.SocketPort.ToString(), PlayerPrefs.GetString("port"));
        }

        [Fact]
        public void AnUnreachableServerReachesTheConnectFailFunction()
        {
            // The port is free once the listener stops, so the request can't connect.
            TcpListener free = new TcpListener(IPAddress.Parse(AppConst.SocketAddress), 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            LuaTable param = (LuaTable)game.Lua.CallFunction("Record.Params", "key", "value")[0];
            Platform.SendPlatformMsg("http://" + AppConst.SocketAddress + ":" + port + "/x", param, Callbacks());

            // Checked at once: the connect failure is reported before SendPlatformMsg returns.
            Assert.True(game.Logged("Record.Unreachable"));
        }

        [Fact]
        public void ACommentAddedIsListedBackAndALikeIsTakenBackByTheNext()
        {
            // The content mixes '=', '&' and '%', so the round trip shows these characters come
            // back unchanged.
            Platform.AddDiscuss("story7", 1, "42", "player", "head_1", "1", "1+1=2 & 100%!", "Record", "Done", "Failed");
            Assert.True(game.LoggedStart("Record.Done"));

            Platform.GetDiscussList("story7", 1, 1, 1, 10, "42", "0", "Record", "Listed");

            Assert.True(game.Logged("Record.Listed\t1"));
            // Listed kept the list in Record.list, and it comes back as the same C# list.
            TGDiscussInfo listed = ((List<TGDiscussInfo>)game.DoString("return Record.list")[0])[0];
            Assert.Equal("1+1=2 & 100%!", listed.Content);
            string id = listed.DiscussID;
            game.ClearLog();
            // The same user likes twice: Done gets true the first time and false the second, when
            // the like is taken back.
            Platform.DiscussZan(id, "43", "fan", "head_2", "Record", "Done");
            Platform.DiscussZan(id, "43", "fan", "head_2", "Record", "Done");
            Assert.Equal(new[] { "Record.Done\ttrue", "Record.Done\tfalse" }, game.Log.FindAll(line => line.StartsWith("Record.Done")));
        }

        [Fact]
        public void APayOrderIsRefusedAsUnpaid()
        {
            Platform.OnWXPay("42", "7", "13800000000", "3", "6", Callbacks());
            Platform.OnPayAliPayPay("42", "7", "13800000000", "3", Callbacks());

            // Both pay calls must fail with the same "unpaid" reason, and neither may succeed.
            Assert.Equal(2, game.Log.FindAll(line => line == "Record.Failed\tunpaid").Count);
            Assert.False(game.LoggedStart("Record.Done"));
        }

        [Fact]
        public void AnUploadStoresTheFileAndCallsBackWithItsUuidAndThePlainUploadKeepsItOnTheServer()
        {
            string file = Path.Combine(game.Persistent, "voice.wav");
            File.WriteAllText(file, "voice");
            // The upload first stores the file under Persistent/oss/game/record. Done gets "param"
            // and then the new uuid.
            UpFile.Instance.NewUploadFile("record", ".wav", file, Callbacks(), string.Empty);

            Assert.True(game.RunUntil(() => game.LoggedStart("Record.Done\tparam\t")));

            string uuid = game.Log.Find(line => line.StartsWith("Record.Done\tparam\t")).Split('\t')[2];
            Assert.Equal("voice", File.ReadAllText(Path.Combine(game.Persistent, "oss", "game", "record", uuid + ".wav")));
            game.ClearLog();
            // LocalUpLoad then sends the file on, and the server keeps it in the uploads folder
            // GameSession gave it.
            UpFile.Instance.LocalUpLoad();
            Assert.True(game.RunUntil(() => game.Logged("Record.Done\tparam\t" + uuid)));
            Assert.Equal("voice", File.ReadAllText(Path.Combine(game.Persistent, "uploads", "record", uuid + ".wav")));
        }

        [Fact]
        public void APhotoRequestReachesTheDeviceAndItsReplyReachesLua()
        {
            ChannelManager channel = AppFacade.Instance.GetManager<ChannelManager>(ManagerName.Channel);

            channel.OnAndroidSDKCamera("head", "png", 400, 300, "/tmp/head.png");
            // AndroidJavaObject.calls records each Java call made; the photo request must be a
            // TakePhoto on the current activity.
            Assert.Contains(AndroidJavaObject.calls, call => call.StartsWith("com.unity3d.player.UnityPlayer.currentActivity.TakePhoto("));

            // The device reply arrives as a Unity message to GameManager and is passed on to Lua's
            // Game.RefreshIconCallBack.
            GameObject.Find("GameManager").SendMessage("AndroidSDKCommonMessage", "head.png");
            Assert.True(game.Logged("Game.RefreshIconCallBack\thead.png"));
        }
    }
}
