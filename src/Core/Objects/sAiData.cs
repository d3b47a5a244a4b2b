using UnityEngine;

namespace Core.Objects
{
    /// <summary>
    /// ai数据
    /// </summary>
    public struct sAiData : System.IComparable<sAiData>
    {
        /// <summary>
        /// 源点
        /// </summary>
        public int first;
        /// <summary>
        /// 目标点
        /// </summary>
        public int second;
        /// <summary>
        /// 优先级
        /// </summary>
        public int level;
        /// <summary>
        /// 是否是自己的目标点
        /// </summary>
        public bool myTarget;
        /// <summary>
        /// 是否是敌人的目标点
        /// </summary>
        public bool otherTarget;
        /// <summary>
        /// 是否有自己人的感染
        /// </summary>
        public bool hasMyInfect;
        /// <summary>
        /// 是否有敌人的感染
        /// </summary>
        public bool hasEnemyInfect;
        /// <summary>
        /// 是否是消除即为赢的模式
        /// </summary>
        public bool IsInfectMode;
        /// <summary>
        /// 是否是消除结束模式
        /// </summary>
        public bool IsLinkEnd;
        /// <summary>
        /// 分值
        /// </summary>
        public int score;

        public override string ToString()
        {
            // For logging only. It leaves out hasEnemyInfect, IsInfectMode and IsLinkEnd.
            return string.Format("得分{0}，交换两个点的坐标{1}-{2}, 优先级别{3}，我方目标块{4}，敌方目标快{5}，传染：{6}",score, first, second, level, myTarget, otherTarget, hasMyInfect);
        }
				/// <summary>
				/// Ordering uses score alone, ascending, so a sorted list ends with the highest
				/// score. Candidates with equal scores compare as 0, and List.Sort does not keep
				/// their order.
				/// </summary>
				public int CompareTo(sAiData other){
						// Comparing rather than subtracting avoids int overflow when the scores
						// are far apart.
						if (this.score > other.score)
						{
								return 1;
						}
						else if (this.score < other.score)
						{
								return -1;
						}
						else
						{
								return 0;
						}
				}
    }
}
