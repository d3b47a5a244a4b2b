/*
 * Implements a pooled item of type 13 that takes several hits before it explodes and carries a
 * list of candidate props. On Init it copies prop ids, counts, weights, the hit count and the
 * selection mode from the stage's prop chest. Each hit lowers HitTimes, and the game is asked to
 * refresh the box until the count reaches zero, then to run the tool-box explosion. In sequential
 * mode SwitchProp rotates the current prop; in random mode GetCurProp advances after each read and
 * GetFinalProp picks by a caller-supplied index.
 */
using System;
using System.Collections.Generic;



namespace Core.Objects
{
    public class TG_ItemToolBox : TG_Item
    {
        public int HitTimes = 0;
        public List<int> PropIds=new List<int>(); //工具ID
        public List<int> PropNums=new List<int>(); //随机的工具数量
        public List<int> PropWeights=new List<int>(); //每个工具的权重
        public bool GetByRamdom = false;  //是否随机取得,不是随机的就按顺序取
        /// <summary>
        /// Index into PropIds of the current prop, kept in 0 .. PropIds.Count-1 by wrapping.
        /// </summary>
        private int curRoundPropIdx = 0;
        private TG_ItemToolBox() { }
        private static readonly TgObjPool<TG_ItemToolBox> pool = new TgObjPool<TG_ItemToolBox>(create);

        private static TG_ItemToolBox create()
        {
            return new TG_ItemToolBox();
        }

        /// <summary>
        /// A propIndex of 0 means no chest index was given, and InitToolBoxData then derives one
        /// from the game's column count.
        /// </summary>
        public static TG_ItemToolBox Create(TG_Game game, int id, Vec2 pos,int propIndex=0)
        {
            var item = pool.Create();
            if (null == item)
                return null;

            try
            {
                if (!item.Init(game, id, pos,propIndex))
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

        public static void Release(ref TG_ItemToolBox item)
        {
            if (null != item)
            {
                item.Destroy();
                pool.Release(ref item);
            }
        }
        public bool Init(TG_Game game,int id,Vec2 pos,int propIndex)
        {
            if(!base.Init(game,id,pos))
                return false;
            ItemType = 13;
            
            InitToolBoxData(propIndex);
            return true;
        }
        //初始化工具箱数据
        public void InitToolBoxData(int propIndex)
        {
            // A non-zero propIndex is used directly as the chest index; 0 falls back to
            // GetItemIndex(Game.ColNum).
            int iIdx= propIndex == 0? GetItemIndex(Game.ColNum):propIndex;
            PropChest b = Game.StageDate.GetPropChest(iIdx);
            // The lists are appended to rather than replaced, so they must be empty on entry.
            // Destroy clears them before a pooled instance is reused.
            for (int i = 0; i < b.PropIds.Count; i++)
            {
                PropIds.Add(b.PropIds[i]);
            }
            for (int i = 0; i < b.PropNums.Count; i++)
            {
                PropNums.Add(b.PropNums[i]);
            }
            for (int i = 0; i < b.PropWeights.Count; i++)
            {
                PropWeights.Add(b.PropWeights[i]);
            }
            HitTimes = b.HitTimes;
            GetByRamdom  = b.GetByRamdom;
            curRoundPropIdx = 0;
        }

        public override void Destroy()
        {
            PropIds.Clear();
            PropNums.Clear();
            PropWeights.Clear();
            HitTimes = 0;
            GetByRamdom = false;
            curRoundPropIdx = 0;
            base.Destroy();
        }

        public int Idx
        {
            get { return Index; }
        }

        public override void DoExplode(float delay = 0, bool createEffect = false, Msg.EffectType et = Msg.EffectType.ET_Hor)
        {
            // There is no Exploding guard here, so every call that gets past the floor check
            // counts as one hit.
            if (null == Game)
                return;
            if (Game.DoCheck2FloorExplode(this))
                return;

            HitTimes--;
            DelayExplode = delay;

            // Example: HitTimes 3 gives two refreshes, leaving 2 and then 1, and the box explodes
            // on the third hit.
            if (HitTimes <= 0)
            {
                SetExploding(true);
                Game.DoToolBoxExplode(this);
            }
            else
            {
                Game.RefreshToolBoxHitTimes(this);
            }
        }

        //轮流切换不同的道具
        public void SwitchProp()
        {
            // Only sequential boxes rotate here; random boxes advance inside GetCurProp instead.
            // Example with 3 props: index 2 steps to 3 and wraps to 0.
            if (!GetByRamdom)
            {
                curRoundPropIdx++;
                if (curRoundPropIdx >= PropIds.Count)
                    curRoundPropIdx = curRoundPropIdx % (PropIds.Count);
                Game.RefreshToolBoxProp(this);
            }
        }
        public int GetCurProp()
        {
            // Returns -1 when the box holds no prop ids.
            int id = -1;
            if (PropIds.Count > 0)
            {
                id = PropIds[curRoundPropIdx];
                // In random mode the index moves on after each read, so consecutive calls walk
                // through the list.
                if (GetByRamdom)
                {
                    curRoundPropIdx++;
                    if (curRoundPropIdx >= PropIds.Count)
                        curRoundPropIdx = curRoundPropIdx % (PropIds.Count);
                }
            }
            return id;
        }

        /// <summary>
        /// 获取最终的道具
        /// </summary>
        /// <param name="randomIdx">随机数</param>
        /// <returns></returns>
        public int GetFinalProp(int randomIdx)
        {
            // randomIdx must lie in 0 .. PropIds.Count-1, or the list indexer throws. Sequential
            // boxes ignore it and return the current prop.
            if(GetByRamdom)
            {
                return PropIds[randomIdx];
            }
            return PropIds[curRoundPropIdx];
        }
    }
}
