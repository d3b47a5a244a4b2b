namespace Core.Objects
{
    /// <summary>
    /// Plain level description record; every field starts at its zero or null value until filled
    /// in.
    /// </summary>
    public class TGStageInfo
    {
        public long StageId;//stageid
        public string Name = null;//名称
        public int StageVictoryType = 0;//过关条件
        public bool SingelModel = false;//是否单目标
        public bool IsTimeLimit = false; // 是否有时限
        public int RuleType = 0; //关卡规则
    }
}
