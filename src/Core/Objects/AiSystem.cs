/*
 * Names two AI system kinds and an interface whose handler adjusts AI data passed by reference.
 */
using System.Collections.Generic;
using Msg;

namespace Core.Objects
{
    public enum AiSystemType
    {
        Infect = 0,       //瘟疫AI系统
        Target = 1,       //目标AI系统
    }

    public interface TG_IAIHandle
    {
        void CalculateWeight(ref sAiData data);
    }
}
