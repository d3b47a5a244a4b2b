/*
 * A layered ice tile whose IceLevel comes from the last digit of its id. Each explode call scores
 * the tile and refreshes it. The call that brings IceLevel to zero goes to Game.DoIceExplode,
 * while earlier calls report the task target and call Game.IceDecreateLayer.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemIce : TG_Item
    {
        private TG_ItemIce()
        {
        }

        public int IceLevel { get; private set; }

        private static readonly TgObjPool<TG_ItemIce> pool = new TgObjPool<TG_ItemIce>(create);
        private static TG_ItemIce create()
        {
            return new TG_ItemIce();
        }

        public static TG_ItemIce Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemIce item)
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
            ItemType = 30;
            IceLevel = id % 10;
            return true;
        }

        public override void Destroy()
        {
            IceLevel = 0;
            base.Destroy();
        }

        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null)
            {
                return;
            }
            // With an id ending in 2, the first hit leaves one layer and lowers blockId by one,
            // and the second hit reaches zero and explodes. There is no Exploding guard, and
            // blockId drops on every call.
            IceLevel -= 1;
            Game.AddScore(Entry.score, Index);
            Game.RefreshItemIce(this);
            if (IceLevel <= 0)
            {
                Game.DoIceExplode(this);
                SetExploding(true);
            }
            else
            {
                Game.DoCheckTaskTarget(ExternalId);
                Game.IceDecreateLayer(this);
            }
            blockId -= 1;
        }
    }
}
