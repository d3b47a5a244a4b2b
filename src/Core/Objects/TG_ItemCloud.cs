/*
 * A layered cloud tile whose Level, taken from the last digit of its id, drops by one on every
 * detonate or explode call. Each hit scores the tile and refreshes it through the game. The hit
 * that brings Level to zero hands the tile to Game.DoCloudExplode. Earlier hits report the task
 * target and lower blockId by one, so the id follows the remaining layers.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemCloud : TG_Item
    {
        private TG_ItemCloud()
        {
        }

        public int Level { get; private set; }

        private static readonly TgObjPool<TG_ItemCloud> pool = new TgObjPool<TG_ItemCloud>(create);
        private static TG_ItemCloud create()
        {
            return new TG_ItemCloud();
        }

        public static TG_ItemCloud Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemCloud item)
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
            ItemType = 51;
            // For example, an id ending in 3 gives three layers.
            Level = id % 10;
            return true;
        }

        public override void Destroy()
        {
            Level = 0;
            base.Destroy();
        }

        /// <summary>
        /// Unlike DoExplode, this sets isDetonate and does not call CloudDecreateLayer, and blockId
        /// drops only while layers remain.
        /// </summary>
        public override void DoDetonate(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null)
            {
                return;
            }
            isDetonate = true;
            Level -= 1;
            Game.AddScore(Entry.score, Index);
            Game.RefreshCloudItem(this);
            if (Level <= 0)
            {
                Game.DoCloudExplode(this);
                SetExploding(true);
            }
            else
            {
                Game.DoCheckTaskTarget(ExternalId);
                blockId -= 1;
            }
        }

        /// <summary>
        /// There is no Exploding guard, so every call removes a layer, and once Level is at or
        /// below zero each further call reaches DoCloudExplode again. blockId drops on every call,
        /// including the final one.
        /// </summary>
        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null)
            {
                return;
            }
            SetDetonate(false);
            Level -= 1;
            Game.AddScore(Entry.score, Index);
            Game.RefreshCloudItem(this);
            if (Level <= 0)
            {
                Game.DoCloudExplode(this);
                SetExploding(true);
            }
            else
            {
                Game.DoCheckTaskTarget(ExternalId);
                Game.CloudDecreateLayer(this);
            }
            blockId -= 1;
        }
    }
}
