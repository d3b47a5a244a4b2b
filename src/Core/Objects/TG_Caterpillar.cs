/*
 * Tracks a caterpillar as a list of body ints plus a center value, linked to the TG_Game that
 * handles its capture and escape. Objects come from the pool through Create(game), whose Init sets
 * Game and an empty Body. Release calls Destroy, which nulls both, so SetBody, ToPb, BeCatched and
 * Flee need an object between Create and Release.
 */
using System;
using System.Collections.Generic;

using Msg;

namespace Core.Objects
{
    public class TG_Caterpillar
    {
        private TG_Game Game = null;

        private TG_Caterpillar()
        {
        }

        /// <summary>
        /// The factory is private and the constructor is private too, so outside code obtains
        /// instances only through Create(game).
        /// </summary>
        private static readonly TgObjPool<TG_Caterpillar> pool = new TgObjPool<TG_Caterpillar>(create);

        private static TG_Caterpillar create()
        {
            var obj = new TG_Caterpillar();
            return obj;
        }

        public static TG_Caterpillar Create(TG_Game game)
        {
            var obj = pool.Create();
            if (obj == null)
                return null;

            try
            {
                if (!obj.Init(game))
                {
                    pool.Release(ref obj);
                    return null;
                }

                return obj;
            }
            catch (Exception)
            {
                pool.Release(ref obj);
                throw;
            }
        }

        // 注意引用对象需要置null
        public static void Release(ref TG_Caterpillar item)
        {
            if (item == null)
                return;

            item.Destroy();
            pool.Release(ref item);
        }

        public bool Init(TG_Game game)
        {
            Game = game;
            Body = new List<int>();
            return true;
        }

        public void Destroy()
        {
            Game = null;
            Body.Clear();
            Body = null;
        }

        public List<int> Body { get; private set; }

        public int Center { get; private set; }

        public void SetGame(TG_Game game)
        {
            Game = game;
        }

        public void SetBody(int[] bodyInfo)
        {
            Body.Clear();
            int len = bodyInfo.Length;
            for (int i = 0; i < len; ++i)
            {
                Body.Add(bodyInfo[i]);
            }

            // Length 3 picks index 1 and any other length picks index 2: five cells [a,b,c,d,e]
            // give c, and four cells give the third; fewer than three cells throw
            // ArgumentOutOfRangeException.
            int centerIdx = (len == 3 ? 1 : 2);
            Center = Body[centerIdx];
        }

        public void SetCenter(int center)
        {
            Center = center;
        }

        public void BeCatched()
        {
            // Capture and escape handling live in the game; Game must have been set by Init or
            // SetGame, because Destroy nulls it.
            Game.DoCaterpillarBeCatched(this);
        }

        public void Flee()
        {
            Game.DoCaterpillarFlee(this);
        }

        public PbCaterpillar ToPb()
        {
            PbCaterpillar pb = new PbCaterpillar();
            // Only the body is copied; Center is not part of the message.
            pb.Body.Clear();
            for (int i = 0; i < Body.Count; ++i)
            {
                pb.Body.Add(Body[i]);
            }
            return pb;
        }
    }
}
