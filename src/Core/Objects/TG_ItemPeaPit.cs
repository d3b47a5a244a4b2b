/*
 * Defines a pooled board item with no behaviour of its own: Init only forwards to the base, no
 * ItemType is set and no explode method is overridden. Create takes an instance from the static
 * pool and runs Init, returning it to the pool if Init fails or throws.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemPeaPit : TG_Item
    {
        private TG_ItemPeaPit() { }
        private static readonly TgObjPool<TG_ItemPeaPit> pool = new TgObjPool<TG_ItemPeaPit>(create);

        private static TG_ItemPeaPit create()
        {
            return new TG_ItemPeaPit();
        }

        public static TG_ItemPeaPit Create(TG_Game game, int id, Vec2 pos)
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

        /// <summary>
        /// Destroy runs before the instance goes back to the pool, and the ref argument is reset to
        /// null so the caller drops its reference.
        /// </summary>
        public static void Release(ref TG_ItemPeaPit item)
        {
            if (null != item)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        public override bool Init(TG_Game game, int id, Vec2 pos)
        {
            if (!base.Init(game, id, pos))
                return false;
            return true;
        }
    }
}
