/*
 * A layered gift tile whose GiftLevel comes from the last digit of its id and drops by one for
 * each explode call that gets past the second-floor check. The hit that brings it to zero marks it
 * exploding and detonated and calls Game.DoExplode with no effect. Earlier hits report the task
 * target and call Game.GiftDecreateLayer.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemGift : TG_Item
    {
        private TG_ItemGift()
        {
        }

        public int GiftLevel { get; private set; }

        private static readonly TgObjPool<TG_ItemGift> pool = new TgObjPool<TG_ItemGift>(create);
        private static TG_ItemGift create()
        {
            return new TG_ItemGift();
        }

        public static TG_ItemGift Create(TG_Game game, int id, Vec2 pos)
        {
            var item = pool.Create();
            if (item == null)
            {
                return null;
            }
            try
            {
                if (!item.Init(game, id, pos))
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

        public static void Release(ref TG_ItemGift item)
        {
            if (item != null)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        public override bool Init(TG_Game game, int id, Vec2 pos)
        {
            if (!base.Init(game, id, pos))
            {
                return false;
            }
            ItemType = 12;
            GiftLevel = id % 10;
            return true;
        }

        public override void Destroy()
        {
            GiftLevel = 0;
            base.Destroy();
        }

        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null)
            {
                return;
            }
            if (Game.DoCheck2FloorExplode(this))
            {
                return;
            }
            // There is no Exploding guard, so a hit after the level reached zero takes it below
            // zero and calls Game.DoExplode again.
            GiftLevel -= 1;
            Game.AddScore(Entry.score, Index);
            // DelayExplode holds the caller's delay only during the refresh and explode calls
            // below and is set back to 0 afterwards. blockId drops on every hit, including the
            // last.
            DelayExplode = delay;
            Game.RefreshGiftItem(this);
            if (GiftLevel <= 0)
            {
                SetExploding(true);
                isDetonate = true;
                Game.DoExplode(this, false, Msg.EffectType.ET_Hor);
            }
            else
            {
                Game.DoCheckTaskTarget(ExternalId);
                Game.GiftDecreateLayer(this);
            }
            DelayExplode = 0f;
            blockId -= 1;
        }
    }
}
