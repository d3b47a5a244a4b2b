/*
 * Snaps a horizontally sliding panel to one of two positions after a drag. Awake hooks the drag
 * start and drag end events of this object's UIEventListener. The start handler saves the mouse
 * position, and the end handler compares it with the current position to pick a direction. A
 * rightward drag moves the LItem child to x = 0 and a leftward drag moves it to x = -124, through
 * Util.Move over 0.1 seconds.
 */
using UnityEngine;
using AltaZa;

/// <summary>
/// 处理拖动的类
/// </summary>

public class OnLevelManagerDrag : MonoBehaviour
{
    private Vector3 vecStart;
    private Vector3 vecEnd;

    void Awake()
    {
        // Both handlers share vecStart, so OnEnd relies on OnStart having run for the same drag.
        UIEventListener.Get(gameObject).onDragStart = OnStart;
        UIEventListener.Get(gameObject).onDragEnd = OnEnd;
       
    }

    void Update()
    {
    }

    public void OnStart(GameObject go)
    {
        vecStart = Input.mousePosition;
    }
    public void OnEnd(GameObject go)
    {
        // Looks among the dragged object's children for one named LItem; that child, not the
        // dragged object, is what moves.
        GameObject LItem = go.transform.FindChild("LItem").gameObject;
        vecEnd = Input.mousePosition;
        float StartX = vecStart.x;
        float EndX = vecEnd.x;
        
        //右滑
        if (EndX > StartX)
        {
            // Uses a one-unit tolerance, so any x from -1 upward counts as already open; at -0.6
            // the method returns without moving.
            if (LItem.transform.localPosition.x >= -1f)
            {
                return;
            }
            else
            {
                LuaFramework.Util.Move(LItem, new Vector3(0, LItem.transform.localPosition.y, 0),0.1f, true, 1, 0);
                return;
            }
        }
        //左滑
        if (EndX < StartX)
        {

            // Likewise, -123 or less counts as already closed, so a left drag at -123.5 does
            // nothing. When start and end x are equal, neither branch matches, so a purely
            // vertical drag leaves the panel where it is.
            if (LItem.transform.localPosition.x <= -123f)
            {
                return;
            }
            else
            {
                LuaFramework.Util.Move(LItem, new Vector3(-124, LItem.transform.localPosition.y, 0), 0.1f, true, 1, 0);
                return;
            }
        }
    }
}
