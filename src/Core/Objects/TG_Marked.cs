/*
 * Holds two pooled counters, Hor and Vel, which callers raise one step at a time with AddHorMarked
 * and AddVelMarked. Init and Destroy both zero them, so an instance starts at zero when taken from
 * the pool and is zero again when returned. Create and Release follow the same pool pattern as the
 * item classes.
 */
using System;

namespace Core.Objects
{
    public class TG_Marked
    {
        public int Hor;
        public int Vel;
        private TG_Marked() { }
        private static readonly TgObjPool<TG_Marked> pool = new TgObjPool<TG_Marked>(create);
        private static TG_Marked create()
        {
            return new TG_Marked();
        }

        public static TG_Marked Create()
        {
            // The pool may hand back an instance that was used before; Init below resets its
            // counters.
            TG_Marked marked = pool.Create();
            if (null == marked)
                return null;

            try
            {
                if (!marked.Init())
                {
                    pool.Release(ref marked);
                    return null;
                }
                return marked;
            }
            catch (Exception)
            {
                pool.Release(ref marked);
                throw;
            }
        }

        public static void Release(ref TG_Marked marked)
        {
            if (null != marked)
            {
                marked.Destroy();
                pool.Release(ref marked);
            }
        }

        public bool Init()
        {
            Hor = 0;
            Vel = 0;
            return true;
        }

        public void Destroy()
        {
            Hor = 0;
            Vel = 0;
        }

        public void AddHorMarked()
        {
            Hor++;
        }

        public void AddVelMarked()
        {
            Vel++;
        }
    }
}
