/*
 * Answers board questions and handles player actions for one match. The query methods read the
 * per-cell lists (Items, Meshs, Clouds, Railings, Buttons, Ices) by flat cell index and decide
 * whether a piece can move, swap, spawn or change color, or whether collect targets can still be
 * reached. The Handle* methods check the game status and whose turn it is. Each accepted action is
 * logged as a frame through addGameLogic, which stamps it with the next msgSerial, and then the
 * matching Do* action runs. IsCanExchange does a trial swap on the live board and always swaps
 * back before it returns. The tempList and canRandomColor fields are reused as scratch lists, and
 * client-only notifications go to handle only when IsClient is set.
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
        /// Each guard returns false on failure. The result is true only when the item is non-null,
        /// its index lies in 0..MaxIndex, ExistVenonat is false, the mesh cell at that index is
        /// empty, no cloud covers it, and the item's own IsVenonatCouldMove check passes.
        /// </summary>
        private bool CheckVenonatCouldMove(TG_Item item)
        {
            if (item == null)
                return false;

            // The index comes from the item's position and ColNum, and it is range-checked before
            // it is used to read the overlay lists.
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex)
                return false;
            if (item.ExistVenonat())
                return false;
            var mesh = CollectionUtil.At(Meshs, index);
            if (!mesh.IsItemNone())
                return false;
            var cloud = CollectionUtil.At(Clouds, index);
            if (cloud.IsItemCloud())
                return false;
            if (item.IsVenonatCouldMove())
                return true;
            return false;
        }

        // this一定是null格子， item是要生成的元素
        public bool CheckExistBirthPos(TG_Item item)
        {
            // Only an empty cell can qualify, so any occupied cell is rejected at once.
            if (!item.IsItemNone())
                return false;

            // This walks upward with GetTopItem until it returns a negative index, past the top
            // edge. Every cell above must either fall straight down or let pieces pass through.
            // The first cell that does neither blocks the column and gives false. For example, a
            // falling piece, then a pass-through cell, then the edge gives true.
            int top = GetTopItem(item.GetItemIndex(ColNum));
            while (top >= 0)
            {
                var titem = CollectionUtil.At(Items, top);
                // 顶部直接下落 > 穿透 > 停止
                if (!titem.CheckCellVerticalFallDown() && !titem.CheckCellThrough())
                {
                    return false;
                }
                else
                {
                    top = GetTopItem(top);
                }
            }
            return true;
        }

        /// <summary>
        /// 检查栅栏是否阻止移动
        /// </summary>
        /// <param name="desIndex"></param>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        private bool CheckRailingCouldMove(int desIndex, int targetIndex)
        {
            // Both sides of the edge are tested: the destination's railing facing the target, then
            // the target's railing facing back. Either one blocking gives false, and a negative
            // index also gives false.
            if (desIndex < 0 || targetIndex < 0)
                return false;
            var destItem = CollectionUtil.At(Railings, desIndex);
            // Example: des=10 and target=19 give 10-19=-9, which is DI_RIGHT on des. The reverse,
            // 19-10=9, is DI_LEFT on the target's railing.
            int direction = getDirection(desIndex, targetIndex);
            if (destItem.CheckStopMove(direction))
                return false;
            direction = getDirection(targetIndex, desIndex);
            destItem = CollectionUtil.At(Railings, targetIndex);
            if (destItem.CheckStopMove(direction))
                return false;

            return true;
        }

        /// <summary>
        /// 检查栅栏是否阻止移动
        /// </summary>
        /// <param name="des"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        private bool CheckRailingCouldMove(TG_Item des, TG_Item target)
        {
            // This is the same two-sided railing test, with both indices taken from the items'
            // Index properties.
            var destItem = CollectionUtil.At(Railings, des.Index);
            int direction = getDirection(des.Index, target.Index);
            if (destItem.CheckStopMove(direction))
                return false;
            direction = getDirection(target.Index, des.Index);
            destItem = CollectionUtil.At(Railings, target.Index);
            if (destItem.CheckStopMove(direction))
                return false;

            return true;
        }

        /// <summary>
        /// True when anything sits above or on the piece at this cell: a cloud, a mesh, or a
        /// positive VenonatId on the item. Out-of-range indices give false.
        /// </summary>
        public bool CheckHasHighItems(int index)
        {
            if (index < 0 || index > MaxIndex)
                return false;

            var cloud = CollectionUtil.At(Clouds, index);
            if (!cloud.IsItemNone())
                return true;
            var mesh = CollectionUtil.At(Meshs, index);
            if (!mesh.IsItemNone())
                return true;
            var item = CollectionUtil.At(Items, index);
            if (item.VenonatId > 0)
                return true;
            return false;
        }

        /// <summary>
        /// True only when the index is in range, the item there is a Nust item, and no cloud covers
        /// that cell.
        /// </summary>
        public bool CheckNustIsInvalid(int index)
        {
            if (index < 0 || index > MaxIndex)
                return false;

            var normal = CollectionUtil.At(Items, index);
            if (!normal.IsItemNust())
                return false;
            var tmp = CollectionUtil.At(Clouds, index);
            if (!tmp.IsItemNone())
                return false;

            return true;
        }

        /// <summary>
        /// This stays false until m_FirstLink is set. A LinkNum of -1 or lower means no limit.
        /// Otherwise it is true while m_Link is below LinkNum; with LinkNum=3, m_Link 0, 1 and 2
        /// give true and 3 gives false.
        /// </summary>
        public bool CheckPkLink()
        {
            if (!m_FirstLink)
                return false;
            if (StageDate.LinkNum <= -1)
                return true;
            return m_Link < StageDate.LinkNum;
        }

        //是否为出生点
        public bool CheckIsBirthPos(int index)
        {
            // A cell is a birth point when the Buttons layer holds a non-null entry at that index.
            // Out-of-range indices give false.
            if (index < 0 || index > MaxIndex)
                return false;
            var button = CollectionUtil.At(Buttons, index);
            if (button.IsItemNull())
                return false;
            return true;
        }

        /// <summary>
        /// Any rule type other than collect always passes. For collect stages, a target that is not
        /// advance-end also passes. Otherwise every A and B target is expanded into its entry's
        /// fatherElements. The method is true if any of those ids can still appear in pending
        /// drops, on the board, or in rows not yet rolled in. It is false only when none is found
        /// anywhere.
        /// </summary>
        public bool CheckHasCollectTarget()
        {
            if (StageDate.RuleType != (int)Msg.RuleType.RT_Collect)
                return true;

            if (CheckHasNotAdvanceEndBlock())
                return true;

            for (int i =0;i<ATaskTargets.Count;i++)
            {
                var task = ATaskTargets[i];
                int target = task.Target;
                // The target value is used as an element id to look up its entry, and the entry's
                // fatherElements are the ids searched for.
                TG_ElementEntry ee = TG_Entry.GetEntry(target);
                foreach (int fatherElementId in ee.fatherElements)
                {
                    if (CheckHasBlockIdInDrop(fatherElementId))
                        return true;
                    if (CheckHasBlockIdInGame(fatherElementId))
                        return true;
                    if (CheckHasBlockIdInRoll(fatherElementId))
                        return true;
                }
            }
            for (int i = 0; i < BTaskTargets.Count; i++)
            {
                var task = BTaskTargets[i];
                int target = task.Target;
                TG_ElementEntry ee = TG_Entry.GetEntry(target);
                foreach (int fatherElementId in ee.fatherElements)
                {
                    if (CheckHasBlockIdInDrop(fatherElementId))
                        return true;
                    if (CheckHasBlockIdInGame(fatherElementId))
                        return true;
                    if (CheckHasBlockIdInRoll(fatherElementId))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True as soon as any A or B target entry has isAdvanceEnd false. Empty target lists give
        /// false.
        /// </summary>
        public bool CheckHasNotAdvanceEndBlock()
        {
            for (int i = 0; i < ATaskTargets.Count; i++)
            {
                var task = ATaskTargets[i];
                int target = task.Target;
                TG_ElementEntry ee = TG_Entry.GetEntry(target);
                if (!ee.isAdvanceEnd)
                    return true;
            }
            for (int i = 0; i < BTaskTargets.Count; i++)
            {
                var task = BTaskTargets[i];
                int target = task.Target;
                TG_ElementEntry ee = TG_Entry.GetEntry(target);
                if (!ee.isAdvanceEnd)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The layers are searched in a fixed order, stopping at the first match. The id 8001 is
        /// also satisfied when Caterpillars is non-empty, even if no layer holds it. Items are
        /// matched by both BlockId and ExternalId.
        /// </summary>
        public bool CheckHasBlockIdInGame(int blockId)
        {
            if(8001 == blockId)
            {
                if (Caterpillars.Count > 0)
                    return true;
            }
            if (Items.Any(t=>t.BlockId == blockId))
                return true;
            if (Ices.Any(t=>t.BlockId == blockId))
                return true;
            if (Clouds.Any(t => t.BlockId == blockId))
                return true;
            if (Meshs.Any(t => t.BlockId == blockId))
                return true;
            if (Railings.Any(t => t.BlockId == blockId))
                return true;
            if (Items.Any(t => t.ExternalId == blockId))
                return true;
            return false;
        }

        public bool CheckHasBlockIdInRoll(int blockId)
        {
            // Rows before curRollRow have already been rolled onto the board, so the scan starts
            // at curRollRow*ColNum. For example, curRollRow=2 and ColNum=9 start at block 18. All
            // seven id slots of each later block are compared.
            int start = curRollRow * ColNum;
            for (int i = start; i < StageDate.Blocks.Count; i++)
            {
                if (StageDate.Blocks[i].Id1 == blockId) return true;
                if (StageDate.Blocks[i].Id2 == blockId) return true;
                if (StageDate.Blocks[i].Id3 == blockId) return true;
                if (StageDate.Blocks[i].Id4 == blockId) return true;
                if (StageDate.Blocks[i].Id5 == blockId) return true;
                if (StageDate.Blocks[i].Id6 == blockId) return true;
                if (StageDate.Blocks[i].Id7 == blockId) return true;
            }
            return false;
        }

        public bool CheckHasBlockIdInDrop(int blockId)
        {
            // For each column, this checks the leftover roll drops first, then the stage's
            // configured drop list for that column. Both collections are indexed by column, from 0
            // up to ColNum-1.
            for (int i = 0; i < ColNum; i++)
            {
                if (rollLeaveDrops[i].Any(dropId => dropId == blockId))
                    return true;
                if (StageDate.DropBlocks[i].DropIds.Any(dropId => dropId == blockId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Both items must be effect items. The numeric sum of their effect types must equal twice
        /// ET_Black, as it does when both are black.
        /// </summary>
        private bool IsBBEffectExchange(TG_Item aItem, TG_Item bItem)
        {
            if (!(aItem is TG_ItemEffect) || !(bItem is TG_ItemEffect))
                return false;
            var a = aItem as TG_ItemEffect;
            var b = bItem as TG_ItemEffect;
            var endula = (int)a.GetEffectType() + (int)b.GetEffectType();
            if (endula == 2 * (int)EffectType.ET_Black)
                return true;
            return false;
        }

        private bool isCanExchangeAll()
        {
            // Every cell index is scanned, and each non-null item is tried against its right and
            // bottom neighbours only. Each adjacent pair is reached from its left or upper cell.
            // The first valid exchange returns true, and a board with none gives false.
            for (int i = 0; i < ColNum * RowNum; i++)
            {
                var first = CollectionUtil.At(Items, i);
                if (first != null)
                {
                    // The index is recomputed from the item's own position rather than taken from
                    // the loop counter.
                    int index = first.GetItemIndex(ColNum);
                    int right = GetRightItem(index);
                    if (right >= 0 && IsCanExchange(index, right))
                        return true;
                    int bottom = GetBottomItem(index, false);
                    if (bottom >= 0 && IsCanExchange(index, bottom))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike IsCanExchange, no match is needed: both items must exist and be movable. When
        /// needNeighbor is true they must also be adjacent and not split by a railing. Passing
        /// false skips the adjacency and railing tests.
        /// </summary>
        public bool IsCanSwap(int first, int second, bool needNeighbor = true)
        {
            var aItem = CollectionUtil.At(Items, first);
            var bItem = CollectionUtil.At(Items, second);
            if (aItem == null || bItem == null)
                return false;
            if (needNeighbor && !checkIsNeighbor(aItem.SitePos, bItem.SitePos))
                return false;
            if (!aItem.CheckCellCouldMove() || !bItem.CheckCellCouldMove())
                return false;
            if (needNeighbor && !CheckRailingCouldMove(aItem, bItem))
                return false;

            return true;
        }

        /// <summary>
        /// Only a normal item at the index qualifies.
        /// </summary>
        public bool IsCanRandomExchange(int index)
        {
            if (index < 0 || index > Items.Count)
                return false;
            var aItem = CollectionUtil.At(Items, index);
            if (!aItem.IsItemNormal())
                return false;
            return true;
        }

        /// <summary>
        /// This is stricter than IsCanSwap. It also rejects effect items on either side and
        /// requires both cells to pass the single-index check, which means both items are normal.
        /// </summary>
        public bool IsCanRandomExchange(int first, int second, bool needNeighbor = true)
        {
            var aItem = CollectionUtil.At(Items, first);
            var bItem = CollectionUtil.At(Items, second);
            if (aItem == null || bItem == null)
                return false;
            if (needNeighbor && !checkIsNeighbor(aItem.SitePos, bItem.SitePos))
                return false;
            if (!aItem.CheckCellCouldMove() || !bItem.CheckCellCouldMove())
                return false;
            if (aItem.IsItemEffect() || bItem.IsItemEffect())
                return false;
            if (needNeighbor && !CheckRailingCouldMove(aItem, bItem))
                return false;
            if (!IsCanRandomExchange(first) || !IsCanRandomExchange(second))
                return false;

            return true;
        }

        /// <summary>
        /// Only a non-null, movable item is required; its type and color are not checked.
        /// </summary>
        public bool IsCanRandomTransform(int index)
        {
            var aItem = CollectionUtil.At(Items, index);
            if (aItem == null)
                return false;
            if (!aItem.CheckCellCouldMove())
                return false;
            return true;
        }

        /// <summary>
        /// The checks run in this order: presence, adjacency, railings, movability. Two Nust items
        /// are rejected, and a black effect paired with a block item is rejected either way round.
        /// Two effect items, or any black effect, are accepted without a match test. Anything else
        /// needs a trial swap that produces a line or a CheckBird hit.
        /// </summary>
        public bool IsCanExchange(int first, int second, bool needNeighbor = true)
        {
            var aItem = CollectionUtil.At(Items, first);
            var bItem = CollectionUtil.At(Items, second);
            if (aItem == null || bItem == null)
                return false;
            if (needNeighbor && !checkIsNeighbor(aItem.SitePos, bItem.SitePos))
                return false;
            if (needNeighbor && !CheckRailingCouldMove(aItem, bItem))
                return false;
            if (!aItem.CheckCellCouldMove() || !bItem.CheckCellCouldMove())
                return false;
            if (aItem.IsItemNust() && bItem.IsItemNust())
                return false;
            // 拉丝van与污染van不能交换
            if (aItem.IsEffectBlack() && bItem.IsItemBlock())
                return false;
            // 拉丝van与污染van不能交换
            if (aItem.IsItemBlock() && bItem.IsEffectBlack())
                return false;
            // 火箭van之类的， 随机消除， 彩虹适合小精灵
            if (aItem.IsItemEffect() && bItem.IsItemEffect())
                return true;
            // 缩小van与火箭van之类的， 随机消除
            if (aItem.IsEffectBlack() || bItem.IsEffectBlack())
                return true;
            // This trial swap changes the live Items list. Every return below calls
            // SwapItem(second, first) again to undo it, and any new exit path must also swap back.
            // After the swap, aItem and bItem sit in each other's cells.
            SwapItem(second, first);
            tempList.Clear();
            getColChain(aItem, tempList);
            // A run of three or more of the same kind in a column counts as a match. For example,
            // aItem landing under two matching pieces gives a chain length of 3 and the swap is
            // allowed.
            if (tempList.Count >= 3)
            {
                SwapItem(second, first);
                return true;
            }
            tempList.Clear();
            getColChain(bItem, tempList);
            if (tempList.Count >= 3)
            {
                SwapItem(second, first);
                return true;
            }
            tempList.Clear();
            // Row chains are checked only after both column checks fail, each time on a cleared
            // tempList.
            getRowChain(aItem, tempList);
            if (tempList.Count >= 3)
            {
                SwapItem(second, first);
                return true;
            }
            tempList.Clear();
            getRowChain(bItem, tempList);
            if (tempList.Count >= 3)
            {
                SwapItem(second, first);
                return true;
            }
            // Each index is tested with the color of the item that now sits there after the swap.
            // The result is saved before the board is restored, so the method returns with the
            // original layout.
            bool tmp = CheckBird(first, bItem.GetColorType()) ||
                                 CheckBird(second, aItem.GetColorType());
            SwapItem(second, first);
            return tmp;
        }

        /// <summary>
        /// The raw int is cast to ToolType and the decision is left to canUseTools.
        /// </summary>
        public bool IsCanUseTools(int aIndex, int bIndex, int toolType)
        {
            if (canUseTools((ToolType)toolType, aIndex, bIndex))
                    return true;
            return false;
        }

        /// <summary>
        /// Only orthogonal neighbours count: same X with Y one apart, or same Y with X one apart.
        /// Diagonal cells and the same cell give false.
        /// </summary>
        private bool checkIsNeighbor(Vec2 aPos, Vec2 bPos)
        {
            if (aPos.X == bPos.X && Math.Abs(aPos.Y - bPos.Y) == 1)
                return true;
            if (aPos.Y == bPos.Y && Math.Abs(aPos.X - bPos.X) == 1)
                return true;
            return false;
        }

        /// <summary>
        /// An index difference of 9 maps to DI_LEFT, -9 to DI_RIGHT, 1 to DI_TOP and -1 to
        /// DI_BOTTOM. Any other difference gives DI_ERROR. For example, first=20 and second=11 give
        /// DI_LEFT.
        /// </summary>
        private int getDirection(int first, int second)
        {
            if (first - second == 9)
                return (int)TG_ItemDirection.DI_LEFT;
            if (first - second == -9)
                return (int)TG_ItemDirection.DI_RIGHT;
            if (first - second == 1)
                return (int)TG_ItemDirection.DI_TOP;
            if (first - second == -1)
                return (int)TG_ItemDirection.DI_BOTTOM;
            return (int)TG_ItemDirection.DI_ERROR;
        }

        /// <summary>
        /// In single mode, the A list must hold exactly one target, and it must be self infect or
        /// enemy infect. Otherwise both the A and B lists must each hold exactly one target of
        /// those two kinds.
        /// </summary>
        public bool IsInfectMode()
        {
            if (StageDate.SingelModel)
            {
                if (ATaskTargets.Count == 1)
                {
                    if (ATaskTargets[0].Target == (int)Msg.GameTaskTargetType.GTTT_SELF_INFECT ||
                        ATaskTargets[0].Target == (int)Msg.GameTaskTargetType.GTTT_ENEMY_INFECT)
                        return true;
                }
            }
            else
            {
                if (ATaskTargets.Count == 1)
                {
                    if (ATaskTargets[0].Target == (int)Msg.GameTaskTargetType.GTTT_SELF_INFECT ||
                    ATaskTargets[0].Target == (int)Msg.GameTaskTargetType.GTTT_ENEMY_INFECT)
                    {
                        if (BTaskTargets.Count == 1)
                        {
                            if (BTaskTargets[0].Target == (int)Msg.GameTaskTargetType.GTTT_SELF_INFECT ||
                                BTaskTargets[0].Target == (int)Msg.GameTaskTargetType.GTTT_ENEMY_INFECT)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        public int GetSelfInfect()
        {
            // This uses the target list of the side whose round it is: A during GS_ARound,
            // otherwise B. It returns 3 or 4 for the first infect target found and -1 when there
            // is none.
            var targets = (m_Status == Msg.GameStatus.GS_ARound) ? ATaskTargets : BTaskTargets;
            foreach (var target in targets)
            {
                if (target.Target == (int)Msg.GameTaskTargetType.GTTT_SELF_INFECT)
                    return 3;
                if (target.Target == (int)Msg.GameTaskTargetType.GTTT_ENEMY_INFECT)
                    return 4;
            } 

            return -1;
        }
        public int GetEnemyInfect()
        {
            // This mirrors GetSelfInfect on the other side's list: B during GS_ARound, otherwise
            // A.
            var targets = (m_Status == Msg.GameStatus.GS_ARound) ? BTaskTargets : ATaskTargets;
            foreach (var target in targets)
            {
                if (target.Target == (int)Msg.GameTaskTargetType.GTTT_SELF_INFECT)
                    return 3;
                if (target.Target == (int)Msg.GameTaskTargetType.GTTT_ENEMY_INFECT)
                    return 4;
            } 

            return -1;
        }


        /// <summary>
        /// The color change goes to the view only on the client; otherwise nothing happens.
        /// </summary>
        public void OnChangeItemColor(int id, int index)
        {
            if (IsClient)
            {
                handle.ChangeItemColor(id, index);
            }
        }
        /// <summary>
        /// True if any cell's ItemType equals the enum value as an int.
        /// </summary>
        private bool IsHasItem(Msg.TG_Item_Type itemType)
        {
            return Items.Any(item => item.ItemType == (int)itemType);
        }

        /// <summary>
        /// Membership is looked up in the bulletChangeEffects collection.
        /// </summary>
        public bool IsInBulletChangeEffects(TG_Item item)
        {
            if (bulletChangeEffects.Contains(item))
                return true;
            return false;
        }

        public int GetRandomBaseColor()
        {
            // One stage color entry is chosen at random, and its last decimal digit is taken as
            // the base color. For example, an entry of 23 gives base color 3.
            int index = GetRandom(0, StageDate.SetColorNumElement.Count);
            int color = StageDate.SetColorNumElement[index];
            int colorBaseColor = color % 10;
            return colorBaseColor;
        }

        public int GetCanChangeRandomBaseColor(TG_Item item)
        {
            // The candidate list is rebuilt from the stage colors on each call, reduced to base
            // colors, and the item's current color is dropped so the result differs from it.
            canRandomColor.Clear();
            foreach (var color in StageDate.SetColorNumElement)
                canRandomColor.Add(color % 10);

            canRandomColor.Remove(item.Color);

            int itemIndex = item.Index;
            // Two cells in one direction that share a color would make a line of three with that
            // color, so it is removed. For example, two left neighbours both color 2 remove 2.
            // Each pair is compared only when both indices are non-negative.
            int leftIndex = GetLeftItem(itemIndex);
            int left2Index = GetLeftItem(leftIndex);
            if (leftIndex >= 0 && left2Index >= 0 && CollectionUtil.At(Items, leftIndex).Color == CollectionUtil.At(Items, left2Index).Color)
            {
                canRandomColor.Remove(CollectionUtil.At(Items, leftIndex).Color);
            }
            int rightIndex = GetRightItem(itemIndex);
            int right2Index = GetRightItem(rightIndex);
            if (rightIndex >= 0 && right2Index >= 0
                && CollectionUtil.At(Items, rightIndex).Color == CollectionUtil.At(Items, right2Index).Color)
            {
                canRandomColor.Remove(CollectionUtil.At(Items, rightIndex).Color);
            }
            int topIndex = GetTopItem(itemIndex);
            int top2Index = GetTopItem(topIndex);
            if (topIndex >= 0 && top2Index >= 0
                && CollectionUtil.At(Items, topIndex).Color == CollectionUtil.At(Items, top2Index).Color)
            {
                canRandomColor.Remove(CollectionUtil.At(Items, topIndex).Color);
            }
            int bottomIndex = GetBottomItem(itemIndex, false);
            int bottom2Index = GetBottomItem(bottomIndex, false);
            if (bottomIndex >= 0 && bottom2Index >= 0 && CollectionUtil.At(Items, bottomIndex).Color ==
                CollectionUtil.At(Items, bottom2Index).Color)
            {
                canRandomColor.Remove(CollectionUtil.At(Items, bottomIndex).Color);
            }
            // A cell sitting between a top and bottom neighbour of the same color would complete a
            // vertical three, so that color is removed.
            if (topIndex >= 0 && bottomIndex >= 0 && CollectionUtil.At(Items, topIndex).Color == CollectionUtil.At(Items, bottomIndex).Color)
            {
                canRandomColor.Remove(CollectionUtil.At(Items, topIndex).Color);
            }
            // Likewise, matching left and right neighbours would complete a horizontal three.
            if (leftIndex >= 0 && rightIndex >= 0 && CollectionUtil.At(Items, leftIndex).Color
                == CollectionUtil.At(Items, rightIndex).Color)
            {
                canRandomColor.Remove(CollectionUtil.At(Items, leftIndex).Color);
            }
            // When the stage allows fish, three same-colored cells forming the rest of a 2x2
            // square with this cell also remove their color, in all four corners.
            if (StageDate.CanCreateFish)
            {
                int topLeftIndex = GetTopLeftItem(itemIndex);
                if (topLeftIndex >= 0 && topIndex >= 0 && leftIndex >= 0
                  && CollectionUtil.At(Items, topIndex).Color == CollectionUtil.At(Items, leftIndex).Color
                  && CollectionUtil.At(Items, leftIndex).Color == CollectionUtil.At(Items, topLeftIndex).Color)
                {
                    canRandomColor.Remove(CollectionUtil.At(Items, topIndex).Color);
                }
                int topRightIndex = GetTopRightItem(itemIndex);
                if (topRightIndex >= 0 && topIndex >= 0 && rightIndex >= 0
                    && CollectionUtil.At(Items, topIndex).Color == CollectionUtil.At(Items, rightIndex).Color
                    && CollectionUtil.At(Items, rightIndex).Color == CollectionUtil.At(Items, topRightIndex).Color)
                {
                    canRandomColor.Remove(CollectionUtil.At(Items, topIndex).Color);
                }
                int bottomLeftIndex = GetBottomLeftItem(itemIndex, false);
                if (bottomLeftIndex >= 0 && bottomIndex >= 0 && leftIndex >= 0
                    && CollectionUtil.At(Items, bottomIndex).Color == CollectionUtil.At(Items, leftIndex).Color
                    && CollectionUtil.At(Items, leftIndex).Color == CollectionUtil.At(Items, bottomLeftIndex).Color)
                    
                {
                    canRandomColor.Remove(CollectionUtil.At(Items, bottomIndex).Color);
                }
                int bottomRightIndex = GetBottomRightItem(itemIndex, false);
                if (bottomRightIndex >= 0 && bottomIndex >= 0 && rightIndex >= 0
                    && CollectionUtil.At(Items, bottomIndex).Color == CollectionUtil.At(Items, rightIndex).Color
                    && CollectionUtil.At(Items, rightIndex).Color == CollectionUtil.At(Items, bottomRightIndex).Color)
                    
                {
                    canRandomColor.Remove(CollectionUtil.At(Items, bottomIndex).Color);
                }
            }
            // If every candidate was removed, the list is refilled with all stage base colors
            // except the item's own. In that case a color that completes a match can still be
            // returned.
            if (canRandomColor.Count <= 0)
            {
                foreach (var color in StageDate.SetColorNumElement)
                    canRandomColor.Add(color % 10);
                canRandomColor.Remove(item.Color);
            }
            return canRandomColor[GetRandom(0, canRandomColor.Count)];
        }

        private bool hasVaildProp()
        {
            // When prop use is limited, one use per round exhausts it. Otherwise the current side
            // must have an allowance for at least one of the four tool types, and any status other
            // than an A or B round gives false.
            if (StageDate.IsLimitUsePropCount && usedToolTimes >= 1) return false;
            if (m_Status == Msg.GameStatus.GS_ARound)
            {
                if (GetACanUsePropCount((int)Msg.ToolType.TT_HOR) || GetACanUsePropCount((int)Msg.ToolType.TT_VER) ||
                    GetACanUsePropCount((int)Msg.ToolType.TT_GOLD) || GetACanUsePropCount((int)Msg.ToolType.TT_PONG))
                    return true;
            }
            if (m_Status == Msg.GameStatus.GS_BRound)
            {
                if (GetBCanUsePropCount((int)Msg.ToolType.TT_HOR) || GetBCanUsePropCount((int)Msg.ToolType.TT_VER) ||
                    GetBCanUsePropCount((int)Msg.ToolType.TT_GOLD) || GetBCanUsePropCount((int)Msg.ToolType.TT_PONG))
                    return true;
            }
            return false;
        }

        private TG_Belt getBelt(int enterId)
        {
            // This returns the first belt whose ExitId equals the given id, or the default when
            // none matches.
            return Belts.FirstOrDefault(belt => belt.ExitId == enterId);
        }

        public int getDeafaultTargetScore(int blockId)
        {
            // The score limit is chosen by how many colors the stage uses: 6, 5 or 4 select their
            // own field, and any other count yields 0.
            var e = TG_Entry.GetEntry(blockId);
            switch (StageDate.GetColorNumElementNum())
            {
                case 6:
                    return e.score_limit6;
                case 5:
                    return e.score_limit5;
                case 4:
                    return e.score_limit4;
                default:
                    return 0;   
            }
        }
        
        // ----------------------------------- handle friend msg -----------------------------------------------
        public PbGameLogic HandleDoExchange(long playerId, int aIndex, int bIndex)
        {
            // Checks run in this order: the game has started, the sender owns the current round,
            // then the swap itself. Any failure logs and returns null with no state changed.
            // Exceptions are logged and rethrown.
            try {
                if (m_Status == GameStatus.GS_PARPER)
                {
                    logger.Error("游戏没有开始");
                    return null;
                }
                if (m_Status == GameStatus.GS_ARound && playerId != AplayerId)
                {
                    logger.Error("当前为A回合， playerid ：{0} is not  Aplayer={1}", playerId, AplayerId);
                    return null;
                }
                if (m_Status == GameStatus.GS_BRound && playerId != BplayerId)
                {
                    logger.Error("当前为B回合， playerid ：{0} is not  Bplayer={1}", playerId, BplayerId);
                    return null;
                }
                if (!IsCanExchange(aIndex, bIndex))
                {
                    logger.Error("{0} -> {1} 是不可以交换的", aIndex, bIndex);
                    return null;
                }
                // A swap always costs a step, unlike HandleUseTools, which takes that flag from
                // the caller. isFinishDrop is cleared before the exchange runs.
                isReduceStep = true;
                isFinishDrop = false;
                ReduceStep();
                // 第几帧
                var resLogic = addGameLogic( playerId, LogicType.LT_DoExchange, aIndex, bIndex);
                logger.Debug("第{0}帧： player:{1} 交换色块:{2} -> {3}", resLogic.Serial,
                    playerId, aIndex, bIndex);
                
                // The exchange runs only after its frame has been added to GameLogics.
                DoExchange(aIndex, bIndex);
                return resLogic;
            } catch (Exception e)
            {
                logger.Error("HandleDoExchange error. :{0}", e);
                throw;
            }
        }

        /// <summary>
        /// On top of the exchange checks, this also enforces the one-prop-per-round limit and
        /// validates the tool with canUseTools. Here the frame is recorded before ReduceStep.
        /// usedToolTimes rises only on success, and the limit check above and hasVaildProp both
        /// read it.
        /// </summary>
        public PbGameLogic HandleUseTools(long playerId, Msg.ToolType type, int aIndex, int bIndex, bool reduceStep)
        {
            try
            {
                if (m_Status == GameStatus.GS_PARPER)
                {
                    logger.Warn("游戏没有开始");
                    return null;
                }
                if (StageDate.IsLimitUsePropCount && usedToolTimes >= 1)
                {
                    logger.Error("一回合只可以使用一次道具");
                    return null;
                }
                if (m_Status == GameStatus.GS_ARound && playerId != AplayerId)
                {
                    logger.Error("当前为A回合， playerid ：{0} is not  Aplayer", playerId);
                    return null;
                }
                if (m_Status == GameStatus.GS_BRound && playerId != BplayerId)
                {
                    logger.Error("当前为B回合， playerid ：{0} is not  Bplayer", playerId);
                    return null;
                }

                if (!canUseTools(type, aIndex, bIndex))
                {
                    logger.Error("{0} 的回合， 不可以使用此：{1}道具", m_Status, type);
                    return null;
                }
                // 第几帧
                var resLogic = addGameLogic( playerId, LogicType.LT_UseTools, aIndex, bIndex, type);
                logger.Debug("第{0}帧：player:{1} 使用道具 {2} :{3} -> {4}", resLogic.Serial,
                    playerId, type, aIndex, bIndex);

                isReduceStep = reduceStep;
                isFinishDrop = false;
                ReduceStep();
                
                // DoUseTools takes no arguments, so the player, tool type and both indices are
                // stored in useToolInfo before it is invoked or scheduled.
                useToolInfo.PlayerId = playerId;
                useToolInfo.Type = type;
                useToolInfo.AIndex = aIndex;
                useToolInfo.BIndex = bIndex;
                float duration = 0f;
                // On the client, the tool animation plays and DoUseTools is deferred by a timer
                // for GetUseToolTime(type). Otherwise it runs at once.
                if (IsClient)
                {
                    handle.OnPlayUseToolAnim(this, (int)type, aIndex, bIndex);
                    duration = GetUseToolTime(type);
                    handle.OnAddTimer(this, duration, DoUseTools);
                }
                else
                {
                    DoUseTools();
                }
                usedToolTimes++;
                return resLogic;
            }
            catch (Exception e)
            {
                logger.Error("HandleUseTools error. :{0}", e);
                throw;
            }
        }

        /// <summary>
        /// No status or turn check is done here. The exit delay is stored and a frame is recorded
        /// before DoRetireRace runs.
        /// </summary>
        public PbGameLogic HandleRetireRace(long playerId, float delay)
        {
            try
            {
                this.exitGameDelay = delay;
                var resLogic = addGameLogic( playerId, LogicType.LT_RetireRace);
                logger.Debug("第{0}帧：player:{1} 放弃比赛！", resLogic.Serial, playerId);

                DoRetireRace(playerId);
                return resLogic;
            }
            catch (Exception e)
            {
                logger.Error("HandleRetireRace error. :{0}", e);
                throw;
            }
        }

        /// <summary>
        /// The frame is recorded and the win applied for the given player without any status or
        /// turn check.
        /// </summary>
        public PbGameLogic HandleForceWin(long playerId)
        {
            try
            {
                var resLogic = addGameLogic( playerId, LogicType.LT_ForceVictory);
                logger.Debug("第{0}帧：player:{1} 获胜比赛！", resLogic.Serial, playerId);
                DoForceWin(playerId);
                return resLogic;
            } catch (Exception e)
            {
                logger.Error("HandleForceWin error. :{0}", e);
                throw;
            }
        }

        /// <summary>
        /// Marks one side as ready by calling InitChooseProp for A or B. No frame is recorded and
        /// nothing is returned.
        /// </summary>
        public void HandleChooseProp(bool isA)
        {
            try {
                logger.Debug("player:{0} 准备完毕！", isA ? AplayerId : BplayerId);
                InitChooseProp(isA);
            } catch (Exception e)
            {
                logger.Error("HandleChooseProp error. :{0}", e);
                throw;
            }
        }

        public PbGameLogic HandleChangeRound(long playerId, int serial)
        {
            try {
                // msgSerial即当前的serial, 防止后面的先到的回合帧被调过来
                if (msgSerial > serial)
                {
                    logger.Warn("重复的切换回合帧，忽略 pre:{0}, cur:{1}", msgSerial, serial);
                    return null;
                }
                if (m_Status == GameStatus.GS_ARound && playerId != AplayerId)
                {
                    logger.Warn("当前为A回合， 要切换的playerid ：{0} is not Aplayer", playerId);
                    return null;
                }
                if (m_Status == GameStatus.GS_BRound && playerId != BplayerId)
                {
                    logger.Warn("当前为B回合， 要切换的playerid ：{0} is not Bplayer", playerId);
                    return null;
                }
                // This relies on the enum order: any status at or after GS_AVictory counts as a
                // finished game.
                if (m_Status >= GameStatus.GS_AVictory)
                {
                    logger.Warn("游戏已经结束！不再计算回合");
                    return null;
                }

                var resLogic = addGameLogic( playerId, LogicType.LT_ChangeRound);
                logger.Debug("第{0}帧：{1} 在切换回合：{2} serial :{3}", resLogic.Serial, playerId, m_Status, resLogic.Serial);
                
                // A step is taken here only when needChangeRoundLogic is false, and DoFinishRound
                // then ends the round.
                if (!needChangeRoundLogic)
                {
                    ReduceStep();
                }

                DoFinishRound();
                return resLogic;
            } catch (Exception e)
            {
                logger.Error("HandleChangeRound error. :{0}", e);
                throw;
            }
        }

        public PbGameLogic HandleBuyProps(long playerId, int propId, int num)
        {
            try
            {
                // Only props listed in the stage's Items can be bought; anything else returns null
                // without a frame.
                if (!StageDate.Items.ContainsKey(propId))
                {
                    logger.Warn("该道具无法再本局中购买");
                    return null;
                }
                else
                {
                    Dictionary<int, TG_Prop> props;
                    // The player is compared only with AplayerId, so any other id, including B,
                    // updates BProps.
                    if (playerId == AplayerId) {
                        props = AProps;
                    }
                    else{
                        props = BProps;
                    }
                	// An existing prop adds num through BuyProp. A missing one is created with
                	// TG_Prop.Create, using the stage's IsUsePropInBag and a 0 argument, then
                	// bought and stored.
                	if (props.ContainsKey(propId))
                        props[propId].BuyProp(num);
                    else
                    {
                        var prop = TG_Prop.Create(propId, StageDate.IsUsePropInBag, 0);
                        prop.BuyProp(num);
                        props.Add(propId, prop);
                    }
                    // The frame stores propId in misc1 and the bought count in misc2.
                    PbGameLogic resLogic = addGameLogic( playerId, LogicType.LT_BuyProps,propId, num);
                    return resLogic;
                }
            }
            catch (Exception e)
            {
                logger.Error("HandleBuyProps error. :{0}", e);
                throw;
            }
        }
        // ------------------------------------------------------------------------------------------------

        private Msg.PbGameLogic addGameLogic(long playerId, Msg.LogicType type, int misc1 = 0, int misc2 = 0, Msg.ToolType toolType = Msg.ToolType.TT_SWAP)
        {
            // Serial uses post-increment, so the frame gets the current msgSerial and the counter
            // moves on. For example, msgSerial 5 gives frame 5, and the next frame gets 6. Frames
            // that are not tool use keep the TT_SWAP default.
            var logic = new Msg.PbGameLogic
            {
                Serial = msgSerial++,
                PlayerId = playerId,
                LogicType = type,
                ToolType = (int)toolType,
                misc1 = misc1, // 这是一个对调， 道具的一个index。
                misc2 = misc2,
            };

            // Every frame is appended to GameLogics in serial order as it is created.
            GameLogics.Add(logic);
            return logic;
        }

        public void GameTimerDisponse()
        {
            // Unlike the bird callbacks, this forwards to handle without an IsClient check.
            handle.OnGameTimerDisponse();
        }

        private void OnBirdFly(int targetIndex, int birdIndex, int birdColor, float delay)
        {
            // Bird flight is view-only and is forwarded just on the client.
            if (IsClient)
            {
                handle.OnBirdFly(this, targetIndex, birdIndex, birdColor, delay);
            }
        }

        private void OnBirdFlyOver(int targetIndex, int birdIndex, int birdColor, float delay)
        {
            // The end of the flight is forwarded only on the client, with the same arguments as
            // OnBirdFly.
            if (IsClient)
            {
                handle.OnBirdFlyOver(this, targetIndex, birdIndex, birdColor, delay);
            }
        }

        private void OnBirdCreate(Vec2 starPos, int color, int birdIndex)
        {
            if (IsClient)
            {
                // The grid position is flattened row by row as Y*ColNum+X. For example, X=2, Y=3
                // and ColNum=7 give index 23.
                int index = starPos.Y * ColNum + starPos.X;
                handle.OnBirdCreate(this, index, color, birdIndex);
            }
        }
    }
}
