/*
 * Declares the callback contract through which board logic drives presentation. Most methods take
 * a TG_Game, board indices, colors or types, and a float delay or time, and tell the implementer
 * to play drops, effects, bird flights, item refreshes, audio, tips or end-of-game screens. Timing
 * is handed over as well: OnAddTimer and OnRefreshStage take a time and an Action callback, and
 * OnTimerRepeat takes a repeating one. Only OnAddTimer and OnCalculateTotalDropTime return
 * anything, so the rest are one-way notifications whose order is set by the caller.
 */
using System;
using System.Collections.Generic;

using LuaInterface;

using Msg;
using Core.Interface;

namespace Core.Objects
{
    public interface TG_IHandle
    {
        void SetShowState(bool isShow);

        /// <summary>
        /// Receives two distinct item lists, a flag saying whether a performance is wanted, and a
        /// start delay.
        /// </summary>
        void OnDrop(TG_Game game, List<TG_Item> dropGroups, List<TG_Item> newGroups, bool IsNeedPerformance, float delay); //道具掉落处理
        /// <summary>
        /// Returns a string, the same type that OnImmediatelyTimerEvent takes as its key.
        /// </summary>
        string OnAddTimer(TG_Game game, float time, Action callBack);                                                      //延迟时间处理
        void OnImmediatelyTimerEvent(string key);                                                                          //立即处理延迟效果
        /// <summary>
        /// Returns nothing, so unlike OnAddTimer no key comes back for this callback.
        /// </summary>
        void OnTimerRepeat(float time, Action callBack);

        void OnItemRemove(TG_Game game, int index);//游戏移除道具
        void OnGameFinishTips();//单局游戏结束跳转

        void OnPlayEffect(TG_Game game, int index, EffectType effectType);             //播放特效演出
        void OnPlayBomAndHV(int index, int detonateColor);

        //演出处理
        void OnPlayPeaTween(TG_Game game, int id, int index, int itemType, float delay);
        void OnAniToTargets(TG_Game game, int id, int index, int itemType, float delay);
        void OnAniToDefeatTargets(TG_Game game);//目标完成移动
        void OnItemCreateEffect(TG_Game game, int index, int et);
        void OnUpdataScore(TG_Game game);//单局战斗结束刷分数
        void OnPlayBlackHole(TG_Game game, int index);
        void OnAbsordedDyBlack(TG_Game game, int index, Vec2 pos);//黑洞动画
        void OnPlayBlackRay(TG_Game game, int index, Vec2 from);  //播放黑洞扫描演出
        void OnBirdFly(TG_Game game, int targetIndex, int birdIndex, int birdColor, float delay);//小鸟飞行
        void OnBirdFlyOver(TG_Game game, int targetIndex, int birdIndex, int birdColor, float delay);
        void OnBirdCreate(TG_Game game, int index, int color, int birdIndex);//小鸟创建
        //OnEnd,玩家请求刷新回合的广播,表现层进行刷状态：isCombe 是否正在连消，如果正在连消要么不刷新状态 要么延迟刷新、 如果没有则立马刷新， isChangeRound 是否换轮
        void OnEnd(TG_Game game, bool isCombe, bool isChangeRound);
        void OnRefreshTaskTarget();

        //触发串染色变色
        void OnChuanRanColorChange(TG_Game game, int index, int color, float delay);

        void OnGameFinish(TG_Game game, bool victory, bool draw, float delay);//游戏结束

        void OnPlayBlackRayOver();

        void OnAddTipsMessage();//刷了局面无解状态下，放了一个道具成40个，走祝福后调用该接口提示无解

        void OnGameTimerDisponse();//游戏计时器打开与关闭

        void OnSendDoExchangeMess(int first,int second);//道具交换发送道具预留接口

        void OnBuyPropsFinish();//购买道具完成

        void OnUpdateProps(TG_Game game);//更新道具

        //提示操作在此接口实现
        void OnMoveReminder(int curIndx, int targetIndx);

        //刷新阶段
        void OnRefreshStage(TG_Game game, float time, Action callBack);

        //剩余可消除数量提示
        void OnEliminateReminder(int itemIndx);
        void OnStopEliminateReminder();
        void OnReadReconnectGameFrame();//战斗断线重连

        void OnReadReplayFrame();//读取下一步的回放状态

        void OnComboTips(int comboTimes);//Combo提示

        /// <summary>
        /// Carries the new gift level and a separate delay before the explosion is shown.
        /// </summary>
        void RefreshGiftItem(int index, int giftLevel, float delayExplode);

        void RefreshItemIce(int index, int iceLevel, float delay);

        void RefreshToolBoxHitTimes(int index, int remainHitTimes);

        void RefreshToolBoxProp(int index, int propId);

        void StopToolBoxPerformance(int index);

        /// <summary>
        /// existProp tells whether a prop is present, alongside its id and a delay.
        /// </summary>
        void ReceiveChestProp(int idx, int propId, bool existProp, float delay);

        void FlowIceMove(int oriIdx, int desIdx);

        void ClearMeshItem(int itemIdx, float delay);

        void RefreshCloudItem(int itemIdx, int cloudLv, float delay);

        void OnScrollUp(int scrollUpLine);

        void OnUpdateGameTargetAfterRoll();

        /// <summary>
        /// Takes the egg index and exactly three item indices; RefreshEggPopupItems takes the same
        /// three without the egg.
        /// </summary>
        void OnEggPopupItems(int eggIdx, int item1Idx, int item2Idx, int item3Idx);

        void OnRefreshEgg(int eggIdx, float delay);

        void RefreshEggPopupItems(int item1Idx, int item2Idx, int item3Idx);

        void OnRefreshMagicStone(int magicStoneIdx, float delay);

        void OnPlayMagicStone(int index, int orientation, float delay);

        void OnUpdateStep();

        void OnVenomInfect(int venomIndex, int infectIndex);

        void OnClearVenomItem(int venomIndex, float delay);

        void OnClearGemItem(int itemIndex, float delay);

        void OnClearLightVenonat(int itemIndex, float delay);

        /// <summary>
        /// Carries one source index, two result indices, and both a wait time and a delay.
        /// </summary>
        void OnDarkVenonatSplit(int darkVenonat, int lightVenota1, int lightVenota2, float waitTime, float delay);

        void OnVenonatMove(int oriIdx, int targetIdx);

        void OnCatchCaterpillar(int index);

        /// <summary>
        /// The flee path arrives as a list of board indices, together with the TG_Caterpillar
        /// object itself.
        /// </summary>
        void OnCaterpillarFlee(int index, List<int> fleePath, TG_Caterpillar caterpillar);

        void OnUseToolSwapItem(int firstIdx, int secondIdx);

        void OnAddToolAnimList(int propId, int index);

        /// <summary>
        /// isCreateEffectPos is a flag passed alongside the move's item index, target index and
        /// time.
        /// </summary>
        void OnItemCompoundEffectMove(TG_Game game, int itemIndex, int targetIdx, float time, bool isCreateEffectPos);

        /// <summary>
        /// 请求结束回合
        /// </summary>
        void OnRequestFinishRound();

        /// <summary>
        /// 改变id道具颜色为index指定颜色
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        void ChangeItemColor(int id, int index);
        /// <summary>
        /// 撤销行动容错
        /// </summary>
        void OnRecoverOperation();

        void OnGameStart();

        /// <summary>
        /// Identifies the player by a long id rather than by a board index.
        /// </summary>
        void OnPlayerHaveNoStepTips(long playerId);                 //单人无可交换步数提示

        /// <summary>
        /// 黑洞引爆表现
        /// </summary>
        void OnBlackHoleDetonate(TG_Game game, int index);          //黑洞引爆表现

        void OnPlayUseToolAnim(TG_Game game, int toolType, int aIndex, int bIndex);

        void OnPlayChestOpenAudio();

        void OnPlayExplodeAudio(int explodeNum);

        void OnAddGameTime(int time);

        void OnClearNust(int index);                                //清除坚果

        void OnStepItemExplode(int index);                         //步数道具爆炸

        void OnTimeItemExplode(int index);                          //计时道具爆炸

        void OnRandomStageTips();                                   //随机刷新棋盘的提示

        void OnBlackHoleExchangeOtherEffect(int itemIdx1, int itemIdx2);

        void OnEffectExchangeOtherEffect(int itemIdx1, int itemIdx2);

        void OnBulletBecomeEffect(int index);                       //子弹撞击失效特效

        void OnStopBattleCountDown();

        void OnBrowseStart();

        void OnClosePropSelect();

        /// <summary>
        /// Returns a float to the caller, so the implementer reports a duration back instead of
        /// only showing something.
        /// </summary>
        float OnCalculateTotalDropTime(TG_Item dropItem);           //计算单次重力下落总耗时

        void OnChangeRoundShow();                                   //单回合演出控制

        void OnComboShow();                                     //Show Combo动画

        /// <summary>
        /// Takes a whole list of BeltMoveInfo entries in a single call.
        /// </summary>
        void OnConveyorBeltAnim(List<BeltMoveInfo> beltMoveInfoList);
    }
}
