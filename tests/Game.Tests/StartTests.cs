using Core.Interface;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class StartTests
    {
        readonly GameSession game;

        public StartTests(GameSession game)
        {
            this.game = game;
        }

        class CountCommand : ControllerCommand
        {
            public static int runs;
            public static object body;

            public override void Execute(IMessage message)
            {
                runs++;
                body = message.Body;
            }
        }

        [Fact]
        public void MainRunsTheStartUpCommandOnceAndFramesGoOn()
        {
            int firstFrame = Time.frameCount;
            game.RunUntil(() => Time.frameCount == firstFrame + 3);

            Assert.NotNull(game.Lua);
            Assert.NotNull(AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network));

            AppFacade.Instance.RegisterCommand("Count", typeof(CountCommand));
            AppFacade.Instance.SendMessageCommand("Count", 42);
            AppFacade.Instance.SendMessageCommand(NotiConst.START_UP);
            Assert.Equal(1, CountCommand.runs);
            Assert.Equal(42, CountCommand.body);
        }
    }
}
