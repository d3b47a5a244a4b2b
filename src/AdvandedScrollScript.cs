/*
 * Lets a touch that starts on an item tagged AdvancedItem switch off one of that item's two
 * drag-scroll components for the rest of the gesture, chosen by the drag's main direction. On
 * Began a physics raycast finds the item and records the touch point in this object's local space.
 * On Moved, once the finger has gone past a threshold, the dominant axis picks the component to
 * disable and stores it in a list. On Ended every stored component is re-enabled and the list is
 * cleared.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdvandedScrollScript : MonoBehaviour {


		/// <summary>
		/// When false, Update skips all touch handling, so nothing is disabled or restored.
		/// </summary>
		public bool switchFlag = true;//计划switch敏感类型

		private string itemTagName = "AdvancedItem";
		public GameObject objIgnoreRay;//scrollview下忽略投射线的父对象
		private GameObject currItemObj;
		private Vector3 startPos;//滑动起始位置
		private bool startFlag;

		//ScrollView组件部分
		private List<UIDragScrollView> uIDragScrollViewList;

		// Use this for initialization
		void Start () {

				//ScrollView组件部分
				uIDragScrollViewList = new List<UIDragScrollView> ();

		}

		// Update is called once per frame
		void Update () {

				// Only the first touch is read; any other fingers are ignored.
				if (switchFlag && Input.touchCount > 0) {
						Touch touch = Input.GetTouch (0);
						//点击touch与世界坐标系的屏幕的转化=====ScreenToWorldPoint,unity3d api
						Vector3 mpos = new Vector3 (touch.position.x, touch.position.y, 0f);
						Vector3 wp = Camera.main.ScreenToWorldPoint (mpos);


						switch (touch.phase) {
						case TouchPhase.Began:
								//ScrollView
								if (objIgnoreRay.layer != 2) {
										// Layer 2 is Unity's built-in Ignore Raycast layer, so
										// this parent's colliders do not block the raycast below.
										objIgnoreRay.layer = 2;
								}

								//世界坐标系转与传入的transform的相对坐标,unity3d api
								Vector3 lp = this.transform.InverseTransformPoint (wp);

								//射线检测
								Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
								RaycastHit hit;
								if (Physics.Raycast (ray, out hit) && hit.collider.gameObject.CompareTag (itemTagName)) {
										//碰撞检测
										currItemObj = hit.collider.gameObject;
										//相对坐标系位置
										startPos = lp;
										// Arms the Moved case; a touch that misses a tagged
										// collider leaves the flag false, so the rest of the
										// gesture is ignored.
										startFlag = true;
								}

								break;

						case TouchPhase.Moved:
								if (startFlag) {
										//相对坐标系位置
										Vector3 curLp = this.transform.InverseTransformPoint (wp);
										float distance = (startPos - curLp).magnitude;
										// Example: a move from local (0,0) to (8,3) has distance
										// about 8.5, which passes; since 8 > 3 it counts as
										// horizontal and disables the first component; ties go to
										// the second.
										if (distance > 5f) {
												float moveX = Mathf.Abs ((curLp.x - startPos.x));
												float moveY = Mathf.Abs ((curLp.y - startPos.y));

												if (moveX > moveY) {
														//ScrollView
														UIDragScrollView uids1 = currItemObj.GetComponents<UIDragScrollView> () [0];
														uids1.enabled = false;
														uIDragScrollViewList.Add (uids1);
														startFlag = false;

												} else {
														//ScrollView
														UIDragScrollView uids1 = currItemObj.GetComponents<UIDragScrollView> () [1];
														uids1.enabled = false;
														uIDragScrollViewList.Add (uids1);
														startFlag = false;
												}
										}
								}
								break;

						case TouchPhase.Ended:
								int uidsCount = uIDragScrollViewList.Count;
								if (uidsCount > 0) {
										for (int t = 0; t < uidsCount; t++) {
												uIDragScrollViewList [t].enabled = true;
										}
										uIDragScrollViewList.Clear ();
								}
								// Also covers a touch that ended before moving past the threshold.
								startFlag = false;

								break;
						}

				}
		}
}
