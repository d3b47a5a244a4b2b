/*
 * Holds one pooled bird projectile: the board index and position it leaves from and flies to,
 * whether it carries an effect and of which type, its own color, and the color it spreads. Objects
 * come only from Create, which takes one from a shared static pool and runs Init. They go back
 * through Release, which wipes them with Destroy first. Callers set the start and target, then
 * call StartFly, which ends in Game.BirdMoveOverCallback, at once on a non-client game or after
 * the BirdFlyTime timer on a client.
 */
using System;

namespace Core.Objects
{
    public class TG_ItemBird
    {
        /// <summary>
        /// The constructor is private, so instances can only be made by the pool factory and reach
        /// callers through Create.
        /// </summary>
        private TG_ItemBird()
        {
        }

        public int StartIndex { get; private set; }
        public int TargetIndex { get; private set; }
        public bool WithEffect { get; private set; }
        public Msg.EffectType EffType { get; private set; }
        public bool IsFlying { get; private set; }
        public int BirdColor { get; private set; }
        public int InfectColor { get; private set; }
        /// <summary>
        /// Init and Destroy put back -1,-1; SetStartPos and SetTargetPos replace it.
        /// </summary>
        public Vec2 StartPos = new Vec2(-1, -1);
        public Vec2 TargetPos = new Vec2(-1, -1);
        private TG_Game Game;

        private static readonly TgObjPool<TG_ItemBird> pool = new TgObjPool<TG_ItemBird>(create);
        private static TG_ItemBird create()
        {
            return new TG_ItemBird();
        }

        /// <summary>
        /// If Init fails or throws, the object goes back to the pool before this returns null or
        /// rethrows, so a failed create does not leave a half-set object outside the pool.
        /// </summary>
        public static TG_ItemBird Create(TG_Game game, int colorType, bool wEffect = false, Msg.EffectType et = Msg.EffectType.ET_Bird, int bColor = 0)
        {
            var item = pool.Create();
            if (item == null)
            {
                return null;
            }
            try
            {
                if (!item.Init(game, colorType, wEffect, et, bColor))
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
        /// A null item is ignored. Destroy runs before the object re-enters the pool, so a later
        /// Create starts without this bird's Game or indices.
        /// </summary>
        public static void Release(ref TG_ItemBird item)
        {
            if (item != null)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }

        /// <summary>
        /// Every field is reset, not only the ones passed in, because a pooled object still holds
        /// values from its last use. It always returns true.
        /// </summary>
        public bool Init(TG_Game game, int colorType, bool wEffect, Msg.EffectType et, int bColor)
        {
            Game = game;
            StartIndex = -1;
            TargetIndex = -1;
            WithEffect = wEffect;
            EffType = et;
            IsFlying = false;
            StartPos = new Vec2(-1, -1);
            TargetPos = new Vec2(-1, -1);
            BirdColor = colorType;
            InfectColor = bColor;
            return true;
        }

        public void Destroy()
        {
            Game = null;
            StartIndex = -1;
            TargetIndex = -1;
            WithEffect = false;
            EffType = Msg.EffectType.ET_None;
            IsFlying = false;
            BirdColor = 0;
            InfectColor = 0;
            StartPos = new Vec2(-1, -1);
            TargetPos = new Vec2(-1, -1);
        }

        public void SetInfectColor(int color)
        {
            InfectColor = color;
        }

        public void SetStartIndex(int index)
        {
            StartIndex = index;
        }

        public void SetStartPos(Vec2 pos)
        {
            StartPos = pos;
        }

        public Vec2 GetStartPos()
        {
            return StartPos;
        }

        public void SetTargetPos(Vec2 pos)
        {
            TargetPos = pos;
        }

        public Vec2 GetTargetPos()
        {
            return TargetPos;
        }

        public int GetStartIndex()
        {
            return StartIndex;
        }

        public void SetTargetIndex(int index)
        {
            TargetIndex = index;
        }

        public int GetTargetIndex()
        {
            return TargetIndex;
        }

        public bool GetWithEffect()
        {
            return WithEffect;
        }

        public Msg.EffectType GetEffectType()
        {
            return EffType;
        }

        public int GetInfectColor()
        {
            return InfectColor;
        }

        /// <summary>
        /// IsFlying is set before the finish call. Non-client games finish the flight inside this
        /// call, while clients wait BirdFlyTime on the game handle's timer.
        /// </summary>
        public void StartFly()
        {
            IsFlying = true;
            if (!Game.IsClient)
            {
                BirdMoveOver();
            }
            else
            {
                Game.handle.OnAddTimer(Game, TG_TimeDefine.BirdFlyTime, BirdMoveOver);
            }
        }

        /// <summary>
        /// A timer that fires after Destroy has cleared Game does nothing.
        /// </summary>
        public void BirdMoveOver()
        {
            if (Game != null)
            {
                Game.BirdMoveOverCallback(this);
            }
        }
    }
}
