/*
 * A pooled infect tile that sets its type and takes its Infect value from the last digit of the
 * block id. All other behavior comes from TG_Item.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemInfect : TG_Item
    {
        private TG_ItemInfect()
        {
        }

        private static readonly TgObjPool<TG_ItemInfect> pool = new TgObjPool<TG_ItemInfect>(create);
        private static TG_ItemInfect create()
        {
            return new TG_ItemInfect();
        }

        /// <summary>
        /// A failed or throwing Init returns the object to the pool, so callers get either null or
        /// a ready item.
        /// </summary>
        public static TG_ItemInfect Create(TG_Game game, int id, Vec2 pos)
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

        public override bool Init(TG_Game game, int id, Vec2 pos)
        {
            if (!base.Init(game, id, pos))
            {
                return false;
            }
            ItemType = 4;
            // For example, an id ending in 4 gives Infect 4.
            Infect = id % 10;
            return true;
        }

        public static void Release(ref TG_ItemInfect item)
        {
            if (item != null)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }
    }
}
