/*
 * Counts a value down on a UISlider in fixed steps of real time, then calls back into Lua.
 * SetTimerToCall stores the slider, the step timing, the starting amount and the Lua script,
 * function and id, and can start the run at once. Update lowers the amount by one step each time
 * more than the interval has passed and writes the new amount to the slider. Once the amount
 * reaches zero or below, it invokes the Lua function with the id and stops.
 */
using UnityEngine;

public class PlayDownAni : MonoBehaviour {

    /// <summary>
    /// Gates Update; only SetTimerToCall sets it true, and reaching zero sets it back to false.
    /// </summary>
    private bool IsPlayingAni = false;
    /// <summary>
    /// Zero means no timestamp has been taken yet, so the first active frame only records the time
    /// and the first step comes a full interval later.
    /// </summary>
    private float lastTime = 0f;

    private float allTime, intervalTime, intervalNum;

    private delegate void callBackLua();
    private callBackLua callback;
    private string scriptName = string.Empty;
    private string funcName = string.Empty;
    private string uuid = string.Empty;

    private UISlider sprite;

	// Update is called once per frame
	void Update () {

        if (IsPlayingAni)
        {
            if (this.lastTime > 0)
            {
                // realtimeSinceStartup ignores Time.timeScale. Example: allTime 1, intervalNum
                // 0.25 and intervalTime 0.5 give four steps, the last about two seconds in.
                if (Time.realtimeSinceStartup - this.lastTime > this.intervalTime)
				{
					this.lastTime = Time.realtimeSinceStartup;
                    
					this.allTime -= this.intervalNum;
					// The final step does not write to the slider, so the slider keeps its last
					// positive value.
					if (this.allTime <= 0)
					{
					    if (callback != null)
                            callback();

                        this.IsPlayingAni = false;
					}
					else if (null != this.sprite)
					{
                        this.sprite.value = this.allTime;
                    }
				}
            }
            else
			{
                lastTime = Time.realtimeSinceStartup;
            }
        }
    }

    /// <summary>
    /// With isBegin false, the settings are stored but nothing runs.
    /// </summary>
    public void SetTimerToCall(UISlider Sp, float intervalTime, float intervalNum, float allTime, bool isBegin,string uuid, string script, string func)
    {
        this.sprite = Sp;
        this.intervalTime = intervalTime;
        this.intervalNum = intervalNum;
        this.allTime = allTime;

        this.uuid = uuid;
        this.scriptName = script;
        this.funcName = func;

        this.IsPlayingAni = isBegin;

        // The delegate always wraps fun, so the callback reaches the Lua function named here with
        // the uuid as its only argument.
        this.callback = this.fun;
    }

    private void fun()
    {
        LuaFramework.Util.CallMethod(scriptName, funcName, new object[] { uuid});
    }

}
