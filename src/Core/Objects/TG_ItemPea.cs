/*
 * Implements a pooled item of type 17 that explodes once. DoExplode marks it exploding and gives
 * the game's floor check the first chance to absorb the hit. Otherwise it adds the item's
 * configured score at its index and runs the game's standard explosion. Create and Release pair
 * the static pool with Init and Destroy.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemPea : TG_Item
    {
        private TG_ItemPea() { }

        private static readonly TgObjPool<TG_ItemPea> pool = new TgObjPool<TG_ItemPea>(create);

        private static TG_ItemPea create()
        {
            return new TG_ItemPea();
        }

        public static TG_ItemPea Create(TG_Game game, int id, Vec2 pos)
        {
            var item = pool.Create();
            if (null == item)
                return null;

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

        public override bool Init(TG_Game game, int id, Vec2 pos)
        {
            if (!base.Init(game, id, pos))
                return false;

            ItemType = 17;
            return true;
        }

        public static void Release(ref TG_ItemPea item)
        {
            if (null != item)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }
        public override void DoExplode(float delay = 0, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (null == Game || Exploding)
                return;

            // Exploding is set before the floor check, so even when the floor takes the hit, a
            // later call neither scores nor explodes the item.
            SetExploding(true);
            if (Game.DoCheck2FloorExplode(this))
                return;
            Game.AddScore(Entry.score, Index);
            Game.DoExplode(this, false, Msg.EffectType.ET_Hor);
        }
    }
}
