/*
 * A plain pooled board item that adds no state or behavior to TG_Item. Create takes it from a
 * static pool and runs the base Init, and Release wipes it with Destroy before returning it.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemBlank : TG_Item
    {
        private TG_ItemBlank()
        {
        }

        private static readonly TgObjPool<TG_ItemBlank> pool = new TgObjPool<TG_ItemBlank>(create);
        private static TG_ItemBlank create()
        {
            return new TG_ItemBlank();
        }

        /// <summary>
        /// A failed or throwing Init puts the object back in the pool, so callers get either null
        /// or a ready item.
        /// </summary>
        public static TG_ItemBlank Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemBlank item)
        {
            if (item != null)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        /// <summary>
        /// Only forwards to the base initializer and reports its result.
        /// </summary>
        public override bool Init(TG_Game game, int id, Vec2 pos)
        {
            if (!base.Init(game, id, pos))
            {
                return false;
            }
            return true;
        }
    }
}
