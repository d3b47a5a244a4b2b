/*
 * Tracks one prop's usage for a game: how many uses are allowed, and how many have been spent,
 * bought or granted locally. When IsUsePropInBag is set, the allowance splits into the initial bag
 * count and a buyable part; otherwise the whole limit counts as initial. UesProp spends locally
 * granted props before counting a use. CanUseProp checks the local stock first and then the
 * derived CanUsePropCount.
 */
using System;

namespace Core.Objects
{
    public class TG_Prop
    {
        public bool IsUsePropInBag;//是否消耗背包中的数量
        public int ToolType;       //道具Id
        public int UseLimit;       //总的使用上限
        public int UsedCount;      //已经使用过的次数
        public int BuyedCount;     //已经购买的次数
        public int InitPropCount;  //初始化背包中的数量
        public int LocalPropCount; //奖励获得的数量，仅限于本地使用，如果没用过就不需要增加
        private TG_Prop() { }
        private static readonly TgObjPool<TG_Prop> pool = new TgObjPool<TG_Prop>(create);

        public int CanBuyPropCount
        {
            get
            {
                // Example: UseLimit 5, InitPropCount 2 and BuyedCount 1 give BuyPropLimit 3 and
                // CanBuyPropCount 2. Both are 0 when the bag is not used.
                return IsUsePropInBag ? Math.Max(0, BuyPropLimit - BuyedCount) : 0;
            }
        }

        public int BuyPropLimit
        {
            get
            {
                return IsUsePropInBag ? Math.Max(0, UseLimit - InitPropCount) : 0;
            }
        }

        public int CanUsePropCount
        {
            get
            {
                // Uses that can still be bought do not count as usable. Continuing the example
                // with UsedCount 0: 5 - 2 - 0 = 3.
                return IsUsePropInBag ? UseLimit - CanBuyPropCount - UsedCount : UseLimit - UsedCount;
            }
        }

        /// <summary>
        /// Ignores buying and local props and returns only UseLimit minus UsedCount.
        /// </summary>
        public int LeftPropCount()
        {
            return UseLimit - UsedCount;
        }

        private static TG_Prop create()
        {
            return new TG_Prop();
        }

        /// <summary>
        /// ToolType and IsUsePropInBag are left as they are, because Init overwrites them on reuse.
        /// </summary>
        public void Destroy()
        {
            UseLimit = 0;
            UsedCount = 0;
            BuyedCount = 0;
            InitPropCount = 0;
            LocalPropCount = 0;
        }

        public static TG_Prop Create(int type, bool isUsePropInBag, int limitCount)
        {
            var item = pool.Create();
            if (null == item)
                return null;

            try
            {
                if (!item.Init(type, isUsePropInBag, limitCount))
                {
                    pool.Release(ref item);
                    return null;
                }
                return item;
            }
            catch (Exception)
            {
                pool.Release(ref item);
                throw;
            }
        }

        public static void Release(ref TG_Prop prop)
        {
            if (null != prop)
            {
                prop.Destroy();
                pool.Release(ref prop);
            }
        }

        public bool Init(int type, bool isUsePropInBag, int useLimit)
        {
            ToolType = type;
            IsUsePropInBag = isUsePropInBag;
            UseLimit = useLimit;
            //如果本身需要背包中的数量，就默认为0
            InitPropCount = IsUsePropInBag ? 0 : UseLimit;
            UsedCount = 0;
            BuyedCount = 0;
            LocalPropCount = 0;
            return true;
        }

        public Msg.PbItem ToInitPbItem()
        {
            return new Msg.PbItem { CfgId = ToolType, Num = InitPropCount };
        }

        /// <summary>
        /// Only bag-based props take the count; for others InitPropCount stays equal to UseLimit.
        /// The method always returns true.
        /// </summary>
        public bool InitChargePropCount(int count)
        {
            if (IsUsePropInBag)
            {
                InitPropCount = count;
            }
            return true;
        }

        public void UesProp()
        {
            // Local props are spent first and do not raise UsedCount, so using them does not lower
            // CanUsePropCount.
            if (LocalPropCount > 0)
            {
                LocalPropCount = Math.Max(0, LocalPropCount-1);
                
            }
            else
            {
                UsedCount++;
            }
        }

        public void BuyProp(int num)
        {
            // Purchases are counted only for bag-based props; for others the call has no effect.
            if (IsUsePropInBag)
            {
                BuyedCount += num;
            }
        }

        public void AddLocalProp(int num)
        {
            LocalPropCount += num;
        }

        public bool CanUseProp()
        {
            if (LocalPropCount > 0)
            {
                return true;
            }
            return CanUsePropCount > 0;
        }
    }
}
