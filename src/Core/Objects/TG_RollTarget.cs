/*
 * Groups a target type, a round number, a row value and a list of task targets, and converts them
 * to and from PbRollTarget. Both factory paths set IsVaild to true, and ToPb does not write
 * IsVaild, so the flag exists only in memory. Each contained target is converted through
 * TG_TaskTarget.Create and ToPb in list order.
 */
using System;
using System.Collections.Generic;
using Msg;

namespace Core.Objects
{
    /// <summary>
    /// 一个完整的目标：目标+数量+次数
    /// </summary>
    public class TG_RollTarget
    {
        /// <summary>
        /// 目标类型
        /// </summary>
        public int Type;

        /// <summary>
        /// 轮数(横排)
        /// </summary>
        public int RollNum;

        public int SerchRow;

        /// <summary>
        /// 显示目标列表
        /// </summary>
        public List<TG_TaskTarget> Targets = new List<TG_TaskTarget>();

        /// <summary>
        /// 该目标是否是有效的.
        /// </summary>
        public bool IsVaild = true;

        public bool IsTargetAdd;

        public TG_RollTarget()
        {
        }

        /// <summary>
        /// This is an instance method, so it needs an existing object. It returns a new target with
        /// Type, SerchRow and RollNum set to 1 and an empty Targets list, and leaves the current
        /// object unchanged.
        /// </summary>
        public TG_RollTarget Create()
        {
            return new TG_RollTarget()
            {
                Type = 1,
                SerchRow = 1,
                RollNum = 1,
                IsVaild = true,
            };
        }

        /// <summary>
        /// The static overload builds from a message and copies IsTargetAdd as well as the nested
        /// targets.
        /// </summary>
        public static TG_RollTarget Create(PbRollTarget pb)
        {
            var target = new TG_RollTarget()
            {
                Type = pb.Type,
                SerchRow = pb.SerchRow,
                RollNum = pb.RollNum,
                IsTargetAdd = pb.IsTargetAdd,
                IsVaild = true,
            };

            foreach (var t in pb.Targets)
            {
                target.Targets.Add(TG_TaskTarget.Create(t));
            }

            return target;
        }

        public PbRollTarget ToPb()
        {
            var pb = new PbRollTarget()
            {
                Type = Type,
                RollNum = RollNum,
                SerchRow = SerchRow,
                IsTargetAdd = IsTargetAdd,
            };

            foreach (var t in Targets)
            {
                pb.Targets.Add(t.ToPb());
            }

            return pb;
        }
    }
}
