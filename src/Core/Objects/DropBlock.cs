/*
 * Keeps an ordered list of drop ids that may repeat, and copies it into a PbDropBlock message in
 * the same order.
 */
using Msg;
using System.Collections.Generic;

namespace Core.Objects
{
    public class DropBlock
    {
        public List<int> DropIds = new List<int>();

        public DropBlock()
        {
        }

        public PbDropBlock ToPb()
        {
            PbDropBlock pb = new PbDropBlock();

            foreach (var d in DropIds)
            {
                pb.DropIds.Add(d);
            }

            return pb;
        }

        public void AddDropId(int id)
        {
            DropIds.Add(id);
        }

        /// <summary>
        /// Removes only the first matching id, so an id added twice needs two calls; an id that is
        /// not present leaves the list unchanged.
        /// </summary>
        public void RemoveDropId(int id)
        {
            for (int i = 0; i < DropIds.Count; i++)
            {
                if (DropIds[i] == id)
                {
                    DropIds.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
