/*
 * Handles the special pieces of a board game stored row-major in Items, where a cell's index is Y
 * * ColNum + X. FindBirdEffect and CheckBird look for same-colour groups around a cell that should
 * form a bird piece. The SpecialExplode methods turn a trigger position into timed doItemDetonate
 * or doItemAbsorded calls over a triangle, a square, whole rows and columns, or every matching
 * piece on the board. The callbacks at the end finish bird and bullet moves by starting the
 * explosion or effect they carry. Infect values of 2 or less are treated as "no source" and are
 * looked up from the board with GetInfectByIndex or GetInfectByPos.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Core.Objects;
using Msg;
using System.Linq;
using DG.Tweening;

namespace Core.Objects
{
    /// <summary>
    /// 游戏入口class
    /// </summary>
    public partial class TG_Game
    {
        /// <summary>
        /// 三消出箭，特殊eff，并进行消除
        /// </summary>
        public bool FindBirdEffect(TG_Item item)
        {
            // Builds a group of up to five same-colour cells around item, with item itself always
            // first. The first three neighbours (right, top, top-right) must also have at least 2
            // horizontal and 2 vertical marks, so they must already be part of a horizontal and a
            // vertical run. Later cells only need CheckAddMark and a matching colour.
            int currentIndex = item.GetItemIndex(ColNum);
            int colorType = item.GetColorType();
            List<TG_Item> centerList = new List<TG_Item>() { item };

            //找右节点
            int rightIndex = GetRightItem(currentIndex);
            // Neighbour lookups are compared with -1, and that value is treated as "no cell here"
            // before Items.At is called.
            if (rightIndex != -1)
            {
                TG_Item rightItem = Items.At(rightIndex);
                if ((rightItem.GetMarkedHor() >= 2) && (rightItem.GetMarkedVel() >= 2) && rightItem.CheckAddMark() == true)
                {
                    if (rightItem.GetColorType() == colorType)
                        centerList.Add(rightItem);
                }
            }

            //找上节点
            int topIndex = GetTopItem(currentIndex);
            if (topIndex != -1)
            {
                TG_Item topItem = Items.At(topIndex);
                if ((topItem.GetMarkedHor() >= 2) && (topItem.GetMarkedVel() >= 2) && topItem.CheckAddMark() == true)
                {
                    if (topItem.GetColorType() == colorType)
                        centerList.Add(topItem);
                }
            }

            //找右上节点
            int topRightIndex = GetTopRightItem(currentIndex);
            if (topRightIndex != -1)
            {
                TG_Item topRightItem = Items.At(topRightIndex);
                if ((topRightItem.GetMarkedHor() >= 2) && (topRightItem.GetMarkedVel() >= 2) && topRightItem.CheckAddMark() == true)
                {
                    if (topRightItem.GetColorType() == colorType)
                        centerList.Add(topRightItem);
                }
            }

            //找上上节点
            int topTopIndex = GetTopItem(topIndex = GetTopItem(currentIndex));
            // Finds the cell two rows above item. The assignment inside the call stores the same
            // value topIndex already holds. This check is not limited by the count, so after it
            // the group can hold item plus four cells, which is the maximum of five.
            if (topTopIndex != -1)
            {
                TG_Item topTopItem = Items.At(topTopIndex);
                if (topTopItem.CheckAddMark() == true)
                {
                    if (topTopItem.GetColorType() == colorType)
                        centerList.Add(topTopItem);
                }
            }

            //红一节点
            if (centerList.Count < 5)
            {
                // From here each extra candidate is tried only while the group has fewer than five
                // members. The first one is the cell to the right of the cell two rows up.
                int topTopRightIndex = GetRightItem(topTopIndex);
                if (topTopRightIndex != -1)
                {
                    TG_Item topTopRightItem = Items.At(topTopRightIndex);
                    if (topTopRightItem.CheckAddMark() == true)
                    {
                        if (topTopRightItem.GetColorType() == colorType)
                            centerList.Add(topTopRightItem);
                    }
                }
            }

            //玫红一节点
            if (centerList.Count < 5)
            {
                // Despite the variable name, this is the cell two columns to the right of item.
                int rightRightRightIndex = GetRightItem(GetRightItem(currentIndex));
                if (rightRightRightIndex != -1)
                {
                    TG_Item rightRightRightItem = Items.At(rightRightRightIndex);
                    if (rightRightRightItem.CheckAddMark() == true)
                    {
                        if (rightRightRightItem.GetColorType() == colorType)
                            centerList.Add(rightRightRightItem);
                    }
                }
            }

            //红二节点
            if (centerList.Count < 5)
            {
                // This is the cell one row above the cell two columns to the right.
                int rightTopTopIndex = GetTopItem(GetRightItem(GetRightItem(currentIndex)));
                if (rightTopTopIndex != -1)
                {
                    TG_Item rightTopTopItem = Items.At(rightTopTopIndex);
                    if (rightTopTopItem.CheckAddMark() == true)
                    {
                        if (rightTopTopItem.GetColorType() == colorType)
                            centerList.Add(rightTopTopItem);
                    }
                }
            }

            //橙左节点
            if (centerList.Count < 5)
            {
                // The left neighbour and the cell above it are tried next. After them come the
                // cell below and the cell below-right, which use the false variant of the bottom
                // lookups.
                int leftIndex = GetLeftItem(currentIndex);
                if (leftIndex != -1)
                {
                    TG_Item leftItem = Items.At(leftIndex);
                    if (leftItem.CheckAddMark() == true)
                    {
                        if (leftItem.GetColorType() == colorType)
                            centerList.Add(leftItem);
                    }
                }
            }

            //橙上节点
            if (centerList.Count < 5)
            {
                int topLeftTopIndex = GetTopItem(GetLeftItem(currentIndex));
                if (topLeftTopIndex != -1)
                {
                    TG_Item topLeftTopItem = Items.At(topLeftTopIndex);
                    if (topLeftTopItem.CheckAddMark() == true)
                    {
                        if (topLeftTopItem.GetColorType() == colorType)
                            centerList.Add(topLeftTopItem);
                    }
                }
            }

            //橙一节点
            if (centerList.Count < 5)
            {
                int downLeftDownIndex = GetBottomItem(currentIndex, false);
                if (downLeftDownIndex != -1)
                {
                    TG_Item downLeftDownItem = Items.At(downLeftDownIndex);
                    if (downLeftDownItem.CheckAddMark() == true)
                    {
                        if (downLeftDownItem.GetColorType() == colorType)
                            centerList.Add(downLeftDownItem);
                    }
                }
            }


            //橙二节点
            if (centerList.Count < 5)
            {
                int downLeftDownLeftIndex = GetBottomRightItem(currentIndex, false);
                if (downLeftDownLeftIndex != -1)
                {
                    TG_Item downLeftDownLeftItem = Items.At(downLeftDownLeftIndex);
                    if (downLeftDownLeftItem.CheckAddMark() == true)
                    {
                        if (downLeftDownLeftItem.GetColorType() == colorType)
                            centerList.Add(downLeftDownLeftItem);
                    }
                }
            }

            // 不够数直接返回
            if (centerList.Count() < 4)
            {
                // The group needs at least four members. For example, item plus right and top
                // gives 3, so the method returns false and nothing is marked or exploded.
                centerList.Clear();
                return false;
            }

            // Every member is flagged as already handled, so later match passes do not count these
            // cells again.
            foreach (TG_Item i in centerList)
            {
                i.MarkedAlready = true;
            }

            // 找出可移动的位置点 最靠近操作点的一个
            int movePos = 0;
            // The group gathers at the first member that reports GetMoveItem. If none does,
            // movePos stays 0, so the group gathers at item itself.
            for (int i = 0; i < centerList.Count(); ++i)
            {
                TG_Item details = centerList.At(i);
                if (details.GetMoveItem() == true)
                {
                    movePos = i;
                    break;
                }
            }

            // Only the gathering cell gets MarkedForExplodingCallfunc. The client move animation
            // reads this flag to tell the destination from the cells that slide into it.
            TG_Item moveItem = centerList.At(movePos);
            moveItem.MarkedForExplodingCallfunc = true;
            int moveIndex = moveItem.GetItemIndex(ColNum);
            // The score of 10 is credited at the gathering cell, not at each member.
            AddScore(10, moveIndex);

            // doChuanRanLogic gets the whole group before any member explodes.
            doChuanRanLogic(centerList);

            // On the client, each non-gold member is animated sliding to moveIndex over
            // CompoundEffectMoveTime.
            if (IsClient)
            {
                foreach (TG_Item i in centerList)
                {
                    if (i.EffectType != EffectType.ET_Gold)
                    {
                        int ii = i.GetItemIndex(ColNum);
                        handle.OnItemCompoundEffectMove(this, ii, moveIndex, TG_TimeDefine.CompoundEffectMoveTime, i.MarkedForExplodingCallfunc);
                    }
                }
            }

            // The first pass explodes only members that are effect items and not yet exploding.
            // Effects already in the group therefore go off before the plain pieces.
            foreach (TG_Item i in centerList)
            {
                if (i.GetExploding() == false)
                {
                    if (i.IsItemEffect() == true)
                    {
                        i.DoExplode(0f, true, EffectType.ET_Bird);
                    }
                }
            }

            // The second pass explodes whatever is still not exploding. A member already set off
            // by the first pass is skipped, so no cell is exploded twice here.
            foreach (TG_Item i in centerList)
            {
                if (i.GetExploding() == false)
                {
                    i.DoExplode(0f, true, EffectType.ET_Bird);
                }
            }
            centerList.Clear();
            return true;
        }


        /// <summary>
        /// 检查是否生成美人鱼
        /// </summary>
        public bool CheckBird(int index, int color)
        {
            // Bird creation can be turned off per stage. In that case no pattern is checked.
            if (StageDate.CanCreateFish == false)
            {
                return false;
            }

            // Colour values of 0 or below never form a bird.
            if (color <= 0)
            {
                return false;
            }

            // 找左、上、左上
            int leftItemIndex = GetLeftItem(index);
            int topItemIndex = GetTopItem(index);
            int topLeftItemIndex = GetTopLeftItem(index);

            // Checks the four 2x2 squares that contain index: left-top, left-bottom, right-top and
            // right-bottom. Each square needs all three other cells to exist, accept marks and
            // share colour. The first square that matches returns true.
            if ((leftItemIndex >= 0) && (topItemIndex >= 0) && (topLeftItemIndex >= 0))
            {
                TG_Item leftItem = Items.At(leftItemIndex);
                TG_Item topItem = Items.At(topItemIndex);
                TG_Item topLeftItem = Items.At(topLeftItemIndex);

                if ((leftItem.CheckAddMark() == true)
                    && (topItem.CheckAddMark() == true)
                    && (topLeftItem.CheckAddMark() == true)
                    && (leftItem.GetColorType() == color)
                    && (topItem.GetColorType() == color)
                    && (topLeftItem.GetColorType() == color))
                {
                    return true;
                }
            }

            // 找左、下、左下
            int bottomItemIndex = GetBottomItem(index, false);
            int bottomLeftItemIndex = GetBottomLeftItem(index, false);
            // leftItemIndex and topItemIndex are reused from the first square, so each neighbour
            // is looked up only once across the four checks.
            if ((leftItemIndex >= 0) && (bottomItemIndex >= 0) && (bottomLeftItemIndex >= 0))
            {
                TG_Item leftItem = Items.At(leftItemIndex);
                TG_Item bottomItem = Items.At(bottomItemIndex);
                TG_Item bottomLeftItem = Items.At(bottomLeftItemIndex);

                if ((leftItem.CheckAddMark() == true)
                    && (bottomItem.CheckAddMark() == true)
                    && (bottomLeftItem.CheckAddMark() == true)
                    && (leftItem.GetColorType() == color)
                    && (bottomItem.GetColorType() == color)
                    && (bottomLeftItem.GetColorType() == color))
                {
                    return true;
                }
            }

            // 找右、上、右上
            int rightItemIndex = GetRightItem(index);
            int topRightItemIndex = GetTopRightItem(index);

            if ((rightItemIndex >= 0) && (topItemIndex >= 0) && (topRightItemIndex >= 0))
            {
                TG_Item rightItem = Items.At(rightItemIndex);
                TG_Item topItem = Items.At(topItemIndex);
                TG_Item topRightItem = Items.At(topRightItemIndex);

                if ((rightItem.CheckAddMark() == true)
                    && (topItem.CheckAddMark() == true)
                    && (topRightItem.CheckAddMark() == true)
                    && (rightItem.GetColorType() == color)
                    && (topItem.GetColorType() == color)
                    && (topRightItem.GetColorType() == color))
                {
                    return true;
                }
            }

            // 找右、下、右下
            int bottomRightItemIndex = GetBottomRightItem(index, false);
            if ((rightItemIndex >= 0) && (bottomItemIndex >= 0) && (bottomRightItemIndex >= 0))
            {
                TG_Item rightItem = Items.At(rightItemIndex);
                TG_Item bottomItem = Items.At(bottomItemIndex);
                TG_Item bottomRightItem = Items.At(bottomRightItemIndex);

                if ((rightItem.CheckAddMark() == true)
                    && (bottomItem.CheckAddMark() == true)
                    && (bottomRightItem.CheckAddMark() == true)
                    && (rightItem.GetColorType() == color)
                    && (bottomItem.GetColorType() == color)
                    && (bottomRightItem.GetColorType() == color))
                {
                    return true;
                }
            }
            // None of the four squares matched.
            return false;
        }

        /// <summary>
        /// 三角炸弹
        /// </summary>
        /// <param name="pos">位置</param>
        /// <param name="orientation">方向，1上， 2下， 3左， 4右</param>
        public void SpecialExplodeTriangle(Vec2 pos, int orientation)
        {
            // The colour and infect source both come from the triggering centre cell. Every cell
            // hit by the triangle uses them.
            int midIndex = GetIndexByPos(pos);
            TG_Item midIndexItem = Items.At(midIndex);
            int detonateColor = midIndexItem.GetColorType(); // 获取轰炸触发的颜色
            int detonateInfect = GetInfectByIndex(midIndex);
            List<Vec2> selectItemList = new List<Vec2>();

            // The grid Y grows downward, so orientation 1 aims at negative Y. Each case lists
            // eight cells and leaves out the centre. Any orientation other than 1 to 4 leaves the
            // list empty, so no effect plays and nothing detonates.
            switch (orientation)
            {
                case 1:
                    {
                        // Order matters for timing. It goes: the two cells straight ahead, then
                        // the diagonal pair, then the pair two cells to each side, then the pair
                        // one cell to each side.
                        selectItemList.Add(new Vec2(0 + pos.X, -1 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, -2 + pos.Y));
                        selectItemList.Add(new Vec2(-1 + pos.X, -1 + pos.Y));
                        selectItemList.Add(new Vec2(1 + pos.X, -1 + pos.Y));
                        selectItemList.Add(new Vec2(-2 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(2 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(-1 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(1 + pos.X, 0 + pos.Y));
                    } break;
                case 2:
                    {
                        selectItemList.Add(new Vec2(0 + pos.X, 1 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, 2 + pos.Y));
                        selectItemList.Add(new Vec2(-1 + pos.X, 1 + pos.Y));
                        selectItemList.Add(new Vec2(1 + pos.X, 1 + pos.Y));
                        selectItemList.Add(new Vec2(-2 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(2 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(-1 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(1 + pos.X, 0 + pos.Y));
                    } break;
                case 3:
                    {
                        selectItemList.Add(new Vec2(-1 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(-2 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(-1 + pos.X, 1 + pos.Y));
                        selectItemList.Add(new Vec2(-1 + pos.X, -1 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, -2 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, 2 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, -1 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, 1 + pos.Y));
                    } break;
                case 4:
                    {
                        selectItemList.Add(new Vec2(1 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(2 + pos.X, 0 + pos.Y));
                        selectItemList.Add(new Vec2(1 + pos.X, 1 + pos.Y));
                        selectItemList.Add(new Vec2(1 + pos.X, -1 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, -2 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, 2 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, -1 + pos.Y));
                        selectItemList.Add(new Vec2(0 + pos.X, 1 + pos.Y));
                    } break;
            }

            // 播放特效
            if (selectItemList.Count > 0)
            {
                // The stone effect starts at the centre item's own DelayExplode, so it lines up
                // with the delayed detonations below.
                PlayMagicStoneEffect(midIndex, orientation, midIndexItem.DelayExplode);
            }

            // Every send time is offset from the centre item's DelayExplode, so a chained trigger
            // shifts the whole triangle later.
            float currentTime = midIndexItem.DelayExplode;
            for (int i = 0; i < selectItemList.Count; ++i)
            {
                Vec2 posSend = selectItemList[i];
                int indexSend = i + 1;
                float fSendTime = 0;
                float fDifferenceTime = 0;
                int iMultiple = 0;
                float fAdjustInterval = TG_TimeDefine.MagicStoneDifferenceInterval;

                // indexSend is the 1-based position in the list. Positions 1 and 2 use multiples 1
                // and 2. Positions 3 to 8 go out in pairs with multiples 3, 4 and 5. The 5–6 and
                // 7–8 pairs also scale the difference interval by MagicStoneFourthInterval and
                // MagicStoneFifthInterval.
                if (indexSend == 3 || indexSend == 4)
                {
                    iMultiple = 3;
                    fDifferenceTime += fAdjustInterval;
                }
                else if (indexSend == 5 || indexSend == 6)
                {
                    iMultiple = 4;
                    fDifferenceTime += TG_TimeDefine.MagicStoneFourthInterval * fAdjustInterval;
                }
                else if (indexSend == 7 || indexSend == 8)
                {
                    iMultiple = 5;
                    fDifferenceTime += TG_TimeDefine.MagicStoneFifthInterval * fAdjustInterval;
                }
                else
                {
                    iMultiple = indexSend;
                    fDifferenceTime += fAdjustInterval;
                }

                // As a worked case, position 5 gets 4 * MagicStoneInterval +
                // MagicStoneFourthInterval * MagicStoneDifferenceInterval + MagicStoneStartTime +
                // DelayExplode. Position 6 gets the same value, so mirrored cells fire together.
                fSendTime = (iMultiple * TG_TimeDefine.MagicStoneInterval) + fDifferenceTime + TG_TimeDefine.MagicStoneStartTime + currentTime;
                // Cells outside the board are passed on as they are. doItemDetonate decides what
                // happens to them.
                doItemDetonate(posSend, detonateColor, detonateInfect, fSendTime);
                SetDropDelay(fSendTime); //设置下落延迟
            }
        }

        /// <summary>
        /// 十字炸弹方法，十字炸弹和碰到十字炸弹的轰炸方法
        /// </summary>
        /// <param name="pos">引爆位置</param>
        /// <param name="infect">传染源颜色</param>
        /// <param name="createSecond">是否创建了第二个轰炸十字轰炸物品</param>
        public void SpecialExplodeCross(Vec2 pos, int infect, bool createSecond, bool isSuper = false)
        {
            int midIndex = GetIndexByPos(pos);

            // Per the parameter comment, an infect of 2 or less means "no source", so the source
            // is read from the centre cell instead.
            if (infect <= 2) //没有传染源
                infect = GetInfectByIndex(midIndex);

            // The super version plays ET_SuperBoom, and the normal one plays ET_Gold. createSecond
            // is not read here.
            PlayEffect(midIndex, isSuper ? EffectType.ET_SuperBoom : EffectType.ET_Gold);//播放特效

            TG_Item midIndexItem = Items.At(midIndex);
            int detonateColor = midIndexItem.GetColorType(); // 获取轰爆触发的颜色

            Vec2 topPos = new Vec2(0 + pos.X, -1 + pos.Y);
            Vec2 downPos = new Vec2(0 + pos.X, 1 + pos.Y);
            Vec2 leftPos = new Vec2(-1 + pos.X, 0 + pos.Y);

            Vec2 rightPos = new Vec2(1 + pos.X, 0 + pos.Y);
            Vec2 leftTopPos = new Vec2(-1 + pos.X, -1 + pos.Y);
            Vec2 rightTopPos = new Vec2(1 + pos.X, -1 + pos.Y);

            Vec2 leftDownPos = new Vec2(-1 + pos.X, 1 + pos.Y);
            Vec2 rightDownPos = new Vec2(1 + pos.X, 1 + pos.Y);

            // The centre and its eight neighbours, a 3x3 block, all detonate at once with delay 0.
            // The colour is taken from the centre item.
            doItemDetonate(pos, detonateColor, infect, 0f);
            doItemDetonate(topPos, detonateColor, infect, 0f);
            doItemDetonate(downPos, detonateColor, infect, 0f);
            doItemDetonate(leftPos, detonateColor, infect, 0f);
            doItemDetonate(rightPos, detonateColor, infect, 0f);
            doItemDetonate(leftTopPos, detonateColor, infect, 0f);
            doItemDetonate(rightTopPos, detonateColor, infect, 0f);
            doItemDetonate(leftDownPos, detonateColor, infect, 0f);
            doItemDetonate(rightDownPos, detonateColor, infect, 0f);

            // The super version adds the 16 cells of the surrounding ring, making a 5x5 block that
            // is also all at delay 0.
            if (isSuper)
            {
                Vec2 pos1 = new Vec2(-2 + pos.X, -2 + pos.Y);
                Vec2 pos2 = new Vec2(-1 + pos.X, -2 + pos.Y);
                Vec2 pos3 = new Vec2(0 + pos.X, -2 + pos.Y);
                Vec2 pos4 = new Vec2(1 + pos.X, -2 + pos.Y);
                Vec2 pos5 = new Vec2(2 + pos.X, -2 + pos.Y);
                Vec2 pos6 = new Vec2(-2 + pos.X, -1 + pos.Y);
                Vec2 pos7 = new Vec2(2 + pos.X, -1 + pos.Y);
                Vec2 pos8 = new Vec2(-2 + pos.X, 0 + pos.Y);
                Vec2 pos9 = new Vec2(2 + pos.X, 0 + pos.Y);
                Vec2 pos10 = new Vec2(-2 + pos.X, 1 + pos.Y);
                Vec2 pos11 = new Vec2(2 + pos.X, 1 + pos.Y);
                Vec2 pos12 = new Vec2(-2 + pos.X, 2 + pos.Y);
                Vec2 pos13 = new Vec2(-1 + pos.X, 2 + pos.Y);
                Vec2 pos14 = new Vec2(0 + pos.X, 2 + pos.Y);
                Vec2 pos15 = new Vec2(1 + pos.X, 2 + pos.Y);
                Vec2 pos16 = new Vec2(2 + pos.X, 2 + pos.Y);

                doItemDetonate(pos1, detonateColor, infect, 0f);
                doItemDetonate(pos2, detonateColor, infect, 0f);
                doItemDetonate(pos3, detonateColor, infect, 0f);
                doItemDetonate(pos4, detonateColor, infect, 0f);
                doItemDetonate(pos5, detonateColor, infect, 0f);
                doItemDetonate(pos12, detonateColor, infect, 0f);
                doItemDetonate(pos13, detonateColor, infect, 0f);
                doItemDetonate(pos14, detonateColor, infect, 0f);
                doItemDetonate(pos15, detonateColor, infect, 0f);
                doItemDetonate(pos16, detonateColor, infect, 0f);
                doItemDetonate(pos6, detonateColor, infect, 0f);
                doItemDetonate(pos7, detonateColor, infect, 0f);
                doItemDetonate(pos8, detonateColor, infect, 0f);
                doItemDetonate(pos9, detonateColor, infect, 0f);
                doItemDetonate(pos10, detonateColor, infect, 0f);
                doItemDetonate(pos11, detonateColor, infect, 0f);
            }
        }

        /// <summary>
        /// 竖特效爆炸方法
        /// </summary>
        /// <param name="pos">竖特效触发的位置</param>
        /// <param name="detonateColor">轰炸触发的颜色</param>
        /// <param name="detonateInfect">传染源颜色</param>
        public void SpecialExplodeVertical(Vec2 pos, int detonateColor, int detonateInfect, bool isBom = false)
        {
            // Out-of-board positions end the call early. SpecialExplodeSuperGHV relies on this
            // when it passes columns beside an edge.
            if (pos.X < 0 || pos.X >= ColNum || pos.Y < 0 || pos.Y >= RowNum)
            {
                return;
            }

            //延迟轰炸得黑传播黑洞
            Dictionary<int, int> dicDelayExplode = new Dictionary<int, int>();

            int midIndex = GetIndexByPos(pos);

            //轰炸传染源
            int defineInfict = (detonateInfect <= 2 ? GetInfectByIndex(midIndex) : detonateInfect);
            // Normally the column is timed from the centre item's DelayExplode. When isBom is set
            // (combined with a bomb), timing starts at 0 and every cell is pushed later by
            // BoomAndVContinueTime instead.
            float fTriggerTime = !isBom ? Items[midIndex].DelayExplode : 0f;
            float sendTime = fTriggerTime;
            TG_Item midItem = Items.At(midIndex);
            // The centre checks the game-wide isBlackPropagar flag, while the loops below check
            // each item's IsBlackPropagar. Effect items are not detonated right away. They are put
            // in dicDelayExplode with their infect and detonated after the whole column is
            // scheduled.
            if (midItem.IsItemEffect() == true && !isBlackPropagar)
            {
                midItem.DelayExplode = !isBom ? sendTime : TG_TimeDefine.BoomAndVContinueTime;
                dicDelayExplode.Add(midIndex, defineInfict);
            }
            else
                doItemDetonate(pos, detonateColor, defineInfict, sendTime);

            // In bomb mode this increment is added to every cell in the column except the centre.
            float addTriggerTime = !isBom ? 0f : TG_TimeDefine.BoomAndVContinueTime; //炸弹触发延迟时间增量

            //上方
            int topY = pos.Y - 1;
            // Walks upward from the row above the centre to row 0, using index = i * ColNum +
            // pos.X. For example, ColNum 9, pos.X 4 and row 2 give 22.
            for (int i = topY; i >= 0; --i)
            {
                int iIndex = i * ColNum + pos.X;
                TG_Item topItem = Items.At(iIndex);
                // This is read before the cell is detonated. A cell that IsItemNust and passes
                // CheckNustIsInvalid still gets hit, and then the walk stops past it.
                bool topItemNust = topItem.IsItemNust() && CheckNustIsInvalid(topItem.Index);
                // Once a cell supplies an infect value above 2, that value sticks for the rest of
                // the upward walk.
                defineInfict = defineInfict <= 2 ? GetInfectByIndex(iIndex) : defineInfict;
                // The first cell above the centre gets no interval. For example, with pos.Y 5 the
                // cell at row 2 fires at fTriggerTime + 2 * VerticalExplodeInterval +
                // addTriggerTime.
                sendTime = fTriggerTime + (topY - i) * TG_TimeDefine.VerticalExplodeInterval + addTriggerTime;
                if (topItem.IsItemEffect() == true && !topItem.IsBlackPropagar)
                {
                    topItem.DelayExplode = sendTime;
                    dicDelayExplode.Add(iIndex, defineInfict);
                }
                else
                    doItemDetonate(topItem.SitePos, detonateColor, defineInfict, sendTime);

                if (topItemNust == true) break;
            }

            //中心点往下检查
            defineInfict = (detonateInfect <= 2 ? GetInfectByIndex(midIndex) : detonateInfect);
            // The infect is reset on the line above, so a value picked up while going up does not
            // leak into the downward walk. The downward walk then runs from the row below the
            // centre to the last row, with the same timing, blocking and delay rules as the upward
            // one.
            int downY = pos.Y + 1;
            for (int i = downY; i < RowNum; ++i)
            {
                int iIndex = i * ColNum + pos.X;
                TG_Item downItem = Items.At(iIndex);
                bool downItemNust = downItem.IsItemNust() && CheckNustIsInvalid(downItem.Index);
                defineInfict = (defineInfict <= 2) ? GetInfectByIndex(iIndex) : defineInfict;
                sendTime = fTriggerTime + (i - downY) * TG_TimeDefine.VerticalExplodeInterval + addTriggerTime;

                if (downItem.IsItemEffect() == true && !downItem.IsBlackPropagar)
                {
                    downItem.DelayExplode = sendTime;
                    dicDelayExplode.Add(iIndex, defineInfict);
                }
                else
                {
                    doItemDetonate(downItem.SitePos, detonateColor, defineInfict, sendTime);
                }

                if (downItemNust == true)
                    break;
            }

            // sendTime still holds the time of the last cell scheduled. That is the last downward
            // cell, or the last upward one if the centre sits on the bottom row. Falling waits
            // until then plus NormalBomoDelay, unless black propagation is active.
            if (!isBlackPropagar)
                SetDropDelay(sendTime + TG_TimeDefine.NormalBomoDelay); //设置下落延时

            // Delayed effect items detonate now, each at the DelayExplode stored for it above. The
            // keys are distinct cell indexes, so the Add calls above never meet a duplicate.
            foreach(var iter in dicDelayExplode)
            {
                int key = iter.Key;
                int value = iter.Value;

                TG_Item idelayItem = Items.At(key);
                doItemDetonate(idelayItem.SitePos, detonateColor, value, idelayItem.DelayExplode);
            }

            // The vertical effect plays only for a standalone line. In bomb mode the combined
            // effect shows elsewhere.
            if (!isBom)
            {
                PlayEffect(midIndex, EffectType.ET_Vel);
            }
        }

        /// <summary>
        /// 横特效轰炸
        /// </summary>
        /// <param name="pos">横特效出现的位置</param>
        /// <param name="detonateColor">轰炸触发的颜色</param>
        public void SpecialExplodeHorizonal(Vec2 pos, int detonateColor, int detonateInfect, bool isBom = false)
        {
            // Mirrors SpecialExplodeVertical along the row. The main addition is that it sets a
            // drop delay for every cell stacked above each row cell it hits.
            if (pos.X < 0 || pos.X >= ColNum || pos.Y < 0 || pos.Y >= RowNum)
            {
                return;
            }

            //延迟轰炸得黑传播黑洞
            Dictionary<int, int> dicDelayExplode = new Dictionary<int, int>();

            int midIndex = GetIndexByPos(pos);
            //轰炸传染源
            int defineInfict = (detonateInfect <= 2 ? GetInfectByIndex(midIndex) : detonateInfect);
            // As in the vertical case, isBom swaps the centre's DelayExplode for a start of 0 plus
            // BoomAndHContinueTime on every cell except the centre.
            float fTriggerTime = !isBom ? Items[midIndex].DelayExplode : 0;
            float sendTime = fTriggerTime;
            TG_Item midItem = Items.At(midIndex);
            // Effect items are kept in dicDelayExplode and detonated after all row timings are
            // set. Other cells detonate right away.
            if (midItem.IsItemEffect() == true && !isBlackPropagar)
            {
                midItem.DelayExplode = !isBom ? sendTime : TG_TimeDefine.BoomAndHContinueTime;
                dicDelayExplode.Add(midIndex, defineInfict);
            }
            else
                doItemDetonate(pos, detonateColor, defineInfict, sendTime);

            float addTriggerTime = !isBom ? 0f : TG_TimeDefine.BoomAndHContinueTime; //炸弹触发延迟时间增量

            //左边
            int leftX = pos.X - 1;
            // Walks left from the column next to the centre down to column 0, with index = pos.Y *
            // ColNum + i.
            for (int i = leftX; i >= 0; --i)
            {
                int iIndex = pos.Y * ColNum + i;
                TG_Item leftItem = Items.At(iIndex);
                bool leftItemNust = leftItem.IsItemNust() && CheckNustIsInvalid(leftItem.Index);
                defineInfict = (defineInfict <= 2) ? GetInfectByIndex(iIndex) : defineInfict;
                // For example, with pos.X 3 the cell at column 1 fires 1 HorizontalExplodeInterval
                // after the first left cell.
                sendTime = fTriggerTime + (leftX - i) * TG_TimeDefine.HorizontalExplodeInterval + addTriggerTime;

                if (leftItem.IsItemEffect() == true && !leftItem.IsBlackPropagar)
                {
                    leftItem.DelayExplode = sendTime;
                    dicDelayExplode.Add(iIndex, defineInfict);
                }
                else
                    doItemDetonate(leftItem.SitePos, detonateColor, defineInfict, sendTime);

                // 添加延迟下落时间
                for (int j = pos.Y - 1; j >= 0; --j)
                {
                    // Every cell above this row cell in the same column gets DelayDrop equal to
                    // this cell's offset from the trigger. Each column then falls only after its
                    // own row cell has been hit. In the example above, cells (1, 0) through (1,
                    // pos.Y - 1) all get 1 * HorizontalExplodeInterval + addTriggerTime.
                    iIndex = j * ColNum + i;
                    leftItem = Items.At(iIndex);
                    leftItem.DelayDrop = sendTime - fTriggerTime;
                }

                if (leftItemNust == true)
                    break;
            }

            //右边
            defineInfict = (detonateInfect <= 2 ? GetInfectByIndex(midIndex) : detonateInfect); //防止defindInfect, 中间值被更改
            // The infect is reset so a value picked up on the left side does not carry over. leftX
            // is reused to hold the first column to the right.
            leftX = pos.X + 1;
            for (int i = leftX; i < ColNum; ++i)
            {
                int iIndex = pos.Y * ColNum + i;
                TG_Item rightItem = Items.At(iIndex);
                bool rightItemNust = rightItem.IsItemNust() && CheckNustIsInvalid(rightItem.Index);
                defineInfict = defineInfict <= 2 ? GetInfectByIndex(iIndex) : defineInfict;
                sendTime = fTriggerTime + (i - leftX) * TG_TimeDefine.HorizontalExplodeInterval + addTriggerTime;

                if (rightItem.IsItemEffect() == true && !rightItem.IsBlackPropagar)
                {
                    rightItem.DelayExplode = sendTime;
                    dicDelayExplode.Add(iIndex, defineInfict);
                }
                else
                    doItemDetonate(rightItem.SitePos, detonateColor, defineInfict, sendTime);

                // 添加延迟下落时间
                for (int j = pos.Y - 1; j >= 0; --j)
                {
                    iIndex = j * ColNum + i;
                    rightItem = Items.At(iIndex);
                    rightItem.DelayDrop = sendTime - fTriggerTime;
                }

                if (rightItemNust == true)
                    break;
            }

            // The final drop delay comes from the last cell scheduled, in the right pass or in the
            // left pass if the centre is in the last column. It is skipped during black
            // propagation.
            if (!isBlackPropagar)
                SetDropDelay(sendTime + TG_TimeDefine.NormalBomoDelay); //设置下落延时

            // Effect items held back above detonate now at their stored DelayExplode.
            foreach (var iter in dicDelayExplode)
            {
                int key = iter.Key;
                int value = iter.Value;

                TG_Item idelayItem = Items.At(key);
                doItemDetonate(idelayItem.SitePos, detonateColor, value, idelayItem.DelayExplode);
            }

            if (!isBom)
            {
                PlayEffect(midIndex, EffectType.ET_Hor);
            }
        }

        /// <summary>
        /// 鱼特效轰炸
        /// </summary>
        public void SpecialExplodeBird(Vec2 pos, int color, int num, bool withSuper = false, EffectType et = EffectType.ET_Bird)
        {
            // The infect source for every created piece is read from the board at pos, not passed
            // in.
            int index = GetIndexByPos(pos);
            int infect = GetInfectByIndex(index);

            // Queues num new pieces of type et at this cell, all with the same colour and infect.
            for (int i = 0; i < num; i++)
            {
                asyncCreateEffectItemAndInsert(index, pos, et, color, infect, false, true);
            }

            // The bird effect plays once per call and only for bird pieces, however many are
            // created.
            if (et == EffectType.ET_Bird)
            {
                PlayEffect(index, EffectType.ET_Bird);
            }
        }

        /// <summary>
        /// Fires a full row and then a full column through the same cell with normal timing. The
        /// centre cell is handled by both calls.
        /// </summary>
        public void SpecialExplodeSuperHV(Vec2 pos, int detonateColor, int infect)
        {
            SpecialExplodeHorizonal(pos, detonateColor, infect);
            SpecialExplodeVertical(pos, detonateColor, infect);
        }

        /// <summary>
        /// Hits three rows (above, at and below pos) and three columns (left, at and right of pos),
        /// all in bomb timing mode. Neighbours off the board are dropped by the bounds check in
        /// each line method.
        /// </summary>
        public void SpecialExplodeSuperGHV(Vec2 pos, int detonateColor, int infect)
        {
            // The infect is settled once here, so all six lines share it instead of each reading
            // its own centre.
            infect = infect <= 2 ? GetInfectByPos(pos) : infect;
            Vec2 topPos = new Vec2(0 + pos.X, -1 + pos.Y);
            Vec2 downPos = new Vec2(0 + pos.X, 1 + pos.Y);
            Vec2 leftPos = new Vec2(-1 + pos.X, 0 + pos.Y);
            Vec2 rightPos = new Vec2(1 + pos.X, 0 + pos.Y);

            SpecialExplodeHorizonal(topPos, detonateColor, infect, true);
            SpecialExplodeHorizonal(pos, detonateColor, infect, true);
            SpecialExplodeHorizonal(downPos, detonateColor, infect, true);
            SpecialExplodeVertical(leftPos, detonateColor, infect, true);
            SpecialExplodeVertical(pos, detonateColor, infect, true);
            SpecialExplodeVertical(rightPos, detonateColor, infect, true);
        }

        public void SpecialExplodeBlack(Vec2 pos, int detonateColor)
        {
            #region 得到轰炸颜色，以及符合轰炸颜色得特效集合
            // A colour of 0 or below is replaced by a random colour from the stage's colour list.
            // If that list is empty, the colour stays as given.
            detonateColor = ((detonateColor <= 0) && (StageDate.SetColorNumElement.Count > 0)) ?
                StageDate.SetColorNumElement[GetRandom(0, StageDate.SetColorNumElement.Count)] : detonateColor;

            // Targets are pieces that pass CheckMatchSpecial, have the chosen colour and pass
            // CheckIsBlackTarget.
            List<TG_Item> allTargetColorSpecial = new List<TG_Item>();
            foreach (TG_Item i in Items)
            {
                if (i.CheckMatchSpecial() == true)
                {
                    if (i.GetColorType() == detonateColor)
                    {
                        if (CheckIsBlackTarget(i))
                        {
                            allTargetColorSpecial.Add(i);
                        }
                    }
                }
            }
            #endregion

            int midIndex = GetIndexByPos(pos);
            TG_Item midItem = Items.At(midIndex);

            // An effect item at the centre is marked as already exploded before DoDetonate.
            if (midItem.IsItemEffect() == true)
            {
                (midItem as TG_ItemEffect).SetAlreadyExplode(true);
                midItem.DoDetonate(0f, false, EffectType.ET_Hor);
            }

            int infect = GetInfectByPos(pos);
            // Each target records the hole position and is absorbed at delay 0 with the infect
            // read at pos.
            foreach (TG_Item i in allTargetColorSpecial)
            {
                i.BlackHolePos = pos;
                doItemAbsorded(i.SitePos, detonateColor, infect, 0f);
            }

            // Falling waits the fixed BlackBomoDelay instead of a time derived from the targets.
            SetDropDelay(TG_TimeDefine.BlackBomoDelay); //设置下落延时
            PlayBlackEffect(GetIndexByPos(pos));
        }

        /// <summary>
        /// Collects the same targets as SpecialExplodeBlack, using the colour given, and hands them
        /// to a new black-ray object. Its CreateBlackHole gets the caller's effect type, so the
        /// targets become that type. SpecialExplodeSuperBG and SpecialExplodeSuperBBIRD below do
        /// the same with ET_Gold and ET_Bird fixed.
        /// </summary>
        public void SpecialExplodeSuperBHV(int color, EffectType type, Vec2 pos)
        {
            List<TG_Item> target = new List<TG_Item>();
            foreach (TG_Item i in Items)
            {
                if (i.CheckMatchSpecial() == true)
                {
                    if (i.GetColorType() == color)
                    {
                        if (CheckIsBlackTarget(i))
                        {
                            target.Add(i);
                        }
                    }
                }
            }

            // The ray is created per call and gets the infect read at pos.
            TG_ItemBlackRay itemBlackRay = TG_ItemBlackRay.Create(this);
            int infect = GetInfectByPos(pos);
            itemBlackRay.CreateBlackHole(color, type, target, pos, infect);
        }

        /// <summary>
        /// Same target rule as SpecialExplodeSuperBHV, with the effect type fixed to ET_Gold.
        /// </summary>
        public void SpecialExplodeSuperBG(int color, Vec2 pos)
        {
            List<TG_Item> target = new List<TG_Item>();
            foreach (TG_Item i in Items)
            {
                if (i.CheckMatchSpecial() == true)
                {
                    if (i.GetColorType() == color)
                    {
                        if (CheckIsBlackTarget(i))
                        {
                            target.Add(i);
                        }
                    }
                }
            }

            TG_ItemBlackRay itemBlackRay = TG_ItemBlackRay.Create(this);
            int infect = GetInfectByPos(pos);
            itemBlackRay.CreateBlackHole(color, EffectType.ET_Gold, target, pos, infect);
        }

        /// <summary>
        /// Affects the whole board. There is no colour filter and no CheckIsBlackTarget.
        /// </summary>
        public void SpecialExplodeSuperBB(Vec2 pos)
        {
            int infect = GetInfectByPos(pos);
            // Every cell gets BlackHolePos, even ones that are not absorbed.
            for (int i = 0; i < ColNum * RowNum; ++i)
            {
                TG_Item item = Items.At(i);
                item.BlackHolePos = pos;
                int colorType = item.GetColorType();
                // Each piece that passes CheckMatchSpecial is absorbed under its own colour, so
                // all colours go at once at delay 0.
                if (item.CheckMatchSpecial())
                {
                    doItemAbsorded(item.SitePos, colorType, infect, 0f);
                }
            }

            SetDropDelay(TG_TimeDefine.BlackBomoDelay); //设置下落延时
        }

        public void SpecialExplodeSuperBBIRD(int color, Vec2 pos)
        {
            List<TG_Item> target = new List<TG_Item>();
            foreach (TG_Item i in Items)
            {
                if (i.CheckMatchSpecial() == true)
                {
                    if (i.GetColorType() == color)
                    {
                        if (CheckIsBlackTarget(i))
                        {
                            target.Add(i);
                        }
                    }
                }
            }

            TG_ItemBlackRay itemBlackRay = TG_ItemBlackRay.Create(this);
            int infect = GetInfectByPos(pos);
            itemBlackRay.CreateBlackHole(color, EffectType.ET_Bird, target, pos, infect);
        }

        /// <summary>
        /// 小鱼移动完成回调
        /// </summary>
        public void BirdMoveOverCallback(TG_ItemBird bird)
        {
            // A negative target index means the bird has nowhere to land, so nothing happens.
            int targetIndex = bird.GetTargetIndex();
            if (targetIndex < 0)
                return;

            Vec2 pos = getSitePosByIndex(targetIndex);
            int color = bird.BirdColor;
            int infect = bird.InfectColor;
            bool withEffect = bird.GetWithEffect();
            EffectType eff = bird.GetEffectType();

            // The target's bird-target flag is cleared before detonating, so the cell can be
            // picked as a target again.
            TG_Item omTargetItem = Items.At(targetIndex);
            if (omTargetItem != null)
                omTargetItem.SetIsBirdTarget(false);

            // A bird carrying an effect triggers that effect at the landing cell: ET_Gold gives a
            // cross, ET_Hor a row and ET_Vel a column. Any other carried type sets off nothing.
            if (withEffect)
            {
                if (eff == EffectType.ET_Gold)
                    SpecialExplodeCross(pos, infect, false);
                else if (eff == EffectType.ET_Hor)
                    SpecialExplodeHorizonal(pos, color, infect);
                else if (eff == EffectType.ET_Vel)
                    SpecialExplodeVertical(pos, color, infect);
            }
            else
            {
                // A plain bird detonates only the landing cell, at delay 0.
                doItemDetonate(pos, color, infect, 0f);
            }
        }

        /// <summary>
        /// 子弹移动中一个单位回调
        /// </summary>
        /// <param name="fromPos">开始位置</param>
        /// <param name="isLast">是否是最后位置</param>
        public void BulletMoveCallbackAtItem(TG_ItemBlackRay ray, TG_Item item, EffectType type, Vec2 fromPos, bool isLast, int infect, float delay)
        {
            // Called as a ray passes over each item. The item is infected and then replaced by a
            // new effect piece of the given type, keeping its colour and VenonatId.
            int index = item.Index;
            Vec2 sitePos = item.SitePos;
            int color = item.Color;

            // Infection happens before the item is replaced, so it acts on the cell while it still
            // holds the old item.
            doChuanRan(index, item.SitePos, infect);

            if (item.IsItemExtend())
                DoItemExtendEffect(item);

            int venonatId = item.VenonatId;
            // The new piece replaces the old one at the same index.
            var bullet = createEffectItemAndInsert(index, sitePos, type, color, false, venonatId);

            // The new piece is kept from falling and added to bulletChangeEffects. A null result
            // is not tracked.
            if (null != bullet)
            {
                bullet.CanFallDown = false;
                bulletChangeEffects.Add(bullet);
                logger.Debug("create Bullet {0}:{1}.{2}={3}", bullet.BlockId, bullet.SitePos.X, bullet.SitePos.Y, bullet.GetItemIndex(ColNum));
                if(IsClient)
                    handle.OnBulletBecomeEffect(index);
            }
        }

        public void BulletMoveCallbackExplode(TG_ItemBlackRay ray, Vec2 fromPos)
        {
            // Row-major index of the ray's origin. For example, ColNum 9 and fromPos (2, 3) give
            // 29.
            int index = fromPos.Y * ColNum + fromPos.X;
            TG_Item effectItem = Items.At(index);
            effectItem.DoDetonate(0f, false, EffectType.ET_Hor);
            // The effect item at the origin is detonated with ET_Hor before doCheckMoved runs.
            doCheckMoved();
        }

        /// <summary>
        /// Item创建及放入Items（交换失败撤回时需要用到）
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="index">index</param>
        /// <param name="sitePos">坐标</param>
        public void CreateNormalItemAndInsert(int id, int index, Vec2 sitePos, int venonatId = 0)
        {
            // Replaces the cell with a new normal item with the given id. Per the summary, this is
            // used when a failed swap is undone.
            TG_ItemNormal item = TG_ItemNormal.Create(this, id, sitePos);

            // An index of -1 means "compute from sitePos". For example, ColNum 9 and sitePos (2,
            // 3) give 29.
            if (index == -1)
                index = sitePos.Y * ColNum + sitePos.X;
            
            item.SetVenonatId(venonatId);
            // The item already in the cell is passed to onReleaseItem before the slot is
            // overwritten.
            var oldItem = Items[index];
            onReleaseItem(ref oldItem , false);
            Items[index] = item;
        }
    }
}
