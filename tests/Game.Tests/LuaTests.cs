/*
 * Runs Lua chunks in a bare LuaState with the generated bindings, apart from the game session.
 * xUnit builds a new instance per test, so each test gets its own state, which Dispose frees. Run
 * expects a chunk that returns a function and calls it with C# arguments, so objects, enums and
 * errors cross in both directions. The assembly attribute turns off parallel runs for the whole
 * test assembly, so no two test classes run at once.
 */
using System;
using Core.Objects;
using LuaFramework;
using LuaInterface;
using Msg;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class LuaTests : IDisposable
    {
        readonly LuaState lua = new LuaState();

        public LuaTests()
        {
            LuaBinder.Bind(lua);
        }

        public void Dispose()
        {
            lua.Dispose();
        }

        object[] Run(string chunk, params object[] args)
        {
            // The chunk's first result must be a function; it is cast and then called with args.
            LuaFunction func = (LuaFunction)lua.DoString(chunk)[0];
            return func.Call(args);
        }

        [Fact]
        public void ALuaChunkBuildsAStageAndAGameAndPlaysASwap()
        {
            // The C# Battle helper supplies the stage data and the view. The same stage data is
            // passed to Lua as pb, and Lua rebuilds the stage from it.
            Battle battle = new Battle(Battle.Stage(Battle.Board('2')));
            object[] result = Run(@"return function(pb, log, view, ai)
                local stage = Core.Objects.TG_Stage.Create(pb)
                stage.Step = 12
                local game = Core.Objects.TG_Game.CreateGame(stage:ToPb(), 1, 2, log, view, 7, ai, 3)
                game.IsClient = false
                game:HandleChooseProp(true)
                game:HandleChooseProp(false)
                local player = game:IsARound() and 1 or 2
                local move = game:HandleDoExchange(player, 39, 40)
                return move ~= nil, game.AScore + game.BScore, stage, game:DoCheckGameStatus()
            end", Battle.Stage(Battle.Board('2')), new NLog.CLog(), battle.View, new NoWeight());

            // Scores are read after the swap, so a positive sum shows the swap scored.
            Assert.Equal(true, result[0]);
            Assert.True(Convert.ToInt32(result[1]) > 0);
            Assert.Equal(12, ((TG_Stage)result[2]).Step);
            // Lua numbers arrive as long, hence Convert.ToInt32. After one swap the game must
            // still be in one of the two round states.
            Assert.Contains(Convert.ToInt32(result[3]), new[] { (int)GameStatus.GS_ARound, (int)GameStatus.GS_BRound });
        }

        [Fact]
        public void ErrorsInWrappedCallsReachLuaAndTheStateGoesOn()
        {
            // pcall turns each failure into false plus a message. The final AddItem(3, 2) shows
            // the state still works after all four errors.
            object[] result = Run(@"return function()
                local stage = Core.Objects.TG_Stage.Create()
                local thrown, thrownMessage = pcall(function() return Core.Objects.TG_Game.New():DoCheckGameStatus() end)
                local count, countMessage = pcall(function() return stage:AddItem(1) end)
                local kind, kindMessage = pcall(function() return stage:AddItem('x', 1) end)
                local missing, missingMessage = pcall(function() return stage.NoSuchField end)
                stage:AddItem(3, 2)
                return thrown, thrownMessage, count, countMessage, kind, kindMessage, missing, missingMessage, stage:GetItemNum(3)
            end");

            Assert.Equal(false, result[0]);
            Assert.Contains("Object reference", (string)result[1]);
            Assert.Equal(false, result[2]);
            Assert.Contains("arguments", (string)result[3]);
            Assert.Equal(false, result[4]);
            Assert.Contains("number expected", (string)result[5]);
            Assert.Equal(false, result[6]);
            Assert.Contains("NoSuchField", (string)result[7]);
            // Lua numbers come back boxed as long, so the expected value is 2L.
            Assert.Equal(2L, result[8]);
        }

        [Fact]
        public void StaticsEnumsAndObjectsKeepTheirIdentity()
        {
            TG_Stage stage = TG_Stage.Create();
            // The static and the enum are compared as values; the enum arrives as its number.
            // tostring of a wrapped object gives its full C# type name.
            object[] result = Run(@"return function(stage)
                return Core.Objects.TG_Game.PreTick, UnityEngine.AnimationBlendMode.Additive, stage == stage:GetPropChest(0) , rawequal(stage, Core.Objects.TG_Stage.Release(stage)), tostring(stage)
            end", stage);

            Assert.Equal(TG_Game.PreTick, result[0]);
            Assert.Equal(1L, result[1]);
            Assert.Equal(false, result[2]);
            Assert.Equal("Core.Objects.TG_Stage", result[4]);
        }
    }
}
