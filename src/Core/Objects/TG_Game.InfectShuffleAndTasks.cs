/*
 * Runs several board rules for a two-sided game: infection spread, full-board reshuffle,
 * task-target counting, cell-layer swaps and caterpillar flight. Infection flows from
 * doChuanRanLogic into doChuanRan, which checks canChuanRan, sets the button's infect value and
 * moves target counts through doCalChuanRanTaskTarget and doCalRollTaskTarget. A reshuffle starts
 * in RandomAllItem: GetNormalBlockIndex and GetCanFillPos choose three cells for same-colored
 * items, and RandomExchangeAllItem then shuffles the rest; when no line can be built, the round
 * ends instead. Throughout, m_Status decides whose targets rise or fall, and results reach the
 * client through handle only when IsClient (or IsPlayBack for caterpillars). A caterpillar flees
 * by a random walk over ice cells, and a stop search then trims that path and picks its new body
 * cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Msg;

namespace Core.Objects
{
    public partial class TG_Game
    {
        /// <summary>
        /// Picks one infection value for the whole group of matched items and spreads it to each of
        /// them. Values 3 and 4 mark the two sides: in A's round the current side's value is 3 and
        /// the other side's is 4, and in any other status they are swapped. If any item sits over a
        /// button that already holds the current side's value, the whole group takes that value.
        /// Otherwise, if any holds the other side's value, the group takes that one. With neither,
        /// nothing spreads. Example in A's round: buttons with infect 4, 0 and 3 give 3.
        /// </summary>
        public void doChuanRanLogic(List<TG_Item> itemList)
        {
            int myInfect = 0;
            int enemyInfect = 0;

            if (m_Status == GameStatus.GS_ARound)
            {
                myInfect = 3;
                enemyInfect = 4;
            }
            else
            {
                myInfect = 4;
                enemyInfect = 3;
            }

            // 2 acts as the no-spread value; doChuanRan also rejects any value of 2 or less.
            int finalInfect = 2;

            if (m_Status == GameStatus.GS_ARound)
            {
                bool hasMy = false;
                bool hasEnemy = false;

                // The scan stops at the first current-side match because that value wins anyway.
                // Items whose index has no button, or whose button is empty, are skipped.
                foreach (var item in itemList)
                {
                    var btn = Buttons.At(item.GetItemIndex(ColNum));
                    if (btn == null)
                        continue;
                    if (btn.IsItemNull())
                        continue;
                    if (btn.GetInfect() == myInfect)
                    {
                        hasMy = true;
                        break;
                    }
                    if (btn.GetInfect() == enemyInfect)
                        hasEnemy = true;
                }

                if (hasEnemy)
                {
                    finalInfect = enemyInfect;
                }
                // This is checked after hasEnemy so that the current side's value overrides the
                // other side's when both are present.
                if (hasMy)
                {
                    finalInfect = myInfect;
                }
            }
            else
            {
                bool hasMy = false;
                bool hasEnemy = false;

                // Same scan and precedence as in the A-round branch; only myInfect and enemyInfect
                // differ.
                foreach (var item in itemList)
                {
                    var btn = Buttons.At(item.GetItemIndex(ColNum));
                    if (btn == null)
                        continue;
                    if (btn.IsItemNull())
                        continue;
                    if (btn.GetInfect() == myInfect)
                    {
                        hasMy = true;
                        break;
                    }
                    if (btn.GetInfect() == enemyInfect)
                        hasEnemy = true;
                }

                if (hasEnemy)
                {
                    finalInfect = enemyInfect;
                }
                if (hasMy)
                {
                    finalInfect = myInfect;
                }
            }

            if (finalInfect <= 2)
                return;

            // Every item in the list is passed, including those the scan skipped; doChuanRan
            // filters each cell again.
            foreach (var item in itemList)
            {
                doChuanRan(item.GetItemIndex(ColNum), item.SitePos, finalInfect);
            }
        }

        /// <summary>
        /// Infects one cell with the given value and keeps the task counts in step with the change.
        /// </summary>
        private void doChuanRan(int index, Vec2 sitePos, int infect)
        {
            if (infect <= 2)
                return;
            
            // A negative index means the caller has no index, so the cell is resolved from
            // sitePos. A result still outside 0..MaxIndex drops the cell.
            index = index >= 0 ? index : GetIndexByPos(sitePos);
            if (index < 0 || index > MaxIndex)
                return;

            var btn = Buttons.At(index);

            // Re-infecting a cell with the value it already has is a no-op, so the task counts are
            // not bumped twice for the same cell.
            if (btn == null || btn.IsItemNull() || btn.GetInfect() == infect)
                return;

            //前方卡住
            if (!canChuanRan(index))
                return;

            // preInfect must be read before SetInfect so that doCalChuanRanTaskTarget can take one
            // off the old value's targets and add one to the new value's. Example: a cell turning
            // from 3 to 4 lowers target 1003 and raises target 1004.
            int preInfect = btn.GetInfect();
            btn.SetInfect(infect);

            doCalChuanRanTaskTarget(preInfect, infect);
            // The button's BlockId is also counted against the current roll-stage targets.
            doCalRollTaskTarget(btn.BlockId);

            //推送客户端
            if (IsClient)
            {
                // Only the client is notified, together with the DelayExplode of the item in that
                // cell.
                var item = Items.At(index);
                handle.OnChuanRanColorChange(this, index, infect, item.DelayExplode);
            }
        }

        /// <summary>
        /// A cell can be infected only when no ice, mesh or cloud covers it and its item is none of
        /// the listed special kinds. The first blocking layer found returns false.
        /// </summary>
        private bool canChuanRan(int index)
        {
            var ice = Ices.At(index);
            if (!ice.IsItemNone())
                return false;

            var mesh = Meshs.At(index);
            if (!mesh.IsItemNone())
                return false;

            var cloud = Clouds.At(index);
            if (!cloud.IsItemNone())
                return false;

            var item = Items.At(index);
            if (item.IsItemGift() || item.IsItemNust() || item.IsItemGem() || item.ExistVenonat() || item.IsItemPea() || item.IsItemToolBox())
                return false;

            return true;
        }

        /// <summary>
        /// Shuffles only when isCanExchangeAll() returns false, and reports whether a shuffle was
        /// started. What RandomAllItem then does, including ending the round, is not reflected in
        /// the return value.
        /// </summary>
        private bool doRandomExchangeAllItem()
        {
            if (isCanExchangeAll())
                return false;
            RandomAllItem();
            return true;
        }

        /// <summary>
        /// Tool path: shuffles without the isCanExchangeAll() check.
        /// </summary>
        private void doRandomExchangeAllItemByTools()
        {
            RandomAllItem();
        }

        /// <summary>
        /// 已经存在可交换的块，随机交换位置
        /// </summary>
        /// <param name="needFill">打乱时需要填充的位置索引</param>
        public void RandomExchangeAllItem(List<int> needFill)
        {
            // Walks every cell once and may swap it with another normal item found from a random
            // offset. Cells listed in needFill are never moved, so the line of three that
            // RandomAllItem arranged survives the shuffle.
            logger.Debug("开始：打乱棋牌");
            for (int i = 0; i < ColNum * RowNum; i++)
            {
                // GetRandom is called before the skip checks, so one draw is made per cell no
                // matter which cells are skipped. getNextNormalItem turns i plus the offset into
                // the partner index.
                int exchangeIndex = GetRandom(1, 81);
                int curIndex = getNextNormalItem(i + exchangeIndex);

                if (needFill.Contains(i))
                    continue;
                if (needFill.Contains(curIndex))
                    continue;
                if (!IsCanRandomExchange(i, curIndex))
                    continue;
                // 满足条件时 交换格子
                if (!IsCanExchange(i, curIndex))
                {
                    // A swap is made only when IsCanRandomExchange allows the pair and
                    // IsCanExchange returns false for it.
                    SwapItem(curIndex, i);
                }
            }

            // The shuffle tip is shown unless the latest recorded logic is a tool use. An empty
            // GameLogics list counts as no tool use, so the tip is shown.
            if (GameLogics.Count == 0 || GameLogics.LastOrDefault().LogicType != LogicType.LT_UseTools)
            {
                if (IsClient)
                {
                    handle.OnRandomStageTips();
                }
            }
           
            // The client always gets a stage refresh after the pass, whether or not the tip was
            // shown.
            if (IsClient)
            {
                handle.OnRefreshStage(this, TG_TimeDefine.RefreshStage, null);
            }
        }

        /// <summary>
        /// 返回普通方块按颜色分组的索引列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, List<int>> GetNormalBlockIndex()
        {
            // Builds a map from color to Items positions for normal items that pass CheckAddMark
            // and CheckCellCouldMove; null slots and other kinds are left out. Positions are added
            // in ascending order, for example {2: [0, 5, 9], 4: [3]}. A color with no eligible
            // item gets no key.
            Dictionary<int, List<int>> normalsData = new Dictionary<int, List<int>>();
            for (int i = 0; i < Items.Count; i++)
            {
                var tmp_item = Items.At(i);
                if (tmp_item != null)
                {
                    if (!CheckAddMark(tmp_item))
                        continue;

                    if (!CheckCellCouldMove(tmp_item))
                        continue;

                    if (tmp_item.IsItemNormal())
                    {
                        if (!normalsData.ContainsKey(tmp_item.Color))
                        {
                            normalsData.Add(tmp_item.Color, new List<int>());
                        }

                        normalsData[tmp_item.Color].Add(i);
                    }
                }
            }
            return normalsData;
        }

        public int GetMinIndex(List<int> indexs)
        {
            // Returns the position within indexs of its smallest value, not the value itself: [7,
            // 3, 5] gives 1. Ties keep the earliest position, and an empty list returns 0 without
            // reading any element.
            int tmp_minindex = 0;
            for (int j = 0; j < indexs.Count; j++)
            {
                if( indexs[tmp_minindex] > indexs[j] )
                {
                    tmp_minindex = j;
                }
            }
            return tmp_minindex;
        }

        /// <summary>
        ///  查找可透连方块中的连通区域
        /// </summary>
        /// <returns></returns>
        public List<int> GetCanFillPos()
        {
            // Finds three cells that line up once a candidate cell is moved onto a neighbour, and
            // returns them, or null if no shape fits. The list starts with the candidate, followed
            // by the two cells the checked neighbour would sit between or beside; the neighbour
            // itself is not returned. Every cell involved must be an eligible normal item, and the
            // railing between the candidate and that neighbour must allow the move.
            List<int> canFillIndexs = new List<int>();
            List<int> returnResults = new List<int>();
            TG_Item item;
            for(int i=0;i < Items.Count;i++)
            {
                item = Items[i];

                if (!CheckAddMark(item))
                    continue;

                if (!CheckCellCouldMove(item))
                    continue;

                if( item.IsItemNormal() )
                {
                    // Indices come from the item's own GetItemIndex(ColNum), not from the loop
                    // position.
                    canFillIndexs.Add(item.GetItemIndex(ColNum));
                }
            }
            // A random start offset rotates the scan, so the first matching candidate can differ
            // between calls. With no candidates, the loop body never runs (so there is no modulo
            // by zero) and null is returned.
            int random = GetRandom(0, canFillIndexs.Count);
            for (int i = 0; i < canFillIndexs.Count; i++)
            {
                var tmp_index = canFillIndexs[(i + random) % canFillIndexs.Count];
                // The list is reset for each candidate and returned as it is on the first shape
                // that fits.
                returnResults.Clear();
                returnResults.Add(tmp_index);

                /// 获取“上-左、右”
                int tmp_topindex = GetTopItem(tmp_index);
                int tmp_topleftindex = GetTopLeftItem(tmp_index);
                int tmp_toprightindex = GetTopRightItem(tmp_index);
                if (canFillIndexs.Contains(tmp_topindex) &&
                    canFillIndexs.Contains(tmp_toprightindex) &&
                    canFillIndexs.Contains(tmp_topleftindex) && CheckRailingCouldMove(tmp_index,tmp_topindex))
                {
                    returnResults.Add(tmp_topleftindex);
                    returnResults.Add(tmp_toprightindex);
                    return returnResults;
                }
                /// 获取“左-上左、下左”
                int tmp_leftindex = GetLeftItem(tmp_index);
                // tmp_bottomleftindex is reused by the next shape and tmp_bottomindex by the last
                // one, just as the top-left and top-right lookups are reused here. Moving these
                // blocks means moving those lookups with them.
                int tmp_bottomleftindex = GetBottomLeftItem(tmp_index, false);
                if (canFillIndexs.Contains(tmp_leftindex) &&
                    canFillIndexs.Contains(tmp_topleftindex) &&
                    canFillIndexs.Contains(tmp_bottomleftindex) && CheckRailingCouldMove(tmp_index, tmp_leftindex))
                {
                    returnResults.Add(tmp_topleftindex);
                    returnResults.Add(tmp_bottomleftindex);
                    return returnResults;
                }
                /// 获取“下-左下、右下”
                int tmp_bottomindex = GetBottomItem(tmp_index, false);
                int tmp_bottomrightindex = GetBottomRightItem(tmp_index, false);
                if (canFillIndexs.Contains(tmp_bottomindex) &&
                    canFillIndexs.Contains(tmp_bottomrightindex)&&
                    canFillIndexs.Contains(tmp_bottomleftindex) && CheckRailingCouldMove(tmp_index, tmp_bottomindex))
                {
                    returnResults.Add(tmp_bottomleftindex);
                    returnResults.Add(tmp_bottomrightindex);
                    return returnResults;
                }
                /// 获取“右-右下、右上”
                int tmp_rightindex = GetRightItem(tmp_index);

                if (canFillIndexs.Contains(tmp_rightindex) &&
                    canFillIndexs.Contains(tmp_bottomrightindex) &&
                    canFillIndexs.Contains(tmp_toprightindex) && CheckRailingCouldMove(tmp_index, tmp_rightindex))
                {
                    returnResults.Add(tmp_bottomrightindex);
                    returnResults.Add(tmp_toprightindex);
                    return returnResults;
                }
                /// 获取“右-右右-右右右”
                var curRight = GetRightItem(tmp_rightindex);
                var rightRight = GetRightItem(curRight);
                if (canFillIndexs.Contains(tmp_rightindex) &&
                    canFillIndexs.Contains(curRight) &&
                    canFillIndexs.Contains(rightRight) && CheckRailingCouldMove(tmp_index, tmp_rightindex))
                {
                    returnResults.Add(curRight);
                    returnResults.Add(rightRight);
                    return returnResults;
                }
                /// 获取“下-下下-下下下”
                var curBottom = GetBottomItem(tmp_bottomindex, false);
                var bottomBottom = GetBottomItem(curBottom, false);
                if (canFillIndexs.Contains(tmp_bottomindex) &&
                    canFillIndexs.Contains(curBottom) &&
                    canFillIndexs.Contains(bottomBottom) && CheckRailingCouldMove(tmp_index, tmp_bottomindex))
                {
                    returnResults.Add(curBottom);
                    returnResults.Add(bottomBottom);
                    return returnResults;
                }
            }
            return null;
        }

        /// <summary>
        /// 随机打乱所有方块：1、找可填充位置 2、交换同色方块填充
        /// </summary>
        public void RandomAllItem()
        {
            // Shuffles the board so that at least one line of three exists. It picks three fill
            // cells from GetCanFillPos, moves items of one color into them, and then shuffles
            // everything else around them through RandomExchangeAllItem.
            var normalsData = GetNormalBlockIndex();
            // A fill is possible only when some color has three or more eligible items, so
            // GetCanFillPos runs only in that case.
            bool isToFill = normalsData.Values.Any(list => list.Count >= 3);
            List<int> fillPos = null;
            if (isToFill)
            {
                fillPos = GetCanFillPos();
            }
            // When no line can be built, a usable prop (hasVaildProp) stops here without any
            // change. Otherwise cantRandomAllItem is set and the round ends: on the client after a
            // 0.5 second timer, elsewhere at once.
            if (!isToFill || fillPos == null)
            {
                if (hasVaildProp())
                {
                    return;
                }
                cantRandomAllItem = true;
                if (IsClient)
                {
                    handle.OnAddTimer(this, 0.5f, DoFinishRound);
                }
                else
                {
                    DoFinishRound();
                }
                return;
            }

            foreach (var list in normalsData)
            {
                // count starts with the number of fill cells that already hold this color, so a
                // color already in one fill cell needs only two swaps.
                var count = 0;
                for (int i = 0; i < list.Value.Count; i++)
                {
                    if (fillPos.Contains(list.Value[i]))
                    {
                        count++;
                    }
                }

                if (list.Value.Count >= 3)
                {
                    List<int> exChangeIndex = new List<int>();
                    exChangeIndex.AddRange(new int[]{-1,-1,-1});

                    for (int i = 0; i < list.Value.Count; i++)
                    {
                        for (int m = 0; m < 3; m++)
                        {
                            // A member outside the fill cells is swapped into slot m when that
                            // slot holds a different color, has not been filled in this pass, and
                            // IsCanExchange returns false for the pair.
                            if (!fillPos.Contains(list.Value[i]) && Items[fillPos[m]].Color != list.Key
                                && exChangeIndex[m] == -1 && !IsCanExchange(list.Value[i], fillPos[m]))
                            {
                                exChangeIndex[m] = list.Value[i];
                                SwapItem(exChangeIndex[m], fillPos[m]);

                                var preItem = Items.At(fillPos[m]);
                                var curItem = Items.At(exChangeIndex[m]);

                                // After SwapItem, preItem is this color's item now in the fill
                                // cell and curItem is the displaced item. Each color's list moves
                                // one entry so that normalsData matches the board.
                                normalsData[preItem.Color].Add(fillPos[m]);
                                normalsData[preItem.Color].Remove(exChangeIndex[m]);

                                normalsData[curItem.Color].Add(exChangeIndex[m]);
                                normalsData[curItem.Color].Remove(fillPos[m]);

                                count++;

                                // Removing the member shifted the next one into position i, so i
                                // is stepped back to examine it. The fill cell appended at the end
                                // is skipped by the fillPos check.
                                i--;
                                break;
                            }
                        }
                    }

                    // Stops at the first color that reaches three fill cells. Example: fillPos
                    // [10, 11, 12] and color 2 at [10, 20, 30]. count starts at 1, then 20 moves
                    // to 11 and 30 moves to 12, bringing count to 3.
                    if (count == 3)
                        break;
                }
            }
            // The fill cells are passed so that the shuffle leaves them in place.
            RandomExchangeAllItem(fillPos);
        }

        //出局提示
        void OnHandlerGameFinish()
        {
            // Client-side tip only; nothing else happens in this method.
            handle.OnGameFinishTips();
        }

        /// <summary>
        /// 回合结束后，按棋盘上所有感染格子累加任务目标
        /// </summary>
        private void UpdateInfectTaskAfterRoll()
        {
            // Recounts infection across the whole board into both sides' targets. Each button with
            // infect 3 or 4 adds one to every A and B target whose Target ends in that digit
            // (Target % 10). Example: two cells at 3 raise a target of 1003 by 2. Targets are only
            // increased here; nothing is reset first.
            int infect = 0;

            var listA = GetATargets();
            var listB = GetBTargets();

            for (int i = 0; i < Buttons.Count; i++)
            {
                infect = Buttons[i].GetInfect();
                if (infect == 3 || infect == 4)
                {
                    //累加对应的目标
                    for(int j = 0; j < listA.Count; j++)
                    {
                        if (listA[j].Target % 10 == infect)
                        {
                            listA[j].DoIncreaseTarget();
                        }
                    }

                    for (int j = 0; j < listB.Count; j++)
                    {
                        if (listB[j].Target % 10 == infect)
                        {
                            listB[j].DoIncreaseTarget();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 遍历并检查任务目标对应的内容是否完成
        /// </summary>
        public void DoCheckTaskTarget(int externalId)
        {
            // Roll targets are counted first, so an element that advances the current roll stage
            // can already affect doCheckRollTargetFinish and count toward victory in the same
            // call. Defeat targets are counted in every case.
            doCalRollTaskTarget(externalId);
            
            if (StageDate.IsSyncCollectTarget || doCheckRollTargetFinish())
                doCalVictoryTaskTarget(externalId);
            
            doCalDefeatTaskTarget(externalId);
        }
        /// <summary>
        /// The side whose round it is gains one on each victory target equal to externalId. With
        /// StageDate.IsTargetAdd, the same targets on the other side lose one. In any status other
        /// than the two rounds, nothing changes.
        /// </summary>
        private void doCalVictoryTaskTarget(int externalId)
        {
            if (m_Status == GameStatus.GS_ARound)
            {
                //更新胜利任务
                for (int i = 0; i < ATaskTargets.Count; i++)
                {
                    TG_TaskTarget taskTarget = ATaskTargets[i];
                    if (taskTarget.Target == externalId)
                    {
                        taskTarget.DoIncreaseTarget();
                    }
                }
                //减少对方的胜利任务
                if (StageDate.IsTargetAdd)
                {
                    for (int i = 0; i < BTaskTargets.Count; i++)
                    {
                        TG_TaskTarget taskTarget = BTaskTargets[i];
                        if (taskTarget.Target == externalId)
                        {
                            taskTarget.DoReduceTarget();
                        }
                    }
                }
                
            }
            else if (m_Status == GameStatus.GS_BRound)
            {
                for (int i = 0; i < BTaskTargets.Count; i++)
                {
                    TG_TaskTarget taskTarget = BTaskTargets[i];
                    if (taskTarget.Target == externalId)
                    {
                        taskTarget.DoIncreaseTarget();
                    }
                }

                if (StageDate.IsTargetAdd)
                {
                    for (int i = 0; i < ATaskTargets.Count; i++)
                    {
                        TG_TaskTarget taskTarget = ATaskTargets[i];
                        if (taskTarget.Target == externalId)
                        {
                            taskTarget.DoReduceTarget();
                        }
                    }
                }
            }
        }

        private void doCalDefeatTaskTarget(int externalId)
        {
            // Only the current side's defeat lists change: list 1 when IsElementLimit1 is set, and
            // list 2 when IsElementLimit2 is set. Each matching target loses one and plays the
            // animation, so two matches play it twice.
            if (m_Status == GameStatus.GS_ARound)
            {
                if (StageDate.IsElementLimit1)
                {
                    for (int i = 0; i < ADefeatTaskTargets1.Count; i++)
                    {
                        TG_TaskTarget taskTarget = ADefeatTaskTargets1[i];
                        if (taskTarget.Target == externalId)
                        {
                            taskTarget.DoReduceTarget();
                            PlayDefeadTargetAnim();
                        }
                    }
                }
                if (StageDate.IsElementLimit2)
                {
                    for (int i = 0; i < ADefeatTaskTargets2.Count; i++)
                    {
                        TG_TaskTarget taskTarget = ADefeatTaskTargets2[i];
                        if (taskTarget.Target == externalId)
                        {
                            taskTarget.DoReduceTarget();
                            PlayDefeadTargetAnim();
                        }
                    }
                }
            }
            else if (m_Status == GameStatus.GS_BRound)
            {
                if (StageDate.IsElementLimit1)
                {
                    for (int i = 0; i < BDefeatTaskTargets1.Count; i++)
                    {
                        TG_TaskTarget taskTarget = BDefeatTaskTargets1[i];
                        if (taskTarget.Target == externalId)
                        {
                            taskTarget.DoReduceTarget();
                            PlayDefeadTargetAnim();
                        }
                    }
                }
                
                if (StageDate.IsElementLimit2)
                {
                    for (int i = 0; i < BDefeatTaskTargets2.Count; i++)
                    {
                        TG_TaskTarget taskTarget = BDefeatTaskTargets2[i];
                        if (taskTarget.Target == externalId)
                        {
                            taskTarget.DoReduceTarget();
                            PlayDefeadTargetAnim();
                        }
                    }
                }
            }
        }

        private void doCalRollTaskTarget(int externalId)
        {
            // aRollIndex and bRollIndex point at each side's current roll stage. A side past its
            // last stage has no target, and when both sides are past the end the call does
            // nothing.
            if (aRollIndex >= ARollTargets.Count && bRollIndex >= BRollTargets.Count)
                return;
           
            TG_RollTarget rollTargetA = aRollIndex >= ARollTargets.Count ? null : ARollTargets[aRollIndex];
            TG_RollTarget rollTargetB = bRollIndex >= BRollTargets.Count ? null : BRollTargets[bRollIndex];

            // Any status other than GS_ARound counts as B's round here, unlike the victory and
            // defeat methods, which check GS_BRound explicitly.
            TG_RollTarget myRollTarget = m_Status == GameStatus.GS_ARound ? rollTargetA : rollTargetB;
            TG_RollTarget enemyRollTarget = m_Status == GameStatus.GS_ARound ? rollTargetB : rollTargetA;
            
            if (myRollTarget != null)
            {
                foreach (var taskTarget in myRollTarget.Targets)
                {
                    if (taskTarget.Target == externalId)
                        taskTarget.DoIncreaseTarget();
                }
            }
            
            // The other side is reduced only when its own stage has IsTargetAdd, a per-stage flag
            // rather than the StageDate one.
            if (enemyRollTarget != null && enemyRollTarget.IsTargetAdd)
            {
                foreach (var taskTarget in enemyRollTarget.Targets)
                {
                    if (taskTarget.Target == externalId)
                        taskTarget.DoReduceTarget();
                }
            }
        }

        private void doCalChuanRanTaskTarget(int preInfect, int curInfect)
        {
            // Infection targets are keyed as 1000 plus the infect value. A previous value above 0
            // takes one off the matching targets, and a new value above 0 adds one; both sides'
            // lists change, not only the current side's.
            if (preInfect > 0)
            {
                var aList = GetATargets();

                foreach (var target in aList)
                {
                    if (target.Target == 1000 + preInfect)
                    {
                        target.DoReduceTarget();
                    }
                }

                List<TG_TaskTarget> bList = GetBTargets();

                foreach (var target in bList)
                {
                    if (target.Target == 1000 + preInfect)
                    {
                        target.DoReduceTarget();
                    }
                }
            }

            if (curInfect > 0)
            {
                var aList = GetATargets();

                foreach (var target in aList)
                {
                    if (target.Target == 1000 + curInfect)
                    {
                        target.DoIncreaseTarget();
                    }
                }

                var bList = GetBTargets();

                foreach (var target in bList)
                {
                    if (target.Target == 1000 + curInfect)
                    {
                        target.DoIncreaseTarget();
                    }
                }
            }


            // On the client, outside of Initing, a change involving 3 or 4 refreshes the targets
            // at once; any other change refreshes them after the ReceiveTargetItems delay.
            if (IsClient && !Initing)
            {
                if (preInfect == 3 || preInfect == 4 || curInfect == 3 ||
                    curInfect == 4)
                    RefreshTaskTarget();//污染了自己的
                else
                    handle.OnAddTimer(this, TG_TimeDefine.ReceiveTargetItems, RefreshTaskTarget); //没有污染自己的要延迟刷新
            }
        }

        /// <summary>
        /// Exchanges two storage locations through ref, which lets the Swap methods below exchange
        /// SitePos fields in place.
        /// </summary>
        private static void Swap<T>(ref T a, ref T b)
        {
            var temp = a;
            a = b;
            b = temp;
        }
        
        /// <summary>
        /// Moves two buttons between slots and exchanges their SitePos so each one keeps the
        /// position of the slot it lands in. If either slot is null, nothing happens.
        /// </summary>
        public void SwapButton(int first, int second)
        {
            var firstButton = Buttons.At(first);
            var secondButton = Buttons.At(second);
            if (firstButton == null || secondButton == null)
                return;

            Swap(ref firstButton.SitePos, ref secondButton.SitePos);

            Buttons[first] = secondButton;
            Buttons[second] = firstButton;
        }

        /// <summary>
        /// Same pattern as SwapButton, applied to the item layer; SwapIce, SwapCloud, SwapMesh and
        /// SwapRailing repeat it for their layers.
        /// </summary>
        public void SwapItem(int first, int second)
        {
            var firstItem = Items.At(first);
            var secondItem = Items.At(second);
            if (firstItem == null || secondItem == null)
                return;
            
            Swap(ref firstItem.SitePos, ref secondItem.SitePos);

            Items[first] = secondItem;
            Items[second] = firstItem;
        }

        public void SwapIce(int first, int second)
        {
            var firstIce = Ices.At(first);
            var secondIce = Ices.At(second);
            if (firstIce == null || secondIce == null)
                return;
            
            Swap(ref firstIce.SitePos, ref secondIce.SitePos);

            Ices[first] = secondIce;
            Ices[second] = firstIce;
        }

        public void SwapCloud(int first, int second)
        {
            var firstCloud = Clouds.At(first);
            var secondCloud = Clouds.At(second);
            if (firstCloud == null || secondCloud == null)
                return;
            
            Swap(ref firstCloud.SitePos, ref secondCloud.SitePos);

            Clouds[first] = secondCloud;
            Clouds[second] = firstCloud;
        }

        public void SwapMesh(int first, int second)
        {
            var firstMesh = Meshs.At(first);
            var secondMesh = Meshs.At(second);
            if (firstMesh == null || secondMesh == null)
                return;
            
            Swap(ref firstMesh.SitePos, ref secondMesh.SitePos);

            Meshs[first] = secondMesh;
            Meshs[second] = firstMesh;
        }

        public void SwapRailing(int first, int second)
        {
            var firstRailing = Railings.At(first);
            var secondRailing = Railings.At(second);
            if (firstRailing == null || secondRailing == null)
                return;
            
            Swap(ref firstRailing.SitePos, ref secondRailing.SitePos);

            Railings[first] = secondRailing;
            Railings[second] = firstRailing;
        }

        /// <summary>
        /// Swaps every layer of two cells. Each layer checks its own slots, so a layer with a null
        /// at either index stays as it was while the other layers still swap.
        /// </summary>
        public void SwapBlock(int first, int second)
        {
            SwapButton(first, second);
            SwapItem(first, second);
            SwapIce(first, second);
            SwapCloud(first, second);
            SwapMesh(first, second);
            SwapRailing(first, second);
        }

        /// <summary>
        /// Only reports the catch, by the caterpillar's Center, to the client or playback. A null
        /// caterpillar is ignored, and no board state changes here.
        /// </summary>
        public void DoCaterpillarBeCatched(TG_Caterpillar caterpillar)
        {
            if (caterpillar == null)
            {
                return;
            }

            int centerBody = caterpillar.Center;
            
            if (IsClient || IsPlayBack)
            {
                handle.OnCatchCaterpillar(centerBody);
            }
        }
        
        /// <summary>
        /// Moves a caterpillar along a random path of up to stpCount steps and lays its body at the
        /// last usable stop. centerBody is read before SetBody so the handler gets the old center,
        /// and fleePathUnstop is trimmed in place to end at the stop cell. The body is replaced
        /// only when the stop search returns as many cells as the body has; otherwise the
        /// caterpillar stays where it is and nothing is sent.
        /// </summary>
        public void DoCaterpillarFlee(TG_Caterpillar caterpillar)
        {
            int centerBody = caterpillar.Center;
            int stpCount = GetRandom(1, 10);

            List<int> fleePathUnstop = CalculateCaterpillarFleePath(caterpillar, stpCount);
            List<int> stops = CalculateCaterpillarStopPos(ref fleePathUnstop, caterpillar);
           
            if (stops.Count == caterpillar.Body.Count)
            {
                caterpillar.SetBody(stops.ToArray());
                if (IsClient || IsPlayBack)
                {
                    handle.OnCaterpillarFlee(centerBody, fleePathUnstop, caterpillar);
                }
            }
        }
        /// <summary>
        /// 计算毛毛虫路径
        /// </summary>
        private List<int> CalculateCaterpillarFleePath(TG_Caterpillar caterpillar, int stepCount)
        {
            // Builds a self-avoiding walk over cells whose Ice has BlockId > 0. It starts at the
            // first body segment on such a cell, so at least one segment must be on one. Each step
            // picks at random among neighbours (down, left, right, up) that qualify and are not
            // yet in the path, and stops early when none is left. The path holds at most stepCount
            // + 1 cells.
            int totalSteps = stepCount;
            List<int> path = new List<int>();

            for (int i = 0; i < caterpillar.Body.Count; i++)
            {
                if (Ices[caterpillar.Body[i]].BlockId > 0)
                {
                    path.Add(caterpillar.Body[i]);
                    break;
                }
            }

            int cur = path[path.Count - 1];
            List<int> canWalkList = new List<int>();
            for (int i = 0; i < totalSteps; i++)
            {
                canWalkList.Clear();
                //下
                int downIndex = cur - ColNum;
                if (downIndex >= 0)
                {
                    if (Ices[downIndex].BlockId > 0 && !path.Contains(downIndex))
                    {
                        canWalkList.Add(downIndex);
                    }
                }
                //左
                int leftIndex = cur - 1;
                // Left and right stay within cur's row. For example, with ColNum 9 and cur 18 the
                // row spans 18..26, so 17 is rejected as the left neighbour.
                int addLimit = (cur / ColNum) * ColNum;
                if (leftIndex >= addLimit)
                {
                    if (Ices[leftIndex].BlockId > 0 && !path.Contains(leftIndex))
                    {
                        canWalkList.Add(leftIndex);
                    }
                }
                //右
                int rightIndex = cur + 1;
                int minusLimit = (cur / ColNum) * ColNum + (ColNum - 1);
                if (rightIndex <= minusLimit)
                {
                    if (Ices[rightIndex].BlockId > 0 && !path.Contains(rightIndex))
                    {
                        canWalkList.Add(rightIndex);
                    }
                }

                //上
                int upIndex = cur + ColNum;
                // Up is bounded by the fixed index 80 rather than by a bound computed from ColNum
                // and RowNum.
                if (upIndex <= 80)
                {
                    if (Ices[upIndex].BlockId > 0 && !path.Contains(upIndex))
                    {
                        canWalkList.Add(upIndex);
                    }

                }


                if (canWalkList.Count > 0)
                {
                    // A single choice skips GetRandom, so no draw is spent on it.
                    int random = canWalkList.Count == 1 ? 0 : GetRandom(0, canWalkList.Count);
                    path.Add(canWalkList[random]);
                    cur = path[path.Count - 1];
                }
                else
                {
                    break;
                }
            }
            return path;
        }

        /// <summary>
        /// 计算毛毛虫停止点
        /// </summary>
        /// <param name="fleePath">移动路径</param>
        /// <param name="caterpillar"></param>
        /// <returns></returns>
        private List<int> CalculateCaterpillarStopPos(ref List<int> fleePath, TG_Caterpillar caterpillar)
        {
            // Dispatches by body length. Any length other than 3 or 5 gives an empty list, which
            // DoCaterpillarFlee then rejects.
            List<int> stops = new List<int>();
            if (caterpillar.Body.Count == 3)
            {
                stops = Calculate3CaterpillarStopPos(ref fleePath, caterpillar.Center);
            }
            else if (caterpillar.Body.Count == 5)
            {
                stops = Calculate5CaterpillarStopPos(ref fleePath, caterpillar.Center);
            }
            return stops;
        }
        
        /// <summary>
        /// Searches the path from its end back toward its start for a cell with at least two free
        /// neighbours and no other caterpillar on it. That cell becomes the center, with two random
        /// distinct neighbours as head and tail. Cells passed over are removed from fleePath so
        /// that it ends at the stop; if no cell fits, fleePath is emptied and an empty list is
        /// returned. unSelectable stays empty, so it excludes nothing.
        /// </summary>
        private List<int> Calculate3CaterpillarStopPos(ref List<int> fleePath, int centerBody)
        {
            List<int> ValidAroundList = new List<int>();
            List<int> topPos = new List<int>();
            int cur = 0;

            List<int> removeList = new List<int>();
            List<int> unSelectable = new List<int>();//两个都不可选
            for (int i = fleePath.Count - 1; i >= 0; i--)
            {
                cur = fleePath[i];

                ValidAroundList = CaterpillarValidAroundBody(cur, centerBody, unSelectable);
                int count = ValidAroundList.Count;
                if (count >= 2 && !ExistOtherCaterpillar(cur, centerBody))
                {
                    int random = GetRandom(0, count);

                    topPos.Clear();
                    topPos.Add(ValidAroundList[random]);//毛毛虫的Head
                    topPos.Add(cur);//毛毛虫的Center

                    // Removing the head before drawing the tail keeps the two distinct.
                    ValidAroundList.Remove(ValidAroundList[random]);
                    count = ValidAroundList.Count;
                    topPos.Add(ValidAroundList[GetRandom(0, count)]);//毛毛虫的Tail
                    break;
                }
                removeList.Add(cur);
            }
            for (int i = 0; i < removeList.Count; i++)
            {
                fleePath.Remove(removeList[i]);
            }
            return topPos;
        }
        
        /// <summary>
        /// Same backward search, but each side of the center needs a two-cell arm: a free neighbour
        /// plus a free cell next to it other than the center. Arms are stored as pairs [outer,
        /// inner], and a successful result is [outer1, inner1, center, inner2, outer2].
        /// </summary>
        private List<int> Calculate5CaterpillarStopPos(ref List<int> fleePath, int centerBody)
        {
            List<int> ValidAroundList = new List<int>();
            List<int> aroundList = new List<int>();
            List<int> topPos = new List<int>();

            List<List<int>> SelectableWalkPointList = new List<List<int>>();

            List<int> removeList = new List<int>();
            int cur = 0;
            for (int i = fleePath.Count - 1; i >= 0; i--)
            {
                cur = fleePath[i];
                SelectableWalkPointList.Clear();
                ValidAroundList.Clear();

                aroundList = CaterpillarValidAroundBody(cur, centerBody, ValidAroundList);
                // cur is added only after its own neighbours are found, so the outer cell of an
                // arm can be any free cell except the center.
                ValidAroundList.Add(cur);

                for (int j = 0; j < aroundList.Count; j++)
                {
                    // cur is overwritten here, which is why the center is read back below as
                    // fleePath[i].
                    cur = aroundList[j];
                    List<int> valid = CaterpillarValidAroundBody(cur, centerBody, ValidAroundList);
                    for (int m = 0; m < valid.Count; m++)
                    {
                        var tmpPos = new List<int>();
                        tmpPos.Add(valid[m]);
                        tmpPos.Add(cur);

                        SelectableWalkPointList.Add(tmpPos);
                    }
                }
                int validCount = SelectableWalkPointList.Count;
                if (validCount >= 2 && (!ExistOtherCaterpillar(fleePath[i], centerBody)))
                {
                    List<int> start = SelectableWalkPointList[GetRandom(0, validCount)];
                    topPos.Clear();
                    topPos.Add(start[0]);
                    topPos.Add(start[1]);
                    topPos.Add(fleePath[i]);

                    SelectableWalkPointList.Remove(start);
                    validCount = SelectableWalkPointList.Count;

                    // The second arm is redrawn while its outer cell is already used. An arm that
                    // shares the first arm's inner cell is not redrawn; in that case the cell is
                    // given up and the search moves on.
                    List<int> end = SelectableWalkPointList[GetRandom(0, validCount)];

                    while (end != null && topPos.Contains(end[0]) && validCount > 0)
                    {
                        SelectableWalkPointList.Remove(end);
                        validCount = SelectableWalkPointList.Count;
                        end = (validCount > 0) ? SelectableWalkPointList[GetRandom(0, validCount)] : null;
                    }

                    if (end != null && !topPos.Contains(end[0]) && !topPos.Contains(end[1]))
                    {
                        topPos.Add(end[1]);
                        topPos.Add(end[0]);
                        break;
                    }

                }
                // Reached on failure, including after a partial pick. topPos may then still hold
                // three cells, and DoCaterpillarFlee rejects any result whose length differs from
                // the body's.
                removeList.Add(fleePath[i]);
            }

            for (int i = 0; i < removeList.Count; i++)
            {
                fleePath.Remove(removeList[i]);
            }

            return topPos;
        }


        /// <summary>
        /// Lists the neighbours of curPoint, in the order down, up, left, right, that are on the
        /// board (left and right within the row, up at most 80), have Ice BlockId &gt; 0, are not
        /// part of another caterpillar and are not in unselectable.
        /// </summary>
        public List<int> CaterpillarValidAroundBody(int curPoint, int centerBody, List<int> unselectable)
        {
            List<int> result = new List<int>();
            //下
            int downIndex = curPoint - ColNum;
            if (downIndex >= 0)
            {
                if (Ices[downIndex].BlockId > 0 && !ExistOtherCaterpillar(downIndex, centerBody) && !unselectable.Contains(downIndex))
                {
                    result.Add(downIndex);
                }
            }

            //上
            int upIndex = curPoint + ColNum;
            if (upIndex <= 80)
            {
                if (Ices[upIndex].BlockId > 0 && !ExistOtherCaterpillar(upIndex, centerBody) && !unselectable.Contains(upIndex))
                {
                    result.Add(upIndex);
                }
            }

            //左
            int leftIndex = curPoint - 1;
            int addLimit = (curPoint / ColNum) * ColNum;
            if (leftIndex >= addLimit)
            {
                if (Ices[leftIndex].BlockId > 0 && !ExistOtherCaterpillar(leftIndex, centerBody) && !unselectable.Contains(leftIndex))
                {
                    result.Add(leftIndex);
                }
            }

            //右
            int rightIndex = curPoint + 1;
            int minusLimit = (curPoint / ColNum) * ColNum + (ColNum - 1);
            if (rightIndex <= minusLimit)
            {
                if (Ices[rightIndex].BlockId > 0 && !ExistOtherCaterpillar(rightIndex, centerBody) && !unselectable.Contains(rightIndex))
                {
                    result.Add(rightIndex);
                }
            }
            return result;
        }

        /// <summary>
        /// Caterpillars are told apart by Center: every caterpillar whose Center equals
        /// curCaterpillarCenter is skipped. True is returned as soon as the body of any other
        /// caterpillar covers index.
        /// </summary>
        private bool ExistOtherCaterpillar(int index, int curCaterpillarCenter)
        {
            bool result = false;
            for (int i = 0; i < Caterpillars.Count; i++)
            {
                if (curCaterpillarCenter == Caterpillars[i].Center)
                {
                    continue;
                }

                for (int j = 0; j < Caterpillars[i].Body.Count; j++)
                {
                    if (Caterpillars[i].Body[j] == index)
                    {
                        result = true;
                        break;
                    }
                }
                if (result)
                {
                    return true;
                }
            }
            return result;
        }

        #region 随机库

        /// <summary>
        /// Appends item and then the items that extend it vertically. It walks up (Y + 1) and then
        /// down (Y - 1) in the same column X, adding each item that is non-null, passes
        /// CheckAddMark and has the same color type, and stops each direction at the first item
        /// that fails. item itself is added without checks, and outs is not cleared. Example:
        /// same-colored items at Y 2, 3 and 4, called on Y 3, give [Y3, Y4, Y2].
        /// </summary>
        void getRowChain(TG_Item item, List<TG_Item> outs)
        {
            outs.Add(item);

            //same row
            int topRow = item.SitePos.Y + 1;
            int topCol = item.SitePos.X;
            while(topRow < RowNum)
            {
                // Cells are addressed as row * ColNum + column, with the row taken from SitePos.Y.
                var left = Items[topRow * ColNum + topCol];
                if(left == null)
                {
                    break;
                }else if(left.CheckAddMark())
                {
                    if(item.GetColorType() == left.GetColorType())
                    {
                        outs.Add(left);
                        topRow++;
                    }
                    else
                    {
                        break;
                    }
                }else
                {
                    break;
                }
            }

            //down row
            int downRow = item.SitePos.Y - 1;
            while(downRow >= 0)
            {
                var right = Items[downRow * ColNum + topCol];
                if (right == null)
                {
                    break;
                } else if (right.CheckAddMark())
                {
                    if (item.GetColorType() == right.GetColorType())
                    {
                        outs.Add(right);
                        downRow--;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
        }
        #endregion
    }

}
