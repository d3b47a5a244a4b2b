/*
 * Builds server-side matches for tests: a TG_Game on the parsed element and item configs, a proxy
 * view that records every callback, and an AI weigher that does nothing. Static helpers write a 9
 * × 9 stage from rows of digits and a board pattern with only controlled matches. Query helpers
 * read turn, colours, used tools and whether any move is left. Tests call Begin before moving, and
 * call FinishRound after a move to pass the turn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Core.Objects;
using Msg;

namespace Game.Tests
{
    /// <summary>
    /// The view a test puts under a match: records each callback by name, runs timers at once.
    /// </summary>
    public class RecordingHandle : DispatchProxy
    {
        public readonly List<string> Calls = new List<string>();
        public object[] GameFinish;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            // Every call through the TG_IHandle proxy lands here, so Calls lists the names in
            // order.
            Calls.Add(method.Name);
            if (method.Name == "OnGameFinish")
                GameFinish = args;
            if (method.Name == "OnAddTimer")
                ((Action)args[2])();
            // Value-type results get their zero value and all others null; void is left out
            // because it counts as a value type but cannot be instantiated.
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }

    /// <summary>
    /// Leaves the AI data unchanged, for matches where AI scoring does not matter.
    /// </summary>
    class NoWeight : TG_IAIHandle
    {
        public void CalculateWeight(ref sAiData data)
        {
        }
    }

    /// <summary>
    /// A match as a server runs it (IsClient false) on the shipped tables, between players 1 and 2.
    /// </summary>
    class Battle
    {
        public const long A = 1, B = 2;
        public readonly TG_Game Game;
        public readonly RecordingHandle View;

        static Battle()
        {
            // Runs once, before the first Battle, so every match uses the same element and item
            // entries read from Assets/Config.
            string config = Path.Combine(GameSession.Assets, "Config");
            TG_Entry.ParseElementEntry(Path.Combine(config, "main.elementConfig.xml"), "elementConfigs", "elementConfig");
            TG_Entry.ParseItemEntry(Path.Combine(config, "main.itemConfig.xml"), "itemConfigs", "itemConfig");
        }

        public Battle(PbTGStage stage, int seed = 7)
        {
            // DispatchProxy.Create returns an object that implements TG_IHandle and derives from
            // RecordingHandle, so the same object serves as the game's view and the test's record.
            View = (RecordingHandle)(object)DispatchProxy.Create<TG_IHandle, RecordingHandle>();
            Game = TG_Game.CreateGame(stage, A, B, new NLog.CLog(), (TG_IHandle)(object)View, seed, new NoWeight(), (int)AILevel.AI_Difficult);
            // Set after creation, so the match plays by the server's rules.
            Game.IsClient = false;
        }

        public long Current
        {
            // Whoever IsARound does not name, B, is taken to be on turn.
            get { return Game.IsARound() ? A : B; }
        }

        public void Begin()
        {
            Game.HandleChooseProp(true);
            Game.HandleChooseProp(false);
        }

        /// <summary>
        /// What the client does on OnRequestFinishRound: hands the turn over.
        /// </summary>
        public PbGameLogic FinishRound()
        {
            // Passes the player on turn and the current number of game logics.
            return Game.HandleChangeRound(Current, Game.GetGameLogicsCount());
        }

        /// <summary>
        /// Rows of colour digits, top row first (0 = a random colour); every cell on ground.
        /// </summary>
        public static PbTGStage Stage(string[] rows, int steps = 10)
        {
            PbTGStage stage = new PbTGStage { Step = steps, Name = "test", IsConditionLimit = true, IsStepLimit = true };
            // Blocks are added row by row, so cell (x, y) has index y × 9 + x; the centre (4, 4)
            // is 40. Rows must have at least 9 strings of at least 9 characters.
            for (int y = 0; y < 9; y++)
                for (int x = 0; x < 9; x++)
                {
                    int colour = rows[y][x] - '0';
                    // Every block gets Id1 1000; digit d gives Id2 2000 + d, so '2' gives 2002,
                    // and '0' gives 2009.
                    stage.Blocks.Add(new PbBlock { Id1 = 1000, Id2 = colour == 0 ? 2009 : 2000 + colour });
                }
            for (int c = 1; c <= 4; c++)
                stage.SetColorNumElement.Add(c);
            // Both sides need 30 pieces with id 2002 (colour 2), which one move cannot reach, so
            // games don't end early unless a test lowers the number.
            stage.Targets1.Add(new PbTaskTarget { Target = 2002, Num = 30 });
            stage.Targets2.Add(new PbTaskTarget { Target = 2002, Num = 30 });
            // One drop source per column, each dropping only 2009.
            for (int x = 0; x < 9; x++)
            {
                PbDropBlock drop = new PbDropBlock();
                drop.DropIds.Add(2009);
                stage.DropBlocks.Add(drop);
            }
            // Tools 1 to 10 are on sale, two of each.
            for (int tool = 1; tool <= 10; tool++)
            {
                stage.ItemIds.Add(tool);
                stage.ItemNums.Add(2);
            }
            return stage;
        }

        /// <summary>
        /// No three in a line and no swap that makes one, but for the cell at (4, 4).
        /// </summary>
        public static string[] Board(char centre = '1')
        {
            string[] rows = new string[9];
            for (int y = 0; y < 9; y++)
            {
                char[] row = new char[9];
                for (int x = 0; x < 9; x++)
                    row[x] = (char)('1' + (x + 2 * y) % 4);
                rows[y] = new string(row);
            }
            // Row 4 is 123412341, whose centre is '1' already, so Board('1') leaves the pattern
            // whole.
            rows[4] = rows[4].Substring(0, 4) + centre + rows[4].Substring(5);
            return rows;
        }

        public int ColourAt(int index)
        {
            return Game.Items[index].GetColorType();
        }

        public bool HasMove()
        {
            // Tries each cell with its right neighbour (not past the row's end) and its lower one
            // (not below the last row), stopping at the first allowed swap.
            for (int i = 0; i < 81; i++)
                if ((i % 9 < 8 && Game.IsCanExchange(i, i + 1)) || (i < 72 && Game.IsCanExchange(i, i + 9)))
                    return true;
            return false;
        }

        public int UsedProps(long player)
        {
            return player == A ? Game.GetAUsedPropCount() : Game.GetBUsedPropCount();
        }

        /// <summary>
        /// Joins the 81 colour numbers in index order, a snapshot that tests compare before and
        /// after a step.
        /// </summary>
        public string Colours()
        {
            System.Text.StringBuilder colours = new System.Text.StringBuilder();
            for (int i = 0; i < 81; i++)
                colours.Append(ColourAt(i));
            return colours.ToString();
        }
    }
}
