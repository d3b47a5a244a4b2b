/*
 * Provides a pooled board item that is always created with id -1 and whose explosion only marks
 * itself as exploding and passes itself to the game's floor check. Create takes an instance from a
 * static pool and runs Init; Release calls Destroy and returns it to the pool.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemNone : TG_Item
    {
        private TG_ItemNone() { }

        private static readonly TgObjPool<TG_ItemNone> pool = new TgObjPool<TG_ItemNone>(create);

        private static TG_ItemNone create()
        {
            return new TG_ItemNone();
        }

        /// <summary>
        /// Takes no id, so Init always receives -1. If Init returns false or throws, the instance
        /// goes back to the pool, and the caller gets null or the exception rather than a
        /// half-initialised item.
        /// </summary>
        public static TG_ItemNone Create(TG_Game game, Vec2 pos)
        {
            var item = pool.Create();
            if (null == item)
                return null;

            try
            {
                if (!item.Init(game, -1, pos))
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

            return true;
        }

        public static void Release(ref TG_ItemNone item)
        {
            if (null != item) 
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        //具体爆炸道具的作用
        public override void DoExplode(float delay = 0, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            // The Exploding flag makes this a one-shot call, so a second call returns here. Unlike
            // the scoring items, this method adds no score and does not call Game.DoExplode.
            if (null == Game || Exploding)
                return;

            SetExploding(true);
            if (Game.DoCheck2FloorExplode(this))
                return;
        }

    }
}
