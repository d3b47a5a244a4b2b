/*
 * Plain data holders for story comments, their replies and complaints, plus a set of liked comment
 * ids that converts to and from the PbDiscussIdsZanData message. TGDiscussInfo nests replies as
 * further TGDiscussInfo objects in ReplyList, and counts and times are all held as strings.
 * DiscussIdsZanData is built through Create from a message and kept current with AddZanToList and
 * RemoveZanFromList as like requests succeed. ToPb then turns it back into a message.
 */
using System.Collections.Generic;
using Msg;

namespace Core.Objects
{
    public class TGDiscussInfo
    {
        public string DiscussID;
        public string AccountID;
        public string NikeName;// 账户昵称
        public string LogoImg;
        public string Content;
        public string StoryID;
        /// <summary>
        /// Starts as an empty list, so replies can be added without a null check, and each reply is
        /// itself a TGDiscussInfo.
        /// </summary>
        public List<TGDiscussInfo> ReplyList = new List<TGDiscussInfo>();
        public string ReplyCount;
        public string Badcnt;
        public string Goodcnt;
        public string FavorCnt;
        public string CreateTime;
        public string UpdateTime;
        public string NowTime;
        public string Operator;
        public string RaccountId;
        public int isRecommend = 0; // 是否官方推荐 1封神 2封王 3封帝
        public bool currentIsPraise; // 当前登陆账号是否赞过此条评论
        public string third_player_name; // 第三方名字
    }

    public class TGReplyInfo
    {
        public string DiscussID;
        public string AccountID;
        public string NikeName;// 账户昵称
        public string LogoImg;
        public string Content;
        public string StoryID;
        public string ReplyTime;
        public string ReplyCount;
        public string Badcnt;
        public string Goodcnt;
        public string FavorCnt;
        public string Id;
        public string Operator;
        public string RaccountId;
        public string Replyid;
        public string UpdateTime;
        public string NowTime;
    }

    public class TGComplaintData
    {
        public string storyId;
        public string commentId;
        public string replyId;
        public string accountId;
        public string nikeName;
        public string logoImg;
        public string content;
        public string tpye;
        public string complaintType;
        public string complaintId;
        public string remark;
    }

    /// <summary>
    /// 赞ids数据
    /// </summary>
    public class DiscussIdsZanData
    {
        /// <summary>
        /// AddZanToList keeps each id it adds unique, but InitDiscussZanData appends message ids
        /// without that check, so duplicates already in the message stay.
        /// </summary>
        public List<string> DisZanIdsList = new List<string>();
        #region PbToData
        /// <summary>
        /// Creates an empty object and fills it from pb; a null pb throws when its DisIds is read.
        /// </summary>
        public static DiscussIdsZanData Create(PbDiscussIdsZanData pb)
        {
            var data = new DiscussIdsZanData();
            data.InitDiscussZanData(pb);
            return data;
        }

        /// <summary>
        /// Copies the ids into a new message in list order and leaves the list itself unchanged.
        /// </summary>
        public PbDiscussIdsZanData ToPb()
        {
            PbDiscussIdsZanData pb = new PbDiscussIdsZanData();
            foreach (var s in DisZanIdsList)
            {
                pb.DisIds.Add(s);
            }
            return pb;
        }
        /// <summary>
        /// Appends rather than replaces, so an object already holding [a] that reads [a, b] ends up
        /// with [a, a, b].
        /// </summary>
        public void InitDiscussZanData(PbDiscussIdsZanData pb)
        {
            for (int i=0; i<pb.DisIds.Count; i++)
            {
                DisZanIdsList.Add(pb.DisIds[i]);
            }
        }

        // 添加赞成功
        public void AddZanToList(string id)
        {
            // Linear scan with ordinal string equality; adding "x" twice leaves a single "x".
            bool addFlag = true;
            foreach(var s in DisZanIdsList)
            {
                if (s == id)
                {
                    addFlag = false;
                    break;
                }
            }
            if (addFlag)
                DisZanIdsList.Add(id);
        }

        // 移除赞成功
        public void RemoveZanFromList(string id)
        {
            // List.Remove deletes only the first match, which is the only one when ids came in
            // through AddZanToList; an id not present leaves the list as it was.
            bool RemoveFlag = false;
            foreach (var s in DisZanIdsList)
            {
                if (s == id)
                {
                    RemoveFlag = true;
                    break;
                }
            }
            if (RemoveFlag)
                DisZanIdsList.Remove(id);
        }
        #endregion
    }
}
