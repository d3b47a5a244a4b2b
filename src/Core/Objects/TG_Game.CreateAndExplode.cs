/*
 * Replaces board cells with placeholder or newly built objects and drives explosions and the
 * resolution loop that runs after a move. Each board layer (Items, Ices, Meshs, Clouds) is a flat
 * list indexed row-major as Y * ColNum + X, and every replacement first passes the old object
 * through onReleaseItem, which may count it toward task targets before handing it to its type's
 * Release. The explosion handlers clear or replace a cell, call the client-side handle only when
 * IsClient is set, and set a drop delay. doCheckMoved tries one pending phase per pass and then
 * either schedules doDrop or itself through handle.OnAddTimer on the client, or calls it directly
 * otherwise. Effect creation runs in two steps: the parameterised asyncCreateEffectItemAndInsert
 * queues a request, and the parameterless overload later builds every queued item.
 */
using String = System.String;
using System;
using System.Linq;
using System.Collections.Generic;
using Msg;
using System.IO;

namespace Core.Objects
{
    public partial class TG_Game
    {
        /// <summary>
        /// Puts a fresh TG_ItemNone in the Items layer in place of the old item. An index of -1 is
        /// computed from sitePos; for example, with ColNum 9 and sitePos (3,2) the slot is 2 * 9 +
        /// 3 = 21.
        /// </summary>
        public void CreateNoneItemAndInsert(int index, Vec2 sitePos)
        {
            var none = TG_ItemNone.Create(this, sitePos);
            if (index == -1)//空值
            {
                index = sitePos.Y * ColNum + sitePos.X;
            }
            //记录旧的对象
            var item = Items[index];
            // The old item's black-hole flags decide which client animation plays: absorbed by a
            // black hole, or the detonation of a black-hole effect that was not swapped with a
            // black hole. These flags are read before the item is released.
            if (IsClient)
            {
                if (item.isAbsordedDyBlack)
                {
                    handle.OnAbsordedDyBlack(this, index, item.BlackHolePos);
                }
                else
                {

                    if (item.IsEffectBlack() && !item.isEffectExchangeWithBlack)
                    {
                        handle.OnBlackHoleDetonate(this, index);
                    }
                }
            }
            // Debug log only, written when the replaced item is an effect item.
            if (item.IsItemEffect())
            {
                logger.Debug("create ENItem {0}:{1}.{2}={3}", none.BlockId, none.SitePos.X, none.SitePos.Y, none.GetItemIndex(ColNum));
            }
            // The placeholder inherits the old item's explode and drop delays, so later timing
            // reads from this cell still see the old values.
            none.DelayExplode = item.DelayExplode;
            none.DelayDrop = item.DelayDrop;
            // The swap flag and effect type are copied into locals because the old item is handed
            // to Release on the next line, and the code reads nothing more from it after that.
            var isExchangeWithBlack = item.isEffectExchangeWithBlack;
            var effectType = item.EffectType;
            // isExplode keeps its default of true, so the cleared item can count toward task
            // targets while the round is still running.
            onReleaseItem(ref item);
            Items[index] = none;
            // The ET_None effect and the removal notice are skipped for items swapped with a black
            // hole and for gold effects. The server never sends either one.
            if (!isExchangeWithBlack && IsClient)
            {
                if (effectType != EffectType.ET_Gold)
                {
                    PlayEffect(index, EffectType.ET_None);
                    handle.OnItemRemove(this, index);
                }
            }
        }

        /// <summary>
        /// Clears the ice layer at a cell the same way CreateNoneItemAndInsert clears the item
        /// layer, but sends no client notification. An index of -1 is computed from sitePos.
        /// </summary>
        public void CreateNoneIceAndInsert(int index, Vec2 sitePos)
        {
            var none = TG_ItemNone.Create(this, sitePos);
            if (index == -1)//空值
            {
                index = sitePos.Y * ColNum + sitePos.X;
            }
            //记录旧的对象
            var ice = Ices[index];
            onReleaseItem(ref ice);
            Ices[index] = none;
        }

        /// <summary>
        /// Clears the mesh layer at a cell. On the client the mesh view is cleared using the old
        /// mesh's DelayExplode, read before the mesh is released.
        /// </summary>
        public void CreateNoneMeshAndInsert(int index, Vec2 sitePos)
        {
            var none = TG_ItemNone.Create(this, sitePos);
            if (index == -1)//空值
            {
                index = sitePos.Y * ColNum + sitePos.X;
            }
            //记录旧的对象
            var mesh = Meshs[index];
            if (IsClient)
            {
                handle.ClearMeshItem(index, mesh.DelayExplode);
            }
            onReleaseItem(ref mesh);
            Meshs[index] = none;
        }

        /// <summary>
        /// Clears the cloud layer at a cell with no client notification. An index of -1 is computed
        /// from sitePos.
        /// </summary>
        public void CreateNoneCloudAndInsert(int index, Vec2 sitePos)
        {
            var none = TG_ItemNone.Create(this, sitePos);
            if (index == -1)//空值
            {
                index = sitePos.Y * ColNum + sitePos.X;
            }
            //记录旧的对象
            var cloud = Clouds[index];
            onReleaseItem(ref cloud);
            Clouds[index] = none;
        }

        /// <summary>
        /// Builds a special effect item and stores it in the Items layer, replacing and releasing
        /// whatever was there. It returns null and leaves the board unchanged when sitePos is off
        /// the board. venonatId is passed to the new item, and doExplode triggers the explosion
        /// only after the item is in its slot and the client has been told.
        /// </summary>
        private TG_Item createEffectItemAndInsert(int index, Vec2 sitePos, EffectType et, int color, bool doExplode,int venonatId=0)
        {
            // The bounds check uses sitePos even when an explicit index is passed. With ColNum 9,
            // X = 9 is rejected while X = 8 is accepted.
            if (sitePos.X < 0 || sitePos.X >= ColNum || sitePos.Y < 0 || sitePos.Y >= RowNum)
            {
                logger.Error("createEffectItemAndInsert error x:{0} y:{1} color:{2}",sitePos.X,sitePos.Y,color);
                return null;
            }
            TG_Item effect = null;
            // Second and super booms get their own item type. Every other effect type gets a
            // TG_ItemEffect marked IsBlackPropagar.
            if (et == EffectType.ET_SecondBoom || et == EffectType.ET_SuperBoom)
            {
                effect = TG_ItemSecondBoom.Create(this, et, color);
            }
            else
            {
                effect = TG_ItemEffect.Create(this, et, color);
                effect.IsBlackPropagar = true;
            }
            effect.SitePos = sitePos;
            effect.SetVenonatId(venonatId);
            effect.IsCompoundEffect = true;
            if (index == -1) //空值
            {
                index = sitePos.Y * ColNum + sitePos.X;
            }

            //记录旧的对象
            var item = Items[index];
            // The replaced item is released with isExplode true, so it can count toward task
            // targets.
            onReleaseItem(ref item);
            Items[index] = effect;

            if (IsClient)
            {
                handle.OnItemCreateEffect(this,index,(int)et);
            }
            // The explosion runs last, so it finds this effect already in Items[index].
            if (doExplode)
            {
                effect.DoExplode();
            }
            return effect;
        }

        /// <summary>
        /// Creates the next falling item for a drop slot and stores it in Items. The block id comes
        /// from the first source that applies, in this order: leftover ids in rollLeaveDrops, the
        /// fixed sequence when DropModels is 1, or otherwise a random pick from the drop list.
        /// rowPos becomes the X of the new position, and the per-slot tables are indexed by it.
        /// </summary>
        private TG_Item createNormalItem(int rowPos, int colPos)
        {
            int blockId = 0;
            // Leftover ids are consumed from the end of the list, so the last one added is used
            // first.
            if (rollLeaveDrops[rowPos].Count>0)
            {
                int index = rollLeaveDrops[rowPos].Count-1;
                blockId = rollLeaveDrops[rowPos].At(index);
                rollLeaveDrops[rowPos].RemoveAt(index);
            }
            else if (DropModels[rowPos]== 1)
            {
                int cursor = dropCursor[rowPos];
                blockId = StageDate.DropBlocks[rowPos].DropIds[cursor];
                // The sequence cursor wraps around. With 3 DropIds and a cursor of 2, the cursor
                // goes back to 0, so the ids repeat in order.
                cursor = (cursor + 1) < StageDate.DropBlocks[rowPos].DropIds.Count ? cursor + 1 : 0;
                dropCursor[rowPos] = cursor;
            }
            else
            {
                int random = GetRandom(0, StageDate.DropBlocks[rowPos].DropIds.Count);
                blockId = StageDate.DropBlocks[rowPos].DropIds[random];
            }

            // The item's slot comes from item.GetItemIndex(ColNum) after creation, and that slot's
            // old occupant is released.
            var item = TG_Creator.CreateItem(this, blockId,new Vec2(rowPos,colPos), GetIndexByPos(rowPos, colPos));
            int itemIndex = item.GetItemIndex(ColNum);
            //记录旧的对象
            var oldItem = Items[itemIndex];
            onReleaseItem(ref oldItem);
            Items[itemIndex] = item;
            // newGroups collects every item created here.
            newGroups.Add(item);
            logger.Debug("create item {0}:{1}.{2}={3}", item.BlockId, item.SitePos.X, item.SitePos.Y, item.GetItemIndex(ColNum));
            return item;
        }

        /// <summary>
        /// Builds a bird and adds it to birds without putting it on the board. Its target is chosen
        /// later in doCheckBirds, and it is released in OnBirdFlyFinish.
        /// </summary>
        private void createBirdItem(Vec2 startPos, int color, bool wEffect = false, EffectType et = EffectType.ET_Bird, int bColor = 0,int birdIndex=-1)
        {
            var birdItem = TG_ItemBird.Create(this, color, wEffect, et, bColor);
            birdItem.SetInfectColor(bColor);
            birdItem.SetStartIndex(birdIndex);
            birdItem.SetStartPos(startPos);
            birds.Add(birdItem);
            logger.Debug("create bird {0}:{1}.{2}={3}", birdItem.StartIndex, birdItem.StartPos.X, birdItem.StartPos.Y, GetIndexByPos(birdItem.StartPos));
        }

        /// <summary>
        /// Queues an effect or bird request in AsyncEffectParams, which the parameterless overload
        /// drains. Negative indexes are ignored. Game logic such as OnBirdCreate runs now, while
        /// the objects are built later.
        /// </summary>
        private void asyncCreateEffectItemAndInsert(int index, Vec2 sitePos, EffectType et, int color, int infect, bool doExplode, bool isBird = false)
        {
            if (index < 0)
            {
                return;
            }
            // 先执行影响逻辑
            if (isBird)
            {
                // birdIndex is reset to 0 in OnBirdFlyFinish, so the first bird queued afterward
                // gets index 1, the next gets 2, and so on.
                birdIndex += 1;
            }
            TG_ItemEffectParam param = new TG_ItemEffectParam()
            {
                Index = index,
                SitePos = sitePos,
                Et = et,
                Color = color,
                Infect = infect,
                DoExplode = doExplode,
                IsBird = isBird,
                BirdIndex = birdIndex,
            };
            // OnBirdCreate is given the same birdIndex stored in the queued param, so the index
            // recorded now matches the bird built later.
            if (isBird)
            {
                //提前记录鸟的索引
                OnBirdCreate(sitePos, color, birdIndex);
            }
            AsyncEffectParams.Add(param);
        }

        /// <summary>
        /// Drains AsyncEffectParams in insertion order, building birds or board effect items, then
        /// empties the queue.
        /// </summary>
        private void asyncCreateEffectItemAndInsert()
        {
            // 再执行动画表现
            for (int i = 0; i < AsyncEffectParams.Count; i++)
            {
                var param = AsyncEffectParams[i];
                if (param.IsBird)
                {
                    // A bird carries an effect only when its Et is something other than ET_Bird or
                    // ET_None. For birds, Infect is passed as the bird's infect colour.
                    bool isWithEffect = param.Et != EffectType.ET_Bird && param.Et != EffectType.ET_None;
                    createBirdItem(param.SitePos,param.Color,isWithEffect,param.Et,param.Infect,param.BirdIndex);
                }
                else
                {
                   // Non-bird requests never pass a venonat id, so it takes the default of 0, and
                   // their Infect value is not used here.
                   createEffectItemAndInsert(param.Index,param.SitePos,param.Et,param.Color, param.DoExplode);
                }
            }
            AsyncEffectParams.Clear();
        }

        /// <summary>
        /// Every slot replaced on the board goes through here. The explode path runs only while the
        /// status is below GS_AVictory, so items released after the round ends never count
        /// toward task targets. An item type with no branch below throws, so each new TG_Item
        /// subclass needs a matching Release branch.
        /// </summary>
        private void onReleaseItem(ref TG_Item item, bool isExplode = true)
        {
            // Removals are logged only for real blocks (BlockId above 0) while the round is
            // running.
            if (isExplode && item.BlockId > 0 && m_Status < GameStatus.GS_AVictory)
            {
                logger.Debug("remove item {0} :{1} type:{2}", item.Index, item.BlockId, item.ItemType);
            }
            // Second-boom items are never counted here. Callers that pass isExplode false, such as
            // DoMagicStoneExplode, skip both the log and the task check.
            if (isExplode && (!item.IsItemSecondBoom()) && m_Status < GameStatus.GS_AVictory) //是否在销毁前执行检查任务
            {
                DoCheckTaskTarget(item.ExternalId);
            }

            // The first matching `is` test wins, so a derived type listed after its base type
            // would go to the base type's Release.
            if (item is TG_ItemNormal)
            {
                var temp = item as TG_ItemNormal;
                TG_ItemNormal.Release(ref temp);
            }
            else if (item is TG_ItemEffect)
            {
                var temp = item as TG_ItemEffect;
                TG_ItemEffect.Release(ref temp);
            }
            else if (item is TG_ItemBlank)
            {
                var temp = item as TG_ItemBlank;
                TG_ItemBlank.Release(ref temp);
            }
            else if (item is TG_ItemGift)
            {
                var temp = item as TG_ItemGift;
                TG_ItemGift.Release(ref temp);
            }
            else if (item is TG_ItemNone)
            {
                var temp = item as TG_ItemNone;
                TG_ItemNone.Release(ref temp);
            }
            else if (item is TG_ItemNust)
            {
                var temp = item as TG_ItemNust;
                TG_ItemNust.Release(ref temp);
            }
            else if (item is TG_ItemSecondBoom)
            {
                var temp = item as TG_ItemSecondBoom;
                TG_ItemSecondBoom.Release(ref temp);
            }
            else if (item is TG_ItemToolBox)
            {
                var temp = item as TG_ItemToolBox;
                TG_ItemToolBox.Release(ref temp);
            }
            else if (item is TG_ItemIce)
            {
                var temp = item as TG_ItemIce;
                TG_ItemIce.Release(ref temp);
            }
            else if (item is TG_ItemFlowIce)
            {
                var temp = item as TG_ItemFlowIce;
                TG_ItemFlowIce.Release(ref temp);
            }
            else if (item is TG_ItemMesh)
            {
                var temp = item as TG_ItemMesh;
                TG_ItemMesh.Release(ref temp);
            }
            else if (item is TG_ItemCloud)
            {
                var temp = item as TG_ItemCloud;
                TG_ItemCloud.Release(ref temp);
            }
            else if (item is TG_ItemInfect)
            {
                var temp = item as TG_ItemInfect;
                TG_ItemInfect.Release(ref temp);
            }
            else if (item is TG_ItemMagicStone)
            {
                var temp = item as TG_ItemMagicStone;
                TG_ItemMagicStone.Release(ref temp);
            }
            else if (item is TG_ItemEgg)
            {
                var temp = item as TG_ItemEgg;
                TG_ItemEgg.Release(ref temp);
            }
            else if (item is TG_ItemRailing)
            {
                var temp = item as TG_ItemRailing;
                TG_ItemRailing.Release(ref temp);
            }
            else if (item is TG_ItemVenom)
            {
                var temp = item as TG_ItemVenom;
                TG_ItemVenom.Release(ref temp);
            }
            else if (item is TG_ItemGem)
            {
                var temp = item as TG_ItemGem;
                TG_ItemGem.Release(ref temp);
            }
            else if (item is TG_ItemPea)
            {
                var temp = item as TG_ItemPea;
                TG_ItemPea.Release(ref temp);
            }
            else if (item is TG_ItemPeaPit)
            {
                var temp = item as TG_ItemPeaPit;
                TG_ItemPeaPit.Release(ref temp);
            }
            else if (item is TG_ItemNull)
            {
                var temp = item as TG_ItemNull;
                TG_ItemNull.Release(ref temp);
            }
            else if (item is TG_ItemDisColor)
            {
                var temp = item as TG_ItemDisColor;
                TG_ItemDisColor.Release(ref temp);
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Explodes an Items-layer item and replaces its cell. Index, colour, position, block id
        /// and flags are read first because the replacement releases the item. The order of steps
        /// is: ice underneath, extend effect, client animation, super explode, bullet-list removal,
        /// cell replacement, neighbour detonation, drop delay.
        /// </summary>
        public void DoExplode(TG_Item item, bool createEffect=false,EffectType et=EffectType.ET_Hor)
        {
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            var index = item.GetItemIndex(ColNum);
            var color = item.GetColorType();
            var pos = item.SitePos;
            var blockId = item.BlockId;
            // An item that exploded through neighbour detonation skips the ET_None effect and does
            // not detonate its own neighbours, so a detonation spreads only one step from each
            // normal explosion.
            var isDetonate = item.isDetonate;
            var effectType = item.EffectType;
            //金块块引爆下层冰块也会销毁
            if (item.IsCanDetonateIce())
            {
                TG_Item ice = Ices.At(index);
                // The ice shares the item's DelayExplode so that both clear together.
                ice.DelayExplode = item.DelayExplode;
                ice.DoExplode();
            }
            if (item.IsItemExtend())
            {
                DoItemExtendEffect(item);
            }
            if (IsClient)
            {
                if (!isDetonate)
                {
                    PlayEffect(index, EffectType.ET_None);
                }
                if (item.IsItemPea())
                {
                    handle.OnPlayPeaTween(this, item.BlockId, index, item.ItemType, item.DelayExplode);
                }
                else
                {
                    PlayReceiveTargetsAnim(item.ExternalId, index,item.ItemType);
                }
            }
            // Effect items trigger their super explode before their cell is replaced.
            if (item.IsItemEffect())
            {
                item.DoSuperExplode();
            }

            // A pending bullet-change entry for this item is dropped so that
            // SettlementBulletEffect in doCheckMoved will not process it.
            if (bulletChangeEffects.Contains(item)) {
                bulletChangeEffects.Remove(item);
            }

            // With createEffect set, the cell is not cleared now. The queued request later
            // replaces the item with an effect of type et, using the item's colour, infect 0 and
            // no explosion.
            if (createEffect)
            {
                asyncCreateEffectItemAndInsert(index, pos, et, color, 0, false);
            }
            else
            {
                CreateNoneItemAndInsert(index,pos);
            }
            if (!isDetonate)
            {
                DoAroundDetonate(pos,blockId);
            }

            // Gold effects wait GlodBoomWaitDropTime before dropping. Everything else waits
            // NormalBomoDelay.
            float oTime = TG_TimeDefine.NormalBomoDelay;
            if (effectType == EffectType.ET_Gold)//金块爆炸等待掉落时间
            {
                oTime = TG_TimeDefine.GlodBoomWaitDropTime;
            }
            SetDropDelay(oTime);
        }

        /// <summary>
        /// Detonates up to four neighbours of a cell. The TG_Entry for blockId supplies one flag
        /// per direction, and a neighbour lookup returning -1 means there is no neighbour that way.
        /// </summary>
        public void DoAroundDetonate(Vec2 pos,int blockId)
        {
            var index = pos.Y * ColNum + pos.X;
            if (index < 0)
            {
                return;
            }
            var entry = TG_Entry.GetEntry(blockId);
            if (entry.detonateTop)
            {
                var i = GetTopItem(index);
                if (i != -1)
                {
                    DoItemAroundDetonate(i);
                }
            }
            if (entry.detonateButtom)
            {
                var i = GetBottomItem(index);
                if (i != -1)
                {
                    DoItemAroundDetonate(i);
                }
            }
            if (entry.detonateLeft)
            {
                var i = GetLeftItem(index);
                if (i != -1)
                {
                    DoItemAroundDetonate(i);
                }
            }
            if (entry.detonateRight)
            {
                var i = GetRightItem(index);
                if (i != -1)
                {
                    DoItemAroundDetonate(i);
                }
            }
        }

        /// <summary>
        /// Applies a neighbour detonation to one cell. A cloud takes it first. Otherwise the item
        /// is detonated when it allows around-detonation and no mesh covers it. Failing that, an
        /// item with a light venonat is still detonated, even under a mesh.
        /// </summary>
        public void DoItemAroundDetonate(int index)
        {
            TG_Item item = Items.At(index);
            TG_Item mesh = Meshs.At(index);
            TG_Item cloud = Clouds.At(index);
            if (cloud.IsItemCloud())
            {
                cloud.DoDetonate();
            }
            else if (item.IsCanAroundDetonate() &&! mesh.IsItemMesh())
            {
                item.DoDetonate();
            }
            else if (item.ExistLightVenonat())
            {
                item.DoDetonate();
            }
        }

        /// <summary>
        /// Clears the ice layer at the item's cell. The client animation uses the BlockId read from
        /// Ices[index] before the ice is replaced.
        /// </summary>
        public void DoIceExplode(TG_Item item)
        {
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            var index = item.GetItemIndex(ColNum);
            var pos = item.SitePos;
            if (IsClient)
            {
                PlayReceiveTargetsAnim(Ices[index].BlockId, index, item.ItemType);
            }
            CreateNoneIceAndInsert(index, pos);
        }

        /// <summary>
        /// Clears the mesh layer at the item's cell. The client animation uses
        /// Meshs[index].BlockId, read before the mesh is cleared.
        /// </summary>
        public void DoMeshExplode(TG_Item item)
        {
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            var index = item.GetItemIndex(ColNum);
            var pos = item.SitePos;
            if (IsClient)
            {
                PlayReceiveTargetsAnim(Meshs[index].BlockId, index, item.ItemType);
            }
            CreateNoneMeshAndInsert(index, pos);
        }

        /// <summary>
        /// Clears a venom item from the Items layer. The client hears about the venom clearing and
        /// the target animation before CreateNoneItemAndInsert replaces the cell.
        /// </summary>
        public void DoVenomExplode(TG_Item item)
        {
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            var index = item.GetItemIndex(ColNum);
            var pos = item.SitePos;
            if (IsClient)
            {
                handle.OnClearVenomItem(index,item.DelayExplode);
                PlayReceiveTargetsAnim(Items[index].BlockId, index, item.ItemType);
            }
            CreateNoneItemAndInsert(index, pos);
        }

        /// <summary>
        /// Clears a gem item from the Items layer, with the same sequence of client notices before
        /// the cell is replaced.
        /// </summary>
        public void DoGemExplode(TG_Item item)
        {
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            var index = item.GetItemIndex(ColNum);
            var pos = item.SitePos;
            if (IsClient)
            {
                handle.OnClearGemItem(index, item.DelayExplode);
                PlayReceiveTargetsAnim(Items[index].BlockId, index, item.ItemType);
            }
            CreateNoneItemAndInsert(index, pos);
        }

        /// <summary>
        /// Counts the item toward task targets and then lets the last decimal digit of VenonatId
        /// choose the follow-up. For example, 31 gives 1 and triggers LightVenonateExplode, 42
        /// gives 2 and triggers DarkVenonateExplode, and any other digit does nothing further.
        /// Unlike the other handlers, there is no null check here.
        /// </summary>
        public void DoVenonatExplode(TG_Item item)
        {
            DoCheckTaskTarget(item.ExternalId);
            if (IsClient)
            {
                int index = item.GetItemIndex(ColNum);
                PlayReceiveTargetsAnim(Items[index].ExternalId, index, item.ItemType);
            }
            var temp = item.VenonatId % 10;
            if (temp == 1)
            {
                LightVenonateExplode(item);
            }
            else if (temp == 2)
            {
                DarkVenonateExplode(item);
            }
        }

        /// <summary>
        /// Clears the cloud layer at the item's cell. The client animation uses
        /// Clouds[index].BlockId, read before the cloud is replaced.
        /// </summary>
        public void DoCloudExplode(TG_Item item)
        {
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            var index = item.GetItemIndex(ColNum);
            var pos = item.SitePos;
            if (IsClient)
            {
                PlayReceiveTargetsAnim(Clouds[index].BlockId, index, item.ItemType);
            }
            CreateNoneCloudAndInsert(index, pos);
        }

        /// <summary>
        /// Turns up to three board cells into normal items matching the egg's colour. targetIndexs
        /// always ends with exactly three entries, with -1 marking a slot where no target was
        /// found, so the client call can read entries 0 to 2. The egg's own cell is not cleared
        /// here.
        /// </summary>
        public void DoEggExplode(TG_Item item)
        {
            var targetIndexs = new List<int>();
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                // Each target is flagged with SetIsEggTarget as soon as it is chosen, before the
                // next target is picked.
                var target = getEggExplodeTarget(item.Index, item.GetColorType(),item.GetInfect());
                if (target == null)
                {
                    targetIndexs.Add(-1);
                    eggTargetTemps.Add(-1);
                    continue;
                }
                target.SetIsEggTarget(true);
                targetIndexs.Add(target.Index);
                eggTargetTemps.Add(target.Index);
            }

            // The new block id is 2000 plus the egg's colour; colour 3, for example, gives block
            // 2003. Each target keeps its venonat id through getVenonatIdByIndex.
            var blockId = 2000 + item.GetColorType();
            foreach (var index in targetIndexs)
            {
                if (index >= 0)
                {
                    CreateNormalItemAndInsert(blockId, index, getSitePosByIndex(index), getVenonatIdByIndex(index));
                    var newItem = Items.At(index);
                    newItem.SetIsEggTarget(true);
                }
            }
            // On the client, eggTargetTemps is kept until the RefreshEggReplaceItems timer fires.
            // The server clears it at once.
            if (IsClient)
            {
                var temp = item.GetItemIndex(ColNum);
                handle.OnEggPopupItems(temp, targetIndexs[0], targetIndexs[1], targetIndexs[2]);
                handle.OnAddTimer(this, TG_TimeDefine.EggPopupTargetTime, RefreshEggReplaceItems);
            }
            else
            {
                eggTargetTemps.Clear();
            }
            SetDropDelay(TG_TimeDefine.EggPopupTargetTime);
        }

        /// <summary>
        /// Opens a tool box. It adds its score, removes the first PropChests entry with the same
        /// Idx, picks one loot id and grants it. Then the cell is cleared.
        /// </summary>
        public void DoToolBoxExplode(TG_ItemToolBox item)
        {
            //添加分数
            AddScore(item.Entry.score,item.Index);
            if (PropChests.Count > 0)
            {
                for (int i = 0; i < PropChests.Count; i++)
                {
                    if (PropChests[i].Idx == item.Idx)
                    {
                        PropChests.Remove(PropChests[i]);
                        if (IsClient)
                        {
                            handle.OnPlayChestOpenAudio();
                        }
                        break;
                    }
                }
            }
            // The loot id's position in PropIds selects its count from PropNums, so both lists
            // must line up index for index.
            var lootId = item.GetFinalProp(GetRandom(0, item.PropIds.Count));
            var index = item.PropIds.IndexOf(lootId);
            var lootNum = item.PropNums[index];
            var isNewProp = true;
            var idx = item.GetItemIndex(ColNum);
            var pos = item.SitePos;
            var entry = TG_Entry.GetItemEntry(lootId);
            // Loot of ExtendType 1 adds steps and ExtendType 2 adds time, using the same mapping
            // as DoItemExtendEffect. Any other type is a prop placed in the bag of whichever
            // side's round is active.
            if (entry.ExtendType == 1)
            {
                doAddStepNumWithItem(entry.Parameter);
                if (IsClient)
                {
                    handle.OnAddToolAnimList(lootId,item.Index);
                }
            }
            else if (entry.ExtendType == 2)
            {
                doAddTimeNumWithItem(entry.Parameter);
                if (IsClient)
                {
                    handle.OnAddToolAnimList(lootId,item.Index);
                }
            }
            else
            {
                // Outside GS_ARound and GS_BRound no prop is granted, but the client is still sent
                // ReceiveChestProp.
                if (m_Status == GameStatus.GS_ARound)
                {
                    if (AProps.ContainsKey(lootId))
                    {
                        AProps[lootId].AddLocalProp(lootNum);
                    }
                    else
                    {
                        var toolProp = TG_Prop.Create(lootId, StageDate.IsUsePropInBag, 0);
                        toolProp.AddLocalProp(lootNum);
                        AProps.Add(toolProp.ToolType, toolProp);
                        isNewProp = false;
                    }
                }
                else if (m_Status == GameStatus.GS_BRound)
                {
                    if (BProps.ContainsKey(lootId))
                    {
                        BProps[lootId].AddLocalProp(lootNum);
                    }
                    else
                    {
                        var toolProp = TG_Prop.Create(lootId, StageDate.IsUsePropInBag, 0);
                        toolProp.AddLocalProp(lootNum);
                        BProps.Add(toolProp.ToolType, toolProp);
                        isNewProp = false;
                    }
                }
                if (IsClient)
                {
                    handle.ReceiveChestProp(item.Idx, lootId, isNewProp,item.DelayExplode);
                }
            }
            CreateNoneItemAndInsert(idx, pos);
        }

        /// <summary>
        /// Advances a magic stone to its next stage (NextId) in the same cell instead of clearing
        /// it. The old stone is released with isExplode false, so it is neither logged nor counted
        /// toward task targets.
        /// </summary>
        public void DoMagicStoneExplode(TG_ItemMagicStone item)
        {
            if (item == null)
            {
                return;
            }
            if (item.Game == null)
            {
                return;
            }
            float delayTime = item.DelayExplode;
            var index = item.GetItemIndex(ColNum);
            var mgItem = TG_ItemMagicStone.Create(this, item.NextId, item.SitePos);
            var oldItem = Items[index];
            onReleaseItem(ref oldItem, false);
            Items[index] = mgItem;
            if (IsClient)
            {
                handle.OnRefreshMagicStone(index, delayTime);
            }
        }

        /// <summary>
        /// Returns true when a covering layer or a venonat takes the hit instead of the item. A
        /// cloud is checked first, then a mesh, then a venonat. The layer hit inherits the item's
        /// DelayExplode. A venonat with an active split still returns true but does not explode.
        /// </summary>
        public bool DoCheck2FloorExplode(TG_Item item)
        {
            if (item == null)
            {
                return false;
            }
            if (item.Game == null)
            {
                return false;
            }
            int index = item.GetItemIndex(ColNum);
            TG_Item cloud = Clouds.At(index);
            if (cloud.IsItemCloud())
            {
                cloud.DelayExplode = item.DelayExplode;
                cloud.DoExplode();
                return true;
            }
            TG_Item mesh = Meshs.At(index);
            if (mesh.IsItemMesh())
            {
                mesh.DelayExplode = item.DelayExplode;
                mesh.DoExplode();
                return true;
            }
            if (item.ExistVenonat()) {
                if (!item.IsActiveVenonatSplit) {
                    DoVenonatExplode(item);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Explodes the item at pos when pos is on a non-empty board. A cell with higher-layer
        /// items explodes directly. Otherwise the item must pass CheckMatchSpecial, and it takes
        /// detonateColor and the doChuanRan infection before exploding.
        /// </summary>
        private void doItemExplode(Vec2 pos,int detonateColor,int infect,float delay=0f)
        {
            if (Items.Count > 0 && pos.X>=0 && pos.X<ColNum && pos.Y>=0 && pos.Y<RowNum)
            {
                var index = pos.Y * ColNum + pos.X;
                var item = Items.At(index);
                if (CheckHasHighItems(index))//items.at不加判断，会获取到false
                {
                    item.DoExplode(delay);
                }
                else
                {
                    if (item.CheckMatchSpecial())
                    {
                        item.SetDetonateColor(detonateColor);
                        doChuanRan(index, item.SitePos, infect);
                        item.DoExplode(delay);
                    }
                }
            }
        }
        /// <summary>
        /// Same checks as doItemExplode, but the item is detonated instead of exploded.
        /// </summary>
        private void doItemDetonate(Vec2 pos, int detonateColor, int infect, float delay = 0f)
        {
            if (Items.Count > 0 && pos.X >= 0 && pos.X < ColNum && pos.Y >= 0 && pos.Y < RowNum)
            {
                var index = pos.Y * ColNum + pos.X;
                var item = Items.At(index);
                if (CheckHasHighItems(index))//items.at不加判断，会获取到false
                {
                    item.DoDetonate(delay);
                }
                else
                {
                    if (item.CheckMatchSpecial())
                    {
                        item.SetDetonateColor(detonateColor);
                        doChuanRan(index, item.SitePos, infect);
                        item.DoDetonate(delay);
                    }
                }
            }
        }

        /// <summary>
        /// Same as doItemDetonate, but it also marks normal items as absorbed by a black hole.
        /// CreateNoneItemAndInsert reads that mark later to play the absorbed animation instead of
        /// the detonation animation.
        /// </summary>
        private void doItemAbsorded(Vec2 pos, int detonateColor, int infect, float delay = 0f)
        {
            if (Items.Count > 0 && pos.X >= 0 && pos.X < ColNum && pos.Y >= 0 && pos.Y < RowNum)
            {
                var index = pos.Y * ColNum + pos.X;
                var item = Items.At(index);
                if (CheckHasHighItems(index))//items.at不加判断，会获取到false
                {
                    item.DoDetonate(delay);
                }
                else
                {
                    if (item.CheckMatchSpecial())
                    {
                        item.isAbsordedDyBlack = item.IsItemNormal();
                        item.SetDetonateColor(detonateColor);
                        doChuanRan(index, item.SitePos, infect);
                        item.DoDetonate(delay);
                    }
                }
            }
        }

        /// <summary>
        /// Entry extendType 1 adds extendParam steps, 2 adds extendParam time, and any other value
        /// has no effect.
        /// </summary>
        public void DoItemExtendEffect(TG_Item item) {
            switch (item.Entry.extendType) {
                case 1:
                    doAddStepNumWithItem(item.Entry.extendParam);
                    break;
                case 2:
                    doAddTimeNumWithItem(item.Entry.extendParam);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// One pass of the post-move resolution loop. It runs the first phase that has work, in
        /// this order: bullet effects, birds, explosive reset, second booms, removals, queued
        /// explosions, peas, one colour change, venonat moves, flow ice with venom and caterpillar
        /// updates, conveyor belts. When none applies it finishes the round. It stops once the
        /// status reaches GS_AVictory.
        /// </summary>
        private void doCheckMoved()
        {
            if (m_Status >= GameStatus.GS_AVictory)
            {
                return;
            }
            // These per-pass flags and MaxdropDelay are reset before any phase runs, so every drop
            // timer below starts from NormalBomoDelay unless a phase raises it.
            curRoundHasBlack = false;
            isBlackPropagar = false;
            MaxdropDelay = TG_TimeDefine.NormalBomoDelay;
            // Bullet effects are settled before doCheckMovedNum is incremented, so a pass that
            // only settles bullets is not counted.
            if (bulletChangeEffects.Count > 0) {
                isBlackPropagar = true;
                SettlementBulletEffect();
                if (IsClient) {
                    handle.OnAddTimer(this, MaxdropDelay, doDrop);
                }
                else {
                    doDrop();
                }
                return;
            }
            ++doCheckMovedNum;
            if (birds.Count > 0)
            {
                doCheckBirds();
                if (IsClient)
                {
                    handle.OnAddTimer(this, MaxdropDelay,doDrop);
                }
                else
                {
                    doDrop();
                }
                return;
            }
            // A pending explosive type is reset and then only a drop is scheduled.
            if (_explosiveType > 0)
            {
                _explosiveType = 0;
                if (IsClient)
                {
                    handle.OnAddTimer(this, MaxdropDelay, doDrop);
                }
                else
                {
                    doDrop();
                }
                return;
            }
            // Every item is scanned for second booms, and they all explode in the same pass.
            if (Items.Any(item => item.IsItemSecondBoom()))
			{
                doCheckSecondBooms();
                if (IsClient)
                {
                    handle.OnAddTimer(this, MaxdropDelay, doDrop);
                }
                else
                {
                    doDrop();
                }
            }
            else if (doRemove())
            {
                // The pet link is set up only on the first successful removal and the flag is then
                // cleared, as the existing note requires.
                if (m_FisrtMarkRemove)//宠物间双向链接,必须首次消除时设置
                {
                    m_FisrtMarkRemove = false;
                    doCheckPlayerPkLink();
                }
                if (IsClient)
                {
                    handle.OnAddTimer(this, MaxdropDelay, doDrop);
                }
                else
                {
                    doDrop();
                }
            }
            else if(doAsyncExplode())
            {
                if (IsClient)
                {
                    handle.OnAddTimer(this, MaxdropDelay, doDrop);
                }
                else
                {
                    doDrop();
                }
            }
            else if (doRemovePea())
            {
                if (IsClient)
                {
                    handle.OnAddTimer(this, MaxdropDelay, doDrop);
                }
                else
                {
                    doDrop();
                }
            }
            else if(!isChangeRandomColor && doChangeItemColor())
            {
                isChangeRandomColor = true;
                if (IsClient)
                {
                    handle.OnAddTimer(this, 0.2f,doCheckMoved);
                }
                else
                {
                    doCheckMoved();
                }
            }
            else
            {
                float delayTime=0f;
                // When venonat logic still has work, the loop re-enters after the delay it
                // returns.
                var needCheckLogic = doVenonatMoveLogic(out delayTime);
                if (needCheckLogic)
                {
                    if (IsClient)
                    {
                        handle.OnAddTimer(this, delayTime,doCheckMoved);
                    }
                    else
                    {
                        doCheckMoved();
                    }
                    return;
                }
                // Flow ice, venom infection and caterpillar updates run together once per guard,
                // and the longest delay wins; delays of 0.5, 0.8 and 0 give 0.8. When all three
                // return 0, the pass goes straight on to conveyor belts.
                if (!isFlowIceLogic) {
                    delayTime = doFlowIceLogic();
                    delayTime = Math.Max(delayTime, doVemonInfectLogic());
                    delayTime = Math.Max(delayTime, doCheckCaterpillarState());
                    isFlowIceLogic = true;
                    if (delayTime>0f)
                    {
                        if (IsClient)
                        {
                            handle.OnAddTimer(this, delayTime, doCheckMoved);
                        }
                        else
                        {
                            doCheckMoved();
                        }
                        return;
                    }
                }

                // Belts move at most once while isConveyorBeltLogic is set, and the drop then
                // waits DropWaitBeltAllTime.
                if (!isConveyorBeltLogic && doConveyorBelt())
                {
                    isConveyorBeltLogic = true;
                    if (IsClient)
                    {
                        handle.OnAddTimer(this, TG_TimeDefine.DropWaitBeltAllTime, doDrop);
                    }
                    else
                    {
                        doDrop();
                    }
                    return;
                }

                doResetItemState_FinishRound();

                if (IsClient)
                {
                    // delayTime is the value left by the venonat or flow-ice steps above, so
                    // finishing waits for the last of those animations.
                    handle.OnAddTimer(this, delayTime, doCheckMove_FinishRound);
                }
                else
                {
                    doCheckMove_FinishRound();
                }
			}
        }

        /// <summary>
        /// Runs once the loop finds nothing left to resolve. Rolling rows take priority and lead
        /// back to a drop. Otherwise needChangeRoundLogic is set, the board may be randomly
        /// rearranged, and the round finishes; the client waits RefreshStage only when something
        /// changed.
        /// </summary>
        private void doCheckMove_FinishRound()
        {
            var hasRollTarget = doRollingLogic();
            if (hasRollTarget)
            {
                if (IsClient)
                {
                    handle.OnAddTimer(this,rollingTime,doDrop);
                }
                else
                {
                    doDrop();
                }
                return;
            }
            needChangeRoundLogic = true;
            var hasChange = doRandomExchangeAllItem();
            if (IsClient && hasChange)
            {
                handle.OnAddTimer(this, TG_TimeDefine.RefreshStage, doClientFinishRound);
            }
            else
            {
                doClientFinishRound();
            }
        }

        /// <summary>
        /// The manual roll target is checked before the automatic one. The wait covers one row more
        /// than realRollRow; a realRollRow of 2, for example, gives 3 * SingleRowRollDelay.
        /// </summary>
        private bool doRollingLogic()
        {
            rollingTime = 0f;
            if (doCheckRollTarget()) {
                rollingTime = TG_TimeDefine.SingleRowRollDelay * (realRollRow + 1);
                return true;
            }
            if (doCheckAutoRollTarget()) {
                rollingTime = TG_TimeDefine.SingleRowRollDelay * (realRollRow + 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Explodes every second-boom item found in Items, with delay 0 and false as the second
        /// argument.
        /// </summary>
        private void doCheckSecondBooms()
        {
            for (int i = 0; i <Items.Count; i++)
            {
                var item = Items[i];
                if (item.IsItemSecondBoom())
                {
                    item.DoExplode(0, false);
                }
            }
        }

        /// <summary>
        /// Runs two passes over birds that are not flying. The first pass gives each bird a target,
        /// so all targets are chosen and flagged with SetIsBirdTarget before any bird starts. The
        /// second pass starts the flights. A bird with no target flies back to its own start cell.
        /// </summary>
        private void doCheckBirds()
        {
            for (int i = 0; i < birds.Count; i++)
            {
                var birdItem = birds.At(i);
                if (birdItem == null)
                {
                    continue;
                }
                if (birdItem.IsFlying)
                {
                    continue;
                }
                var target = getBirdExplodeTarget(birdItem.GetStartIndex(),birdItem.InfectColor);
                if (IsClient)
                {
                    // On the client, each bird being targeted sets the drop delay to BirdFlyTime.
                    SetDropDelay(TG_TimeDefine.BirdFlyTime);
                }
                if (target != null)
                {
                    birdItem.SetTargetPos(target.SitePos);
                    birdItem.SetTargetIndex(target.GetItemIndex(ColNum));
                    target.SetIsBirdTarget(true);
                }
                else
                {
                    birdItem.SetTargetPos(birdItem.StartPos);
                    birdItem.SetTargetIndex(GetIndexByPos(birdItem.StartPos));
                }
            }
            for (int i = 0; i < birds.Count; i++)
            {
                var birdItem = birds.At(i);
                if (birdItem == null)
                {
                    continue;
                }
                if (birdItem.IsFlying)
                {
                    continue;
                }
                birdItem.StartFly();
                OnBirdFly(birdItem.GetTargetIndex(), birdItem.StartIndex, birdItem.BirdColor, 0);
            }
            // The landing is handled once for all birds, after one BirdFlyTime on the client and
            // immediately on the server.
            if (IsClient)
            {
                handle.OnAddTimer(this, TG_TimeDefine.BirdFlyTime, OnBirdFlyFinish);
            }
            else
            {
                OnBirdFlyFinish();
            }
        }


        /// <summary>
        /// Resolves each bird's landing through OnBirdFlyOver and then releases it. The list is
        /// emptied and birdIndex reset to 0, so numbering starts again at 1 for the next birds
        /// queued.
        /// </summary>
        private void OnBirdFlyFinish()
        {
            //处理爆炸
            for (int i = 0; i < birds.Count; i++)
            {
                var birdItem = birds.At(i);
                if (birdItem == null)
                {
                    continue;
                }
                OnBirdFlyOver(birdItem.GetTargetIndex(), birdItem.StartIndex, birdItem.BirdColor, 0);
                TG_ItemBird.Release(ref birdItem);
            }
            birds.Clear();
            birdIndex = 0;
        }
    }
}
