/*
 * Tests client-side battles run through Lua and the shared GameSession of the "game" collection,
 * whose Lua state restarts before each test. Battles start from Lua or from serialised stage
 * bytes; the tests run frames until a given log line shows up, then check the game and the logged
 * values. One theory instead builds a server-side game with the real TG_AIHandle and checks the
 * move each AI level picks on a fixed board.
 */
using System.Collections.Generic;
using System.IO;
using Core.Objects;
using LuaInterface;
using Msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class ClientBattleTests
    {
        readonly GameSession game;

        public ClientBattleTests(GameSession game)
        {
            this.game = game;
            game.RestartLua();
        }

        [Fact]
        public void ALuaChunkPlaysABattleAgainstTheAiToGameOnGameFinish()
        {
            // CallFunction returns an array of results, and the first one is the TG_Game that the
            // Lua battle created.
            TG_Game battle = (TG_Game)game.Lua.CallFunction("Battle.Start", 5, (int)AILevel.AI_Difficult, 2)[0];

            // A limit of 60, well above the default, leaves the AI time to play the whole game to
            // its end.
            Assert.True(game.RunUntil(() => game.LoggedStart("Game.OnGameFinish"), 60));

            Assert.True(battle.IsClient);
            Assert.True(game.LoggedStart("Game.ReceiveDoExchangeMessage"));
            Assert.Contains(battle.GetGameStatus(), new[] { GameStatus.GS_AVictory, GameStatus.GS_BVictory });
            // The finish line is tab-separated: field 1 holds A's score and field 4 holds B's.
            string[] finish = game.Log.Find(line => line.StartsWith("Game.OnGameFinish")).Split('\t');
            Assert.Equal(battle.AScore.ToString(), finish[1]);
            Assert.Equal(battle.BScore.ToString(), finish[4]);
        }
    
        [Theory]
        [InlineData(AILevel.AI_Simple, 27, 18)]
        [InlineData(AILevel.AI_Middle, 74, 65)]
        [InlineData(AILevel.AI_Difficult, 74, 65)]
        public void TheAiLevelsPickFromTheMovesTheShippedConfigScores(AILevel level, int first, int second)
        {
            // Two moves: one clears colour 3 (27-18), the other colour 1 (74-65), the AI side's goal.
            string[] rows = { "323412341", "341234123", "123412341", "341234123", "123412341", "341234123", "123412341", "341234123", "113412341" };
            // Index 27 is (0, 3) and 18 is (0, 2); 74 is (2, 8) and 65 is (2, 7), so each expected
            // move swaps two cells in a column.
            PbTGStage stage = Battle.Stage(rows);
            stage.Targets1[0].Target = 2004;
            stage.Targets2[0].Target = 2001;
            // Unlike Battle's NoWeight, the real TG_AIHandle weighs the moves; the throwaway
            // Battle only supplies a recording view.
            TG_Game ai = TG_Game.CreateGame(stage, Battle.A, Battle.B, new NLog.CLog(), new Battle(stage).View as TG_IHandle, 7, new TG_AIHandle(), (int)level);
            ai.IsClient = false;
            int a, b;

            ai.AI.GetAiMoveData(out a, out b);

            Assert.Equal(first, a);
            Assert.Equal(second, b);
        }

        [Fact]
        public void ABoardWithNoMoveIsReshuffledBeforeTheStartWithoutAnException()
        {
            MemoryStream bytes = new MemoryStream();
            // Board() with its default centre has no move.
            ProtoBuf.Serializer.Serialize(bytes, Battle.Stage(Battle.Board()));
            List<LogType> logged = new List<LogType>();
            // Records only the type of each logged message, so any exception that is caught and
            // logged during the start can be found.
            Application.LogCallback record = (message, stack, type) => logged.Add(type);
            Application.logMessageReceived += record;

            TG_Game battle = TG_GameCenter.CreateGame(TG_StageHelper.CreateStage(1, new LuaByteBuffer(bytes.ToArray())), Battle.A, Battle.B, 7, (int)AILevel.AI_Simple);
            battle.HandleChooseProp(true);
            battle.HandleChooseProp(false);
            bool started = game.RunUntil(() => game.LoggedStart("Game.GameStart"));
            // Unsubscribes before the asserts, so the handler is removed even when an assert fails
            // and later tests do not add to this list.
            Application.logMessageReceived -= record;

            Assert.True(started);
            // The RefreshStage log line shows the board was reshuffled before the game started.
            Assert.True(game.LoggedStart("Game.RefreshStage"));
            Assert.DoesNotContain(LogType.Exception, logged);
        }

        [Fact]
        public void AStageComesFromItsProtobufBytesInLua()
        {
            PbTGStage pb = Battle.Stage(Battle.Board('2'), 7);
            MemoryStream bytes = new MemoryStream();
            ProtoBuf.Serializer.Serialize(bytes, pb);

            // The stage comes from the same bytes, read through the Lua helper.
            TG_Stage stage = (TG_Stage)game.Lua.CallFunction("TG_StageHelper.CreateStage", 3, new LuaByteBuffer(bytes.ToArray()))[0];

            Assert.Equal(7, stage.Step);
            // Index 40 is the centre, where Board('2') has digit 2, which Stage turns into Id2
            // 2002.
            Assert.Equal(2002, stage.Blocks[40].Id2);
        }
}
}
