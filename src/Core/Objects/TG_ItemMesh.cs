/*
 * A pooled mesh tile removed in one hit. The first explode call marks it exploding, scores it and
 * passes it to Game.DoMeshExplode, and the Exploding flag makes later calls return at once.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemMesh : TG_Item
    {
        private TG_ItemMesh()
        {
        }

        private static readonly TgObjPool<TG_ItemMesh> pool = new TgObjPool<TG_ItemMesh>(create);
        private static TG_ItemMesh create()
        {
            return new TG_ItemMesh();
        }

        /// <summary>
        /// A failed or throwing Init sends the object back to the pool before this returns null or
        /// rethrows.
        /// </summary>
        public static TG_ItemMesh Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemMesh item)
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
            ItemType = 41;
            return true;
        }

        /// <summary>
        /// There is no second-floor check here, so every hit on a mesh that is not yet exploding
        /// reaches the game.
        /// </summary>
        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null || Exploding)
            {
                return;
            }
            SetExploding(true);
            Game.AddScore(Entry.score, Index);
            Game.DoMeshExplode(this);
        }
    }
}
