/*
 * Checks UI managers the game drives from Lua: panels, effects, the guide, a countdown slider, and
 * share and login replies. Bundle writes a one-entry zip where the game keeps downloaded bundles,
 * so the managers load test assets by name. Lua stubs defined through DoString print their calls,
 * and the tests read the results from the session log, which RestartLua in the constructor clears.
 * ShareSDK.answers is a queue of replies that the login calls consume in order.
 */
using System.Collections;
using System.IO;
using System.IO.Compression;
using cn.sharesdk.unity3d;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class UiTests
    {
        readonly GameSession game;

        public UiTests(GameSession game)
        {
            this.game = game;
            game.RestartLua();
        }

        static T Manager<T>(string name) where T : class
        {
            return AppFacade.Instance.GetManager<T>(name);
        }

        /// <summary>
        /// A bundle of one asset, downloaded as the game keeps its bundles.
        /// </summary>
        static void Bundle(string name, string asset, string content)
        {
            // The path is DataPath plus the platform folder, where the game reads bundles. The old
            // file is deleted first because ZipArchiveMode.Create fails on an existing file.
            string path = Util.DataPath + Util.GetCurPlatform() + "/" + name + ".unity3d";
            File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(asset).Open()))
                writer.Write(content);
        }

        [Fact]
        public void APanelIsCreatedFromItsBundleHandedToLuaAndClosed()
        {
            Bundle("TestPanel", "TestPanel.prefab", string.Empty);
            // The panel's Lua table is found by the panel name; both Awake and the create callback
            // print, so both show in the log.
            game.DoString(@"TestPanel = {Awake = function(go) print('TestPanel.Awake') end}
                  function Record.Panel(go) print('Record.Panel', go == nil) end");
            PanelManager panels = Manager<PanelManager>(ManagerName.Panel);

            panels.CreatePanel("TestPanel", (LuaFunction)game.DoString("return Record.Panel")[0]);

            Assert.True(game.Logged("TestPanel.Awake"));
            // "false" means the callback received a non-nil object.
            Assert.True(game.Logged("Record.Panel\tfalse"));
            Assert.True(panels.PanelIsOpened("TestPanel"));
            panels.ClosePanel("TestPanel");
            // Closing may finish over later frames, so it is waited for before the check.
            game.RunUntil(() => !panels.PanelIsOpened("TestPanel"));
            Assert.False(panels.PanelIsOpened("TestPanel"));

            panels.CreatePanel("TestPanel");
            // The open panel object is destroyed outside the manager, and the next create must
            // still open it.
            Object.Destroy(panels.CurrnetOpenPanellistObj().Find(panel => panel != null && panel.name == "TestPanel"));
            panels.CreatePanel("TestPanel");
            Assert.True(panels.PanelIsOpened("TestPanel"));
        }

        [Fact]
        public void AnEffectDestroyedGoesToThePoolAndPlaysAgainFromIt()
        {
            Bundle("TestEffect", "TestEffect.prefab", "EffectObject");
            EffectManager effects = Manager<EffectManager>(ManagerName.Effect);

            EffectObject played = effects.PlayEffect("TestEffect", new Vector3(1, 2, 0));
            Assert.True(played.gameObject.activeSelf);
            // DestroyEffect deactivates the object instead of destroying it, so it can be reused.
            effects.DestroyEffect(played.effectId);
            Assert.False(played.gameObject.activeSelf);

            EffectObject again = effects.PlayEffect("TestEffect", Vector3.zero, 1);
            // Playing again takes the same object from the pool. After ClearEffectCache(1), a new
            // object is made.
            Assert.Same(played, again);
            Assert.True(again.gameObject.activeSelf);
            effects.ClearEffectCache(1);
            Assert.NotSame(played, effects.PlayEffect("TestEffect", Vector3.zero));
        }

        [Fact]
        public void TheGuideStartsAndItsModuleEndingStepReportsToLua()
        {
            GuideManager guide = GuideManager.GetInstance();
            // The guide is a singleton, so its counters are reset to keep the start independent of
            // earlier tests.
            guide.UIid = 0;
            guide.stepId = 0;
            guide.GuideProgress = 0;
            LuaTable callbacks = (LuaTable)game.DoString(@"return {CompleteCbScript = 'Record', CompleteCbFunction = 'Done',
                  CompleteCbFunctionParam = {PlatformMsgCBParam = true}, FailCbScript = 'Record', FailCbFunction = 'Failed'}")[0];

            guide.CurrUiName(string.Empty);
            guide.SetStartGuideCallBack(callbacks);
            guide.StartGuide();
            Assert.True(game.LoggedStart("Record.Done\t"));
            game.ClearLog();

            guide.NextGuide(callbacks);
            // The exact line pins the values NextGuide passes after the table's true param.
            Assert.True(game.Logged("Record.Done\ttrue\t1\t2\t100"));

            // With progress set to 100, starting again reports through the Fail callback.
            guide.SetGuideProgress(100);
            guide.UIid = 0;
            game.ClearLog();
            guide.StartGuide();
            Assert.True(game.Logged("Record.Failed"));
        }

        [Fact]
        public void ACountdownSliderStepsDownAndCallsLuaAtZero()
        {
            GameObject go = new GameObject("Countdown");
            UISlider slider = go.AddComponent<UISlider>();
            // When the countdown ends it calls Record.Done with "u1", and the slider is left at 1.
            go.AddComponent<PlayDownAni>().SetTimerToCall(slider, 0.01f, 1, 2, true, "u1", "Record", "Done");

            Assert.True(game.RunUntil(() => game.Logged("Record.Done\tu1")));
            Assert.Equal(1, slider.value);
        }

        [Fact]
        public void AShareAndAWeChatLogInReachLuaWithTheServiceFailureOrTheQueuedSignIn()
        {
            // The LoginCtrl and WithdrawCtrl stubs record which login path was taken.
            game.DoString(@"LoginCtrl = {GetWeChatCannMethod = function() print('LoginCtrl.GetWeChatCannMethod') end,
                  GetWeChatInfo = function(...) print('LoginCtrl.GetWeChatInfo', ...) end}
                  WithdrawCtrl = {GetWithdrawAuthorizationCannMethod = function() print('WithdrawCtrl.Cancelled') end}");
            Manager<ShareInterface>(ManagerName.ShareInterface).ShareImage((int)PlatformType.WeChat, 2, "level", "player", "", "");
            // The share fails, and Game.ShareSDKCallBack gets the failure state and the 2 that was
            // passed in.
            Assert.True(game.Logged("Game.ShareSDKCallBack\t" + (int)ResponseState.Fail + "\t2"));

            WeChatLogin login = Manager<WeChatLogin>(ManagerName.WeChatLogin);
            // With no queued answer, the login ends at the cancel method.
            login.WeChatLoging(1);
            Assert.True(game.Logged("LoginCtrl.GetWeChatCannMethod"));
            game.ClearLog();
            // One success answer with argument 1 still ends at the cancel method. With 0, the same
            // kind of answer goes to the withdraw cancel instead.
            ShareSDK.answers.Enqueue((ResponseState.Success, new Hashtable()));
            login.WeChatLoging(1);
            Assert.True(game.Logged("LoginCtrl.GetWeChatCannMethod"));
            ShareSDK.answers.Enqueue((ResponseState.Success, new Hashtable()));
            login.WeChatLoging(0);
            Assert.True(game.Logged("WithdrawCtrl.Cancelled"));
            ShareSDK.answers.Enqueue((ResponseState.Success, new Hashtable()));
            // Two answers are taken in order; the second carries openid and nickname, and
            // GetWeChatInfo receives the openid followed by "WX".
            ShareSDK.answers.Enqueue((ResponseState.Success, new Hashtable { { "openid", "o7" }, { "nickname", "player" } }));
            login.WeChatLoging(1);
            Assert.True(game.Logged("LoginCtrl.GetWeChatInfo\to7\tWX"));
        }
    }
}
