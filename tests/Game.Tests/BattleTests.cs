/*
 * Tests the match rules on server-side Battle matches, each built fresh: starting, swapping,
 * tools, buying, turns, winning and conceding, and dead boards. They read game status, scores,
 * steps and used tools, and check which callbacks the recording view saw. The last two tests work
 * on TG_Stage alone: a protobuf round trip, and the editor calls that change a stage.
 */
using System;
using System.IO;
using Core.Objects;
using Msg;
using Xunit;

namespace Game.Tests
{
    public class BattleTests
    {
        [Fact]
        public void ChoosingPropsOnBothSidesStartsTheGameOnOneSide()
        {
            // An id with no entry gives ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => TG_Entry.GetEntry(12345));
            Battle battle = new Battle(Battle.Stage(Battle.Board('2')));
            battle.Game.HandleChooseProp(true);
            // With only one side's prop choice made, the game is still in GS_PARPER and refuses a
            // swap.
            Assert.Equal(GameStatus.GS_PARPER, battle.Game.GetGameStatus());
            Assert.Null(battle.Game.HandleDoExchange(Battle.A, 39, 40));

            battle.Game.HandleChooseProp(false);

            // Which side moves first is not fixed, so either round status passes.
            Assert.Contains(battle.Game.GetGameStatus(), new[] { GameStatus.GS_ARound, GameStatus.GS_BRound });
            Assert.Contains("OnGameStart", battle.View.Calls);
        }

        [Fact]
        public void ASwapThatMatchesRemovesDropsScoresAndAsksForTheRoundToEnd()
        {
            Battle battle = new Battle(Battle.Stage(Battle.Board('2')));
            battle.Begin();
            long player = battle.Current;
            int before = battle.Game.LeaveStep;

            // Cells 39 and 40 are columns 3 and 4 of row 4; Board('2') puts its '2' at 40, which
            // the tests below use as the board's matching swap.
            PbGameLogic move = battle.Game.HandleDoExchange(player, 39, 40);

            Assert.NotNull(move);
            Assert.Equal(LogicType.LT_DoExchange, move.LogicType);
            Assert.True(battle.Game.AScore + battle.Game.BScore > 0);
            Assert.Equal(before - 1, battle.Game.LeaveStep);
            Assert.Contains("OnRequestFinishRound", battle.View.Calls);
        }

        [Fact]
        public void ASwapThatMatchesNothingOrIsOutOfTurnIsRefused()
        {
            Battle battle = new Battle(Battle.Stage(Battle.Board('2')));
            battle.Begin();
            string board = battle.Colours();

            // 0 and 1 are neighbours whose swap matches nothing; 39 and 41 are two cells apart;
            // the last try comes from the side not on turn.
            Assert.Null(battle.Game.HandleDoExchange(battle.Current, 0, 1));
            Assert.Null(battle.Game.HandleDoExchange(battle.Current, 39, 41));
            Assert.Null(battle.Game.HandleDoExchange(battle.Current == Battle.A ? Battle.B : Battle.A, 39, 40));
            // Refused swaps leave every colour in place.
            Assert.Equal(board, battle.Colours());
        }

        [Theory]
        [InlineData(ToolType.TT_HOR)]
        [InlineData(ToolType.TT_VER)]
        [InlineData(ToolType.TT_GOLD)]
        [InlineData(ToolType.TT_PONG)]
        public void AnAreaToolClearsScoresAndTheTurnGoesOn(ToolType tool)
        {
            Battle battle = new Battle(Battle.Stage(Battle.Board('2')));
            battle.Begin();
            long player = battle.Current;

            // Each tool is aimed at the centre cell, 40.
            Assert.NotNull(battle.Game.HandleUseTools(player, tool, 40, 40, true));

            Assert.Equal(1, battle.UsedProps(player));
            Assert.True(battle.Game.AScore + battle.Game.BScore > 0);
            Assert.Contains("OnRequestFinishRound", battle.View.Calls);
        }

        [Fact]
        public void TheOtherToolsReshuffleSwapAndAddStepsOrTime()
        {
            Battle battle = new Battle(Battle.Stage(Battle.Board('2')));
            battle.Begin();
            long player = battle.Current;
            string board = battle.Colours();

            battle.Game.HandleUseTools(player, ToolType.TT_REFRESH, 0, 0, false);
            // TT_REFRESH reshuffles, so the colour snapshot must differ.
            Assert.NotEqual(board, battle.Colours());
            Assert.Contains("OnRecoverOperation", battle.View.Calls);

            int a = battle.ColourAt(0), b = battle.ColourAt(1);
            battle.Game.HandleUseTools(player, ToolType.TT_SWAP, 0, 1, false);
            // TT_SWAP on cells 0 and 1 trades their colours without needing a match.
            Assert.Equal(b, battle.ColourAt(0));
            Assert.Equal(a, battle.ColourAt(1));

            int steps = battle.Game.LeaveStep;
            battle.Game.HandleUseTools(player, ToolType.TT_ADDSTEP3, 0, 0, false);
            Assert.Equal(steps + 3, battle.Game.LeaveStep);

            int time = battle.Game.GetSurplusTime();
            battle.Game.HandleUseTools(player, ToolType.TT_ADDTime10, 0, 0, false);
            Assert.Equal(time + 10, battle.Game.GetSurplusTime());
            // Refresh, swap, extra steps and extra time: four tools used by this player.
            Assert.Equal(4, battle.UsedProps(player));
        }
    
        [Fact]
        public void APropCanBeBoughtOnlyIfTheStageSellsIt()
        {
            PbTGStage stage = Battle.Stage(Battle.Board('2'));
            stage.IsUsePropInBag = true;
            Battle battle = new Battle(stage);
            battle.Begin();
            // With IsUsePropInBag set, no tool is available before buying.
            Assert.False(battle.Game.GetACanUsePropCount((int)ToolType.TT_HOR));

            // Id 11 is past the tools 1 to 10 that Stage sells, so the buy is refused.
            Assert.Null(battle.Game.HandleBuyProps(Battle.A, 11, 1));
            PbGameLogic buy = battle.Game.HandleBuyProps(Battle.A, (int)ToolType.TT_HOR, 1);

            Assert.Equal(LogicType.LT_BuyProps, buy.LogicType);
            Assert.True(battle.Game.GetACanUsePropCount((int)ToolType.TT_HOR));
            // The bought tool goes to A only.
            Assert.False(battle.Game.GetBCanUsePropCount((int)ToolType.TT_HOR));
        }

        [Fact]
        public void FinishingTheRoundHandsTheTurnOver()
        {
            Battle battle = new Battle(Battle.Stage(Battle.Board('2')));
            battle.Begin();
            long first = battle.Current;
            battle.Game.HandleUseTools(first, ToolType.TT_ADDSTEP3, 0, 0, true);

            Assert.NotNull(battle.FinishRound());

            Assert.NotEqual(first, battle.Current);
            // Ending the round with tools left over hands the turn over and reaches the view as
            // OnEnd.
            Assert.Contains("OnEnd", battle.View.Calls);
        }

        [Fact]
        public void ConcedingLosesAndAForcedWinWins()
        {
            Battle conceded = new Battle(Battle.Stage(Battle.Board('2')));
            conceded.Begin();
            conceded.Game.HandleRetireRace(Battle.A, 0);
            // Player A conceding gives B the win, and OnGameFinish gets false.
            Assert.Equal(GameStatus.GS_BVictory, conceded.Game.GetGameStatus());
            Assert.False((bool)conceded.View.GameFinish[1]);

            Battle forced = new Battle(Battle.Stage(Battle.Board('2')));
            forced.Begin();
            forced.Game.HandleForceWin(Battle.A);
            Assert.Equal(GameStatus.GS_AVictory, forced.Game.GetGameStatus());
            Assert.True((bool)forced.View.GameFinish[1]);
        }

        [Fact]
        public void WhenBothRunOutOfStepsTheHigherScoreWins()
        {
            // One step each, so two turns use up both sides' steps.
            Battle battle = new Battle(Battle.Stage(Battle.Board('2'), 1));
            battle.Begin();
            long first = battle.Current;
            for (int turn = 0; turn < 2; turn++)
            {
                // StartAi makes the move for the side on turn, and FinishRound passes the turn on.
                Assert.True(battle.Game.StartAi());
                battle.FinishRound();
            }

            Assert.NotNull(battle.View.GameFinish);
            // A tie goes to the side that moved second.
            int a = battle.Game.AScore, b = battle.Game.BScore;
            // Example: with 50 points each and B having moved first, A wins.
            GameStatus winner = a > b || (a == b && first == Battle.B) ? GameStatus.GS_AVictory : GameStatus.GS_BVictory;
            Assert.Equal(winner, battle.Game.GetGameStatus());
            Assert.Equal(winner == GameStatus.GS_AVictory, (bool)battle.View.GameFinish[1]);
        }

        [Fact]
        public void ClearingTheGoalPiecesCompletesTheTaskAndWins()
        {
            PbTGStage stage = Battle.Stage(Battle.Board('2'));
            // The goal drops from 30 to 3 pieces, so one matching swap can complete it.
            stage.Targets1[0].Num = 3;
            stage.Targets2[0].Num = 3;
            Battle battle = new Battle(stage);
            battle.Begin();
            long player = battle.Current;

            battle.Game.HandleDoExchange(player, 39, 40);
            battle.FinishRound();

            // Three pieces count as done, and finishing the round then ends the game in the
            // mover's favour.
            int done = player == Battle.A ? battle.Game.APlayerCompleteTaskNum() : battle.Game.BPlayerCompleteTaskNum();
            Assert.Equal(3, done);
            Assert.Equal(player == Battle.A ? GameStatus.GS_AVictory : GameStatus.GS_BVictory, battle.Game.GetGameStatus());
        }

        [Fact]
        public void ADeadBoardIsReshuffledIntoOneWithAMove()
        {
            Battle battle = new Battle(Battle.Stage(Battle.Board('1')));
            // The Board('1') pattern, read before Begin, has no matching swap.
            string dead = battle.Colours();

            battle.Begin();

            // Begin reshuffles the dead board into one where HasMove finds a swap.
            Assert.NotEqual(dead, battle.Colours());
            Assert.True(battle.HasMove());
        }

        [Fact]
        public void TheSameSeedGivesTheSameBoard()
        {
            // All '0' rows make every cell 2009, so every colour comes from the seeded random.
            string[] random = new string[9];
            for (int y = 0; y < 9; y++)
                random[y] = "000000000";

            string first = new Battle(Battle.Stage(random), 11).Colours();

            // Seed 11 twice gives the same colours; seed 12 gives others.
            Assert.Equal(first, new Battle(Battle.Stage(random), 11).Colours());
            Assert.NotEqual(first, new Battle(Battle.Stage(random), 12).Colours());
        }

        [Fact]
        public void AStageSurvivesItsMessageAsBytes()
        {
            PbTGStage pb = Battle.Stage(Battle.Board('2'));
            pb.Author = new PbPlayer { Id = 5, Name = "author" };
            pb.PropChests.Add(new PbPropChest { Idx = 3, HitTimes = 2 });
            pb.PropChests[0].PropIds.Add(7);
            pb.PropChests[0].PropNums.Add(1);
            pb.Belts.Add(new PbBelts { EnterId = 1, ExitId = 2 });
            pb.Belts[0].Bodies.AddRange(new[] { 10, 11, 12 });
            TG_Stage stage = TG_Stage.Create(pb);

            MemoryStream bytes = new MemoryStream();
            // Writes the stage's message to bytes, reads it back into a second stage, and writes
            // that one again.
            ProtoBuf.Serializer.Serialize(bytes, stage.ToPb());
            bytes.Position = 0;
            TG_Stage copy = TG_Stage.Create(ProtoBuf.Serializer.Deserialize<PbTGStage>(bytes));

            MemoryStream again = new MemoryStream();
            ProtoBuf.Serializer.Serialize(again, copy.ToPb());
            // Both byte runs must match exactly, so nothing is lost or reordered.
            Assert.Equal(bytes.ToArray(), again.ToArray());
            // Items is indexed by tool id; Stage gave every tool 1 to 10 a count of 2.
            Assert.Equal(2, copy.Items[ (int)ToolType.TT_REFRESH ]);
            Assert.Equal(2, copy.GetPropChest(3).HitTimes);
            Assert.Equal(3, copy.Belts[0].Bodies.Count);
            Assert.Equal("author", copy.Author.Name);
        }

        [Fact]
        public void TheEditorChangesAStageByItsRules()
        {
            TG_Stage stage = TG_Stage.Create();
            stage.InitTest();
            stage.AddPropChestProp(30, 7, 2);
            // The second caterpillar shares cell 11 with the first, and the Single assert shows
            // only one is kept.
            stage.AddCaterpillar(10, 11, 12);
            stage.AddCaterpillar(2, 11, 20);
            // Id 3031 goes on all three cells of the kept caterpillar; the assert then finds cell
            // 11 hidden.
            stage.Blocks[10].Id3 = stage.Blocks[11].Id3 = stage.Blocks[12].Id3 = 3031;
            stage.TempSJ_Targets1.Add(new TG_TaskTarget { Target = 8001, Num = 1 });
            stage.TempXC_Targets1.Add(new TG_TaskTarget { Target = 2001, Num = 9 });
            stage.RuleType = (int)RuleType.RT_Collect;

            // Under RT_Collect the 8001 target from TempSJ_Targets1 is used, not the 2001 one from
            // TempXC_Targets1.
            stage.SetTheTargets();

            Assert.Equal(7, stage.GetPropChest(30).PropIds[0]);
            Assert.Single(stage.Caterpillars);
            Assert.True(stage.CaterpillarIsHidden(11));
            Assert.Equal(8001, stage.Targets1[0].Target);
            // The asserts expect 0 for (1, 3) and 3 for (1, 4).
            Assert.Equal(0, stage.ResetItemNum(1, 3));
            Assert.Equal(3, stage.ResetItemNum(1, 4));
            // Release takes the reference by ref and leaves it null.
            TG_Stage.Release(ref stage);
            Assert.Null(stage);
        }
}
}
