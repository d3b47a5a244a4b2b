/*
 * Keeps released objects of one type in a set and hands them out again before building new ones
 * with the supplied factory. Both operations hold the same lock, and Release rejects an object
 * that is already in the pool.
 */
using System.Collections.Generic;
using System.Linq;

using System;

namespace Core.Objects
{
    public class TgObjPool<T>
    {
        private readonly Func<T> createHandler;
        private readonly HashSet<T> pool = new HashSet<T>();

        private object objLock = new object();

        public TgObjPool(Func<T> createHandler)
        {
            if (null == createHandler) throw new ArgumentNullException();
            this.createHandler = createHandler;
        }

        public T Create()
        {
            lock (objLock)
            {
                if (pool.Count > 0)
                {
                    // HashSet has no defined order, so which idle object comes back is not fixed.
                    T obj = pool.First();
                    pool.Remove(obj);
                    return obj;
                }
                return createHandler();
            }
            
        }

        public void Release(ref T obj)
        {
            lock (objLock)
            {
                if (null == obj)
                    return;

                // Add returns false when the object is already pooled, and that case is reported
                // as a repeated release.
                var ret = pool.Add(obj);
                if (!ret)
                {
                    // 同一个对象重复添加申请，抛出异常,锁定问题
                    throw new ArgumentException("object is repeat release.");
                }
                // Clearing the caller's variable keeps it from using an object that the pool may
                // hand to another caller.
                obj = default(T);
            }
        }
    }
}
