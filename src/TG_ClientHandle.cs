/*
 * Bridges the match-board game logic to the presentation layer by implementing TG_IHandle. Nearly
 * every method forwards its arguments unchanged to a function of the same or similar name on the
 * "Game" module through Util.CallMethod. A few methods first read state from the passed TG_Game,
 * such as item delays, the current round's task targets or mesh flags, to decide whether or what
 * to send. Timer requests go to the GameTimerManager singleton instead. OnDrop is the one method
 * that rewrites game data, adjusting each dropped item's delay and drop path before it is
 * animated.
 */
using System;
using System.Collections.Generic;
using Core.Utility;
using Newtonsoft.Json;
using Core.Objects;
using Msg;
using Util = LuaFramework.Util;

public class TG_ClientHandle : TG_IHandle
{
    public TG_ClientHandle()
    {
    }

	/// <summary>
	/// Writes the static LuaFramework.Util.IsShow, so the flag is process-wide and shared by every
	/// game instance rather than held per game.
	/// </summary>
	public void SetShowState (bool isShow)
    {
        LuaFramework.Util.IsShow = isShow;
    }

	/// <summary>
	/// 执行下落动画通知
	/// </summary>
	/// <param name="dropGroups"></param>
    public void OnDrop(TG_Game game ,List<TG_Item> dropGroups, List<TG_Item> newGroups, bool IsNeedPerformance,float delay)
    {
        TG_Item data = null;
        // DelayDrop values written in this loop are read back when later items scan above
        // themselves, so the order of dropGroups can change the delays that result.
        for (int i = 0; i < dropGroups.Count; i++)
        {
            data = dropGroups[i];
            Vec2 pos = new Vec2(0,0);
            TG_Item item = null;
            int newIndex = 0;
            pos.X = data.SitePos.X;
            // Walks the same column, from the row after this item's SitePos.Y up to game.ColNum -
            // 1, looking up each cell's item through GetIndexByPos.
            for (int j = data.SitePos.Y + 1; j < game.ColNum; j++)
            {
                pos.Y = j;
                newIndex = game.GetIndexByPos(pos);
                item = game.Items[newIndex];
                if (dropGroups.Contains(item))
                {
                    // A zero delay is replaced by the other item's delay; otherwise the smaller
                    // delay is kept. For example, own 0 and other 0.5 gives 0.5, while own 0.3 and
                    // other 0.2 gives 0.2.
                    data.DelayDrop = data.DelayDrop != 0 ? data.DelayDrop : item.DelayDrop;
                    data.DelayDrop = Math.Min(data.DelayDrop, item.DelayDrop);
                }
            }
            // Items that were just created have their path reshaped and get a create animation;
            // items already on the board only get a drop animation.
            if (newGroups.Contains(data))
            {
                // Needs at least one point in DropPaths. temp is taken from the first point before
                // any shifting below and is later passed to OnCreateShow.
                Vec2 vecs = data.DropPaths[0];
                Vec2 temp = new Vec2(vecs.X, vecs.Y - 1);
                int equalTimes = 0;
                Vec2 mdefine = new Vec2(0, -1);
                if (data.DropPaths.Count > 1)
                {
                    // Scanning from the end, every point equal to the first point has its Y
                    // lowered by 0, then 1, then 2. For example, [(2,5),(2,5),(2,4)] becomes
                    // [(2,4),(2,5),(2,4)].
                    for (int j = data.DropPaths.Count - 1; j >= 0; j--)
                    {
                        if (data.DropPaths[j] == vecs)
                        {
                            mdefine.Y = -equalTimes;
                            data.DropPaths[j] += mdefine;
                            equalTimes += 1;
                        }
                    }
                }
                
                if (IsNeedPerformance)
                {
                    // Rebuilds the path with one extra point, one Y below the current first point,
                    // placed in front of the existing points so the animation starts from there.
                    Vec2[] vcs = data.DropPaths.ToArray();
                    data.DropPaths.Clear();
                    data.DropPaths.Add(vcs[0]+new Vec2(0,-1));
                    for (int j = 0; j < vcs.Length; j++)
                    {
                        data.DropPaths.Add(vcs[j]);
                    }
                    Util.CallMethod("Game", "OnCreateShow", data, delay, temp);
                }
                else
                {
                    // Without animation the view only needs the item's index to place it directly.
                    Util.CallMethod("Game", "OnCreateShowWithoutAnim", data.Index);
                }
            }
            else
            {
                if (IsNeedPerformance)
                {
                    Util.CallMethod("Game", "OnDropShow", data, delay);
                }
                else
                {
                    Util.CallMethod("Game", "OnDropShowWithoutAnim", data.Index);
                }

            }
        }
        // Sent once, after every dropped item has been handed to the view.
        Util.CallMethod("Game", "DealRemainCompountEffect");
    }
	/// <summary>
	/// 添加定时器，重复执行
	/// </summary>
	/// <param name="_time">执行时间间隔.</param>
	/// <param name="_callBack">回调.</param>
	public void OnTimerRepeat(float _time, Action _callBack)
	{
		// Unlike OnAddTimer, no key is returned, so this repeating timer cannot be fired early
		// through OnImmediatelyTimerEvent.
		GameTimerManager.Instance.AddTimerRepeat(_time, _callBack);
	}

	public void OnItemRemove(TG_Game game , int index)
    {
        // The view's removal waits for the same DelayExplode the logic gave the item, so index
        // must be a valid slot in game.Items.
        float curDelay = game.Items[index].DelayExplode;
        Util.CallMethod("Game", "OnItemRemove", index, curDelay);
    }

    /// <summary>
    /// 游戏结束提示
    /// </summary>
    public void OnGameFinishTips()
    {
        Util.CallMethod("Game", "OnGameFinishTips");
    }
    /// <summary>
    /// 增加魔法石的Drop
    /// </summary>
    /// <param name="index"></param>
    public void OnPlayMagicStone(int index, int orientation, float delay)
    {
        Util.CallMethod("Game", "OnPlayPlayMagicStone", index, orientation, delay);
    }


    /// <summary>
    /// 通知客户端 播放特殊效果
    /// </summary> 
    public void OnPlayEffect(TG_Game game , int index, EffectType effectType)
    {
        // The enum is sent as its integer value.
        int type = (int)effectType;
        // Uses the item's DelayExplode so the effect plays together with that item's explosion.
        float delay = game.Items[index].DelayExplode;
        Util.CallMethod("Game", "PlayEffect", index, type, delay);
    }


    public void OnPlayBomAndHV(int index, int detonateColor)
    {
        Util.CallMethod("Game", "OnPlayBomAndHV", index, detonateColor);
    }

    /// <summary>
    /// 任务目标减少
    /// </summary>
    public void OnPlayPeaTween(TG_Game game, int id, int index, int itemType,float delay)
    {
        Util.CallMethod("Game", "OnPlayPeaTween", id, index, itemType, delay);
    }

	/// <summary>
	/// 当前执行动作的回合玩家的 未完成任务数量减少
	/// </summary>
	public void OnAniToDefeatTargets(TG_Game game)
	{
		// Only the targets of the player whose round it currently is are considered.
		bool isARounding = game.IsARound();
		List<TG_TaskTarget> tmpList = new List<TG_TaskTarget>();
		if (isARounding)
		{
			tmpList.AddRange(game.ADefeatTaskTargets1);
			tmpList.AddRange(game.ADefeatTaskTargets2);
		}
		else
		{
			tmpList.AddRange(game.BDefeatTaskTargets1);
			tmpList.AddRange(game.BDefeatTaskTargets2);
		}
		bool isItemMatchTarget = false;
		// tmpList is always created above, so this only checks whether both defeat target lists
		// together are empty; the view is notified without any item data.
		if ( tmpList != null && tmpList.Count >0)
		{
            Util.CallMethod("Game", "OnAniToDefeatTargets");
		}

	}

	/// <summary>
	/// 通知客户端 播放任务道具缩小动画
	/// </summary>
	/// <param name="id">道具ID.</param>
	/// <param name="index">消除Item的索引.</param>
	/// <param name="itemType">任务道具类型</param>
	/// <param name="delay">延时时间</param>
	public void OnAniToTargets(TG_Game game , int id, int index, int itemType,float delay)
	{		
		//判断返回任务目标
		bool isARounding = game.IsARound();
		// Each side has its own target list; the list is only read here.
		List<TG_TaskTarget> tmpList = null;
		if (isARounding)
		{
			tmpList = game.GetATargets();
		}
		else
		{
			tmpList = game.GetBTargets();
		}

		bool isItemMatchTarget = false;
		// A null or empty list leaves isItemMatchTarget false, so the id goes to
		// UpdateOtherTaskTarget.
		if ( tmpList != null && tmpList.Count >0)
		{
			for ( int i = 0; i < tmpList.Count ; i++)
			{
				if (tmpList[i].Target == id)
				{
					isItemMatchTarget = true;
					break;
				}
			}
		}
		// An id matching one of the current player's targets animates toward the target panel; any
		// other id only asks the view to refresh the opponent's task targets.
		if ( isItemMatchTarget )
        {
            Util.CallMethod("Game", "OnAniToTargets", id, index, itemType, delay);
        }
        else
        {
            Util.CallMethod("Game", "UpdateOtherTaskTarget", id);
        }
    }
    /// <summary>
    /// 在Item 上创建特殊效果 （客户端只负责表现）
    /// </summary>
    /// <param name="index"> Item的Index</param>
    /// <param name="effectType"> 特殊效果类型 </param>
    public void OnItemCreateEffect(TG_Game game, int index, int effectType)
    {
        Util.CallMethod("Game", "OnItemCreateEffect", index, 0, effectType);
    }

    /// <summary>
    /// 更新得分
    /// </summary>
    public void OnUpdataScore(TG_Game game)
    {
        Util.CallMethod("Game", "UpdataScore");
    }
    /// <summary>
    /// 小黑洞创建特效到黑洞上
    /// </summary>
    public void OnPlayBlackHole(TG_Game game,int index)
    {
        Util.CallMethod("Game", "OnPlayBlackHole", index);
    }
    /// <summary>
    /// 黑洞吸收方块并移动到黑洞上
    /// </summary>
    public void OnAbsordedDyBlack(TG_Game game,int index,Vec2 pos)
    {
        Util.CallMethod("Game", "OnAbsordedDyBlack", index,pos.X,pos.Y);
    }
    /// <summary>
    /// 黑洞发射黑光
    /// </summary>
    public void OnPlayBlackRay(TG_Game game ,int index,Vec2 from)
    {
        Util.CallMethod("Game", "OnPlayBlackRay", index, from.X, from.Y);
    }

    /// <summary>
    /// 小黑洞爆炸结束 黑光消失
    /// </summary>
    public void OnPlayBlackRayOver()
    {
        Util.CallMethod("Game", "OnPlayBlackRayOver");
    }
    /// <summary>
    /// 鸟飞行
    /// </summary>
    /// <param name="targetIndex"></param>
    public void OnBirdFly(TG_Game game, int targetIndex, int birdIndex, int birdColor, float delay)
    {
        Util.CallMethod("Game", "OnBirdFly", targetIndex, birdIndex, birdColor, delay);
    }
    /// <summary>
    /// 鸟飞行结束
    /// </summary>
    /// <param name="game"></param>
    /// <param name="targetIndex"></param>
    /// <param name="birdIndex"></param>
    /// <param name="birdColor"></param>
    /// <param name="delay"></param>
    public void OnBirdFlyOver(TG_Game game, int targetIndex, int birdIndex, int birdColor, float delay)
    {
        Util.CallMethod("Game", "OnBirdFlyOver", targetIndex, birdIndex, birdColor, delay);
    }

    /// <summary>
    /// 鸟掉落
    /// </summary>
    /// <param name="game"></param>
    /// <param name="index"></param>
    /// <param name="color"></param>
    /// <param name="birdIndex"></param>
    public void OnBirdCreate(TG_Game game, int index, int color, int birdIndex)
    {
        Util.CallMethod("Game", "OnBirdCreate", index, color, birdIndex);
    }

    /// <summary>
    /// 战斗模式的轮次啥的自动结束
    /// </summary>
    /// <param name="game"></param>
    /// <param name="isCombe"></param>
    /// <param name="isChangeRound"></param>
    public void OnEnd(TG_Game game, bool isCombe, bool isChangeRound)
    {
        Util.CallMethod("Game", "ChangeRoundState");
    }

    /// <summary>
    /// 刷新任务目标数据
    /// </summary>
    public void OnRefreshTaskTarget()
    {
        Util.CallMethod("Game", "RefreshTaskTarget");
    }

    //普通字改变颜色
    public void OnChuanRanColorChange(TG_Game game, int index, int color, float delay)
    {
        // The view is only notified when a button exists at index, and it receives that button's
        // BlockId rather than the color argument.
        if (game.Buttons[index] != null)
        {
            Util.CallMethod("Game", "OnChangeStageItemColor", index, game.Buttons[index].BlockId,delay);
        }
    }

    public void OnGameFinish(TG_Game game, bool isAWin, bool draw, float delay)
    {
        // All of player A's values come before all of player B's, and the Lua side reads them by
        // position, so this order must stay fixed.
        Util.CallMethod("Game", "OnGameFinish", 
            game.AScore,   
            game.APlayerCompleteTaskNum(),
            game.AUsedStepNum,
            game.BScore,
            game.BPlayerCompleteTaskNum(),
            game.BUsedStepNum,         
            game.GetGameUesdTime(),
            isAWin,
            draw,
            delay);
    }
    public void OnAddTipsMessage()
    {
        Util.CallMethod("Game", "AddTipsMessage");
    }

    public void OnGameTimerDisponse()
    {
        GameTimerManager.Instance.Disponse();
    }

    public void OnSendDoExchangeMess(int first,int second)
    {
        Util.CallMethod("Game", "ReceiveDoExchangeMessage",first,second);
    }
    public void OnUpdateProps(TG_Game game)
    {
        Util.CallMethod("Game", "UpdateProps");
    }


    #region game reminder
    public void OnMoveReminder(int curIndx, int targetIndx)
    {
        Util.CallMethod("Game", "MoveReminder", curIndx, targetIndx);
    }
    public void OnEliminateReminder(int itemIndx)
    {
        Util.CallMethod("Game", "EliminateReminder", itemIndx);
    }
    public void OnStopEliminateReminder()
    {
        Util.CallMethod("Game", "StopEliminateReminder");
    }
    #endregion

    public void OnRefreshStage(TG_Game game, float time, Action callBack)
    {
        // The callback is scheduled through OnAddTimer, so it may get the black-hole delay, while
        // RefreshStage still receives the time the caller passed in.
        OnAddTimer(game, time, callBack);
        Util.CallMethod("Game", "RefreshStage",time);
    }

    public void OnReadReconnectGameFrame()
    {
        Util.CallMethod("Game", "ReadReconnectGameFrame");
    }

    public void OnReadReplayFrame()
    {
        Util.CallMethod("Game", "ReadReplayFrame");
    }

    public void OnComboTips(int comboTimes)
    {
        Util.CallMethod("Game", "ComboTips", comboTimes);
    }

    public void RefreshGiftItem(int index,int giftLevel,float delayExplode)
    {
        Util.CallMethod("Game", "RefreshGiftItem", index, giftLevel, delayExplode);
    }

    public void RefreshItemIce(int index, int iceLevel,float delay)
    {
        Util.CallMethod("Game", "RefreshIceItem", index, iceLevel,delay);
    }

    public void RefreshToolBoxHitTimes(int index, int remainHitTimes)
    {
        Util.CallMethod("Game", "RefreshToolBoxHitTimes", index, remainHitTimes);
    }

    public void RefreshToolBoxProp(int index, int propId)
    {
        Util.CallMethod("Game", "RefreshToolBoxProp", index, propId);
    }

    public void StopToolBoxPerformance(int index)
    {
        Util.CallMethod("Game", "StopToolBoxPerformance", index);
    }

    /// <summary>
    /// [客户端]向客户端通知添加道具使用动画
    /// </summary>
    /// <param name="propId"></param>
    /// <param name="index"></param>
    public void OnAddToolAnimList(int propId,int index)
    {
        Util.CallMethod("Game", "OnAddToolAnimList", propId, index);
    }

    public void ReceiveChestProp(int idx, int receivePropId, bool existProp, float delay)
    {
        Util.CallMethod("Game", "ReceiveChestProp", idx, receivePropId, existProp, delay);
    }

    public void ClearMeshItem(int itemIdx, float delay)
    {
        Util.CallMethod("Game", "ClearMeshItem", itemIdx, delay);
    }

    /// <summary>
    /// 泥石流掉落
    /// </summary>
    /// <param name="oriIdx"></param>
    /// <param name="desIdx"></param>
    public void FlowIceMove(int oriIdx,int desIdx)
    {
        Util.CallMethod("Game", "FlowIceMove", oriIdx, desIdx);
    }

    /// <summary>
    /// 添加定时器 按照设定倒计时时间执行任务
    /// </summary>
    /// <param name="time">倒计时时间.</param>
    /// <param name="callBack">回调.</param>
    public string OnAddTimer(TG_Game game , float time, Action callBack)
    {
        // The tolerance compare checks whether the caller asked for the normal bomb delay. Only in
        // a round that has a black hole is it swapped for TG_TimeDefine.BlackBomoDelay; any other
        // time is kept as it is.
        if (Math.Abs(time - TG_TimeDefine.NormalBomoDelay) < 0.00001 && game.curRoundHasBlack)
        {
            time = (float)TG_TimeDefine.BlackBomoDelay;
        }
        // The returned key identifies this timer and can be passed to OnImmediatelyTimerEvent to
        // run its callback early.
        return GameTimerManager.Instance.AddTimer(time, callBack);
    }

    public void OnImmediatelyTimerEvent(string key)
    {
        // Takes a key returned by OnAddTimer.
        GameTimerManager.Instance.ImmediatelyTimerEvent(key);
    }

    public void RefreshCloudItem(int itemIdx,int cloudLv,float delay)
    {
        Util.CallMethod("Game", "RefreshCloudItem", itemIdx, cloudLv,delay);
    }

    public void OnScrollUp(int scrollUpLine)
    {
        Util.CallMethod("Game", "StartScrollUp", scrollUpLine);
    }

    public void OnUpdateGameTargetAfterRoll()
    {
        Util.CallMethod("Game", "UpdateGameTargetAfterRoll");
    }

    public void OnEggPopupItems(int eggIdx, int item1Idx, int item2Idx, int item3Idx)
    {
        Util.CallMethod("Game", "EggPopupItems", eggIdx, item1Idx,item2Idx,item3Idx);
    }

    public void OnRefreshEgg(int eggIdx,float delay)
    {
        Util.CallMethod("Game", "RefreshEgg", eggIdx, delay);
    }

    public void RefreshEggPopupItems(int item1Idx, int item2Idx, int item3Idx)
    {
        Util.CallMethod("Game", "RefreshEggPopupItems", item1Idx, item2Idx, item3Idx);
    }

    public void OnRefreshMagicStone(int magicStoneIdx, float delay)
    {
        Util.CallMethod("Game", "RefreshMagicStone", magicStoneIdx, delay);
    }

    public void OnUpdateStep()
    {
        Util.CallMethod("Game", "UpdateStep");
    }

    public void OnVenomInfect(int venomIndex,int infectIndex)
    {
        Util.CallMethod("Game", "VenomInfect", venomIndex, infectIndex);
    }

    public void OnClearVenomItem(int venomIndex,float delay)
    {
        Util.CallMethod("Game", "ClearVenomItem", venomIndex,delay);
    }

    public void OnClearGemItem(int itemIndex, float delay)
    {
        Util.CallMethod("Game", "ClearGemItem", itemIndex, delay);
    }

    public void OnClearLightVenonat(int itemIndex, float delay)
    {
        Util.CallMethod("Game", "ClearLightVenonat", itemIndex, delay);
    }


    public void OnDarkVenonatSplit(int darkVenonat, int lightVenota1, int lightVenota2, float waitTime, float delay)
    {
        Util.CallMethod("Game", "DarkVenonatSplit", darkVenonat, lightVenota1, lightVenota2, waitTime , delay);
    }


    public void OnVenonatMove(int oriIdx, int targetIdx)
    {
        Util.CallMethod("Game", "VenonatMove", oriIdx, targetIdx);
    }

    public void OnCatchCaterpillar(int index)
    {
        Util.CallMethod("Game", "CatchCaterpillar", index);
    }

    public void OnCaterpillarFlee(int index,List<int> fleePath,TG_Caterpillar caterpillar)
    {
        Util.CallMethod("Game", "CaterpillarFlee", index, fleePath, caterpillar);
    }

    public void OnUseToolSwapItem(int firstIdx,int secondIdx)
    {
        Util.CallMethod("Game", "UseToolSwapItem", firstIdx,secondIdx);
    }

    public void ChangeItemColor(int id,int index)
    {
        Util.CallMethod("Game", "ChangeItemColor", id, index);
    }

    public void OnItemCompoundEffectMove(TG_Game game,int itemIndex, int targetIdx, float time, bool isCreateEffectPos)
    {
        // Reads from game.Meshs, not game.Items. Mesh items are skipped and get no move animation.
        TG_Item item = game.Meshs[itemIndex];
        if (item.IsItemMesh())
            return;
        Util.CallMethod("Game", "ItemCompoundEffectMove", itemIndex, targetIdx, time, isCreateEffectPos);
    }
    public void OnRequestFinishRound()
    {
        Util.CallMethod("Game", "RequestFinishRound");
    }

    public void OnBuyPropsFinish()
    {
        Util.CallMethod("Game", "OnBuyPropsFinish");
    }


    /// <summary>
    /// [服务端,客户端]恢复操作 方块滚动状态结束 
    /// </summary>
    public void OnRecoverOperation()
    {
        Util.CallMethod("Game", "RecoverOperation");
    }


    /// <summary>
    /// [服务端,客户端]开始游戏结束 
    /// </summary>
    public void OnGameStart()
    {
        Util.CallMethod("Game", "GameStart");

    }

    /// <summary>
    ///  [客户端]关闭道具选择界面
    /// </summary>
    public void OnClosePropSelect()
    {
        Util.CallMethod("Game", "ClosePropSelectPanel");
    }


    public void OnBrowseStart()
    {
        Util.CallMethod("Game", "BrowseChessboardScroll");
    }


    public void OnPlayerHaveNoStepTips(long playerId)
    {
        Util.CallMethod("Game", "PlayerHaveNoStepTips", playerId);
    }

    public void OnBlackHoleDetonate(TG_Game game, int index)
    {
        Util.CallMethod("Game", "BlackHoleDetonate", index);
    }

    public void OnPlayUseToolAnim(TG_Game game, int toolType, int aIndex, int bIndex)
    {
        Util.CallMethod("Game", "PlayUseToolAnim",toolType, aIndex, bIndex);
    }

    public void OnPlayChestOpenAudio()
    {
        Util.CallMethod("Game", "PlayChestOpenAudio");
    }


    public void OnPlayExplodeAudio(int explodeNum)
    {
        Util.CallMethod("Game", "PlayExplodeAudio", explodeNum);
    }


    public void OnAddGameTime(int time)
    {
        Util.CallMethod("Game", "AddGameTime", time);
    }

    public void OnClearNust(int index)
    {
        Util.CallMethod("Game", "ClearNust", index);
    }

    public void OnStepItemExplode(int index)
    {
        Util.CallMethod("Game", "StepItemExplode", index);
    }
    public void OnTimeItemExplode(int index)
    {
        Util.CallMethod("Game", "TimeItemExplode", index);
    }

    public void OnRandomStageTips()
    {
        Util.CallMethod("Game", "RandomStageTips");

    }

    public void OnBlackHoleExchangeOtherEffect(int itemIdx1, int itemIdx2)
    {
        Util.CallMethod("Game", "BlackHoleExchangeOtherEffect", itemIdx1, itemIdx2);
    }


    public void OnEffectExchangeOtherEffect(int itemIdx1, int itemIdx2)
    {
        Util.CallMethod("Game", "OnEffectExchangeOtherEffect", itemIdx1, itemIdx2);
    }


    public void OnBulletBecomeEffect(int index)
    {
        Util.CallMethod("Game", "BulletBecomeEffect", index);
    }


    public void OnStopBattleCountDown()
    {
        Util.CallMethod("Game", "StopBattleCountDown");
    }

    public float OnCalculateTotalDropTime(TG_Item dropItem)
    {
        // This is the only call here that reads a result back from the view, which works out the
        // total duration of the item's drop animation.
        object[] res = Util.CallMethod("Game", "CalculateTotalDropTime", dropItem);
        float time = 0;
        // A null or empty result gives a drop time of 0; otherwise the first returned value is
        // converted to float.
        if (res!=null && res.Length > 0)
        {
            time = Convert.ToSingle(res[0]);
        }
        return time;
    }

    public void OnChangeRoundShow()
    {
        Util.CallMethod("Game", "ChangeRoundShow");
    }

    public void OnComboShow()
    {
        Util.CallMethod("Game", "ComboShow");
    }

    public void OnConveyorBeltAnim(List<BeltMoveInfo> beltMoveInfoList)
    {
        Util.CallMethod("Game", "ConveyorBeltAnim", beltMoveInfoList);
    }


}
