/*
 * Resolves what happens when special pieces combine or form on the board, and moves the spreading
 * obstacles. doSuperEffectExplode handles two swapped effect pieces: it adds their effect-type
 * values and picks a combo branch from the sum. The Find methods walk straight runs of one colour
 * outward from one item through GetLeftItem, GetRightItem, GetTopItem and GetBottomItem, and treat
 * -1 from these as no neighbour. Each Find that succeeds marks the run, picks one member to keep,
 * scores it, calls doChuanRanLogic, tells the client view and then explodes the run. The venom,
 * venonat and flowing-ice methods gather the qualifying side neighbours of a cell and act on one
 * chosen by GetRandom, and the view callbacks on handle run only when IsClient is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Core.Objects
{
    public partial class TG_Game
    {
        //爆炸前，只考虑2个被交换的特效，有一个则播放，否则无，真要考虑多个，只能按创建顺序来
        void doSuperEffectExplode(TG_Item aItem, TG_Item bItem)
        {
            // Only a pair where both pieces are TG_ItemEffect is handled, and any other pair
            // returns with nothing done. Both pieces are flagged as already exploding before the
            // branch is chosen. The branch depends only on the sum of the two effect-type enum
            // values, so swapping the roles of a and b does not change which branch runs.
            if (aItem is TG_ItemEffect && bItem is TG_ItemEffect)
            {
                TG_ItemEffect aEffect = aItem as TG_ItemEffect;
                TG_ItemEffect bEffect = bItem as TG_ItemEffect;
                
                aEffect.SetAlreadyExplode(true);
                bEffect.SetAlreadyExplode(true);

                // The else-if order matters here. The exact sums 20, 30 and 40 are tested before
                // the catch-all sum > 20, so only the other sums above 20 reach the last branch.
                // Sums 13, 14 and 16 to 19 match no branch, which leaves both pieces flagged as
                // already exploding with no score added.
                int sum = (int)aEffect.GetEffectType() + (int)bEffect.GetEffectType();

                if (sum < 5)//特效+特效 地图一排
                {
                    AddScore(500, aItem.Index);
                    SpecialExplodeSuperHV(aEffect.GetSitPos(),aEffect.GetColorType(),-1);
                }
                else if (sum < 10)//横+横+竖 地图3排
                {
                    // The grid index only drives the client's bomb-and-line animation. The
                    // explosion itself uses the sit position and the infect value read at
                    // aEffect.Index.
                    int tarIndex = GetIndexByPos(aEffect.GetSitPos());
                    if (IsClient)
                        handle.OnPlayBomAndHV(tarIndex, aItem.GetColorType());
                    AddScore(1000, aEffect.Index);
                    SpecialExplodeSuperGHV(aEffect.GetSitPos(), aEffect.GetColorType(), GetInfectByIndex(aEffect.Index));
                }
                else if (sum == 10)   //横+横 全屏
                {
                    AddScore(1500, aEffect.Index);
                    // Here aEffect's already-exploding flag is cleared again and it is marked for
                    // a second super boom. Then bEffect detonates and doItemDetonate runs at
                    // aEffect's position, with the colour and infect value read beforehand.
                    aEffect.SetAlreadyExplode(false);
                    aEffect.SetSecondBoomSuper(true);
                    int col = aEffect.GetColorType();
                    int infect = GetInfectByIndex(aEffect.Index);
                    bEffect.DoDetonate(0, false, Msg.EffectType.ET_Hor);
                    doItemDetonate(aEffect.SitePos, col, infect);
                }
                else if (sum == 11 || sum == 12)
                {
                    AddScore(2000, aEffect.Index);
                    Msg.EffectType type;
                    int col = -1;
                    TG_ItemEffect noBlack;
                    // The piece that is a vertical or horizontal line effect supplies the effect
                    // type and colour, and it is the one detonated. The other piece's position
                    // centres SpecialExplodeSuperBHV. When aEffect is neither kind, bEffect takes
                    // the line-piece role.
                    if (aEffect.IsEffectVel() || aEffect.IsEffectHor())
                    {
                        noBlack = bEffect;
                        type = aEffect.GetEffectType();
                        col = aEffect.GetColorType();
                        aEffect.isEffectExchangeWithBlack = true;
                        aEffect.DoDetonate(0, false, Msg.EffectType.ET_Hor);             //先爆炸，可能在糖果鼠去除数据之前找不到快横线，提前爆掉就能找到了
                    }
                    else
                    {
                        noBlack = aEffect;
                        type = bEffect.GetEffectType();
                        col = bEffect.GetColorType();
                        bEffect.isEffectExchangeWithBlack = true;
                        bEffect.DoDetonate(0, false, Msg.EffectType.ET_Hor);             //先爆炸，可能在糖果鼠去除数据之前找不到快横线，提前爆掉就能找到了
                    }
                    noBlack.isEffectExchangeWithBlack = true;//和黑白球触发的不一样，这里都是要消除的
                    SpecialExplodeSuperBHV(col, type, noBlack.GetSitPos());
                }
                else if (sum == 15)    //黑金
                {
                    AddScore(2000, aEffect.Index);
                    TG_ItemEffect hasBlack, noBlack;
                    // The piece reporting IsEffectGold goes into hasBlack: it supplies the colour
                    // and is detonated, and the other piece's position is passed to
                    // SpecialExplodeSuperBG. When aEffect is not gold, bEffect goes into hasBlack.
                    if (aEffect.IsEffectGold())
                    {
                        hasBlack = aEffect;
                        noBlack = bEffect;
                    }
                    else
                    {
                        hasBlack = bEffect;
                        noBlack = aEffect;
                    }
                    hasBlack.isEffectExchangeWithBlack = true;
                    int col = hasBlack.GetColorType();
                    hasBlack.DoDetonate(0, false, Msg.EffectType.ET_Hor);             //先爆炸，可能在糖果鼠去除数据之前找不到快横线，提前爆掉就能找到了
                    noBlack.isEffectExchangeWithBlack = true;//和黑白球触发的不一样，这里都是要消除的
                    SpecialExplodeSuperBG(col, noBlack.GetSitPos());
                }
                else if (sum == 20)//鸟+鸟
                {
                    AddScore(5000, aEffect.Index);
                    // Only bEffect's position centres this combo, and aEffect's position is not
                    // used.
                    SpecialExplodeSuperBB(bEffect.GetSitPos());
                }
                else if (sum == 30)//黑白球与黑白球
                {
                    AddScore(1500, aEffect.Index);
                    // colorNum works as a flag that is 1 when aEffect is the bird. The bird piece
                    // supplies the colour and is detonated, and the super explosion is centred on
                    // the other piece. For example, a bird in aEffect sends bEffect's position,
                    // and otherwise aEffect's position is sent.
                    int colorShape = -1;
                    int colorNum = 0;
                    aEffect.isEffectExchangeWithBlack = true;
                    bEffect.isEffectExchangeWithBlack = true;
                    if (aEffect.IsEffectBird())
                    {
                        colorShape = aEffect.GetColorType();
                        colorNum = 1;
                        aEffect.DoDetonate(0, false, Msg.EffectType.ET_Hor);
                    }
                    else
                    {
                        colorShape = bEffect.GetColorType();
                        bEffect.DoDetonate(0, false, Msg.EffectType.ET_Hor);
                    }
                    SpecialExplodeSuperBBIRD(colorShape, colorNum == 1 ? bEffect.GetSitPos() : aEffect.GetSitPos());
                }
                else if (sum == 40)//鸟与糖果鼠
                {
                    AddScore(400, aEffect.Index);
                    // The total count t is three times StageDate.FishNum. It is split between the
                    // two pieces, and aEffect gets the extra one when t is odd. For example,
                    // FishNum = 5 gives t = 15, m = 8 for aEffect and n = 7 for bEffect.
                    int t = 3 * StageDate.FishNum;
                    int m = t/2 + t%2;
                    int n = t/2;
                    SpecialExplodeBird(aEffect.GetSitPos(), aEffect.GetColorType(), m, true, Msg.EffectType.ET_Bird);
                    SpecialExplodeBird(bEffect.GetSitPos(), bEffect.GetColorType(), n, true, Msg.EffectType.ET_Bird);
                    // Both pieces are detonated only after their bird explosions have been
                    // started.
                    aItem.DoDetonate(0, false, Msg.EffectType.ET_Hor);
                    bItem.DoDetonate(0, false, Msg.EffectType.ET_Hor);

                }
                else if (sum > 20)//鸟与特效
                {
                    // The bird supplies the colour and the other piece supplies the effect type
                    // handed to SpecialExplodeBird. That call always starts from aEffect's
                    // position, whichever piece is the bird, and uses StageDate.FishNum as its
                    // count.
                    Msg.EffectType aType;
                    int colorType = -1;
                    if (aEffect.IsEffectBird())
                    {
                        aType = bEffect.GetEffectType();
                        colorType = aEffect.GetColorType();
                    }
                    else
                    {
                        aType = aEffect.GetEffectType();
                        colorType = bEffect.GetColorType();
                    }
                    AddScore(450, aEffect.Index);
                    SpecialExplodeBird(aEffect.GetSitPos(), colorType, StageDate.FishNum, true, aType);
                    aItem.DoDetonate(0, false, Msg.EffectType.ET_Hor);
                    bItem.DoDetonate(0, false, Msg.EffectType.ET_Hor);
                }
                   
            }
        }

        //黑色病毒特效
        void DarkVenonateExplode(TG_Item item)
        {
            // The method only sets this flag, and DarkVenonateSplit clears it again when it runs.
            item.IsActiveVenonatSplit = true;//加个标记
        }

        /// <summary>
        /// Scores the venonat from its TG_Entry. It then collects the four neighbours that pass
        /// CheckVenonatCouldMove and picks one at random. Venonat id 7001 and the moved flag are
        /// written into both the source cell and that neighbour. When no neighbour qualifies, only
        /// the source cell is set.
        /// </summary>
        void DarkVenonateSplit(TG_Item item, float waitTime)
        {
            int index = item.GetItemIndex(ColNum);
            AddScore(TG_Entry.GetEntry(item.VenonatId).score, index);
            item.IsActiveVenonatSplit = false;
            List<TG_Item> moveItems = new List<TG_Item>(); //储存可以移动的病毒生成的地方

            int left = GetLeftItem(index);
            if (CheckVenonatCouldMove(CollectionUtil.At(Items, left)))
            {
                // Items is indexed directly once CheckVenonatCouldMove has accepted the cell that
                // CollectionUtil.At returned for that index.
                moveItems.Add(Items[left]);
            }
            int right = GetRightItem(index);
            if (CheckVenonatCouldMove(CollectionUtil.At(Items, right)))
            {
                moveItems.Add(Items[right]);
            }
            int top = GetTopItem(index);
            if (CheckVenonatCouldMove(CollectionUtil.At(Items, top)))
            {
                moveItems.Add(Items[top]);
            }
            int bottom = GetBottomItem(index);
            if (CheckVenonatCouldMove(CollectionUtil.At(Items, bottom)))
            {
                moveItems.Add(Items[bottom]);
            }
            
            // Slot 0 holds the source index, and slot 1 holds the chosen neighbour index or -1.
            // The loop below skips the -1 slot, and the client callback receives both slots in
            // this order.
            List<int> moveItemIndexs = new List<int>();
            moveItemIndexs.Add(index);
            moveItemIndexs.Add(-1);

            if (moveItems.Count > 0)
            {
                // The value from GetRandom(0, Count) is used directly as a list index, so it has
                // to stay below Count.
                TG_Item other = moveItems[GetRandom(0, moveItems.Count)];
                int otherIdx = other.GetItemIndex(ColNum);
                moveItemIndexs[1] = otherIdx;
            }

            for (int i = 0; i < moveItemIndexs.Count; i++)
            {
                if (moveItemIndexs[i] > -1)
                {
                    Items[moveItemIndexs[i]].SetVenonatId(7001);
                    Items[moveItemIndexs[i]].IsVenonatMoved = true;
                }
            }
            
            if (IsClient)
            {
                // The view gets the wait time and the item's DelayExplode so its split animation
                // can be timed to match.
                handle.OnDarkVenonatSplit(index, moveItemIndexs[0], moveItemIndexs[1], waitTime, item.DelayExplode);
            }
            
            moveItems.Clear();
            moveItemIndexs.Clear();
        }

        void LightVenonateExplode(TG_Item item)
        {
            // The score is looked up from the current VenonatId before SetVenonatId(0) clears it.
            // If the order were reversed, the lookup would use id 0.
            int index = item.GetItemIndex(ColNum);
            AddScore(TG_Entry.GetEntry(item.VenonatId).score, index);

            item.SetVenonatId(0);

            if (IsClient)
            {
                handle.OnClearLightVenonat(index, item.DelayExplode);
            }
        }

        void RefreshEggReplaceItems()
        {
            // eggTargetTemps is a flat list of triples, and each triple is passed as the three
            // arguments of one RefreshEggPopupItems call. Integer division drops a trailing
            // partial group. For example, 7 entries give two calls, and the seventh entry is
            // cleared without being used.
            for (int i = 0; i < eggTargetTemps.Count / 3; i++)
            {
                handle.RefreshEggPopupItems(eggTargetTemps[i * 3], eggTargetTemps[i * 3 + 1], eggTargetTemps[i * 3 + 2]);
            }
            // Emptying the list makes the next batch start from position 0, so the triples stay
            // aligned.
            eggTargetTemps.Clear();
        }


        public void DoIceFlow(TG_Item item)//流动冰
        {
            int indx = item.GetItemIndex(ColNum);
            // A negative index stops the method before any neighbour lookup.
            if (indx < 0)
                return;

            // Neighbours are read from Ices, not from Items, so the flow moves within the ice
            // layer. Each -1 check skips a side that has no neighbour.
            List<TG_Item> items = new List<TG_Item>();
          
            int left = GetLeftItem(indx);
            int right = GetRightItem(indx);
            int top = GetTopItem(indx);
            int bottom = GetBottomItem(indx);
            if (left != -1)
            {
                TG_Item temp = CollectionUtil.At(Ices, left);
                if (CheckFlowIce(temp))
                    items.Add(temp);
            }
            if (right != -1)
            {
                TG_Item temp = CollectionUtil.At(Ices, right);
                if (CheckFlowIce(temp))
                    items.Add(temp);
            }
            if (top != -1)
            {
                TG_Item temp = CollectionUtil.At(Ices, top);
                if (CheckFlowIce(temp))
                    items.Add(temp);
            }
            if (bottom != -1)
            {
                TG_Item temp = CollectionUtil.At(Ices, bottom);
                if (CheckFlowIce(temp))
                    items.Add(temp);
            }
            if (items.Count > 0)
            {
                int random = GetRandom(0, items.Count);
                TG_Item target = items[random];
                int targetIdx = target.GetItemIndex(ColNum);

                // SwapIce exchanges the two ice cells by index, and the client then gets the same
                // source and target indices to show the move.
                SwapIce(indx, targetIdx);

                if (IsClient)
                {
                    handle.FlowIceMove(indx, targetIdx);
                }
            }
        }

        /// <summary>
        /// Returns 0 when a neighbouring item was turned into venom. Returns -1 when the item has
        /// no index or when no neighbour passes CheckVenom.
        /// </summary>
        public int DoVenomInfect(TG_Item item)
        {
            int indx = item.GetItemIndex(ColNum);
            if (indx < 0)
                return -1;
            List<TG_Item> items = new List<TG_Item>();

            int left = GetLeftItem(indx);
            int right = GetRightItem(indx);
            int top = GetTopItem(indx);
            int bottom = GetBottomItem(indx);
            if (left != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, left);
                if (CheckVenom(temp))
                    items.Add(temp);
            }
            if (right != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, right);
                if (CheckVenom(temp))
                    items.Add(temp);
            }
            if (top != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, top);
                if (CheckVenom(temp))
                    items.Add(temp);
            }
            if (bottom != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, bottom);
                if (CheckVenom(temp))
                    items.Add(temp);
            }

            if (items.Count > 0)
            {
                logger.Info("Item :{0} DoVenomInfect", item.Index);
                int random = GetRandom(0, items.Count);
                TG_Item target = items[random];
                int targetIdx = target.GetItemIndex(ColNum);

                // The venom piece is created at the target's SitePos with the fixed argument 2141
                // before the old piece is released. doCalDefeatTaskTarget counts the replaced
                // item's ExternalId first. Then onReleaseItem takes the old item by ref, and the
                // grid slot is overwritten with the new venom.
                TG_ItemVenom tTemp = TG_ItemVenom.Create(this, 2141, target.SitePos);
                TG_Item theItem = Items[targetIdx];
                doCalDefeatTaskTarget(theItem.ExternalId);
                onReleaseItem(ref theItem);
                Items[targetIdx] = tTemp;

                if (IsClient)
                {
                    handle.OnVenomInfect(indx, targetIdx);
                }

                return 0;
            }

            return -1;

        }

        /// <summary>
        /// Returns the grid index the venonat moved to. Returns -1 when the item has no index or no
        /// neighbour passes CheckVenonatCouldMove, and in that case nothing is changed.
        /// </summary>
        public int DoVenonatMove(TG_Item item)
        {
            int indx = item.GetItemIndex(ColNum);
            if (indx < 0)
                return -1;
            List<TG_Item> items = new List<TG_Item>();

            int left = GetLeftItem(indx);
            int right = GetRightItem(indx);
            int top = GetTopItem(indx);
            int bottom = GetBottomItem(indx);
            if (left != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, left);
                if (CheckVenonatCouldMove(temp))
                    items.Add(temp);
            }
            if (right != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, right);
                if (CheckVenonatCouldMove(temp))
                    items.Add(temp);
            }
            if (top != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, top);
                if (CheckVenonatCouldMove(temp))
                    items.Add(temp);
            }
            if (bottom != -1)
            {
                TG_Item temp = CollectionUtil.At(Items, bottom);
                if (CheckVenonatCouldMove(temp))
                    items.Add(temp);
            }

            int targetIdx = -1;
            if (items.Count > 0)
            {
                int random = GetRandom(0, items.Count);
                TG_Item target = items[random];
                targetIdx = target.GetItemIndex(ColNum);

                logger.Debug("Venonat :{0} move to :{1}", item.Index, targetIdx);
                // The id is copied to the target before the source is cleared. In the other order
                // the target would receive 0.
                target.SetVenonatId(item.VenonatId);
                item.SetVenonatId(0);

                if (IsClient)
                {
                    handle.OnVenonatMove(indx, targetIdx);
                }
            }
            return targetIdx;
            
        }

        /// <summary>
        /// Removes only the first caterpillar whose Center equals centerIdx, then returns at once.
        /// Because of the early return, the loop never keeps going over a list it has just
        /// shortened.
        /// </summary>
        public void RemoveCaterpillar(int centerIdx)
        {
            for (int i = 0; i < Caterpillars.Count; i++)
            {
                if (Caterpillars[i].Center == centerIdx)
                {
                    Caterpillars.Remove(Caterpillars[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Center acts as the key, so a caterpillar whose Center is already in the list is ignored.
        /// This method therefore never adds a second entry for the same center.
        /// </summary>
        public void AddCaterpillar(TG_Caterpillar caterpillar)
        {
            for (int i = 0; i < Caterpillars.Count; i++)
            {
                if (Caterpillars[i].Center == caterpillar.Center)
                {
                    return;
                }
            }
            Caterpillars.Add(caterpillar);
        }

        /// <summary>
        /// Looks for five in a row with item at one end. It first scans up to four cells upward,
        /// and if that gives fewer than five it scans up to four cells to the right instead. A cell
        /// joins only while it matches item's colour and passes CheckAddMark, and the first failure
        /// ends that direction. Returns false with nothing marked when neither direction reaches
        /// five.
        /// </summary>
        public bool FindBlack(TG_Item item)
        {
            int currentIdx = item.GetItemIndex(ColNum);
            int colorType = item.GetColorType();
            List<TG_Item> FindItems = new List<TG_Item>();
            FindItems.Add(item);
            int tempIdx = currentIdx;
            for (int i = 0; i < 4; i++)
            {
                tempIdx = GetTopItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }

            // The upward run survives only if it already has five members. Otherwise it is
            // discarded and the scan restarts rightward from item, so a full vertical run is
            // preferred over a horizontal one.
            if (FindItems.Count < 5)
            {
                FindItems.Clear();
                FindItems.Add(item);
                tempIdx = currentIdx;
                for (int i = 0; i < 4; i++)
                {
                    tempIdx = GetRightItem(tempIdx);
                    if (tempIdx == -1)
                        break;
                    TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                    if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                    {
                        FindItems.Add(tempItem);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            if (FindItems.Count() < 5)
            {
                FindItems.Clear();
                return false;
            }
            foreach (var t in FindItems)
            {
                t.MarkedAlready = true;
            }

            // The list holds exactly five items here, in order from item outward. Index 2 is
            // therefore the middle cell, two steps from item, and that cell is kept and becomes
            // the compound target.
            TG_Item theSaveItem = CollectionUtil.At(FindItems, 2);
            theSaveItem.MarkedForExplodingCallfunc = true;

            AddScore(50, theSaveItem.Index);
            doChuanRanLogic(FindItems);

            // Each run member that is not a gold effect is sent moving toward the kept cell. The
            // call passes the member's MarkedForExplodingCallfunc flag, which this method has set
            // on the kept cell.
            if (IsClient)
            {
                foreach (TG_Item saveItem in FindItems)
                {
                    if (saveItem.EffectType != Msg.EffectType.ET_Gold)
                    {
                        handle.OnItemCompoundEffectMove(this, saveItem.GetItemIndex(ColNum), theSaveItem.Index, TG_TimeDefine.CompoundEffectMoveTime,saveItem.MarkedForExplodingCallfunc);
                    }
                }
            }

            // Effect pieces in the run are exploded first and plain pieces second. Each pass skips
            // items that already report GetExploding.
            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding() && tItem.IsItemEffect())
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Black);
            }
            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding())
                {
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Black);
                }
            }
            FindItems.Clear();
            return true;
        }

        /// <summary>
        /// Counts up to two matching cells in each of the four directions from item, so a
        /// qualifying shape can be a cross, a T or an L around it. At least five cells and at most
        /// nine are needed, and each direction stops at the first cell that differs in colour or
        /// fails CheckAddMark. For example, two cells to the left plus two above plus item make an
        /// L of five.
        /// </summary>
        public bool FindGold(TG_Item item)
        {
            int currentIdx = item.GetItemIndex(ColNum);
            int colorType = item.GetColorType();
            List<TG_Item> FindItems = new List<TG_Item>();
            FindItems.Add(item);
            int tempIdx;
            tempIdx = currentIdx;
            for (int i = 0; i < 2; i++)
            {
                tempIdx = GetLeftItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }
            tempIdx = currentIdx;
            for (int i = 0; i < 2; i++)
            {
                tempIdx = GetRightItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }
            tempIdx = currentIdx;
            for (int i = 0; i < 2; i++)
            {
                tempIdx = GetTopItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }
            tempIdx = currentIdx;
            for (int i = 0; i < 2; i++)
            {
                tempIdx = GetBottomItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }
            if (FindItems.Count() < 5)
            {
                FindItems.Clear();
                return false;
            }
            foreach (var t in FindItems)
            {
                t.MarkedAlready = true;
            }


            bool hasExchanged = false;
            int saveIndex = 0;

            // When both exchanged items are set, the first run member whose Index equals either of
            // theirs is kept. saveIndex is overwritten on every step of this loop, so when nothing
            // matches it is reset to item.Index below.
            if (_aExItem != null && _bExItem != null)                                       //交换的两个棋子在其中
            {
                foreach (TG_Item tItem in FindItems)
                {
                    saveIndex = tItem.Index;
                    if (saveIndex == _aExItem.Index || saveIndex == _bExItem.Index)
                    {
                        hasExchanged = true;
                        tItem.MarkedForExplodingCallfunc = true;
                        break;
                    }
                }
            }
            if (!hasExchanged)                                                              //不在其中则保留当前棋子
            {
                item.MarkedForExplodingCallfunc = true;
                saveIndex = item.Index;
            }

            // The score is credited at the kept cell's index, whether that is an exchanged piece
            // or item itself.
            AddScore(20, saveIndex);
            doChuanRanLogic(FindItems);

            if (IsClient)
            {
                foreach (TG_Item saveItem in FindItems)
                {
                    if (saveItem.EffectType != Msg.EffectType.ET_Gold)
                    {
                        handle.OnItemCompoundEffectMove(this, saveItem.GetItemIndex(ColNum), saveIndex, TG_TimeDefine.CompoundEffectMoveTime, saveItem.MarkedForExplodingCallfunc);
                    }
                }
            }

            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding() && tItem.IsItemEffect())
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Gold);
            }
            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding())
                {
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Gold);
                }
            }

            FindItems.Clear();
            return true;
        }
        /// <summary>
        /// Collects up to three matching cells to the left and up to three to the right of item,
        /// and needs at least four in total. The list order is item first, then the leftward cells
        /// nearest first, then the rightward cells.
        /// </summary>
        public bool FindHorEffect(TG_Item item)
        {
            int currentIdx = item.GetItemIndex(ColNum);
            int colorType = item.GetColorType();
            List<TG_Item> FindItems = new List<TG_Item>();
            FindItems.Add(item);
            int tempIdx;
            tempIdx = currentIdx;
            for (int i = 0; i < 3; i++)
            {
                tempIdx = GetLeftItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }

            tempIdx = currentIdx;
            for (int i = 0; i < 3; i++)
            {
                tempIdx = GetRightItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }

            if (FindItems.Count() < 4)
            {
                FindItems.Clear();
                return false;
            }
            foreach (var t in FindItems)
            {
                t.MarkedAlready = true;
            }

            // The kept cell is the first run member whose GetMoveItem is true. If no member has
            // it, index 0 is kept, which is item itself.
            int notMarkedIndex = 0;
            for (int i = 0; i < FindItems.Count; i++)
            {
                TG_Item ci = CollectionUtil.At(FindItems, i);
                if (ci.GetMoveItem())
                {
                    notMarkedIndex = i;
                    break;
                } 
            }
            TG_Item theSaveItem = CollectionUtil.At(FindItems, notMarkedIndex);
            theSaveItem.MarkedForExplodingCallfunc = true;
            int index = theSaveItem.GetItemIndex(ColNum);
            AddScore(10, index);
            doChuanRanLogic(FindItems);

            if (IsClient)
            {
                foreach (TG_Item saveItem in FindItems)
                {
                    if (saveItem.EffectType != Msg.EffectType.ET_Gold)
                    {
                        handle.OnItemCompoundEffectMove(this, saveItem.GetItemIndex(ColNum), index, TG_TimeDefine.CompoundEffectMoveTime, saveItem.MarkedForExplodingCallfunc);
                    }
                }
            }

            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding() && tItem.IsItemEffect())
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Vel);
            }
            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding())
                {
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Vel);
                }
            }
          
            FindItems.Clear();
            return true;
        }
        /// <summary>
        /// Works like the horizontal scan but goes upward then downward, up to three cells each
        /// way, and needs at least four in total. The list order is item first, then the upward
        /// cells, then the downward cells.
        /// </summary>
        public bool FindVelEffect(TG_Item item)
        {
            int currentIdx = item.GetItemIndex(ColNum);
            int colorType = item.GetColorType();
            List<TG_Item> FindItems = new List<TG_Item>();
            FindItems.Add(item);
            int tempIdx;
            tempIdx = currentIdx;
            for (int i = 0; i < 3; i++)
            {
                tempIdx = GetTopItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }

            tempIdx = currentIdx;
            for (int i = 0; i < 3; i++)
            {
                tempIdx = GetBottomItem(tempIdx);
                if (tempIdx == -1)
                    break;
                TG_Item tempItem = CollectionUtil.At(Items, tempIdx);
                if (tempItem.GetColorType() == colorType && tempItem.CheckAddMark())
                {
                    FindItems.Add(tempItem);
                }
                else
                {
                    break;
                }
            }

            if (FindItems.Count() < 4)
            {
                FindItems.Clear();
                return false;
            }
            foreach (var t in FindItems)
            {
                t.MarkedAlready = true;
            }
            // If no member reports GetMoveItem, list position 3 is kept, and the count check above
            // guarantees that this position exists. For example, with item and three cells above
            // it, position 3 is the farthest upward cell. With one cell above and two below,
            // position 3 is the lower of the two cells below.
            int notMarkedIndex = 3;
            for (int i = 0; i < FindItems.Count; i++)
            {
                TG_Item ci = CollectionUtil.At(FindItems, i);
                if (ci.GetMoveItem())
                {
                    notMarkedIndex = i;
                    break;
                }
            }
            TG_Item theSaveItem = CollectionUtil.At(FindItems, notMarkedIndex);
            theSaveItem.MarkedForExplodingCallfunc = true;
            int index = theSaveItem.GetItemIndex(ColNum);
            AddScore(10, index);
            doChuanRanLogic(FindItems);

            if (IsClient)
            {
                foreach (TG_Item saveItem in FindItems)
                {
                    if (saveItem.EffectType != Msg.EffectType.ET_Gold)
                    {
                        handle.OnItemCompoundEffectMove(this, saveItem.GetItemIndex(ColNum), index, TG_TimeDefine.CompoundEffectMoveTime, saveItem.MarkedForExplodingCallfunc);
                    }
                }
            }


            // As in the other finds, effect members are exploded before the plain members, and any
            // item already reporting GetExploding is skipped.
            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding() && tItem.IsItemEffect())
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Hor);
            }
            foreach (TG_Item tItem in FindItems)
            {
                if (!tItem.GetExploding())
                {
                    tItem.DoExplode(0, true, Msg.EffectType.ET_Hor);
                }
            }

            FindItems.Clear();
            return true;
        }
    }
}
