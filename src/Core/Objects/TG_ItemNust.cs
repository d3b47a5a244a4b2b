/*
 * Implements a pooled item of type 14 that explodes in two phases. DoExplode does not blow the
 * item up; unless the game's floor check takes the hit, it only flags the item for drop-removal. A
 * later DoAsyncExplode acts only on that flag: it marks the item detonated, scores it, runs the
 * game's explosion and clears the flag.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemNust : TG_Item
    {
        private TG_ItemNust() { }

        private static readonly TgObjPool<TG_ItemNust> pool = new TgObjPool<TG_ItemNust>(create);

        private static TG_ItemNust create()
        {
            return new TG_ItemNust();
        }

        public static TG_ItemNust Create(TG_Game game, int id, Vec2 pos)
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

            ItemType = 14;
            return true;
        }

        public static void Release(ref TG_ItemNust item)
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
            if (Game == null || Exploding || IsAsyncExplode)
                return;

            if (Game.DoCheck2FloorExplode(this))  //是否有支持底座
                return;

            // Marks the item for removal instead of exploding it now. DoAsyncExplode checks this
            // flag later and does the scoring and the explosion.
            SetDropRemove(true);
        }

        public override void DoAsyncExplode(float delay = 0.0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            // Without the drop-remove flag set by DoExplode this call does nothing, so the
            // deferred phase runs only after the first phase got past the floor check.
            if (null == Game || !isDropRemove)
                return;

            SetDetonate(true);
            Game.AddScore(Entry.score, Index);
            Game.DoExplode(this, false, Msg.EffectType.ET_Hor);
            // The flag is cleared last, so a repeated DoAsyncExplode returns at the guard above.
            SetDropRemove(false);
        }
    }
}
