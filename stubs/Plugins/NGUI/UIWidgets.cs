// Stand-in for NGUI (a UI library; not its code): the widgets and the atlas the game's code uses.
// There is no renderer: a widget keeps its values, an atlas its list of sprites. There is no
// pointer either: drags come as the messages NGUI's camera sends, from whoever sends them.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public float alpha = 1f;
    public Vector2 localSize;
}

public class UISprite : UIWidget
{
    public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UISlider : UIWidget
{
    public float value = 1f;
}

public class UIRoot : MonoBehaviour
{
    public float pixelSizeAdjustment = 1f;
}

public class UIDragScrollView : MonoBehaviour
{
}

public static class NGUITools
{
    public static T FindInParents<T>(Transform trans) where T : Component
    {
        return trans == null ? null : trans.gameObject.GetComponentInParent<T>();
    }
}

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 totalDelta;
    }

    /// <summary>
    /// The touch whose events are being sent.
    /// </summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();
}

/// <summary>
/// An item dragged with the touch that started it, which follows the touch until it is dropped.
/// </summary>
public class UIDragDropItem : MonoBehaviour
{
    public enum Restriction
    {
        None,
        Horizontal,
        Vertical,
        PressAndHold,
    }

    public Restriction restriction = Restriction.None;
    protected UICamera.MouseOrTouch mTouch;

    protected virtual void OnDragStart()
    {
        mTouch = UICamera.currentTouch;
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (mTouch != null)
            OnDragDropMove(delta);
    }

    protected virtual void OnDragDropMove(Vector2 delta)
    {
        transform.localPosition += new Vector3(delta.x, delta.y, 0);
    }

    protected virtual void OnDragEnd()
    {
        if (mTouch != null)
            OnDragDropEnd();
        mTouch = null;
    }

    protected virtual void OnDragDropEnd()
    {
    }
}

public class UISpriteData
{
    public string name;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
}

/// <summary>
/// Clicks and drags on an object, as handlers the UI calls.
/// </summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;
    public VoidDelegate onDragStart;
    public VoidDelegate onDragEnd;

    void OnDragStart()
    {
        if (onDragStart != null)
            onDragStart(gameObject);
    }

    void OnDragEnd()
    {
        if (onDragEnd != null)
            onDragEnd(gameObject);
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}
