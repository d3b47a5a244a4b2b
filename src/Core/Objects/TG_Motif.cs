/*
 * Holds a motif record filled from the server's PbStageMotif message, including a list of atlas
 * resource UUIDs, and sorts records with TG_MotifComparer. Create(pbMotif) takes a pooled
 * instance, fills it through Init and stamps CreateTime and UpdateTime with the current local tick
 * count. ToPb and ToPbInfo build fresh messages from subsets of the fields, and the atlas helpers
 * add, replace or remove UUIDs in place. The comparer puts pinned motifs first and newer ones
 * before older ones.
 */
using System;
using System.Collections.Generic;

namespace Core.Objects
{
    public class TG_Motif
    {
        public long Id;  //对应服务器的Id
        public string Name;
        public Msg.PbPlayer Author;
        public string TextureUrl;  //图片URL
        public string MotifIntro;
        public int MoneyType;
        public int Cost;
        public long CreateTime;
        public long UpdateTime;
        public string VoiceUrl;     // 语音地址
        public int VoiceTime;       // 语音时间长度
        public int AuditStatus;
        public long SubmitTick;
        public int Downloads; //下载量
        public int TodayDownload;
        public int IsShow;//1显示2取消显示3删除
        public bool SetTop;//是否置顶
        public long SetTopTime;//置顶时间
        public List<string> Atlases = new List<string>();//资源UUID信息

        private TG_Motif() { }
        /// <summary>
        /// The pool's factory is the parameterless public Create, which builds a new instance;
        /// calling it directly bypasses the pool.
        /// </summary>
        private static readonly TgObjPool<TG_Motif> m_Pool = new TgObjPool<TG_Motif>(Create);
        public static TG_Motif Create()
        {
            return new TG_Motif();
        }

        public static TG_Motif Create(Msg.PbStageMotif pbMotif)
        {
            TG_Motif motif = m_Pool.Create();
            if (null == motif)
                return null;

            try
            {
                if (!motif.Init(pbMotif))
                {
                    m_Pool.Release(ref motif);
                    return null;
                }
                // Both times come from DateTime.Now.Ticks, in 100-nanosecond units of local time.
                // They are set after Init, so the two values are equal on creation.
                long ticks = DateTime.Now.Ticks;
                motif.CreateTime = ticks;
                motif.UpdateTime = ticks;
                return motif;
            }
            catch (Exception)
            {
                m_Pool.Release(ref motif);
                throw;
            }
        }

        /// <summary>
        /// Copies only part of the fields. Voice, audit, download and top-pin fields are reset to
        /// their defaults, since Destroy clears only Atlases.
        /// </summary>
        public bool Init(Msg.PbStageMotif pbMotif)
        {
            Id = pbMotif.Id;
            Name = pbMotif.Name;
            TextureUrl = pbMotif.TextureUrl;
            MotifIntro = pbMotif.MotifIntro;
            MoneyType = pbMotif.MoneyType;
            Cost = pbMotif.Cost;
            Author = pbMotif.Author;
            IsShow = 1;
            VoiceUrl = null;
            VoiceTime = 0;
            AuditStatus = 0;
            SubmitTick = 0;
            Downloads = 0;
            TodayDownload = 0;
            SetTop = false;
            SetTopTime = 0;
            // Clearing first keeps atlases from an earlier use of a pooled instance out of the new
            // list.
            Atlases.Clear();
            foreach (var uuid in pbMotif.Atlases)
                Atlases.Add(uuid);
            return true;
        }

        /// <summary>
        /// Only identity, pricing, author, intro, texture, SetTop and the atlases are copied.
        /// Times, voice, audit and download fields keep the message defaults.
        /// </summary>
        public Msg.PbStageMotif ToPb()
        {
            Msg.PbStageMotif pbMotif = new Msg.PbStageMotif();
            pbMotif.Id = Id;
            pbMotif.Name = Name;
            pbMotif.TextureUrl = TextureUrl;
            pbMotif.MotifIntro = MotifIntro;
            pbMotif.MoneyType = MoneyType;
            pbMotif.Cost = Cost;
            pbMotif.Author = Author;
            pbMotif.SetTop = SetTop;
            foreach (var uuid in Atlases)
                pbMotif.Atlases.Add(uuid);
            return pbMotif;
        }

        /// <summary>
        /// A smaller summary than ToPb, with no author, intro, pin flag or atlases.
        /// </summary>
        public Msg.PbMotifInfo ToPbInfo()
        {
            Msg.PbMotifInfo msgInfo = new Msg.PbMotifInfo();
            msgInfo.Id = Id;
            msgInfo.Name = Name;
            msgInfo.TextureUrl = TextureUrl;
            msgInfo.MoneyType = MoneyType;
            msgInfo.Cost = Cost;
            return msgInfo;
        }

        public static void Release(ref TG_Motif motif)
        {
            if (null != motif)
            {
                motif.Destroy();
                m_Pool.Release(ref motif);
            }
        }

        public void Destroy()
        {
            Atlases.Clear();
        }

        public void AddAAtlasUUID(string uuid)
        {
            Atlases.Add(uuid);
        }

        public void ChangeAAtlasUUID(string oldUUID, string newUUID)
        {
            // Only the first matching UUID is replaced, and later duplicates stay. Nothing changes
            // when oldUUID is absent.
            for (int i = 0; i < Atlases.Count; ++i)
            {
                if (Atlases[i] == oldUUID)
                {
                    Atlases[i] = newUUID;
                    break;
                }
            }
        }

        public void DeleteAAtlasUUID(string uuid)
        {
            // List.Remove deletes just the first occurrence, so a UUID added twice needs two
            // calls.
            if (Atlases.Contains(uuid))
                Atlases.Remove(uuid);
        }

        public int GetAtlasesCount()
        {
            return Atlases.Count;
        }
    }

    public class TG_MotifComparer : IComparer<TG_Motif>
    {
        public TG_MotifComparer()
        {
        }

        /// <summary>
        /// Pinned motifs come before unpinned ones. Among motifs with the same SetTop value, the
        /// larger CreateTime sorts first; for example, two unpinned motifs with ticks 500 and 300
        /// put the 500 one first.
        /// </summary>
        public int Compare(TG_Motif a, TG_Motif b)
        {
            if(a.SetTop && !b.SetTop)
            {
                return -1;
            }
            if (!a.SetTop && b.SetTop)
            {
                return 1;
            }
            if(a.SetTop == b.SetTop)
            {
                return a.CreateTime > b.CreateTime ?-1:1;
            }
            else
            {
                return 1;
            }
        }
    }
}
