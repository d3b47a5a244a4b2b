/*
 * Shared tuning values for board animations and movement, mostly durations, with some scale
 * factors, distances and one acceleration mixed in. The Items enum gives a name to each value, and
 * every member except None has a public static float field of the same name. The fields are
 * mutable statics, so any code can overwrite one at run time, and every later reader in the
 * process sees the change. Because fields and enum members pair up by name only, adding a value
 * means adding both.
 */
namespace Core.Objects
{
    /// <summary>
    /// Values in comments are given in seconds, as the existing comments on members use seconds.
    /// </summary>
    public class TG_TimeDefine
    {
        /// <summary>
        /// Members before BlockHoleExchangeEffectTime count up from None = 0 to HandReadyMoveTime =
        /// 31. The explicit 36 leaves 32 to 35 unused, and the later members count on from 37.
        /// </summary>
        public enum Items
        {
            /// <summary>
            /// Has no matching field, so it can stand for no timing value.
            /// </summary>
            None,

            /// <summary>
            /// 怪物从天而降的时长
            /// </summary>
            NextDropDelay,

            /// <summary>
            /// 黑色轰炸时
            /// </summary>
            BlackBomoDelay,

            /// <summary>
            /// 消除动画时间
            /// </summary>
            NormalBomoDelay,

            /// <summary>
            /// 蛋 进出 飞行延时
            /// </summary>
            ReyFlyDelay,


            /// <summary>
            /// 召唤魔君 消除动画延时
            /// </summary>
            ReyAlteDelay,


            /// <summary>
            /// 刷新
            /// </summary>
            RefreshStage,

            FlowIceMoveTime,

            //自由下落加速度
            FreeFallAcceleration,

            //单行滚动创建时间
            SingleRowRollDelay,



            // 精灵蛋弹出
            EggPopupTargetTime,

            // 召唤魔君0.7秒,接住目标再等待0.3,所有动作做完之后的等待时间
            ReceiveTargetItems, 

            //交换动画时间
            ItemExchangeAnimTime,

            // 毒素感染时间
            VenomInfectTime,

            VenonatMoveTime,

            // 毒素分裂时间
            VenonatSplitTime,

            //飞鸟创建时间间隔
            BirdFlyInterval,

            BirdFlyTime,

            //毛毛虫逃跑消失时间
            CaterpillarFleeTime,

            //横向冲击波间隔
            HorizontalExplodeInterval,

            //纵向冲击波间隔
            VerticalExplodeInterval,

            //组合效果移动到一起的时间
            CompoundEffectMoveTime,


            UsePongToolTime,
            UseHorToolTime,
            UseVerToolTime,
            UseAdd3StepToolTime,
            UseAdd5StepToolTime,

            //障碍洞相关
            BlockHoleItemLargenTime,
            BlockHoleItemRotationTime,
            BlockHoleItemDisappearTime,
            BeDisoriganziedTime,
            /// <summary>
            /// This is the last implicitly numbered member at 31. Adding more than four members
            /// above the next one would make one of them equal 36 and clash with it.
            /// </summary>
            HandReadyMoveTime,

            //障碍洞交换动画
            BlockHoleExchangeEffectTime = 36,
            //延迟创建子弹时间
            DelayCreateBulletTime,
            //金色道具使用时间
            UseGoldToolTime,
            //重排道具使用时间
            UseResetToolTime,
            //豌豆射手飞向目标时间
            PeaToTargetTime,
            //豌豆射手飞向目标后等待时间
            PeaToTargetWaitTime,
            //豌豆射手飞向目标移动距离
            PeaToTargetMove,

            //障碍洞旋转速度
            BlockHoleItemSpeed,
            //障碍洞旋转动画
            BlockHoleItemRotateTime,

            /// <summary>
            /// Despite sitting among times, DropDiffValue also has the value 0.05 and is not named
            /// as a duration.
            /// </summary>
            DropDiffValue,
            DropDiffDownTime,
            DropDiffUpTime,

            //组合效果放大的时间
            CompoundEffectScaleTime,
            //组合效果飞机组合下降时间
            CompoundEffectInScaleTime,
            //组合效果消除特效放大的时间
            CompoundEffectOutScaleTime,
            //小鸟飞出之前 引导循环的时间
            BirdRotateLoopTime,
            //金色炸弹掉落等待的时间
            GlodBoomWaitDropTime,
            //爆炸一个方向上消除的间隔
            BoomAndHContinueTime,
            BoomAndVContinueTime,

            //横向组合纵向组合
            BoomAndHVIntervalTime,
            //横向组合纵向组合放大时间
            BoomAndHVScaleTime,

            //收集到目标掉落，大小速度
            TargetReceiveTime,
            /// <summary>
            /// These two are scale factors rather than times: targets go from 1.2 down to 0.5 over
            /// TargetReceiveTime.
            /// </summary>
            TargetReceiveFromScale,
            TargetReceiveToScale,

            //魔法星星
            MagicStoneStartTime,
            MagicStoneInterval,
            MagicStoneDifferenceInterval,
            MagicStoneFourthInterval,
            MagicStoneFifthInterval,
            MagicStoneAllTime,
            TargetReceiveAllTime,

            TargetReceiveAlphaInterval,
            TargetReceiveAlphaTime,
            TargetReceiveScaleMagnify,

            //不可交换交互动画时间
            ItemNotExchangeAnimTime,

            //毒素抖动时间
            VenonatShakeFlutuante,

            //毒素移动时间
            VenonatMoveFlutuante,

            //毒素分裂停止时间方格 抖动后
            VenonatZonaFlutuante,

            //毒素分裂伸展时间
            VenonatEstirarFlutuante,

            //毒素分裂 蘑菇时间,复活
            VenonatUmScaleTime,
            VenonatUmMoveTime,

            //毒素分裂 蘑菇跳动高度 和跳动时间差
            VenonatJumpHeight,
            /// <summary>
            /// VenonatJumpHeight is a distance of 20, not a time, while VenonatJumpDiference is
            /// 0.5.
            /// </summary>
            VenonatJumpDiference,

            //蛋飞行 左右反方向,从方块到两清
            EggFlyLOrRFlutuante,

            //蛋飞行
            EggFlyUpFlutuante,

            EggFlyDownFlutuante,

            EggFlyUpTime,

            EggFlyDownTime,


            //宝箱两步恢复
            BoxOneScale,

            /// <summary>
            /// BoxOneScale, BoxTwoScale and BoxThreeScale are scale factors; the matching
            /// ...ScaleTime members are their durations.
            /// </summary>
            BoxTwoScale,

            BoxThreeScale,

            BoxOneScaleTime,

            BoxTwoScaleTime,

            BoxThreeScaleTime,

            BoxAlphaDelayTime,

            BoxAlphaTime,

            BarragemWaitTime,


            DesColorTime,


            BeltMoveTime,

            BeltScaleTime,
            BeltAllTime,

            /// <summary>
            /// Set to 2, which is longer than BeltAllTime at 1.5.
            /// </summary>
            DropWaitBeltAllTime,

            DropVenonatMoveAllTime,
        }

        /// <summary>
        /// Field order differs from enum order, which does not matter because the two are paired by
        /// name alone.
        /// </summary>
        public static float NextDropDelay = 0.3f;
        public static float BlackBomoDelay = 0.5f;
        public static float NormalBomoDelay = 0.5f;
        public static float BirdFlyInterval = 0.45f;
        public static float BirdFlyTime = 1.53f;
        public static float ReyFlyDelay = 0.5f;
        public static float ReyAlteDelay = 0.25f;
        public static float RefreshStage = 0.25f;
        public static float FlowIceMoveTime = 0.833f;
        /// <summary>
        /// An acceleration rather than a duration; its distance unit is not fixed here.
        /// </summary>
        public static float FreeFallAcceleration = 5f;
        public static float SingleRowRollDelay = 0.05f;
        public static float EggPopupTargetTime = 0.5f;
        /// <summary>
        /// Holds 2 even though the enum comment describes 0.7 plus 0.3.
        /// </summary>
        public static float ReceiveTargetItems = 2f;
        public static float ItemExchangeAnimTime = 0.34f;
        public static float VenomInfectTime = 0.6f;
        public static float VenonatMoveTime = 1f;
        public static float VenonatSplitTime = 1f;
        public static float CaterpillarFleeTime = 1f;
        /// <summary>
        /// The horizontal and vertical intervals differ: 0.05 against 0.06.
        /// </summary>
        public static float HorizontalExplodeInterval = 0.05f;
        public static float VerticalExplodeInterval = 0.06f;
        public static float CompoundEffectMoveTime = 0.1f;
        public static float UsePongToolTime = 0.5f;
        public static float UseGoldToolTime = 1f;
        public static float UseResetToolTime = 1f;
        public static float UseHorToolTime = 1f;
        public static float PeaToTargetTime = 0.25f;
        public static float PeaToTargetWaitTime = 0.25f;
        public static float PeaToTargetMove = 0.5f;
        public static float UseVerToolTime = 1f;
        /// <summary>
        /// These equal their step counts, so adding three steps takes 3 and adding five takes 5.
        /// </summary>
        public static float UseAdd3StepToolTime = 3f;
        public static float UseAdd5StepToolTime = 5f;
        public static float BlockHoleItemLargenTime = 0.5f;
        public static float BlockHoleItemRotationTime = 0.5f;
        public static float BlockHoleItemDisappearTime = 0.5f;
        public static float BeDisoriganziedTime = 1f;
        public static float HandReadyMoveTime = 2f;
        public static float BlockHoleExchangeEffectTime = 0.3f;
        /// <summary>
        /// The int literal 0 converts to 0f, so any wait built from this value adds nothing.
        /// </summary>
        public static float DelayCreateBulletTime = 0;
        public static float BlockHoleItemRotateTime = 0.5f;
        public static float BlockHoleItemSpeed = 0.5f;
        public static float DropDiffValue = 0.05f;
        public static float DropDiffDownTime = 0.05f;
        public static float DropDiffUpTime = 0.1f;
        public static float CompoundEffectScaleTime = 0.5f;
        public static float CompoundEffectInScaleTime = 0.5f;
        public static float CompoundEffectOutScaleTime = 0.2f;
        public static float BirdRotateLoopTime = 0.5f;
        public static float GlodBoomWaitDropTime = 0.5f;
        public static float BoomAndHContinueTime = 0.05f;
        public static float BoomAndVContinueTime = 0.05f;
        public static float BoomAndHVIntervalTime = 0.3f;
        public static float BoomAndHVScaleTime = 0.5f;
        public static float TargetReceiveTime = 0.6f;
        /// <summary>
        /// This pair shrinks targets from 1.2 to 0.5, while TargetReceiveScaleMagnify below is 0.8.
        /// </summary>
        public static float TargetReceiveFromScale = 1.2f;
        public static float TargetReceiveToScale = 0.5f;
        public static float MagicStoneStartTime = 0.1f;
        public static float MagicStoneInterval = 0.05f;
        public static float MagicStoneDifferenceInterval = 0.04f;
        /// <summary>
        /// These two are much longer than the 0.05 and 0.04 intervals above: 0.95 and 0.63.
        /// </summary>
        public static float MagicStoneFourthInterval = 0.95f;
        public static float MagicStoneFifthInterval = 0.63f;
        public static float MagicStoneAllTime = 3f;
        public static float TargetReceiveAllTime = 3f;
        public static float TargetReceiveAlphaInterval = 0.4f;
        public static float TargetReceiveAlphaTime = 1f;
        public static float TargetReceiveScaleMagnify = 0.8f;
        public static float ItemNotExchangeAnimTime = 0.3f;
        public static float VenonatShakeFlutuante = 0.3f;
        public static float VenonatMoveFlutuante = 0.35f;
        public static float VenonatZonaFlutuante = 0.3f;
        public static float VenonatEstirarFlutuante = 0.1f;
        public static float VenonatUmScaleTime = 0.1f;
        public static float VenonatUmMoveTime = 0.35f;
        /// <summary>
        /// A height in the same unstated unit as other board distances, not seconds.
        /// </summary>
        public static float VenonatJumpHeight = 20f;
        public static float VenonatJumpDiference = 0.5f;
        public static float EggFlyLOrRFlutuante = 0.42f;
        public static float EggFlyUpFlutuante = 0.35f;
        public static float EggFlyDownFlutuante = 0.6f;
        public static float EggFlyUpTime = 0.2f;
        public static float EggFlyDownTime = 0.25f;
        /// <summary>
        /// The three box stages grow from 1.2 to 1.3 to 1.7. Their times of 0.3, 0.3 and 0.4 add up
        /// to 1.0.
        /// </summary>
        public static float BoxOneScale = 1.2f;
        public static float BoxTwoScale = 1.3f;
        public static float BoxThreeScale = 1.7f;
        public static float BoxOneScaleTime = 0.3f;
        public static float BoxTwoScaleTime = 0.3f;
        public static float BoxThreeScaleTime = 0.4f;
        /// <summary>
        /// The fade waits 0.6 and then runs for 0.125.
        /// </summary>
        public static float BoxAlphaDelayTime = 0.6f;
        public static float BoxAlphaTime = 0.125f;
        public static float BarragemWaitTime = 0.5f;
        public static float DesColorTime = 0.3f;
        public static float BeltMoveTime = 0.3f;
        public static float BeltScaleTime = 0.3f;
        /// <summary>
        /// BeltMoveTime and BeltScaleTime together are 0.6, less than this 1.5 total.
        /// </summary>
        public static float BeltAllTime = 1.5f;
        public static float DropWaitBeltAllTime = 2f;
        public static float DropVenonatMoveAllTime = 0.5f;
        
    }
}
