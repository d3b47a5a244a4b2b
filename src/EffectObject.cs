using UnityEngine;

/// <summary>
/// A played effect: EffectManager numbers it, and hides it to keep it for the next play.
/// </summary>
public class EffectObject : MonoBehaviour
{
    public int effectId;
    public EffectCreateType createType = EffectCreateType.None;

    public void ReactiveEffect()
    {
        gameObject.SetActive(true);
    }

    public void DeactiveEffect()
    {
        gameObject.SetActive(false);
    }
}
