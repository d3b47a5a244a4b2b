/*
 * Runs one black-hole burst that sends a ray from a source cell to each item in a list and then
 * explodes at the source. CreateBlackHole is the entry point: it fixes the effect types, the
 * bullet count and the source cell. On a non-client game it then creates every bullet at once. On
 * a client it walks the list through chained timers, where CreateBulletCallBack plays each ray and
 * CreateEffectCallBack applies it. createBullet counts bullets in OkCount; when the count reaches
 * BulletCount it plays the ray-over call and triggers Game.BulletMoveCallbackExplode.
 */
using System;
using System.Collections.Generic;


namespace Core.Objects
{
    public class TG_ItemBlackRay
    {
        public List<TG_Item> Targets = new List<TG_Item>();
        public Vec2 CellFrom = new Vec2(-1, -1);
        /// <summary>
        /// Holds the targets while the client timers step through them. CreateBlackHole replaces it
        /// with the caller's list instead of copying it.
        /// </summary>
        public List<TG_Item> TempList = new List<TG_Item>();

        public Msg.EffectType EffectType { get; private set; }
        public Msg.EffectType LastType { get; private set; }
        public int BulletCount { get; private set; }
        /// <summary>
        /// OkCount counts bullets applied so far and BulletCount is the total, so OkCount ==
        /// BulletCount marks the last bullet.
        /// </summary>
        public int OkCount { get; private set; }
        public int Color { get; private set; }
        public int Infect { get; private set; }
        public int ShowCount { get; private set; }
        public int CreateCount { get; private set; }

        private TG_Game Game;

        private TG_ItemBlackRay()
        {
        }

        private static readonly TgObjPool<TG_ItemBlackRay> pool = new TgObjPool<TG_ItemBlackRay>(create);
        private static TG_ItemBlackRay create()
        {
            return new TG_ItemBlackRay();
        }

        public static TG_ItemBlackRay Create(TG_Game game)
        {
            var item = pool.Create();
            if (item == null)
            {
                return null;
            }
            try
            {
                if (!item.Init(game))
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

        public static void Release(ref TG_ItemBlackRay item)
        {
            if (item != null)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        public bool Init(TG_Game game)
        {
            Game = game;
            Targets.Clear();
            EffectType = Msg.EffectType.ET_None;
            LastType = Msg.EffectType.ET_None;
            BulletCount = 0;
            OkCount = 0;
            Infect = 0;
            CellFrom = new Vec2(-1, -1);
            ShowCount = 0;
            CreateCount = 0;
            TempList.Clear();
            return true;
        }

        public void Destroy()
        {
            Game = null;
            Targets.Clear();
            EffectType = Msg.EffectType.ET_None;
            LastType = Msg.EffectType.ET_None;
            BulletCount = 0;
            OkCount = 0;
            Infect = 0;
            CellFrom = new Vec2(-1, -1);
            ShowCount = 0;
            CreateCount = 0;
            TempList.Clear();
        }

        /// <summary>
        /// Adds to the same OkCount that createBullet compares with BulletCount to find the last
        /// bullet.
        /// </summary>
        public void BulletMoveOverCallback(TG_Item item)
        {
            OkCount += 1;
        }

        /// <summary>
        /// For a horizontal or vertical source, LastType starts as the opposite direction because
        /// createBullet flips it before each bullet, so with ET_Hor the bullets get Hor, Vel, Hor
        /// and so on. Other types keep one type for every bullet. An empty list skips the bullets
        /// and goes straight to the explosion, after BlackBomoDelay on a client.
        /// </summary>
        public void CreateBlackHole(int color, Msg.EffectType type, List<TG_Item> tempList, Vec2 sitePos, int infect)
        {
            EffectType = type;
            if (EffectType == Msg.EffectType.ET_Hor || EffectType == Msg.EffectType.ET_Vel)
            {
                LastType = type == Msg.EffectType.ET_Hor ? Msg.EffectType.ET_Vel : Msg.EffectType.ET_Hor;
            }
            else
            {
                LastType = EffectType;
            }
            CellFrom = sitePos;
            Color = color;
            Infect = infect;
            BulletCount = tempList.Count;
            ShowCount = 0;
            CreateCount = 0;
            if (tempList.Count > 0)
            {
                if (Game.IsClient)
                {

                    TempList = tempList;
                    Game.handle.OnAddTimer(Game, TG_TimeDefine.DelayCreateBulletTime, CreateBulletCallBack);
                }
                else
                {
                    foreach (TG_Item item in tempList)
                    {
                        createBullet(item);
                    }
                }
            }
            else
            {
                if (Game.IsClient)
                {
                    Game.handle.OnAddTimer(Game, TG_TimeDefine.BlackBomoDelay, BulletMoveCallbackExplode);
                }
                else
                {
                    BulletMoveCallbackExplode();
                }
            }
        }

        public void BulletMoveCallbackExplode()
        {
            Game.BulletMoveCallbackExplode(this, CellFrom);
        }

        /// <summary>
        /// Plays the ray for the next target, re-arms itself after ReyAlteDelay and schedules one
        /// CreateEffectCallBack after ReyFlyDelay, so each shown ray is followed by one bullet. The
        /// chain stops once ShowCount reaches the list length: with three targets it plays three
        /// rays, and the fourth call does nothing.
        /// </summary>
        public void CreateBulletCallBack()
        {
            if (ShowCount < TempList.Count)
            {
                TempList[ShowCount].Game = Game;
                Game.handle.OnPlayBlackRay(Game, TempList[ShowCount].Index, CellFrom);
                ShowCount += 1;
                Game.handle.OnAddTimer(Game, TG_TimeDefine.ReyAlteDelay, CreateBulletCallBack);
                Game.handle.OnAddTimer(Game, TG_TimeDefine.ReyFlyDelay, CreateEffectCallBack);
            }
        }

        /// <summary>
        /// Keeps its own counter, so bullets are created in list order even though each call was
        /// queued by a different ray.
        /// </summary>
        public void CreateEffectCallBack()
        {
            if (CreateCount < TempList.Count)
            {
                createBullet(TempList[CreateCount]);
                CreateCount += 1;
            }
        }

        /// <summary>
        /// The delay passed to the game grows with the bullet's position, so the third bullet gets
        /// 2 * BirdFlyInterval. The explosion at CellFrom is fired only after the call for the last
        /// bullet.
        /// </summary>
        private void createBullet(TG_Item item)
        {
            OkCount += 1;
            if (EffectType == Msg.EffectType.ET_Hor || EffectType == Msg.EffectType.ET_Vel)
            {
                LastType = LastType == Msg.EffectType.ET_Hor ? Msg.EffectType.ET_Vel : Msg.EffectType.ET_Hor;
            }
            bool isLast = OkCount == BulletCount;
            if (Game != null)
            {
                Game.BulletMoveCallbackAtItem(this, item, LastType, CellFrom, isLast, Infect, (OkCount - 1) * TG_TimeDefine.BirdFlyInterval);
                if (isLast)
                {
                    Game.handle.OnPlayBlackRayOver();
                    Game.BulletMoveCallbackExplode(this, CellFrom);
                }
            }
        }
    }
}
