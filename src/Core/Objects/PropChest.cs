/*
 * Holds a prop chest's contents as parallel lists of ids and counts, plus a weight list, a hit
 * count and a random-pick flag, and copies all of it into a PbPropChest message. AddProp and
 * RemoveProp keep PropIds and PropNums aligned by index, so position i in one list matches
 * position i in the other. PropWeights is not touched by those two methods and is emptied only by
 * ClearProps.
 */
using System;
using System.Collections.Generic;
using Msg;

namespace Core.Objects
{
    // 道具宝箱
    public class PropChest
    {
        public int Idx;
        public int HitTimes;
        public bool GetByRamdom;
        public List<int> PropIds = new List<int>();
        public List<int> PropNums = new List<int>();
        public List<int> PropWeights = new List<int>();


        // 空箱子
        public PropChest(int idx)
        {
            this.PropIds = new List<int>();
            this.PropNums = new List<int>();
            this.PropWeights = new List<int>();
            this.Idx = idx;
        }

        // 空箱子
        public PropChest()
        {
            this.PropIds = new List<int>();
            this.PropNums = new List<int>();
            this.PropWeights = new List<int>();
        }

        /// <summary>
        /// Lists are copied in their stored order, so ids, counts and weights still line up by
        /// position in the message.
        /// </summary>
        public PbPropChest ToPb()
        {
            PbPropChest pb = new PbPropChest();
            pb.Idx = this.Idx;

            pb.GetByRamdom = this.GetByRamdom;
            pb.HitTimes = this.HitTimes;

            foreach (var t in PropIds)
            {
                pb.PropIds.Add(t);
            }

            foreach (var t in PropNums)
            {
                pb.PropNums.Add(t);
            }

            foreach (var t in PropWeights)
            {
                pb.PropWeights.Add(t);
            }

            return pb;
        }

        /// <summary>
        /// An id that is already present is ignored, so a second add neither merges counts nor
        /// replaces the first count.
        /// </summary>
        public void AddProp(int id, int num)
        {
            if (!PropIds.Contains(id))
            {
                PropIds.Add(id);
                PropNums.Add(num);
            }
        }

        /// <summary>
        /// Finds the id's index and removes that index from both lists, which keeps them aligned;
        /// an id that is not present does nothing.
        /// </summary>
        public void RemoveProp(int id)
        {
            if (PropIds.Contains(id))
            {
                var idx = PropIds.IndexOf(id);
                PropIds.RemoveAt(idx);
                PropNums.RemoveAt(idx);
            }
        }

        public void SetHitTimes(int hitTimes)
        {
            this.HitTimes = hitTimes;
        }

        public void SetGetByRamdomState(bool isRandom)
        {
            this.GetByRamdom = isRandom;
        }

        public void ClearProps()
        {
            PropIds.Clear();
            PropNums.Clear();
            PropWeights.Clear();
        }
    }
}
