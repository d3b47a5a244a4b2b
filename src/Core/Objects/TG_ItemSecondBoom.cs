/*
 * Implements a pooled item whose block id comes from a colour and whose explosion is a
 * cross-shaped special blast. It is created from an effect type and a colour rather than an id and
 * a board position. ET_SuperBoom turns on IsSuper, which is passed on to the cross blast. Destroy
 * resets IsSuper before the instance returns to the pool.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemSecondBoom : TG_Item
    {
        private TG_ItemSecondBoom() { }

        private static readonly TgObjPool<TG_ItemSecondBoom> pool = new TgObjPool<TG_ItemSecondBoom>(create);

        private static TG_ItemSecondBoom create()
        {
            return new TG_ItemSecondBoom();
        }

        public static TG_ItemSecondBoom Create(TG_Game game, Msg.EffectType et, int color)
        {
            var item = pool.Create();
            if (null == item)
                return null;

            try
            {
                if (!item.Init(game, et, color))
                {
                    pool.Release(ref item);
                    return null;
                }
                return item;
            }
            catch (Exception)
            {
                pool.Release(ref item);
                throw;
            }
        }

        public static void Release(ref TG_ItemSecondBoom item)
        {
            if (null != item)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        public bool Init(TG_Game game, Msg.EffectType et, int color)
        {
            //首先要根据颜色来确定自己类型
            blockId = 2030 + (color);
            // Example: colour 3 gives block id 2033. The item starts at position (-1, -1) rather
            // than on a board cell.
            if (!base.Init(game, blockId, new Vec2(-1, -1)))
                return false;

            EffectType = et;
            // IsSuper is only ever set to true here and is reset only in Destroy, so a pooled
            // instance has to go through Release before it is reused.
            if (EffectType == Msg.EffectType.ET_SuperBoom)
            {
                IsSuper = true;
            }
            return true;
        }

        public override void Destroy()
        {
            IsSuper = false;
            base.Destroy();
        }

        public override bool IsBirdPriorityTarget()
        {//不允许吃
            return false;
        }

        public bool IsSuper { get; private set; }

        //具体爆炸道具的作用
        public override void DoExplode(float delay = 0, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null || Exploding)
                return;

            SetExploding(true);
            // Both flags are set before the floor check. A hit absorbed by the floor therefore
            // still leaves the item marked, and the Exploding guard blocks later calls.
            SetExploded(true);
            if (Game.DoCheck2FloorExplode(this))
                return;

            // The cross blast is centred on SitePos and receives IsSuper; the item's own explosion
            // follows it.
            Game.SpecialExplodeCross(SitePos, -1, false, IsSuper);
            Game.DoExplode(this, false, Msg.EffectType.ET_Hor);
        }
    }
}
