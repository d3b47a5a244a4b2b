/*
 * Settles the board between moves: it runs the per-round obstacle steps (flowing ice, venom
 * spread, venonat moves, caterpillar checks, nuts, peas, colour changers, conveyor belts), the
 * drop-and-refill cascade, and scrolling the board up by rows. doDrop clears nuts, inserts created
 * effect items, then runs doDropImpl; drop logic runs on both sides, while only the client turns
 * the recorded drop paths into step-by-step action paths and hands downGroups and newGroups to
 * handle for animation. combo counts consecutive drops within a round; onDropBack resets per-drop
 * flags and moves on to the move check, either at once or after a client timer. doRolling drops
 * the top rows from every layer list, appends fresh rows from StageDate.Blocks and renumbers all
 * positions.
 */
namespace Core.Objects
{
	using Core;
	using Msg;
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;


	public partial class TG_Game
    {
		/// <summary>
		/// 执行冰冻格流动的逻辑
		/// </summary>
		/// <returns></returns>
		private Single doFlowIceLogic()
		{
			// waitTime stays 0 unless the first pass starts at least one flow ice, so the caller
			// can tell whether there is a flow animation to wait for.
			Single waitTime = 0.0f;
			for (Int32 index = 0; index <= MaxIndex; ++index)
			{
				TG_Item obj = Ices.At(index);
				// Only flow ices whose IsFlow is false are started here.
				if (obj.IsItemFlowIce() && !((TG_ItemFlowIce)obj).IsFlow)
				{
					((TG_ItemFlowIce)obj).DoFlow();
					waitTime = TG_TimeDefine.FlowIceMoveTime;
				}
			}
			// Second pass, after all starts: DoFlowEnd is called on every flow ice whose IsFlow is
			// true once the first pass has finished.
			foreach (TG_Item icemesh in this.Ices)
			{
				if (icemesh.IsItemFlowIce())
				{
					if (((TG_ItemFlowIce)icemesh).IsFlow)
					{
						((TG_ItemFlowIce)icemesh).DoFlowEnd();
					}
				}
			}
			return waitTime;
		}

		/// <summary>
		/// 执行毒液侵染扩散的逻辑
		/// </summary>
		/// <returns></returns>
		private Single doVemonInfectLogic()
		{
			Single waitTime = 0.0f;
			// isDetonatedVemon stops any spread for the rest of the round;
			// doResetItemState_FinishRound clears it.
			if (!isDetonatedVemon)
			{
				List<TG_ItemVenom> venomList = new List<TG_ItemVenom>();
				for (Int32 index = 0; index <= MaxIndex; ++index)
				{
					var obj = Items.At(index);
					if (obj.IsItemVenom())
						venomList.Add((TG_ItemVenom)obj);
				}
				Int32 spreadDir = -1;
				TG_ItemVenom sItem = null;
				// At most one venom spreads per call: a venom is picked at random and tried, and
				// any venom whose DoVenomInfect returns -1 is dropped from the list before the
				// next pick. Example: three venoms, the first pick fails and is removed, the next
				// pick returns a direction of 0 or more, the loop stops and waitTime becomes
				// VenomInfectTime.
				while (venomList.Count > 0 && spreadDir == -1)
				{
					sItem = venomList.At(0);
					// With one venom left it is taken at index 0 without a random draw.
					if (venomList.Count > 1)
						sItem = venomList.At(GetRandom(0, venomList.Count));
					spreadDir = sItem.DoVenomInfect();
					if (spreadDir > -1)
						waitTime = TG_TimeDefine.VenomInfectTime;
					else
						venomList.Remove(sItem);
				}
			}
			return waitTime;
		}

		/// <summary>
		/// 执行豌豆移动的逻辑
		/// </summary>
		/// <param name="waitTime"></param>
		/// <returns></returns>
		private Boolean doVenonatMoveLogic(out Single waitTime)
		{
			Boolean moving = false;
			List<Int32> splitList = new List<Int32>();
			// Venonats with an active split are set aside for after the move pass; the others move
			// at most once per round, because IsVenonatMoved is only cleared in
			// doResetItemState_FinishRound.
			for (Int32 i = 0; i < this.Items.Count; ++i)
			{
				if (this.Items[i].ExistVenonat())
				{
					if (Items[i].IsActiveVenonatSplit)
					{
						splitList.Add(i);
					}
					else if (!Items[i].IsVenonatMoved)
					{
						Int32 targetIdx = DoVenonatMove(this.Items[i]);
						// The source and the target cell are both marked, so a venonat that lands
						// on a higher index is not moved a second time later in this same loop.
						this.Items[i].IsVenonatMoved = true;
						if (targetIdx != -1)
						{
							this.Items[targetIdx].IsVenonatMoved = true;
							moving = true;
						}
					}
				}
			}
			// Splits receive the move time as their delay so they play after the moves. The split
			// time is added once, however many splits there are. Example: some venonats moved and
			// two split gives DropVenonatMoveAllTime + VenonatSplitTime.
			waitTime = moving ? TG_TimeDefine.DropVenonatMoveAllTime : 0;
			for (Int32 i = 0; i < splitList.Count; ++i)
			{
				DarkVenonateSplit(this.Items[splitList[i]], waitTime);
				// A split alone makes the call report movement even when nothing moved.
				moving = true;
			}
			waitTime = splitList.Count > 0 ? (waitTime + TG_TimeDefine.VenonatSplitTime) : waitTime;
			splitList.Clear();
			return moving;
		}
		/// <summary>
		/// 执行毛毛虫逃跑的逻辑
		/// </summary>
		/// <returns></returns>
		private Single doCheckCaterpillarState()
		{
			Single waitTime = 0.0f;
			Int32 catCount = Caterpillars.Count;
			if (catCount > 0)
			{
				List<TG_Caterpillar> dieCaterpillarList = new List<TG_Caterpillar>();
				Int32 iceCount = 0;
				Int32 tmpIdx = 0;
				// For each caterpillar, count the body cells whose ice layer has BlockId <= 0.
				// Some but not all such cells makes it flee, all of them means it is caught, and
				// none leaves it alone. Example: a 3-cell body with 1 such cell flees; with 3 it
				// is caught.
				for (Int32 i = 0; i < catCount; ++i)
				{
					iceCount = 0;
					tmpIdx = 0;
					for (Int32 j = 0; j < Caterpillars[i].Body.Count; j++)
					{
						tmpIdx = Caterpillars[i].Body[j];
						if (Ices[tmpIdx].BlockId <= 0)
							iceCount++;
					}
					if (iceCount > 0 && iceCount < Caterpillars[i].Body.Count)
					{
						Caterpillars[i].Flee();
						waitTime = TG_TimeDefine.CaterpillarFleeTime;
					}
					else if (iceCount == Caterpillars[i].Body.Count)
					{
						Caterpillars[i].BeCatched();
						dieCaterpillarList.Add(Caterpillars[i]);
						// Each caught caterpillar credits task target 8001; on the client the
						// targets are refreshed and the collect animation starts from the
						// caterpillar's Center.
						DoCheckTaskTarget(8001);
						if (IsClient)
						{
							RefreshTaskTarget();
							PlayReceiveTargetsAnim(8001, Caterpillars[i].Center, 81, 0f);
						}
					}
				}
				// Removal waits until the scan is done, because the scan indexes Caterpillars up
				// to the count taken before the loop.
				for (Int32 i = 0; i < dieCaterpillarList.Count; ++i)
				{
					Int32 center = dieCaterpillarList[i].Center;
					TG_Caterpillar cat = dieCaterpillarList[i];
					RemoveCaterpillar(center);
					// The caterpillar is taken off the board by its center cell first, then
					// released through the ref copy.
					TG_Caterpillar.Release(ref cat);
				}
			}
			return waitTime;
		}
		/// <summary>
		/// 结算保底块的地方
		/// </summary>
		private void SettlementBulletEffect()
		{
			// Only the first pending bullet effect is handled per call; it leaves the list before
			// it explodes.
			if (this.bulletChangeEffects.Count > 0)
			{
				TG_Item item = bulletChangeEffects[0];
				logger.Debug("bullet explode{0}:{1}", item.Index, item.BlockId);
				if (this.bulletChangeEffects.Contains(item))
				{
					this.bulletChangeEffects.Remove(item);
				}
				item.DoExplode(0.0f, false, EffectType.ET_Hor);
			}
		}
		/// <summary>
		/// 消除异步的东西
		/// </summary>
		/// <returns></returns>
		private Boolean doAsyncExplode()
		{
			// The matching items are copied to a list first, so DoAsyncExplode does not run while
			// the Where query is still reading Items. The method returns true when at least one
			// item had IsAsyncExplode set.
			List<TG_Item> items = this.Items.Where(item => item.IsAsyncExplode).ToList();
			if (items.Count <= 0)
			{
				return false;
			}
			foreach (TG_Item item in items)
			{
				item.DoAsyncExplode(0.0f, false, EffectType.ET_Hor);
			}
			return true;
		}
		/// <summary>
		/// 执行坚果特殊消除
		/// </summary>
		private void doRemoveNust()
		{
			// Every cell is scanned; nuts whose IsDropRemove is true are cleared with
			// DoAsyncExplode, and on the client the view is told the cell index.
			for (Int32 i = 0; i < ColNum * RowNum; i++)
			{
                var item = this.Items.At(i);
				if (item.IsItemNust())
				{
					if (item.IsDropRemove())
					{
						item.DoAsyncExplode(0.0f, false, EffectType.ET_Hor);
						if (IsClient)
						{
							handle.OnClearNust(i);
						}
					}
				}
			}
		}
		/// <summary>
		/// 执行豆芽的逻辑
		/// </summary>
		/// <returns></returns>
		private Boolean doRemovePea()
		{
			// Returns early when the board has no pea. Otherwise only peas standing on a cell
			// listed in peapits explode, and the method returns true if any did.
			if (!IsHasItem(TG_Item_Type.TG_ITEM_TYPE_PEA))
				return false;
			Boolean isCanRemove = false;
			for (Int32 index = 0; index < ColNum * RowNum; ++index)
			{
				if (this.peapits.Contains(index))
				{
                    var obj = this.Items.At(index);
					if (obj.IsItemPea())
					{
						obj.DoExplode(0.0f, false, EffectType.ET_Hor);
						isCanRemove = true;
					}
				}
			}
			return isCanRemove;
		}
		/// <summary>
		/// 重置道具的状态（执行掉落衔接时调用）
		/// </summary>
		private void doResetItemState_Drop()
		{
			// Clears the per-drop marks on every item so the next match and drop pass starts
			// fresh; clouds, meshes and ices only have their exploding flag reset. The swapped
			// pair and both group lists are emptied so the next drop gathers them anew.
			this.isCreatItemEffect = false;
			foreach (TG_Item all in this.Items)
			{
				all.SetMarkedHor(1);
				all.SetMarkedVel(1);
				all.MarkedAlready = false;
				all.IsCompoundEffect = false;
				all.MarkedForExplodingCallfunc = false;
				all.SetExploding(false);
				all.DelayDrop = 0.0f;
				all.SetDetonate(false);
				all.SetIsEggTarget(false);
				all.SetIsBirdTarget(false);
				all.ClearDropPath();
				all.ClearActionPath();
			}
			foreach (TG_Item cloud in this.Clouds)
			{
				cloud.SetExploding(false);
			}
			foreach (TG_Item meshs in this.Meshs)
			{
				meshs.SetExploding(false);
			}
			foreach (TG_Item icemesh in this.Ices)
			{
				icemesh.SetExploding(false);
			}
			this._aExItem = null;
			this._bExItem = null;
			this.newGroups.Clear();
			this.downGroups.Clear();
		}

		/// <summary>
		/// 重置道具状态（执行游戏轮次结束时调用）
		/// </summary>
		private void doResetItemState_FinishRound()
		{
			// Per-round reset: combo goes back to 0, venonat move marks are cleared so each
			// venonat can move again next round, tool boxes switch prop, magic-stone explode
			// counts return to 0, and the round-logic flags are cleared.
			this.combo = 0;
			foreach (TG_Item all in this.Items)
			{
                all.IsVenonatMoved = false;
				if (all.IsItemToolBox())
				{
					((TG_ItemToolBox)all).SwitchProp();
				}
				if (all.IsItemMagicStone())
				{
					((TG_ItemMagicStone)all).ExplodeCount = 0;
				}
                all.SetMoveItem(false);
            }
			this.isChangeRandomColor = false;
			this.isConveyorBeltLogic = false;
            this.isFlowIceLogic = false;
            doCheckMovedNum = 0;
            this.isDetonatedVemon = false;
		}
		/// <summary>
		/// 执行改色道具的逻辑
		/// </summary>
		/// <returns></returns>
		private Boolean doChangeItemColor()
		{
			// Returns true if any colour-changing item was told to change.
			Boolean isChanged = false;
			foreach (TG_Item all in this.Items)
			{
				if (all.IsItemDisColor())
				{
					all.DoChangeColor();
					isChanged = true;
				}
			}
			return isChanged;
		}
		/// <summary>
		/// 处理传送带的逻辑
		/// </summary>
		/// <returns></returns>
		private Boolean doConveyorBelt()
		{
			// With no belts, returns false. The animation data is built from the belt layout
			// before anything moves. Belts already reached through another belt's EnterId chain
			// are skipped through IsDoing, and every flag is cleared at the end for the next call.
			if (this.Belts.Count <= 0)
				return false;
			doConveyorBeltLog();
			foreach (TG_Belt belt in this.Belts)
			{
				if (!belt.IsDoing)
				{
					Int32 startIdx = belt.Bodies[0];
					doConveyorBeltLogic(startIdx, belt);
				}
			}
			foreach (TG_Belt belt in this.Belts)
			{
				belt.IsDoing = false;
			}
			return true;
		}
		/// <summary>
		/// 执行传送带的逻辑
		/// </summary>
		/// <param name="start"></param>
		/// <param name="belt"></param>
		/// <param name="isHead"></param>
		private void doConveyorBeltLogic(Int32 start, TG_Belt belt, Boolean isHead = true)
		{
			// Guards the recursion through EnterId so a belt chain that loops back ends instead of
			// recursing forever.
			if (belt.IsDoing)
				return;
			belt.IsDoing = true;
			Int32 enter = belt.EnterId;
			Int32 exit = belt.ExitId;
			// The head belt starts at body index 1 because start is its own Bodies[0]; belts
			// reached later start at 0 so their first cell is swapped with start too. Every body
			// cell is swapped with the same start cell in turn: with cells a, b, c holding x, y,
			// z, swapping a with b and then a with c leaves z, x, y.
			Int32 isIdx = isHead ? 1 : 0;
			for (Int32 i = isIdx; i < belt.Bodies.Count; i++)
			{
				SwapBlock(start, belt.Bodies[i]);
			}
			// The chain continues into the belt named by EnterId unless that id is 0 or less or
			// equals ExitId, keeping the same start cell.
			if (enter > 0 && enter != exit)
			{
				TG_Belt enterBelt = getBelt(enter);
				doConveyorBeltLogic(start, enterBelt, false);
			}
		}
		/// <summary>
		/// 创建传送带动画数据
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="isDoor"></param>
		/// <param name="enterDir"></param>
		/// <param name="extDir"></param>
		/// <returns></returns>
		private BeltMoveInfo InitBeltMoveInfo(Int32 from, Int32 to, Boolean isDoor, Int32 enterDir, Int32 extDir)
		{
			BeltMoveInfo info = new BeltMoveInfo();
			info.FromIdx = from;
			info.ToIdx = to;
			info.IsDoor = isDoor;
			info.EnterDir = enterDir;
			info.ExitDir = extDir;
			return info;
		}
		/// <summary>
		/// 收集传送带并创建动画数据
		/// </summary>
		private void doConveyorBeltLog()
		{
			// Records one move for each adjacent pair of body cells, then a closing link. A belt
			// with ExitId <= 0 wraps its last cell back to its first. Otherwise a door move runs
			// from its last cell to the first cell of the belt found by EnterId, with directions
			// taken from the last two and the first two cells, so that branch needs at least two
			// body cells.
			List<BeltMoveInfo> infos = new List<BeltMoveInfo>();
			foreach (TG_Belt belt in this.Belts)
			{
				for (Int32 i = 1; i < belt.Bodies.Count; i++)
				{
					BeltMoveInfo info = InitBeltMoveInfo(belt.Bodies[i - 1], belt.Bodies[i], false, -1, -1);
					infos.Add(info);
				}
				if (belt.ExitId <= 0)
				{
					BeltMoveInfo info = InitBeltMoveInfo(belt.Bodies[belt.Bodies.Count - 1], belt.Bodies[0], false, -1, -1);
					infos.Add(info);
				}
				else
				{
					TG_Belt exitBelt = getBelt(belt.EnterId);
					Int32 enterIn = getDirection(belt.Bodies[belt.Bodies.Count - 2], belt.Bodies[belt.Bodies.Count - 1]);
					Int32 exitIn = getDirection(belt.Bodies[1], belt.Bodies[0]);
					BeltMoveInfo info = InitBeltMoveInfo(belt.Bodies[belt.Bodies.Count - 1], exitBelt.Bodies[0], true, enterIn, exitIn);
					infos.Add(info);
				}
			}
			// The animation is sent only on a live client, not during playback.
			if (IsClient && !IsPlayBack)
			{
				handle.OnConveyorBeltAnim(infos);
			}
		}

		/// <summary>
		/// 掉落流程
		/// </summary>
		private void doDrop()
		{
			this.logger.Debug("开始掉落");

			// maxDropTime is rebuilt by doDropPerform for this drop and sets the client's wait
			// before onDropBack.
			this.maxDropTime = 0.0f;
			this.doRemoveNust();
            this.asyncCreateEffectItemAndInsert();
		    this.doDropImpl();
			this.combo++;
			// A 99th consecutive drop in one round is treated as an endless cascade: infiniteDrop
			// is set and the round is finished instead of scheduling another drop.
			if (this.combo >= 99) {
				this.infiniteDrop = true;
				this.doClientFinishRound();
			} else {
				Single nextDropDelay = 0.0f;
				// On the client the wait is the longest drop animation plus NextDropDelay, plus
				// CompoundEffectScaleTime when a compound effect item fell. Example: maxDropTime
				// 0.4 with a compound effect gives 0.4 + NextDropDelay + CompoundEffectScaleTime.
				// On the server, or with bullet effects pending, onDropBack runs at once.
				if (this.IsClient && this.MaxdropDelay > 0.0f && bulletChangeEffects.Count == 0)
				{
                    Single val = isCreatItemEffect ? TG_TimeDefine.CompoundEffectScaleTime : 0;
					nextDropDelay = this.maxDropTime + TG_TimeDefine.NextDropDelay + val;
					this.handle.OnAddTimer(this, nextDropDelay, this.onDropBack);
				} else {
					this.onDropBack ();
				}
			
				this.logger.Debug("掉落结束,掉落等待:{0}", nextDropDelay);
			}
		}
		/// <summary>
		/// 执行道具下落流程
		/// </summary>
		private void doDropImpl()
		{
			// Only the drop logic runs on the server; the path calculation and animation run on
			// the client.
			doDropLogic();
			if (IsClient)
			{
				calDropPath();
			}
			if (IsClient)
			{
				doDropPerform();
			}
		}
		/// <summary>
		/// 执行下落逻辑
		/// </summary>
		private void doDropLogic()
		{
			// Order matters: first items are pulled down onto open cells, then new items are
			// created at birth positions and fall straight down, repeating while any are created.
			// Then every item falls with sliding allowed, and the whole pass recurses until
			// nothing moves.
			doDropWhitVertical();
			List<TG_Item> createList = new List<TG_Item>();
			while (doCreateItemFromBirthPos(createList))
			{
                doItemDrop(createList, false);
                createList.Clear();
            }
			Boolean isDrop = doItemDrop(Items);
			if (isDrop)
			{
				doDropLogic();
			}
		}
		/// <summary>
		/// 执行垂直掉落的逻辑
		/// </summary>
		/// <returns></returns>
		private Boolean doDropWhitVertical()
		{
			Boolean acion = false;
			// Scans indices from highest to lowest. Each cell that can take an item pulls in the
			// nearest fallable item above it, looking through passable cells.
			for (Int32 index = ColNum * RowNum - 1; index >= 0; --index)
			{
				TG_Item obj1 = Items.At(index);
				if (CheckCanDropIn(obj1))
				{
					TG_Item obj2 = this.findDropWhitVerticalLogic(obj1);
					if (obj2 == null)
						continue;
					// The receiving cell is added after the cells already recorded by
					// findDropWhitVerticalLogic, so the path ends where the item lands.
					obj2.AddDropPath(obj1.GetSitPos());
					Int32 itemIndex = obj1.GetItemIndex(ColNum);
					if (!downGroups.Contains(obj2))
						downGroups.Add(obj2);
					SwapItem(itemIndex, obj2.Index);
					acion = true;
				}
			}
			return acion;
		}
		/// <summary>
		/// 创建出生位置的正常道具
		/// </summary>
		/// <param name="createList"></param>
		/// <returns></returns>
		private Boolean doCreateItemFromBirthPos(List<TG_Item> createList)
		{
			Boolean acion = false;
			// row here runs over ColNum and is used as the x coordinate; birthPosYs holds each
			// column's birth y.
			for (Int32 row = 0; row < this.ColNum; row++)
			{
				Vec2 pos = new Vec2(row, birthPosYs[row]);
				Int32 idx = GetIndexByPos(pos);
				// Birth positions that fall outside the board are skipped.
				if (idx < 0 || idx > MaxIndex)
					continue;
				TG_Item obj = Items.At(idx);
				if (CheckCanDropIn(obj))
				{
					TG_Item target = createNormalItem(row, birthPosYs[row]);
					if (target == null)
						continue;
					target.AddDropPath(target.SitePos);
					createList.Add(target);
					if (!downGroups.Contains(target))
						downGroups.Add(target);
					acion = true;
				}
			}
			return acion;
		}
		/// <summary>
		/// 执行参数内道具的掉落
		/// </summary>
		/// <param name="drops">可以掉落的道具</param>
		/// <param name="isSilde">是否允许侧滑</param>
		/// <returns></returns>
		private Boolean doItemDrop(List<TG_Item> drops, Boolean isSilde = true)
		{ 
			Boolean acion = false;
			// Iterates from the end of the list; an item with no path yet gets its current
			// position as the path's start.
			for (Int32 i = drops.Count - 1; i >= 0; i--)
			{
				TG_Item target = drops[i];
				if (target.DropPaths.Count <= 0)
					target.AddDropPath(target.SitePos);
				// The result is true if any single item moved.
				acion = this.doItemDrop(target, isSilde) ? true : acion;
			}
			return acion;
		}
		/// <summary>
		/// 执行单个道具的掉落
		/// </summary>
		/// <param name="item">掉落道具</param>
		/// <param name="isSilde">是否允许侧滑</param>
		/// <returns></returns>
		private Boolean doItemDrop(TG_Item item, Boolean isSilde)
		{
			// Each loop first tries a straight fall to the lowest reachable cell. If none is found
			// it tries sliding to the bottom-left, then to the bottom-right; sliding needs
			// isSilde, a neighbour that is not a birth position, and the slide check. The loop
			// repeats until an iteration moves nothing. itemIndex is read before any swap, but
			// once a straight fall happens the slides are skipped for that iteration.
			if (!item.CheckCellFallDown())
				return false;
			Boolean isDrop = false;
			Boolean isContinue = true;
			while (isContinue)
			{
				isContinue = false;
				Int32 itemIndex = item.GetItemIndex(ColNum);
				TG_Item moveLogic = findBottomWhitVerticalLogic(item);
				if (moveLogic != null)
				{
					isContinue = true;
					isDrop = true;
					// Adds every cell from the current y to the landing y inclusive, so the path
					// goes cell by cell. Example: y 2 to 5 adds (x,2), (x,3), (x,4) and (x,5).
					for (Int32 i = item.SitePos.Y; i <= moveLogic.SitePos.Y; i++)
					{
						item.AddDropPath(new Vec2(item.SitePos.X, i));
					}
					if (!downGroups.Contains(item))
						downGroups.Add(item);
					logger.Debug("drop swap :{0} -> {1}", itemIndex, moveLogic.Index);
					SwapItem(item.Index, moveLogic.Index);
				}
				Int32 leftIdx = GetBottomLeftItem(itemIndex);
				if (!isContinue && leftIdx >= 0)
				{
					TG_Item leftItem = Items.At(leftIdx);
					if (isSilde && !CheckExistBirthPos(leftItem) && CheckCanSildeLeft(item))
					{
						isContinue = true;
						isDrop = true;
						item.AddDropPath(leftItem.SitePos);
						if (!downGroups.Contains(item))
							downGroups.Add(item);
						logger.Debug("drop swap :{0} -> {1}", itemIndex, leftItem.Index);
						SwapItem(itemIndex, leftItem.Index);
					}
				}
				Int32 rightIdx = GetBottomRightItem(itemIndex);
				if (!isContinue && rightIdx >= 0)
				{
					TG_Item rightItem = Items.At(rightIdx);
					if (isSilde && !CheckExistBirthPos(rightItem) && CheckCanSildeRigh(item))
					{
						isContinue = true;
						isDrop = true;
						item.AddDropPath(rightItem.SitePos);
						if (!downGroups.Contains(item))
							downGroups.Add(item);
						logger.Debug("drop swap :{0} -> {1}", itemIndex, rightItem.Index);
						SwapItem(itemIndex, rightItem.Index);
					}
				}
			}
			return isDrop;
		}
		/// <summary>
		/// 查找项目顶头第一个可以掉落的目标（碰到的第一个j障碍也算，并且不能堆叠）
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		private TG_Item findDropWhitVerticalLogic(TG_Item item)
		{
			// Looks upward recursively. A fallable item directly above is returned with its own
			// position as the path start; a passable cell is looked through, and each level on the
			// way back adds the cell passed. Example: item A above passable P above cell C yields
			// A with path A, P, and the caller then adds C.
			Int32 topIdx = GetTopItem(item.GetItemIndex(ColNum));
			if (topIdx >= 0)
			{
				TG_Item target = Items.At(topIdx);	//目标
				if (target.CheckCellFallDown())
				{
					target.AddDropPath(target.SitePos);
					return target;
				}
				if (target.CheckCellThrough())
				{
					TG_Item result = findDropWhitVerticalLogic(target);
					if (result != null)
					{
						result.AddDropPath(target.SitePos);
						return result;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// 查找项目底部第一个可以下落的目标
		/// </summary>
		/// <param name="cur"></param>
		/// <returns></returns>
		private TG_Item findBottomWhitVerticalLogic(TG_Item cur)
		{
			// Walks down through passable cells to the first cell that is not passable, or to the
			// board edge. It then climbs back up until it reaches a cell that can take an item or
			// its index is no longer above cur.Index. Returns null when the cell directly below is
			// not passable.
			Int32 bottomIdx = GetBottomItem(cur.Index);
			if (bottomIdx < 0)
				return null;
			TG_Item bottomItem = Items.At(bottomIdx);
			if (!bottomItem.CheckCellThrough())
				return null;
			while (bottomIdx >= 0 && bottomItem.CheckCellThrough())
			{
				bottomIdx = GetBottomItem(bottomItem.Index);
				if (bottomIdx >= 0)
					bottomItem = Items.At(bottomIdx);
			}
			while (bottomItem.Index > cur.Index && !CheckCanDropIn(bottomItem))
			{
				Int32 topIndex = GetTopItem(bottomItem.Index);
				bottomItem = Items.At(topIndex);
			}
			if (CheckCanDropIn(bottomItem))
			{
				return bottomItem;
			}
			return null;
		}
		/// <summary>
		/// 计算下落路径
		/// </summary>
		private void calDropPath()
		{
			// Turns paths into timed steps. In each pass every dropping item takes its next path
			// cell, unless another item already claimed that cell in this pass; then it repeats
			// its last action cell and blocks that cell. Example: two items both next bound for
			// cell 10; the first in downGroups order moves and the other waits one step. The loop
			// ends once every item's path is used up; with an empty downGroups it ends at once.
			List<Int32> list = new List<Int32>();
			Int32 complatePath = 0;
			while (true)
			{
				list.Clear();
				foreach (TG_Item drop in this.downGroups)
				{
					if (drop.DropPaths.Count > 0)
					{
						Vec2 pre = drop.DropPaths.FirstOrDefault();
						Int32 index = GetIndexByPos(pre);
						if (!list.Contains(index))
						{
							list.Add(index);
							drop.AddActionPath(pre);
							drop.DropPaths.Remove(pre);
						}
						else
						{
							drop.AddActionPathToo();
							list.Add(GetIndexByPos(drop.ActionPaths[drop.ActionPaths.Count - 1]));
						}
					}			
					if (drop.DropPaths.Count <= 0 && !drop.IsCalDropPath)
					{
						complatePath++;
						// IsCalDropPath makes sure each item is counted as finished only once.
						drop.IsCalDropPath = true;
					}
				}
				if (complatePath >= downGroups.Count)
					break;
			}
			// The timed ActionPaths replace DropPaths, which the view then reads.
			foreach (TG_Item drop in this.downGroups)
			{
				drop.IsCalDropPath = false;
				drop.DropPaths.Clear();
				foreach (Vec2 v in drop.ActionPaths)
				{
					drop.DropPaths.Add(v);
				}
			}
		}

		/// <summary>
		/// 执行掉落效果
		/// </summary>
		private void doDropPerform()
		{
			foreach (TG_Item all in this.downGroups)
			{
				// The drop time is the longest per-item time reported by handle, and never less
				// than 0.1.
				this.maxDropTime = Math.Max(this.maxDropTime, this.handle.OnCalculateTotalDropTime(all));
			}
			this.maxDropTime = Math.Max(this.maxDropTime, 0.1f);
			isCreatItemEffect = false;
			foreach (TG_Item item in this.downGroups)
			{
				if (item.IsCompoundEffect)
				{
					isCreatItemEffect = true;
					break;
				}
			}
			// The compound-effect delay is skipped while bullet effects are pending.
			Single shortTimeDelay = isCreatItemEffect && bulletChangeEffects.Count == 0 ? TG_TimeDefine.CompoundEffectScaleTime : 0;
			this.handle.OnDrop(this, this.downGroups, this.newGroups, this.IsClient, shortTimeDelay);
		}
		/// <summary>
		/// 掉落回弹
		/// </summary>
		private void onDropBack()
		{
			this.doResetItemState_Drop();
			// In a time-limited stage with RuleType 0, the countdown stops once every A task
			// target is finished.
			if (IsClient && StageDate.IsTimeLimit && StageDate.RuleType == 0)
			{
				if (ATaskTargets.All(target => target.CheckFinish()))
				{
					handle.OnStopBattleCountDown();
				}
			}
			// The server only raises a flag and runs the move check later; the client runs it now.
			if (this.IsServer)
				this.IsNeedCheckMoved = true;
			else
				this.doCheckMoved();
		}
		/// <summary>
		/// 检查滚动信息
		/// </summary>
		/// <returns></returns>
		private Boolean doCheckRollTarget()
		{
			// Returns false when the game has finished. Otherwise the A and B roll lists are
			// checked at their current positions; each fully finished roll target advances its
			// list and adds its RollNum, and the rows are rolled together in a single doRolling
			// call.
			if (this.doCheckGameFinish())
				return false;
			Int32 row = 0;
			var list1 = this.ARollTargets;
			int rollTargetIndex = this.aRollIndex;
			// An index past the end gives null, so a used-up list adds no rows.
			TG_RollTarget rollTarget1 = rollTargetIndex < list1.Count ? list1[rollTargetIndex] : null;
			if (rollTarget1 != null && rollTarget1.Targets.All(target => target.CheckFinish()))
			{
				++this.aRollIndex;
				row += rollTarget1.RollNum;
			}
			var list2 = this.BRollTargets;
			int rollTargetIndex2 = this.bRollIndex;
			TG_RollTarget rollTarget2 = rollTargetIndex2 < list2.Count ? list2[rollTargetIndex2]: null;
			if (rollTarget2 != null && rollTarget2.Targets.All(target => target.CheckFinish()))
			{
				++this.bRollIndex;
				row += rollTarget2.RollNum;
			}
			if (row > 0)
			{
				doRolling(row);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 自动滚动引导
		/// </summary>
		/// <returns></returns>
		private Boolean doCheckAutoRollTarget()
		{
			// For each auto-roll target, the first SerchRow*ColNum cells are searched for any task
			// target id among buttons, item ExternalIds, meshes, ices and clouds. The first target
			// with none of them present rolls by RollNum and returns that result. A SerchRow above
			// RowNum ends the check with false.
			for (Int32 index = 0; index < this.AutoRollTargets.Count; index++)
			{
				TG_RollTarget target = this.AutoRollTargets.At(index);

				Int32 serchRow = target.SerchRow;
				if (serchRow > RowNum)
					return false;

				Boolean isRoll = true;
				foreach (TG_TaskTarget task in target.Targets)
				{
					for (Int32 i = 0; i < serchRow * ColNum; i++)
					{
						TG_Item btn = this.Buttons.At(i);
						if (btn.BlockId == task.Target)
						{
							isRoll = false;
							// break only leaves the cell loop; the isRoll test below then leaves
							// the task loop.
							break;
						}
						TG_Item itm = this.Items.At(i);
						if (itm.ExternalId == task.Target)
						{
							isRoll = false;
							break;
						}
                        TG_Item mesh = this.Meshs.At(i);
                        if (mesh.BlockId == task.Target)
						{
							isRoll = false;
							break;
						}
						TG_Item ices = this.Ices.At(i);
						if (ices.BlockId == task.Target)
						{
							isRoll = false;
							break;
						}
						TG_Item clouds = this.Clouds.At(i);
						if (clouds.BlockId == task.Target)
						{
							isRoll = false;
							break;
						}
					}
					if (!isRoll)
						break;
				}
				if (isRoll)
					return this.doRolling(target.RollNum);
			}
			return false;
		}
		/// <summary>
		/// 检查是否需要滚动（服务器通过检查此方法返回值来发送game_roll）
		/// </summary>
		/// <returns></returns>
		private Boolean doCheckRollTargetFinish()
		{
			Boolean isFinish = false;
			// Only the list of the side whose round it is counts; any other status returns false.
			if (m_Status == GameStatus.GS_ARound)
			{
				isFinish = this.aRollIndex >= this.ARollTargets.Count;
			}
			else if (m_Status == GameStatus.GS_BRound)
			{
				isFinish = this.bRollIndex >= this.BRollTargets.Count;
			}
			return isFinish;
		}
		/// <summary>
		/// 执行滚动
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private Boolean doRolling(Int32 row)
		{
			this.logger.Debug("开始滚动：{0}", row);
            // Rows are capped by the stage rows left and by 9. Example: 60 blocks and ColNum 6
            // give 10 stage rows; with curRollRow 8 and a request of 5, 2 rows roll.
            realRollRow = Math.Min(this.StageDate.Blocks.Count / this.ColNum - this.curRollRow, row);
            realRollRow = Math.Min(realRollRow, 9);
			// With nothing left to roll, the client still refreshes the targets and the method
			// returns false.
			if (this.realRollRow == 0)
			{
				if (this.IsClient || this.IsPlayBack)
				{
					this.handle.OnUpdateGameTargetAfterRoll();
				}
				return false;
			}
			// Removes realRollRow*ColNum entries from the front of every layer list and releases
			// them. Normal, effect and colour-changing items first record their BlockId in
			// rollLeaveDrops under their column.
			for (Int32 i = 0; i < this.realRollRow * this.ColNum; i++)
			{
				TG_Item button = Buttons.FirstOrDefault();
				Buttons.Remove(button);
				onReleaseItem(ref button);
				TG_Item item = Items.FirstOrDefault();
				if (item != null &&
				    (item.IsItemNormal () || item.IsItemEffect () || item.IsItemDisColor ())) {
					this.rollLeaveDrops [item.SitePos.X].Add (item.BlockId);
				}
				Items.Remove(item);
				onReleaseItem(ref item);
				TG_Item ice = Ices.FirstOrDefault();
				Ices.Remove(ice);
				onReleaseItem(ref ice);
				TG_Item mesh = Meshs.FirstOrDefault();
				Meshs.Remove(mesh);
				onReleaseItem(ref mesh);
				TG_Item cloud = this.Clouds.FirstOrDefault();
				Clouds.Remove(cloud);
				onReleaseItem(ref cloud);
                TG_Item Railing = this.Railings.FirstOrDefault();
                Railings.Remove(Railing);
                onReleaseItem(ref Railing);
            }
            for (Int32 i = 0; i < this.realRollRow * this.ColNum; i++)
			{
				// New cells are read from StageDate.Blocks starting at curRollRow*ColNum; for
				// example curRollRow 2 with ColNum 6 starts at block 12.
				Int32 idx = i + this.curRollRow * this.ColNum;
				Block block = this.StageDate.Blocks.At(idx);
				// Placeholder position; the next loop sets the real positions for every cell.
				Vec2 pos = default(Vec2);
                TG_Item button = TG_Creator.CreateButton(this, block.Id1, pos);

				this.Buttons.Add(button);
				this.doCalChuanRanTaskTarget(0, button.Infect);
				Int32 itemId = CollectionUtil.GetValue<Int32, Int32>(StageItemIdDic, idx);
                TG_Item item = TG_Creator.CreateItem(this, itemId, pos, idx, block.Id7);
				this.Items.Add(item);
				TG_Item ice = TG_Creator.CreateIce(this, block.Id3, pos);
				this.Ices.Add(ice);
				TG_Item mesh = TG_Creator.CreateMesh(this, block.Id4, pos);
				this.Meshs.Add(mesh);
				TG_Item cloud = TG_Creator.CreateCloud(this, block.Id5, pos);
				this.Clouds.Add(cloud);
                TG_Item railing = TG_Creator.CreateRailing(this, block.Id6, pos);
                this.Railings.Add(railing);
            }
			// Every remaining and new cell is given its position again, since the lists shifted by
			// whole rows.
			for (Int32 y = 0; y < this.RowNum; y++)
			{
				for (Int32 x = 0; x < this.ColNum; x++)
				{
					Int32 idx = GetIndexByPos(x, y);
					TG_Item button = Buttons.At(idx);
					button.SetSitPos(x, y);
					TG_Item item = Items.At(idx);
					item.SetSitPos(x, y);
					TG_Item ice = Ices.At(idx);
					ice.SetSitPos(x, y);
					TG_Item mesh = Meshs.At(idx);
					mesh.SetSitPos(x, y);
					TG_Item cloud = Clouds.At(idx);
					cloud.SetSitPos(x, y);
                    TG_Item railing = Railings.At(idx);
                    railing.SetSitPos(x, y);
                }
			}
			this.initPeapit();
			if (this.IsClient || this.IsPlayBack)
			{
				this.handle.OnScrollUp(this.realRollRow);
				this.handle.OnUpdateGameTargetAfterRoll();
			}
			// curRollRow is advanced before initBirthPos runs.
			this.curRollRow += this.realRollRow;
			this.initBirthPos();
			return true;
		}
	}
}
