/*
 * A single-layer ice tile that also has a flowing state. Its first explode call drops IceLevel
 * from 1 to 0 and hands the tile to Game.DoIceExplode, and the Exploding flag makes later calls
 * return at once. DoFlow and DoFlowEnd toggle IsFlow, and only DoFlow calls into the game.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemFlowIce : TG_Item
    {
        private TG_ItemFlowIce()
        {
        }

        public int IceLevel { get; private set; }
        public bool IsFlow { get; private set; }

        private static readonly TgObjPool<TG_ItemFlowIce> pool = new TgObjPool<TG_ItemFlowIce>(create);
        private static TG_ItemFlowIce create()
        {
            return new TG_ItemFlowIce();
        }

        public static TG_ItemFlowIce Create(TG_Game game, int id, Vec2 pos)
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

        public static void Release(ref TG_ItemFlowIce item)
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
            ItemType = 31;
            // Always one layer whatever the id, unlike TG_ItemIce, which reads its layers from the
            // id.
            IceLevel = 1;
            IsFlow = false;
            return true;
        }

        public override void Destroy()
        {
            IceLevel = 0;
            IsFlow = false;
            base.Destroy();
        }

        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null || Exploding)
            {
                return;
            }
            SetExploding(true);
            IceLevel -= 1;
            Game.AddScore(Entry.score, Index);
            Game.RefreshItemFlowIce(this);
            if (IceLevel <= 0)
            {
                Game.DoIceExplode(this);
            }
        }

        /// <summary>
        /// IsFlow is set before Game.DoIceFlow runs, so the game already reads the tile as flowing.
        /// Apart from Init and Destroy, DoFlowEnd is the only way to clear it.
        /// </summary>
        public void DoFlow()
        {
            IsFlow = true;
            Game.DoIceFlow(this);
        }

        public void DoFlowEnd()
        {
            IsFlow = false;
        }
    }
}
