/*
 * Picks a swap for a computer-controlled player on a tile-matching grid. GetAllExchangeData tries
 * every allowed swap between an item and its top or right neighbour, and GetExchangeLevel rates
 * each one. To rate a swap, DoMarkCache makes the swap, has the Find methods record in each item's
 * MarkedCache the groups that would clear, and swaps back. The pair is then swapped again so mark
 * counts and item kinds can be turned into a level, target and infect flags, and a weight from the
 * handle. GetAiMoveData sorts the rated swaps and takes one by position according to the
 * difficulty level; since all work happens on the live board, every trial swap is undone and marks
 * are reset before the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Core.Objects
{
    /// <summary>
    /// Holds no board of its own: every method reads and temporarily swaps items in Game.Items, so
    /// nothing else should use the same game while a rating runs.
    /// </summary>
    public class TG_Ai
    {
        private TG_Game Game;
        private AiSystemType aiType;
        /// <summary>
        /// Decides which position in the sorted finalDatas GetAiMoveData takes.
        /// </summary>
        private Msg.AILevel level;
        /// <summary>
        /// Receives each rated swap through CalculateWeight, by reference, before it is stored.
        /// </summary>
        private TG_IAIHandle handle;

        /// <summary>
        /// Rated swaps from the latest GetAllExchangeData call, one per allowed pair; cleared at
        /// its start and sorted at its end using sAiData's own ordering.
        /// </summary>
        private List<sAiData> finalDatas = new List<sAiData>();
        private System.Random random = new System.Random();

        /// <summary>
        /// Only keeps references; no board work happens until GetAiMoveData is called.
        /// </summary>
        public TG_Ai(TG_Game game, AiSystemType type, Msg.AILevel level, TG_IAIHandle aiHandle)
        {
            Game = game;
            aiType = type;
            this.level = level;
            handle = aiHandle;
        }

        /// <summary>
        /// Returns true in every case, so a caller tells "no move" apart by both outputs staying
        /// -1, which happens when no swap is allowed.
        /// </summary>
        public bool GetAiMoveData(out int nFirstIndex, out int nSecondIndex)
        {
            nFirstIndex = -1;
            nSecondIndex = -1;

            // Starts from marks of 1 and empty caches so nothing from an earlier call affects the
            // first rating.
            ClearMark();
            GetAllExchangeData();

            if (finalDatas.Count == 0) return true;

            // A fresh generator seeded from the clock ticks is used for this pick.
            System.Random random = new System.Random((int)DateTime.Now.Ticks);
            int index = 0;

            switch (level)
            {
                case Msg.AILevel.AI_Simple:
                    {
                        // Picks uniformly from the first half of the sorted list; Next excludes
                        // its upper bound, so with 7 entries the index is 0 to 2, and with 1 entry
                        // Next(0, 0) returns 0.
                        index = random.Next(0, finalDatas.Count / 2);
                        nFirstIndex = finalDatas[index].first;
                        nSecondIndex = finalDatas[index].second;
                        break;
                    }
                case Msg.AILevel.AI_Middle:
                    {
                        // Picks from the second half: with 7 entries the index is 3 to 6, a range
                        // that is never empty once the list holds an entry.
                        index = random.Next(finalDatas.Count / 2, finalDatas.Count);
                        nFirstIndex = finalDatas[index].first;
                        nSecondIndex = finalDatas[index].second;
                        break;
                    }
                case Msg.AILevel.AI_Difficult:
                    {
                        // Takes the last entry of the sorted list.
                        nFirstIndex = finalDatas[finalDatas.Count - 1].first;
                        nSecondIndex = finalDatas[finalDatas.Count - 1].second;
                        break;
                    }
                default:
                    break;
            }

            // Rebuilds the group caches for the chosen swap, so MarkedCache is filled for whoever
            // reads the board after this call.
            DoMarkCache(nFirstIndex, nSecondIndex);

            return true;
        }

        /// <summary>
        /// Delegates to Game.CheckBird; used both to filter the bird pass in DoMarkCache and to
        /// give level 4 in GetExchangeLevel.
        /// </summary>
        private bool checkBird(int index, int color)
        {
            return Game.CheckBird(index, color);
        }

        /// <summary>
        /// Puts every item back to mark counts of 1 in both directions with an empty group cache;
        /// GetExchangeLevel calls it after each rating so the next pair starts from the same state.
        /// </summary>
        private void ClearMark()
        {
            foreach (var item in Game.Items)
            {
                item.setMarkedHor(1);
                item.setMarkedVel(1);
                item.MarkedCache.Clear();
            }
        }

        /// <summary>
        /// Makes the swap of id1 and id2 on the live board, fills each item's MarkedCache with the
        /// indices of every group it would clear with, then swaps back. Passes run in a fixed
        /// order: long runs, gold crossings, vertical and horizontal effects, birds, then plain
        /// threes. Each Find call flags its members MarkedAlready before later passes run. On
        /// return marks and flags are reset, but MarkedCache stays filled.
        /// </summary>
        private void DoMarkCache(int id1, int id2)
        {
            bool bFindedCache = false;
            var Item1 = CollectionUtil.At(Game.Items, id1);
            var Item2 = CollectionUtil.At(Game.Items, id2);

            // When both items are effects nothing is swapped or scanned, and the caches keep what
            // they held, which after ClearMark is empty.
            if (Item1.IsItemEffect() && Item2.IsItemEffect())
                return;

            Game.SwapItem(id1, id2);

            // Caches are emptied again after the swap so only groups from this trial are recorded.
            foreach (var item in Game.Items)
            {
                item.MarkedCache.Clear();
            }

            // The passes run only when the swapped board produces marks; otherwise the caches stay
            // empty and the pair is swapped straight back.
            if (Game.DoAddMark())
            {
                // Every pass visits columns from the last to the first and, within each column,
                // rows from 0 upward, turning the position into a flat index through
                // Game.GetIndexByPos.
                for (var col = Game.ColNum - 1; col >= 0; --col)
                {
                    for (var row = 0; row < Game.RowNum; ++row)
                    {
                        int nIndex = Game.GetIndexByPos(row, col);
                        var item = CollectionUtil.At(Game.Items, nIndex);

                        // A count of at least EXPLOSION_DIAMOND_NUM in either direction starts the
                        // five-in-line search.
                        if (item.GetMarkedHor() >= TG_TupleList.EXPLOSION_DIAMOND_NUM || item.GetMarkedVel() >= TG_TupleList.EXPLOSION_DIAMOND_NUM)
                        {
                            if (item.CheckMatchSpecial())
                                bFindedCache = FindBlack(item);
                        }
                    }
                }

                for (var col = Game.ColNum - 1; col >= 0; --col)
                {
                    for (var row = 0; row < Game.RowNum; ++row)
                    {
                        int nIndex = Game.GetIndexByPos(row, col);
                        var item = CollectionUtil.At(Game.Items, nIndex);

                        // Gold needs EXPLOSION_GOLDEN_NUM reached in both directions at the same
                        // item, where a horizontal and a vertical run meet.
                        if (item.GetMarkedHor() >= TG_TupleList.EXPLOSION_GOLDEN_NUM && item.GetMarkedVel() >= TG_TupleList.EXPLOSION_GOLDEN_NUM && item.CheckMatchSpecial())
                        {
                            bFindedCache = FindGold(item) || bFindedCache;
                        }
                    }
                }

                for (var col = Game.ColNum - 1; col >= 0; --col)
                {
                    for (var row = 0; row < Game.RowNum; ++row)
                    {
                        int nIndex = Game.GetIndexByPos(row, col);
                        var item = CollectionUtil.At(Game.Items, nIndex);

                        // Strictly greater than EXPLOSION_VEL_EFFECT_NUM here, unlike the at-least
                        // tests of the first two passes.
                        if (item.GetMarkedVel() > TG_TupleList.EXPLOSION_VEL_EFFECT_NUM && item.CheckMatchSpecial())
                        {
                            bFindedCache = FindVelEffect(item) || bFindedCache;
                        }
                    }
                }

                for (var col = Game.ColNum - 1; col >= 0; --col)
                {
                    for (var row = 0; row < Game.RowNum; ++row)
                    {
                        int nIndex = Game.GetIndexByPos(row, col);
                        var item = CollectionUtil.At(Game.Items, nIndex);

                        // Strictly greater than EXPLOSION_HOR_EFFECT_NUM, mirroring the vertical
                        // pass above.
                        if (item.GetMarkedHor() > TG_TupleList.EXPLOSION_HOR_EFFECT_NUM && item.CheckMatchSpecial())
                        {
                            bFindedCache = FindHorEffect(item) || bFindedCache;
                        }
                    }
                }

                for (var col = Game.ColNum - 1; col >= 0; --col)
                {
                    for (var row = 0; row < Game.RowNum; ++row)
                    {
                        int nIndex = Game.GetIndexByPos(row, col);
                        var item = CollectionUtil.At(Game.Items, nIndex);

                        // Bird candidates need both counts at EXPLOSION_BIRD_NUM and
                        // Game.CheckBird to accept the item's index and color.
                        if (item.CheckMatchSpecial() && item.GetMarkedHor() >= TG_TupleList.EXPLOSION_BIRD_NUM && item.GetMarkedVel() >= TG_TupleList.EXPLOSION_BIRD_NUM && checkBird(item.GetItemIndex(Game.ColNum), item.GetColorType()))
                        {
                            bFindedCache = FindBirdEffect(item) || bFindedCache;
                        }
                    }
                }

                // Plain vertical threes: an item whose vertical count equals
                // EXPLOSION_VEL_EXPLODE_NUM is grouped with the two items above it when both share
                // its color and pass CheckAddMark.
                List<TG_Item> veck = new List<TG_Item>();
                for (var col = Game.ColNum - 1; col >= 0; --col)
                {
                    for (var row = 0; row < Game.RowNum; ++row)
                    {
                        veck.Clear();
                        int id = Game.GetIndexByPos(row, col);
                        var item = CollectionUtil.At(Game.Items, id);
                        int color = item.GetColorType();
                        veck.Add(item);

                        if (item.GetMarkedVel() == TG_TupleList.EXPLOSION_VEL_EXPLODE_NUM && item.CheckMatchSpecial())
                        {
                            int nTopIndex = Game.GetTopItem(id);
                            int nDoubleTopIndex = Game.GetTopItem(nTopIndex);
                            // Items with fewer than two items above are skipped; veck was already
                            // reset at the top of this iteration.
                            if (nTopIndex < 0 || nDoubleTopIndex < 0) continue;

                            var nTopItem = CollectionUtil.At(Game.Items, nTopIndex);
                            var nDoubleTopItem = CollectionUtil.At(Game.Items, nDoubleTopIndex);

                            if (nTopItem.GetColorType() == color && nTopItem.CheckAddMark())
                            {
                                veck.Add(nTopItem);
                            }

                            if (nDoubleTopItem.GetColorType() == color && nDoubleTopItem.CheckAddMark())
                            {
                                veck.Add(nDoubleTopItem);
                            }

                            // Reaching 3 means both items above were added; if only the one two
                            // above matched, the count is 2 and nothing is recorded, so the three
                            // must be unbroken.
                            if (veck.Count >= 3)
                            {
                                // Every member gets every member's index, its own included, so
                                // each of the three caches receives the same three indices.
                                foreach (var itemj in veck)
                                {
                                    foreach (var itemk in veck)
                                        itemk.MarkedCache.Add(itemj.GetItemIndex(Game.ColNum));
                                }
                            }
                        }
                    }
                }

                // Same as the vertical pass, but for horizontal counts equal to
                // EXPLOSION_HOR_EXPLODE_NUM and the two items to the right; the variable names are
                // reused from above.
                List<TG_Item> veck1 = new List<TG_Item>();
                for (var col = Game.ColNum - 1; col >= 0; --col)
                {
                    for (var row = 0; row < Game.RowNum; ++row)
                    {
                        veck1.Clear();
                        int id = Game.GetIndexByPos(row, col);
                        var item = CollectionUtil.At(Game.Items, id);
                        int color = item.GetColorType();
                        veck1.Add(item);
                        if (item.GetMarkedHor() == TG_TupleList.EXPLOSION_HOR_EXPLODE_NUM && item.CheckMatchSpecial())
                        {
                            int nTopIndex = Game.GetRightItem(id);
                            int nDoubleTopIndex = Game.GetRightItem(nTopIndex);
                            if (nTopIndex < 0 || nDoubleTopIndex < 0) continue;

                            var nTopItem = CollectionUtil.At(Game.Items, nTopIndex);
                            var nDoubleTopItem = CollectionUtil.At(Game.Items, nDoubleTopIndex);

                            if (nTopItem.GetColorType() == color && nTopItem.CheckAddMark())
                            {
                                veck1.Add(nTopItem);
                            }

                            if (nDoubleTopItem.GetColorType() == color && nDoubleTopItem.CheckAddMark())
                            {
                                veck1.Add(nDoubleTopItem);
                            }

                            if (veck1.Count >= 3)
                            {
                                foreach (var itemj in veck1)
                                {
                                    foreach (var itemk in veck1)
                                        itemk.MarkedCache.Add(itemj.GetItemIndex(Game.ColNum));
                                }
                            }
                        }
                    }
                }
            }

            // The second swap of the same pair undoes the trial move.
            Game.SwapItem(id1, id2);

            // Clears the move, mark, exploding and MarkedAlready state left by the trial, but
            // leaves MarkedCache, which GetExchangeLevel and JudgeTarget read next.
            foreach (var item in Game.Items)
            {
                item.SetMoveItem(false);
                item.SetMarkedHor(1);
                item.SetMarkedVel(1);
                item.MarkedAlready = false;
                item.MarkedForExplodingCallfunc = false;
                item.SetExploding(false);
            }
        }

        /// <summary>
        /// Collects the item plus up to 4 same-colored items walking up; if that gives fewer than 4
        /// in total, it restarts and walks right instead, and 5 or more items form the group. An
        /// item with four matches above yields 5 and succeeds, while one with three above yields 4,
        /// skips the rightward walk and fails.
        /// </summary>
        public bool FindBlack(TG_Item item)
        {
            int index = item.GetItemIndex(Game.ColNum);
            int color = item.GetColorType();
            List<TG_Item> vec = new List<TG_Item> { item };
            int tempIndex = index;

            for (int i = 0; i < 4; i++)
            {
                tempIndex = Game.GetTopItem(tempIndex);
                if (tempIndex == -1) break;
                var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                // A walk stops at the first item that fails CheckAddMark or differs in color, so
                // only an unbroken line counts.
                if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                {
                    vec.Add(nextItem);
                }
                else break;
            }
            if (vec.Count < 4)
            {
                vec.Clear();
                vec.Add(item);
                tempIndex = index;
                for (int i = 0; i < 4; i++)
                {
                    tempIndex = Game.GetRightItem(tempIndex);
                    if (tempIndex == -1) break;
                    var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                    if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                    {
                        vec.Add(nextItem);
                    }
                    else break;
                }
            }

            if (vec.Count() < 5)
            {
                vec.Clear();
                return false;
            }

            // Members are flagged before caches are filled, so later passes see them as already
            // used through the MarkedAlready flag.
            foreach (var itemi in vec)
            {
                itemi.MarkedAlready = true;
            }

            foreach (var itemj in vec)
            {
                foreach (var itemk in vec)
                {
                    itemk.MarkedCache.Add(itemj.GetItemIndex(Game.ColNum));
                }
            }

            vec.Clear();
            return true;
        }

        /// <summary>
        /// Looks for a horizontal and a vertical line meeting at this item: up to 2 matches to the
        /// left, topped up on the right until the list holds 3, then every unbroken match above,
        /// then matches below until the total reaches 5. With two matches to the left and two
        /// above, the list is 1 + 2 + 2 = 5 and the downward walk is skipped.
        /// </summary>
        private bool FindGold(TG_Item item)
        {
            var index = item.GetItemIndex(Game.ColNum);
            var color = item.GetColorType();
            var vec = new List<TG_Item> { item };
            int tempIndex = index;

            for (int i = 0; i < 2; i++)
            {
                tempIndex = Game.GetLeftItem(tempIndex);
                if (tempIndex == -1) break;
                var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                {
                    vec.Add(nextItem);
                }
                else break;
            }
            if (vec.Count < 3)
            {
                tempIndex = index;
                // The rightward walk stops once the list holds 3, however many matches lie beyond.
                while (vec.Count < 3)
                {
                    tempIndex = Game.GetRightItem(tempIndex);
                    if (tempIndex == -1) break;
                    var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                    if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                    {
                        vec.Add(nextItem);
                    }
                    else break;
                }
            }
            tempIndex = index;
            // The upward walk has no step limit and ends only at -1 or the first item that does
            // not match.
            while (true)
            {
                tempIndex = Game.GetTopItem(tempIndex);
                if (tempIndex == -1) break;
                var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                {
                    vec.Add(nextItem);
                }
                else break;

            }
            if (vec.Count < 5)
            {
                tempIndex = index;
                while (vec.Count < 5)
                {
                    tempIndex = Game.GetBottomItem(tempIndex, false);
                    if (tempIndex == -1) break;
                    var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                    if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                    {
                        vec.Add(nextItem);
                    }
                    else break;
                }
            }
            // The total can exceed 5 when the upward walk alone was long, and all found items join
            // the group.
            if (vec.Count() < 5)
            {
                vec.Clear();
                return false;
            }

            foreach (var itemi in vec)
            {
                itemi.MarkedAlready = true;
            }

            foreach (var itemj in vec)
            {
                foreach (var itemk in vec)
                    itemk.MarkedCache.Add(itemj.GetItemIndex(Game.ColNum));
            }
            vec.Clear();
            return true;
        }

        /// <summary>
        /// Gathers up to 3 matches on each side horizontally; 4 or more in total form the group,
        /// for example one to the left and two to the right gives 1 + 1 + 2 = 4.
        /// </summary>
        public bool FindHorEffect(TG_Item item)
        {
            int index = item.GetItemIndex(Game.ColNum);
            int color = item.GetColorType();
            List<TG_Item> vec = new List<TG_Item> { item };
            int tempIndex = index;

            for (int i = 0; i < 3; i++)
            {
                tempIndex = Game.GetLeftItem(tempIndex);
                if (tempIndex == -1) break;
                var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                {
                    vec.Add(nextItem);
                }
                else break;
            }
            tempIndex = index;
            for (int i = 0; i < 3; i++)
            {
                tempIndex = Game.GetRightItem(tempIndex);
                if (tempIndex == -1) break;
                var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                {
                    vec.Add(nextItem);
                }
                else break;
            }
            if (vec.Count() < 4)
            {
                vec.Clear();
                return false;
            }

            foreach (var itemi in vec)
            {
                itemi.MarkedAlready = true;
            }

            foreach (var itemj in vec)
            {
                foreach (var itemk in vec)
                    itemk.MarkedCache.Add(itemj.GetItemIndex(Game.ColNum));
            }
            vec.Clear();
            return true;
        }

        /// <summary>
        /// Vertical twin of FindHorEffect: up to 3 matches above and 3 below, with 4 or more in
        /// total forming the group.
        /// </summary>
        public bool FindVelEffect(TG_Item item)
        {
            var index = item.GetItemIndex(Game.ColNum);
            var color = item.GetColorType();
            var vec = new List<TG_Item> { item };
            int tempIndex = index;

            for (int i = 0; i < 3; i++)
            {
                tempIndex = Game.GetTopItem(tempIndex);
                if (tempIndex == -1) break;
                var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                {
                    vec.Add(nextItem);
                }
                else break;
            }
            tempIndex = index;
            for (int i = 0; i < 3; i++)
            {
                tempIndex = Game.GetBottomItem(tempIndex, false);
                if (tempIndex == -1) break;
                var nextItem = CollectionUtil.At(Game.Items, tempIndex);
                if (nextItem.CheckAddMark() && nextItem.GetColorType() == color)
                {
                    vec.Add(nextItem);
                }
                else break;
            }

            if (vec.Count() < 4)
            {
                vec.Clear();
                return false;
            }

            foreach (var itemi in vec)
            {
                itemi.MarkedAlready = true;
            }

            foreach (var itemj in vec)
            {
                foreach (var itemk in vec)
                    itemk.MarkedCache.Add(itemj.GetItemIndex(Game.ColNum));
            }
            vec.Clear();
            return true;
        }

        /// <summary>
        /// Builds a 2x2 block from the item and its right, top and top-right neighbours, each of
        /// which must also have both mark counts at least 2. It then adds more same-colored cells
        /// around the block, one at a time while the list holds fewer than 5. The group is accepted
        /// at 4 or more, so the square alone is enough.
        /// </summary>
        public bool FindBirdEffect(TG_Item item)
        {
            var index = item.GetItemIndex(Game.ColNum);
            var color = item.GetColorType();
            var vec = new List<TG_Item> { item };
            int testIndex = Game.GetRightItem(index);

            if (testIndex != -1)
            {
                var testItem = CollectionUtil.At(Game.Items, testIndex);
                if (testItem.CheckAddMark() && testItem.GetMarkedHor() >= 2 && testItem.GetMarkedVel() >= 2 && testItem.GetColorType() == color)
                    vec.Add(testItem);
            }

            testIndex = Game.GetTopItem(index);
            if (testIndex != -1)
            {
                var testItem = CollectionUtil.At(Game.Items, testIndex);
                if (testItem.CheckAddMark() && testItem.GetMarkedHor() >= 2 && testItem.GetMarkedVel() >= 2 && testItem.GetColorType() == color)
                    vec.Add(testItem);
            }
            testIndex = Game.GetTopRightItem(index);
            if (testIndex != -1)
            {
                var testItem = CollectionUtil.At(Game.Items, testIndex);
                if (testItem.CheckAddMark() && testItem.GetMarkedHor() >= 2 && testItem.GetMarkedVel() >= 2 && testItem.GetColorType() == color)
                    vec.Add(testItem);
            }

            // The cell two above the item; from here on only CheckAddMark and color are tested,
            // not mark counts.
            testIndex = Game.GetTopItem(Game.GetTopItem(index));
            if (testIndex != -1)
            {
                var testItem = CollectionUtil.At(Game.Items, testIndex);
                if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                    vec.Add(testItem);
            }
            if (vec.Count() < 5)
            {
                // testIndex still holds the cell two above, so this checks the cell to its right,
                // above the top-right neighbour.
                testIndex = Game.GetRightItem(testIndex);
                if (testIndex != -1)
                {
                    var testItem = CollectionUtil.At(Game.Items, testIndex);
                    if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                        vec.Add(testItem);
                }
            }

            if (vec.Count() < 5)
            {
                // The cell two to the right of the item.
                testIndex = Game.GetRightItem(Game.GetRightItem(index));
                if (testIndex != -1)
                {
                    var testItem = CollectionUtil.At(Game.Items, testIndex);
                    if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                        vec.Add(testItem);
                }
            }

            if (vec.Count() < 5)
            {
                // testIndex holds the cell two to the right from the step before, so this checks
                // the cell above it.
                testIndex = Game.GetTopItem(testIndex);
                if (testIndex != -1)
                {
                    var testItem = CollectionUtil.At(Game.Items, testIndex);
                    if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                        vec.Add(testItem);
                }
            }

            if (vec.Count() < 5)
            {
                // The remaining candidates are the left neighbour, the cell above it, the cell
                // below the item and the cell below-right.
                testIndex = Game.GetLeftItem(index);
                if (testIndex != -1)
                {
                    var testItem = CollectionUtil.At(Game.Items, testIndex);
                    if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                        vec.Add(testItem);
                }
            }
            if (vec.Count() < 5)
            {
                testIndex = Game.GetTopItem(Game.GetLeftItem(index));
                if (testIndex != -1)
                {
                    var testItem = CollectionUtil.At(Game.Items, testIndex);
                    if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                        vec.Add(testItem);
                }
            }


            if (vec.Count() < 5)
            {
                testIndex = Game.GetBottomItem(index, false);
                if (testIndex != -1)
                {
                    var testItem = CollectionUtil.At(Game.Items, testIndex);
                    if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                        vec.Add(testItem);
                }
            }

            if (vec.Count() < 5)
            {
                testIndex = Game.GetBottomRightItem(index, false);
                if (testIndex != -1)
                {
                    var testItem = CollectionUtil.At(Game.Items, testIndex);
                    if (testItem.CheckAddMark() && testItem.GetColorType() == color)
                        vec.Add(testItem);
                }
            }

            // Accepts 4 members, one fewer than the extension steps aim for.
            if (vec.Count() < 4)
            {
                return false;
            }

            foreach (var itemi in vec)
            {
                itemi.MarkedAlready = true;
            }

            foreach (var itemj in vec)
            {
                foreach (var itemk in vec)
                    itemk.MarkedCache.Add(itemj.GetItemIndex(Game.ColNum));
            }
            vec.Clear();
            return true;
        }

        /// <summary>
        /// Pairs each index only with its top and right neighbours and rates every pair the game
        /// allows, so each adjacent pair is reached once from one of its two items.
        /// </summary>
        public void GetAllExchangeData()
        {
            finalDatas.Clear();
            for (int i = 0; i < Game.Items.Count; ++i)
            {
                int nTop = Game.GetTopItem(i);
                int nRight = Game.GetRightItem(i);

                // A negative index means no neighbour in that direction; IsCanExchange is always
                // asked with true as its third argument.
                if (nTop >= 0 && Game.IsCanExchange(i, nTop, true))
                {
                    sAiData data = GetExchangeLevel(i, nTop);
                    finalDatas.Add(data);
                }

                if (nRight >= 0 && Game.IsCanExchange(i, nRight, true))
                {
                    sAiData data = GetExchangeLevel(i, nRight);
                    finalDatas.Add(data);
                }
            }

            // GetAiMoveData depends on this ordering when it picks by position.
            finalDatas.Sort();
        }

        /// <summary>
        /// Rates one swap. DoMarkCache first fills the group caches, then the pair is swapped again
        /// and DoAddMark rerun so the items now at first and second can be inspected. The level
        /// starts at -1, and each later rule that matches overwrites it, so the last matching rule
        /// decides. The swap is undone, the handle weights the data, and ClearMark resets the board
        /// before returning.
        /// </summary>
        private sAiData GetExchangeLevel(int first, int second)
        {
            DoMarkCache(first, second);

            var tmp = default(sAiData);
            tmp = new sAiData { first = first, second = second, level = -1 };

            // Game-wide flags are copied into every entry, whether or not the swap forms any
            // match.
            tmp.IsInfectMode = Game.IsInfectMode();
            tmp.IsLinkEnd = Game.CheckPkLink();

            Game.SwapItem(first, second);

            // With no marks the level stays -1 and neither JudgeTarget nor JudgeInfect runs, so
            // both target flags keep their defaults.
            if (Game.DoAddMark())
            {
                var item1B = CollectionUtil.At(Game.Items, first);
                var nMarkHor = item1B.GetMarkedHor();
                var nMarkVel = item1B.GetMarkedVel();
                var item2B = CollectionUtil.At(Game.Items, second);
                var nMarkHor2 = item2B.GetMarkedHor();
                var nMarkVel2 = item2B.GetMarkedVel();

                //普通消除
                if (nMarkHor == 3 && nMarkVel < 3 || nMarkVel == 3 && nMarkHor < 3 || (nMarkHor2 == 3 && nMarkVel2 < 3 || nMarkVel2 == 3 && nMarkHor2 < 3)) tmp.level = 1;

                //T型消除
                if (nMarkHor == 3 && nMarkVel < 3 || nMarkVel == 3 && nMarkHor < 3)
                {
                    // Level 2 needs both swapped items in a run of exactly 3 with the other
                    // direction below 3. The rules that follow overwrite it in order: a 4-run
                    // gives 3, CheckBird gives 4, an item with 3 or more both ways gives 5, and
                    // any run of 5 or more gives 6.
                    if (nMarkHor2 == 3 && nMarkVel2 < 3 || nMarkVel2 == 3 && nMarkHor2 < 3) tmp.level = 2;
                }

                //4连消
                if (nMarkHor == 4 && nMarkVel < 3 || nMarkVel == 4 && nMarkHor < 3 || (nMarkHor2 == 4 && nMarkVel2 < 3 || nMarkVel2 == 4 && nMarkHor2 < 3)) tmp.level = 3;

                //鸟
                if (checkBird(item1B.GetItemIndex(Game.ColNum), item1B.Color) || checkBird(item2B.GetItemIndex(Game.ColNum), item2B.Color)) tmp.level = 4;


                //5连消
                if (item1B.MarkedHor >= 3 && item1B.MarkedVel >= 3 || item2B.MarkedHor >= 3 && item2B.MarkedVel >= 3) tmp.level = 5;

                //特效
                if (nMarkVel >= 5 || nMarkHor >= 5 || nMarkHor2 >= 5 || nMarkVel2 >= 5) tmp.level = 6;

                // Plain matches are raised when item1B's cache holds an effect item: bird gives 7,
                // horizontal or vertical 8, gold 9. Each cached index overwrites the level, so the
                // last index with an effect decides; a gold item cached before a bird item leaves
                // 7.
                if (tmp.level == 1 || tmp.level == 2)
                {
                    foreach (var id in item1B.MarkedCache)
                    {
                        if (CollectionUtil.At(Game.Items, id).IsEffectBird()) tmp.level = 7;
                        if (CollectionUtil.At(Game.Items, id).IsEffectHor() || CollectionUtil.At(Game.Items, id).IsEffectVel()) tmp.level = 8;
                        if (CollectionUtil.At(Game.Items, id).IsEffectGold()) tmp.level = 9;
                    }
                    // Runs only while the level is still 2, that is when item1B's cache held no
                    // effect item; in this loop the level is only ever raised.
                    if (tmp.level == 2)
                    {
                        foreach (var id in item2B.MarkedCache)
                        {
                            if (CollectionUtil.At(Game.Items, id).IsEffectBird() && tmp.level < 7) tmp.level = 7;
                            if (CollectionUtil.At(Game.Items, id).IsEffectHor() || CollectionUtil.At(Game.Items, id).IsEffectVel())
                                if (tmp.level < 8) tmp.level = 8;
                            if (CollectionUtil.At(Game.Items, id).IsEffectGold() && tmp.level < 9) tmp.level = 9;
                        }
                    }
                }

                //特效连接
                //鸟特效
                if (item1B.IsEffectBird() && item2B.IsEffectBird()) tmp.level = 10;

                // Pairs of effect items follow: two birds gave 10 just above, a bird with a line
                // effect gives 11, bird with gold 12, two line effects 13, black with a normal
                // item 14, gold with gold or with a line effect 15, black with bird 16, black with
                // gold or a line effect 17, and two blacks 18. These rules read only item kinds,
                // so they override any level based on marks.
                if (item2B.IsEffectBird() && (item1B.IsEffectVel() || item1B.IsEffectHor()) || item1B.IsEffectBird() && (item2B.IsEffectHor() || item2B.IsEffectVel())) tmp.level = 11;

                //鸟黄金
                if (item1B.IsEffectBird() && item2B.IsEffectGold() || item2B.IsEffectBird() && item1B.IsEffectGold()) tmp.level = 12;

                //普通特效
                if (item1B.IsEffectVel() || item1B.IsEffectHor())
                    if (item2B.IsEffectVel() || item2B.IsEffectHor()) tmp.level = 13;

                //黑色特效
                if (item1B.IsEffectBlack() && item2B.IsItemNormal() || item1B.IsItemNormal() && item2B.IsEffectBlack()) tmp.level = 14;
                if (item1B.IsEffectGold() && item2B.IsEffectGold()) tmp.level = 15;
                if (item1B.IsEffectGold() && (item2B.IsEffectHor() || item2B.IsEffectVel()) || item2B.IsEffectGold() && (item1B.IsEffectHor() || item1B.IsEffectVel())) tmp.level = 15;
                if (item1B.IsEffectBlack() && item2B.IsEffectBird() || item1B.IsEffectBird() && item2B.IsEffectBlack()) tmp.level = 16;
                if (item1B.IsEffectBlack() && item2B.IsEffectGold() || item1B.IsEffectGold() && item2B.IsEffectBlack() || (item1B.IsEffectBlack() && (item2B.IsEffectHor() || item2B.IsEffectVel()) || (item1B.IsEffectHor() || item1B.IsEffectVel()) && item2B.IsEffectBlack())) tmp.level = 17;
                if (item1B.IsEffectBlack() && item2B.IsEffectBlack()) tmp.level = 18;
                // Targets and infection are judged on the swapped board while the caches from
                // DoMarkCache are still filled.
                JudgeTarget(item1B, item2B, ref tmp);
                JudgeInfect(item1B, item2B, ref tmp);
            }

            // Undoes the swap before the handle weights the result.
            Game.SwapItem(first, second);
            handle.CalculateWeight(ref tmp);
            // Resets marks and empties caches so the next pair's DoMarkCache does not inherit this
            // pair's groups.
            ClearMark();
            return tmp;
        }

        /// <summary>
        /// Sets hasMyInfect or hasEnemyInfect when any cleared cell carries the player's own or the
        /// opponent's infect type; the flags are only ever set to true here. Cached indices are
        /// looked up in Game.Buttons rather than Game.Items, and an item with an empty cache is
        /// checked at its own Index instead.
        /// </summary>
        public void JudgeInfect(TG_Item item1, TG_Item item2, ref sAiData data)
        {
            int myInfectType = Game.GetSelfInfect();
            int enemyInfectType = Game.GetEnemyInfect();
            if (item1.MarkedCache.Count > 0)
            {
                foreach (var itemId in item1.MarkedCache)
                {
                    TG_Item item = CollectionUtil.At(Game.Buttons, itemId);
                    // The else makes the two checks exclusive per cell: if both infect types were
                    // equal, only hasMyInfect would be set.
                    if (item.Infect == myInfectType) data.hasMyInfect = true;
                    else if (item.Infect == enemyInfectType) data.hasEnemyInfect = true;
                }
            }
            else
            {
                TG_Item item = CollectionUtil.At(Game.Buttons, item1.Index);
                if (item.Infect == myInfectType) data.hasMyInfect = true;
                else if (item.Infect == enemyInfectType) data.hasEnemyInfect = true;
            }

            if (item2.MarkedCache.Count > 0)
            {
                foreach (var itemId in item2.MarkedCache)
                {
                    TG_Item item = CollectionUtil.At(Game.Buttons, itemId);
                    if (item.Infect == myInfectType) data.hasMyInfect = true;
                    else if (item.Infect == enemyInfectType) data.hasEnemyInfect = true;
                }
            }
            else
            {
                TG_Item item = CollectionUtil.At(Game.Buttons, item2.Index);
                if (item.Infect == myInfectType) data.hasMyInfect = true;
                else if (item.Infect == enemyInfectType) data.hasEnemyInfect = true;
            }
        }

        /// <summary>
        /// Decides whether the swap reaches a task target: entries of ATaskTargets set otherTarget
        /// and entries of BTaskTargets set myTarget, each only when that entry's Num is above 0.
        /// Both flags are reset first.
        /// </summary>
        public void JudgeTarget(TG_Item item1, TG_Item item2, ref sAiData data)
        {
            data.myTarget = false;
            data.otherTarget = false;
            // Two effect items, or any black item, are judged by the BlockId of the two swapped
            // items themselves; otherwise every index in both caches is compared.
            if (item1.IsItemEffect() && item2.IsItemEffect() || (item1.IsEffectBlack() || item2.IsEffectBlack()))
            {
                foreach (var target in Game.ATaskTargets)
                {
                    if (target.Target == item1.BlockId || target.Target == item2.BlockId)
                    {
                        if (target.Num > 0)
                        {
                            data.otherTarget = true;
                            break;
                        }
                    }
                }

                foreach (var target in Game.BTaskTargets)
                {
                    if (target.Target == item1.BlockId || target.Target == item2.BlockId)
                    {
                        if (target.Num > 0)
                        {
                            data.myTarget = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With both caches empty neither flag can be set on this branch.
                foreach (var target in Game.ATaskTargets)
                {
                    foreach (var itemId in item1.MarkedCache)
                    {
                        if (target.Target == CollectionUtil.At(Game.Items, itemId).BlockId && target.Num > 0)
                        {
                            data.otherTarget = true;
                            // This break leaves only the inner loop; the check after both cache
                            // loops ends the outer one.
                            break;
                        }
                    }
                    foreach (var itemId in item2.MarkedCache)
                    {
                        if (target.Target == CollectionUtil.At(Game.Items, itemId).BlockId && target.Num > 0)
                        {
                            data.otherTarget = true;
                            break;
                        }
                    }
                    if (data.otherTarget)
                        break;
                }

                foreach (var target in Game.BTaskTargets)
                {
                    foreach (var itemId in item1.MarkedCache)
                    {
                        if (target.Target == CollectionUtil.At(Game.Items, itemId).BlockId && target.Num > 0)
                        {
                            data.myTarget = true;
                            break;
                        }
                    }
                    foreach (var itemId in item2.MarkedCache)
                    {
                        if (target.Target == CollectionUtil.At(Game.Items, itemId).BlockId && target.Num > 0)
                        {
                            data.myTarget = true;
                            break;
                        }
                    }
                    if (data.myTarget)
                        break;
                }
            }
        }
    }
}
