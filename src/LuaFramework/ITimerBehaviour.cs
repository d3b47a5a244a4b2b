/*
 * Declares an interface with a single parameterless TimerUpdate method.
 */
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 接口对象
    /// </summary>
    public interface ITimerBehaviour
    {
        void TimerUpdate();
    }
}
