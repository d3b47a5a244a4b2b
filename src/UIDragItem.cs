/*
 * A drag item that ignores drag movement. When a horizontal drag ends, it slides itself left to
 * uncover a sibling DeleteBtn or slides back to the origin.
 */
using UnityEngine;

public class UIDragItem : UIDragDropItem
{
    private bool isMoveEnd;

    protected override void OnDragStart()
    {
        // With a vertical restriction the base drag start never runs, so no drag begins.
        if (this.restriction == UIDragDropItem.Restriction.Vertical)
            return;
        base.OnDragStart();
    }

    protected override void OnDragDropMove(Vector2 delta)
    {
    }

    protected override void OnDragDropEnd()
    {
        Vector2 totalDelta = this.mTouch.totalDelta;
        Transform parent = this.transform.parent;
        Debug.Log((object)(this.transform.name + "======" + (object)parent.name + "++++++" + totalDelta.x));
        // Example: a DeleteBtn 100 wide gives -90, a left offset 10 less than the button width.
        float num = -(parent.FindChild("DeleteBtn").GetComponent<UISprite>().localSize.x - 10f);
        // A total drag below -30 opens, above 30 closes, and anything between leaves the item
        // where it is.
        if ((double)totalDelta.x < -30.0)
        {
            TweenPosition tweenPosition = TweenPosition.Begin(this.transform.gameObject, 0.15f, new Vector3(num, 0.0f, 0.0f));
            tweenPosition.ResetToBeginning();
        }
        else
        {
            if ((double)totalDelta.x <= 30.0)
                return;
            TweenPosition tweenPosition = TweenPosition.Begin(this.transform.gameObject, 0.15f, Vector3.zero);
            tweenPosition.ResetToBeginning();
        }
    }
}
