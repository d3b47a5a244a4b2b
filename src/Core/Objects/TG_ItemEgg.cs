/*
 * An egg tile that steps through a chain of block ids, where each entry names the next through
 * nextId, and Level counts the steps left. DoExplode advances one step per hit until Level reaches
 * zero, then only flags an async explode. DoAsyncExplode performs that final step, notifies the
 * game, scores the tile and recomputes Level from the new ids.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemEgg : TG_Item
    {
        private TG_ItemEgg()
        {
        }

        public int Level { get; private set; }

        private static readonly TgObjPool<TG_ItemEgg> pool = new TgObjPool<TG_ItemEgg>(create);
        private static TG_ItemEgg create()
        {
            return new TG_ItemEgg();
        }

        public static TG_ItemEgg Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemEgg item)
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
            ItemType = 16;
            nextId = Entry.nextId;
            Level = GetLevel();
            return true;
        }

        public override void Destroy()
        {
            Level = 0;
            base.Destroy();
        }

        /// <summary>
        /// Hits are ignored while an async explode is pending. At zero levels a hit only sets the
        /// flag, and its blockId change happens later in DoAsyncExplode.
        /// </summary>
        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game != null && !IsAsyncExplode)
            {
                if (Game.DoCheck2FloorExplode(this))
                {
                    return;
                }
                if (Level <= 0)
                {
                    SetAsyncExplode(true);
                    return;
                }
                blockId = NextId;
                nextId = TG_Entry.GetEntry(blockId).nextId;
                Level -= 1;
                DelayExplode = delay;
                Game.RefreshEggItem(this);
            }
        }

        public override void DoAsyncExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game != null && IsAsyncExplode)
            {
                // blockId moves before Game.DoEggExplode, so the game sees the new entry. Level is
                // recomputed rather than reset because it depends on the new NextId.
                blockId = NextId;
                nextId = TG_Entry.GetEntry(blockId).nextId;
                Game.DoEggExplode(this);
                Game.AddScore(Entry.score, Index);
                Level = GetLevel();
                Game.RefreshEggItem(this);
                SetAsyncExplode(false);
            }
        }

        /// <summary>
        /// Counts nextId hops, starting at NextId, while the id is still greater than blockId. With
        /// blockId 10, NextId 12, entry 12 pointing to 11 and entry 11 pointing to 10, the result
        /// is 2. A NextId at or below blockId gives 0.
        /// </summary>
        private int GetLevel()
        {
            int ret = 0;
            int id = NextId;
            while (id > blockId)
            {
                id = TG_Entry.GetEntry(id).nextId;
                ret++;
            }
            return ret;
        }
    }
}
