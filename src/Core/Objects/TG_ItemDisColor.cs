/*
 * A pooled board item that takes a random base colour when initialized and can be recoloured
 * later, with its block id kept at 2600 plus the colour. Instances come from Create, which takes
 * one from a shared pool and hands it back if Init fails or throws; Release runs Destroy and then
 * returns the item to the pool. Of the yes/no checks it overrides, only IsBirdPriorityTarget
 * answers false. Exploding first gives Game.DoCheck2FloorExplode the chance to handle the item,
 * and only otherwise scores it and passes it to the game.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemDisColor : TG_Item
    {
        protected TG_ItemDisColor() { }
        /// <summary>
        /// One pool shared by every instance of this type, filled through create because the
        /// constructor is protected.
        /// </summary>
        private static readonly TgObjPool<TG_ItemDisColor> pool =
            new TgObjPool<TG_ItemDisColor>(create);
        private static TG_ItemDisColor create()
        {
            return new TG_ItemDisColor();
        }

        public static TG_ItemDisColor Create(
            TG_Game game, int id, Vec2 pos)
        {
            TG_ItemDisColor ins = pool.Create();
            // A null from the pool is passed straight on to the caller.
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
                // The instance goes back to the pool before the exception is rethrown, so a
                // throwing Init does not keep it out of the pool.
                throw;
            }
        }

        /// <summary>
        /// A null item is ignored; otherwise Destroy runs before the pool receives the item.
        /// </summary>
        public static void Release(ref TG_ItemDisColor item)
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
            // The block id follows the colour, so colour 3 gives block id 2603.
            Color = Game.GetRandomBaseColor();
            blockId = 2600 + Color;
            return true;
        }

        public override int ExternalId
        {
            // A positive VenonatId takes precedence; otherwise colour 3 with no VenonatId gives
            // 2003.
            get { return VenonatId > 0 ? VenonatId : 2000 + Color; }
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
            Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null || Exploding)
            {
                return;
            }

            // Checked before SetExploding and before the delay is stored, so when the game handles
            // the item here it is not marked exploding, scores nothing and keeps its old
            // DelayExplode.
            if (Game.DoCheck2FloorExplode(this))
            {
                return; // 二消处理
            }

            SetExploding(true);
            DelayExplode = delay;
            // An effect is requested only when the caller asks for one and
            // MarkedForExplodingCallfunc is also set.
            createEffect = MarkedForExplodingCallfunc && createEffect;
            Game.AddScore(Entry.score, Index);
            Game.DoExplode(this, createEffect, et);
        }

        public override void DoChangeColor()
        {
            // Unlike Init, the game picks a colour for this particular item; the new block id and
            // index are then reported back to the game.
            Color = Game.GetCanChangeRandomBaseColor(this);
            blockId = 2600 + Color;
            Game.OnChangeItemColor(BlockId, Index);
        }
    }
}
