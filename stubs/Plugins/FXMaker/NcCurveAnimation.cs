// Stand-in for FXMaker's curve animation (an effects plug-in; not its code): after its delay it
// runs its curves over its duration, scaling the object by each curve's value, and with
// m_bAutoDestruct destroys the object at the end.
using System.Collections.Generic;
using UnityEngine;

public class NcCurveAnimation : MonoBehaviour
{
    public class NcInfoCurve
    {
        public AnimationCurve m_AniCurve = new AnimationCurve();
    }

    public float m_fDurationTime = 1f;
    public float m_fDelayTime;
    public bool m_bAutoDestruct;
    readonly List<NcInfoCurve> curves = new List<NcInfoCurve>();
    float startTime = -1;

    public NcInfoCurve GetCurveInfo(int index)
    {
        while (curves.Count <= index)
            curves.Add(new NcInfoCurve());
        return curves[index];
    }

    public void AddCurveInfo(NcInfoCurve curve)
    {
        curves.Add(curve);
    }

    public void Start()
    {
        startTime = Time.time + m_fDelayTime;
        enabled = true;
    }

    public void PauseAnimation()
    {
        enabled = false;
    }

    void Update()
    {
        if (startTime < 0 || Time.time < startTime)
            return;
        float t = m_fDurationTime > 0 ? (Time.time - startTime) / m_fDurationTime : 1;
        foreach (NcInfoCurve curve in curves)
        {
            float value = curve.m_AniCurve.Evaluate(Mathf.Lerp(0, 1, t));
            transform.localScale = new Vector3(value, value, value);
        }
        if (t >= 1)
        {
            enabled = false;
            if (m_bAutoDestruct)
                Destroy(gameObject);
        }
    }
}
