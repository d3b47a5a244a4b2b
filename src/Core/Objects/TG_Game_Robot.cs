/*
 * Board helpers for the match game: cells live in flat row-major lists (Items plus layers such as
 * Buttons, Meshs, Clouds, Railings and Ices), addressed as y * ColNum + x, and neighbour lookups
 * return -1 at the edges. On top of that indexing sit same-colour run collection, random target
 * picking for bird and egg effects, per-cell checks that combine several layers to decide whether
 * a cell can be marked, fall, slide, move or take ice or venom, prop availability per player,
 * scoring, and an AI step that plays a swap for the current round's player. The current player is
 * always read from m_Status, so A-side or B-side state is chosen by the round in progress. Every
 * random pick goes through GetRandom, which counts and logs each draw, so the number and order of
 * picks shapes the shared random sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Newtonsoft.Json;

namespace Core.Objects
{
    public partial class TG_Game
    {
        #region 合成直线消除
        /// <summary>
        /// Collects the horizontal run of same-colour items through item's row into outs, which the
        /// caller owns and which is not cleared here. The item goes in first, then items to the
        /// right, then items to the left. Each scan stops at a null cell, at a cell whose
        /// CheckAddMark fails, or at a different colour. Example with ColNum 5, colours A A A A B
        /// and item at x=2: the right scan adds x=3 and stops at x=4, the left scan adds x=1 and
        /// x=0, so outs holds x=2, 3, 1, 0.
        /// </summary>
        private void getColChain(TG_Item item, List<TG_Item> outs)
        {
            outs.Add(item);
            int y = item.SitePos.Y;
            int x = item.SitePos.X + 1;

            // Bounding x by ColNum keeps the scan inside the item's own row. The flat index must
            // not run into the next row.
            while (x < ColNum)
            {
                var horItem = Items[y * ColNum + x];
                if (horItem == null)
                {
                    break;
                }

                if (horItem.CheckAddMark())
                {
                    if (item.GetColorType() == horItem.GetColorType())
                    {
                        outs.Add(horItem);
                        x++;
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

            // Restart one cell left of the origin, so the origin is not added twice.
            x = item.SitePos.X - 1;
            while (x >= 0)
            {
                var horItem = Items[y * ColNum + x];
                if (horItem == null)
                {
                    break;
                }

                if (horItem.CheckAddMark())
                {
                    if (item.GetColorType() == horItem.GetColorType())
                    {
                        outs.Add(horItem);
                        x--;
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


        #region Index操作方法
        /// <summary>
        /// Returns -1 for a negative index or a first-column cell. Otherwise it returns index - 1.
        /// With ColNum 9, index 18 is column 0 and gives -1, while index 19 gives 18.
        /// </summary>
        public int GetLeftItem(int index)
        {
            if (index < 0 || index % ColNum == 0) { return -1; }
            return index - 1;
        }

        /// <summary>
        /// A cell in the last column has index % ColNum == ColNum - 1 and has no right neighbour.
        /// With ColNum 9, index 17 gives -1.
        /// </summary>
        public int GetRightItem(int index)
        {
            if (index < 0 || index % ColNum == ColNum - 1) { return -1; }
            return index + 1;
        }

        /// <summary>
        /// Any index below ColNum, negatives included, is in the top row or outside the board, so
        /// the result is -1.
        /// </summary>
        public int GetTopItem(int index)
        {
            if (index < ColNum) { return -1; }
            return index - ColNum;
        }

        /// <summary>
        /// Needs both a row above and a column to the left. Otherwise it returns -1.
        /// </summary>
        public int GetTopLeftItem(int index)
        {
            if (index < ColNum) { return -1; }
            if (index % ColNum == 0) { return -1; }
            return index - ColNum - 1;
        }

        public int GetTopRightItem(int index)
        {
            if (index < ColNum) { return -1; }
            if (index % ColNum == ColNum - 1) { return -1; }
            return index - ColNum + 1;
        }

        ///获取下一个下落的块的index
        public int GetBottomItem(int index, bool all = false)
        {
            // With all set, the bound comes from StageDate.Blocks.Count, so the walk can go past
            // RowNum rows. Without it, the last visible row stops the walk. With ColNum 9 and
            // RowNum 9 (all false), index 71 gives 80 and index 72 gives -1.
            if (all) { if (index < 0 || index >= StageDate.Blocks.Count - ColNum) { return -1; } } else { if (index < 0 || index >= (RowNum - 1) * ColNum) { return -1; } }
            return index + ColNum;
        }

        ///获取当前块左下角index
        public int GetBottomLeftItem(int index, bool all = false)
        {
            // The first-column test runs before the row bounds, so a left-edge cell returns -1 in
            // either mode.
            if (index % ColNum == 0) { return -1; }
            if (all) { if (index < 0 || index >= StageDate.Blocks.Count - ColNum) { return -1; } } else { if (index < 0 || (index / ColNum == (RowNum - 1))) { return -1; } }
            return index + ColNum - 1;
        }

        ///获取当前块右下角index
        public int GetBottomRightItem(int index, bool all = false)
        {
            // The last-column test comes first, then the same row bounds as GetBottomItem.
            if (index % ColNum == ColNum - 1) { return -1; }
            if (all) { if (index < 0 || index >= StageDate.Blocks.Count - ColNum) { return -1; } } else { if (index < 0 || (index / ColNum == (RowNum - 1))) { return -1; } }
            return index + ColNum + 1;

        }
        #endregion

        #region 获取小鸟目标
        /// <summary>
        /// Picks a random cell for a bird effect using up to four passes. Each pass runs only if
        /// the earlier ones found nothing. Every pass keeps only items that pass CheckMatchSpecial,
        /// are not already bird targets and are not at startIndex. Pass 1 takes priority targets
        /// whose Buttons infect value differs from infect. Pass 2 drops the priority rule. Pass 3
        /// keeps the priority rule but drops the infect filter. Pass 4 drops both rules. If no pass
        /// finds a candidate, it returns null and draws no random number.
        /// </summary>
        private TG_Item getBirdExplodeTarget(int startIndex, int infect)
        {
            List<TG_Item> targets = new List<TG_Item>();
            foreach (TG_Item item in Items)
            {
                // The infect value is read from the Buttons layer at the item's cell, not from the
                // item itself.
                TG_Item infectItem = Buttons[item.Index];
                // An infect of zero or less turns this filter off. Only a positive infect skips
                // cells that already carry the same infect value.
                if (infect > 0 && infectItem.GetInfect() == infect) { continue; }
                #region 寻找小鸟优先对象
                if (!item.IsBirdPriorityTarget())
                {
                    continue;
                }
                if (item.CheckMatchSpecial() && !item.GetIsBirdTarget())
                {
                    if (item.GetItemIndex(ColNum) != startIndex)
                    {
                        targets.Add(item);
                    }
                }
                #endregion
            }
            #region 寻找其它
            if (targets.Count <= 0)
            {
                foreach (TG_Item item in Items)
                {
                    TG_Item infectItem = Buttons[item.Index];
                    if (infect > 0 && infectItem.GetInfect() == infect) { continue; }
                    if (item.CheckMatchSpecial() && !item.GetIsBirdTarget())
                    {
                        if (item.GetItemIndex(ColNum) != startIndex)
                        {
                            targets.Add(item);
                        }
                    }
                }
            }
            #endregion

            #region 目标为小鸟 且未被爆炸
            if (targets.Count <= 0)
            {
                foreach (TG_Item item in Items)
                {
                    if (!item.IsBirdPriorityTarget())
                    {
                        continue;
                    }
                    if (item.CheckMatchSpecial() && !item.GetIsBirdTarget())
                    {
                        if (item.GetItemIndex(ColNum) != startIndex)
                        {
                            targets.Add(item);
                        }
                    }
                }
            }
            #endregion

            #region 目标为小鸟 且已被爆炸
            if (targets.Count <= 0)
            {
                foreach (TG_Item item in Items)
                {
                    if (item.CheckMatchSpecial() && !item.GetIsBirdTarget())
                    {
                        if (item.GetItemIndex(ColNum) != startIndex)
                        {
                            targets.Add(item);
                        }
                    }
                }
            }
            #endregion

            if (targets.Count <= 0) { return null; }
            // This is one draw from the shared random sequence, used as the index into the
            // candidate list.
            int apply = GetRandom(0, targets.Count);
            TG_Item returnVal = targets[apply];
            logger.Debug("小鸟:{0}寻找目标：{1}", startIndex, returnVal.GetItemIndex(ColNum));
            return returnVal;
        }
        #endregion

        #region 获取鸡蛋目标
        /// <summary>
        /// Picks a random cell for an egg effect in three tiers. Every tier skips cells that are
        /// already egg or bird targets, and skips startIndex. Tier 1 takes normal or DisColor items
        /// with no high item over them that pass CheckMatchSpecial. Tier 2 applies the same tests
        /// but only to items in the effect state. Tier 3 takes any normal, effect or DisColor item.
        /// </summary>
        private TG_Item getEggExplodeTarget(int startIndex, int color, int infect)
        {
            List<TG_Item> targets = new List<TG_Item>();
            foreach (TG_Item item in Items)
            {
                TG_Item infectItem = Buttons[item.GetItemIndex(ColNum)];
                if (item.GetIsEggTarget())
                {
                    continue;
                }
                if (item.GetIsBirdTarget())
                {
                    continue;
                }
                if (item.GetItemIndex(ColNum) == startIndex)
                {
                    continue;
                }
                if (!item.IsItemNormal() && !item.IsItemDisColor()) { continue; }
                if (CheckHasHighItems(item.Index)) { continue; }
                if (item.CheckMatchSpecial())
                {
                    // A positive color skips items of that same colour. A color of zero or less
                    // accepts every colour.
                    if (color > 0 && item.Color == color) { continue; }
                    targets.Add(item);
                }
            }
            #region 已爆炸道具扔蛋
            if (targets.Count <= 0)
            {
                foreach (TG_Item item in Items)
                {
                    if (item.GetIsEggTarget())
                    {
                        continue;
                    }
                    if (item.GetIsBirdTarget())
                    {
                        continue;
                    }
                    if (item.GetItemIndex(ColNum) == startIndex)
                    {
                        continue;
                    }
                    // This tier runs only when tier 1 is empty, and it aims at items already in
                    // the effect state.
                    if (!item.IsItemEffect()) { continue; }//只向已爆炸道具发射
                    if (CheckHasHighItems(item.Index)) { continue; }
                    if (item.CheckMatchSpecial())
                    {
                        if (color > 0 && item.Color == color) { continue; }
                        targets.Add(item);
                    }
                }
            }
            #endregion
            #region 向普通道具发射
            if (targets.Count <= 0)
            {

                foreach (TG_Item item in Items)
                {
                    if (item.GetIsEggTarget())
                    {
                        continue;
                    }
                    if (item.GetIsBirdTarget())
                    {
                        continue;
                    }
                    if (item.GetItemIndex(ColNum) == startIndex)
                    {
                        continue;
                    }
                    // The last tier drops the high-item, CheckMatchSpecial and colour tests, so
                    // any remaining normal, effect or DisColor cell qualifies.
                    if (!item.IsItemNormal() && !item.IsItemEffect() && !item.IsItemDisColor()) { continue; }
                    targets.Add(item);
                }
            }
            #endregion
            if (targets.Count <= 0) { return null; }
            int apply = GetRandom(0, targets.Count);
            TG_Item returnVal = targets[apply];
            logger.Debug("鸡蛋:{0}爆炸寻找目标：{1}", startIndex, returnVal.GetItemIndex(ColNum));
            return returnVal;
        }
        #endregion

        #region 获取下一个普通位置
        /// <summary>
        /// Scans forward from the cell after index and wraps around through all ColNum * RowNum
        /// cells, returning the first cell whose CheckAddMark passes. The start cell itself is
        /// checked last. Returns -1 when no cell passes. With 81 cells and index 80, the first cell
        /// checked is 0.
        /// </summary>
        private int getNextNormalItem(int index)
        {
            int totalNum = ColNum * RowNum;
            int temIndex = index;
            for (int i = 0; i < totalNum; i++)
            {
                // The modulo handles the wrap from the last cell back to cell 0.
                temIndex = (temIndex + 1) % totalNum; ;
                TG_Item item = Items.At(temIndex);
                if (item.CheckAddMark())
                {
                    return temIndex;
                }
            }
            return -1;
        }
        #endregion

        #region 位置操作
        private Vec2 getSitePosByIndex(int index)
        {
            // Only indices from 1 up to Items.Count - 1 read the stored position. Every other
            // index, 0 included, yields a new default Vec2.
            if (index > 0 && index < Items.Count)
            {
                return Items.At(index).SitePos;
            }
            return new Vec2();
        }

        private int getVenonatIdByIndex(int index)
        {
            // Follows the same range as getSitePosByIndex. Index 0 and out-of-range indices return
            // 0.
            if (index <= 0 || index >= Items.Count)
            {
                return 0;
            }
            return Items.At(index).VenonatId;
        }
        #endregion


        /// <summary>
        /// Row-major mapping with no bounds check. With ColNum 9, the position (x=3, y=2) gives 21.
        /// </summary>
        public int GetIndexByPos(Vec2 pos)
        {
            return pos.Y * ColNum + pos.X;
        }

        public int GetIndexByPos(int x, int y)
        {
            return y * ColNum + x;
        }

        public int GetInfectByIndex(int index)
        {
            // A negative index yields 0, as does a null cell at the index.
            if (index < 0 || index > Buttons.Count) { return 0; }
            TG_Item item = Buttons.At(index);
            if (item != null)
            {
                return item.GetInfect();
            }
            return 0;
        }

        public int GetInfectByPos(Vec2 pos)
        {
            int index = GetIndexByPos(pos);
            // Only a negative index is rejected here. There is no upper bound check before
            // Buttons.At.
            if (index < 0) { return 0; }
            TG_Item item = Buttons.At(index);
            if (item != null)
            {
                return item.GetInfect();
            }
            return 0;
        }

        public int GetEffectValue(TG_Item aItem, TG_Item bItem)
        {
            // The sum does not depend on argument order, so swapping a and b gives the same
            // combination value.
            int typeValue = (int)aItem.GetEffectType() + (int)bItem.GetEffectType();
            return typeValue;
        }

        public int GetRandom(int min, int max)
        {
            // Every draw increments randomCount and logs it together with the value. Each caller
            // that draws therefore shifts the sequence seen by later callers.
            int returnVal = Random.Rand(min, max);
            randomCount++;
            logger.Debug("random:{0} :{1}", randomCount, returnVal);
            return returnVal;
        }

        /// <summary>
        /// 执行Ai运行 如果返回假则表示Ai已无合法移动 失败
        /// </summary>
        public bool StartAi()
        {
            // AI.GetAiMoveData fills in two cell indices for a swap. A -1 in either one means it
            // found no move.
            int aI = 0; int bI = 0;
            AI.GetAiMoveData(out aI, out bI);
            logger.Debug("Ai :{0} {1}", aI, bI);
            if (aI == -1 || bI == -1) { logger.Warn("当前没有可消除块，Ai停止运行。"); return false; }
            // Any status other than GS_ARound acts for player B.
            long playerId = m_Status == Msg.GameStatus.GS_ARound ? AplayerId : BplayerId;
            HandleDoExchange(playerId, aI, bI);
            return true;
        }
        
        public bool TestRobotStartAi()
        {
            int aI = 0; int bI = 0;
            AI.GetAiMoveData(out aI, out bI);
            if (aI == -1 || bI == -1) { logger.Warn("当前没有可消除块，Ai停止运行。"); return false; }
            long playerId = m_Status == Msg.GameStatus.GS_ARound ? AplayerId : BplayerId;
            HandleDoExchange(playerId, aI, bI);
            // Unlike StartAi, this one closes the round right after the swap, passing the current
            // msgSerial.
            OnHandleFinishRound(playerId, msgSerial);
            return true;
        }

        /// <summary>
        /// Decides whether the current player may use a prop on the given cells. On the server, it
        /// first checks that the player of the current round still has that prop available. Then it
        /// runs the type-specific cell checks. Types not listed below pass.
        /// </summary>
        private bool canUseTools(Msg.ToolType type, int aIndex, int bIndex)
        {
            bool iCan = true;
            if (IsServer)
            {
                // When the status is neither GS_ARound nor GS_BRound, the count checks are skipped
                // entirely.
                if (m_Status == Msg.GameStatus.GS_ARound)
                {
                    if (!GetACanUsePropCount((int)type))
                    {
                        logger.Info("A玩家可使用的道具数量不足");
                        return false;
                    }
                }
                if (m_Status == Msg.GameStatus.GS_BRound)
                {
                    if (!GetBCanUsePropCount((int)type))
                    {
                        logger.Info("B玩家可使用的道具数量不足");
                        return false;
                    }
                }
            }

            if (type == Msg.ToolType.TT_PONG)
            {
                TG_Item item = Items.At(aIndex);
                // A cell covered by high items accepts the tool at once, before the item itself is
                // examined.
                if (CheckHasHighItems(aIndex)) { return true; }
                if (item == null || item.IsItemNone() || item.IsItemPea())
                {
                    logger.Info("此道具无法在当前位置使用");
                    return false;
                }
            }
            // This chain starts a fresh if, so TT_PONG also falls through here. TT_PONG matches
            // none of these branches and reaches the final return.
            if (type == Msg.ToolType.TT_HOR || type == Msg.ToolType.TT_VER || type == Msg.ToolType.TT_GOLD)
            {
                TG_Item item = Items.At(aIndex);
                if (CheckHasHighItems(aIndex)) { return true; }
                if (item == null || item.IsItemNone() || item.IsItemNust() || item.IsItemPea())
                {
                    logger.Info("此道具无法在当前位置使用");
                    return false;
                }
            }
            else if (type == Msg.ToolType.TT_SWAP)
            {
                TG_Item item = Items.At(aIndex);
                TG_Item bItem = Items.At(bIndex);
                if (item == null || bItem == null) { return false; }
                // Swapping requires adjacent cells, and both items must pass their own
                // CheckCellCouldMove.
                if (!checkIsNeighbor(item.SitePos, bItem.SitePos))
                {
                    logger.Info("不相邻的两个道具无法交换");
                    return false;
                }
                if (!item.CheckCellCouldMove() || !bItem.CheckCellCouldMove())
                {
                    logger.Info("此道具无法在当前位置使用");
                    return false;
                }
            }
            return iCan;
        }
        /// <summary>
        /// 本回合A玩家是否可以使用此道具
        /// </summary>
        public bool GetACanUsePropCount(int toolType)
        {
            // Returns false when the player has no entry for the prop. Otherwise the answer comes
            // from the prop's own CanUseProp.
            if (AProps.ContainsKey(toolType))
            {
                TG_Prop prop = AProps.GetValue(toolType);
                return prop.CanUseProp();
            }
            return false;
        }
        /// <summary>
        /// 本回合B玩家是否可以使用此道具
        /// </summary>
        public bool GetBCanUsePropCount(int toolType)
        {
            if (BProps.ContainsKey(toolType))
            {
                TG_Prop prop = BProps.GetValue(toolType);
                return prop.CanUseProp();
            }
            return false;
        }

        /// <summary>
        /// 获取A玩家当前选择的免费道具
        /// </summary>
        public List<int> GetFreePropsAIDs()
        {
            // Returns the prop ids held in AProps, as a new list.
            return AProps.Select(prop => prop.Key).ToList();
        }
        /// <summary>
        /// 获取B玩家当前选择的免费道具
        /// </summary>
        public List<int> GetFreePropsBIDs()
        {
            return BProps.Select(prop => prop.Key).ToList();
        }
        /// <summary>
        /// 获取剩余的A玩家免费道具
        /// </summary>
        public TG_Prop GetAFreePropsNum(int id)
        {
            if (AProps.ContainsKey(id))
            {
                TG_Prop prop = AProps.GetValue(id);
                return prop;
            }
            return null;
        }
        /// <summary>
        /// 获取B玩家剩余的免费道具
        /// </summary>
        public TG_Prop GetBFreePropsNum(int id)
        {
            if (BProps.ContainsKey(id))
            {
                TG_Prop prop = BProps.GetValue(id);
                return prop;
            }
            return null;
        }
        /// <summary>
        /// 获取A玩家选择的付费道具
        /// </summary>
        public List<int> GetChargePropsAIDs()
        {
            return AProps.Select(prop => prop.Key).ToList();
        }
        /// <summary>
        /// 获取B玩家选择的付费道具
        /// </summary>
        public List<int> GetChargePropsBIDs()
        {
            return BProps.Select(prop => prop.Key).ToList();
        }
        /// <summary>
        /// 获取A玩家的付费道具
        /// </summary>
        public TG_Prop GetAChargePropsNum(int id)
        {
            if (AProps.ContainsKey(id))
            {
                TG_Prop prop = AProps.GetValue(id);
                return prop;
            }
            return null;
        }
        /// <summary>
        /// 获取B玩家的付费道具
        /// </summary>
        public TG_Prop GetBChargePropsNum(int id)
        {
            if (BProps.ContainsKey(id))
            {
                TG_Prop prop = BProps.GetValue(id);
                return prop;
            }
            return null;
        }

        /// <summary>
        /// 当前关卡的道具列表
        /// </summary>
        public List<int> GetStagePropsIDs()
        {
            // Returns the prop ids configured for the stage in StageDate.Items.
            return StageDate.Items.Select(pair => pair.Key).ToList();
        }

        /// <summary>
        /// 本场次道具可已购买次数
        /// </summary>
        public int GetPropBuyableTimes(int id)
        {
            // Reads only A's props and returns BuyedCount. It returns 0 when the id is absent.
            if (AProps.ContainsKey(id))
            {
                TG_Prop prop = AProps.GetValue(id);
                return prop.BuyedCount;
            }
            return 0;
        }

        public int GetAUsedPropCount()
        {
            // Sums UsedCount across every prop A holds.
            return AProps.Values.Sum(prop => prop.UsedCount);
        }

        public int GetBUsedPropCount()
        {
            return BProps.Values.Sum(prop => prop.UsedCount);
        }
        /// <summary>
        /// 获取当前传染进度用于渲染界面
        /// </summary>
        public float GetAChuanranProgress()
        {
            // Gives A's share of the combined infect counts. With AChuanran 3 and BChuanran 1, the
            // result is 0.75.
            float progress = (float)AChuanran / (float)(AChuanran + BChuanran);
            return progress;
        }

        /// <summary>
        /// 当前是不是A的回合
        /// </summary>
        public bool IsARound()
        {
            if (m_Status == Msg.GameStatus.GS_ARound)
            {
                return true;
            }
            return false;
        }

        #region 计分
        /// <summary>
        /// Adds a combo bonus to score. The combo is capped at 10, and the bonus is (score / 10) *
        /// combo using integer division. With score 50 and combo 3, the player gets 50 + 5 * 3 =
        /// 65. A score below 10 never earns a bonus. Points go to the player of the current round.
        /// Any other status adds nothing. On the client, the handle is then told to refresh the
        /// score.
        /// </summary>
        public void AddScore(int score, int index)
        {
            int comboValue = Math.Min(10, combo);
            int remotAdd = score + (score / 10) * comboValue;
            if (m_Status == Msg.GameStatus.GS_ARound)
            {
                AScore += remotAdd;
            }
            else if (m_Status == Msg.GameStatus.GS_BRound)
            {
                BScore += remotAdd;
            }
            if (IsClient)
            {
                handle.OnUpdataScore(this);
            }
        }
        #endregion

        #region 打印
        public void PrintBlockId()
        {
            // Logs each row as comma-prefixed values, keeping only the last digit of each BlockId.
            // The builder is emptied before each row so that every log line holds one row.
            StringBuilder sb = new StringBuilder();
            for (int y = 0; y < ColNum; y++)
            {
                sb.Remove(0, sb.Length);
                for (int x = 0; x < RowNum; x++)
                {
                    TG_Item item = Items.At(y * ColNum + x);
                    sb.Append(",");
                    sb.Append(item.BlockId % 10);
                }
                logger.Debug(sb.ToString());
            }
            logger.Debug("-------------round{0}", round);
        }

        public void PrintMarked()
        {
            // Logs each cell as MarkedHor.MarkedVel, with cells separated by a vertical bar.
            StringBuilder sb = new StringBuilder();
            for (int y = 0; y < ColNum; y++)
            {
                sb.Remove(0, sb.Length);
                for (int x = 0; x < RowNum; x++)
                {
                    TG_Item item = Items.At(y * ColNum + x);
                    if (x > 0) { sb.Append("|"); }
                    sb.Append(item.MarkedHor);
                    sb.Append(".");
                    sb.Append(item.MarkedVel);
                }
                logger.Debug(sb.ToString());
            }
            logger.Debug("-------------round{0}", round);
        }
        #endregion

        public Msg.GameStatus GetGameStatus()
        {
            return m_Status;
        }

        //判断是不是目标
        public bool IsTarget(TG_Item item, bool isA)
        {
            // A BlockId counts as a target for a side if it matches any of that side's task
            // targets or any target inside that side's roll targets.
            if (isA)
            {
                if (ATaskTargets.Any(target => target.Target == item.BlockId))
                {
                    return true;
                }
                else
                {
                    if (ARollTargets.SelectMany(rollTarget => rollTarget.Targets).Any(target => target.Target == item.BlockId))
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (BTaskTargets.Any(target => target.Target == item.BlockId))
                {
                    return true;
                }
                else
                {
                    if (BRollTargets.SelectMany(rollTarget => rollTarget.Targets).Any(target => target.Target == item.BlockId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool CheckAddMark(TG_Item item)
        {
            // A cell can be marked only if it is not already marked, lies in the range 0 to
            // MaxIndex, has no venonat, and has no cloud over it in the Clouds layer.
            if (item.MarkedAlready)
            {
                return false;
            }
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            if (item.ExistVenonat())
            {
                return false;
            }
            if (Clouds.At(index).IsItemCloud()) { return false; }
            return true;
        }

        public bool CheckIsBlackTarget(TG_Item item)
        {
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            if (item.MarkedAlready) { return false; }
            // Same range and marked tests as CheckAddMark. In addition, the item must report
            // IsBlackTarget, and the cell must have no cloud.
            if (!item.IsBlackTarget()) { return false; }
            if (Clouds.At(index).IsItemCloud()) { return false; }
            return true;
        }

        #region FallDown
        /// <summary>
        /// A straight fall needs a button that is not of the null type and no mesh. The railing on
        /// the item's own cell must not stop with code 2, and the railing of the cell below must
        /// not stop with code 1.
        /// </summary>
        public bool CheckCellVerticalFallDown(TG_Item item)
        {
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item block = Buttons.At(index);
            if (block.IsItemNull()) { return false; }
            TG_Item mesh = Meshs.At(index);
            if (mesh.IsItemMesh()) { return false; }
            TG_Item selfRailing = Railings.At(index);
            if (selfRailing.IsItemRailing() && selfRailing.CheckStopMove(2)) { return false; }
            //查看下一个位置的格子屏障是否影响当前的下落
            int botIndex = GetBottomItem(index);
            // On the last row GetBottomItem returns -1, so the railing below is not checked.
            if (botIndex > 0)
            {
                selfRailing = Railings.At(botIndex);
                if (selfRailing.IsItemRailing() && selfRailing.CheckStopMove(1)) { return false; }
            }

            return true;
        }
        public bool CheckCellFallDown(TG_Item item)
        {
            // Same as the vertical check but with no railing tests: only the button and mesh
            // layers matter.
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item block = Buttons.At(index);
            if (block.IsItemNull()) { return false; }
            TG_Item mesh = Meshs.At(index);
            if (mesh.IsItemMesh()) { return false; }
            return true;
        }
        public bool CheckCellCouldMove(TG_Item item)
        {
            // A cell can be moved only if it has no mesh, no cloud and no venonat.
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item mesh = Meshs.At(index);
            if (mesh.IsItemMesh()) { return false; }
            TG_Item clound = Clouds.At(index);
            if (clound.IsItemCloud()) { return false; }
            if (item.ExistVenonat())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Tells whether an empty cell can receive a falling item. It needs a button not of the
        /// null type. Its own railing must not stop with code 1, and the railing above must not
        /// stop with code 2.
        /// </summary>
        public bool CheckCanDropIn(TG_Item item)
        {
            if (item.IsItemNone() == false) { return false; }
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item block = Buttons.At(index);
            if (block.IsItemNull()) { return false; }
            // A cross button passes the question down to the cell below, recursively, so an item
            // can pass through a stack of crosses. It is false if the column ends first.
            if (block.IsItemCross())
            {
                int temIndex = GetBottomItem(item.Index, false);
                if (temIndex > 0)
                {
                    TG_Item temItem = this.Items[temIndex];
                    return CheckCanDropIn(temItem);
                }
                return false;
            }

            TG_Item selfRailing = Railings.At(index);
            if (selfRailing.IsItemRailing() && selfRailing.CheckStopMove(1)) { return false; }
            int topIndex = GetTopItem(index);
            if (topIndex > 0)
            {
                selfRailing = Railings.At(topIndex);
                if (selfRailing.IsItemRailing() && selfRailing.CheckStopMove(2)) { return false; }
            }
            return true;
        }
        /// <summary>
        /// Checks a diagonal slide into the empty bottom-right cell, whose button may be neither
        /// the null type nor a cross. Either of two routes may be open. The first goes through the
        /// right neighbour: own railing code 4, right railing codes 3 and 2, target railing code 1.
        /// The second goes through the cell below: own code 2, below codes 1 and 4, target code 3.
        /// </summary>
        public bool CheckCanSildeRigh(TG_Item item)
        {
            int index = GetBottomRightItem(item.Index);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item block = Items.At(index);
            if (block == null) { return false; }
            if (block.IsItemNone() == false) { return false; }
            block = Buttons.At(index);
            if (block.IsItemNull() || block.IsItemCross()) { return false; }
            TG_Item item1 = Railings.At(item.Index), itemR = Railings.At(GetRightItem(item.Index)),
                item2 = Railings.At(index), item3 = Railings.At(GetBottomItem(item.Index));

            if ((item1.CheckStopMove(4) == false && itemR.CheckStopMove(3) == false && itemR.CheckStopMove(2) == false && item2.CheckStopMove(1) == false))
            {
                return true;
            }
            if ((item1.CheckStopMove(2) == false && item3.CheckStopMove(1) == false && item3.CheckStopMove(4) == false && item2.CheckStopMove(3) == false))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Mirror of the right slide with codes 3 and 4 swapped. One route goes through the left
        /// neighbour and the other through the cell below, into the empty bottom-left cell.
        /// </summary>
        public bool CheckCanSildeLeft(TG_Item item)
        {
            int index = GetBottomLeftItem(item.Index);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item block = Items.At(index);
            if (block == null) { return false; }
            if (block.IsItemNone() == false) { return false; }
            block = Buttons.At(index);
            if (block.IsItemNull() || block.IsItemCross()) { return false; }
            TG_Item item1 = Railings.At(item.Index), itemR = Railings.At(GetLeftItem(item.Index)),
                item2 = Railings.At(index), item3 = Railings.At(GetBottomItem(item.Index));
            if ((item1.CheckStopMove(3) == false && itemR.CheckStopMove(4) == false && itemR.CheckStopMove(2) == false && item2.CheckStopMove(1) == false))
            {
                return true;
            }
            if ((item1.CheckStopMove(2) == false && item3.CheckStopMove(1) == false && item3.CheckStopMove(3) == false && item2.CheckStopMove(4) == false))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// An empty cell lets an item fall through only if its button has CanFallThrough set. The
        /// railing rules match CheckCanDropIn: own code 1 and code 2 on the cell above.
        /// </summary>
        public bool CheckCellThrough(TG_Item item)
        {
            if (item.IsItemNone() == false) { return false; }
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item block = Buttons.At(index);
            if (block.CanFallThrough == false) { return false; }
            TG_Item selfRailing = Railings.At(index);
            if (selfRailing.IsItemRailing() && selfRailing.CheckStopMove(1)) { return false; }
            int topIndex = GetTopItem(index);
            if (topIndex > 0)
            {
                selfRailing = Railings.At(topIndex);
                if (selfRailing.IsItemRailing() && selfRailing.CheckStopMove(2)) { return false; }
            }
            return true;
        }
        #endregion
        #region Ice
        public bool CheckFlowIce(TG_Item item)
        {
            // Ice can spread onto a cell that has no ice yet and whose button reports
            // IsCanEnterButton.
            int index = item.Index;
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item iceItem = Ices.At(index);
            if (iceItem.IsItemNone() == false) { return false; }
            TG_Item btnItem = Buttons.At(index);
            if (btnItem.IsCanEnterButton() == false) { return false; }
            return true;
        }
        #endregion
        #region Venom
        public bool CheckVenom(TG_Item item)
        {
            // Venom needs a cell with an empty mesh layer, an empty cloud layer and no venonat,
            // and the item itself must report IsCanVenom.
            int index = item.GetItemIndex(ColNum);
            if (index < 0 || index > MaxIndex) { return false; }
            TG_Item mesh = Meshs.At(index);
            if (mesh.IsItemNone() == false) { return false; }
            TG_Item clound = Clouds.At(index);
            if (clound.IsItemNone() == false) { return false; }
            if (item.ExistVenonat())
            {
                return false;
            }
            if (item.IsCanVenom())
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
