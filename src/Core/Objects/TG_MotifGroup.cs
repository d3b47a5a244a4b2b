/*
 * Holds a named group of motifs keyed by int and moves it to and from PbMotifGroup messages.
 * Create and Update key each motif by its own Id, while AddMotifs keys it by the layerId passed
 * in. ToPb writes motifs in the dictionary's enumeration order, and ToPbInfo sends only the id,
 * name and count.
 */
using System.Collections.Generic;
using Msg;

namespace Core.Objects
{
    public class TG_MotifGroup
    {
        public long Id;
        public long CreateTick;
        public string Name;
        public Dictionary<int, TG_ItemMotif> Motifs = new Dictionary<int, TG_ItemMotif>();

        public TG_MotifGroup()
        {
        }

        public int MotifCount
        {
            get { return Motifs.Count; }
        }

        public static TG_MotifGroup Create()
        {
            return new TG_MotifGroup();
        }

        /// <summary>
        /// Two motifs in the message with the same Id make Dictionary.Add throw an
        /// ArgumentException.
        /// </summary>
        public static TG_MotifGroup Create(PbMotifGroup pb)
        {
            var group = new TG_MotifGroup();
            group.Name = pb.Name;
            group.Id = pb.Id;

            foreach (var t in pb.Motifs)
            {
                var motif = TG_ItemMotif.Create(t);
                group.Motifs.Add(motif.Id, motif);
            }

            return group;
        }

        public PbMotifGroup ToPb()
        {
            var pb = new PbMotifGroup();

            pb.Id = Id;
            pb.Name = Name;

            foreach (var m in Motifs.Values)
            {
                pb.Motifs.Add(m.ToPb());
            }

            return pb;
        }

        // 只包含概要信息, 防止传过多数据
        public PbMotifGroupInfo ToPbInfo()
        {
            return new PbMotifGroupInfo()
            {
                Id = Id,
                Name = Name,
                Count = MotifCount,
            };
        }

        /// <summary>
        /// Keeps Id but replaces the name and rebuilds the dictionary from the message. If the
        /// message holds a duplicate Id, the Add throws after the clear, leaving only the motifs
        /// added before it.
        /// </summary>
        public void Update(PbMotifGroup pb)
        {
            Name = pb.Name;
            Motifs.Clear();
            foreach (var t in pb.Motifs)
            {
                var motif = TG_ItemMotif.Create(t);
                Motifs.Add(motif.Id, motif);
            }
        }

        public void ClearMotifs()
        {
            Motifs.Clear();
        }

        /// <summary>
        /// Dictionary.Add throws if layerId is already a key, so replacing a motif requires calling
        /// ClearMotifs first.
        /// </summary>
        public void AddMotifs(int layerId, TG_ItemMotif motif)
        {
            Motifs.Add(layerId, motif);
        }
    }
}
