/*
 * Links game state to the view and to the task targets. Most view calls go through handle and run
 * only when IsClient is true. StartPlayBack clears IsClient and sets IsPlayBack, so reconnect
 * playback runs the logic without animations until FinishPlayBack restores both flags. Board cells
 * are addressed by a flat index built as Y * ColNum + X, while the rollback lookups read
 * StageDate.Blocks in rows of nine. The target getters choose between the fixed task lists and the
 * current group of rolling targets, and EnterNextFrame decides whether the next step comes from
 * playback, replay, a finish-round request or handing control back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Msg;
using UnityEngine;

namespace Core.Objects {
    /// <summary>
    /// 游戏逻辑
    /// </summary>
    public partial class TG_Game {

        /// <summary>
        /// 获取元素原先初始化的位置
        /// </summary>
        /// <param name="itemIdx"></param>
        /// <returns></returns>
        public int GetDropPathOrigin(int itemIdx) {
            // An index at or past Items.Count yields -1 instead of an item lookup.
            if (itemIdx >= Items.Count)
            {
                return -1;
            }
            // DropPaths[0] is the first point recorded for the item, so the result is the cell it
            // started from, and DropPaths must hold at least one point here.
            int origin = 0;
            // X is added to Y times ColNum. Example: X=2, Y=3, ColNum=9 gives 29.
            origin = Items[itemIdx].DropPaths[0].X + Items[itemIdx].DropPaths[0].Y * ColNum;

            return origin;
        }

        /// <summary>
        /// 延时做AI兑换
        /// </summary>
        /// <param name="time">多长时间后进行判断</param>
        public void OnAiDoExchange(float time) {
            if (m_Status == GameStatus.GS_AVictory || m_Status == GameStatus.GS_BVictory||m_Status==GameStatus.GS_Draw)
            {
                // 如果双方已经胜利直接返回，不处理AI不动问题
                return;
            }
            // doAiExchange runs later through handle's timer, so the game-over test above reflects
            // the status when the call is scheduled, not when the timer fires.
            handle.OnAddTimer(this, time, doAiExchange);
        }

        public void OnAiDoNoHaveTime() {
            // Uses the same timer path as OnAiDoExchange with zero delay, but makes no game-over
            // status check.
            handle.OnAddTimer(this, 0, doAiExchange);
        }

        // 播放黑洞特效
        public void PlayBlackEffect(int index) {
            // 客户端的时候
            if (IsClient)
            {
                //把这个标识设置为true
                curRoundHasBlack = true;
                // curRoundHasBlack is set only on the client path, so on a non-client run this
                // call changes neither the flag nor the view.
                handle.OnPlayBlackHole(this, index);
            }
        }

        public void PlayEffect(int index, EffectType effectType) {
            // Non-client runs skip the effect entirely, and game state is not changed either way.
            if (IsClient)
                handle.OnPlayEffect(this, index, effectType);
        }

        /// <summary>
        /// 播放神奇石头的特效
        /// </summary>
        /// <param name="index"></param>
        /// <param name="orientation"></param>
        private void PlayMagicStoneEffect(int index, int orientation, float delay) {
            // Forwarded to the view with orientation and delay unchanged, and only on the client.
            if (IsClient)
                handle.OnPlayMagicStone(index, orientation, delay);
        }

        //播放目标动画
        private void PlayReceiveTargetsAnim(int id, int index, int itemType, float delay = 0) {
            // Unlike the Play*Effect helpers, this does not test IsClient itself; the
            // layer-decrease callers below make that test before calling it.
            handle.OnAniToTargets(this, id, index, itemType, delay);
        }
        //播放目标全部失败动画
        private void PlayDefeadTargetAnim() {
            // Has no IsClient test either, so callers decide whether the defeat animation may run.
            handle.OnAniToDefeatTargets(this);
        }
        //刷新目标
        private void RefreshTaskTarget() {
            handle.OnRefreshTaskTarget();
        }


        /// <summary>
        /// Returns the stage's original id for one cell of a scrolled board, in layer layerIdx (1
        /// to 7). Rows are taken as nine blocks wide, so totalLineNum = Blocks.Count / 9. Scrolling
        /// up counts scrolledLine rows from the top, and scrolling down counts back from a window
        /// nine rows above the bottom. Example: 126 blocks gives 14 rows, so scrolledLine 2
        /// downward starts at (14 - 9 - 2) * 9 = 27, and idx 5 reads block 32.
        /// </summary>
        public int GetRollBackItemID(int scrolledLine, int idx, int layerIdx, bool isScrollUp) {
            int totalLineNum = (StageDate.Blocks.Count / 9);
            int index = 0;
            if (isScrollUp)
            {
                index = scrolledLine * 9;
            } else {
                index = (totalLineNum - 9 - scrolledLine) * 9;
            }
            // A negative start, which happens when there are fewer rows than the window plus the
            // scroll, is clamped to the first block.
            index = Math.Max(0, index);
            int blockIndex = index + idx;
            int retID = 0;
            switch (layerIdx)
            {
                case 1:
                    retID = StageDate.Blocks[blockIndex].Id1;
                    break;
                case 2:
                    retID = StageDate.Blocks[blockIndex].Id2;
                    // In layer 2, an id whose last decimal digit is 9 is replaced by the
                    // StageItemIdDic entry for that block, so the dictionary must hold that
                    // block's key.
                    if (retID % 10 == 9)
                    {
                        retID = StageItemIdDic[blockIndex];
                    }
                    break;
                case 3:
                    retID = StageDate.Blocks[blockIndex].Id3;
                    break;
                case 4:
                    retID = StageDate.Blocks[blockIndex].Id4;
                    break;
                case 5:
                    retID = StageDate.Blocks[blockIndex].Id5;
                    break;
                case 6:
                    retID = StageDate.Blocks[blockIndex].Id6;
                    break;
                case 7:
                    retID = StageDate.Blocks[blockIndex].Id7;
                    break;
                // Layer numbers outside 1 to 7 return -1.
                default:
                    retID = -1;
                    break;
            }
            return retID;
        }


        /// <summary>
        /// Uses the same row arithmetic as GetRollBackItemID but always reads layer 1 (Id1) of the
        /// block.
        /// </summary>
        public int GetRollBackInfect(int scrolledLine, int idx, bool isScrollUp) {
            int totalLineNum = (StageDate.Blocks.Count / 9);
            int index = 0;
            if (isScrollUp)
            {
                index = scrolledLine * 9;
            } else {
                index = (totalLineNum - 9 - scrolledLine) * 9;
            }
            index = Math.Max(0, index);
            int blockIndex = index + idx;
            int retID = StageDate.Blocks[blockIndex].Id1;
            return retID;
        }

        //获取鸡蛋level
        public int GetEggLevel(int index) {
            // Any cell that does not hold an egg reports level 0.
            if (Items[index].IsItemEgg())
            {
                TG_ItemEgg itemEgg = Items[index] as TG_ItemEgg;
                return itemEgg.Level;
            }

            return 0;
        }

        //礼物减少一层时播放目标动画
        public void GiftDecreateLayer(TG_Item item) {
            // Items already detached from a game are ignored before any index is computed.
            if (item == null || item.Game == null)
            {
                return;
            }
            // The index comes from the item's own SitePos, and the id shown belongs to whatever
            // sits in Items at that cell.
            int index = item.GetItemIndex(ColNum);
            if (IsClient)
            {
                PlayReceiveTargetsAnim(Items[index].BlockId, index, item.ItemType);
            }
        }

        //冰块减少一层时播放目标动画
        public void IceDecreateLayer(TG_Item item) {
            if (item == null || item.Game == null)
            {
                return;
            }
            int index = item.GetItemIndex(ColNum);
            if (IsClient)
            {
                // The block id is read from the Ices layer at the item's cell, not from the item
                // passed in.
                PlayReceiveTargetsAnim(Ices[index].BlockId, index, item.ItemType);
            }
        }

        //云块减少一层时播放目标动画
        public void CloudDecreateLayer(TG_Item item) {
            if (item == null || item.Game == null)
            {
                return;
            }
            int index = item.GetItemIndex(ColNum);
            if (IsClient)
            {
                // The block id is read from the Clouds layer at the item's cell, not from the item
                // passed in.
                PlayReceiveTargetsAnim(Clouds[index].BlockId, index, item.ItemType);
            }
        }

        /// <summary>
        /// 开始客户端播放
        /// </summary>
        public void StartPlayBack() {
            // With IsClient false, every client-only view call in this class is skipped while
            // reconnect frames are applied, and EnterNextFrame checks IsPlayBack before anything
            // else.
            IsClient = false;
            IsPlayBack = true;
        }
        /// <summary>
        /// 结束客户端播放
        /// </summary>
        public void FinishPlayBack() {

            // Sets back the exact opposite pair of flags that StartPlayBack set.
            IsClient = true;
            IsPlayBack = false;
        }

        /// <summary>
        /// 开始客户端回放
        /// </summary>
        public void StartReplay() {
            // Replay leaves IsClient unchanged, so view calls keep running, and EnterNextFrame
            // then reads the next replay frame through a timer.
            IsReplay = true;
        }

        /// <summary>
        /// 客户端回放结束
        /// </summary>
        public void FinishReplay() {
            IsReplay = false;
        }

        //刷新鸡蛋
        public void RefreshEggItem(TG_ItemEgg itemEgg) {
            //客户端才执行业务，而不是回放，否则不会检测游戏从回放切换到交互
            if (IsClient)
            {
                var index = itemEgg.GetItemIndex(ColNum);

                handle.OnRefreshEgg(index, itemEgg.DelayExplode);
            }

            // The debug log is written whether or not the view was refreshed.
            this.logger.Debug("刷新鸡蛋：{0} 当前的level ：{1}",itemEgg.Index,itemEgg.Level);
        }
        //刷新礼物
        public void RefreshGiftItem(TG_ItemGift itemGift) {
            if (IsClient)
            {
                int index = itemGift.GetItemIndex(ColNum);
                handle.RefreshGiftItem(index, itemGift.GiftLevel, itemGift.DelayExplode);
            }
        }
        //刷新冰块
        public void RefreshItemIce(TG_Item ice) {
            if (IsClient)
            {
                int index = ice.GetItemIndex(ColNum);

                // icelevel 等  1冰一层 2冰两层 0已经破了 delay
                handle.RefreshItemIce(index, (ice as TG_ItemIce).IceLevel, ice.DelayExplode);
            }
        }

        /// <summary>
        /// Works like RefreshItemIce but reads IceLevel through a TG_ItemFlowIce cast, and it still
        /// calls the view's RefreshItemIce.
        /// </summary>
        public void RefreshItemFlowIce(TG_Item ice) {
            if (IsClient)
            {
                int index = ice.GetItemIndex(ColNum);

                // icelevel 等  1冰一层 2冰两层 0已经破了 delay
                handle.RefreshItemIce(index, (ice as TG_ItemFlowIce).IceLevel, ice.DelayExplode);
            }
        }
        //刷新道具盒
        public void RefreshToolBoxHitTimes(TG_ItemToolBox toolBox) {
            if (IsClient)
            {
                int index = toolBox.GetItemIndex(ColNum);

                handle.RefreshToolBoxHitTimes(index, toolBox.HitTimes);
            }
        }

        //刷新道具.
        public void RefreshToolBoxProp(TG_ItemToolBox toolBox) {
            if (IsClient)
            {
                int index = toolBox.GetItemIndex(ColNum);

                // The view receives whatever GetCurProp returns for the box at this moment.
                handle.RefreshToolBoxProp(index, toolBox.GetCurProp());
            }
        }

        public TG_ItemToolBox GetToolBoxItem(int idx) {
            // Only indices 0 to 80 (81 cells) are accepted; anything else logs an error and
            // returns null.
            if (idx < 0 || idx > 80)
            {
                logger.Error("GetToolBoxItem 参数非法 idx  " + idx );
                return null;
            }

            // A valid index whose item is not a tool box also returns null, so the two null
            // results look the same to a caller.
            if (this.Items[idx].IsItemToolBox())
            {
                return Items[idx] as TG_ItemToolBox;
            }

            return null;
        }

        /// <summary>
        /// 刷新云块的块级别
        /// </summary>
        /// <param name="itemCloud"></param>
        public void RefreshCloudItem(TG_Item itemCloud) {

            if (IsClient)
            {
                //获取云块对应的块索引 
                int index = itemCloud.GetItemIndex(ColNum);

                // Expects itemCloud to be a TG_ItemCloud, because Level is read through that cast.
                handle.RefreshCloudItem(index, (itemCloud as TG_ItemCloud).Level, itemCloud.DelayExplode);
            }
        }

        /// <summary>
        /// 判断当前的目标组是否为目标滚动
        /// </summary>
        /// <returns></returns>
        public bool GetIsARollTarget() {
            // True while rolling targets exist and aRollIndex has not passed the last group; once
            // the index reaches Count, the rolling phase is over.
            if (ARollTargets.Count > 0 && aRollIndex < ARollTargets.Count)
            {
                return true;
            }

            return false;
        }

        public bool GetIsBRollTarget() {
            if (BRollTargets.Count > 0 && bRollIndex < BRollTargets.Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取当前的玩家的小目标
        /// </summary>
        /// <returns></returns>
        public List<TG_TaskTarget> GetATargets() {
            int arCount = ARollTargets.Count;
            // Rolling groups are used only when the stage does not sync collect targets and a
            // group remains at aRollIndex; otherwise the fixed ATaskTargets list is returned.
            // Example: with 3 groups, aRollIndex 1 returns the second group's targets, while
            // aRollIndex 3 falls back to ATaskTargets.
            if (!StageDate.IsSyncCollectTarget && arCount > 0 && aRollIndex < arCount)
            {
                return ARollTargets[aRollIndex].Targets;
            }

            return ATaskTargets;
        }

        /// <summary>
        /// 主要是点击关卡目标任务界面中的目标,以便加载目标图片
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public TG_TaskTarget GetATarget(int idx) {
            var res = GetATargets();
            // idx must lie within the list GetATargets returns at this moment, and that list can
            // change as aRollIndex advances; an out-of-range idx makes the list indexer throw.
            return res[idx];
        }

        public List<TG_TaskTarget> GetBTargets() {
            int brCount = BRollTargets.Count;
            // Follows the same selection rule as GetATargets, using BRollTargets and bRollIndex.
            if (!StageDate.IsSyncCollectTarget && brCount > 0 && bRollIndex < brCount)
            {
                return BRollTargets[bRollIndex].Targets;
            }

            return BTaskTargets;
        }

        /// <summary>
        /// 主要是点击关卡目标任务界面中的目标,以便加载目标图片
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public TG_TaskTarget GetBTarget(int idx) {
            var res = GetBTargets();
            return res[idx];
        }

        public bool CheckCanUseTools(int type, int aIndex, int bIndex) {
            // The int is cast to ToolType and passed on together with both board indices.
            return canUseTools((ToolType)type, aIndex, bIndex);
        }

        /// <summary>
        /// 获取特定工具的使用时间
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private float GetUseToolTime(ToolType type) {
            // TT_SWAP and any type not listed both return 0.
            float time = 0;
            switch (type) {
                case ToolType.TT_PONG:
                    time = TG_TimeDefine.UsePongToolTime;
                    break;
                case ToolType.TT_GOLD:
                    time = TG_TimeDefine.UseGoldToolTime;
                    break;
                case ToolType.TT_HOR:
                    time = TG_TimeDefine.UseHorToolTime;
                    break;
                case ToolType.TT_VER:
                    time = TG_TimeDefine.UseVerToolTime;
                    break;
                case ToolType.TT_SWAP:
                    time = 0;
                    break;
                case ToolType.TT_REFRESH:
                    time = TG_TimeDefine.UseResetToolTime;
                    break;
                case ToolType.TT_ADDSTEP3:
                    time = TG_TimeDefine.UseAdd3StepToolTime;
                    break;
                case ToolType.TT_ADDSTEP5:
                    time = TG_TimeDefine.UseAdd5StepToolTime;
                    break;
                default:
                    break;
            }

            return time;
        }

        /// <summary>
        /// 判断是否存在可以使用的道具(关卡限制用道具)
        /// </summary>
        /// <returns></returns>
        public bool ExistUseToolTimes() {
            // With the limit on, only one tool use is allowed: usedToolTimes 0 returns true, and 1
            // or more returns false. Without the limit the result is always true.
            if (!StageDate.IsLimitUsePropCount || usedToolTimes < 1)
            {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 玩家A获取号完成任务个数
        /// </summary>
        /// <returns></returns>
        public int APlayerCompleteTaskNum() {
            var taskTargets = ATaskTargets;
            // Sums Cur over ATaskTargets only, so a rolling target group is not counted even when
            // GetATargets would return one.
            return taskTargets.Sum(t => t.Cur);
        }

        /// <summary>
        /// 玩家B获取号完成任务个数
        /// </summary>
        /// <returns></returns>
        public int BPlayerCompleteTaskNum() {
            var taskTargets = BTaskTargets;
            return taskTargets.Sum(t => t.Cur);
        }

        /// <summary>
        /// 使用道具的信息
        /// </summary>
        public struct UseToolInfo {
            public long PlayerId;
            public ToolType Type;
            public int AIndex;
            public int BIndex;
            public bool IsBagProps;

            /// <summary>
            /// Resets to the default state: player 0, TT_PONG as the type, both indices -1 and not
            /// a bag prop.
            /// </summary>
            public void Clear() {
                PlayerId = 0;
                Type = ToolType.TT_PONG;
                AIndex = -1;
                BIndex = -1;
                IsBagProps = false;
            }
        }

        public void OnHandleUseProp(long playerId, int type, int aIndex, int bIndex, bool reduceStep)
        {
            // A null result from HandleUseTools means the tool was not applied, so
            // handle.OnRecoverOperation is called instead of moving on.
            if (HandleUseTools(playerId, (ToolType)type, aIndex, bIndex, reduceStep) == null)
            {
                handle.OnRecoverOperation();
                logger.Debug("当前无法使用道具！");
            }
        }

        public void OnHandleBuyProps(long playerId, int propId, int num)
        {
            // On success the view is told the purchase finished, and then EnterNextFrame runs with
            // needFinishRound false, which outside playback or replay also ends in
            // OnRecoverOperation.
            if (HandleBuyProps(playerId, propId, num) != null)
            {
                handle.OnBuyPropsFinish();
                EnterNextFrame(0, false);
            }
            else
                handle.OnRecoverOperation();
        }

        public void OnHandleFinishRound(long playerId, int serial)
        {
            try
            {
                this.logger.Debug("切换回合：{0}", m_Status);
                HandleChangeRound(playerId, serial);
            }
            catch (Exception e)
            {
                this.logger.Error("OnHandleFinishRound error. :{0}", e);
                // The exception is logged and then rethrown with its original stack, so callers
                // still see the failure.
                throw;
            }
        }

        /// <summary>
        /// 获取记录条数
        /// </summary>
        /// <returns></returns>
        public int GetGameLogicsCount()
        {
            // A null GameLogics list counts as zero records.
            if (GameLogics == null)
            {
                return 0;
            }
            return GameLogics.Count;
        }
        /// <summary>
        /// 显示Combo值
        /// </summary>
        public void ShowPlayerCombo()
        {
            // An m_Link of zero or less shows no combo tip.
            if (m_Link > 0)
            {
                handle.OnComboTips(m_Link);
            }
        }


        /// <summary>
        /// 获取最后一次逻辑记录
        /// </summary>
        /// <returns></returns>
        public int GetLastGameLogicType()
        {
            // Returns 0 for an empty list; otherwise returns the LogicType of the newest record,
            // cast to int.
            int sum = GameLogics.Count;
            if (GameLogics.Count > 0)
            {
                return (int)GameLogics[sum - 1].LogicType;
            }
            return 0;
        }


        // 滚动任务目标是否已全部完成
        public bool IsCompleteRollTask(bool isAPlayer) {
            int count = isAPlayer ? ARollTargets.Count : BRollTargets.Count;
            int rollIndex = isAPlayer ? aRollIndex : bRollIndex;
            // Having no rolling targets counts as complete; otherwise the task is complete once
            // the roll index has passed the last group, for example count 3 with index 3.
            if (count <= 0)
            {
                return true;
            }

            if (count > 0 && rollIndex >= count)
            {
                return true;
            }

            return false;
        }

        public bool CantRandomAllItem {
            get { return cantRandomAllItem; }
        }

        /// <summary>
        /// Ends a client round by taking the needFinishRound branch of EnterNextFrame with no
        /// delay.
        /// </summary>
        private void doClientFinishRound() {
            EnterNextFrame(0, true);
        }

        /// <summary>
        /// The Count test short-circuits, so LastOrDefault is reached only when the list is
        /// non-empty, and the result is then true only if the newest record is LT_ChangeRound.
        /// </summary>
        public bool CheckNotIsSendRoundFinish() {
            //回合结束 没有下一步了才行
            return (GameLogics.Count <= 0 || GameLogics.LastOrDefault().LogicType == LogicType.LT_ChangeRound);
        }

        /// <summary>
        /// Chooses the source of the next step in a fixed order: reconnect playback, then replay,
        /// then a finish-round request, then OnRecoverOperation. delayTime is used only by the
        /// replay timer, and needFinishRound matters only when neither playback nor replay is
        /// active.
        /// </summary>
        private void EnterNextFrame(float delayTime, bool needFinishRound) {
            if (IsPlayBack)
            {
                handle.OnReadReconnectGameFrame();
            }
            else if (IsReplay)
            {
                handle.OnAddTimer(this, delayTime, handle.OnReadReplayFrame);
            }
            else if (needFinishRound){
                handle.OnRequestFinishRound();
            }
            else {
                handle.OnRecoverOperation();
            }
        }

        /// <summary>
        /// Returns true when the list holds three or more entries.
        /// </summary>
        private static bool it(List<int> list) {
            return list.Count >= 3;
        }
    }
}
