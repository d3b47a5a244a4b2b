/*
 * Implements a pooled item of type 61 that blocks movement in chosen directions. Init takes the
 * last decimal digit of the id as a bit mask, and CheckStopMove tests one bit of it per direction.
 * Destroy clears the mask so a reused instance starts with nothing blocked.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemRailing : TG_Item
    {
        private TG_ItemRailing() { }
        private static readonly TgObjPool<TG_ItemRailing> pool = new TgObjPool<TG_ItemRailing>(create);

        private static TG_ItemRailing create()
        {
            return new TG_ItemRailing();
        }

        public static TG_ItemRailing Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemRailing item)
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

            ItemType = 61;

            // id % 10 keeps a value from 0 to 9, so at most the low four bits are used. Example:
            // id 1235 gives mask 5, binary 101.
            StopMoveMask = id % 10;
            return true;
        }

        public override void Destroy()
        {
            StopMoveMask = 0;
            base.Destroy();
        }

        public int StopMoveMask { get; private set; }

        public override bool CheckStopMove(int direction)
        {
            // Direction 1 maps to bit 0. With mask 5, directions 1 and 3 return true, while 2 and
            // 4 return false.
            if (1 == (StopMoveMask >> (direction - 1) & 1))
                return true;

            return false;
        }
    }
}
