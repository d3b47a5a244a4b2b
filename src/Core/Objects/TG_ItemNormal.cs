/*
 * A pooled plain board item, taken from a shared pool through Create and handed back through
 * Release after Destroy. Init adds nothing to the base Init, and it answers the same five target
 * and movement checks as TG_ItemDisColor but keeps no colour or external-id logic of its own.
 * Exploding stores the delay and then gives Game.DoCheck2FloorExplode the first chance to handle
 * the item. Otherwise it marks the item exploding, adds score and passes it to the game.
 */
namespace Core.Objects
{
    using Msg;
    using System;

    public class TG_ItemNormal : TG_Item
    {
        protected TG_ItemNormal() {}

        private static readonly TgObjPool<TG_ItemNormal> pool = 
            new TgObjPool<TG_ItemNormal>(create);
        private static TG_ItemNormal create()
        {
            return new TG_ItemNormal();
        }

        public static TG_ItemNormal Create(
            TG_Game game, int id, Vec2 pos)
        {
            TG_ItemNormal ins = pool.Create();
            // A null from the pool is returned to the caller unchanged.
            if (ins == null) return null;
            try
            {
                if (!ins.Init(game, id, pos))
                {
                    pool.Release(ref ins);
                    return null;
                }
                return ins;
            }
            catch (Exception)
            {
                pool.Release(ref ins);
                // The instance is returned to the pool before rethrowing, so a throwing Init does
                // not keep it out of the pool.
                throw;
            }
        }

        public static void Release(ref TG_ItemNormal item)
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
            return true;
        }

        public override bool IsBlackTarget()
        {
            return true;
        }

        public override bool IsBirdPriorityTarget()
        {
            return false;
        }

        public override bool IsCanVenom()
        {
            return true;
        }

        public override bool IsEggPriorityTarget()
        {
            return true;
        }

        public override bool IsVenonatCouldMove()
        {
            return true;
        }

        public override void DoExplode(
            float delay = 0,
            bool createEffect = false,
            EffectType et = EffectType.ET_Hor)
        {
            if (Game == null || Exploding)
            {
                return;
            }
            // Stored before Game.DoCheck2FloorExplode runs, so the delay is kept even when that
            // call handles the item and returns early; TG_ItemDisColor stores it only afterwards.
            DelayExplode = delay;

            if (Game.DoCheck2FloorExplode(this))
            {
                return; // 二消处理
            }
            
            SetExploding(true);
            // For example, createEffect true with MarkedForExplodingCallfunc false requests no
            // effect.
            createEffect = MarkedForExplodingCallfunc && createEffect;
            Game.AddScore(Entry.score, Index);
            Game.DoExplode(this, createEffect, et);
        }
    }
}
