/*
 * Drives a match-three stage from the opening drop through each turn to the final result, in both
 * a single-player mode and a two-player (A/B) mode. The opening runs doBeginGame_Drop, then
 * doBeginGame_RandomExchange, then handle.OnGameStart, with timers inserted between them on the
 * client. When a move settles, DoFinishRound advances the round and asks DoCheckGameStatus for a
 * winner. It then either ends through doFinishGame, which adds leftover bonuses in doEndingTime,
 * or passes the turn through doChangePlayer. doRemove relies on DoAddMark to first write run
 * lengths onto items, and then spends those marks on special patterns from the largest to the
 * smallest. m_Status, m_Link, isCombo and the step counters are the state these paths share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Msg;
using UnityEngine;
using Random = System.Random;
using Newtonsoft.Json;

namespace Core.Objects {
    public partial class TG_Game {

        #region Begin Game

        /// <summary>
        /// From doBeginGame()
        /// </summary>
        void doBeginGame_Drop() {
            // Fills the board and resets item state before any exchange or start callback runs. On
            // the client with a positive MaxdropDelay, the exchange is deferred through the
            // handle's timer; otherwise it runs synchronously.
            doDropImpl();
            doResetItemState_Drop();
            if (IsClient && MaxdropDelay > 0) {
                float delay = MaxdropDelay;
                handle.OnAddTimer(this, delay, doBeginGame_RandomExchange);
            } else {
                doBeginGame_RandomExchange();
            }
        }
        void doBeginGame_RandomExchange()
		{      
            // doRandomExchangeAllItem reports whether a reshuffle happened. When it did, game
            // start waits TG_TimeDefine.RefreshStage on a timer; otherwise OnGameStart fires
            // immediately.
            bool isign = doRandomExchangeAllItem();
		    if(isign)
            {
                handle.OnAddTimer(this, TG_TimeDefine.RefreshStage, handle.OnGameStart);
            }
            else
            {
                handle.OnGameStart();
            }
          
        }

        #endregion

        /// <summary>
        /// Called When one execution code finish.
        /// </summary>
        public void DoFinishRound() {
            // Called once a move and its cascades have settled. The round advances in single mode,
            // or in two-player mode when the move cost a step (isReduceStep) and did not chain a
            // combo. A combo therefore keeps the same player on the same round while m_Link keeps
            // growing.
            isFinishDrop = true;
            //Change round.
            if (StageDate.SingelModel || (!StageDate.SingelModel && !isCombo && isReduceStep)) {
                // Resetting m_Link ends the combo chain, so ReduceStep charges a step again on the
                // next move. The round counter increments even when the game is about to end just
                // below.
                m_Link = 0;
                this.usedToolTimes = 0;
                this.round++;
            }

            // The finish check runs after the round bookkeeping but before the turn switch. A
            // finished game therefore never hands the turn over, raises OnEnd or reshuffles.
            if (this.doCheckGameFinish()) {
                this.doFinishGame();
                return;
            }
            // Same condition as the round advance above minus the single-mode case, so in
            // two-player mode the turn switches exactly when the round advanced.
            if (!StageDate.SingelModel  && !isCombo && isReduceStep){
                this.doChangePlayer();
            }

            // OnEnd receives isCombo and isChange before they are cleared a few lines below;
            // moving this call after the resets would always pass false.
            handle.OnEnd(this, isCombo, isChange);
            // Stored as DateTime ticks of local time, in 100-nanosecond units.
            this.ChangeRoundTick = DateTime.Now.Ticks;

            // Per-round flags are cleared so the next move starts with no combo, change,
            // first-link or pending round-change state.
            isCombo = false;
            isChange = false;
            m_FirstLink = false;
            needChangeRoundLogic = false;
            //random after received logic.
            doRandomExchangeAllItem();
            //回放
            if (IsPlayBack)
            {
                // The next recorded frame is read only after every round-end step above has run,
                // including the reshuffle.
                logger.Debug("[转换回合]读帧:");
                handle.OnReadReconnectGameFrame();
            }
            else if (IsReplay)
            {
                logger.Debug("[转换回合]读帧:");
                handle.OnReadReplayFrame();
            }
        }

        /// <summary>
        /// Charges one step to whichever player's round it is. Nothing is charged when isReduceStep
        /// is false or while a combo chain is running (m_Link &gt; 0), so combo follow-ups are
        /// free. The remaining count drops only under a condition+step limit and is clamped at
        /// zero, while the used-step counter always grows; for example, AStepNum 1 becomes 0 and
        /// AUsedStepNum 4 becomes 5.
        /// </summary>
        void ReduceStep() {
            if (!isReduceStep || m_Link > 0) return;
            if (m_Status == GameStatus.GS_ARound) {
                if (StageDate.IsConditionLimit && StageDate.IsStepLimit) {
                    if (AStepNum > 0)
                        AStepNum = Math.Max(0, AStepNum- 1);
                }
                AUsedStepNum++;
            }
            if (m_Status == GameStatus.GS_BRound) {
                if (StageDate.IsConditionLimit && StageDate.IsStepLimit) {
                    if (BStepNum > 0)
                        BStepNum = Math.Max(0, BStepNum - 1);
                }
                BUsedStepNum++;
            }

            if (IsClient) {
                handle.OnUpdateStep();
            }
        }

        /// <summary>
        /// Hands the turn to the other player. If that player has exactly zero steps left,
        /// OnPlayerHaveNoStepTips is raised for them and the status is put back, so the same player
        /// moves again. Statuses other than the two round states are left untouched, and
        /// OnChangeRoundShow fires on the client even when the switch was reverted.
        /// </summary>
        void doChangePlayer() {
            logger.Debug("转换回合");
            if (m_Status == GameStatus.GS_ARound) {
                m_Status = GameStatus.GS_BRound;
                if (BStepNum == 0) {
                    handle.OnPlayerHaveNoStepTips(BplayerId);
                    m_Status = GameStatus.GS_ARound;//add back
                }
            }
            else if (m_Status == GameStatus.GS_BRound) {
                m_Status = GameStatus.GS_ARound;
                if (AStepNum == 0) {
                    handle.OnPlayerHaveNoStepTips(AplayerId);
                    m_Status = GameStatus.GS_BRound;//add back
                }
            }

            if (IsClient)
            {
                handle.OnChangeRoundShow();
            }
        }

        /// <summary>
        /// m_Link counts consecutive linked moves and starts from 0 after DoFinishRound resets it,
        /// so the first combo passes 1 to OnComboTips. isCombo stops DoFinishRound from advancing
        /// the round or switching player.
        /// </summary>
        void doPlayerCombo() {
            m_Link++;
            isCombo = true;
            if (IsClient) {
                handle.OnComboShow();
                handle.OnComboTips(m_Link);
            }
            logger.Debug("玩家连击");
        }

        /// <summary>
        /// Two-player only: a combo is granted when the move cost a step and CheckPkLink agrees, so
        /// single mode never enters combo state.
        /// </summary>
        public void doCheckPlayerPkLink() {
            if (StageDate.SingelModel)
                return;
            if (isReduceStep && CheckPkLink())
                doPlayerCombo();
        }

        #region Game Result
        /// <summary>
        /// Relies on GameStatus declaring its ending states at or after GS_AVictory and the round
        /// states before it, since any status that sorts at or above GS_AVictory counts as
        /// finished.
        /// </summary>
        public bool doCheckGameFinish() {
            if (DoCheckGameStatus() >= GameStatus.GS_AVictory) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A victory already stored in m_Status is sticky and returned as-is. The remaining checks
        /// run in a fixed priority, and the first one that returns decides. Only the time-limit
        /// branch and the collect-target fallback change state.
        /// </summary>
        public GameStatus DoCheckGameStatus() {
            //如果已经赢了就不用再去判定是否输赢了
            if (m_Status == GameStatus.GS_AVictory || m_Status == GameStatus.GS_BVictory) {
                return m_Status;
            }

            if (StageDate.SingelModel) {

                // Completing every A target wins in single mode. An empty ATaskTargets also counts
                // as complete, because All is true on an empty sequence.
                bool taskFinish = ATaskTargets.All(target => target.CheckFinish());
                if (taskFinish) {
                    return GameStatus.GS_AVictory;
                }

                if (StageDate.IsElementLimit1) {
                    bool finish = ADefeatTaskTargets1.Any(target => target.CheckFinish());
                    if (finish) {
                        // With RuleType 0, a defeat condition is a loss for the player (B
                        // victory); any other RuleType turns it into an A victory.
                        return StageDate.RuleType == 0 ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                    }
                }
                if (StageDate.IsElementLimit2) {
                    var finish = ADefeatTaskTargets2.Any(target => target.CheckFinish());
                    if (finish) {
                        return StageDate.RuleType == 0 ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                    }
                }
                //条件步数模式・判断步数
                if (StageDate.IsConditionLimit && StageDate.IsStepLimit && AStepNum == 0 || cantRandomAllItem || infiniteDrop || advanceEnd) {
                    // && binds tighter than ||, so this fires when A runs out of steps under a
                    // condition+step limit. It also fires, whatever the limits, when any of
                    // cantRandomAllItem, infiniteDrop or advanceEnd is set.
                    return StageDate.RuleType == 0 ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                }
                //times mode
                if (StageDate.IsTimeLimit && StartGameTick > 0 && SurplusTime <= 0) {
                    
                    // Unlike the other branches, this writes m_Status instead of returning. It
                    // then falls through to the collect check and the final return, and the stored
                    // victory makes later calls return early.
                    logger.Debug("时间模式 时间结束");

                    if (StageDate.RuleType == 1) {
                        m_Status = GameStatus.GS_AVictory;
                    }
                    else {
                        if (ATaskTargets.All(target => target.CheckFinish()))
                            m_Status = GameStatus.GS_AVictory;
                        else
                            m_Status = GameStatus.GS_BVictory;
                    }
                }
            }
            else {
                //检测传播模式
                if (IsInfectMode() && StageDate.IsAddInfectJudge) {
                    // Buttons with Infect 3 are counted for A and 4 for B. When only one side
                    // still has any, that side wins; when both or neither have one, the checks
                    // continue.
                    bool ahasTask = Buttons.Any(button => button.Infect == 3);
                    bool bhasTask = Buttons.Any(button => button.Infect == 4);
                    if (ahasTask == false && bhasTask == true)
                        return GameStatus.GS_BVictory;
                    else if (bhasTask == false && ahasTask == true)
                        return GameStatus.GS_AVictory;
                }

                //判断积分
                bool aALLFinish = ATaskTargets.All(target => target.CheckFinish());
                // Two-player targets are judged for both sides before anything else is compared.
                bool bALLFinish = BTaskTargets.All(target => target.CheckFinish());
                //Check Prize End.
                if (aALLFinish && bALLFinish) {
                    // Both sides finished: StageVictoryType 0 compares scores, and any other value
                    // compares completed-task counts. A tie goes against whoever moved first; for
                    // example, AScore 1200 and BScore 1200 with isAFirst true gives GS_BVictory.
                    if (StageDate.StageVictoryType == 0) {
                        if (AScore == BScore) {
                            return isAFirst ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                        }
                        return AScore < BScore ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                    }
                    else {
                        var acomptNum = APlayerCompleteTaskNum();
                        var bcomptNum = BPlayerCompleteTaskNum();
                        if (acomptNum == bcomptNum) {
                            return isAFirst ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                        }
                        return acomptNum < bcomptNum ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                    }
                }
                // Only one side finished, so that side wins outright without comparing scores.
                if (aALLFinish) {
                    return GameStatus.GS_AVictory;
                }
                if (bALLFinish) {
                    return GameStatus.GS_BVictory;
                }

                //Judge Element End.
                if (StageDate.IsElementLimit1) {
                    // Tripping one of your own defeat targets is a loss. A's targets are checked
                    // first, so when both sides trip at once, B wins.
                    var finish = ADefeatTaskTargets1.Any(target => target.CheckFinish());
                    if (finish) {
                        return GameStatus.GS_BVictory;
                    }
                    var BFinish = BDefeatTaskTargets1.Any(target => target.CheckFinish());
                    if (BFinish) {
                        return GameStatus.GS_AVictory;
                    }
                }

                // Same rule as above for the second element limit.
                if (StageDate.IsElementLimit2) {
                    {
                        var finish = ADefeatTaskTargets2.Any(target => target.CheckFinish());
                        if (finish) {
                            return GameStatus.GS_BVictory;
                        }

                        var Bfinish = BDefeatTaskTargets2.Any(target => target.CheckFinish());
                        if (Bfinish) {
                            return GameStatus.GS_AVictory;
                        }
                    }
                }
                //判断游戏步数是否已经到最后了
                if (StageDate.IsConditionLimit && StageDate.IsStepLimit &&
                    (AStepNum == 0 && BStepNum == 0) || CantRandomAllItem || infiniteDrop || advanceEnd) {
                    // Reached when both players are at zero steps under a condition+step limit, or
                    // when CantRandomAllItem, infiniteDrop or advanceEnd is set. The winner is
                    // then chosen exactly as when both sides finished.
                    if (StageDate.StageVictoryType == 0) {
                        if (AScore == BScore) {
                            return isAFirst ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                        }
                        return AScore < BScore ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                    }
                    else {
                        var acomptNum = APlayerCompleteTaskNum();
                        var bcomptNum = BPlayerCompleteTaskNum();
                        if (acomptNum == bcomptNum) {
                            return isAFirst ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                        }
                        return acomptNum < bcomptNum ? GameStatus.GS_BVictory : GameStatus.GS_AVictory;
                    }
                }
            }

            //Add More , 收集模式。
            if (StageDate.RuleType == 1) {
                // When CheckHasCollectTarget returns false, the game is forced to end by setting
                // advanceEnd and re-evaluating. The nested call returns at an earlier check, at
                // the latest in the advanceEnd branch of either mode, so it recurses at most one
                // level.
                bool has = CheckHasCollectTarget();
                if (has == false) {
                    advanceEnd = true;
                    logger.Error("not has collect target , game finish.");
                    return DoCheckGameStatus();
                }
            }
            // Reached with the current round status when nothing decided the game, or with the
            // victory stored by the time-limit branch.
            return m_Status;
        }

        /// <summary>
        /// Ends a time-limit stage from outside the per-round check, using the same rules as the
        /// time branch of DoCheckGameStatus: RuleType 1 is always an A win, and otherwise A wins
        /// only with every target done. Because m_Status already holds a victory, doFinishGame's
        /// recomputation returns it unchanged.
        /// </summary>
        public void FinishTimeLimitGame() {
            logger.Debug("时间模式 时间结束");

            if (StageDate.RuleType == 1) {
                m_Status = GameStatus.GS_AVictory;
            }
            else {
                if (ATaskTargets.All(target => target.CheckFinish()))
                    m_Status = GameStatus.GS_AVictory;
                else
                    m_Status = GameStatus.GS_BVictory;
            }

            doFinishGame();
        }

        /// <summary>
        /// Settles the result, adds leftover bonuses and reports to the handle as (aWon, isDraw),
        /// with a draw sent as (true, true). A's score is appended to TheStoryData for every
        /// decided outcome, including B wins and draws. Any other status only logs and raises no
        /// OnGameFinish.
        /// </summary>
        void doFinishGame() {

            m_Status = DoCheckGameStatus();
            // Bonuses are applied only after the status is final, because doEndingTime pays the
            // step or time bonus to the winner alone.
            doEndingTime();

            if (m_Status == GameStatus.GS_AVictory) {
                if (TheStoryData != null) {
                    TheStoryData.IsWin = true;
                    TheStoryData.AddStagesScoresList(AScore);
                }
                logger.Debug("游戏结束: A 赢了");
                handle.OnGameFinish(this, true, false, exitGameDelay);
            }
            else if (m_Status == GameStatus.GS_BVictory) {
                if (TheStoryData != null) {
                    TheStoryData.IsWin = false;
                    TheStoryData.AddStagesScoresList(AScore);
                }
                logger.Debug("游戏结束: B 赢了");
                handle.OnGameFinish(this, false, false, exitGameDelay);
            } else if (m_Status == GameStatus.GS_Draw) {
                if (TheStoryData != null) {
                    TheStoryData.IsWin = false;
                    TheStoryData.AddStagesScoresList(AScore);
                }
                logger.Debug("游戏结束: 平局");
                handle.OnGameFinish(this, true, true, exitGameDelay);
            }
            else {
                logger.Debug("游戏结束: 结果异常");
            }
        }

        /// <summary>
        /// Adds end-of-game bonuses except when StoryType is 1. Under a condition limit, the winner
        /// earns 1500 per leftover unit: remaining steps, or SurplusTime / 5 with integer division
        /// in time mode. For example, 3 steps left adds 4500, and SurplusTime 23 gives 4 units and
        /// adds 6000; zero or negative leftovers add nothing.
        /// </summary>
        void doEndingTime() {
            if (StageDate.StoryType != 1 && StageDate.IsConditionLimit) {
                //结算剩余的步数
                if (m_Status == GameStatus.GS_AVictory) {
                    int z = StageDate.IsTimeLimit ? SurplusTime / 5 : AStepNum;
                    if (z > 0) {
                        AScore += z * 1500;
                    }
                }
                if (m_Status == GameStatus.GS_BVictory) {
                    int z = StageDate.IsTimeLimit ? SurplusTime / 5 : BStepNum;
                    if (z > 0) {
                        BScore += z * 1500;
                    }
                }
            }
            // Element limits pay both sides regardless of who won. Each defeat target adds its Cur
            // count times getDeafaultTargetScore of its Target, and targets with Cur 0 or below
            // are skipped.
            if (StageDate.StoryType != 1 && StageDate.IsElementLimit1) {
                //结算消除个数
                foreach (var v in ADefeatTaskTargets1) {
                    if (v.Cur > 0) {
                        AScore += getDeafaultTargetScore(v.Target) * v.Cur;
                    }
                    continue;
                }
                foreach (var v in BDefeatTaskTargets1) {
                    if (v.Cur > 0) {
                        BScore += getDeafaultTargetScore(v.Target) * v.Cur;
                    }
                    continue;
                }
            }
            if (StageDate.StoryType != 1 && StageDate.IsElementLimit2) {
                //结算消除个数
                foreach (var v in ADefeatTaskTargets2) {
                    if (v.Cur > 0) {
                        AScore += getDeafaultTargetScore(v.Target) * v.Cur;
                    }
                    continue;
                }
                foreach (var v in BDefeatTaskTargets2) {
                    if (v.Cur > 0) {
                        BScore += getDeafaultTargetScore(v.Target) * v.Cur;
                    }
                    continue;
                }
            }
        }

        #endregion

        #region Remove

        /// <summary>
        /// 检测是否需要消除 ＆ 消除
        /// </summary>
        /// <returns></returns>
        bool doRemove() {
            //显示出本次消除道具和连击道具
            bool ExplosionEffect = false;
            // TheElementRemove becomes true when any Find* helper returns true, and it is the
            // return value. ExplosionEffect only records whether any pattern fired and feeds
            // m_FirstLink below.
            bool TheElementRemove = false;

            // Runs only when DoAddMark marked a run. The passes then spend the marks in order:
            // diamond, golden, vertical effect, horizontal effect, bird, then vertical and
            // horizontal chuanran groups. Every pass requires CheckMatchSpecial before an item can
            // seed a pattern.
            if (DoAddMark()) {
                // Each pass walks j1 down from ColNum - 1 to 0 and i1 up from 0 to RowNum - 1,
                // passing them to GetIndexByPos in that order.
                for (int j1 = ColNum - 1; j1 >= 0; j1--) {
                    for (int i1 = 0; i1 < RowNum; i1++) {
                        var indexj = GetIndexByPos(i1, j1);
                        TG_Item T = Items[indexj];
                        // Diamond pass: a run of at least EXPLOSION_DIAMOND_NUM in either
                        // direction.
                        if (T.GetMarkedHor() >= TG_TupleList.EXPLOSION_DIAMOND_NUM ||
                            T.GetMarkedVel() >= TG_TupleList.EXPLOSION_DIAMOND_NUM) {
                            if (T.CheckMatchSpecial()) {
                                TheElementRemove = FindBlack(T) ? true : TheElementRemove;
                                ExplosionEffect = true;
                                if ((IsClient)) {
                                    handle.OnPlayExplodeAudio(TG_SoundDefine.EXPLOSION5601);
                                }
                            }
                        }
                    }
                }

                for (int j1 = ColNum - 1; j1 >= 0; j1--) {
                    for (int i1 = 0; i1 < RowNum; i1++) {
                        var indexj = GetIndexByPos(i1, j1);
                        TG_Item T = Items[indexj];
                        // Golden pass: both a horizontal and a vertical mark of at least
                        // EXPLOSION_GOLDEN_NUM, i.e. an item where two runs cross.
                        if (T.GetMarkedHor() >= TG_TupleList.EXPLOSION_GOLDEN_NUM &&
                            T.GetMarkedVel() >= TG_TupleList.EXPLOSION_GOLDEN_NUM) {
                            if (T.CheckMatchSpecial()) {
                                TheElementRemove = FindGold(T) ? true : TheElementRemove;
                                ExplosionEffect = true;
                                if ((IsClient)) {
                                    handle.OnPlayExplodeAudio(TG_SoundDefine.EXPLOSION5601);
                                }
                            }
                        }
                    }
                }

                for (int j1 = ColNum - 1; j1 >= 0; j1--) {
                    for (int i1 = 0; i1 < RowNum; i1++) {
                        var indexj = GetIndexByPos(i1, j1);
                        TG_Item T = Items[indexj];

                        // The threshold is strictly greater than EXPLOSION_VEL_EFFECT_NUM, unlike
                        // the >= tests of the diamond and golden passes.
                        if (T.GetMarkedVel() > TG_TupleList.EXPLOSION_VEL_EFFECT_NUM && T.CheckMatchSpecial()) {
                            TheElementRemove = FindVelEffect(T) ? true : TheElementRemove;
                            ExplosionEffect = true;
                            if ((IsClient)) {
                                handle.OnPlayExplodeAudio(TG_SoundDefine.EXPLOSION5600);
                            }
                        }
                    }
                }

                for (int j1 = ColNum - 1; j1 >= 0; j1--) {
                    for (int i1 = 0; i1 < RowNum; i1++) {
                        var indexj = GetIndexByPos(i1, j1);
                        TG_Item T = Items[indexj];
                        // Horizontal counterpart of the previous pass, also with a strict
                        // threshold.
                        if (T.GetMarkedHor() > TG_TupleList.EXPLOSION_HOR_EFFECT_NUM && T.CheckMatchSpecial()) {
                            TheElementRemove = FindHorEffect(T) ? true : TheElementRemove;
                            ExplosionEffect = true;
                            if ((IsClient)) {
                                handle.OnPlayExplodeAudio(TG_SoundDefine.EXPLOSION5600);
                            }
                        }
                    }
                }

                // Considered only when the stage allows it. CheckBird receives the item's index
                // and color as a test beyond the two run lengths.
                if (StageDate.CanCreateFish) {
                    for (int j1 = ColNum - 1; j1 >= 0; j1--) {
                        for (int i1 = 0; i1 < RowNum; i1++) {
                            var indexj = GetIndexByPos(i1, j1);
                            TG_Item T = Items[indexj];
                            if (T.CheckMatchSpecial() && T.GetMarkedHor() >= TG_TupleList.EXPLOSION_BIRD_NUM &&
                                T.GetMarkedVel() >= TG_TupleList.EXPLOSION_BIRD_NUM && CheckBird(T.GetItemIndex(ColNum), T.GetColorType())) {
                                TheElementRemove = FindBirdEffect(T) ? true : TheElementRemove;
                                ExplosionEffect = true;
                                if ((IsClient)) {
                                    handle.OnPlayExplodeAudio(TG_SoundDefine.EXPLOSION5600);
                                }
                            }
                        }
                    }
                }


                // One list is reused and cleared for every cell, so each seed builds its group
                // from scratch.
                var chuanranList = new List<TG_Item>();

                for (int j1 = ColNum - 1; j1 >= 0; j1--) {
                    for (int i1 = 0; i1 < RowNum; i1++) {
                        chuanranList.Clear();
                        var indexj = GetIndexByPos(i1, j1);
                        TG_Item T = Items[indexj];
                        var oldId = T.GetColorType();
                        chuanranList.Add(T);
                        if (T.GetMarkedVel() >= TG_TupleList.EXPLOSION_VEL_EXPLODE_NUM && T.CheckAddMark() &&
                            T.CheckMatchSpecial()) {
                            // The seed needs a vertical mark of at least
                            // EXPLOSION_VEL_EXPLODE_NUM. Its group is the seed plus the two cells
                            // above it from GetTopItem that share its color and accept marks, and
                            // a seed with either neighbour index negative is skipped.
                            var upIdenx = GetTopItem(indexj);
                            var doubleUpIndex = GetTopItem(upIdenx);
                            if (upIdenx < 0 || doubleUpIndex < 0) {
                                continue;
                            }
                            TG_Item Up = Items[upIdenx];
                            TG_Item DoubleUp = Items[doubleUpIndex];

                            if (Up.GetColorType() == oldId && Up.CheckAddMark()) {
                                chuanranList.Add(Up);
                            }
                            // DoubleUp is tested on its own, so it joins the group even when Up
                            // did not match.
                            if (DoubleUp.GetColorType() == oldId && DoubleUp.CheckAddMark()) {
                                chuanranList.Add(DoubleUp);
                            }
                            // A group holds at most three items, so a threshold of 3 would require
                            // both cells above to match.
                            if (chuanranList.Count < TG_TupleList.EXPLOSION_DEFAULT_VEL_NUM) {
                                continue;
                            }

                            // After doChuanRanLogic, the members are flagged MarkedAlready and
                            // exploded unless already exploding; this pass and the horizontal one
                            // both use EffectType.ET_Hor.
                            doChuanRanLogic(chuanranList);
                            ExplosionEffect = true;
                            foreach (var v in chuanranList) {
                                v.MarkedAlready = true;
                            }

                            foreach (var v in chuanranList) {
                                if (!v.GetExploding())
                                    v.DoExplode(0f, false, EffectType.ET_Hor);
                            }
                            if ((IsClient)) {
                                handle.OnPlayExplodeAudio(TG_SoundDefine.EXPLOSION5504);
                            }
                        }
                    }
                }

                var chuanranList1 = new List<TG_Item>();

                for (int j1 = ColNum - 1; j1 >= 0; j1--) {
                    for (int i1 = 0; i1 < RowNum; i1++) {
                        chuanranList1.Clear();
                        var indexj = GetIndexByPos(i1, j1);
                        TG_Item T = Items[indexj];
                        var oldId = T.GetColorType();
                        chuanranList1.Add(T);

                        if (T.GetMarkedHor() >= TG_TupleList.EXPLOSION_HOR_EXPLODE_NUM && T.CheckAddMark() &&
                            T.CheckMatchSpecial()) {
                            // Horizontal counterpart: the seed needs a horizontal mark of at least
                            // EXPLOSION_HOR_EXPLODE_NUM, and the group comes from the two cells to
                            // the right via GetRightItem, needing EXPLOSION_DEFAULT_HOR_NUM
                            // members.
                            var upIdenx = GetRightItem(indexj);
                            var doubleUpIndex = GetRightItem(upIdenx);
                            if (upIdenx < 0 || doubleUpIndex < 0) {
                                continue;
                            }
                            TG_Item Up = Items[upIdenx];
                            TG_Item DoubleUp = Items[doubleUpIndex];

                            if (Up.GetColorType() == oldId && Up.CheckAddMark()) {
                                chuanranList1.Add(Up);
                            }
                            if (DoubleUp.GetColorType() == oldId && DoubleUp.CheckAddMark()) {
                                chuanranList1.Add(DoubleUp);
                            }
                            if (chuanranList1.Count < TG_TupleList.EXPLOSION_DEFAULT_HOR_NUM) {
                                continue;
                            }

                            doChuanRanLogic(chuanranList1);
                            ExplosionEffect = true;
                            foreach (var v in chuanranList1) {
                                v.MarkedAlready = true;
                            }

                            foreach (var v in chuanranList1) {
                                if (!v.GetExploding())
                                    v.DoExplode(0f, false, EffectType.ET_Hor);
                            }

                            if ((IsClient)) {
                                handle.OnPlayExplodeAudio(TG_SoundDefine.EXPLOSION5504);
                            }
                        }
                    }
                }
            }

            // m_FirstLink is raised only when m_FisrtMarkRemove is set and some pattern fired;
            // DoFinishRound clears it again.
            if (m_FisrtMarkRemove) {
                if (ExplosionEffect) {
                    m_FirstLink = true;
                }
            }

            // Cleared on every call, whether or not anything was removed.
            if (isPlayerDoing) {
                isPlayerDoing = false;
            }

            return TheElementRemove;
        }

        /// <summary>
        /// Scans rows and then columns for runs of equal Color among items that accept marks, and
        /// stores each run's length on its members through SetMarkedHor or SetMarkedVel.
        /// EXPLOSION_DEFAULT_HOR_NUM is the minimum run for both directions, and the method returns
        /// true if any run reached it.
        /// </summary>
        public bool DoAddMark() {
            int zhenshuValue = TG_TupleList.EXPLOSION_DEFAULT_HOR_NUM;
            bool isMark = false;
            var items = new List<TG_Item>();
            int colorId = 0;

            for (int j = 0; j < RowNum; j++) {
                colorId = 0;
                // colorId resets at the start of each line, so a run cannot continue from the
                // previous line. The previous line's trailing run is flushed here, and the first
                // cell's else-branch flushes it again with the same length before clearing, which
                // leaves the marks unchanged.
                if (items.Count >= zhenshuValue) {
                    foreach (var v in items) {
                        v.SetMarkedHor(items.Count);
                        isMark = true;
                    }
                }
                for (int i = 0; i < ColNum; i++) {
                    var a = CollectionUtil.At(Items, GetIndexByPos(i, j));

                    // A cell extends the run only when the run has a nonzero color, matches it and
                    // accepts marks. Otherwise it flushes the run and seeds a new one, and a cell
                    // that refuses marks sets colorId to 0, so nothing can extend it.
                    if (colorId > 0 && colorId == a.Color && a.CheckAddMark()) {
                        items.Add(a);
                    }
                    else {
                        // For example, with a minimum of 3 and the colors 2,2,2,5 in a line, the
                        // first 2 seeds the run and the next two extend it to three. The 5 then
                        // flushes all three with SetMarkedHor(3) before starting a new run.
                        colorId = !a.CheckAddMark() ? 0 : a.Color;
                        if (items.Count >= zhenshuValue) {
                            foreach (var v in items) {
                                v.SetMarkedHor(items.Count);
                                isMark = true;
                            }
                        }
                        items.Clear();
                        items.Add(a);
                    }
                }
            }

            // Flushes the run that ends the last row, since no later cell triggers it.
            if (items.Count >= zhenshuValue) {
                foreach (var v in items) {
                    v.SetMarkedHor(items.Count);
                    isMark = true;
                }
            }

            // Emptied between passes so a trailing row run is not counted as a column run.
            items.Clear();

            for (int j = 0; j < ColNum; j++) {
                colorId = 0;
                if (items.Count >= zhenshuValue) {
                    foreach (var v in items) {
                        v.SetMarkedVel(items.Count);
                        isMark = true;
                    }
                }
                for (int i = 0; i < RowNum; i++) {
                    // The column pass mirrors the row pass with the GetIndexByPos arguments
                    // swapped, and it writes vertical marks.
                    var a = CollectionUtil.At(Items, GetIndexByPos(j, i));

                    if (colorId > 0 && colorId == a.Color && a.CheckAddMark()) {
                        items.Add(a);
                    }
                    else {
                        colorId = !a.CheckAddMark() ? 0 : a.Color;
                        if (items.Count >= zhenshuValue) {
                            foreach (var v in items) {
                                v.SetMarkedVel(items.Count);
                                isMark = true;
                            }
                        }
                        items.Clear();
                        items.Add(a);
                    }
                }
            }

            if (items.Count >= zhenshuValue) {
                foreach (var v in items) {
                    v.SetMarkedVel(items.Count);
                    isMark = true;
                }
            }

            return isMark;
        }

        /// <summary>
        /// Adds num to whichever player's round it is, with no step-limit check or upper bound.
        /// Outside the two round states nothing is added, but the client still refreshes the step
        /// display.
        /// </summary>
        void doAddStepNumWithItem(int num) {
            if (m_Status == GameStatus.GS_ARound) {
                this.AStepNum += num;
            }
            if (m_Status == GameStatus.GS_BRound) {
                this.BStepNum += num;
            }
            if (IsClient) {
                handle.OnUpdateStep();
            }
        }

        /// <summary>
        /// Extends both the remaining and the total time by num, so LimitTime - SurplusTime stays
        /// the same; num is not checked for sign.
        /// </summary>
        void doAddTimeNumWithItem(int num) {
            SurplusTime += num;
            LimitTime += num;
            if (IsClient) {
                handle.OnAddGameTime(num);
            }
        }

        /// <summary>
        /// Same effect as doAddStepNumWithItem.
        /// </summary>
        void doAddStepNumWithTools(int num) {
            if (m_Status == GameStatus.GS_ARound) {
                this.AStepNum += num;
            }
            if (m_Status == GameStatus.GS_BRound) {
                this.BStepNum += num;
            }
            if (IsClient) {
                handle.OnUpdateStep();
            }
        }

        #endregion
    }
}
