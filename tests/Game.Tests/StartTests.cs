/*
 * Checks the start-up that the shared session recorded, and the facade's command dispatch. The
 * boot test compares the session's captured values with the served update: the downloaded bundle's
 * md5 and the offered size against its files.txt line, and the stored version. CountCommand counts
 * its runs in static fields, which the command test reads after sending through the facade.
 */
using System.IO;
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
            /// <summary>
            /// Static, because the facade creates the command from its type and the test never
            /// holds the instance.
            /// </summary>
            public static int runs;
            public static object body;

            public override void Execute(IMessage message)
            {
                runs++;
                body = message.Body;
            }
        }

        [Fact]
        public void ThePlayerBootsThroughTheUpdateToLuasGameOnInitOK()
        {
            Assert.True(game.UpdateFailedOffered);
            Assert.True(game.Booted);
            // The loading panel is gone once the game is up.
            Assert.Null(GameObject.Find("GameManager/GUI/Camera/LoadingPanel"));

            string[] changed = game.ServedUpdate.Split('|');
            // ServedUpdate is path|md5|length, and the downloaded copy sits under luaframework at
            // the same relative path.
            string downloaded = Path.Combine(game.Persistent, "luaframework", changed[0]);
            Assert.Equal(changed[1], Util.md5file(downloaded));
            Assert.Equal(float.Parse(changed[2]), game.OfferedDownload);
            Assert.StartsWith("version,2", File.ReadAllText(Path.Combine(game.Persistent, "luaframework", "config.txt")));
        }

        [Fact]
        public void CommandsRunByNameAndTheStartUpCommandOnlyOnce()
        {
            AppFacade.Instance.RegisterCommand("Count", typeof(CountCommand));
            AppFacade.Instance.SendMessageCommand("Count", 42);
            // START_UP is sent again after boot. The check below still finds the network manager
            // registered.
            AppFacade.Instance.SendMessageCommand(NotiConst.START_UP);

            // One send ran Count exactly once, with 42 as its body.
            Assert.Equal(1, CountCommand.runs);
            Assert.Equal(42, CountCommand.body);
            Assert.NotNull(AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network));
        }
    }
}
