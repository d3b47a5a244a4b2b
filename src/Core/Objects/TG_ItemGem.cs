/*
 * A pooled gem tile that explodes once. The first accepted hit marks it exploding, scores it and
 * passes it to Game.DoGemExplode, and later hits return at once.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemGem : TG_Item
    {
        private TG_ItemGem()
        {
        }

        private static readonly TgObjPool<TG_ItemGem> pool = new TgObjPool<TG_ItemGem>(create);
        private static TG_ItemGem create()
        {
            return new TG_ItemGem();
        }

        public static TG_ItemGem Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemGem item)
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
            ItemType = 18;
            return true;
        }

        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null || Exploding)
            {
                return;
            }
            // When a second-floor check takes the hit, the gem stays unmarked, so a later hit can
            // still explode it.
            if (Game.DoCheck2FloorExplode(this))
            {
                return;
            }
            SetExploding(true);
            Game.AddScore(Entry.score, Index);
            // The delay is stored on the item before the game call so DoGemExplode can read it. It
            // is not reset here.
            DelayExplode = delay;
            Game.DoGemExplode(this);
        }
    }
}
