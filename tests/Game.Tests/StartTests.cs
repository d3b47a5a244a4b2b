using System.IO;
using Core.Interface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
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
        public void PlayerStartsMainWhichRunsTheStartUpCommandThenFramesGoOn()
        {
            int firstFrame = Time.frameCount;

            Player.Program.Run("Assets", Path.Combine(Path.GetTempPath(), "GameTestsPersistent"), 5, 10);

            Assert.Equal(firstFrame + 5, Time.frameCount);
            Assert.NotNull(AppFacade.Instance.GetManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua));

            AppFacade.Instance.RegisterCommand("Count", typeof(CountCommand));
            AppFacade.Instance.SendMessageCommand("Count", 42);
            AppFacade.Instance.SendMessageCommand(NotiConst.START_UP);
            Assert.Equal(1, CountCommand.runs);
            Assert.Equal(42, CountCommand.body);
        }
    }
}
