/*
 * Implements a pooled item of type 19 whose explosion is handed to the game's venom logic. If the
 * floor check does not absorb the hit, DoExplode marks the item exploding, sets the game's
 * isDetonatedVemon flag, adds the item's score, stores the delay and calls Game.DoVenomExplode.
 * DoVenomInfect forwards to the game's infection step and returns its result.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemVenom : TG_Item
    {
        private TG_ItemVenom() { }

        private static readonly TgObjPool<TG_ItemVenom> pool = new TgObjPool<TG_ItemVenom>(create);

        private static TG_ItemVenom create()
        {
            return new TG_ItemVenom();
        }

        public static TG_ItemVenom Create(TG_Game game, int id, Vec2 pos)
        {
            var item = pool.Create();
            if (null == item)
                return null;

            try
            {
                if (!item.Init(game, id,pos))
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

        public static void Release(ref TG_ItemVenom item)
        {
            if (null != item)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        public override bool Init(TG_Game game, int id, Vec2 pos)
        {
            if (!base.Init(game, id, pos))
                return false;

            ItemType = 19;
            return true;
        }

        //具体爆炸道具的作用
        public override void DoExplode(float delay = 0, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (null == Game || Exploding)
                return;

            // The floor check comes before SetExploding. When the floor takes the hit, the item
            // therefore stays unmarked, and a later call can still explode it.
            if (Game.DoCheck2FloorExplode(this))
                return;

            SetExploding(true);
            Game.isDetonatedVemon = true;
            Game.AddScore(Entry.score, Index);
            DelayExplode = delay;
            Game.DoVenomExplode(this);
        }

        public int DoVenomInfect()
        {
            return Game.DoVenomInfect(this);
        }
    }
}
