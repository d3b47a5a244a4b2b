/*
 * Lays out a list of objects along a V-shaped arc, with items cellHeight apart on x and y dropping
 * by xToY per unit of distance from centerX. Drags add to a scroll offset that shifts every item,
 * and while a drag is active Update relays out the items each frame. OnDragFinish stops that and
 * invokes the class and function names registered through OnAddFinishCallBack by way of
 * Util.CallMethod.
 */
using UnityEngine;
using System.Collections.Generic;
namespace LuaFramework
{
    public class RoundScrollView : MonoBehaviour
    {
        public bool isHor = false;
        /// <summary>
        /// This offset is added to every item's x, and DragDelt keeps it between
        /// -(onePage*cellHeight - centerX) and 0, which is -(5*80-380) = -20 with the defaults.
        /// </summary>
        float currentValue = 0;
        public List<GameObject> objs=new List<GameObject>();
        public float cellHeight = 80;
        public int onePage = 5;
        float totalValue;
        float centerY;
        public float xToY = 0.8f;
        public float centerX = 380;
        public float oneShiftThreshold=100;
        bool isScroll = false;
        float targetValue=0;
        string callClass;
        string callFunc;
        void Start()
        {
            currentValue = 0;
            // The initial layout covers the objects listed at Start, and items added later are
            // placed by OnResetPosition or a drag.
            OnSplitHor();
        }
        public void OnAddFinishCallBack(string m_callClass,string m_callFunc)
        {
            callClass = m_callClass;
            callFunc = m_callFunc;
        }
        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="go"></param>
        public void OnAddObjList(GameObject go)
        {
            objs.Add(go);
        }
        /// <summary>
        /// 清空节点列表
        /// </summary>
        public void ClearObjList()
        {
            objs.Clear();
        }
        /// <summary>
        /// 设置位置
        /// </summary>
        public void OnResetPosition()
        {
            OnDragRound();
        }
        public void OnResetValue(){
            currentValue = 0;
        }
        void OnSplitHor()
        {
            for (int i = 0; i < objs.Count; i++)
            {
                // With the defaults, item 2 sits at x=160 and y=-(380-160)*0.8=-176, and items on
                // either side drop by their distance from centerX.
                float posX = (float)i * cellHeight;
                float posY = 0;
                if (posX > centerX)
                {
                    posY = -(Mathf.Abs(posX) - centerX) * xToY;
                }
                else if (posX < centerX)
                {
                    posY = -(centerX - Mathf.Abs(posX)) * xToY;
                }
                else
                {
                    posY = 0;
                }
                objs[i].transform.localPosition = new Vector3(posX, posY, 0);
            }
        }
        public void DragDelt(Vector2 delta)
        {
            isScroll = true;
            if (isHor)
            {
                currentValue+=delta.x;
            }
            else
            {
                currentValue+= delta.y;
            }
            // cr is the scroll distance as a positive number. At or past either bound, the offset
            // is clamped and this call skips the relayout, but Update still relays out while
            // isScroll is set.
            float cr = currentValue * -1;
            if (cr<=0)
            {
                currentValue = 0;
                return;
            }
            if (cr>=onePage*cellHeight-centerX)
            {
                currentValue = -(onePage * cellHeight - centerX);
                return;
            }
            OnDragRound();
        }
        public void OnDragRound()
        {
            for (int i = 0; i < objs.Count; i++)
            {
                float posX = (float)i * cellHeight+currentValue;
                float posY = 0;
                // Mathf.Lerp clamps t to 1, so an item at least oneShiftThreshold units from x=0
                // is placed exactly at y=-130.
                float scaleValue = Mathf.Abs(posX) / oneShiftThreshold;
                if (posX > centerX)
                {
                    // Items beyond onePage*cellHeight + cellHeight/2 (420 with the defaults), and
                    // items at x<=0, blend -(centerX-|x|)*xToY toward -130 instead of following
                    // the plain V.
                    if (posX > onePage*cellHeight+cellHeight/2)
                    {
                          posY = Mathf.Lerp(-(centerX - Mathf.Abs(posX)) * xToY, -130, scaleValue);
                    }
                    else
                    {
                        posY = -(Mathf.Abs(posX) - centerX) * xToY;
                    }
                    
                }
                else if (posX < centerX)
                {
                    if (posX<=0)
                    {
                        posY = Mathf.Lerp(-(centerX - Mathf.Abs(posX)) * xToY, -130, scaleValue);
                    }
                    else
                    {
                        posY = -(centerX - Mathf.Abs(posX)) * xToY;
                    }

                }
                else
                {
                    posY = 0;
                }
                objs[i].transform.localPosition=new Vector3(posX,posY,0);
            }
        }
        /// <summary>
        /// 拖拽完成
        /// </summary>
        public void OnDragFinish()
        {
            // Clearing this first stops the per-frame relayout before the finish callback runs.
            isScroll = false;
            Util.CallMethod(callClass, callFunc);
        }
        void Update()
        {
            if (isScroll)
            {
                OnDragRound();
            }
        }
    }
}
