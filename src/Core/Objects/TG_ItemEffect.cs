/*
 * A special effect piece (horizontal, vertical, gold, black or bird) that can be made either from
 * a board block id and position or from an effect type and a color. DoExplode runs a chain of game
 * checks to decide whether the piece goes off at all and which effect to pass to Game.DoExplode.
 * DoSuperExplode instead calls the matching Game.SpecialExplode method directly at the item's
 * cell. Both init paths and Destroy reset the three flags because the objects are pooled.
 */
using System;


namespace Core.Objects
{
    public class TG_ItemEffect : TG_Item
    {
        private TG_ItemEffect()
        {
        }

        /// <summary>
        /// IsEffectAlreadyExplode blocks both the gold choice in DoExplode and all of
        /// DoSuperExplode. SecondBoomSuper turns a gold explosion into ET_SuperBoom.
        /// </summary>
        public bool IsEffectExplode { get; private set; }
        public bool IsEffectAlreadyExplode { get; private set; }
        public bool SecondBoomSuper { get; private set; }

        private static readonly TgObjPool<TG_ItemEffect> pool = new TgObjPool<TG_ItemEffect>(create);
        private static TG_ItemEffect create()
        {
            return new TG_ItemEffect();
        }

        public static TG_ItemEffect Create(TG_Game game, int id, Vec2 pos)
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

        public static TG_ItemEffect Create(TG_Game game, Msg.EffectType et, int color)
        {
            var item = pool.Create();
            if (item == null)
            {
                return null;
            }
            try
            {
                if (!item.Init(game, et, color))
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

        public static void Release(ref TG_ItemEffect item)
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
            IsEffectExplode = false;
            IsEffectAlreadyExplode = false;
            SecondBoomSuper = false;
            return true;
        }

        /// <summary>
        /// Builds the block id from the type: a fixed id for ET_Black, and a per-type base plus the
        /// color for the rest, so ET_Vel with color 3 gives 2023. Any other type leaves blockId as
        /// it already is. The base Init then gets position (-1,-1).
        /// </summary>
        public bool Init(TG_Game game, Msg.EffectType et, int color)
        {
            switch (et)
            {
                case Msg.EffectType.ET_Black:
                    blockId = 2098;
                    break;
                case Msg.EffectType.ET_Hor:
                    blockId = 2010 + color;
                    break;
                case Msg.EffectType.ET_Vel:
                    blockId = 2020 + color;
                    break;
                case Msg.EffectType.ET_Gold:
                    blockId = 2030 + color;
                    break;
                case Msg.EffectType.ET_Bird:
                    blockId = 2040 + color;
                    break;
            }
            if (!base.Init(game, blockId, new Vec2(-1, -1)))
            {
                return false;
            }
            IsEffectExplode = false;
            IsEffectAlreadyExplode = false;
            SecondBoomSuper = false;
            return true;
        }

        public override void Destroy()
        {
            IsEffectExplode = false;
            IsEffectAlreadyExplode = false;
            SecondBoomSuper = false;
            base.Destroy();
        }

        /// <summary>
        /// These overrides give fixed answers to the game's targeting questions for every effect
        /// piece.
        /// </summary>
        public override bool IsBlackTarget()
        {
            return true;
        }

        public override bool IsBirdPriorityTarget()
        {
            return false;
        }

        public override bool IsCanVenom()
        {
            return true;
        }

        public override bool IsEggPriorityTarget()
        {
            return false;
        }

        public override bool IsVenonatCouldMove()
        {
            return true;
        }

        public void SetAlreadyExplode(bool flag)
        {
            IsEffectAlreadyExplode = flag;
        }

        public void SetSecondBoomSuper(bool flag)
        {
            SecondBoomSuper = flag;
        }

        /// <summary>
        /// Returns with no change when the game is gone, the piece is already exploding, the game
        /// holds it in a bullet change, or a second-floor check took the hit. Otherwise it marks
        /// the piece exploding and scores it before choosing the effect. A piece marked for a
        /// callback explosion passes the caller's et. A gold piece that has not gone off passes
        /// ET_Gold, or ET_SuperBoom when SecondBoomSuper is set. Anything else explodes with
        /// createEffect false.
        /// </summary>
        public override void DoExplode(float delay = 0f, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            if (Game == null || Exploding)
            {
                return;
            }

            if (Game.IsInBulletChangeEffects(this))
            {
                return;
            }

            if (Game.DoCheck2FloorExplode(this))
            {
                return;
            }
            SetExploding(true);
            Game.AddScore(Entry.score, Index);
            if (MarkedForExplodingCallfunc)
            {
                Game.DoExplode(this, true, et);
            }
            else if (EffectType == Msg.EffectType.ET_Gold && !IsEffectAlreadyExplode)
            {
                Game.DoExplode(this, true, SecondBoomSuper ? Msg.EffectType.ET_SuperBoom : Msg.EffectType.ET_Gold);
            }
            else
            {
                Game.DoExplode(this, false, Msg.EffectType.ET_Hor);
            }
        }

        /// <summary>
        /// Does nothing once IsEffectAlreadyExplode is set, or for a type with no case. The bird
        /// case passes the stage's FishNum.
        /// </summary>
        public override void DoSuperExplode()
        {
            if (Game == null)
            {
                return;
            }
            if (!IsEffectAlreadyExplode)
            {
                switch (EffectType)
                {
                    case Msg.EffectType.ET_Hor:
                        Game.SpecialExplodeHorizonal(SitePos, Color, -1, false);
                        break;
                    case Msg.EffectType.ET_Vel:
                        Game.SpecialExplodeVertical(SitePos, Color, -1, false);
                        break;
                    case Msg.EffectType.ET_Gold:
                        Game.SpecialExplodeCross(SitePos, -1, true, SecondBoomSuper);
                        break;
                    case Msg.EffectType.ET_Black:
                        Game.SpecialExplodeBlack(SitePos, DetonateColor);
                        break;
                    case Msg.EffectType.ET_Bird:
                        Game.SpecialExplodeBird(SitePos, Color, Game.StageDate.FishNum, false, Msg.EffectType.ET_Bird);
                        break;
                }
            }
        }
    }
}
