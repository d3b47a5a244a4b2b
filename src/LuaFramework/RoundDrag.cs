/*
 * Relays NGUI drag events from this object to a RoundScrollView, scaling the delta on the scroll
 * axis by the UIRoot pixel adjustment and by half. It also signals the end of a drag when the
 * press is released.
 */
using UnityEngine;
namespace LuaFramework
{
    public class RoundDrag : MonoBehaviour
    {
        public RoundScrollView roundScrollView;
        bool isDraging = false;
        UIRoot mRoot;

        void Start()
        {
            if (roundScrollView == null)
            {
                roundScrollView = this.gameObject.GetComponentInParent<RoundScrollView>();
            }
            mRoot = NGUITools.FindInParents<UIRoot>(gameObject.transform.parent);
        }

        void OnDrag(Vector2 delta)
        {
            isDraging = true;
            if (roundScrollView!=null)
            {
                if (roundScrollView.isHor)
                {
                    delta.x = delta.x * mRoot.pixelSizeAdjustment*0.5f;
                }
                else
                {
                    delta.y = delta.y * mRoot.pixelSizeAdjustment * 0.5f;
                }
                roundScrollView.DragDelt(delta);
            }
        }
        void OnPress(bool isPress){
            if (isPress)
            {

            }
            else
            {
                // A release after at least one OnDrag ends the drag, while a tap without dragging
                // never calls OnDragFinish.
                if (isDraging)
                {
                    isDraging = false;
                    roundScrollView.OnDragFinish();
                }
            }
        }
    }
}
