/*
 * Holds a belt as an entry id, an exit id and an ordered list of body ints, and recycles belts
 * through an object pool. Create(PbBelts) takes a pooled object and fills it with Init, and
 * returns it to the pool if Init fails or throws. Release runs Destroy first, which nulls Bodies,
 * so ToPb and other users of Bodies are valid only between Init or AddBodies and Release.
 */
using System;
using System.Collections.Generic;

using LuaInterface;

using Msg;

namespace Core.Objects
{
    public class TG_Belt
    {
        public TG_Belt()
        {
        }

        /// <summary>
        /// The pool's factory is the parameterless Create, which only allocates; the ids and bodies
        /// are set afterwards by Init.
        /// </summary>
        private static readonly TgObjPool<TG_Belt> pool = new TgObjPool<TG_Belt>(Create);

        public static TG_Belt Create()
        {
            var obj = new TG_Belt();
            return obj;
        }

        public static TG_Belt Create(PbBelts pb)
        {
            var obj = pool.Create();
            if (obj == null)
                return null;

            try
            {
                if (!obj.Init(pb))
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
        public static void Release(ref TG_Belt belt)
        {
            if (belt == null)
                return;

            belt.Destroy();
            pool.Release(ref belt);
        }

        public bool Init(PbBelts pb)
        {
            EnterId = pb.EnterId;
            ExitId = pb.ExitId;

            // A new list each time, since Destroy leaves Bodies null rather than empty.
            Bodies = new List<int>();
            {
                foreach (var body in pb.Bodies)
                {
                    Bodies.Add(body);
                }
            }

            return true;
        }

        public void Destroy()
        {
            EnterId = 0;
            ExitId = 0;
            IsDoing = false;

            Bodies.Clear();
            Bodies = null;
        }

        public int EnterId { get; private set; }

        public int ExitId { get; private set; }

        public List<int> Bodies { get; private set; }

        public bool IsDoing { get; set; }

        public PbBelts ToPb()
        {
            PbBelts pb = new PbBelts();
            pb.EnterId = EnterId;
            pb.ExitId = ExitId;

            // Bodies must be non-null here, so this works only on a belt that has been through
            // Init or AddBodies and not yet released.
            foreach (var element in Bodies)
            {
                pb.Bodies.Add(element);
            }

            return pb;
        }

        public void AddBodies(LuaTable belts)
        {
            Bodies = new List<int>();
            // LuaTable indices start at 1, so the loop runs from 1 to Length; each value goes
            // through Convert.ToInt16, so numbers beyond the 16-bit range throw OverflowException.
            for (int i = 1; i <= belts.Length; i++)
            {
                var element = Convert.ToInt16(belts[i]);
                Bodies.Add(element);
            }
        }

        public void UpdateEnterId(int enterId)
        {
            EnterId = enterId;
        }

        public void UpdateExitId(int exitId)
        {
            ExitId = exitId;
        }
    }
}
