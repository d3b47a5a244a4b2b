using System.Collections.Generic;
using Msg;

namespace Core.Objects
{
    /// <summary>
    /// Values are fixed because each selects a separate AI weighting system.
    /// </summary>
    public enum AiSystemType
    {
        Infect = 0,       //瘟疫AI系统
        Target = 1,       //目标AI系统
    }

    /// <summary>
    /// Scoring input for one board candidate, filled in by the AI handlers.
    /// </summary>
    public struct sAiData
    {
        public int m_dwId;
        public int m_dwWeight;
        public int m_dwValue;
        public int m_AiNearlyNum;  //以自己为爆炸点的爆炸道具个数
        public List<ItemStruct> m_AiNearlyItems;   //以自己为爆炸点的爆炸道具

        public sAiData(int id, int weight, int value)
        {
            m_dwId = id;
            m_dwWeight = weight;
            m_dwValue = value;
            m_AiNearlyNum = 0;
            // The list starts null, not empty, so readers must check it before they iterate.
            m_AiNearlyItems = null;
        }
    }

    /// <summary>
    /// Each AI system adjusts the weight of a candidate in place; data is passed by ref because the
    /// struct would otherwise be copied and the change lost.
    /// </summary>
    public interface TG_IAIHandle
    {
        void CalculateWeight(ref sAiData data);
    }
}
