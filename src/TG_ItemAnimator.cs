/*
 * Drives the animations of a single grid piece. Callers schedule one main animation and one
 * secondary animation, each with its own trigger time, and Update fires each one once that time
 * passes. Most scheduling methods also build a paused DOTween sequence or a disabled tween
 * component. The matching Play method starts it when the trigger fires, and its completion
 * callback cleans it up and may notify script code through Util.CallMethod. RecoverDefaultState is
 * the shared reset: it removes added tween components, kills tweens tagged with this object's hash
 * id, and restores scale, rotation and sprite alpha. Drop also drives a fill-based reveal of the
 * child sprite in Update while the piece falls past a clip line.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using Core.Objects;
using LuaFramework;

/// <summary>
/// Sits on the piece's root object. Awake requires a first child with a UISprite, and
/// SpringBackAnim looks for an Animation on that same child.
/// </summary>
public class TG_ItemAnimator : MonoBehaviour
{


    /// <summary>
    /// Cell spacing in local units, used to turn grid coordinates into positions. It stays 0 until
    /// Init runs, and with 0 every drop, exchange and disorganize target collapses to the origin,
    /// so Init must be called before scheduling those.
    /// </summary>
    private int itemSize;

    /// <summary>
    /// Distance below the clip line over which the sprite fill grows from 0 to 1 during a created
    /// drop.
    /// </summary>
    private const float mDropClipMinSize = 100;

    /// <summary>
    /// Selects which Play method ExcuteAnim runs. Members from CanNotSwap on carry explicit values
    /// 8 to 13, so 7 is unassigned. None is the idle state and has no case in the switch.
    /// </summary>
    public enum MainAnimType
    {
        None,
        Hide,
        Show,
        Drop,
        BeAbsorbed,
        BeDisoriganzied,
        Shake,
        CanNotSwap = 8,
        ForceChangePos = 9,
        CompoundEffectMove = 10,
        BlackHoleExchangeOtherEffect = 11,
        CompoundEffectScale = 12,
        EffectExchangeEffect = 13,
    }

    /// <summary>
    /// Secondary animations have their own type and trigger time, so one can be pending alongside a
    /// main animation.
    /// </summary>
    public enum SecondAnimType
    {
        None,
        ScaleBounce,
        SecondBoom,
    }

    /// <summary>
    /// Clip name stored by Drop and played on the child's Animation by SpringBackAnim.
    /// </summary>
    private string mSpringBackAnimName = string.Empty;
    /// <summary>
    /// Script class and function for ScaleBounce. They are stored at scheduling time and only
    /// called when the bounce fires, to fetch the template tween.
    /// </summary>
    private string mScaleBounceTempClass = string.Empty;
    private string mScaleBounceTempFunc = string.Empty;

    public TweenAxisValue[] BeAbsorbedTween;

    /// <summary>
    /// There is a single pending slot for the main animation. Scheduling a new one before the
    /// trigger time overwrites both the type and the time of the earlier one.
    /// </summary>
    private MainAnimType mCurAnimType;
    private SecondAnimType mCurSecondAnimType;
    private float mTriggerTime;
    private float mSecondTriggerTime;

    private Transform mTran;
    private GameObject mGameObject;
    private Animation mItemAnim;
    private UISprite mItemSprite;

    /// <summary>
    /// Holds local grid positions after Drop, but world positions after DisorganizeChessboard.
    /// GetDropPathOrigin reads element 0 whichever filled it last.
    /// </summary>
    private List<Vector3> mMovePath;

    /// <summary>
    /// Tween components placed on the object by design. Awake copies them into lists so
    /// RecoverDefaultState can disable them without destroying them.
    /// </summary>
    public TweenPosition[] OriTweenPosArray;
    private List<TweenPosition> oriTweenPosList;
    public TweenScale[] OriTweenScaleArray;
    private List<TweenScale> oriTweenScaleList;

    private float mDropTime;

    private TweenScale mTweenScale;

    private Sequence mDisoriganizeParam;

    private TweenPosition mOriShakeParam;
    private TweenPosition mShakeTweenPos;

    private TweenScale mScaleBounce;

    private TweenRotation mBlackHoleDetonateRotation;
    private TweenScale mBlackHoleDetonateScale;
    private TweenAlpha mBlackHoleDetonateAlpla;

    private NcCurveAnimation mBeAbsorbedAnimation;

    private TweenPosition mCanNotSwapPos;
    private TweenScale mCanNotSwapScale;

    private Vector3 mForceChangePos;

    /// <summary>
    /// Each paused sequence is created by its scheduling method. It is killed and nulled by its own
    /// completion callback, or by OnDestroy if the object goes away first.
    /// </summary>
    private Sequence mCompoundEffectMoveParam;
    private Sequence mCompoundEffectScaleParam;

    private Sequence mEffectExchangeEffectParam;
    private string mEffectExchangeEffectCbClass;
    private string mEffectExchangeEffectCbFunc;
    /// <summary>
    /// These ids stay -1 when the exchange was scheduled without the effect, and then the
    /// completion callback skips the script call.
    /// </summary>
    private int mEffectExchangeItem1ID;
    private int mEffectExchangeItem2ID;

    private Sequence mBlackHoleExchangeEffectParam;
    private string mBlackHoleExchangeEffectCbClass;
    private string mBlackHoleExchangeEffectCbFunc;
    private int mBlackHoleExchangeItem1ID;
    private int mBlackHoleExchangeItem2ID;

    private Sequence mBeAbsorbedSequence;
    private string mBeAbsorbedCallBackClass;
    private string mBeAbsorbedCallBackFun;

    /// <summary>
    /// The transform rotated during the black-hole absorb. ClearBeAbsorbedParam and OnDestroy put
    /// its rotation or position back.
    /// </summary>
    private Transform mParent;

    private Sequence secondBomSequence;

    private Tweener secondBomScale;
    private Tweener secondBomRotate;
    private Tweener secondBomRotate1;

    /// <summary>
    /// True while a created drop is revealing the sprite. mClipPosY is the local Y of the clip
    /// line, and 0 means no clip.
    /// </summary>
    private bool isCreateDrop = false;
    private float mClipPosY;

    /// <summary>
    /// Both Ori arrays must be assigned before Awake, since their Length is read here.
    /// </summary>
    void Awake()
    {
        mClipPosY = 0;
        isCreateDrop = false;
        mCurAnimType = MainAnimType.None;
        mCurSecondAnimType = SecondAnimType.None;
        mTran = transform;
        mGameObject = gameObject;
        mMovePath = new List<Vector3>();
        // Requires child 0. All fill and alpha changes go to this sprite.
        mItemSprite = mTran.GetChild(0).GetComponent<UISprite>();

        oriTweenPosList = new List<TweenPosition>();
        for (int i = 0; i < OriTweenPosArray.Length; i++)
        {
            oriTweenPosList.Add(OriTweenPosArray[i]);
        }
        oriTweenScaleList = new List<TweenScale>();
        for (int i = 0; i < OriTweenScaleArray.Length; i++)
        {
            oriTweenScaleList.Add(OriTweenScaleArray[i]);
        }
    }

    /// <summary>
    /// Sets the cell spacing. Call it before any scheduling method that converts grid coordinates.
    /// </summary>
    public void Init(int itemSize)
    {
        this.itemSize = itemSize;
    }

	// Update is called once per frame
	void Update () 
    {
        // Polls the trigger times every frame. Each Excute method resets its slot to None, so
        // every scheduled animation fires only once.
        if (mCurAnimType != MainAnimType.None)
        {
            if (Time.time >= mTriggerTime)
            {
                ExcuteAnim();
            }
        }

        if (mCurSecondAnimType != SecondAnimType.None)
        {
            if (Time.time >= mSecondTriggerTime)
            {
                ExcuteSecondAnim();
            }
        }

        // Created-drop reveal: the sprite fill follows how far the piece has moved below the clip
        // line.
        if (isCreateDrop)
        {
            float posy = mTran.localPosition.y;
            float diff = 0f;
            if (mClipPosY >= mClipPosY)
            {
                // With the clip line at Y 400 and the piece at Y 350, diff is 50. A piece still
                // above the line gives a negative diff, which is clamped to 0 just below.
                diff = -(posy - mClipPosY);
            }
            else
            {
                diff = Mathf.Abs(posy) - Mathf.Abs(mClipPosY);
            }
            if (diff <= 0)
            {
                diff = 0;
            }
            // Continuing the example, 50 / 100 gives a fill of 0.5. At 100 units or more below the
            // line the fill is full.
            float progress = diff / TG_ItemAnimator.mDropClipMinSize;
            if (progress >= 1)
            {
                // Once the fill reaches 1, the reveal stops and the clip line clears, so later
                // frames leave fillAmount alone.
                progress = 1;
                mItemSprite.fillAmount = progress;
                mClipPosY = 0;
                isCreateDrop = false;
            }
            mItemSprite.fillAmount = progress;
        }
	}

    /// <summary>
    /// Runs the Play method for the pending type. Show has no dedicated method: it resets state and
    /// forces full scale.
    /// </summary>
    void ExcuteAnim()
    {
        switch(mCurAnimType)
        {
            case MainAnimType.Hide:
                PlayHide();
                break;
            case MainAnimType.Show:
                RecoverDefaultState();
                mTran.localScale = Vector3.one;
       
                break;
            case MainAnimType.ForceChangePos:
                PlayForceChangePos();
                break;
            case MainAnimType.Drop:
                PlayDrop();
                break;
            case MainAnimType.BeAbsorbed:
                PlayBeAbsorbed();
                break;
            case MainAnimType.BeDisoriganzied:
                PlayBeDisoriganize();
                break;
            case MainAnimType.Shake:
                PlayShake();
                break;
            case MainAnimType.CanNotSwap:
                PlayCanNotSwap();
                break;
            case MainAnimType.CompoundEffectMove:
                PlayCompoundEffectMove();
                break;
            case MainAnimType.BlackHoleExchangeOtherEffect:
                PlayBlackHoleExchangeOtherEffect();
                break;
            case MainAnimType.EffectExchangeEffect:
                PlayEffectExchangeOtherEffect();
                break;
            case MainAnimType.CompoundEffectScale:
                PlayCreatEffectScale();
                break;

        }
        // Cleared after dispatch so Update doesn't fire the same animation again next frame.
        mCurAnimType = MainAnimType.None;
        mTriggerTime = 0f;
    }

    /// <summary>
    /// Same pattern as ExcuteAnim but for the secondary slot. It leaves any pending main animation
    /// alone.
    /// </summary>
    void ExcuteSecondAnim()
    {
        switch (mCurSecondAnimType)
        {
            case SecondAnimType.ScaleBounce:
                PlayScaleBounce();
                break;
            case SecondAnimType.SecondBoom:
                PlaySecondBoomAni();
                break;
        }
        mCurSecondAnimType = SecondAnimType.None;
        mSecondTriggerTime = 0f;
    }

    /// <summary>
    /// Hide, Show and ForceChangePos only schedule. All of their work happens in the Play step at
    /// trigger time.
    /// </summary>
    public void Hide(float delay)
    {
        mTriggerTime = Time.time + delay;
        mCurAnimType = MainAnimType.Hide;
    }

    public void Show(float delay)
    {
        mTriggerTime = Time.time + delay;
        mCurAnimType = MainAnimType.Show;
    }

    /// <summary>
    /// Stores the target position to apply at trigger time. No tween is built, so the jump is
    /// instant.
    /// </summary>
    public void ForceChangePos(float delay, Vector3 forceChangePos)
    {
        mTriggerTime = Time.time + delay;
        mCurAnimType = MainAnimType.ForceChangePos;
        mForceChangePos = forceChangePos;
    }

    /// <summary>
    /// Builds a paused linear move to movePos. The sequence has no hash id, so
    /// RecoverDefaultState's kill-by-id doesn't stop it. CompoundEffectMoveCb kills it and resets
    /// state when it finishes.
    /// </summary>
    public void CompoundEffectMove(float delay, Vector3 movePos, float time)
    {
        mTriggerTime = Time.time + delay;
        mCurAnimType = MainAnimType.CompoundEffectMove;
        mCompoundEffectMoveParam = DOTween.Sequence();
        Tweener mCompoundMove = mTran.DOLocalMove(movePos, time);
        mCompoundMove.SetEase(Ease.Linear);
        mCompoundEffectMoveParam.AppendInterval(delay);
        mCompoundEffectMoveParam.Append(mCompoundMove);
        mCompoundEffectMoveParam.AppendCallback(CompoundEffectMoveCb);
        mCompoundEffectMoveParam.Pause();
    }

    /// <summary>
    /// Tweens the scale of the passed item's transform, not this object's. Only the timing and
    /// lifetime are held here.
    /// </summary>
    public void CreatEffectScale(GameObject item, float delay)
    {
        mTriggerTime = Time.time + delay;
        mCurAnimType = MainAnimType.CompoundEffectScale;
        mCompoundEffectScaleParam = DOTween.Sequence();
        Transform tran = item.transform;

        Tweener mCompoundScale1 = tran.DOScale(0, 0);
        Tweener mCompoundScale2 = tran.DOScale(1.1f, 0);
        Tweener mCompoundScale3 = tran.DOScale(0.9f, TG_TimeDefine.CompoundEffectInScaleTime);
        Tweener mCompoundScale4 = tran.DOScale(1.1f, TG_TimeDefine.CompoundEffectOutScaleTime);
        Tweener mCompoundScale5 = tran.DOScale(1, TG_TimeDefine.CompoundEffectInScaleTime);

        // Timeline: snap to 0 at 0s, snap to 1.1 at 0.14s, then ease to 0.9, back to 1.1 and to 1
        // starting at 0.24s, 0.34s and 0.44s. The cleanup callback runs at 0.6s.
        mCompoundEffectScaleParam.Insert(0, mCompoundScale1);
        mCompoundEffectScaleParam.Insert(0.14f, mCompoundScale2);
        mCompoundEffectScaleParam.Insert(0.24f, mCompoundScale3);

        mCompoundEffectScaleParam.Insert(0.34f, mCompoundScale4);
        mCompoundEffectScaleParam.Insert(0.44f, mCompoundScale5);
        mCompoundEffectScaleParam.InsertCallback(0.6f, OnPlayCreatEffectScaleOver);

        mCompoundEffectScaleParam.Pause();
    }

    /// <summary>
    /// Releases the scale sequence once its timeline ends. A false argument to Kill means the
    /// tweens are not forced to their end values.
    /// </summary>
    void OnPlayCreatEffectScaleOver()
    {
        if (mCompoundEffectScaleParam != null)
        {
            mCompoundEffectScaleParam.Kill(false);
            mCompoundEffectScaleParam = null;
        }
    }

    /// <summary>
    /// The trigger delay comes from the item itself, and the travel time comes from script code. A
    /// non-zero clip Y marks a created drop that starts with an empty sprite fill.
    /// </summary>
    public void Drop(TG_Item dropItem, string dropAnimClip, string calculateTimeScript, string calculateTimeFunc, Vector3 clipPos)
    {
        mTriggerTime = Time.time + dropItem.DelayDrop;
        mCurAnimType = MainAnimType.Drop;
        mSpringBackAnimName = dropAnimClip;
        mClipPosY = clipPos.y;
        // This is set before the path check below. A rejected drop therefore still keeps the clip
        // settings and the fill value chosen here.
        isCreateDrop = clipPos.y != 0.0f;

        mItemSprite.fillAmount = isCreateDrop ? 0.0f : 1.0f;

        mMovePath.Clear();
        // A path needs at least two points. With fewer, the pending main animation is cleared and
        // mMovePath stays empty.
        if (dropItem.DropPaths.Count < 2)
        {
            mCurAnimType = MainAnimType.None;
            return;
        }
        Vector3 tempPath = Vector3.zero;
        for (int i = 0; i < dropItem.DropPaths.Count; i++)
        {
            tempPath = Vector3.zero;
            Vec2 path = dropItem.DropPaths[i];
            // Grid Y grows downward, so it is negated. With itemSize 80, path point (2, 3) becomes
            // local (160, -240).
            tempPath.x = path.X * itemSize;
            tempPath.y = dropItem.DropPaths[i].Y * -itemSize;
            mMovePath.Add(tempPath);
        }
        // The script returns the drop duration. If it returns nothing, mDropTime keeps the value
        // from the previous drop.
        object[] cbResult = Util.CallMethod(calculateTimeScript, calculateTimeFunc, dropItem);
        if (cbResult != null && cbResult.Length > 0)
        {
            mDropTime = System.Convert.ToSingle(cbResult[0]);
        }
    }


    /// <summary>
    /// Starts the paused tweens built by OnSecondOrSuperBommAni. If the boom was stopped in the
    /// meantime, the sequence is null and nothing plays.
    /// </summary>
    void PlaySecondBoomAni()
    {
        if (secondBomSequence != null)
        {
            secondBomSequence.PlayForward();
            secondBomScale.Play();
            secondBomRotate.Play();
            secondBomRotate1.Play();
        } 
    }

    /// <summary>
    /// Schedules the boom on the secondary slot and prepares its looping tweens, all tagged with
    /// this object's hash id.
    /// </summary>
    public void OnSecondOrSuperBommAni(float delay)
    {
        mSecondTriggerTime = Time.time + delay;
        mCurSecondAnimType = SecondAnimType.SecondBoom;

        secondBomSequence = DOTween.Sequence();
        secondBomSequence.id = mGameObject.GetHashCode();
        // These tweens are not added to the sequence; they carry the same id and stay paused
        // until PlaySecondBoomAni starts them.
        secondBomScale = mTran.DOScale(1.2f, 0.3f);      
        // Scales between the current scale and 1.2, 0.3s each way, forever, until it is killed.
        secondBomScale.SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo).SetId(mGameObject.GetHashCode()).Pause();

        // Two 0.2s rotations toward +20 and -20 degrees on Z. The second one yoyos forever.
        secondBomRotate = mTran.DORotate(new Vector3(0, 0, 20), 0.2f, RotateMode.Fast);
        secondBomRotate.SetEase(Ease.Linear).SetId(mGameObject.GetHashCode()).Pause();

        secondBomRotate1 = mTran.DORotate(new Vector3(0, 0, -20), 0.2f, RotateMode.Fast);
        secondBomRotate1.SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo).SetId(mGameObject.GetHashCode()).Pause();

        secondBomSequence.Pause();

}

    /// <summary>
    /// Kills the boom tweens and restores rotation and scale.
    /// </summary>
    public void StopSecondBomSequence()
    {
        if (secondBomSequence != null)
        {
            secondBomScale.Kill(false);
            secondBomScale = null;

            secondBomRotate.Kill(false);
            secondBomRotate = null;

            secondBomRotate1.Kill(false);
            secondBomRotate1 = null;

            secondBomSequence.Kill(false);
            secondBomSequence = null;

            mTran.localRotation = Quaternion.Euler(Vector3.zero);
            mTran.localScale = Vector3.one;
        }

        // When the boom is still pending, every tween with this object's hash id is also killed,
        // which includes a running drop sequence.
        if (mCurSecondAnimType == SecondAnimType.SecondBoom)
        {
            DOTween.Kill(mGameObject.GetHashCode(), false);
        }
    }

    /// <summary>
    /// Prepares the absorb. It first resets state and fetches a template object from script code. A
    /// curve animation copied from the template starts at once and plays until the trigger time.
    /// The paused sequence then pulls the piece toward local zero while shrinking it and spinning
    /// the parent.
    /// </summary>
    public void BeAbsorbedByBlackHole(float time, int x, int y, float delay, 
        string tempClass, string tempFunc, Vector3 offset, Transform parent, string callBackClass, string callBackFun)
    {
        mCurAnimType = MainAnimType.BeAbsorbed;
        mTriggerTime = Time.time + delay;
        RecoverDefaultState();
        GameObject mTemp = null;
        mParent = parent;
        object[] cbResult = Util.CallMethod(tempClass, tempFunc);
        mBeAbsorbedCallBackClass = callBackClass;
        mBeAbsorbedCallBackFun = callBackFun;

        // When several results are non-null, the last one wins. With no usable object, the method
        // returns with the absorb still scheduled but no sequence built.
        for (int i = 0; i < cbResult.Length; i++)
        {
            if (cbResult[i] != null)
            {
                mTemp = (GameObject)cbResult[i];
            }
        }
        if (mTemp == null)
        {
            return;
        }

        // Only the first curve of the template is copied. The start delay is replaced by
        // BlockHoleItemLargenTime.
        NcCurveAnimation mAnimation = mTemp.GetComponent<NcCurveAnimation>();
        if (mAnimation != null)
        {

            mBeAbsorbedAnimation = mGameObject.AddComponent<NcCurveAnimation>();
            mBeAbsorbedAnimation.m_fDurationTime = mAnimation.m_fDurationTime;
            mBeAbsorbedAnimation.m_fDelayTime = TG_TimeDefine.BlockHoleItemLargenTime;
            mBeAbsorbedAnimation.m_bAutoDestruct = mAnimation.m_bAutoDestruct;

            NcCurveAnimation.NcInfoCurve curveInfo = mAnimation.GetCurveInfo(0);
            mBeAbsorbedAnimation.AddCurveInfo(curveInfo);
            mBeAbsorbedAnimation.Start();            
        }

        // A sequence left from an earlier absorb is killed. The new parent's rotation is zeroed
        // because mParent was already reassigned above.
        if (mBeAbsorbedSequence != null)
        {
            mBeAbsorbedSequence.Kill(false);
            mBeAbsorbedSequence = null;
            mParent.localRotation = Quaternion.Euler(Vector3.zero);
        }

        float speed = TG_TimeDefine.BlockHoleItemSpeed;

        // Travel time is distance divided by speed. At local (300, 400) the distance is 500, so a
        // speed of 1000 would give 0.5s.
        float dis = Vector3.Distance(mTran.localPosition, Vector3.zero);
        float time2 = dis / speed;

        // One tenth of the current local position, e.g. (30, 40, 0) for (300, 400, 0).
        Vector3 disoffset = new Vector3(mTran.localPosition.x / 10, mTran.localPosition.y / 10, mTran.localPosition.z / 10);

        mBeAbsorbedSequence = DOTween.Sequence();

        // Adds one full turn around Z to the parent, relative to its current rotation.
        Tweener rotTween = parent.DOLocalRotate(new Vector3(0f, 0f, 360f), time * TG_TimeDefine.BlockHoleItemRotateTime, RotateMode.LocalAxisAdd);

        Tweener posTween = mTran.DOLocalMove(Vector3.zero, time2).SetEase(Ease.InQuad);

        Tweener posTween2 = mTran.DOLocalMove(disoffset, time2);

        Tweener scaleTween = mTran.DOScale(0, time2);
        scaleTween.SetEase(Ease.InQuad);

        // Join places each tween at the start time of the previously appended one, so all four
        // start together. The cleanup callback follows the longest of them.
        mBeAbsorbedSequence.Append(posTween2);
        mBeAbsorbedSequence.Join(rotTween);
        mBeAbsorbedSequence.Join(posTween);
        mBeAbsorbedSequence.Join(scaleTween);
        mBeAbsorbedSequence.AppendCallback(ClearBeAbsorbedParam);
        mBeAbsorbedSequence.Pause();
    }

    /// <summary>
    /// Builds a three-point CatmullRom path in world space: the current position, a fixed detour
    /// point, and the destination (x, y) given in local coordinates.
    /// </summary>
    public void DisorganizeChessboard(GameObject item, float x, float y, float time, float delay)
    {
        mCurAnimType = MainAnimType.BeDisoriganzied;
        mTriggerTime = Time.time + delay;

        mMovePath.Clear();
        mMovePath.Add(mTran.position);

        // Local points are converted to world by setting localPosition and then reading position.
        // With itemSize 80 the detour is local (320, -320).
        Vector3 tempPos = Vector3.right * (itemSize * 4) + Vector3.down * (4 * itemSize);
        mTran.localPosition = tempPos;
        tempPos = mTran.position;
        mMovePath.Add(tempPos);

        Vector3 tempPos2 = Vector3.right * x + Vector3.up * y;
        mTran.localPosition = tempPos2;
        tempPos2 = mTran.position;
        mMovePath.Add(tempPos2);

        // Puts the piece back at its starting world position, since the conversions above moved
        // it.
        mTran.position = mMovePath[0];

        mDisoriganizeParam = DOTween.Sequence();
        Tweener mDis = mTran.DOPath(mMovePath.ToArray(), time, PathType.CatmullRom, PathMode.Full3D);
        mDis.SetEase(Ease.Linear);
        mDisoriganizeParam.Append(mDis);
        mDisoriganizeParam.AppendCallback(DisorganizeChessboardCallBack);
        mDisoriganizeParam.Pause();
    }

    /// <summary>
    /// Fetches a TweenPosition template from script code and builds a disabled overshoot tween.
    /// Only the first result is used, and it must be a TweenPosition. An empty result leaves
    /// nothing to play.
    /// </summary>
    public void Shake(Vector3 from, Vector3 to, float delay, string tempClass, string tempFunc)
    {
        mCurAnimType = MainAnimType.Shake;
        mTriggerTime = Time.time + delay;
        object[] cbResult = Util.CallMethod(tempClass, tempFunc);

        for (int i = 0; i < cbResult.Length; i++)
        {
            mOriShakeParam = (TweenPosition)cbResult[i];
            mShakeTweenPos = mGameObject.AddComponent<TweenPosition>();
            mShakeTweenPos.animationCurve = mOriShakeParam.animationCurve;
            mShakeTweenPos.duration = mOriShakeParam.duration;
            // The overshoot is 20% of the move past the target. From (0, 0) to (100, 0) tweens
            // from (100, 0) to (120, 0).
            mShakeTweenPos.from = to;
            mShakeTweenPos.to = to + (to - from) * 0.2f;
            mShakeTweenPos.SetOnFinished(ClearShakeTweenPos);
            mShakeTweenPos.enabled = false;           
            break;
        }
    }

    /// <summary>
    /// Builds a disabled nudge of 30 units in the given direction, plus a scale pulse to 1.12, both
    /// copying curves from a script-supplied template. A direction outside the four cases leaves
    /// the target at local zero.
    /// </summary>
    public void CanNotSwapAni(float time, float delay, int doDirection, string tempClass, string tempFunc)
    {
        mCurAnimType = MainAnimType.CanNotSwap;
        mTriggerTime = Time.time + delay;
        object[] cbResult = Util.CallMethod(tempClass, tempFunc);
        GameObject mTemp = null;
        for (int i = 0; i < cbResult.Length; i++)
        {
            if (cbResult[i] != null)
            {
                mTemp = (GameObject)cbResult[i];
            }
        }
        if (mTemp == null)
        {
            return;
        }

        TweenPosition mTweenPos = mTemp.GetComponent<TweenPosition>();
        if (mTweenPos != null)
        {
            mCanNotSwapPos = mGameObject.AddComponent<TweenPosition>();
            mCanNotSwapPos.duration = time;
            mCanNotSwapPos.from = mTran.localPosition;
            Vector3 to = Vector3.zero;
            switch ((ChessboardMoveDirection)doDirection)
            {
                case ChessboardMoveDirection.Left:
                    to = new Vector3(mTran.localPosition.x - 30, mTran.localPosition.y, mTran.localPosition.z);
                    break;
                case ChessboardMoveDirection.Right:
                    to = new Vector3(mTran.localPosition.x + 30, mTran.localPosition.y, mTran.localPosition.z);
                    break;
                case ChessboardMoveDirection.Up:
                    to = new Vector3(mTran.localPosition.x, mTran.localPosition.y + 30, mTran.localPosition.z);
                    break;
                case ChessboardMoveDirection.Down:
                    to = new Vector3(mTran.localPosition.x, mTran.localPosition.y - 30, mTran.localPosition.z);
                    break;
            }
            mCanNotSwapPos.to = to;
            mCanNotSwapPos.animationCurve = mTweenPos.animationCurve;
            // Only the position tween reports completion. That callback removes both tweens, so
            // the scale tween is cleaned up with it.
            mCanNotSwapPos.SetOnFinished(CanNotSwapCallback);
            mCanNotSwapPos.enabled = false;
        }


        TweenScale mTweenScale = mTemp.GetComponent<TweenScale>();
        if (mTweenScale != null)
        {
            mCanNotSwapScale = mGameObject.AddComponent<TweenScale>();
            mCanNotSwapScale.from = Vector3.one;
            mCanNotSwapScale.to = new Vector3(1.12f, 1.12f, 0f);
            mCanNotSwapScale.duration = time;
            mCanNotSwapScale.animationCurve = mTweenScale.animationCurve;
            mCanNotSwapScale.enabled = false;
        }
    }

    /// <summary>
    /// Resets state before playing, which also kills any tween carrying this object's hash id.
    /// </summary>
    void PlayCompoundEffectMove()
    {
        RecoverDefaultState();
        if(mCompoundEffectMoveParam!=null)
        mCompoundEffectMoveParam.PlayForward();
    }

    void PlayCreatEffectScale()
    {
        RecoverDefaultState();
        if (mCompoundEffectScaleParam != null)
        {
            mCompoundEffectScaleParam.PlayForward();
        }
    }

    /// <summary>
    /// Runs when the secondary trigger fires. A hidden piece (scale zero) is skipped, so hidden
    /// pieces don't pop back into view.
    /// </summary>
    void PlayScaleBounce()
    {
        if (mTran.localScale == Vector3.zero)
        {
            return;
        }
        object[] cbResult = Util.CallMethod(mScaleBounceTempClass, mScaleBounceTempFunc);
        GameObject mTemp = null;

        for (int i = 0; i < cbResult.Length; i++)
        {
            if (cbResult[i] != null)
            {
                mTemp = (GameObject)cbResult[i];
            }
        }
        if (mTemp == null)
        {
            return;
        }

        // Copies the template's curve and from/to values. The duration is taken from
        // BlockHoleItemLargenTime instead of the template.
        TweenScale mTweenScale = mTemp.GetComponent<TweenScale>();
        if (mTweenScale != null)
        {
            mScaleBounce = mGameObject.AddComponent<TweenScale>();
            mScaleBounce.animationCurve = mTweenScale.animationCurve;
            mScaleBounce.duration = TG_TimeDefine.BlockHoleItemLargenTime;
            mScaleBounce.from = mTweenScale.from;
            mScaleBounce.to = mTweenScale.to;
            mScaleBounce.SetOnFinished(ClearScaleBounce);
            mScaleBounce.PlayForward();
        }
    }

    /// <summary>
    /// Destroys the bounce component and restores unit scale. This only happens if the bounce was
    /// actually created.
    /// </summary>
    void ClearScaleBounce()
    {
        if (mScaleBounce != null)
        {
            Destroy(mScaleBounce);
            mScaleBounce = null;
            mTran.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Clears only the main animation slot. A pending secondary animation still fires.
    /// </summary>
    public void CancleAnim()
    {
        RecoverDefaultState();

        ClearShakeTweenPos();

        mCurAnimType = MainAnimType.None;
        mTriggerTime = 0.0f;
   
    }

    /// <summary>
    /// Moves the piece to the midpoint between two board indices and hides it on arrival. Passing
    /// showEffect false stores -1 ids, which suppresses the script callback.
    /// </summary>
    public void EffectExchangeOtherEffect(int selfIdx, int targetIdx, float time, float delay, bool showEffect, string callBackClass, string callBackFunc)
    {
        mCurAnimType = MainAnimType.EffectExchangeEffect;
        mTriggerTime = Time.time + delay;
        mEffectExchangeEffectCbClass = callBackClass;
        mEffectExchangeEffectCbFunc = callBackFunc;
        mEffectExchangeItem1ID = showEffect ? selfIdx : -1;
        mEffectExchangeItem2ID = showEffect ? targetIdx : -1;

        // With itemSize 80, index 10 gives cell (1, 1), or local (80, -80). Index 11 gives (2, 1),
        // or (160, -80). The midpoint is then (120, -80).
        int row2 = targetIdx % 9;
        int column2 = targetIdx / 9;
        Vector3 target = Vector3.zero;
        target += Vector3.right * (int)row2 * itemSize;
        target += Vector3.down * (int)column2 * itemSize;

        int row = selfIdx % 9;
        int column = selfIdx / 9;
        Vector3 self = Vector3.zero;
        self += Vector3.right * (int)row * itemSize;
        self += Vector3.down * (int)column * itemSize;

        Vector3 midPos = (self + target) / 2;

        mEffectExchangeEffectParam = DOTween.Sequence();
        Tweener mEffectExchange = mTran.DOLocalMove(midPos, time);
        mEffectExchange.SetEase(Ease.InOutQuad);
        mEffectExchangeEffectParam.Append(mEffectExchange);
        mEffectExchangeEffectParam.AppendCallback(EffectExchangeEffectCallBack);
        mEffectExchangeEffectParam.Pause();
    }

    /// <summary>
    /// Same midpoint move as EffectExchangeOtherEffect, but with its own sequence, callback names
    /// and ids.
    /// </summary>
    public void BlackHoleExchangeOtherEffect(int selfIdx, int targetIdx, float time, float delay, bool showBlackHoleEffect, string callBackClass, string callBackFunc)
    {
        mCurAnimType = MainAnimType.BlackHoleExchangeOtherEffect;
        mTriggerTime = Time.time + delay;
        mBlackHoleExchangeEffectCbClass = callBackClass;
        mBlackHoleExchangeEffectCbFunc = callBackFunc;
        mBlackHoleExchangeItem1ID = showBlackHoleEffect ? selfIdx : -1;
        mBlackHoleExchangeItem2ID = showBlackHoleEffect ? targetIdx : -1;

        int row2 = targetIdx % 9;
        int column2 = targetIdx / 9;
        Vector3 target = Vector3.zero;
        target += Vector3.right * (int)row2 * itemSize;
        target += Vector3.down * (int)column2 * itemSize;

        int row = selfIdx % 9;
        int column = selfIdx / 9;
        Vector3 self = Vector3.zero;
        self += Vector3.right * (int)row * itemSize;
        self += Vector3.down * (int)column * itemSize;

        Vector3 midPos = (self + target) / 2;

        mBlackHoleExchangeEffectParam = DOTween.Sequence();
        Tweener mEffectExchange = mTran.DOLocalMove(midPos, time);
        mEffectExchange.SetEase(Ease.InOutQuad);
        mBlackHoleExchangeEffectParam.Append(mEffectExchange);
        mBlackHoleExchangeEffectParam.AppendCallback(BlackHoleExchangeEffectCallBack);
        mBlackHoleExchangeEffectParam.Pause();
    }

    /// <summary>
    /// Hiding also stops any boom so its looping scale cannot re-grow the piece.
    /// </summary>
    void PlayHide()
    {
        RecoverDefaultState();
        StopSecondBomSequence();
        mTran.localScale = Vector3.zero;
    }



    /// <summary>
    /// Snaps to the first path point, follows the whole path in mDropTime with an InSine ease, then
    /// dips below the end and settles back.
    /// </summary>
    void PlayDrop()
    {
        RecoverDefaultState();
        mTran.localPosition = mMovePath[0];
        List<Vector3> tempPath = new List<Vector3>();

        for (int i = 0; i < mMovePath.Count; i++)
        {
            tempPath.Add(mMovePath[i]);
        }

        Sequence mCurItemDropSequence = DOTween.Sequence();
        // Tagged with the hash id so RecoverDefaultState, StopSecondBomSequence and OnDestroy can
        // kill it by id.
        mCurItemDropSequence.id = mGameObject.GetHashCode();
        Tweener mCurItemDropPath = mTran.DOLocalPath(tempPath.ToArray(), mDropTime, PathType.Linear, PathMode.Full3D);
        mCurItemDropPath.SetEase(Ease.InSine);

        Vector3 endPos = tempPath[tempPath.Count - 1];

        // The landing dip: it moves DropDiffValue below the final Y, then returns to the final Y.
        Tweener mCurItemDropDiff1 = mTran.DOLocalMoveY(endPos.y - TG_TimeDefine.DropDiffValue, TG_TimeDefine.DropDiffDownTime);
        mCurItemDropDiff1.SetEase(Ease.InQuad);
        Tweener mCurItemDropDiff2 = mTran.DOLocalMoveY(endPos.y, TG_TimeDefine.DropDiffUpTime);
        mCurItemDropDiff2.SetEase(Ease.OutQuad);

        mCurItemDropSequence.Append(mCurItemDropPath);
        mCurItemDropSequence.Append(mCurItemDropDiff1);
        mCurItemDropSequence.Append(mCurItemDropDiff2);
        mCurItemDropSequence.PlayForward();
    }

    /// <summary>
    /// Ends any created-drop reveal and plays the stored clip on the child's Animation. The
    /// Animation component is looked up lazily and cached.
    /// </summary>
    void SpringBackAnim()
    {
        RecoverDefaultState();
        mClipPosY = 0.0f;
        isCreateDrop = false;
        if (mItemAnim == null)
        {
            mItemAnim = mTran.GetChild(0).GetComponent<Animation>();
        }
        if (mItemAnim == null)
        {
            return;
        }
        mItemAnim.Play(mSpringBackAnimName);
    }

    /// <summary>
    /// Shared reset used by nearly every Play method and callback. It leaves the position where it
    /// is.
    /// </summary>
    public void RecoverDefaultState()
    {
        if (mBlackHoleDetonateRotation != null)
        {
            mBlackHoleDetonateRotation.enabled = false;
            Destroy(mBlackHoleDetonateRotation);
            mBlackHoleDetonateRotation = null;
        }

        if (mBlackHoleDetonateAlpla != null)
        {
            mBlackHoleDetonateAlpla.enabled = false;
            Destroy(mBlackHoleDetonateAlpla);
            mBlackHoleDetonateAlpla = null;
        }

        if (mBeAbsorbedAnimation != null)
        {
            mBeAbsorbedAnimation.PauseAnimation();
            mBeAbsorbedAnimation.enabled = false;
            Destroy(mBeAbsorbedAnimation);
            mBeAbsorbedAnimation = null;
        }

        if (mBeAbsorbedAnimation != null)
        {
            mBeAbsorbedAnimation.PauseAnimation();
            mBeAbsorbedAnimation.enabled = false;
            Destroy(mBeAbsorbedAnimation);
            mBeAbsorbedAnimation = null;

        }

        if (mCompoundEffectScaleParam != null)
        {
            mCompoundEffectScaleParam.Kill(false);
            mCompoundEffectScaleParam = null;
        }

        
        if (mTweenScale != null)
        {
            mTweenScale.enabled = false;
            Destroy(mTweenScale);           
        }

        // Disables every TweenPosition, but stops at the first one not in the original list. One
        // call therefore destroys at most one added component, and the scale loop below works the
        // same way.
        TweenPosition[] mTweenPosArray = mGameObject.GetComponents<TweenPosition>() as TweenPosition[];
        if (mTweenPosArray != null && mTweenPosArray.Length > 0)
        {
            for (int i = 0; i < mTweenPosArray.Length; i++)
            {
                mTweenPosArray[i].enabled = false;
                if (!oriTweenPosList.Contains(mTweenPosArray[i]))
                {
                    Destroy(mTweenPosArray[i]);
                    break;
                }
            }
        }

        TweenScale[] mTweenScaleArray = mGameObject.GetComponents<TweenScale>() as TweenScale[];
        if (mTweenScaleArray != null && mTweenScaleArray.Length > 0)
        {
            for (int i = 0; i < mTweenScaleArray.Length; i++)
            {
                mTweenScaleArray[i].enabled = false;
                if (!oriTweenScaleList.Contains(mTweenScaleArray[i]))
                {
                    Destroy(mTweenScaleArray[i]);
                    break;
                }
            }
        }
        if (mShakeTweenPos != null)
        {
            mShakeTweenPos.enabled = false;
            Destroy(mShakeTweenPos);
            mShakeTweenPos = null;
        }
        // Kills the drop sequence and the boom tweens, which carry this object's hash id. Untagged
        // sequences keep running.
        DOTween.Kill(mGameObject.GetHashCode(),false);
        mTran.localScale = Vector3.one;
        // This sets world rotation, not local rotation.
        mTran.eulerAngles = Vector3.zero;
        if (mItemSprite != null)
        {
            mItemSprite.alpha = 1f;
        }
    }

    /// <summary>
    /// Resets tweens first so a running drop sequence is killed and cannot move the piece after it
    /// snaps.
    /// </summary>
    public void ArrivePathEnd(TG_Item dropItem)
    {
        RecoverDefaultState();
        Vector3 tempPath = Vector3.zero;
        // The last index is the end of the drop path: the piece is placed in its final slot.
        Vec2 path = dropItem.DropPaths[dropItem.DropPaths.Count - 1];
        tempPath.x = path.X * itemSize;
        tempPath.y = path.Y * -itemSize;
        mTran.localPosition = tempPath;
    }

    void OnTweenScaleFinish()
    {
        mTweenScale.enabled = false;
        Destroy(mTweenScale);
        mTweenScale = null;
    }

    /// <summary>
    /// Removes the curve animation started in BeAbsorbedByBlackHole, then starts the prepared
    /// sequence. No RecoverDefaultState here, so other tweens keep running.
    /// </summary>
    void PlayBeAbsorbed()
    {
        if (mBeAbsorbedAnimation != null)
        {
            mBeAbsorbedAnimation.PauseAnimation();
            mBeAbsorbedAnimation.enabled = false;
            Destroy(mBeAbsorbedAnimation);
            mBeAbsorbedAnimation = null;
        }
        if (mBeAbsorbedSequence != null)
        {
            mBeAbsorbedSequence.PlayForward();
        }
    }

    /// <summary>
    /// Completion of the absorb. The piece is left at scale zero, the parent's rotation and
    /// position are zeroed, and script code is notified.
    /// </summary>
    void ClearBeAbsorbedParam()
    {
        if (mBeAbsorbedSequence != null)
        {
            mBeAbsorbedSequence.Kill(false);
            mBeAbsorbedSequence = null;
        }
        mTran.localRotation = Quaternion.Euler(Vector3.zero);
        mTran.localScale = Vector3.zero;
        if (mParent != null)
        {
            mParent.localRotation = Quaternion.Euler(Vector3.zero);
            mParent.localPosition = Vector3.zero;
        }
        Util.CallMethod(mBeAbsorbedCallBackClass, mBeAbsorbedCallBackFun);
    }

    /// <summary>
    /// Resets, then starts the path built by DisorganizeChessboard.
    /// </summary>
    void PlayBeDisoriganize()
    {
        RecoverDefaultState();
        if (mDisoriganizeParam != null)
        {
            mDisoriganizeParam.PlayForward();
        }
    }

    /// <summary>
    /// Releases the finished path sequence. The piece stays at the path's end.
    /// </summary>
    void DisorganizeChessboardCallBack()
    {
        if (mDisoriganizeParam != null)
        {
            mDisoriganizeParam.Kill(false);
            mDisoriganizeParam = null;
        }
    }

    /// <summary>
    /// Resets tweens and jumps straight to the stored position.
    /// </summary>
    void PlayForceChangePos()
    {
        RecoverDefaultState();
        mTran.localPosition = mForceChangePos;
    }

    //调用组件控制回弹
    void PlayShake()
    {
        // Enables and plays the overshoot built in Shake. ClearShakeTweenPos destroys it when it
        // finishes.
        if (mShakeTweenPos != null)
        {
            mShakeTweenPos.enabled = true;
            mShakeTweenPos.PlayForward();
        }
    }

    /// <summary>
    /// Also serves as the finish callback of the shake tween, and CancleAnim calls it directly.
    /// </summary>
    void ClearShakeTweenPos()
    {
        if (mShakeTweenPos != null)
        {
            Destroy(mShakeTweenPos);
        }
        mOriShakeParam = null;
    }
    /// <summary>
    /// mMovePath must be non-empty here. It is empty after a Drop rejected for having fewer than
    /// two points, and indexing then throws.
    /// </summary>
    public Vector3 GetDropPathOrigin()
    {
        return mMovePath[0];
    }

    /// <summary>
    /// Runs when the compound move finishes. It releases the sequence and resets state at the end
    /// position.
    /// </summary>
    void CompoundEffectMoveCb()
    {
        if (mCompoundEffectMoveParam != null)
        {
            mCompoundEffectMoveParam.Kill(false);
            mCompoundEffectMoveParam = null;
        }
        RecoverDefaultState();
    }

    /// <summary>
    /// Only stores the script names and makes the bounce due at once on the secondary slot.
    /// </summary>
    public void ScaleBounce(float delay, string tempClass, string tempFunc)
    {
        mCurSecondAnimType = SecondAnimType.ScaleBounce;
        mSecondTriggerTime = Time.time;
        mScaleBounceTempClass = tempClass;
        mScaleBounceTempFunc = tempFunc;
    }

    /// <summary>
    /// Enables and plays the nudge and the scale pulse that CanNotSwapAni built, when they exist.
    /// </summary>
    void PlayCanNotSwap()
    {
        if (mCanNotSwapPos != null)
        {
            mCanNotSwapPos.enabled = true;
            mCanNotSwapPos.PlayForward();
        }
        if (mCanNotSwapScale != null)
        {
            mCanNotSwapScale.enabled = true;
            mCanNotSwapScale.PlayForward();
        }
    }

    /// <summary>
    /// Destroys both tweens from CanNotSwapAni, then resets scale, rotation and alpha.
    /// </summary>
    void CanNotSwapCallback()
    {
        if (mCanNotSwapPos != null)
        {
            Destroy(mCanNotSwapPos);
            mCanNotSwapPos = null;
        }
        if (mCanNotSwapScale != null)
        {
            Destroy(mCanNotSwapScale);
            mCanNotSwapScale = null;
        }
        RecoverDefaultState();
    }

    /// <summary>
    /// Resets state, then starts the midpoint move.
    /// </summary>
    void PlayEffectExchangeOtherEffect()
    {
        RecoverDefaultState();
        if (mEffectExchangeEffectParam != null)
        {
            mEffectExchangeEffectParam.PlayForward();
        }
    }

    /// <summary>
    /// Hides the piece at the midpoint, releases the sequence, and passes both indices to script
    /// code when they were stored. Last, it clears the main slot.
    /// </summary>
    void EffectExchangeEffectCallBack()
    {
        mTran.localScale = Vector3.zero;
        if (mEffectExchangeEffectParam != null)
        {
            mEffectExchangeEffectParam.Kill(false);
            mEffectExchangeEffectParam = null;
        }

        if (mEffectExchangeItem1ID != -1 && mEffectExchangeItem2ID != -1)
        {
            Util.CallMethod(mEffectExchangeEffectCbClass, mEffectExchangeEffectCbFunc, mEffectExchangeItem1ID, mEffectExchangeItem2ID);
        }

        mCurAnimType = MainAnimType.None;
    }
    /// <summary>
    /// Resets state, then starts the midpoint move.
    /// </summary>
    void PlayBlackHoleExchangeOtherEffect()
    {
        RecoverDefaultState();
        if (mBlackHoleExchangeEffectParam != null)
        {
            mBlackHoleExchangeEffectParam.PlayForward();
        }
    }

    /// <summary>
    /// Hides the piece at the midpoint, releases the sequence, and passes both indices to script
    /// code when they were stored. Last, it clears the main slot.
    /// </summary>
    void BlackHoleExchangeEffectCallBack()
    {
        mTran.localScale = Vector3.zero;
        if (mBlackHoleExchangeEffectParam != null)
        {
            mBlackHoleExchangeEffectParam.Kill(false);
            mBlackHoleExchangeEffectParam = null;
        }

        if (mBlackHoleExchangeItem1ID != -1 && mBlackHoleExchangeItem2ID != -1)
        {
            Util.CallMethod(mBlackHoleExchangeEffectCbClass, mBlackHoleExchangeEffectCbFunc, mBlackHoleExchangeItem1ID, mBlackHoleExchangeItem2ID);
        }

        mCurAnimType = MainAnimType.None;
    }


    /// <summary>
    /// Kills every sequence this component created so none keeps tweening a destroyed transform.
    /// The parent's position is restored if an absorb was in progress.
    /// </summary>
    void OnDestroy()
    {
        if (mDisoriganizeParam != null)
        {
            mDisoriganizeParam.Kill(false);
            mDisoriganizeParam = null;
        }

        if (mCompoundEffectMoveParam != null)
        {
            mCompoundEffectMoveParam.Kill(false);
            mCompoundEffectMoveParam = null;
        }

        if (mCompoundEffectScaleParam != null)
        {
            mCompoundEffectScaleParam.Kill(false);
            mCompoundEffectScaleParam = null;
        }

        if(mBlackHoleExchangeEffectParam!=null)
        {
            mBlackHoleExchangeEffectParam.Kill(false);
            mBlackHoleExchangeEffectParam = null;
        }
        if(mEffectExchangeEffectParam!=null)
        {
            mEffectExchangeEffectParam.Kill(false);
            mEffectExchangeEffectParam = null;
        }
        if (mBeAbsorbedSequence != null)
        {
            mBeAbsorbedSequence.Kill(false);
            mBeAbsorbedSequence = null;
            if (mParent != null)
            {
                mParent.localPosition = Vector3.zero;
            }
        }

        if (secondBomSequence != null)
        {
            secondBomScale.Kill(false);
            secondBomScale = null;

            secondBomRotate.Kill(false);
            secondBomRotate = null;

            secondBomRotate1.Kill(false);
            secondBomRotate1 = null;

            secondBomSequence.Kill(false);
            secondBomSequence = null;

            mTran.localRotation = Quaternion.Euler(Vector3.zero);
            mTran.localScale = Vector3.one;
        }

        // Catches anything else tagged with this object's hash id, such as a running drop
        // sequence.
        DOTween.Kill(mGameObject.GetHashCode(), false);
    }
}
