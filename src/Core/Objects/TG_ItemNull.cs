/*
 * Defines a pooled board item that adds nothing to its base type: Init only forwards to
 * TG_Item.Init, sets no ItemType and overrides no explode behaviour. Create takes an item from the
 * static pool and initialises it, handing it back on failure; Release calls Destroy before
 * returning it.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemNull : TG_Item
    {
        private TG_ItemNull() { }

        private static readonly TgObjPool<TG_ItemNull> pool = new TgObjPool<TG_ItemNull>(create);

        private static TG_ItemNull create()
        {
            return new TG_ItemNull();
        }

        public static TG_ItemNull Create(TG_Game game, int id, Vec2 pos)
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
            return true;
        }

        /// <summary>
        /// The item is passed by ref because the pool's Release resets the variable to null, so the
        /// caller cannot keep using a pooled instance.
        /// </summary>
        public static void Release(ref TG_ItemNull item)
        {
            if (null != item) 
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }
    }
}
