/*
 * A directional stone whose orientation is read from its table entry's name and passed to
 * Game.SpecialExplodeTriangle. A hit while blockId differs from NextId goes to
 * Game.DoMagicStoneExplode. Once they match, a hit only flags an async explode, and DoAsyncExplode
 * fires the triangle. It fires at most three times until Destroy resets ExplodeCount.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemMagicStone : TG_Item
    {
        private TG_ItemMagicStone()
        {
        }

        private static readonly TgObjPool<TG_ItemMagicStone> pool = new TgObjPool<TG_ItemMagicStone>(create);
        private static TG_ItemMagicStone create()
        {
            return new TG_ItemMagicStone();
        }

        public static TG_ItemMagicStone Create(TG_Game game, int id, Vec2 pos)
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
            ItemType = 15;
            CheckOrientation();
            nextId = Entry.nextId;
            ExplodeCount = 0;
            return true;
        }

        /// <summary>
        /// Tests the entry name for four characters in a fixed order and takes the first match as 1
        /// to 4. Init and Destroy do not reset Orientation, so a name with none of them keeps the
        /// prior value.
        /// </summary>
        private void CheckOrientation()
        {
            if (Entry.name.Contains("上"))
            {
                Orientation = 1;
            }
            else if (Entry.name.Contains("下"))
            {
                Orientation = 2;
            }
            else if (Entry.name.Contains("左"))
            {
                Orientation = 3;
            }
            else if (Entry.name.Contains("右"))
            {
                Orientation = 4;
            }
        }

        public static void Release(ref TG_ItemMagicStone item)
        {
            if (item != null)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        public override void Destroy()
        {
            ExplodeCount = 0;
            base.Destroy();
        }

        public int Orientation { get; private set; }
        public int ExplodeCount { get; set; }

        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game != null && !IsAsyncExplode)
            {
                if (Game.DoCheck2FloorExplode(this))
                {
                    return;
                }

                // Hits are ignored while an async explode is pending, or when a second-floor check
                // takes them.
                if (BlockId == NextId)
                {
                    SetAsyncExplode(true);
                }
                else
                {
                    DelayExplode = delay;
                    Game.DoMagicStoneExplode(this);
                }
            }
        }

        public override void DoAsyncExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game != null && IsAsyncExplode)
            {
                // The async flag is cleared even when the triangle is skipped because the stone is
                // already exploding or has fired three times.
                if (!Exploding && ExplodeCount < 3)
                {
                    SetExploding(true);
                    ExplodeCount += 1;
                    Game.SpecialExplodeTriangle(SitePos, Orientation);
                    DelayExplode = 0f;
                }
                SetAsyncExplode(false);
            }
        }
    }
}
