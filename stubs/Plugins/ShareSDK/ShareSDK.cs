// Stand-in for ShareSDK (a sign-in and sharing service; not its code). There is no service
// behind it: every request is answered at once on its handler with a failure, unless a test has
// queued another answer and its data.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType
    {
        SinaWeibo = 1,
        QQ,
        QZone,
        WeChat,
        WeChatMoments,
    }

    public enum ResponseState
    {
        Begin,
        Success,
        Fail,
        Cancel,
    }

    public static class ContentType
    {
        public const int Webpage = 4;
    }

    /// <summary>
    /// What is shared, as the service's fields.
    /// </summary>
    public class ShareContent
    {
        public readonly Hashtable fields = new Hashtable();

        public void SetText(string text) { fields["text"] = text; }
        public void SetTitle(string title) { fields["title"] = title; }
        public void SetTitleUrl(string url) { fields["titleUrl"] = url; }
        public void SetImageUrl(string url) { fields["imageUrl"] = url; }
        public void SetUrl(string url) { fields["url"] = url; }
        public void SetImagePath(string path) { fields["imagePath"] = path; }
        public void SetShareType(int type) { fields["type"] = type; }
    }

    public static class MiniJSON
    {
        public static string jsonEncode(object json)
        {
            return System.Text.Json.JsonSerializer.Serialize(json);
        }
    }

    public class ShareSDK : MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        public EventHandler authHandler;
        public EventHandler showUserHandler;
        public EventHandler shareHandler;

        /// <summary>
        /// The answers the next requests get, in order, with their data; only a test queues them.
        /// </summary>
        public static readonly Queue<(ResponseState state, Hashtable data)> answers = new Queue<(ResponseState state, Hashtable data)>();

        int reqID;

        public int Authorize(PlatformType platform)
        {
            return Reply(authHandler, platform);
        }

        public int CancelAuthorize(PlatformType platform)
        {
            return ++reqID;
        }

        public int GetUserInfo(PlatformType platform)
        {
            return Reply(showUserHandler, platform);
        }

        public int ShowShareContentEditor(PlatformType platform, ShareContent content)
        {
            return Reply(shareHandler, platform);
        }

        int Reply(EventHandler handler, PlatformType platform)
        {
            (ResponseState state, Hashtable data) answer = answers.Count > 0 ? answers.Dequeue()
                : (ResponseState.Fail, new Hashtable { { "msg", "no sign-in or sharing service" }, { "stack", string.Empty } });
            if (handler != null)
                handler(++reqID, answer.state, platform, answer.data);
            return reqID;
        }
    }
}
