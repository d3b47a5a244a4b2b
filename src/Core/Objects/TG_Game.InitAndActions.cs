/*
 * Sets up a match's per-stage state from StageDate and carries out the actions taken during play
 * for two sides, A and B. The init methods copy stage configuration into task targets, roll
 * targets, props, peapit indexes, birth rows and the AI, and InitStageBlocks picks a color for
 * each block whose id ends in 9 while steering away from ready-made lines. Player moves arrive
 * through DoExchange, DoSwapItem and DoUseTools; the swap helpers record the pair and an explosion
 * type in shared fields, and OnExchangeFinish branches on that type, deferring work through a
 * client timer or running it at once on the server. Update drives server-side round changes,
 * start-up and retirement while players are offline, and UpdateSurplusTime counts down the time
 * limit. Once both sides have chosen props, doBeginGame picks the first round and starts the
 * opening roll.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

using Msg;
using Core;

namespace Core.Objects
{
    public partial class TG_Game
    {
        /// <summary>
        /// Builds a new list on each call from side A's two defeat target groups, adding each group
        /// only when its element-limit flag on StageDate is set; with both flags off the list is
        /// empty.
        /// </summary>
        public List<TG_TaskTarget> GetADefeatTaskTargets()
        {
            List<TG_TaskTarget> list = new List<TG_TaskTarget>();

            if (StageDate.IsElementLimit1)
            {
                list.AddRange(ADefeatTaskTargets1);
            }

            if (StageDate.IsElementLimit2)
            {
                list.AddRange(ADefeatTaskTargets2);
            }

            return list;
        }

        /// <summary>
        /// Mirror of GetADefeatTaskTargets for side B, gated by the same two StageDate flags.
        /// </summary>
        public List<TG_TaskTarget> GetBDefeatTaskTargets()
        {
            List<TG_TaskTarget> list = new List<TG_TaskTarget>();

            if (StageDate.IsElementLimit1)
            {
                list.AddRange(BDefeatTaskTargets1);
            }

            if (StageDate.IsElementLimit2)
            {
                list.AddRange(BDefeatTaskTargets2);
            }

            return list;
        }

        /// <summary>
        /// Copies stage targets into live task targets: goal targets carry Num, while defeat-limit
        /// targets carry Cur. Side B's three lists are filled only in two-player mode, so in single
        /// mode they are left untouched. Entries are appended and nothing is cleared first.
        /// </summary>
        private void initTaskTarget()
        {
            foreach (var tm in StageDate.Targets1)
            {
                TG_TaskTarget aTarget = new TG_TaskTarget { Target = tm.Target, Num = tm.Num };
                ATaskTargets.Add(aTarget);
            }

            foreach (var tg in StageDate.ALimitTargets1)
            {
                var aTaskTargets = new TG_TaskTarget { Target = tg.Target, Cur = tg.Cur };
                ADefeatTaskTargets1.Add(aTaskTargets);
            }

            foreach (var tg in StageDate.ALimitTargets2)
            {
                var aTaskTargets = new TG_TaskTarget { Target = tg.Target, Cur = tg.Cur };
                ADefeatTaskTargets2.Add(aTaskTargets);
            }

            if (StageDate.SingelModel == false)
            {
                foreach (var tm in StageDate.Targets2)
                {
                    TG_TaskTarget bTarget = new TG_TaskTarget { Target = tm.Target, Num = tm.Num };
                    BTaskTargets.Add(bTarget);
                }

                foreach (var tg in StageDate.BLimitTargets1)
                {
                    var bTaskTargets = new TG_TaskTarget { Target = tg.Target, Cur = tg.Cur };
                    BDefeatTaskTargets1.Add(bTaskTargets);
                }

                foreach (var tg in StageDate.BLimitTargets2)
                {
                    var bTaskTargets = new TG_TaskTarget { Target = tg.Target, Cur = tg.Cur };
                    BDefeatTaskTargets2.Add(bTaskTargets);
                }
            }
        }

        /// <summary>
        /// Builds roll targets by converting each StageDate entry with ToPb and passing the result
        /// to TG_RollTarget.Create. B's roll targets are skipped in single mode, while
        /// AutoRollTargets are built in both modes.
        /// </summary>
        private void initRollTarget()
        {
            for (int i = 0; i < StageDate.ARollTargets.Count; i++)
            {
                TG_RollTarget rollTarget = TG_RollTarget.Create(StageDate.ARollTargets[i].ToPb());
                ARollTargets.Add(rollTarget);
            }

            if (StageDate.SingelModel == false)
            {
                for (int i = 0; i < StageDate.BRollTargets.Count; i++)
                {
                    TG_RollTarget rollTarget = TG_RollTarget.Create(StageDate.BRollTargets[i].ToPb());
                    BRollTargets.Add(rollTarget);
                }
            }

            for (int i = 0; i < StageDate.AutoRollTargets.Count; i++)
            {
                TG_RollTarget rollTarget = TG_RollTarget.Create(StageDate.AutoRollTargets[i].ToPb());
                AutoRollTargets.Add(rollTarget);
            }
        }

        /// <summary>
        /// Resets both infection counters to zero, then for each non-null button whose infect value
        /// is 3 or 4 passes that value to doCalChuanRanTaskTarget with 0 as the first argument;
        /// other infect values add nothing.
        /// </summary>
        private void initInfectTarget()
        {
            AChuanran = 0;
            BChuanran = 0;

            foreach (var item in Buttons)
            {
                if (item != null)
                {
                    if (item.GetInfect() == 3)
                        doCalChuanRanTaskTarget(0, 3);
                    if (item.GetInfect() == 4)
                        doCalChuanRanTaskTarget(0, 4);
                }
            }
        }

        /// <summary>
        /// Records for each column the SitePos.Y of the first non-null item, scanning rows from 0
        /// upward, that CheckIsBirthPos accepts; a column with no such item keeps -1. birthPosYs is
        /// appended to, one entry per column.
        /// </summary>
        private void initBirthPos()
        {
            for (int i = 0; i < ColNum; i++)
            {
                birthPosYs.Add(-1);
            }

            for (int c = 0; c < ColNum; c++)
                for (int r = 0; r < RowNum; r++)
                {
                    // Items are stored row-major: with ColNum 9, row 2 column 3 is index 2*9+3 =
                    // 21.
                    int index = r * ColNum + c;
                    var item = Items.At(index);

                    if (item != null)
                    {
                        if (CheckIsBirthPos(index))
                        {
                            birthPosYs[c] = item.SitePos.Y;
                            // The break leaves only the inner row loop, so the first match in a
                            // column wins and the scan moves on to the next column.
                            break;
                        }
                    }
                }
        }

        /// <summary>
        /// The AI is always built with the Target system type, using this game, AiLevel and
        /// aiHandle.
        /// </summary>
        private void initAI()
        {
            AiSystemType aitype = AiSystemType.Target;

            AI = new TG_Ai(this, aitype, AiLevel,aiHandle);
        }

        /// <summary>
        /// Fills StageItemIdDic with one id per stage block, then rerolls the color digit of each
        /// block whose configured id ends in 9. The last decimal digit of an id is treated as its
        /// color and the rest as its kind, so 129 keeps 120 and gets a new last digit. The second
        /// pass walks the board row by row and drops from a candidate list any color that already
        /// forms a pair or corner next to the block, rerolling the block when its color is one of
        /// those.
        /// </summary>
        private void InitStageBlocks()
        {
            int blockCount = StageDate.Blocks.Count;

            int blockId;
            for (int i = 0; i < blockCount; i++)
            {
                blockId = StageDate.Blocks[i].Id2;

                //如果色子有固定面块
                if (blockId % 10 == 9)
                {
                    //按基本规则取得颜色
                    StageItemIdDic.Add(i, blockId / 10 * 10 + GetRandomBaseColor());
                }
                else
                {
                    StageItemIdDic.Add(i, blockId);
                }
            }

            // Integer division: 81 blocks with ColNum 9 give 9 rows; blocks past the last full row
            // are never visited by the second pass, though the first pass already added them.
            int lineBlocks = blockCount / ColNum;
            for (int row = 0; row < lineBlocks; row++)
                for (int col = 0; col < ColNum; col++)
                {
                    // Indexes outside the block range are skipped below, as are blocks whose
                    // configured id does not end in 9.
                    int index = GetIndexByPos(col, row);
                    //数值超过总Item,跳过不处理
                    if (index < 0 || index > StageDate.Blocks.Count) continue;
                    //非默认块,跳过不处理
                    if (StageDate.Blocks[index].Id2 % 10 != 9) continue;
                    //取当前预设颜色
                    int curColor = StageItemIdDic[index] % 10;
                    //使用随机将配置中不可选的颜色排除,作为基准颜色
                    var baseColorNums = StageDate.SetColorNumElement.ToList();
                    // Candidates start as the configured colors minus the block's current color,
                    // so a reroll moves to a different color. Removing a color that is not in the
                    // list changes nothing.
                    baseColorNums.Remove(curColor);
                    //开始五个方位, 九宫, 左下, 左上, 右下, 右上
                    //左
                    int leftIndex = GetLeftItem(index);
                    // A negative index means there is no cell in that direction; every check below
                    // needs both indexes of a pair to be non-negative and at least one candidate
                    // left.
                    int leftleftIndex = GetLeftItem(leftIndex);
                    //上
                    int topIndex = GetTopItem(index);
                    int topTopIndex = GetTopItem(topIndex);
                    //左上
                    int leftTopIndex = GetTopLeftItem(index);
                    //右
                    int rightIndex = GetRightItem(index);
                    int rightRightIndex = GetRightItem(rightIndex);
                    //右上
                    int rightTopIndex = GetTopRightItem(index);
                    //下
                    int bottomIndex = GetBottomItem(index, true);
                    // The bottom lookups, including the two bottom diagonals, pass true as a
                    // second argument, unlike the left, top and right lookups.
                    int bottomBottomIndex = GetBottomItem(bottomIndex, true);
                    //左下
                    int bottomLeftIndex = GetBottomLeftItem(index, true);
                    //右下
                    int bottomRightIndex = GetBottomRightItem(index, true);

                    //左
                    if (leftIndex >= 0 && leftleftIndex >= 0 && baseColorNums.Count > 0)
                    {
                        // Colors are read from StageItemIdDic, so neighbors handled earlier in
                        // this pass show their rerolled colors while later ones still show their
                        // first-pass colors.
                        int leftColor = StageItemIdDic[leftIndex] % 10;
                        int leftleftColor = StageItemIdDic[leftleftIndex] % 10;

                        // Two same-colored cells in a line beside this block would make three in a
                        // row if the block took that color, so the color is dropped from the
                        // candidates.
                        if (leftleftColor == leftColor)
                        {
                            baseColorNums.Remove(leftColor);
                            //判断原色
                            if (curColor == leftColor)
                            {
                                // Example: candidates {1,2,3,4}, the left pair is color 2 and
                                // curColor is 2; 2 is removed and one of {1,3,4} is picked through
                                // GetRandom. With no candidate left, a color from
                                // GetRandomBaseColor is used without this filter.
                                curColor = baseColorNums.Count > 0 ?  baseColorNums[GetRandom(0,baseColorNums.Count)] : GetRandomBaseColor() ;
                            }
                        }
                    }
                    //上
                    if (topIndex >= 0 && topTopIndex >= 0 && baseColorNums.Count > 0)
                    {
                        int topColor = StageItemIdDic[topIndex] % 10;
                        int topTopColor = StageItemIdDic[topTopIndex] % 10;

                        // Same rule as the left pair, applied to the two cells above.
                        if (topTopColor == topColor)
                        {
                            baseColorNums.Remove(topColor);
                            //判断原色
                            if (curColor == topTopColor)
                            {
                                curColor = baseColorNums.Count > 0 ? baseColorNums[GetRandom(0, baseColorNums.Count)] : GetRandomBaseColor();
                            }
                        }
                    }
                    //右
                    if (rightIndex >= 0 && rightRightIndex >= 0 && baseColorNums.Count > 0)
                    {
                        // Same rule for the two cells to the right.
                        int rightColor = StageItemIdDic[rightIndex] % 10;
                        int rightRightColor = StageItemIdDic[rightRightIndex] % 10;

                        if (rightRightColor == rightColor)
                        {
                            baseColorNums.Remove(rightColor);
                            //判断原色
                            if (curColor == rightRightColor)
                            {
                                curColor = baseColorNums.Count > 0 ? baseColorNums[GetRandom(0, baseColorNums.Count)] : GetRandomBaseColor();
                            }
                        }
                    }
                    //下
                    if (bottomIndex >= 0 && bottomBottomIndex >= 0 && baseColorNums.Count > 0)
                    {
                        // Same rule for the two cells below, found with the bottom lookups.
                        int bottomColor = StageItemIdDic[bottomIndex] % 10;
                        int bottomBottomColor = StageItemIdDic[bottomBottomIndex] % 10;

                        if (bottomBottomColor == bottomColor)
                        {
                            baseColorNums.Remove(bottomColor);
                            //判断原色
                            if (curColor == bottomBottomColor)
                            {
                                curColor = baseColorNums.Count > 0 ? baseColorNums[GetRandom(0, baseColorNums.Count)] : GetRandomBaseColor();
                            }
                        }
                    }

                    //当前配置消除特效的情况
                    if (StageDate.CanCreateFish)
                    {
                        //左上+左,3个该颜色U特效
                        if (topIndex >= 0 && leftIndex >= 0 && leftTopIndex >= 0 && baseColorNums.Count > 0)
                        {
                            // Checked only when the stage allows special pieces: three
                            // same-colored cells above, to the left and top-left would make a 2x2
                            // group with this block, so their color is also excluded.
                            int topColor = StageItemIdDic[topIndex] % 10;
                            int leftColor = StageItemIdDic[leftIndex] % 10;
                            int leftTopColor = StageItemIdDic[leftTopIndex] % 10;

                            if (leftColor == topColor && leftTopColor == leftColor)
                            {
                                baseColorNums.Remove(topColor);
                                //判断原色
                                if (curColor == leftTopColor)
                                {
                                    curColor = baseColorNums.Count > 0 ? baseColorNums[GetRandom(0, baseColorNums.Count)] : GetRandomBaseColor();
                                }
                            }
                        }
                        //上+右上,3个该颜色U特效
                        if (topIndex >= 0 && rightIndex >= 0 && rightTopIndex >=0 && baseColorNums.Count > 0)
                        {
                            // Same corner rule for the cells above, to the right and top-right.
                            int topColor = StageItemIdDic[topIndex] % 10;
                            int rightColor = StageItemIdDic[rightIndex] % 10;
                            int rightTopColor = StageItemIdDic[rightTopIndex] % 10;

                            if (rightTopColor == topColor && rightTopColor == rightColor)
                            {
                                baseColorNums.Remove(topColor);
                                //判断原色
                                if (curColor == rightTopColor)
                                {
                                    curColor = baseColorNums.Count > 0 ? baseColorNums[GetRandom(0, baseColorNums.Count)] : GetRandomBaseColor();
                                }
                            }
                        }

                        //下+右下,3个该颜色U特效
                        if (bottomIndex >= 0 && rightIndex >= 0 && bottomRightIndex >= 0 && baseColorNums.Count > 0)
                        {
                            // Same corner rule for the cells below, to the right and bottom-right.
                            int bottomColor = StageItemIdDic[bottomIndex] % 10;
                            int rightColor = StageItemIdDic[rightIndex] % 10;
                            int bottomRightColor = StageItemIdDic[bottomRightIndex] % 10;

                            if (bottomRightColor == bottomColor && bottomRightColor == rightColor)
                            {
                                baseColorNums.Remove(bottomColor);
                                //判断原色
                                if (curColor == bottomRightColor)
                                {
                                    curColor = baseColorNums.Count > 0 ? baseColorNums[GetRandom(0, baseColorNums.Count)] : GetRandomBaseColor();
                                }
                            }
                        }
                        //下+左下,3个该颜色U特效
                        if (bottomIndex >= 0 && leftIndex >= 0 && bottomLeftIndex >= 0 && baseColorNums.Count > 0)
                        {
                            // Same corner rule for the cells below, to the left and bottom-left.
                            int bottomColor = StageItemIdDic[bottomIndex] % 10;
                            int leftColor = StageItemIdDic[leftIndex] % 10;
                            int bottomLeftColor = StageItemIdDic[bottomLeftIndex] % 10;

                            if (bottomLeftColor == bottomColor && bottomLeftColor == leftColor)
                            {
                                baseColorNums.Remove(bottomColor);
                                //判断原色
                                if (curColor == bottomLeftColor)
                                {
                                    curColor = baseColorNums.Count > 0 ? baseColorNums[GetRandom(0, baseColorNums.Count)] : GetRandomBaseColor();
                                }
                            }
                        }
                    }

                    // Writes back the configured kind with the chosen color digit, e.g. configured
                    // 129 with curColor 4 gives 124.
                    StageItemIdDic[index] = StageDate.Blocks[index].Id2 / 10 * 10 + curColor;
                }
        }

        /// <summary>
        /// Marks side A or B as having chosen props; a repeat call for a side already marked
        /// returns early and so cannot start the game twice.
        /// </summary>
        public void InitChooseProp(bool isA)
        {
            if (AChoosedProp)
            {
                if (isA)
                    return;
            }

            if (BChoosedProp)
            {
                if (!isA)
                    return;
            }

            if (isA)
                AChoosedProp = true;
            else
                BChoosedProp = true;

            // Only the call that sets the second flag reaches doBeginGame.
            if (AChoosedProp && BChoosedProp)
            {
                doBeginGame();
            }
        }

        /// <summary>
        /// Creates one TG_Prop per StageDate.Items entry, keyed by its ToolType, skipping null
        /// results from TG_Prop.Create. IsUsePropInBag is passed to every prop as its free-use
        /// flag.
        /// </summary>
        private void initProp()
        {
            bool isFreeUse = StageDate.IsUsePropInBag;

            if (StageDate.SingelModel)
            {
                foreach (var item in StageDate.Items)
                {
                    var prop = TG_Prop.Create(item.Key, isFreeUse, item.Value);
                    if (prop != null)
                    {
                        AProps.Add(prop.ToolType, prop);
                    }
                }

            }
            else
            {
                // In two-player mode each side gets its own prop created from the same entry, so
                // A's and B's props are separate objects.
                foreach (var item in StageDate.Items)
                {
                    var prop = TG_Prop.Create(item.Key, isFreeUse, item.Value);
                    if (prop != null)
                    {
                        AProps.Add(prop.ToolType, prop);
                    }

                    var prop2 = TG_Prop.Create(item.Key, isFreeUse, item.Value);
                    if (prop2 != null)
                    {
                        BProps.Add(prop2.ToolType, prop2);
                    }
                }
            }
        }

        /// <summary>
        /// For each existing prop whose key equals an item's CfgId, passes that item's Num to
        /// InitChargePropCount. Items with no matching prop are ignored, a null or empty list
        /// changes nothing, and bProps defaults to null so a call with only A's list leaves B
        /// untouched.
        /// </summary>
        public void InitChargeProp(List<PbItem> aProps, List<PbItem> bProps = null)
        {
            if (aProps != null && aProps.Count > 0)
            {
                foreach (var aprop in AProps)
                {
                    foreach (var cProp in aProps)
                    {
                        if (cProp.CfgId == aprop.Key)
                        {
                            aprop.Value.InitChargePropCount(cProp.Num);
                        }
                    }
                }
            }

            if (bProps != null && bProps.Count > 0)
            {
                foreach (var prop in BProps)
                {
                    foreach (var cProp in bProps)
                    {
                        if (cProp.CfgId == prop.Key)
                        {
                            prop.Value.InitChargePropCount(cProp.Num);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds peapits from scratch as the indexes of every button whose BlockId is 1006.
        /// </summary>
        private void initPeapit()
        {
            peapits.Clear();

            foreach (var item in Buttons)
            {
                if (item.BlockId == 1006)
                {
                    peapits.Add(item.Index);
                }
            }
        }

        /// <summary>
        /// Linear scan of peapits: returns 1006 when index is listed and 0 otherwise.
        /// </summary>
        public int GetPeapitsItemBlockId(int index)
        {
            for (int i = 0; i < peapits.Count; i++)
            {
                if (index == peapits[i])
                {
                    return 1006;
                }
            }

            return 0;
        }

        public void Update(long now)
        {
            // Relies on enum order: every status from GS_AVictory on counts as finished and is never
            // updated.
            if (m_Status >= GameStatus.GS_AVictory) return;

            // A pending move check takes the whole tick: the flag is cleared first so doCheckMoved
            // runs once, and the server checks below wait for the next Update.
            if (IsNeedCheckMoved)
            {
                IsNeedCheckMoved = false;

                doCheckMoved();
                return;
            }

            if (IsServer)
            {
                if (StageDate.SingelModel == false)
                {
                    // Server fallback for a two-player match while both players are offline.
                    if (Aonline == false && Bonline == false)
                    {
                        // Rounds switch when needChangeRoundLogic is set or more than 20 PreTick
                        // units have passed since ChangeRoundTick, passing the current side's
                        // player id and the next message serial.
                        if (needChangeRoundLogic || now - ChangeRoundTick > 20 * PreTick)
                        {
                            if (GameStatus.GS_ARound == m_Status)
                            {
                                logger.Debug("Server ChangeRound to BRound..");
                                HandleChangeRound(AplayerId, msgSerial+1);
                            }
                            else if (GameStatus.GS_BRound == m_Status)
                            {
                                logger.Debug("Server ChangeRound to ARound..");
                                HandleChangeRound(BplayerId, msgSerial+1);
                            }
                        }

                        // A match still in preparation is started once more than 10 PreTick units
                        // have passed since CreateGameTick.
                        if (m_Status == GameStatus.GS_PARPER && now - CreateGameTick > 10 * PreTick)
                        {
                            doBeginGame();
                        }
                    }
                }
                else
                {
                    if (Aonline == false)
                    {
                        // In single mode the offline player is retired once AofflineTick is set
                        // and more than SingleRetireRaceTime PreTick units have passed since it;
                        // DoPlayerLogoff stores that tick.
                        if (AofflineTick > 0 && now - AofflineTick > TG_Entry.SingleRetireRaceTime*PreTick)
                        {
                            HandleRetireRace(AplayerId, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts down only during an A or B round, for time-limited stages with time left after
        /// the game has started. Returns true only when the remaining time changed.
        /// </summary>
        public bool UpdateSurplusTime(long now)
        {
            if (m_Status != GameStatus.GS_BRound && m_Status != GameStatus.GS_ARound) return false;

            if (StageDate.IsTimeLimit && SurplusTime > 0 && StartGameTick > 0)
            {
                // Whole PreTick units since calSurplusTick are subtracted. Example: 2.5 units
                // subtracts 2 and resets calSurplusTick to now; 0.8 units subtracts nothing and
                // leaves calSurplusTick in place so the time keeps adding up.
                long delta = now - calSurplusTick;
                int deltaSeconds = (int)(delta / PreTick);
                if (deltaSeconds > 0)
                {
                    SetSurplusTime(SurplusTime - deltaSeconds);
                    calSurplusTick = now;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clamps negative values to 0 and always returns true.
        /// </summary>
        public bool SetSurplusTime(int surplusTime)
        {
            SurplusTime = Math.Max(0, surplusTime);
            logger.Debug("sync time：{0}", SurplusTime);

            if (StageDate.IsTimeLimit && SurplusTime <= 0)
            {
                // Reaching 0 on a time-limited stage finishes the game only when isFinishDrop is
                // set and the status is still below GS_AVictory, so a finished game is not
                // finished again.
                if (isFinishDrop && m_Status < Msg.GameStatus.GS_AVictory)
                    doFinishGame();
            }

            return true;
        }

        public int GetSurplusTime()
        {
            return SurplusTime;
        }

        /// <summary>
        /// Time used is LimitTime minus SurplusTime, floored at 0 so surplus above LimitTime reads
        /// as 0.
        /// </summary>
        public int GetGameUesdTime()
        {
            return Math.Max(LimitTime - SurplusTime, 0);
        }

        /// <summary>
        /// The two checks are independent, so an id matching both players marks both online.
        /// </summary>
        public void DoPlayerLogin(long playerId)
        {
            if (AplayerId == playerId)
            {
                Aonline = true;
            }

            if (BplayerId == playerId)
            {
                Bonline = true;
            }
        }

        /// <summary>
        /// Stores the logoff moment as DateTime ticks, which Update compares with now for
        /// single-mode retirement.
        /// </summary>
        public void DoPlayerLogoff(long playerId)
        {
            if (AplayerId == playerId)
            {
                Aonline = false;
                AofflineTick = DateTime.Now.Ticks;
            }

            if (BplayerId == playerId)
            {
                Bonline = false;
                BofflineTick = DateTime.Now.Ticks;
            }
        }

        /// <summary>
        /// Handles a player's swap of two board cells. The pair and the turn flags are recorded
        /// before the movability and neighbor checks, so they are set even when those checks reject
        /// the swap.
        /// </summary>
        public void DoExchange(int a, int b)
        {
            if (a < 0 || b < 0)
            {
                logger.Error("DoExchange a:{0} b:{1} is null", a, b);
                return;
            }

            var aItem = Items.At(a);
            var bItem = Items.At(b);
            if (aItem == null || bItem == null)
            {
                logger.Error("DoExchange a:{0} b:{1} is null", a, b);
                return;
            }

            _aExItem = aItem;
            _bExItem = bItem;
            isPlayerDoing = true;
            m_FisrtMarkRemove = true;
            m_FirstLink = false;

            if (!aItem.CheckCellCouldMove() || !bItem.CheckCellCouldMove())
            {
                logger.Error("DoExchange a:{0} b:{1} is cannot move", a, b);
                return;
            }
            if (!checkIsNeighbor(aItem.SitePos, bItem.SitePos))
            {
                logger.Error("DoExchange a:{0} b:{1} is not neighbor", a, b);
                return;
            }

            changeposA = a;
            changeposB = b;

            // Case order matters: two effect pieces take the super-effect path before the black
            // check, then any black piece, and only then an ordinary swap.
            if (aItem.IsItemEffect() && bItem.IsItemEffect())
            {
                doSwapSpecialNeighbor(aItem, bItem);
                return;
            }

            if (aItem.IsEffectBlack() || bItem.IsEffectBlack())
            {
                doSwapBlackAndNormal(aItem, bItem);
                return;
            }

            // If either cell holds no item, nothing is swapped and no finish step runs.
            if (!aItem.IsItemNone() && !bItem.IsItemNone())
            {
                doSwapNeighbor(aItem, bItem);
            }
        }

        /// <summary>
        /// Same validation as DoExchange, but always performs a plain swap and skips the effect and
        /// black paths; DoUseTools uses it for the swap tool.
        /// </summary>
        public void DoSwapItem(int a, int b)
        {
            if (a < 0 || b < 0)
            {
                logger.Error("DoSwapItem a:{0} b:{1} is null", a, b);
                return;
            }

            var aItem = Items.At(a);
            var bItem = Items.At(b);
            if (aItem == null || bItem == null)
            {
                logger.Error("DoSwapItem a:{0} b:{1} is null", a, b);
                return;
            }

            _aExItem = aItem;
            _bExItem = bItem;
            isPlayerDoing = true;
            m_FisrtMarkRemove = true;
            m_FirstLink = false;

            if (!aItem.CheckCellCouldMove() || !bItem.CheckCellCouldMove())
            {
                logger.Error("DoExchange a:{0} b:{1} is cannot move", a, b);
                return;
            }
            if (!checkIsNeighbor(aItem.SitePos, bItem.SitePos))
            {
                logger.Error("DoExchange a:{0} b:{1} is not neighbor", a, b);
                return;
            }

            doSwapNeighbor(aItem, bItem);
        }

        /// <summary>
        /// Applies the tool described by useToolInfo: calls UesProp on the prop of the side whose
        /// round it is, runs the tool's board effect, and for step, time and refresh tools advances
        /// the frame. Outside an A or B round no prop is spent, but the effect still runs.
        /// </summary>
        public void DoUseTools()
        {

            ToolType toolsType = useToolInfo.Type;

            if (m_Status == GameStatus.GS_ARound)
            {
                // Props are looked up by the tool type's integer value, matching how initProp
                // keyed them by ToolType.
                AProps[(int)toolsType].UesProp();
            }

            if (m_Status == GameStatus.GS_BRound)
            {
                BProps[(int)toolsType].UesProp();
            }

            //使用地雷,火箭,飞机?或者D形道具时，要处理地图表现
            if (toolsType >= ToolType.TT_PONG && toolsType <= ToolType.TT_GOLD)
            {
                // Relies on enum order: every tool type from TT_PONG through TT_GOLD goes to
                // doUsingTools, which acts on TT_HOR, TT_VER, TT_GOLD and TT_PONG and then drops
                // the board.
                doUsingTools(toolsType, useToolInfo.AIndex);
            }
            else if (toolsType == ToolType.TT_REFRESH)
            {
                //非已有地图元素交换
                doRandomExchangeAllItemByTools();
            }
            else if (toolsType == ToolType.TT_SWAP)
            {
                // The swap tool reuses the plain swap path, and the client is then told which two
                // cells were swapped.
                DoSwapItem(useToolInfo.AIndex, useToolInfo.BIndex);

                if (IsClient)
                {
                    handle.OnUseToolSwapItem(useToolInfo.AIndex, useToolInfo.BIndex);
                }
            }
            else if (toolsType == ToolType.TT_ADDSTEP3)
            {
                doAddStepNumWithTools(3);
            }
            else if (toolsType == ToolType.TT_ADDSTEP5)
            {
                doAddStepNumWithTools(5);
            }
            else if (toolsType == ToolType.TT_ADDTime10)
            {
                doAddTimeNumWithItem(10);
            }
            else if (toolsType == ToolType.TT_ADDTime20)
            {
                doAddTimeNumWithItem(20);
            }

            if (toolsType == ToolType.TT_ADDSTEP3 || toolsType == ToolType.TT_ADDSTEP5
                || toolsType == ToolType.TT_ADDTime10 || toolsType == ToolType.TT_ADDTime20)
            {
                // Step and time tools advance with a delay of 0 and refresh waits RefreshStage;
                // board-effect tools and the swap continue through their own drop or move check
                // instead.
                EnterNextFrame(0, isReduceStep);
            }
            else if (toolsType == ToolType.TT_REFRESH)
            {
                EnterNextFrame(TG_TimeDefine.RefreshStage, isReduceStep);
            }


            // Client only: refreshes the prop display and stops any elimination hint still
            // showing.
            if (IsClient)
            {
                handle.OnUpdateProps(this);
                handle.OnStopEliminateReminder();
            }
        }

        /// <summary>
        /// The retiring player loses: any id other than AplayerId, including an unknown one, is
        /// treated as B retiring and gives A the win.
        /// </summary>
        public void DoRetireRace(long playerId)
        {
            if (playerId == AplayerId)
            {
                m_Status = GameStatus.GS_BVictory;
            }
            else
            {
                m_Status = GameStatus.GS_AVictory;
            }

            // For story type 1 the remaining steps of both sides are added to their used totals
            // and zeroed before the game finishes.
            if (StageDate.StoryType == 1)
            {
                //失败的时候使用的步数和时间都滞空
                AUsedStepNum += AStepNum;
                BUsedStepNum += BStepNum;
                AStepNum = 0;
                BStepNum = 0;
            }

            doFinishGame();
        }

        /// <summary>
        /// Opposite of DoRetireRace: the given player wins, and any id other than AplayerId gives B
        /// the win.
        /// </summary>
        public void DoForceWin(long playerId)
        {
            if (playerId == AplayerId)
            {
                m_Status = GameStatus.GS_AVictory;
            }
            else
            {
                m_Status = GameStatus.GS_BVictory;
            }
            doFinishGame();
        }

        /// <summary>
        /// Asks the AI for a swap pair and sends it through the handle as an exchange message
        /// rather than applying it here.
        /// </summary>
        private void doAiExchange()
        {
            int aiItemIndex = -1;
            int exItemIndex = -1;

            AI.GetAiMoveData(out aiItemIndex, out exItemIndex);

            // -1 means no swap was found; the board is reshuffled at random and the AI is asked
            // once more.
            if (aiItemIndex == -1 || exItemIndex == -1)
            {
                doRandomExchangeAllItem();

                AI.GetAiMoveData(out aiItemIndex, out exItemIndex);
            }

            logger.Debug("交换位置 : " + aiItemIndex + "," + exItemIndex);
            handle.OnSendDoExchangeMess(aiItemIndex, exItemIndex);
        }

        /// <summary>
        /// Move hint for the player: finds a swap through the AI and reports it to the client
        /// handle; on the server it only queries the AI.
        /// </summary>
        public void GetAiMoveIndex()
        {
            int aiItemIndex = -1;
            int exItemIndex = -1;

            AI.GetAiMoveData(out aiItemIndex, out exItemIndex);

            if (aiItemIndex != -1 && exItemIndex != -1)//-1为没找到可消除对
            {
                TG_Item aItem = Items.At(aiItemIndex);
                TG_Item eItem = Items.At(exItemIndex);

                // When the exchange cell has a non-empty MarkedCache the pair is flipped, so
                // aiItemIndex names the cell whose MarkedCache is read below.
                if (eItem.MarkedCache.Count > 0)
                {
                    int tempItem = aiItemIndex;
                    aiItemIndex = exItemIndex;
                    exItemIndex = tempItem;
                }

                if (IsClient)
                    handle.OnMoveReminder(aiItemIndex, exItemIndex);

                // Each cell listed in MarkedCache, other than the two swapped cells, is reported
                // for highlighting.
                List<int> chekExpItems = Items.At(aiItemIndex).MarkedCache;
                for (int i = 0; i < chekExpItems.Count; i++)
                {
                    if (chekExpItems[i] != aiItemIndex && chekExpItems[i] != exItemIndex)
                    {
                        if (IsClient)
                            handle.OnEliminateReminder(chekExpItems[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Classifies a cell by which of its four neighbors count as open, returning a code from 0
        /// to 15 for the 16 combinations. A side counts when the neighbor index is in range and
        /// either the slot is null or it holds a non-null item with BlockId 1; the left and right
        /// BlockId tests also need index % 9, or (index + 1) % 9, to be nonzero, while top and
        /// bottom step by ColNum.
        /// </summary>
        public int CheckPositionItemIsNone(int index)
        {
            bool isLeft = false;
            bool isRight = false;
            bool isTop = false;
            bool isBottom = false;

            if (index - 1 >= 0 && Items[index - 1] == null || (index - 1 >= 0 && index % 9 != 0 && !Items[index - 1].IsItemNull() && Items[index - 1].BlockId == 1))
            {
                isLeft = true;
            }

            if (index + 1 < Items.Count && Items[index + 1] == null || (index + 1 < Items.Count && (index + 1) % 9 != 0 && !Items[index + 1].IsItemNull() && Items[index + 1].BlockId == 1))
            {
                isRight = true;
            }

            if (index - ColNum >= 0 && Items[index - ColNum] == null || (index - ColNum >= 0 && !Items[index - ColNum].IsItemNull() && Items[index - ColNum].BlockId == 1))
            {
                isTop = true;
            }

            if (index + ColNum < Items.Count && Items[index + ColNum] == null || (index + ColNum < Items.Count && !Items[index + ColNum].IsItemNull() && Items[index + ColNum].BlockId == 1))
            {
                isBottom = true;
            }

            // Example: open left, top and bottom but not right gives code 2; all four open gives 0
            // and none open gives 13.
            if (isLeft && isRight && isTop && isBottom)
                return 0;
            if (!isLeft && isRight && isTop && isBottom)
                return 1;
            if (isLeft && !isRight && isTop && isBottom)
                return 2;
            if (isLeft && isRight && !isTop && isBottom)
                return 3;
            if (isLeft && isRight && isTop && !isBottom)
                return 4;
            if (!isLeft && isRight && !isTop && isBottom)
                return 5;
            if (!isLeft && isRight && isTop && !isBottom)
                return 6;
            if (!isLeft && !isRight && isTop && !isBottom)
                return 7;
            if (!isLeft && !isRight && !isTop && isBottom)
                return 8;
            if (isLeft && !isRight && !isTop && isBottom)
                return 9;
            if (isLeft && !isRight && isTop && !isBottom)
                return 10;
            if (!isLeft && !isRight && isTop && isBottom)
                return 11;
            if (isLeft && isRight && !isTop && !isBottom)
                return 12;
            if (!isLeft && !isRight && !isTop && !isBottom)
                return 13;
            if (!isLeft && isRight && !isTop && !isBottom)
                return 14;
            if (isLeft && !isRight && !isTop && !isBottom)
                return 15;
            // Every combination is matched above, so this return is never reached.
            return 0;
        }

        /// <summary>
        /// Runs a tool effect centered on the chosen cell, using its site position, color and
        /// infection value; a null cell returns at once with no drop.
        /// </summary>
        private void doUsingTools(ToolType type, int itemIndex)
        {

            TG_Item centerItem = Items.At(itemIndex);
            if (centerItem == null)
                return;

            if (type == ToolType.TT_HOR)
            {
                SpecialExplodeHorizonal(centerItem.GetSitPos(), centerItem.GetColorType(), GetInfectByPos(centerItem.GetSitPos()));
            }

            if (type == ToolType.TT_VER)
            {
                SpecialExplodeVertical(centerItem.GetSitPos(), centerItem.GetColorType(), GetInfectByPos(centerItem.GetSitPos()));
            }

            if (type == ToolType.TT_GOLD)
            {
                SpecialExplodeCross(centerItem.GetSitPos(), GetInfectByPos(centerItem.GetSitPos()), false);
            }

            if (type == ToolType.TT_PONG)
            {
                int infect = GetInfectByPos(centerItem.GetSitPos());
                doItemDetonate(centerItem.GetSitPos(), centerItem.GetColorType(), infect, 0);
            }

            // The drop follows the effect, after MaxdropDelay on the client or immediately on the
            // server.
            if (IsClient)
                handle.OnAddTimer(this, MaxdropDelay, doDrop);
            else
                doDrop();
        }

        /// <summary>
        /// Plain swap: type 0 makes OnExchangeFinish only check moves. Both items are flagged as
        /// moved before SwapItem exchanges them.
        /// </summary>
        private void doSwapNeighbor(TG_Item aItem, TG_Item bItem)
        {
            _aItem = aItem;
            _bItem = bItem;
            _explosiveType = 0;
            aItem.SetMoveItem(true);
            bItem.SetMoveItem(true);

            SwapItem(aItem.Index, bItem.Index);
            OnExchangeFinish();
        }

        /// <summary>
        /// Two effect pieces: type 2 by default, type 3 when GetEffectValue returns 11, 12, 15 or
        /// 30.
        /// </summary>
        private void doSwapSpecialNeighbor(TG_Item aItem, TG_Item bItem)
        {
            _aItem = aItem;
            _bItem = bItem;
            _explosiveType = 2;

            int addEffectValue = GetEffectValue(aItem, bItem);
            // Infection spread runs on both items before they trade places.
            if (addEffectValue == 11 || addEffectValue == 12 || addEffectValue == 15 || addEffectValue == 30)
            {
                _explosiveType = 3;
            }

            List<TG_Item> checkItems = new List<TG_Item> { aItem, bItem };
            doChuanRanLogic(checkItems);
            checkItems.Clear();

            SwapItem(aItem.Index, bItem.Index);
            OnExchangeFinish();
        }

        /// <summary>
        /// A black piece with any other piece: type 1, with infection spread run on both before the
        /// swap, as in the effect path.
        /// </summary>
        private void doSwapBlackAndNormal(TG_Item aItem, TG_Item bItem)
        {
            _aItem = aItem;
            _bItem = bItem;
            _explosiveType = 1;

            List<TG_Item> checkItems = new List<TG_Item> { aItem, bItem };
            doChuanRanLogic(checkItems);
            checkItems.Clear();

            SwapItem(aItem.Index, bItem.Index);
            OnExchangeFinish();
        }

        /// <summary>
        /// Dispatches on the _explosiveType that the swap helper set just before, using _aItem and
        /// _bItem. Types 1 to 3 clear m_FisrtMarkRemove, which DoExchange set to true. Types 0 to 2
        /// end in doCheckMoved, delayed by a client timer or called directly on the server; type 3
        /// plays the client animation and explodes without scheduling doCheckMoved here.
        /// </summary>
        private void OnExchangeFinish()
        {
            if (_explosiveType == 0)
            {
                if (IsClient)
                    handle.OnAddTimer(this, MaxdropDelay, doCheckMoved);
                else
                    doCheckMoved();
            }
            else if (_explosiveType == 1)
            {
                m_FisrtMarkRemove = false;

                // The black piece's position is the explosion center and the other piece's color
                // is the one cleared; when both are black, _aItem is taken as the black one.
                int blockType = _aItem.IsEffectBlack() ? _bItem.GetColorType() : _aItem.GetColorType();
                Vec2 sitPos = _aItem.IsEffectBlack() ? _aItem.GetSitPos() : _bItem.GetSitPos();
                SpecialExplodeBlack(sitPos, blockType);

                if (IsClient)
                    handle.OnAddTimer(this, TG_TimeDefine.BlackBomoDelay, doCheckMoved);
                else
                    doCheckMoved();
            }
            else if (_explosiveType == 2)
            {
                m_FisrtMarkRemove = false;

                doSuperEffectExplode(_aItem, _bItem);

                if (IsClient)
                    handle.OnAddTimer(this, MaxdropDelay, doCheckMoved);
                else
                    doCheckMoved();
            }
            else if (_explosiveType == 3)
            {
                m_FisrtMarkRemove = false;

                //地图表现上消除的时候，用大小exitem的index播动画
                if (IsClient)
                    handle.OnBlackHoleExchangeOtherEffect(_aItem.Index, _bItem.Index);

                doSuperEffectExplode(_aItem, _bItem);
            }
            else
            {
                logger.Error("_explosiveType = {0} is not has logic", _explosiveType);
            }
        }

        /// <summary>
        /// Single mode always starts with A; two-player mode picks A or B through GetRandom(0, 2).
        /// The start, countdown and round clocks all begin at the same now.
        /// </summary>
        public void doBeginGame()
        {
            if (StageDate.SingelModel)
            {
                m_Status = GameStatus.GS_ARound;
            }
            else
                m_Status = GetRandom(0, 2) == 0 ? GameStatus.GS_ARound : GameStatus.GS_BRound;
            // isAFirst keeps which side opened, since m_Status changes as rounds alternate.
            isAFirst = m_Status == GameStatus.GS_ARound;

            logger.Debug("游戏开始， 当前为 ：{0} 的回合", m_Status);

            var now = DateTime.Now.Ticks;
            StartGameTick = now;

            // The countdown starts 3 units above the stage time limit.
            SurplusTime = StageDate.TimeLimitLength + 3;
            calSurplusTick = now;
            ChangeRoundTick = now;

            doBeginGame_Roll();
        }

        /// <summary>
        /// Hands beginRollKey, the key of the timer that runs doBeginGame_Drop, to
        /// OnImmediatelyTimerEvent; the key is set only when the client scheduled the roll.
        /// </summary>
        public void doJumpGame_Roll()
        {
            handle.OnImmediatelyTimerEvent(beginRollKey);
        }

        /// <summary>
        /// Prop selection is closed on both client and server before the roll begins.
        /// </summary>
        private void doBeginGame_Roll()
        {
            int lineEveryNum = StageDate.Blocks.Count / ColNum;
            bool isOut = lineEveryNum > RowNum;

            // Rows beyond the visible RowNum set the roll time: 12 stage rows over 9 visible give
            // 3 * SingleRowRollDelay + 0.6.
            int RollLineCount = lineEveryNum - RowNum;
            float rollDelay = RollLineCount * TG_TimeDefine.SingleRowRollDelay + 0.6f;

            //滚动期间屏蔽道具选择
            handle.OnClosePropSelect();

            // Only the client scrolls, and only when the stage is taller than the board;
            // otherwise, and always on the server, the drop starts at once.
            if (IsClient)
            {
                if (isOut)
                {
                    handle.OnBrowseStart();
                    beginRollKey = handle.OnAddTimer(this, rollDelay, doBeginGame_Drop);
                }
                else
                {
                    doBeginGame_Drop();
                }
            }
            else
                doBeginGame_Drop();
        }
    }
}
