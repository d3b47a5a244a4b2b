/*
 * Tracks progress on one task target and copies Target, Num and Cur to and from PbTaskTarget. A
 * negative Num marks an unbounded task: its Cur grows without limit and it never reports finished.
 * Otherwise increments stop at Num.
 */
using System;
using Msg;

namespace Core.Objects
{
    /// <summary>
    /// 游戏任务.
    /// </summary>
    public class TG_TaskTarget
    {
        public int Target; // 任务目标, 消除的方块 或 点击的点怪 等.
        public int Num; //  num == 任务数量. 如果 -1, 无限任务
        public int Cur; //  现在的进度

        public TG_TaskTarget()
        {
        }

        /// <summary>
        /// 根据PB创建.
        /// </summary>
        public static TG_TaskTarget Create(PbTaskTarget pb)
        {
            var b = new TG_TaskTarget();
            b.Num = pb.Num;
            b.Target = pb.Target;
            b.Cur = pb.Cur;

            return b;
        }

        public PbTaskTarget ToPb()
        {
            var pb = new PbTaskTarget();
            pb.Target = this.Target;
            pb.Num = this.Num;
            pb.Cur = this.Cur;

            return pb;
        }

        /// <summary>
        /// 使任务朝前进一格.
        /// </summary>
        public void DoIncreaseTarget()
        {
            if (Num < 0)
            {
                Cur++;
            }
            else
            {
                // The pre-increment writes Cur+1 first, then Min caps the result: with Num 3 and
                // Cur 3, Cur stays 3.
                Cur = Math.Min(this.Num, ++Cur);
            }
        }

        /// <summary>
        /// 让任务后退一步.
        /// </summary>
        public void DoReduceTarget()
        {
            // Decrements first, then clamps at 0, so a Cur of 0 stays 0.
            Cur = Math.Max(0, --Cur);
        }

        /// <summary>
        /// 检查这个任务已经完成.
        /// </summary>
        public bool CheckFinish()
        {
            if (Num < 0) // -1 无限
                return false;

            // A task with a count of zero is finished only while Cur is 0; increments are capped
            // at 0 in that case.
            if (Num == 0)
                return Cur == 0;

            return Cur >= Num;
        }
    }
}
